/*
 * Declares DarkTheme, an IThemeResources implementation that adds no members.
 */
namespace TalviRen.Wpf.Styles;

public class DarkTheme : IThemeResources
{
}
