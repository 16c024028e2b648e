using TalviRen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TalviRen.Wpf.Extensions.ObservableCollections;

namespace TalviRen.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// A node of a settings tree with its icon and the tabs it shows.
/// </summary>
public class TreeViewNodeProvider
{
    public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
    {
        DisplayName = displayName;
        TabsProvider = tabsProvider;
        TAG = tag;
    }

    public string DisplayName { get; set; }

    public string TAG { get; set; }

    public string ImageResourceName { get; set; }

    public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; set; }
}
