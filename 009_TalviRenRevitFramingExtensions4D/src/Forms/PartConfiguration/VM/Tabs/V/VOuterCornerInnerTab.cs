/*
 * V-connection tab for the outer corner with inner sheathing, using stem LConnectionTree_Tab1 in
 * the V folder. Its file names match those of LOutterCornerInnerTabProvider, so only BaseImagePath
 * decides which pictures appear.
 */
using Ac.Mui;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;

public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
{
    public VOuterCornerInnerTab()
    {
        this.TAG = "PartConnectionSettingsWithSecondaryTab";
        this.DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
        this.BaseImageName = "LConnectionTree_Tab1";
        this.SetDefaultImages();
    }
    
    public bool IsModification { get; set; }
}
