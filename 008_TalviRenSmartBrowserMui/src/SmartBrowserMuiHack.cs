/*
 * Declares a public class with no members in this namespace.
 */
namespace TalviRen.SmartBrowser.Mui
{
    public class SmartBrowserMuiHack
    {
    }
}
