/*
 * Three host kinds; WALL is first, so it is the default value.
 */
namespace TalviRen.Revit.FramingExtensions4D;

public enum E_FrameHostType
{
    WALL,
    FLOOR,
    ROOF
}
