namespace TalviRen.Wpf.Styles;

/// <summary>
/// The resources of one look of the screens.
/// </summary>
public interface IThemeResources
{
}
