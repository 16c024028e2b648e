namespace TalviRen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

/// <summary>
/// The advanced settings of the CNC export.
/// </summary>
public class AdvancedConfigVM
{
}
