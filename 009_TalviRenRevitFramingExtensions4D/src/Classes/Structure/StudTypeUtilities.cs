using Autodesk.Revit.DB.Structure;
using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;

namespace TalviRen.Revit.FramingExtensions4D.Classes.Structure;

public static class StudTypeUtilities
{
    /// <summary>
    /// The stud type's name from the strings ("enumStudType" and the type); "" when the strings
    /// have none.
    /// </summary>
    public static string GetEnumName(StudType studType, Config.ConfigurationType configurationType, StructuralMaterialType materialType, string tabTag)
    {
        return FramingLocalizationUtils.GetString("enumStudType" + studType, "");
    }
}
