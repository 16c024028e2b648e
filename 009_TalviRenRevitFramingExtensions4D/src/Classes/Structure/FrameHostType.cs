/*
 * Frame host kinds; INVALID is last, so default(FrameHostType) is WallFrame.
 */
namespace TalviRen.Revit.FramingExtensions4D.Classes.Structure;

public enum FrameHostType
{
    WallFrame,
    FloorFrame,
    RoofFrame,
    INVALID
}
