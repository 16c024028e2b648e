using TalviRen.Wpf.Extensions.ObservableCollections;

namespace TalviRen.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// The model of a settings window: the settings it edits and the nodes of its tree, in order.
/// </summary>
public class TreeWindowVM
{
    public TreeWindowVM(object settings)
    {
        Settings = settings;
    }

    public object Settings { get; }

    public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
}
