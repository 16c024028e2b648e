namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;

/// <summary>
/// The tool the details screens are opened for.
/// </summary>
public static class SmartDetailsGlobalSettings
{
    public static SmartDetailsToolType SmartDetailsToolType = SmartDetailsToolType.SmartDetails;
}

/// <summary>
/// Smart details place face- or line-based families; point details place point-based ones only.
/// </summary>
public enum SmartDetailsToolType
{
    SmartDetails,
    PointDetails
}

public static class SmartDetailsToolTypeExtensions
{
    public static bool IsSmartDetails(this SmartDetailsToolType toolType)
    {
        return toolType == SmartDetailsToolType.SmartDetails;
    }
}
