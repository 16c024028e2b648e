namespace TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

/// <summary>
/// What identifies a framing type, and its size.
/// </summary>
public abstract class CommonTypeInfoBase
{
    public string TypeName { get; set; }
    public string TypeFamilyName { get; set; }
    public string TypeUID { get; set; }
    public double Width { get; set; }
    public double Depth { get; set; }
}
