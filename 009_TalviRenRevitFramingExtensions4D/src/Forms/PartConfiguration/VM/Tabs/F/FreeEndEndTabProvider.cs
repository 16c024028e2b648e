/*
 * Sets up the free-end end-connection tab from the Free-End-Outer image folder with the
 * EndConnectionTree_Tab4 stem. Its TAG "PartEndConnectionSettingsTab" is shared with
 * FreeStartEndInner and FreeStartEndOuter, so TAG alone does not say which of the three it is.
 */
using Ac.Mui;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
{
    public FreeEndEndTabProvider()
    {
        this.TAG = "PartEndConnectionSettingsTab";
        this.DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer\\";
        this.BaseImageName = "EndConnectionTree_Tab4";
        this.SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
