namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

/// <summary>
/// The sides of the main element that may be dimensioned.
/// </summary>
public enum MainElementSide
{
    Front,
    Side,
    Back
}
