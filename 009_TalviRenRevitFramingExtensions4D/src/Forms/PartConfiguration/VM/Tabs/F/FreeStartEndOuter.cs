/*
 * Outer-sheathing counterpart of FreeStartEndInner, with the same TAG and a caption from its own
 * localization key. Its images come from Start-End-Connection-Outer with the
 * EndConnectionTree_Tab2 stem, and SetDefaultImages runs last so it sees that path and stem.
 */
using Ac.Mui;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

public class FreeStartEndOuter : MouseMoveChangeImageTabBase
{
    public FreeStartEndOuter()
    {
        this.TAG = "PartEndConnectionSettingsTab";
        this.DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
        this.BaseImageName = "EndConnectionTree_Tab2";
        this.SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
        
    }
}
