/*
 * Defines a tree-view tab for point end faces on top of MouseMoveChangeImageTabBase. It sends its
 * four weak delegates unchanged to the base class and sets only a tag and a tab image taken from
 * the assembly's resources.
 */
namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    using System.Runtime.InteropServices;

    using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
    using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
    using TalviRen.Wpf.Extensions.EventsHandlers.WeakAction;
    using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Binds the Win32 GDI DeleteObject function, which releases a GDI object handle and
        /// returns false if the release fails.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(nint hObject);

        public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag string names this tab kind, separately from its type.
            this.TAG = "PointEndFacesTab";

            // This is a WPF pack URI into this assembly's component resources, and the image file
            // name is first passed through the localized file name provider.
            this.TabInnerImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}
