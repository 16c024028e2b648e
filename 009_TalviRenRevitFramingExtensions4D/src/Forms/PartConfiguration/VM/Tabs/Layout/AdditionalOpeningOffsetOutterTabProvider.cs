/*
 * Outer-sheathing counterpart of the inner opening-offset tab, with the same TAG and folder and
 * the caption key globalCaptionOuterSheating with an empty fallback. Its stem
 * Sheathing_LayoutTree_Tab2 gives default images Sheathing_LayoutTree_Tab2_2D.png and _3D.png when
 * the path is left unchanged.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
{
    public AdditionalOpeningOffsetOutterTabProvider()
    {
        this.TAG = "AdditionalOpeningOffsetTab";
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
