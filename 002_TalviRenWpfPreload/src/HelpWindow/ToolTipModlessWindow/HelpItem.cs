/*
 * Declares HelpItem, a public class with no members or behavior.
 */
namespace TalviRen.HelpWindow.ToolTipModlessWindow
{
    public class HelpItem
    {
    }
}
