// Stand-in for the vendor localization library (Ac.Mui): looks codes up in the string tables
// (.resx) embedded in an assembly.
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    public static class Localization
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code)
        {
            return GetString(Assembly.GetCallingAssembly(), code, "");
        }

        public static string GetString(Assembly assembly, string code, string defaultValue)
        {
            foreach (var resourceName in assembly.GetManifestResourceNames().Where(n => n.EndsWith(".resources")))
            {
                var text = new ResourceManager(resourceName.Substring(0, resourceName.Length - ".resources".Length), assembly).GetString(code);
                if (text != null)
                {
                    return text;
                }
            }
            return defaultValue;
        }

        public static string GetString(Assembly assembly, string name, object[] args)
        {
            var text = GetString(assembly, name, name);
            return args == null ? text : string.Format(text, args);
        }

        public static void SetControlsText(Control container)
        {
            SetControlsText(container.GetType().Assembly, container);
        }

        private static void SetControlsText(Assembly assembly, Control container)
        {
            foreach (Control control in container.Controls)
            {
                control.Text = GetString(assembly, control.Name, control.Text);
                SetControlsText(assembly, control);
            }
        }
    }
}
