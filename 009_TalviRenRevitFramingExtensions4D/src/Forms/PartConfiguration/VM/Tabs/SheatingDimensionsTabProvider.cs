/*
 * Sets up the sheathing dimensions tab, whose TAG equals its image stem
 * SheathingDimensionsTree_Tab1. Its caption comes from Localization.GetString and its images from
 * the SheatingDimensions folder; the base class's mouse-enter and mouse-leave commands swap these
 * images.
 */
using Ac.Mui;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingDimensionsTabProvider()
    {
        this.TAG = "SheathingDimensionsTree_Tab1";
        this.DisplayName = Localization.GetString("globalCaptionSheatingDimensions");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
        this.BaseImageName = "SheathingDimensionsTree_Tab1";
        this.SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
        
    }
}
