/*
 * Records the family name, type name, UID, width and depth of a framing type that was not found in
 * the current project, copied from a CommonTypeInfoBase, a SerializedType or separate values.
 * Later matching compares only names and UID, so width and depth never decide a match.
 */
using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

public class OriginalTypeInfoNotFoundInCurrentProject
{
    public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
    {
        TypeName = commonTypeInfo.TypeName;
        TypeFamilyName = commonTypeInfo.TypeFamilyName;
        TypeUID = commonTypeInfo.TypeUID;
        Width = commonTypeInfo.Width;
        Depth = commonTypeInfo.Depth;
    }
    public OriginalTypeInfoNotFoundInCurrentProject(SerializedType commonTypeInfo)
    {
        TypeName = commonTypeInfo.TypeName;
        TypeFamilyName = commonTypeInfo.TypeFamilyName;
        TypeUID = commonTypeInfo.TypeUID;
        Width = commonTypeInfo.Width;
        Depth = commonTypeInfo.Depth;
    }


    /// <summary>
    /// The family name comes before the type name here, unlike the property order, so positional
    /// callers must follow this order.
    /// </summary>
    public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
    {
        TypeFamilyName = typeFamilyName;
        TypeName = typeName;
        TypeUID = typeUid;
        Width = width;
        Depth = depth;
    }

    public string TypeName { get; set; }
    /// <summary>
    /// Having no setter, the family name can only be set by a constructor.
    /// </summary>
    public string TypeFamilyName { get; }
    public string TypeUID { get; set; }
    public double Width { get; set; }
    public double Depth { get; set; }

    public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
    {

        // A null argument gives false. The string comparisons are ordinal and case-sensitive, and
        // two null values count as equal.
        return commonTypeInfo != null &&
               commonTypeInfo.TypeName == TypeName &&
               commonTypeInfo.TypeFamilyName == TypeFamilyName &&
               commonTypeInfo.TypeUID == TypeUID;
    }

    public bool IsEqaulTo(SerializedType commonTypeInfo)
    {

        // This overload applies the same rule to serialized types.
        return commonTypeInfo != null &&
               commonTypeInfo.TypeName == TypeName &&
               commonTypeInfo.TypeFamilyName == TypeFamilyName &&
               commonTypeInfo.TypeUID == TypeUID;
    }
}
