/*
 * Kinds of stud; INVALID is first, so an unset StudType, such as
 * RuleParameterExtendedProviderBase.StudsType, is INVALID.
 */
namespace TalviRen.Revit.FramingExtensions4D.Classes.Structure;

public enum StudType
{
    INVALID,
    TopStud,
    BottomStud,
    VerticalStud,
    NoggingStud,
    HeaderStud,
    KingStud,
    SillStud,
    TrimmerStud,
    TopTrimmerStud,
    BottomTrimmerStud,
    TopCrippleStud,
    BottomCripleStud,
    TopSupportHeaderStud
}
