using TalviRen.Revit.FramingExtensions4D.Forms.RP;

namespace TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;

/// <summary>
/// One row of nogging blocks, told apart by their index like the nogging rows.
/// </summary>
public class NoggingBlockVm : RuleParameterExtendedProviderBase
{
    public int Index { get; set; }

    public string GetIndexString()
    {
        return NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(Index);
    }
}
