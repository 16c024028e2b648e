/*
 * Outer division-profile tab with the same TAG as the inner one and the caption key
 * globalCaptionOuterSheating with an empty fallback. It uses the Sheathing_LayoutTree_Tab2 images
 * that every outer layout tab and SplitSettingsTabProvider also use.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
{
    public DivisionProfileOuterTabProvider()
    {
        this.TAG = "DivisionProfileTab";
        this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating","");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        this.BaseImageName = "Sheathing_LayoutTree_Tab2";
        this.SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
        
    }
}
