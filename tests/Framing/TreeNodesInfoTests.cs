/*
 * Tests TreeNodesInfoVM, which holds one node per configuration tab, each with a display name,
 * icon, preview image and visibility. The values are chosen by frame host, material and
 * configuration kind. A constructor or static factories (log, nailer, siding, vertical siding,
 * batten) build a tree. SetTo copies node data onto dialog tabs matched by TAG, and SetTabNames
 * renames the rows inside those tabs from their stud type. Some results also read global values
 * (host type, material, OPEN_ALL_TREE) that the tests set directly before building a tree.
 */
using Autodesk.Revit.DB.Structure;
using TalviRen.Revit.FramingExtensions4D;
using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses;
using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using TalviRen.Revit.FramingExtensions4D.Classes.Structure;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
using TalviRen.Revit.FramingExtensions4D.Forms;
using TalviRen.Revit.FramingExtensions4D.Forms.RP;
using TalviRen.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace Tests.Framing;

public class TreeNodesInfoTests : GlobalStateReset
{
    /// <summary>
    /// Resource prefix of tree icons. Icon strips it, so assertions hold only the subfolder and
    /// file, for example "FloorFrame\\Noging.png".
    /// </summary>
    private const string Tree = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\";

    private static string Icon(TreeNodeInfoVM node) => node.ResourceImage.Replace(Tree, "");

    /// <summary>
    /// Builds a tab with the given tag whose rows are the given providers; called with no rows, the
    /// tab gets an empty row collection.
    /// </summary>
    private static NameIRuleParameterProviderExtended TabWithRows(string tag, params IRuleParameterExtendedProvider[] rows) =>
        new NameIRuleParameterProviderExtended { TAG = tag, RuleParamProvider = Collection(rows) };

    /// <summary>
    /// Copies the items one by one into an ObservableCollectionEx, because the tabs'
    /// RuleParamProvider and the SetTo argument take that collection type.
    /// </summary>
    private static ObservableCollectionEx<T> Collection<T>(IEnumerable<T> items)
    {
        var collection = new ObservableCollectionEx<T>();
        foreach (var item in items)
            collection.Add(item);
        return collection;
    }

    [Fact]
    public void DialogGetsTheTreeOfAHostAndNamesItsRows()
    {
        var tree = new TreeNodesInfoVM(FrameHostType.FloorFrame);
        var plate = new DoubleTabOpeningRuleParameterProviderBase { GroupName = "Plates", StudsType = StudType.TopStud };
        var nogging = new NoggingInfoVM { GroupName = "Noggings", StudsType = StudType.NoggingStud, Index = 1 };
        var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            { TabWithRows("WallFraming", plate), TabWithRows("Nogging", nogging), TabWithRows("DoorFraming") };

        // SetTo gives each tab the name, icon and visibility of the node with the same tag;
        // SetTabNames then renames the rows inside the tabs for the given material.
        tree.SetTo(tabs);
        tree.SetTabNames(tabs, StructuralMaterialType.Wood);

        // Tag "WallFraming" becomes "Wall Framing" with the floor icon. The DoorFraming tab is
        // hidden because a floor host hides that node (see the floor checks below).
        Assert.Equal(("Wall Framing", "FloorFrame\\Wall_Framing.png", true), (tabs[0].Name, tabs[0].ImageResourceName.Replace(Tree, ""), tabs[0].IsVisible));
        Assert.Equal(("Nogging", "FloorFrame\\Noging.png"), (tabs[1].Name, tabs[1].ImageResourceName.Replace(Tree, "")));
        Assert.False(tabs[2].IsVisible);
        // The TopStud row is named "Top Plate". The nogging with Index 1 becomes "Nogging II":
        // index 0 gives plain "Nogging" and index 2 gives "Nogging III", as
        // RowsAreRenamedFromTheirStudType shows.
        Assert.Equal("Top Plate", plate.DisplayName);
        Assert.Equal("Nogging II", nogging.DisplayName);
    }

    [Fact]
    public void HostAndMaterialChooseIconsPreviewsAndVisibility()
    {
        var wall = new TreeNodesInfoVM(FrameHostType.WallFrame);
        // Wall icons have no host subfolder. Nogging and Nogging2 share one icon but differ in
        // preview ("Nogging" against "Bridging").
        Assert.Equal(("Common_Settings.png", "Noging.png", "Noging.png"), (Icon(wall.CommonSettings), Icon(wall.Nogging), Icon(wall.Nogging2)));
        Assert.Equal(("OpeningFrame", "Nogging", "Bridging"), (wall.OpeningFraming.PreviewResourceImage, wall.Nogging.PreviewResourceImage, wall.Nogging2.PreviewResourceImage));
        Assert.True(wall.DoorFraming.IsVisible && wall.LConnection.IsVisible);

        var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
        // The constructor without a material gives configuration type Wood.
        Assert.Equal((FrameHostType.FloorFrame, Config.ConfigurationType.Wood), (floor.Ft, floor.Ct));
        Assert.Equal(("FloorFrame\\Common_Settings.png", "FloorFrame\\Noging.png", "FloorFrame\\ContinuousNoging.png"),
            (Icon(floor.CommonSettings), Icon(floor.Nogging), Icon(floor.Nogging2)));
        Assert.Equal(("FloorWallFrame", "FloorOpeningFrame", "FloorNogging", "Bridging"),
            (floor.CommonSettings.PreviewResourceImage, floor.OpeningFraming.PreviewResourceImage, floor.Nogging.PreviewResourceImage, floor.Nogging2.PreviewResourceImage));
        // A floor host hides door framing and the L, T and V connections but keeps the F
        // connection and the ridge visible.
        Assert.Equal((false, false, false, false, true, true), (floor.DoorFraming.IsVisible, floor.LConnection.IsVisible,
            floor.TConnection.IsVisible, floor.VConnection.IsVisible, floor.FConnection.IsVisible, floor.Ridge.IsVisible));
        Assert.Equal("Details on Floor Studs", floor.DetailsOnStud.DisplayName);

        var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame);
        Assert.Equal(("RoofFrame\\Ridge.png", "RoofFrame\\ContinuousNoging.png"), (Icon(roof.Ridge), Icon(roof.Nogging2)));
        Assert.Equal(("RoofOpeningFrame", "Ridge Beam"), (roof.Ridge.PreviewResourceImage, roof.Ridge.DisplayName));

        // An INVALID host falls back to the floor tree: Ft becomes FloorFrame and the icons and
        // previews are the floor ones.
        var invalid = new TreeNodesInfoVM(FrameHostType.INVALID);
        Assert.Equal((FrameHostType.FloorFrame, "FloorFrame\\Ridge.png", "FloorOpeningFrame"),
            (invalid.Ft, Icon(invalid.Ridge), invalid.OpeningFraming.PreviewResourceImage));

        // Steel on a wall turns both nogging icons and the Nogging preview into bridging. On a
        // floor, the Nogging icon stays the floor one and only the preview becomes "Bridging".
        var steelWall = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
        Assert.Equal(("Bridging.png", "Bridging.png", "Bridging"), (Icon(steelWall.Nogging), Icon(steelWall.Nogging2), steelWall.Nogging.PreviewResourceImage));

        var steelFloor = new TreeNodesInfoVM(FrameHostType.FloorFrame, StructuralMaterialType.Steel);
        Assert.Equal(("FloorFrame\\Noging.png", "Bridging"), (Icon(steelFloor.Nogging), steelFloor.Nogging.PreviewResourceImage));
    }

    [Fact]
    public void RoofToolCaptionsTheFramingNode()
    {
        // The parameterless constructor reads the global host type, and the WallFraming caption
        // follows it: floor gives "Floor Framing", roof gives "Rafters and Plates".
        GLOBAL_STATE.FRAME_HOST_TYPE = E_FrameHostType.FLOOR;
        Assert.Equal("Floor Framing", new TreeNodesInfoVM().WallFraming.DisplayName);

        GLOBAL_STATE.FRAME_HOST_TYPE = E_FrameHostType.ROOF;
        Assert.Equal("Rafters and Plates", new TreeNodesInfoVM().WallFraming.DisplayName);
    }

    [Fact]
    public void LogNailerAndSidingTrees()
    {
        // Even on a floor host the log tree takes its common icon from the Log folder, gives
        // Nogging2 an icon without a subfolder and captions Nogging "Wood Log"; it hides brace and
        // ridge.
        var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.FloorFrame);
        Assert.Equal((Config.ConfigurationType.WoodLog, "Log\\Common_Settings.png", "Noging.png", "Wood Log"),
            (log.Ct, Icon(log.CommonSettings), Icon(log.Nogging2), log.Nogging.DisplayName));
        Assert.Equal((false, false, true), (log.Brace.IsVisible, log.Ridge.IsVisible, log.VConnection.IsVisible));

        // The nailer tree takes the configuration type passed in and its bracing icon from the
        // Nail folder; it hides the brace but shows the T connection and nogging.
        var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, Config.ConfigurationType.NailerFrame);
        Assert.Equal((Config.ConfigurationType.NailerFrame, "Nail\\Bracing.png", "NailerWallFrame"),
            (nailer.Ct, Icon(nailer.Brace), nailer.CommonSettings.PreviewResourceImage));
        Assert.Equal((false, true, true), (nailer.Brace.IsVisible, nailer.TConnection.IsVisible, nailer.Nogging.IsVisible));

        // Wall siding captions Nogging "Siding", uses the vertical-siding icon for VerticalNogging
        // and keeps the L connection visible.
        var wallSiding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
        Assert.Equal((Config.ConfigurationType.Siding, "Siding", "VerticalSiding\\VerticalNoging.png", "NoggingNotAlternating", true),
            (wallSiding.Ct, wallSiding.Nogging.DisplayName, Icon(wallSiding.VerticalNogging), wallSiding.Nogging2.PreviewResourceImage, wallSiding.LConnection.IsVisible));

        // Roof siding mixes folders: the common icon comes from Roof_Flooring and cut openings
        // from RoofFrame. The nogging nodes are renamed to flooring captions, and the L connection
        // is hidden while cut openings are shown.
        var roofSiding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.RoofFrame);
        Assert.Equal(("Roof_Flooring\\Common_Settings.png", "RoofFrame\\CutOpenings.png", "FlooringWallFrame"),
            (Icon(roofSiding.CommonSettings), Icon(roofSiding.CutOpenings), roofSiding.CommonSettings.PreviewResourceImage));
        Assert.Equal(("Transverse Flooring", "Longitudinal Flooring", "Flooring", false, true),
            (roofSiding.Nogging.DisplayName, roofSiding.VerticalNogging.DisplayName, roofSiding.Nogging2.DisplayName, roofSiding.LConnection.IsVisible, roofSiding.CutOpenings.IsVisible));

        var vertical = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
        Assert.Equal((Config.ConfigurationType.VerticalSiding, "VerticalSiding\\VerticalNoging.png", "VerticalSidingWallFrame"),
            (vertical.Ct, Icon(vertical.CommonSettings), vertical.CommonSettings.PreviewResourceImage));
    }

    [Fact]
    public void BattenTreesByHost()
    {
        // Batten on a wall gives configuration type Batting and names both noggings "Horizontal
        // Nailer", with icons and preview from the HorizontalNailer set.
        var wall = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
        Assert.Equal((Config.ConfigurationType.Batting, "Horizontal Nailer", "Horizontal Nailer 2", "HorizontalNailer\\Noging.png", "HorizontalNailerWallFrame", "Vertical Nogging"),
            (wall.Ct, wall.Nogging.DisplayName, wall.Nogging2.DisplayName, Icon(wall.Nogging), wall.CommonSettings.PreviewResourceImage, wall.VerticalNogging.DisplayName));

        // Batten on a floor renames Nogging "Batten", borrows the floor continuous-nogging icon
        // for VerticalNogging and hides Nogging2 and the L connection.
        var floor = TreeNodesInfoVM.GetBattenInfo(FrameHostType.FloorFrame);
        Assert.Equal(("Floor_Batten\\Noging.png", "FloorFrame\\ContinuousNoging.png", "Batten", "BattenFreeEnd", "BattenOpeningFrame"),
            (Icon(floor.Nogging), Icon(floor.VerticalNogging), floor.Nogging.DisplayName, floor.LConnection.PreviewResourceImage, floor.VConnection.PreviewResourceImage));
        Assert.Equal((false, false, true), (floor.Nogging2.IsVisible, floor.LConnection.IsVisible, floor.VerticalNogging.IsVisible));
    }

    [Fact]
    public void ConcreteToolHidesRidgeBraceAndNoggingUnlessTheWholeTreeIsOpen()
    {
        // Concrete as the global material hides ridge, brace and nogging in siding and the nogging
        // in the nailer tree. After OPEN_ALL_TREE is set, the siding tree is built again and all
        // three are visible.
        GLOBAL_STATE.STRUCTURAL_MATERIAL_TYPE = StructuralMaterialType.Concrete;
        var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
        Assert.Equal((false, false, false), (siding.Ridge.IsVisible, siding.Brace.IsVisible, siding.Nogging.IsVisible));
        Assert.False(TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, Config.ConfigurationType.NailerFrame).Nogging.IsVisible);

        GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
        siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
        Assert.Equal((true, true, true), (siding.Ridge.IsVisible, siding.Brace.IsVisible, siding.Nogging.IsVisible));
    }

    [Fact]
    public void EachTabTagGetsItsNode()
    {
        // Maps each tab tag to the node SetTo must use for it. Bridging and Bridging2 reuse
        // Nogging and Nogging2, and VerHoleElements maps to VertHolesElements.
        var tree = TreeNodesInfoVM.GetSidingInfo(FrameHostType.RoofFrame);
        var nodes = new Dictionary<string, TreeNodeInfoVM>
        {
            { "CommonSettings", tree.CommonSettings }, { "WallFraming", tree.WallFraming }, { "WindowFraming", tree.WindowFraming },
            { "DoorFraming", tree.DoorFraming }, { "OpeningFraming", tree.OpeningFraming }, { "LConnection", tree.LConnection },
            { "TConnection", tree.TConnection }, { "FConnection", tree.FConnection }, { "VConnection", tree.VConnection },
            { "Ridge", tree.Ridge }, { "Nogging", tree.Nogging }, { "Nogging2", tree.Nogging2 }, { "VerticalNogging", tree.VerticalNogging },
            { "Bridging", tree.Nogging }, { "Bridging2", tree.Nogging2 }, { "CutOpenings", tree.CutOpenings }, { "Brace", tree.Brace },
            { "HorAdditionalElements", tree.HorAdditionalElements }, { "VerAdditionalElements", tree.VerAdditionalElements },
            { "VerHoleElements", tree.VertHolesElements }, { "DetailsOnHorElements", tree.DetailsOnHorElements }, { "DetailsOnStud", tree.DetailsOnStud }
        };
        // One tab without rows per tag, in the dictionary's key order.
        var tabs = Collection(nodes.Keys.Select(tag => TabWithRows(tag)));

        tree.SetTo(tabs);

        foreach (var tab in tabs)
        {
            var node = nodes[tab.TAG];
            Assert.Equal((node.DisplayName, node.ResourceImage, node.IsVisible), (tab.Name, tab.ImageResourceName, tab.IsVisible));
        }
        // Roof siding hides at least one node, so the loop above also covered hidden tabs.
        Assert.Contains(tabs, t => !t.IsVisible);

        // With OPEN_ALL_TREE set, SetTo on this same tree marks the DoorFraming tab visible, while
        // the name still comes from the node.
        GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
        var shown = TabWithRows("DoorFraming");
        tree.SetTo(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { shown });
        Assert.Equal((tree.DoorFraming.DisplayName, true), (shown.Name, shown.IsVisible));
    }

    [Fact]
    public void PreviewImagesByConfigurationHostTagAndStud()
    {
        // Batten previews join the configuration prefix, the tag and the stud suffix: "Batten" +
        // "WindowFraming" + "_King_Studs".
        Assert.Equal("BattenWindowFraming_King_Studs", TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame).GetPreviewImage("WindowFraming", StudType.KingStud));

        var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
        // On a floor host, plate-cut tags keep their own name after the "FloorWallFraming_"
        // prefix. WallFraming with BottomStud gives "_Bottom_Plate", while HeaderStud falls back
        // to "FloorOpeningFrame", the floor opening preview.
        Assert.Equal("FloorWallFraming_Bottom_Plate_Cut", floor.GetPreviewImage("Bottom_Plate_Cut", StudType.BottomStud));
        Assert.Equal("FloorWallFraming_Bottom_Plate__Not_Cut", floor.GetPreviewImage("Bottom_Plate__Not_Cut", StudType.BottomStud));
        Assert.Equal("FloorWallFraming_Bottom_Plate", floor.GetPreviewImage("WallFraming", StudType.BottomStud));
        Assert.Equal("FloorOpeningFrame", floor.GetPreviewImage("WallFraming", StudType.HeaderStud));
        // A roof host also takes the "Floor" prefix here, and the OpeningFraming tag with a top
        // support header maps to the WindowFraming header image.
        Assert.Equal("FloorWindowFraming_Header", new TreeNodesInfoVM(FrameHostType.RoofFrame).GetPreviewImage("OpeningFraming", StudType.TopSupportHeaderStud));

        var wall = new TreeNodesInfoVM(FrameHostType.WallFrame);
        // A wall host adds no prefix. A sill on DoorFraming maps to "WindowFraming_Sill",
        // VerticalStud gives the bare tag, and WindowFraming with TopStud falls back to the node's
        // own preview.
        Assert.Equal("WallFraming_Top_Plate", wall.GetPreviewImage("WallFraming", StudType.TopStud));
        Assert.Equal("WindowFraming_Sill", wall.GetPreviewImage("DoorFraming", StudType.SillStud));
        Assert.Equal("DoorFraming", wall.GetPreviewImage("DoorFraming", StudType.VerticalStud));
        Assert.Equal(wall.WindowFraming.PreviewResourceImage, wall.GetPreviewImage("WindowFraming", StudType.TopStud));

        // Siding nogging maps to "LogNogging", and vertical siding turns the "Studs" tag into a
        // WallFraming name. The nailer door header carries no prefix.
        Assert.Equal("LogNogging", TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame).GetPreviewImage("Nogging", StudType.NoggingStud));
        Assert.Equal("VerticalSidingWallFraming_Vertical_Stud", TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame).GetPreviewImage("Studs", StudType.VerticalStud));
        Assert.Equal("DoorFraming_Header", TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, Config.ConfigurationType.NailerFrame).GetPreviewImage("DoorFraming", StudType.HeaderStud));
    }

    [Fact]
    public void RowsAreRenamedFromTheirStudType()
    {
        // Rows cover each renaming case: an INVALID stud keeps its group name as display name, and
        // TAG "CustomDisplayName" keeps the given DisplayName. Noggings are numbered from Index (0
        // plain, then II, III), and a row with its own tag keeps its name while the rows nested in
        // its parameters are renamed.
        var invalid = new DoubleTabOpeningRuleParameterProviderBase { GroupName = "Group", StudsType = StudType.INVALID };
        var custom = new DoubleTabOpeningRuleParameterProviderBase { TAG = "CustomDisplayName", DisplayName = "Mine", StudsType = StudType.KingStud };
        var first = new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 0 };
        var third = new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 2 };
        var block = new NoggingBlockVm { StudsType = StudType.NoggingStud, Index = 1 };
        var subKing = new DoubleTabOpeningRuleParameterProviderBase { StudsType = StudType.KingStud };
        var subCustom = new DoubleTabOpeningRuleParameterProviderBase { TAG = "CustomDisplayName", DisplayName = "Sub", StudsType = StudType.KingStud };
        var subNogging = new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 1 };
        var joined = new DoubleTabOpeningRuleParameterProviderBase { TAG = "JoinedOpeningBottomTrimmer", DisplayName = "Joined", StudsType = StudType.SillStud };
        // A parameter whose value is not a row list must be skipped, and the null entry in the
        // list below must not stop the renaming.
        joined.RuleParameters.Add(new RuleParameterExtended { ValueObject = "not a list" });
        joined.RuleParameters.Add(new RuleParameterExtended
            { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { subKing, subCustom, subNogging, null } });
        var detail = new NoggingInfoVM { DisplayName = "Detail", StudsType = StudType.NoggingStud };
        var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
        {
            TabWithRows("WindowFraming", invalid, custom, first, third, block, joined),
            TabWithRows("DetailsOnStud", detail),
            new NameIRuleParameterProviderExtended { TAG = "Empty" },
            null
        };

        new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(tabs, StructuralMaterialType.Wood);

        // "Nogging II" for the NoggingBlockVm shows that blocks are numbered by Index like plain
        // noggings.
        Assert.Equal(new[] { "Group", "Mine", "Nogging", "Nogging III", "Nogging II", "Joined" },
            new IRuleParameterExtendedProvider[] { invalid, custom, first, third, block, joined }.Select(r => r.DisplayName));
        // Nested rows are renamed by the same rules: KingStud gives "King Studs", the custom tag
        // keeps "Sub" and Index 1 gives "Nogging II".
        Assert.Equal(new[] { "King Studs", "Sub", "Nogging II" }, new IRuleParameterExtendedProvider[] { subKing, subCustom, subNogging }.Select(r => r.DisplayName));
        // The DetailsOnStud tab's row keeps its given name.
        Assert.Equal("Detail", detail.DisplayName);
    }
}
