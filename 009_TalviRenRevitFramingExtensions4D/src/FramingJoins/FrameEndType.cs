namespace TalviRen.Revit.FramingExtensions4D.FramingJoins;

/// <summary>
/// How the end of a frame is joined.
/// </summary>
public enum FrameEndType
{
    _0Y2X
}
