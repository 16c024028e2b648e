/*
 * Defines the tab for point-based details. Like the line-based tabs, it passes the weak add/remove
 * actions and the checks to the base class, then sets a tag and an image. It also declares a
 * P/Invoke entry to the Windows GDI.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
using TalviRen.Wpf.Extensions.EventsHandlers.WeakAction;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using Ac.Mui;

namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointBasedTabProvider : MouseMoveChangeImageTabBase
    {
        #region Native Methods
        /// <summary>
        /// Imports gdi32 DeleteObject, which frees a GDI object handle such as a bitmap handle; the
        /// marshalled bool is true on success.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteObject([In] IntPtr hObject); 
        #endregion

        #region Constructors
        public PointBasedTabProvider(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, 
                                     WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // This tag has no "Tab" suffix, unlike the line-based tabs, so code that matches on it
            // must use this exact text.
            TAG           = "PointBased";
            TabInnerImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointTopBottomFacesTree_Tab1_2D_X.png");
        }
        #endregion 
    }
}
