using Autodesk.Revit.DB.Structure;

namespace TalviRen.Revit.FramingExtensions4D;

/// <summary>
/// The state the tool is started with: the host it frames and the material it frames with.
/// </summary>
public static class GLOBAL_STATE
{
    public static E_FrameHostType FRAME_HOST_TYPE = E_FrameHostType.WALL;

    public static StructuralMaterialType STRUCTURAL_MATERIAL_TYPE = StructuralMaterialType.Wood;

    public static bool IsSteelTool()
    {
        return STRUCTURAL_MATERIAL_TYPE == StructuralMaterialType.Steel;
    }

    public static bool IsConcreteTool()
    {
        return STRUCTURAL_MATERIAL_TYPE == StructuralMaterialType.Concrete;
    }

    public static bool IsRoof()
    {
        return FRAME_HOST_TYPE == E_FrameHostType.ROOF;
    }

    /// <summary>
    /// The host as a word for captions, e.g. "Wall" for "Wall Framing".
    /// </summary>
    public static string GetFrameHostString()
    {
        switch (FRAME_HOST_TYPE)
        {
            case E_FrameHostType.FLOOR:
                return "Floor";
            case E_FrameHostType.ROOF:
                return "Roof";
            default:
                return "Wall";
        }
    }
}
