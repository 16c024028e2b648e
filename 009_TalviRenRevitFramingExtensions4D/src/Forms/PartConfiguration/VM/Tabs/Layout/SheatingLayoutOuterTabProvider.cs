/*
 * Outer sheathing-layout tab, which differs from the inner one only in its caption key and its
 * Sheathing_LayoutTree_Tab2 stem. SetDefaultImages runs after both the path and the stem are
 * assigned.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingLayoutOuterTabProvider()
    {
        this.TAG = "SheathingLayoutTab";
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
