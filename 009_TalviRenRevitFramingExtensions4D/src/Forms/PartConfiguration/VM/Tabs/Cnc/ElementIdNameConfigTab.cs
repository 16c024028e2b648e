/*
 * Sets up the element identification tab with a fixed TAG, a localized caption that defaults to
 * "Element Identification", and the CNC_Mark_Tab images from the CNC folder; no group-box caption
 * is set here.
 */
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
{
    public ElementIdNameConfigTab()
    {
        this.TAG = "ElementIdNameConfigTab";
        this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification","Element Identification");
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        this.BaseImageName = "CNC_Mark_Tab";
        // Runs after the path and stem are set, since it builds the image URIs from them.
        this.SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
        
    }
}
