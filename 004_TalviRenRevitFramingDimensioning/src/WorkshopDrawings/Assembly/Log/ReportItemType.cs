/*
 * Severity of a report entry; AssemblyErrorLoger stores one with each message.
 */
namespace TalviRen.WorkshopDrawings.Assembly.Log
{
    public enum ReportItemType
    {
        Error,
        Warning,
        Info
    }
}
