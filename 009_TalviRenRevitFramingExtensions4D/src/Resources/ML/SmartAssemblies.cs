namespace TalviRen.Revit.FramingExtensions4D.Resources.ML;

/// <summary>
/// The codes of the Smart Assemblies strings.
/// </summary>
public static class SmartAssemblies
{
    public const string warnSettingAssemblyViewNameFailed = "warnSettingAssemblyViewNameFailed";
}
