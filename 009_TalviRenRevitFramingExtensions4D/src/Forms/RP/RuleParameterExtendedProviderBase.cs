using TalviRen.Revit.FramingExtensions4D.Classes.Structure;

namespace TalviRen.Revit.FramingExtensions4D.Forms.RP;

/// <summary>
/// What every row of rule parameters holds: its TAG, group, stud type and caption.
/// </summary>
public abstract class RuleParameterExtendedProviderBase : IRuleParameterExtendedProvider
{
    public string TAG { get; set; }

    public string GroupName { get; set; }

    public StudType StudsType { get; set; }

    public string DisplayName { get; set; }
}
