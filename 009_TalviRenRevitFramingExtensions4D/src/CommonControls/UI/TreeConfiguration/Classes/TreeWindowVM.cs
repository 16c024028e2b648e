using TalviRen.Wpf.Extensions.ObservableCollections;

namespace TalviRen.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// The model of a settings window: the nodes of its tree, in order. The settings it edits are kept
/// by the window that derives from it.
/// </summary>
public class TreeWindowVM
{
    public TreeWindowVM(object settings)
    {
    }

    public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
}
