using TalviRen.Utilities.AppDomainUtils;

namespace TalviRen.Revit.FramingExtensions4D.Classes.Utils;

public static class LocalizedFileNameProvider
{
    /// <summary>
    /// The trailing "X" before the extension stands for the desired language, in upper case:
    /// "Tab1_2D_X.png" becomes "Tab1_2D_EN.png". Other names stay as they are.
    /// </summary>
    public static string GetLocalizedFileName(string fileName)
    {
        string extension = System.IO.Path.GetExtension(fileName);
        string name = fileName.Substring(0, fileName.Length - extension.Length);
        if (!name.EndsWith("X"))
        {
            return fileName;
        }
        return name.Substring(0, name.Length - 1) + ConfigAppDomain.GetDesiredLanguage().ToUpperInvariant() + extension;
    }
}
