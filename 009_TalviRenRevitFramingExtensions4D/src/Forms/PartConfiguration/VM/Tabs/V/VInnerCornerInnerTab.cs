/*
 * Sets up the V-connection tab for the inner corner with inner sheathing. It reuses the L tabs'
 * stem LConnectionTree_Tab2 but loads it from the Tabs\V folder, and it shares the corner-tab TAG
 * and the IsModification flag.
 */
using Ac.Mui;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;

public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
{
    public VInnerCornerInnerTab()
    {
        this.TAG = "PartConnectionSettingsWithSecondaryTab";
        this.DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\";
        this.BaseImageName = "LConnectionTree_Tab2";
        this.SetDefaultImages();
    }

    public bool IsModification { get; set; }
}
