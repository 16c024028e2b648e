/*
 * Sets up the position-marking tab with TAG "NailersMarkingConfigTab", which differs from the
 * class name. The caption is localized and defaults to "Position Marking", and the images come
 * from the CNC folder under the NailersMarking_Tab stem.
 */
using TalviRen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
{
    public NailersMarkingConfigTabProvider()
    {
        this.TAG = "NailersMarkingConfigTab";
        this.DisplayName =  FramingLocalizationUtils.GetString("globalCaptionNailersMarking","Position Marking");
      
        this.BaseImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        this.BaseImageName = "NailersMarking_Tab";
        // Last step, because the image URIs are built from the path and stem above.
        this.SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
        
    }
}
