/*
 * V-connection tab for the outer corner with outer sheathing, using stem LConnectionTree_Tab3
 * under Tabs\V\Outer-Corner-Outer-Sheating. It has the shared corner TAG and an IsModification
 * flag that callers can set.
 */
using Ac.Mui;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;

public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
{
    public VOuterCornerOuterTab()
    {
        this.TAG = "PartConnectionSettingsWithSecondaryTab";
        this.DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\";
        this.BaseImageName = "LConnectionTree_Tab3";
        this.SetDefaultImages();
    }
    
    public bool IsModification { get; set; }
}
