/*
 * Holds a shared common resource set and a dictionary mapping the Light and Dark theme types to
 * their resources.
 */
using System.Collections.Generic;

namespace TalviRen.Wpf.Styles;

internal class AvailableThemeResources
{
    public IThemeResources CommonResources { get; set; }
    public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new();

    public AvailableThemeResources()
    {
        CommonResources = new CommonTheme();

        // Add throws on a repeated key, so each ThemeType can be registered only once.
        ThemesResources.Add(ThemeType.Light, new LightTheme());
        ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }
}
