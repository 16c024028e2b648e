/*
 * Exposes localized-string lookup and control-text setting by forwarding each call to
 * Ac.Mui.Localization, with both GetString overloads passing this assembly as the first argument.
 */
using Microsoft.Win32;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace TalviRen.SmartBrowser.Mui
{
    public static class SmartBrowserMui
    {
        /// <summary>
        /// NoInlining keeps this body from being inlined into a caller in another assembly, where
        /// GetExecutingAssembly would then report that caller's assembly instead of this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetString(String mlCode, String defaultValue = "")
        {
            return Ac.Mui.Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetString(String name, Object[]? arguments)
        {
            return Ac.Mui.Localization.GetString(Assembly.GetExecutingAssembly(), name, arguments);
        }

        /// <summary>
        /// Unlike the GetString overloads, this passes no assembly and forwards only the container.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            Ac.Mui.Localization.SetControlsText(container);
        }
    }
}
