/*
 * Builds a tab with the same TAG, caption and CNC_Mark_Tab images as ElementIdNameConfigTab. The
 * two differ only in the settings type their RefreshTabImages accepts, so TAG alone does not tell
 * them apart.
 */
using TalviRen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
{
    public ElementNamingConfigTab()
    {
        this.TAG = "ElementIdNameConfigTab";
        this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
      
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        this.BaseImageName = "CNC_Mark_Tab";
        // Must follow the two assignments above.
        this.SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
        
    }
}
