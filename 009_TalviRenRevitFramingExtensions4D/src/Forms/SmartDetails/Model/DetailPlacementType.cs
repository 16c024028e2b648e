/*
 * Kinds of detail placement: undefined, line-based or point-based.
 */
namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.Model;

public enum DetailPlacementType
{
    Undefined,
    LineBased,
    PointBased
}
