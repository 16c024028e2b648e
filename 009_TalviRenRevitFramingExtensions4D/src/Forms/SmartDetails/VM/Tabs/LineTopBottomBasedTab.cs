/*
 * Defines the tab for the top and bottom faces of line-based details. The weak add/remove actions
 * and the can-add/can-remove checks go to the base constructor, which runs before the tag and
 * image are set here.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
using TalviRen.Wpf.Extensions.EventsHandlers.WeakAction;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineTopBottomBasedTab : MouseMoveChangeImageTabBase
    {
        #region Constructors
        public LineTopBottomBasedTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, 
                                     WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // This tag differs from the copy tab's tag, although both load the same picture.
            TAG           = "LineTopBottomBasedTab";
            // The pack URI points at this assembly's embedded tab images;
            // LocalizedFileNameProvider chooses the file name.
            TabInnerImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");
        }
        #endregion 
    }
}
