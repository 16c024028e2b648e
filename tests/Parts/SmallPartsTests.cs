/*
 * Tests three small parts: an empty cuts precollector that hands back whatever Cuts list it holds,
 * MainTextNoteSettings pruning a formula's selections when the formula is assigned, and the theme
 * resource holder with a common theme and one theme per type.
 */
using TalviRen.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using TalviRen.GeometryAnalyzer.Models;
using TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using TalviRen.WorkshopDrawings.TextNote.TextNoteFormula;
using TalviRen.Wpf.Styles;
using Xunit;

namespace Tests.Parts;

public class SmallPartsTests
{
    [Fact]
    public void EmptyCutsPrecollectorGivesBackItsCuts()
    {
        var precollector = new CutsPrecollectorEmpty();
        // A null first argument and an empty face list give an empty result. Once Cuts is
        // assigned, that same list instance comes back even when both arguments are null.
        Assert.Empty(precollector.CollectPossibleCuts(null, new List<FaceInfo>()));

        var cuts = new List<CutInfo> { new CutInfo() };
        precollector.Cuts = cuts;
        Assert.Same(cuts, precollector.CollectPossibleCuts(null, null));
    }

    [Fact]
    public void AssignedFormulaKeepsOnlyAvailableSelections()
    {
        var formula = new TextNoteFormula
        {
            AvailableEntries = new List<string> { "Mark", "Length" },
            SelectedEntries = new List<string> { "Mark", "Gone", "Length" }
        };
        var settings = new MainTextNoteSettings { Formula = formula };

        Assert.Same(formula, settings.Formula);
        // "Gone" is not among the available entries, so it is dropped while the order of the rest
        // is kept; assigning null is accepted and reads back as null.
        Assert.Equal(new[] { "Mark", "Length" }, formula.SelectedEntries);

        settings.Formula = null;
        Assert.Null(settings.Formula);
    }

    [Fact]
    public void ThemeResourcesHoldCommonAndOnePerTheme()
    {
        // Created through reflection: a friend check on 005 makes Mono decode its ThemeInfo
        // attribute, whose PresentationFramework is missing here, and the test host aborts.
        var type = typeof(CommonTheme).Assembly.GetType("TalviRen.Wpf.Styles.AvailableThemeResources");
        // The true argument lets Activator use a non-public constructor; the two properties are
        // read through reflection as well.
        var resources = Activator.CreateInstance(type, true);
        var themes = (Dictionary<ThemeType, IThemeResources>) type.GetProperty("ThemesResources").GetValue(resources);

        Assert.IsType<CommonTheme>(type.GetProperty("CommonResources").GetValue(resources));
        // Light comes before Dark in the dictionary's key order.
        Assert.Equal(new[] { ThemeType.Light, ThemeType.Dark }, themes.Keys.ToArray());
        Assert.IsType<LightTheme>(themes[ThemeType.Light]);
        Assert.IsType<DarkTheme>(themes[ThemeType.Dark]);
    }
}
