/*
 * Names the two theme choices, Light (value 0) and Dark (value 1).
 */
namespace TalviRen.Wpf.Styles;

public enum ThemeType
{
    Light,
    Dark
}
