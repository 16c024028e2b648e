/*
 * V-connection tab for the inner corner with outer sheathing, using stem LConnectionTree_Tab4 from
 * Tabs\V\Inner-Corner-Outer-Sheating. It has the same TAG as the other corner tabs, a caption from
 * Localization.GetString, and a settable IsModification flag.
 */
using Ac.Mui;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;

public class VInnerCornerOuterTab: MouseMoveChangeImageTabBase
{
    public VInnerCornerOuterTab()
    {
        this.TAG = "PartConnectionSettingsWithSecondaryTab";
        this.DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
        this.BaseImageName = "LConnectionTree_Tab4";
        this.SetDefaultImages();
    }

    public bool IsModification { get; set; }
}
