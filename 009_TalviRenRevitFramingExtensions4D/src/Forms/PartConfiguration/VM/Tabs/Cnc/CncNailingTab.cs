/*
 * Sets a fixed TAG and one localized caption, with an empty default, for both the tab and its
 * group box. It also sets the CNC image folder and stem from which SetDefaultImages derives both
 * tab pictures.
 */
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class CncNailingTab : MouseMoveChangeImageTabBase
{
    public CncNailingTab()
    {
        this.TAG = "CncNailingTab";
        this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing","");
        this.GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing","");
         this.BaseImagePath =
             "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
         this.BaseImageName = "CNC_Nailing_Tab1";
         // Has to come last, because it reads BaseImagePath and BaseImageName.
         this.SetDefaultImages();
    }
}
