using TalviRen.Revit.FramingExtensions4D.Classes.Structure;

namespace TalviRen.Revit.FramingExtensions4D.Forms.RP;

/// <summary>
/// A row of rule parameters under a tab of the framing configuration: one kind of stud.
/// </summary>
public interface IRuleParameterExtendedProvider
{
    string TAG { get; }

    string GroupName { get; }

    StudType StudsType { get; }

    string DisplayName { get; set; }
}
