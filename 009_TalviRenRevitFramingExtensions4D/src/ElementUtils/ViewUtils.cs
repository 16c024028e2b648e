using Autodesk.Revit.DB;

namespace TalviRen.ElementUtils;

public static class ViewUtils
{
    /// <summary>
    /// Throws when another view of the document has the name.
    /// </summary>
    public static void SetViewName(this View view, string name)
    {
        view.Name = name;
    }

    public static string GetViewName(this View view)
    {
        return view.Name;
    }
}
