using TalviRen.Wpf.Extensions.ObservableCollections;

namespace TalviRen.Revit.FramingExtensions4D.Forms.RP;

/// <summary>
/// A tab of the framing configuration dialog with its rows of rule parameters.
/// </summary>
public class NameIRuleParameterProviderExtended
{
    public string TAG { get; set; }

    public string Name { get; set; }

    public string ImageResourceName { get; set; }

    public bool IsVisible { get; set; } = true;

    public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; }
}
