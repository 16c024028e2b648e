using TalviRen.Revit.FramingExtensions4D.Forms.RP;

namespace TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;

/// <summary>
/// A row of an opening shown over two tabs: some of its parameter values are lists of the rows
/// of the second tab.
/// </summary>
public class DoubleTabOpeningRuleParameterProviderBase : RuleParameterExtendedProviderBase
{
    public List<RuleParameterExtended> RuleParameters { get; set; } = new List<RuleParameterExtended>();
}
