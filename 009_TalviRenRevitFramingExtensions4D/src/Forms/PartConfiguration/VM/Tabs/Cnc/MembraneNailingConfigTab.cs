/*
 * Sets up the membrane nailing tab with a fixed TAG, a localized caption that defaults to
 * "Membrane Nailing", and MembraneNailing_Tab images from the CNC folder. No group-box caption is
 * set here.
 */
using TalviRen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
{
    public MembraneNailingConfigTab()
    {
        this.TAG = "MembraneNailingConfigTab";
        this.DisplayName =  FramingLocalizationUtils.GetString("globalCaptionMembraneNailing","Membrane Nailing");
      
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        this.BaseImageName = "MembraneNailing_Tab";
        // Needs BaseImagePath and BaseImageName to be set already.
        this.SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
        
    }
}
