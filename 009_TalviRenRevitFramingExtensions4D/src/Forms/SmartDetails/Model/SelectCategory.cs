/*
 * Maps each category a user may pick for a smart detail to the Revit built-in categories that are
 * collected for it, and tells the two fitting categories apart from the others.
 */
using Autodesk.Revit.DB;

namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.Model;

/// <summary>
/// The categories whose family types a smart detail may place.
/// </summary>
public enum SelectCategory
{
    GenericModels,
    StructuralConnections,
    DuctFittings,
    PipeFittings,
    FabricationDuctwork
}

public static class SelectCategoryExtensions
{
    /// <summary>
    /// Each choice gives a one-item list. GenericModels takes the default branch, and so does any
    /// value outside the enum: a cast such as (SelectCategory)99 still gives OST_GenericModel.
    /// </summary>
    public static List<BuiltInCategory> ToBuiltinCategories(this SelectCategory category)
    {
        switch (category)
        {
            case SelectCategory.StructuralConnections:
                return new List<BuiltInCategory> { BuiltInCategory.OST_StructConnections };
            case SelectCategory.DuctFittings:
                return new List<BuiltInCategory> { BuiltInCategory.OST_DuctFitting };
            case SelectCategory.PipeFittings:
                return new List<BuiltInCategory> { BuiltInCategory.OST_PipeFitting };
            case SelectCategory.FabricationDuctwork:
                return new List<BuiltInCategory> { BuiltInCategory.OST_FabricationDuctwork };
            default:
                return new List<BuiltInCategory> { BuiltInCategory.OST_GenericModel };
        }
    }

    /// <summary>
    /// Only duct and pipe fittings count here; fabrication ductwork does not.
    /// </summary>
    public static bool IsFitting(this SelectCategory category)
    {
        return category == SelectCategory.DuctFittings || category == SelectCategory.PipeFittings;
    }
}
