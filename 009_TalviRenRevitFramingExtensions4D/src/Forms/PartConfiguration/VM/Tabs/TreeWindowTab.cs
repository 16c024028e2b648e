/*
 * Plain tree tab whose TAG and caption come straight from the constructor; it sets no image paths
 * itself.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class TreeWindowTab : TreeViewTabProviderBase
{
    public TreeWindowTab(string displayName, string tag)
    { 
        this.TAG = tag;
        this.DisplayName = displayName;
    }
}
