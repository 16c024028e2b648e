/*
 * Sets up the start-end connection tab for inner sheathing. Its images come from
 * Start-End-Connection-Inner with the EndConnectionTree_Tab1 stem, it uses the TAG shared by the
 * free-end tabs, and its caption comes from Localization.GetString without a fallback.
 */
using Ac.Mui;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

public class FreeStartEndInner : MouseMoveChangeImageTabBase
{
    public FreeStartEndInner()
    {
        this.TAG = "PartEndConnectionSettingsTab";
        this.DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
        this.BaseImageName = "EndConnectionTree_Tab1";
        this.SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
        
    }
}
