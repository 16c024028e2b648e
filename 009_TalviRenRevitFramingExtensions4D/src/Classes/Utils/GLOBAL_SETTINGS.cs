namespace TalviRen.Revit.FramingExtensions4D.Classes.Utils;

public static class GLOBAL_SETTINGS
{
    /// <summary>
    /// Shows every node of the configuration trees, whatever the host, material or tool.
    /// </summary>
    public static bool OPEN_ALL_TREE = false;
}
