namespace TalviRen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

/// <summary>
/// A tab that a node of a settings tree shows.
/// </summary>
public interface ITreeViewTabProvider
{
}
