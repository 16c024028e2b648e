/*
 * Checks that the smart-assemblies tree view model picks its node and tab images from a settings
 * view model. The tree is built once in the constructor over the same _settings instance. Each
 * test then changes properties on _settings and reads the image paths back from the tree without
 * rebuilding it, so the tree must follow later changes to that settings object. Tab finds a tab by
 * tag across all nodes, and Inner strips the tab folder prefix so that assertions compare bare
 * file names.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using TalviRen.Revit.FramingExtensions4D.Forms;
using TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Xunit;

namespace Tests.Framing;

public class SmartAssembliesTreeTests
{
    /// <summary>
    /// Resource prefix shared by node and tab images. Node images are compared after removing Pack
    /// plus "Tree\\"; tab images are compared whole, with Pack plus "Tabs\\" or "TabSide\\".
    /// </summary>
    private const string Pack = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\";
    /// <summary>
    /// Relative prefix carried by inner tab images. Inner removes it, so
    /// "..\\Resources\\Images\\SM\\Tabs\\StandartCuts.png" becomes "StandartCuts.png".
    /// </summary>
    private const string Tabs = "..\\Resources\\Images\\SM\\Tabs\\";

    private readonly SmartAssembliesSettingsVM _settings = new SmartAssembliesSettingsVM();
    /// <summary>
    /// Built over _settings so that each test sees images that follow the settings it changes.
    /// xUnit creates a new class instance per test, so one test's changes never reach another.
    /// </summary>
    private readonly SmartAssembliesTreeWindowVM _tree;

    public SmartAssembliesTreeTests()
    {
        _tree = new SmartAssembliesTreeWindowVM(_settings);
    }

    /// <summary>
    /// Single throws when no tab, or more than one tab, in the whole tree carries the tag, so every
    /// tag passed here must be unique across all nodes.
    /// </summary>
    private TreeViewTabProviderBase Tab(string tag) =>
        _tree.TreeNodes.SelectMany(n => n.TabsProvider).Cast<TreeViewTabProviderBase>().Single(t => t.TAG == tag);

    private string Inner(string tag) => Tab(tag).TabInnerImage.Replace(Tabs, "");

    [Fact]
    public void TreeImagesFollowTheSettings()
    {
        // With default settings the image has no rule or join suffix.
        Assert.Equal("StandartCuts.png", Inner("StandartCuts"));

        _settings.PositioningRule = DimensionPositioningRules.NS;
        _settings.JoinStandartCuts = true;
        _settings.JoinStandartAndNonStandartCuts = true;

        // The suffixes stack in order: the rule (NS), then J for joined standard cuts, then ALL
        // for joining standard and non-standard cuts.
        Assert.Equal("StandartCutsNSJALL.png", Inner("StandartCuts"));
    }

    [Fact]
    public void FourNodesInOrderWithTheirTabs()
    {
        Assert.Equal(new[] { "Main Element Geometry", "Smart Dimensions", "Dimensioning Priority & Notes", "Note Positioning" },
            _tree.TreeNodes.Select(n => n.DisplayName));
        // The last two nodes share the tag DimPriority, so node tags are not unique; Tab therefore
        // searches the tabs, never the nodes.
        Assert.Equal(new[] { "MainElementGeometry", "SmartDimensions", "DimPriority", "DimPriority" }, _tree.TreeNodes.Select(n => n.TAG));
        Assert.Equal(new[] { "MainGeometry.png", "SmartDimensions.png", "DimensioningPriority.png", "NotePositioning.png" },
            _tree.TreeNodes.Select(n => n.ImageResourceName.Replace(Pack + "Tree\\", "")));
        Assert.Equal(new[] { "CommonDimensioningInView", "DimensioningRules", "NonStandartCuts", "StandartCuts", "Openings", "MESlitOnEquality" },
            _tree.TreeNodes[0].TabsProvider.Cast<TreeViewTabProviderBase>().Select(t => t.TAG));

        // The smart-dimensions tab is found by its own tag, not by the node tag; its inner and
        // outer images sit in different folders (Tabs and TabSide).
        var smartDimensions = Tab("SmartDimensioningTabTemplate");
        Assert.Equal("Smart Dimensions", smartDimensions.DisplayName);
        Assert.Equal(Pack + "Tabs\\SmartDimensionsBottom.png", smartDimensions.TabInnerImage);
        Assert.Equal(Pack + "TabSide\\SmartDimensionsSide.png", smartDimensions.TabOutterImage);
    }

    [Fact]
    public void CutsAndOpeningsFollowTheRuleAndTheJoins()
    {
        // Defaults: no rule suffix on rules or cuts, and the openings image ends in DC.
        Assert.Equal(("DimensioningRules.png", "NonStandartCuts.png", "OpeningsDC.png"),
            (Inner("DimensioningRules"), Inner("NonStandartCuts"), Inner("Openings")));

        _settings.PositioningRule = DimensionPositioningRules.TL;
        _settings.JoinNonStandartCuts = true;
        _settings.JoinStandartCuts = true;
        // A threshold of 5 turns the openings suffix into DO, while 4 below and the default both
        // give DC, so that suffix depends on the threshold value.
        _settings.CutIsOpeningIfBiggerThen = 5;
        Assert.Equal(("DimensioningRulesTL.png", "NonStandartCutsTLJ.png", "StandartCutsTLJ.png", "OpeningsTLDO.png"),
            (Inner("DimensioningRules"), Inner("NonStandartCuts"), Inner("StandartCuts"), Inner("Openings")));

        // JoinNonStandartCuts is still true from the step above, so after the rule switches to NS
        // the non-standard cuts image reads NSJ; the openings image gains J from
        // JoinOpeningsInOneLine.
        _settings.PositioningRule = DimensionPositioningRules.NS;
        _settings.JoinOpeningsInOneLine = true;
        _settings.CutIsOpeningIfBiggerThen = 4;
        Assert.Equal(("DimensioningRulesNS.png", "NonStandartCutsNSJ.png", "OpeningsNSJDC.png"),
            (Inner("DimensioningRules"), Inner("NonStandartCuts"), Inner("Openings")));
    }

    [Fact]
    public void PriorityAndNoteImagesFollowTheirSettings()
    {
        Assert.Equal(Pack + "TabSide\\DimensionPrioritySide.png", Tab("DimensioningPriority").TabOutterImage);
        // Selecting the Opening priority adds OO to the side image. It is deselected before
        // HostedElementCenter is selected, so only one item is selected when HE is checked.
        _settings.DimesnionPrioritys.Priority.Single(p => p.Item == DimensionableItemType.Opening).IsSelected = true;
        Assert.Equal(Pack + "TabSide\\DimensionPrioritySideOO.png", Tab("DimensioningPriority").TabOutterImage);
        _settings.DimesnionPrioritys.Priority.Single(p => p.Item == DimensionableItemType.Opening).IsSelected = false;
        _settings.DimesnionPrioritys.Priority.Single(p => p.Item == DimensionableItemType.HostedElementCenter).IsSelected = true;
        Assert.Equal(Pack + "TabSide\\DimensionPrioritySideHE.png", Tab("DimensioningPriority").TabOutterImage);

        var notes = _settings.DimesnionPrioritys.NotePositioningSettings;
        notes.NoteUnderlineRight = true;
        notes.NoteUnderlineTop = true;
        // The two underline flags alone leave the image unchanged; the TRC name appears only after
        // PutNoteUnderlines and JoinDimensionCorners are also set.
        Assert.Equal("NotePositioning.png", Inner("NotesPositioning"));
        notes.PutNoteUnderlines = true;
        notes.JoinDimensionCorners = true;
        Assert.Equal("NotePositioningTRC.png", Inner("NotesPositioning"));
    }

    [Fact]
    public void MainElementImagesFollowSplitAndSides()
    {
        Assert.Equal(("JointDimensions.png", "CommonDimensioning.png"), (Inner("MESlitOnEquality"), Inner("CommonDimensioningInView")));

        _settings.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
        // Enabling priorities 2 and 0 gives the FB suffix, and the split flag gives J on the
        // joint-dimensions image.
        _settings.MainElementPriorities.Priorities[2].IsEnabled = true;
        _settings.MainElementPriorities.Priorities[0].IsEnabled = true;

        Assert.Equal(("JointDimensionsJ.png", "CommonDimensioningFB.png"), (Inner("MESlitOnEquality"), Inner("CommonDimensioningInView")));
    }
}
