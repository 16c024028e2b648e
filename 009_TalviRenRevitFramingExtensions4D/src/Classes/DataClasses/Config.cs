namespace TalviRen.Revit.FramingExtensions4D.Classes.DataClasses;

public class Config
{
    /// <summary>
    /// What a configuration frames with.
    /// </summary>
    public enum ConfigurationType
    {
        Wood,
        WoodLog,
        Siding,
        Batting,
        VerticalSiding,
        NailerFrame
    }
}
