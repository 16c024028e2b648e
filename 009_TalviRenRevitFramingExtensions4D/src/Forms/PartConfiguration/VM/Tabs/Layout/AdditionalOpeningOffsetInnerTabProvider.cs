/*
 * Sets up the inner-sheathing tab for additional opening offsets. The inner and outer tabs share
 * TAG "AdditionalOpeningOffsetTab" and differ in caption key and image stem. This one uses
 * Sheathing_LayoutTree_Tab1 from the SheathingLayout folder, and its caption falls back to an
 * empty string.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
{
    public AdditionalOpeningOffsetInnerTabProvider()
    {
        this.TAG = "AdditionalOpeningOffsetTab";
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
