/*
 * Declares CommonTheme, an IThemeResources implementation that adds no members.
 */
namespace TalviRen.Wpf.Styles;

public class CommonTheme : IThemeResources
{
}
