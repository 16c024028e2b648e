using TalviRen.Revit.FramingExtensions4D.Forms.RP;

namespace TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;

/// <summary>
/// One row of noggings; a host may have several, told apart by their index.
/// </summary>
public class NoggingInfoVM : RuleParameterExtendedProviderBase
{
    private static readonly string[] RomanNumbers = { "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X" };

    public int Index { get; set; }

    /// <summary>
    /// Nothing for the first index (0), then " II", " III", ...
    /// </summary>
    public static string GetRomanNumberFromIndexSkipFirst(int index)
    {
        return index <= 0 ? "" : " " + (index < RomanNumbers.Length ? RomanNumbers[index] : (index + 1).ToString());
    }
}
