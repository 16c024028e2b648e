using TalviRen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalviRen.Revit.FramingExtensions4D.Resources.ML;

/// <summary>
/// The strings of the Smart Assemblies screens, from this assembly's strings.
/// </summary>
public static class SmartAssembliesML
{
    public static string GetString(string code)
    {
        return FramingLocalizationUtils.GetString(code, "");
    }
}
