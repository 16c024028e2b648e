using Autodesk.Revit.DB;

namespace TalviRen.ElementUtils;

public static class ViewUtils
{
    /// <summary>
    /// A name that another view of the document holds is not set: the view keeps the name it had.
    /// </summary>
    public static void SetViewName(this View view, string name)
    {
        try
        {
            view.Name = name;
        }
        catch (ArgumentException)
        {
        }
    }

    public static string GetViewName(this View view)
    {
        return view.Name;
    }
}
