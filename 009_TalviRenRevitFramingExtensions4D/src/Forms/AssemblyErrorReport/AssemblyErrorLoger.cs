using Autodesk.Revit.DB;
using TalviRen.WorkshopDrawings.Assembly.Log;

namespace TalviRen.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;

/// <summary>
/// Keeps the problems met while assemblies are made, for the error report.
/// </summary>
public static class AssemblyErrorLoger
{
    public static List<(ReportItemType Type, View View, string Message)> Entries { get; } = new List<(ReportItemType, View, string)>();

    public static void Log(ReportItemType type, View view, string message)
    {
        Entries.Add((type, view, message));
    }
}
