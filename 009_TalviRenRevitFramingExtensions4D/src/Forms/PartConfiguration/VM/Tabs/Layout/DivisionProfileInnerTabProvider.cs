/*
 * Sets up the inner-sheathing division-profile tab with TAG "DivisionProfileTab", which it shares
 * with the outer tab. It reuses the Sheathing_LayoutTree_Tab1 images of the other inner layout
 * tabs, so only TAG separates it from them.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
{
    public DivisionProfileInnerTabProvider()
    {
        this.TAG = "DivisionProfileTab";
        this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating","");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        this.BaseImageName = "Sheathing_LayoutTree_Tab1";
        this.SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
        
    }
}
