/*
 * Checks ColorRGB's conversion from hue, saturation and lightness fractions to bytes, its reported
 * H, S and L, and its round trip through System.Drawing.Color.
 */
using System.Drawing;
using TalviRen.Utilities.ColorUtilities;
using Xunit;

namespace Tests.Utilities;

public class ColorRGBTests
{
    [Fact]
    public void HslToRgbAndBack()
    {
        // The expected 32 and 96 are 0.125 and 0.375 of 255, rounded; hue 2/3 lands on blue, so
        // blue gets the larger value.
        ColorRGB rgb = ColorRGB.FromHSL(2.0 / 3.0, 0.5, 0.25);

        Assert.Equal((32, 32, 96, 255), (rgb.R, rgb.G, rgb.B, rgb.A));
        Assert.Equal(2.0 / 3.0, rgb.H, 2);
        Assert.Equal(0.5, rgb.S, 2);
        Assert.Equal(0.25, rgb.L, 2);

        // Implicit conversion to Color, then an explicit cast back; all four channels must survive
        // both steps.
        Color color = rgb;
        ColorRGB back = (ColorRGB)color;
        Assert.Equal(Color.FromArgb(255, 32, 32, 96), color);
        Assert.Equal((rgb.R, rgb.G, rgb.B, rgb.A), (back.R, back.G, back.B, back.A));
    }

    [Theory]
    [InlineData(0.3, 0.0, 0.5, 128, 128, 128)]   // no saturation: grey
    [InlineData(0.0, 1.0, 0.0, 0, 0, 0)]         // no lightness: black
    [InlineData(1.0, 1.0, 0.5, 128, 128, 128)]   // hue 1.0 falls in no sextant and stays grey
    [InlineData(0.0, 1.0, 0.75, 255, 128, 128)]  // above half lightness
    public void HslEdges(double h, double s, double l, byte r, byte g, byte b)
    {
        // An alpha of 2, above 1, is still expected to read back as 255 in every row.
        ColorRGB rgb = ColorRGB.FromHSLA(h, s, l, 2);

        Assert.Equal((r, g, b, (byte)255), (rgb.R, rgb.G, rgb.B, rgb.A));
    }
}
