/*
 * Variant for the inner corner with outer sheathing, using the LConnectionTree_Tab4 stem in
 * Inner-Corner-Outer-Sheating. It has the same shared TAG as the other corner tabs, a caption from
 * Localization.GetString without a fallback, and a settable IsModification flag.
 */
using Ac.Mui;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
{
    public LInnerCornerOuterTabProvider()
    {
        this.TAG = "PartConnectionSettingsWithSecondaryTab";
        this.DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\";
        this.BaseImageName = "LConnectionTree_Tab4";
        this.SetDefaultImages();
    }

    public bool IsModification { get; set; }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
        
    }
}
