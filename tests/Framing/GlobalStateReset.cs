using Autodesk.Revit.DB.Structure;
using TalviRen.Revit.FramingExtensions4D;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
using TalviRen.Utilities.AppDomainUtils;

namespace Tests.Framing;

/// <summary>
/// Puts the tool's global state back to a wood wall tool after each test that changes it.
/// </summary>
public abstract class GlobalStateReset : IDisposable
{
    public void Dispose()
    {
        GLOBAL_STATE.FRAME_HOST_TYPE = E_FrameHostType.WALL;
        GLOBAL_STATE.STRUCTURAL_MATERIAL_TYPE = StructuralMaterialType.Wood;
        GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        ConfigAppDomain.SetDesiredLanguage("en");
    }
}
