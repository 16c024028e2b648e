/*
 * Builds an interior sheathing nailing tab with caller-supplied localization keys and defaults for
 * the tab and group-box captions. It shows the same CNC_Nailing_Tab1 images as
 * ExteriorSheatingNailingTab, and only the TAG string tells the two apart.
 */
using TalviRen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
{
    public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault,
        string groupBoxNameMlCode, string groupBoxNameDefault)
    {
        this.TAG = "InteriorSheatingNailingTab";
        this.DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode,displayNameDefault);
        this.GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode,groupBoxNameDefault);
         this.BaseImagePath =
             "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
         this.BaseImageName = "CNC_Nailing_Tab1";
         // Builds the default 2D and 3D image URIs, so it must follow the path and stem.
         this.SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}
