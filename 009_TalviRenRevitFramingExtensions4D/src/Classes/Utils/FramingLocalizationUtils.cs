using System.Reflection;
using System.Runtime.CompilerServices;

namespace TalviRen.Revit.FramingExtensions4D.Classes.Utils;

public static class FramingLocalizationUtils
{
    /// <summary>
    /// The string from this assembly's strings; the default when it has none.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string code, string defaultValue)
    {
        return Ac.Mui.Localization.GetString(Assembly.GetExecutingAssembly(), code, defaultValue);
    }
}
