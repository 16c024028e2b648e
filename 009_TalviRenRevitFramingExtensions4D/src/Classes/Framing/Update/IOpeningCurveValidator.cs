using Autodesk.Revit.DB;

namespace TalviRen.Revit.FramingExtensions4D.Classes.Framing.Update
{
    /// <summary>
    /// Tells whether a curve of an opening's outline is framed.
    /// </summary>
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Curve c);
    }
}
