using Autodesk.Revit.DB;

namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.Model;

public static class SmartDetailSupportedCategories
{
    /// <summary>
    /// A fitting's family is of a fitting kind (elbow, tee, ...), not a plain or undefined part.
    /// </summary>
    public static bool IsValidFittingPartType(PartType partType)
    {
        return partType != PartType.Undefined && partType != PartType.Normal;
    }
}
