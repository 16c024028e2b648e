using Autodesk.Revit.DB;

namespace TalviRen.ElementUtils;

public static class PartTypeUtils
{
    /// <summary>
    /// The part type of the symbol's family (elbow, tee, ...), from its family parameter.
    /// </summary>
    public static PartType GetPartType(FamilySymbol familySymbol)
    {
        return (PartType)familySymbol.Family.get_Parameter(BuiltInParameter.FAMILY_CONTENT_PART_TYPE).AsInteger();
    }
}
