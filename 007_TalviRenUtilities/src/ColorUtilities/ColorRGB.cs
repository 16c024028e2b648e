/*
 * Mutable byte RGBA colour that converts implicitly to System.Drawing.Color and explicitly from
 * it. It can be built from hue, saturation and lightness, and reports those values back through
 * Color's own HSL getters, with the hue scaled to the same 0..1 range that FromHSL takes.
 */
using System;
using System.Drawing;

namespace TalviRen.Utilities.ColorUtilities
{
    public class ColorRGB
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        /// <summary>
        /// Defaults to opaque white, which FromHSLA then overwrites channel by channel.
        /// </summary>
        public ColorRGB()
        {
            R = 255;
            G = 255;
            B = 255;
            A = 255;
        }

        public ColorRGB(Color value)
        {
            this.R = value.R;
            this.G = value.G;
            this.B = value.B;
            this.A = value.A;
        }

        public static implicit operator Color(ColorRGB rgb)
        {
            return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }

        public static explicit operator ColorRGB(Color c)
        {
            return new ColorRGB(c);
        }

        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return ColorRGB.FromHSLA(H, S, L, 1d);
        }

        /// <summary>
        /// Inputs are fractions in 0..1; only A is clamped, and only from above, so any channel
        /// outside 0..1 makes Convert.ToByte throw. Example: H=0, S=1, L=0.5 gives v=1, m=0,
        /// sextant 0, fract 0, so r=1, g=0, b=0, which is red (255,0,0,255).
        /// </summary>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            if (A > 1)
            {
                A = 1;
            }

            double r = L;
            double g = L;
            double b = L;

            double v;
            if (L <= 0.5)
            {
                v = L * (1 + S);
            }
            else
            {
                v = (L + S) - (L * S);
            }

            // v is 0 only when L is 0, and then all three channels stay at L, giving black.
            if (v > 0)
            {
                double m;
                double sv;
                int sextant;
                double fract, vsf, mid1, mid2;

                m = L + L - v;
                sv = (v - m) / v;
                // The hue is split into six sectors: sextant picks which channel is at max (v) and
                // which at min (m), and fract moves the third between them.
                H *= 6.0;
                sextant = (int)H;
                fract = H - sextant;
                vsf = v * sv * fract;
                mid1 = m + vsf;
                mid2 = v - vsf;

                switch (sextant)
                {
                    case 0:
                        r = v;
                        g = mid1;
                        b = m;
                        break;
                    case 1:
                        r = mid2;
                        g = v;
                        b = m;
                        break;
                    case 2:
                        r = m;
                        g = v;
                        b = mid1;
                        break;
                    case 3:
                        r = m;
                        g = mid2;
                        b = v;
                        break;
                    case 4:
                        r = mid1;
                        g = m;
                        b = v;
                        break;
                    case 5:
                        r = v;
                        g = m;
                        b = mid2;
                        break;
                }
            }

            ColorRGB rgb = new ColorRGB();
            rgb.R = Convert.ToByte(r * 255.0f);
            rgb.G = Convert.ToByte(g * 255.0f);
            rgb.B = Convert.ToByte(b * 255.0f);
            rgb.A = Convert.ToByte(A * 255.0f);
            return rgb;
        }


        /// <summary>
        /// Color.GetHue returns degrees 0..360, so dividing by 360 matches the 0..1 hue FromHSL
        /// expects.
        /// </summary>
        public float H
        {
            get
            {
                return ((Color)this).GetHue() / 360;
            }
        }

        public float S
        {
            get
            {
                return ((Color)this).GetSaturation();
            }
        }

        public float L
        {
            get
            {
                return ((Color)this).GetBrightness();
            }
        }
    }
}
