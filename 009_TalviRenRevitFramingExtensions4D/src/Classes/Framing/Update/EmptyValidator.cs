/*
 * Opening-curve validator that accepts every curve and rejects none.
 */
using Autodesk.Revit.DB;

namespace TalviRen.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Curve c)
        {
            // The curve is never inspected, so null also passes.
            return true;
        }
    }
}
