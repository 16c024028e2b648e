/*
 * Defines a second tab for the top and bottom faces of line-based details. It is built like the
 * other face tabs: the base gets the weak callbacks, and the constructor then sets the tag and
 * image.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
using TalviRen.Wpf.Extensions.EventsHandlers.WeakAction;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineTopBottomBasedCopyTab : MouseMoveChangeImageTabBase
    {
        #region Constructors
        public LineTopBottomBasedCopyTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, 
                                         WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        { 
            // It shares its image with LineTopBottomBasedTab, so this tag is the only value that
            // tells the two apart.
            TAG           = "LineTopBottomBasedCopyTab";
            // The file name is localized first and then appended to the fixed pack URI folder.
            TabInnerImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");
        }
        #endregion 
    }
}
