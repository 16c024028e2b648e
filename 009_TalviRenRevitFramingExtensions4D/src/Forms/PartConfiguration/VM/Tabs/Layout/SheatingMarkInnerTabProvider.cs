/*
 * Inner sheathing-mark tab with TAG "SheatingMarkTab", shared with the outer mark tab. It reuses
 * the inner caption key and the Sheathing_LayoutTree_Tab1 images, so it looks the same as the
 * other inner layout tabs.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class SheatingMarkInnerTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingMarkInnerTabProvider()
    {
        this.TAG = "SheatingMarkTab";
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
