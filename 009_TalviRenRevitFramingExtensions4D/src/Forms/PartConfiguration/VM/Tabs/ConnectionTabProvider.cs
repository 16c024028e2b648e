/*
 * Sets up the T-connection inner sheathing tab with images from Tabs\T and a caption looked up
 * through Localization.GetString with no fallback. Its TAG is shared with the L and V corner tabs,
 * and it adds an IsModification flag that callers can set.
 */
using Ac.Mui;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class ConnectionTabProvider : MouseMoveChangeImageTabBase
{
    public ConnectionTabProvider()
    {
        this.TAG = "PartConnectionSettingsWithSecondaryTab";
        this.DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
        this.BaseImageName = "TConnectionTree_Tab1";
        this.SetDefaultImages();
    }

    public bool IsModification { get; set; }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
       
    }
}
