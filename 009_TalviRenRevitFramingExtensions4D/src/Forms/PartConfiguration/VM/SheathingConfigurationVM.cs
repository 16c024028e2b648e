namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// The settings of the sheathing parts.
/// </summary>
public class SheathingConfigurationVM
{
}
