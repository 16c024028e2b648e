/*
 * Inner sheathing-layout tab with TAG "SheathingLayoutTab", shared with its outer pair. Its
 * caption comes from globalCaptionInnerSheating with an empty fallback, and its images are
 * Sheathing_LayoutTree_Tab1 from the SheathingLayout folder.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class SheatingLayoutInnerTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingLayoutInnerTabProvider()
    {
        this.TAG = "SheathingLayoutTab";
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
