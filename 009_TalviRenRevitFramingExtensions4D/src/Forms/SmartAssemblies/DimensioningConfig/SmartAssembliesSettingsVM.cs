/*
 * Groups the Smart Assemblies dimensioning settings: four nested settings objects created with
 * each instance, and six values that raise PropertyChanged on each set through
 * NotifyingVM.SetField. The nested objects are plain auto-properties, so replacing one raises no
 * event, and this class does not pass on changes made inside them.
 */
using Prism.Events;
using TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

/// <summary>
/// The dimensioning settings of Smart Assemblies that the settings tree edits.
/// </summary>
public class SmartAssembliesSettingsVM : NotifyingVM
{
    public IEventAggregator _eventAggregator;

    /// <summary>
    /// Starts as Standard, the first DimensionPositioningRules value.
    /// </summary>
    private DimensionPositioningRules _positioningRule;
    private bool _joinNonStandartCuts;
    private bool _joinStandartCuts;
    private bool _joinStandartAndNonStandartCuts;
    private bool _joinOpeningsInOneLine;
    /// <summary>
    /// Starts at 0 until a caller sets it.
    /// </summary>
    private int _cutIsOpeningIfBiggerThen;

    public MainElementPrioritiesVM MainElementPriorities { get; set; } = new MainElementPrioritiesVM();

    public VisibilityMainElementVM VisibilityMainElement { get; set; } = new VisibilityMainElementVM();

    public MainElementSplitOnEqualityVM MainElementSplitOnEquality { get; set; } = new MainElementSplitOnEqualityVM();

    /// <summary>
    /// Starts with one DimensionPriorityVM per DimensionableItemType value, in declaration order,
    /// plus fresh note positioning settings.
    /// </summary>
    public DimensionPrioritiesVM DimesnionPrioritys { get; set; } = new DimensionPrioritiesVM();

    public DimensionPositioningRules PositioningRule { get => _positioningRule; set => SetField(ref _positioningRule, value); }

    public bool JoinNonStandartCuts { get => _joinNonStandartCuts; set => SetField(ref _joinNonStandartCuts, value); }

    public bool JoinStandartCuts { get => _joinStandartCuts; set => SetField(ref _joinStandartCuts, value); }

    public bool JoinStandartAndNonStandartCuts { get => _joinStandartAndNonStandartCuts; set => SetField(ref _joinStandartAndNonStandartCuts, value); }

    public bool JoinOpeningsInOneLine { get => _joinOpeningsInOneLine; set => SetField(ref _joinOpeningsInOneLine, value); }

    /// <summary>
    /// A cut bigger than this is dimensioned as an opening.
    /// </summary>
    public int CutIsOpeningIfBiggerThen { get => _cutIsOpeningIfBiggerThen; set => SetField(ref _cutIsOpeningIfBiggerThen, value); }
}
