/*
 * Tests the picture tabs of the part configuration and smart detail screens, and the family type
 * lookup behind smart details. A tab builds its image paths from a pack URI folder, a base name
 * and a _2D or _3D suffix. The folder depends on the global host and material, and smart detail
 * tabs add a language suffix. Hovering a caption swaps in its pictures, and leaving restores the
 * defaults. The class inherits GlobalStateReset, so the host, material and language changed here
 * are set back after each test.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.ElementUtils;
using TalviRen.Revit.FramingExtensions4D;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using TalviRen.Utilities.AppDomainUtils;
using Xunit;

namespace Tests.Framing;

public class PartConfigurationTabsTests : GlobalStateReset
{
    /// <summary>
    /// Root of every part configuration image; each test adds the folder, the tab's sub-path and
    /// the file name. Paths are compared as plain strings, backslashes included.
    /// </summary>
    private const string Images = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";

    [Fact]
    public void HoveringAnOptionShowsItsPictures()
    {
        var tab = new LInnerCornerInnerTabProvider();
        // Base path plus base name for this tab; the default pictures add _2D.png and _3D.png to
        // it.
        string folder = Images + "Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\LConnectionTree_Tab2";
        Assert.Equal((folder + "_2D.png", folder + "_3D.png"), (tab.TabInnerImage, tab.TabOutterImage));

        // A caption with both images: each picture gets an underscore plus the caption value, so
        // the inner one becomes _2D_A and the outer one _3D_B.
        tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "A", DisplayImageSecondary = "B" });
        Assert.Equal((folder + "_2D_A.png", folder + "_3D_B.png"), (tab.TabInnerImage, tab.TabOutterImage));

        // A caption with no primary image keeps the default inner picture; only the outer one
        // changes, to _3D_C.
        tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImageSecondary = "C" });
        Assert.Equal((folder + "_2D.png", folder + "_3D_C.png"), (tab.TabInnerImage, tab.TabOutterImage));

        // A parameter that is not a caption is ignored, so the pictures stay as the last hover
        // left them and are not reset.
        tab.MouseEnterCommand.Execute("not a caption");
        Assert.Equal((folder + "_2D.png", folder + "_3D_C.png"), (tab.TabInnerImage, tab.TabOutterImage));

        // Leaving, even with a null argument, restores both defaults.
        tab.MouseLeaveCommand.Execute(null);
        Assert.Equal((folder + "_2D.png", folder + "_3D.png"), (tab.TabInnerImage, tab.TabOutterImage));
    }

    [Fact]
    public void EveryPartTabStartsWithItsDefaultPictures()
    {
        // The WPF types of the assembly do not load under Mono: the loadable ones are enough here.
        Type[] types;
        // GetTypes throws ReflectionTypeLoadException when some types cannot load. Its Types array
        // then holds nulls in their places, and those are dropped.
        try
        {
            types = typeof(MouseMoveChangeImageTabBase).Assembly.GetTypes();
        }
        catch (System.Reflection.ReflectionTypeLoadException e)
        {
            types = e.Types.Where(t => t != null).ToArray();
        }
        // Only tab types in a PartConfiguration namespace count. Adding or removing such a tab, or
        // a load failure that drops one, changes the expected 29.
        var tabTypes = types
            .Where(t => t.IsSubclassOf(typeof(MouseMoveChangeImageTabBase)) && t.Namespace.Contains("PartConfiguration")).ToList();
        Assert.Equal(29, tabTypes.Count);

        foreach (var type in tabTypes)
        {
            // Tabs with a parameterless constructor are made with it. The others get a code, a
            // caption, a group code and a group caption; the last assertion shows the captions
            // passed in come back as the display names.
            var tab = (MouseMoveChangeImageTabBase)(type.GetConstructor(Type.EmptyTypes) != null
                ? Activator.CreateInstance(type)
                : Activator.CreateInstance(type, "missingCode", "Caption", "missingGroup", "Group"));
            // Every tab starts from its default pictures and has a non-empty TAG.
            Assert.StartsWith(Images, tab.BaseImagePath);
            Assert.Equal(tab.BaseImagePath + tab.BaseImageName + "_2D.png", tab.TabInnerImage);
            Assert.Equal(tab.BaseImagePath + tab.BaseImageName + "_3D.png", tab.TabOutterImage);
            Assert.False(string.IsNullOrEmpty(tab.TAG));
        }
        Assert.Equal(("Caption", "Group"), (new ExteriorSheatingNailingTab("missingCode", "Caption", "missingGroup", "Group").DisplayName,
            new InteriorSheatingNailingTab("missingCode", "Caption", "missingGroup", "Group").GroupBoxDisplayName));
    }

    [Theory]
    [InlineData(E_FrameHostType.WALL, StructuralMaterialType.Wood, "Images", "NonSheathingParts\\Images")]
    [InlineData(E_FrameHostType.WALL, StructuralMaterialType.Steel, "ImagesM", "NonSheathingParts\\ImagesM")]
    [InlineData(E_FrameHostType.FLOOR, StructuralMaterialType.Wood, "ImagesFloorWood", "NonSheathingParts\\ImagesFloorWood")]
    [InlineData(E_FrameHostType.ROOF, StructuralMaterialType.Steel, "ImagesFloorMetal", "NonSheathingParts\\ImagesFloorMetal")]
    public void PictureFolderFollowsHostAndMaterial(E_FrameHostType host, StructuralMaterialType material, string folder, string nonSheathingFolder)
    {
        // The picture folder depends on both globals together; the roof case with steel resolves
        // to the floor folder name ImagesFloorMetal.
        GLOBAL_STATE.FRAME_HOST_TYPE = host;
        GLOBAL_STATE.STRUCTURAL_MATERIAL_TYPE = material;

        var tab = new CncNailingTab();
        Assert.Equal(Images + folder + "\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);

        // The base path is set to the wood wall NonSheathingParts folder, and a leave then
        // rebuilds the outer picture. Its Images segment is replaced by the folder for the current
        // host and material.
        tab.BaseImagePath = Images + "NonSheathingParts\\Images\\Studs\\";
        tab.MouseLeaveCommand.Execute(null);
        Assert.Equal(Images + nonSheathingFolder + "\\Studs\\CNC_Nailing_Tab1_3D.png", tab.TabOutterImage);
    }

    [Fact]
    public void BuilderHandsItsSettingsToTheTab()
    {
        var data = new object();
        // The builder calls are chained. Values that are not set keep their defaults: no outer
        // picture shown, no group name, and the CNC siding nailing picture as the inner image.
        var tab = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("Tag").SetDisplayName("Name").SetDataContext(data).Build();

        Assert.Equal(("Tag", "Name", false, null), (tab.TAG, tab.DisplayName, tab.TabOutterImageVisible, tab.GroupBoxDisplayName));
        Assert.Same(data, tab.Data);
        Assert.Equal(Images + "Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png", tab.TabInnerImage);
        // A set inner image replaces that default as given, with no folder added.
        Assert.Equal("inner.png", AddRemoveConfigurationTabBuilder.InitNew().SetTabInnerImage("inner.png").Build().TabInnerImage);
    }

    [Fact]
    public void SmartDetailTabsShowThePictureOfTheDesiredLanguage()
    {
        // With de as the desired language, every inner picture name ends in _DE before .png.
        ConfigAppDomain.SetDesiredLanguage("de");
        const string folder = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\";

        // Each tab is built with null for all four arguments, which is enough for its TAG and its
        // picture.
        var tabs = new MouseMoveChangeImageTabBase[]
        {
            new LineEndFacesTab(null, null, null, null), new LineSideFacesTabProvider(null, null, null, null),
            new LineTopBottomBasedCopyTab(null, null, null, null), new LineTopBottomBasedTab(null, null, null, null),
            new LineVerticalSideFacesTab(null, null, null, null), new PointBasedTabProvider(null, null, null, null),
            new PointEndFacesTab(null, null, null, null), new PointSideFacesTab(null, null, null, null)
        };

        // LineSideFacesTabProvider and PointBasedTabProvider report TAGs without the Provider
        // suffix. The copy tab and the plain top-bottom tab share one picture.
        Assert.Equal(new[] { "LineEndFacesTab", "LineSideFacesTab", "LineTopBottomBasedCopyTab", "LineTopBottomBasedTab",
            "LineVerticalSideFacesTab", "PointBased", "PointEndFacesTab", "PointSideFacesTab" }, tabs.Select(t => t.TAG));
        Assert.Equal(new[] { "LineBasedEndFacesTree_Tab1_2D_DE.png", "LineBasedSideFacesTree_Tab1_2D_DE.png",
            "LineBasedTopBottomFacesTree_Tab1_2D_DE.png", "LineBasedTopBottomFacesTree_Tab1_2D_DE.png", "LineBasedVerticalSideFaces_Tab1_2D_DE.png",
            "PointTopBottomFacesTree_Tab1_2D_DE.png", "PointEndFacesTree_Tab1_2D_DE.png", "PointSideFacesTree_Tab1_2D_DE.png" },
            tabs.Select(t => t.TabInnerImage.Replace(folder, "")));
    }

    [Fact]
    public void FamilyTypesOfACategoryAndTheFittingRule()
    {
        // The document holds duct fitting elements of both kinds, one type and one placed element,
        // plus a pipe fitting type and a fabrication ductwork type. Each lookup must therefore
        // filter on both category and type-versus-placed.
        var doc = new Document();
        // The family itself has no category, so no category lookup returns it. Its part type
        // parameter, stored as an integer, is what GetPartType reads for the symbol further down.
        var fittings = new Family(doc) { FamilyPlacementType = FamilyPlacementType.OneLevelBased };
        fittings.get_Parameter(BuiltInParameter.FAMILY_CONTENT_PART_TYPE).Set((int)PartType.Elbow);
        var elbow = new FamilySymbol(doc) { Name = "Elbow", Family = fittings, Category = new Category(BuiltInCategory.OST_DuctFitting) };
        new Element(doc) { Name = "Placed fitting", Category = new Category(BuiltInCategory.OST_DuctFitting) };
        new ElementType(doc) { Name = "Other category", Category = new Category(BuiltInCategory.OST_PipeFitting) };
        var ductwork = new ElementType(doc) { Name = "Fabrication part", Category = new Category(BuiltInCategory.OST_FabricationDuctwork) };

        // Only the Elbow type is found for duct fitting types, and the result keeps both the
        // element and its id.
        var found = SmartDetailsCacheController.GetNonFilteredElementsByCategory(doc, SelectCategory.DuctFittings.ToBuiltinCategories(), true);
        Assert.Equal(new[] { "Elbow" }, found.Select(f => f.Name));
        Assert.Same(elbow, found[0].Elem);
        Assert.Equal(elbow.Id, found[0].Id);
        // With false, only the placed duct fitting comes back.
        Assert.Equal(new[] { "Placed fitting" },
            SmartDetailsCacheController.GetNonFilteredElementsByCategory(doc, SelectCategory.DuctFittings.ToBuiltinCategories(), false).Select(f => f.Name));
        Assert.Same(ductwork, SmartDetailsCacheController.GetNonFilteredElementsByCategory(doc, SelectCategory.FabricationDuctwork.ToBuiltinCategories(), true).Single().Elem);

        Assert.True(SelectCategory.DuctFittings.IsFitting() && SelectCategory.PipeFittings.IsFitting());
        Assert.False(SelectCategory.GenericModels.IsFitting() || SelectCategory.FabricationDuctwork.IsFitting());
        Assert.Equal(PartType.Elbow, PartTypeUtils.GetPartType(elbow));
        Assert.True(SmartDetailSupportedCategories.IsValidFittingPartType(PartType.Elbow));
        Assert.False(SmartDetailSupportedCategories.IsValidFittingPartType(PartType.Normal));
        Assert.False(SmartDetailSupportedCategories.IsValidFittingPartType(PartType.Undefined));
    }
}
