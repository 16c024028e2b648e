/*
 * Variant for the outer corner with outer sheathing, using the LConnectionTree_Tab3 stem in
 * Outer-Corner-Outer-Sheating. Its TAG and IsModification flag match the other L tabs, and
 * SetDefaultImages is called only after the path and stem are assigned.
 */
using Ac.Mui;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
{
    public LOuterCornerOuterTabProvider()
    {
        this.TAG = "PartConnectionSettingsWithSecondaryTab";
        this.DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
        this.BaseImageName = "LConnectionTree_Tab3";
        this.SetDefaultImages();
    }

    public bool IsModification { get; set; }
    
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
        
    }
}
