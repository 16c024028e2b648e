// Plays the add-in's part with the Revit stand-in as host:
//   Example.exe <WallFrame|FloorFrame|RoofFrame> <Wood|WoodLog|Siding|Batting|VerticalSiding|NailerFrame>
using Autodesk.Revit.UI;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using TalviRen.Revit.FramingExtensions4D;
using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses;
using TalviRen.Revit.FramingExtensions4D.Classes.Structure;
using TalviRen.Revit.FramingExtensions4D.Forms;
using TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using TalviRen.Utilities.AppDomainUtils;

// Both arguments must parse as enum names, case-sensitively, and Enum.TryParse also accepts a
// number string. On failure the usage text is printed and the exit code is 2.
if (args.Length < 2 || !Enum.TryParse(args[0], out FrameHostType host) || !Enum.TryParse(args[1], out Config.ConfigurationType configuration))
{
    Console.WriteLine("usage: Example.exe <WallFrame|FloorFrame|RoofFrame> <Wood|WoodLog|Siding|Batting|VerticalSiding|NailerFrame>");
    return 2;
}

// Runs first, so the app domain settings, with the language en, are in place before any add-in
// code below runs.
ConfigAppDomain.InitAppDomain("en", "TalviRen", "Framing", "http://localhost/help", "Framing");
var application = new UIControlledApplication();
// Writes the library folder into the host's path table; the loop below reads the table back to
// show what was stored.
ApplicationData.SetLibraryPaths(application, "Framing", ApplicationData.GetFolderInApplicationDataAndToolFolder("Library", false));
foreach (var libraryPath in application.ControlledApplication.GetLibraryPaths())
    Console.WriteLine("library path: " + libraryPath.Key + " = " + libraryPath.Value);

// RoofFrame gives ROOF and WallFrame gives WALL; anything else, which here means FloorFrame, gives
// FLOOR. This is set before the tree is built.
GLOBAL_STATE.FRAME_HOST_TYPE = host == FrameHostType.RoofFrame ? E_FrameHostType.ROOF : host == FrameHostType.WallFrame ? E_FrameHostType.WALL : E_FrameHostType.FLOOR;
// WoodLog, Siding, VerticalSiding, Batting and NailerFrame each have their own factory; Wood, and
// any other value, takes the plain constructor for the host.
TreeNodesInfoVM tree = configuration switch
{
    Config.ConfigurationType.WoodLog => TreeNodesInfoVM.GetLogInfo(host),
    Config.ConfigurationType.Siding => TreeNodesInfoVM.GetSidingInfo(host),
    Config.ConfigurationType.VerticalSiding => TreeNodesInfoVM.GetVerticalSidingInfo(host),
    Config.ConfigurationType.Batting => TreeNodesInfoVM.GetBattenInfo(host),
    Config.ConfigurationType.NailerFrame => TreeNodesInfoVM.GetNailerInfo(host, configuration),
    _ => new TreeNodesInfoVM(host)
};
Console.WriteLine("framing configuration tree, " + host + ", " + configuration + ":");
// Finds every TreeNodeInfoVM property by reflection. For each node it prints the name, the part of
// the image path after "Images\" and whether the node is visible; a path without "Images\" is
// printed whole.
foreach (var property in typeof(TreeNodesInfoVM).GetProperties().Where(p => p.PropertyType == typeof(TreeNodeInfoVM)))
{
    var node = (TreeNodeInfoVM)property.GetValue(tree);
    Console.WriteLine("  " + node.DisplayName + " | " + node.ResourceImage.Split(new[] { "Images\\" }, StringSplitOptions.None).Last() + " | " + (node.IsVisible ? "visible" : "hidden"));
}

var settings = new SmartAssembliesSettingsVM();
var smartAssembliesTree = new SmartAssembliesTreeWindowVM(settings);
PrintTabImages("Smart Assemblies tab images:");
// The tab images are printed before and after this change, so the two listings can be compared.
settings.PositioningRule = DimensionPositioningRules.NS;
PrintTabImages("after the positioning rule is set to NS:");
return 0;

// Flattens the tab providers of every tree node. The Cast throws if a provider is not a
// TreeViewTabProviderBase, and a null inner image prints as an empty name.
void PrintTabImages(string title)
{
    Console.WriteLine(title);
    foreach (var tab in smartAssembliesTree.TreeNodes.SelectMany(n => n.TabsProvider).Cast<TreeViewTabProviderBase>())
        Console.WriteLine("  " + tab.TAG + " | " + tab.TabInnerImage?.Split('\\').Last());
}
