using Autodesk.Revit.DB;

namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;

public static class DetailSettings
{
    /// <summary>
    /// The document the details screens work on.
    /// </summary>
    public static Document doc;
}
