/*
 * Sets up the special-layout tab with TAG "SplitSettingsTab" and a localized caption that defaults
 * to "Special Layout". Its Sheathing_LayoutTree_Tab2 images are the same ones the outer layout
 * tabs use, and no group-box caption is set.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;

public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
{
    public SplitSettingsTabProvider()
    {
        this.TAG = "SplitSettingsTab";
        this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout","Special Layout");
        this.BaseImagePath =
        "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        this.BaseImageName = "Sheathing_LayoutTree_Tab2";
        // Called after the path and stem so that both default URIs are built from them.
        this.SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
        
    }
}
