using TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Annotations.HostedAssemblyNotes;

namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

/// <summary>
/// The order in which kinds of items are dimensioned, one entry per kind, and where notes go.
/// </summary>
public class DimensionPrioritiesVM
{
    public List<DimensionPriorityVM> Priority { get; set; } =
        Enum.GetValues(typeof(DimensionableItemType)).Cast<DimensionableItemType>().Select(t => new DimensionPriorityVM(t)).ToList();

    public NotePositioningSettings NotePositioningSettings { get; set; } = new NotePositioningSettings();
}
