/*
 * Builds the caption, tree icon, visibility and preview-image data for each node of a framing
 * settings tree, then pushes that data onto the real tab objects and renames their parameter
 * providers. An instance holds one TreeNodeInfoVM per node. The field initializers give wall-frame
 * defaults, and the static Get...Info factories layer floor, roof, log, nailer, siding, vertical
 * siding and batten variants on top; batten and vertical siding start from siding, which starts
 * from log. Callers apply an instance with SetTo and SetTabNames, and GetPreviewImage returns
 * preview names keyed by the stored Ct and Ft. Several results read GLOBAL_STATE and
 * GLOBAL_SETTINGS at the moment of the call.
 */
using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses;
using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using TalviRen.Revit.FramingExtensions4D.Classes.Structure;
using TalviRen.Revit.FramingExtensions4D.Classes.Utils;
using TalviRen.Revit.FramingExtensions4D.Forms.RP;
using TalviRen.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using System;
using System.Linq;
using System.Windows;

namespace TalviRen.Revit.FramingExtensions4D.Forms
{
    using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

    /// <summary>
    /// Each node property holds its own object. Factories therefore adjust nodes one by one after
    /// construction, and SetTo(TreeNodesInfoVM) can hand the same node objects to another instance.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Host type that GetPreviewImage checks only for the Wood configuration. It starts as
        /// FloorFrame. The ft constructor sets it from its argument, but SetTo may then overwrite
        /// it with a template's value.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// Type of Frame Host
        /// </summary>
        public FrameHostType Ft
        {
            get { return _ft; }
            set { _ft = value; }
        }

        /// <summary>
        /// Configuration type that selects the preview prefix in GetPreviewImage and is passed to
        /// StudTypeUtilities through GetTabName. The parameterless constructor and the WallFrame
        /// path of the ft constructor leave it at the enum's default value; every factory assigns
        /// it explicitly.
        /// </summary>
        private Config.ConfigurationType ct;
        public Config.ConfigurationType Ct
        {
            get { return ct; }
            set { ct = value; }
        }

        //Common Settings
        TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""),
                    "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");

        /// <summary>
        /// Node for common settings, applied by SetTo(collection) to the tab tagged CommonSettings.
        /// The floor, roof, log, nailer, siding and batten factories all replace its icon, and most
        /// of them also replace its preview name.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get { return _commonSettings; }
            set { _commonSettings = value; }
        }

        //Wall Framing
        TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing",
                "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");

        /// <summary>
        /// The literal caption given in the initializer is replaced by the parameterless
        /// constructor. Every construction path runs that constructor, so the host-based localized
        /// caption is what reaches the tab.
        /// </summary>
        public TreeNodeInfoVM WallFraming
        {
            get { return _wallFraming; }
            set { _wallFraming = value; }
        }

        //Window Framing
        TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""),
                       "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "OpeningFrame");

        /// <summary>
        /// Besides feeding its own tab, this node's PreviewResourceImage is what GetPreviewImage
        /// returns for the OpeningFraming and WindowFraming tags when the stud type has no
        /// dedicated image.
        /// </summary>
        public TreeNodeInfoVM WindowFraming
        {
            get { return _windowFraming; }
            set { _windowFraming = value; }
        }

        //Door Framing
        TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""),
                    "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");

        /// <summary>
        /// This node's PreviewResourceImage is the fallback GetPreviewImage returns for the
        /// DoorFraming tag when the stud type has no dedicated door image.
        /// </summary>
        public TreeNodeInfoVM DoorFraming
        {
            get { return _doorFraming; }
            set { _doorFraming = value; }
        }

        //Opening Framing
        TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""),
                      "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");

        /// <summary>
        /// This node's PreviewResourceImage is the value GetPreviewImage returns when its tag and
        /// stud-type switch throws.
        /// </summary>
        public TreeNodeInfoVM OpeningFraming
        {
            get { return _openingFraming; }
            set { _openingFraming = value; }
        }

        //L-Connection
        TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection", ""),
                       "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");

        /// <summary>
        /// The floor and roof factories hide this node. The log tree and the wall-hosted siding
        /// tree show it.
        /// </summary>
        public TreeNodeInfoVM LConnection
        {
            get { return _lConnection; }
            set { _lConnection = value; }
        }


        //T-Connection
        TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection", ""),
                       "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");

        /// <summary>
        /// Hidden by the floor and roof factories. The nailer factory hides it and then shows it
        /// again before returning, so nailer trees display it.
        /// </summary>
        public TreeNodeInfoVM TConnection
        {
            get { return _tConnection; }
            set { _tConnection = value; }
        }

        //Free End Connection
        TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""),
                       "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");

        /// <summary>
        /// The parameterless constructor recaptions this node with the key
        /// globalCaptionFConnection, not the globalCaptionFreeEndConnection key used here. The
        /// constructor's caption is therefore the one that reaches the tab.
        /// </summary>
        public TreeNodeInfoVM FConnection
        {
            get { return _fConnection; }
            set { _fConnection = value; }
        }


        //V-Connection
        TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""),
                       "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");

        /// <summary>
        /// Hidden for floor and roof trees and shown for log trees. Siding and batten trees keep
        /// the log value unless their floor or roof branch hides it.
        /// </summary>
        public TreeNodeInfoVM VConnection
        {
            get { return _vConnection; }
            set { _vConnection = value; }
        }

        //Ridge
        TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""),
                       "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");

        /// <summary>
        /// Floor and roof factories show it under a floor ridge caption and the log tree hides it.
        /// Siding and batten trees tie its visibility to IsConcreteVisible.
        /// </summary>
        public TreeNodeInfoVM Ridge
        {
            get { return _ridge; }
            set { _ridge = value; }
        }


        //NonAlternating
        TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""), "pack://application:,,,/"
            + "TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");

        /// <summary>
        /// This node receives the most host- and material-specific changes. The ft constructor
        /// switches its icon for steel and for floor and roof hosts. SetTo(collection) applies it
        /// to both the Nogging tab and the Bridging tab.
        /// </summary>
        public TreeNodeInfoVM Nogging
        {
            get { return _nogging; }
            set { _nogging = value; }
        }


        //NonAlternating
        TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""), "pack://application:,,,/"
            + "TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");

        /// <summary>
        /// Applied by SetTo(collection) to both the Nogging2 and Bridging2 tabs. The ft constructor
        /// always sets its preview name to Bridging; later factories may override that.
        /// </summary>
        public TreeNodeInfoVM Nogging2
        {
            get { return _nogging2; }
            set { _nogging2 = value; }
        }

        //Vertical Noging
        TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""),
                        "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");

        /// <summary>
        /// Siding trees recaption it as vertical siding or longitudinal flooring. Batten trees
        /// finally give it the vertical nogging caption again.
        /// </summary>
        public TreeNodeInfoVM VerticalNogging
        {
            get { return _verticalNogging; }
            set { _verticalNogging = value; }
        }


        //Horizontal Service Holes
        TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""), "pack://application:,,,/"
            + "TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");

        /// <summary>
        /// Applied to the tab tagged CutOpenings. Log and nailer trees hide it. Siding shows it,
        /// and so do batten and vertical siding, which start from siding.
        /// </summary>
        public TreeNodeInfoVM CutOpenings
        {
            get { return _cutOpenings; }
            set { _cutOpenings = value; }
        }


        //Horizontal Additional Elements
        TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""), "pack://application:,,,/"
            + "TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");

        /// <summary>
        /// Shown by log, nailer and siding trees, and hence also by batten and vertical siding
        /// trees.
        /// </summary>
        public TreeNodeInfoVM HorAdditionalElements
        {
            get { return _horAdditionalElements; }
            set { _horAdditionalElements = value; }
        }



        //Vertical Service Holes
        TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""), "pack://application:,,,/"
            + "TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");

        /// <summary>
        /// SetTo(collection) looks its tab up by the tag VerHoleElements, which differs from this
        /// property's name. SetTabNames leaves providers under that tag with their existing names.
        /// </summary>
        public TreeNodeInfoVM VertHolesElements
        {
            get { return _vertHolesElements; }
            set { _vertHolesElements = value; }
        }


        //Details On Stud
        TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""), "pack://application:,,,/"
            + "TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");

        /// <summary>
        /// The wall defaults give it the same VerticalHoles.png icon as VertHolesElements. The
        /// floor and roof factories give it the DetailsOnHorizontal icon instead.
        /// </summary>
        public TreeNodeInfoVM DetailsOnStud
        {
            get { return _detailsOnStud; }
            set { _detailsOnStud = value; }
        }


        //Details On Horizontal Elements
        TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""), "pack://application:,,,/"
            + "TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");

        /// <summary>
        /// Hidden by log, nailer and siding trees. Floor and roof trees recaption it with the floor
        /// caption key.
        /// </summary>
        public TreeNodeInfoVM DetailsOnHorElements
        {
            get { return _detailsOnHorElements; }
            set { _detailsOnHorElements = value; }
        }

        //Vertical Additional Elements
        TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""), "pack://application:,,,/"
            + "TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");

        /// <summary>
        /// Floor and roof factories recaption it from the same key its initializer uses. Log,
        /// nailer and siding trees show it.
        /// </summary>
        public TreeNodeInfoVM VerAdditionalElements
        {
            get { return _verAdditionalElements; }
            set { _verAdditionalElements = value; }
        }


        //Bracing
        TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing", ""), "pack://application:,,,/"
            + "TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");
        
        /// <summary>
        /// The floor and roof factories prefix the preview name of most nodes, but this node keeps
        /// its unprefixed preview name. Log and nailer trees hide it, and siding trees defer to
        /// IsBraceVisible.
        /// </summary>
        public TreeNodeInfoVM Brace
        {
            get { return _brace; }
            set { _brace = value; }
        }


        /// <summary>
        /// Creates a tree for a host type. The chained parameterless constructor runs first. For
        /// roof and floor hosts, a template instance is then built and its node objects are adopted
        /// through SetTo; WallFrame keeps the field defaults. INVALID and any unlisted value fall
        /// through to the floor template. Because SetTo also copies Ft and Ct, passing INVALID ends
        /// with Ft reading FloorFrame and Ct reading Wood.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            // Set before the switch so the wall-frame path keeps the argument. On the other paths
            // SetTo replaces it with the template's own value.
            Ft = ft;
            switch (ft)
            {
                case FrameHostType.WallFrame:
                    break;
                case FrameHostType.RoofFrame:
                    // GetRoofInfo builds its template with the parameterless constructor, so this
                    // call does not re-enter the ft constructor.
                    GetRoofInfo().SetTo(this);
                    break;
                case FrameHostType.FloorFrame:
                case FrameHostType.INVALID:
                default:
                    // The default label shares this branch, so any future enum member without its
                    // own case also gets the floor template.
                    GetFloorInfo().SetTo(this);
                    break;
            }

            // For steel, the Nogging icon and preview switch to Bridging. This runs after the
            // floor or roof template, so the preview Bridging carries no Floor or Roof prefix.
            if (mt == StructuralMaterialType.Steel)
            {
                Nogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                Nogging.TAG = "Nogging";
                Nogging.PreviewResourceImage = "Bridging";
                Nogging2.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                Nogging2.TAG = "Nogging";
            }
            // Sits outside the steel block, so every host and material ends with Bridging as
            // Nogging2's preview. It replaces the prefixed name the floor or roof template gave
            // that node.
            Nogging2.PreviewResourceImage = "Bridging";


            // For floor and roof hosts both nogging icons are rebuilt from the host name. For
            // example, RoofFrame gives Tree\RoofFrame\Noging.png and
            // Tree\RoofFrame\ContinuousNoging.png. This runs after the steel block, so the
            // Bridging icons survive only on wall frames.
            if (ft != FrameHostType.WallFrame)
            {
                // ToString on the enum yields the member name, which is used directly as the icon
                // folder name under Tree.
                string ftname = ft.ToString();
                Nogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftname + "\\Noging.png";
                Nogging2.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftname + "\\ContinuousNoging.png";
            }
        }
        /// <summary>
        /// Sets captions that depend on current global state. Every other construction path,
        /// including the factories' templates, runs this, so the captions reflect GLOBAL_STATE at
        /// the moment of construction and do not follow later changes.
        /// </summary>
        public TreeNodesInfoVM()
        {
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            // Checked after the generic caption is built, so on a roof the host string plus
            // Framing caption is replaced entirely by the roof stud and plate caption.
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }

            // The connection captions are fetched afresh on every construction, so they follow the
            // localization active at that moment rather than at field initialization.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }


        /// <summary>
        /// Builds the floor template. The parameterless constructor supplies wall defaults. Then
        /// every node gets an icon from the FloorFrame folder, the detail and service-hole nodes
        /// get floor captions, six nodes get floor visibility, and most preview names gain a Floor
        /// prefix. The ft constructor adopts this result for FloorFrame, INVALID and unknown hosts.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // Uses the parameterless constructor, not the ft one. The ft constructor calls this
            // factory for floor hosts, so using it here would recurse.
            TreeNodesInfoVM floorInfo = new TreeNodesInfoVM();
            floorInfo.Ft = FrameHostType.FloorFrame;
            floorInfo.Ct = Config.ConfigurationType.Wood;
            // Every icon points into the FloorFrame folder. DetailsOnStud and DetailsOnHorElements
            // share one image, as do Nogging2 and VerticalNogging.
            floorInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            floorInfo.WallFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            floorInfo.WindowFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            floorInfo.DoorFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            floorInfo.OpeningFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            floorInfo.LConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            floorInfo.TConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            floorInfo.FConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            floorInfo.VConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            floorInfo.Ridge.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            floorInfo.Nogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            floorInfo.Nogging2.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            floorInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            floorInfo.Brace.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            floorInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            floorInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            floorInfo.CutOpenings.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            floorInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            floorInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            floorInfo.VertHolesElements.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // This preview name is set outright instead of being prefixed like the node previews
            // below.
            floorInfo.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            // Floor-specific caption keys replace the wall captions for the detail, service-hole
            // and additional-stud nodes. The roof factory reuses these same floor keys.
            floorInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            floorInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");

            floorInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            floorInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            floorInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Only these six nodes receive a visibility here. Every other node keeps whatever
            // visibility its object had after construction.
            floorInfo.WindowFraming.IsVisible = true;
            floorInfo.DoorFraming.IsVisible = false;
            floorInfo.Ridge.IsVisible = true;
            floorInfo.LConnection.IsVisible = false;
            floorInfo.TConnection.IsVisible = false;
            floorInfo.VConnection.IsVisible = false;

            // The ridge node is recaptioned with the floor-specific ridge key before its preview
            // name is prefixed below.
            floorInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // The prefix is prepended to whatever preview name each node already holds. For
            // example, a node whose preview were OpeningFrame would end as FloorOpeningFrame, the
            // same form GetPreviewImage builds with its Floor prefix.
            string prefix = "Floor";

            floorInfo.WallFraming.PreviewResourceImage = prefix + floorInfo.WallFraming.PreviewResourceImage;
            floorInfo.WindowFraming.PreviewResourceImage = prefix + floorInfo.WindowFraming.PreviewResourceImage;
            floorInfo.DoorFraming.PreviewResourceImage = prefix + floorInfo.DoorFraming.PreviewResourceImage;
            floorInfo.OpeningFraming.PreviewResourceImage = prefix + floorInfo.OpeningFraming.PreviewResourceImage;
            floorInfo.LConnection.PreviewResourceImage = prefix + floorInfo.LConnection.PreviewResourceImage;
            floorInfo.TConnection.PreviewResourceImage = prefix + floorInfo.TConnection.PreviewResourceImage;
            floorInfo.FConnection.PreviewResourceImage = prefix + floorInfo.FConnection.PreviewResourceImage;
            floorInfo.VConnection.PreviewResourceImage = prefix + floorInfo.VConnection.PreviewResourceImage;
            floorInfo.Ridge.PreviewResourceImage = prefix + floorInfo.Ridge.PreviewResourceImage;
            floorInfo.Nogging.PreviewResourceImage = prefix + floorInfo.Nogging.PreviewResourceImage;
            floorInfo.Nogging2.PreviewResourceImage = prefix + floorInfo.Nogging2.PreviewResourceImage;
            floorInfo.VerticalNogging.PreviewResourceImage = prefix + floorInfo.VerticalNogging.PreviewResourceImage;
            floorInfo.Brace.PreviewResourceImage = floorInfo.Brace.PreviewResourceImage;

            return floorInfo;
        }

        /// <summary>
        /// Mirrors GetFloorInfo, using the RoofFrame icon folder and a Roof preview prefix.
        /// Captions still come from the floor keys. The ft constructor adopts this result only for
        /// RoofFrame.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            TreeNodesInfoVM roofInfo = new TreeNodesInfoVM();
            roofInfo.Ft = FrameHostType.RoofFrame;
            // Ct is Wood and Ft is RoofFrame. GetPreviewImage on this tree therefore chooses the
            // Floor prefix, since its Wood case tests only for a non-wall host, while the node
            // previews set here carry Roof.
            roofInfo.Ct = Config.ConfigurationType.Wood;
            roofInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            roofInfo.WallFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            roofInfo.WindowFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            roofInfo.DoorFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            roofInfo.OpeningFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            roofInfo.LConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            roofInfo.TConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            roofInfo.FConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            roofInfo.VConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            roofInfo.Ridge.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            roofInfo.Nogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            roofInfo.Nogging2.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            roofInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            roofInfo.Brace.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            roofInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            roofInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            roofInfo.CutOpenings.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            roofInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            roofInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            roofInfo.VertHolesElements.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";

            // Set outright, parallel to the FloorWallFrame name in the floor template.
            roofInfo.CommonSettings.PreviewResourceImage = "RoofWallFrame";

            roofInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            roofInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");

            roofInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            roofInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            roofInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            roofInfo.WindowFraming.IsVisible = true;
            roofInfo.DoorFraming.IsVisible = false;
            roofInfo.Ridge.IsVisible = true;
            roofInfo.LConnection.IsVisible = false;
            roofInfo.TConnection.IsVisible = false;
            roofInfo.VConnection.IsVisible = false;

            // Roof trees show the ridge under the floor ridge caption key, as floor trees do.
            roofInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Same prepend as the floor template. For example, a preview name OpeningFrame would
            // become RoofOpeningFrame.
            string prefix = "Roof";

            roofInfo.WallFraming.PreviewResourceImage = prefix + roofInfo.WallFraming.PreviewResourceImage;
            roofInfo.WindowFraming.PreviewResourceImage = prefix + roofInfo.WindowFraming.PreviewResourceImage;
            roofInfo.DoorFraming.PreviewResourceImage = prefix + roofInfo.DoorFraming.PreviewResourceImage;
            roofInfo.OpeningFraming.PreviewResourceImage = prefix + roofInfo.OpeningFraming.PreviewResourceImage;
            roofInfo.LConnection.PreviewResourceImage = prefix + roofInfo.LConnection.PreviewResourceImage;
            roofInfo.TConnection.PreviewResourceImage = prefix + roofInfo.TConnection.PreviewResourceImage;
            roofInfo.FConnection.PreviewResourceImage = prefix + roofInfo.FConnection.PreviewResourceImage;
            roofInfo.VConnection.PreviewResourceImage = prefix + roofInfo.VConnection.PreviewResourceImage;
            roofInfo.Ridge.PreviewResourceImage = prefix + roofInfo.Ridge.PreviewResourceImage;
            roofInfo.Nogging.PreviewResourceImage = prefix + roofInfo.Nogging.PreviewResourceImage;
            roofInfo.Nogging2.PreviewResourceImage = prefix + roofInfo.Nogging2.PreviewResourceImage;
            roofInfo.VerticalNogging.PreviewResourceImage = prefix + roofInfo.VerticalNogging.PreviewResourceImage;
            roofInfo.Brace.PreviewResourceImage = roofInfo.Brace.PreviewResourceImage;

            return roofInfo;
        }

        /// <summary>
        /// Builds the log configuration on a plain wall-frame instance, so no floor or roof
        /// template applies whatever ft is. Ct becomes WoodLog and icons come from the Log folder.
        /// Siding, vertical siding and batten trees all start from this result and override parts
        /// of it.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // Passing WallFrame skips the template and the host nogging icon override in the
            // constructor. The default Wood material also skips the steel block, so Nogging2
            // arrives with the preview Bridging and is replaced below.
            TreeNodesInfoVM logInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // WoodLog makes GetPreviewImage use the Log prefix for this tree.
            logInfo.Ct = Config.ConfigurationType.WoodLog;
            //Common Settings
            logInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            // Log previews are set outright. Opening, door, nogging and connection nodes mostly
            // share LogOpeningFrame rather than per-node names.
            logInfo.CommonSettings.PreviewResourceImage = "LogWallFrame";
            //Wall Framing
            logInfo.WallFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            //Window Framing
            logInfo.WindowFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            // Window, door and opening nodes all start from the same log opening preview. The door
            // preview is changed again further down.
            logInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            //Door Framing
            logInfo.DoorFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            logInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            //Opening Framing
            logInfo.OpeningFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            logInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            //Stud Corniers
            logInfo.LConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            //T-Connection
            logInfo.TConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            //Free End Connection
            logInfo.FConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            //V-Connection
            logInfo.VConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            //Ridge
            logInfo.Ridge.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
            //NonAlternating
            logInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            logInfo.Nogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            //NonAlternating
            logInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            logInfo.Nogging2.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            //Vertical Noging
            logInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            logInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";

            // This caption is a fixed English string, not a localized one. GetSidingInfo replaces
            // it for every tree derived from the log tree.
            logInfo.Nogging.DisplayName = "Wood Log";
            //Bracing
            logInfo.Brace.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Log trees hide bracing, ridge, cut openings, studs details, vertical holes and
            // horizontal details. They show all four connection nodes and both additional-element
            // nodes.
            logInfo.Brace.IsVisible = false;
            logInfo.Ridge.IsVisible = false;
            logInfo.LConnection.IsVisible = true;
            logInfo.TConnection.IsVisible = true;
            logInfo.VConnection.IsVisible = true;
            logInfo.FConnection.IsVisible = true;
            logInfo.CutOpenings.IsVisible = false;
            // The additional-element nodes are shown explicitly rather than relying on the
            // visibility their objects had after construction.
            logInfo.HorAdditionalElements.IsVisible = true;


            logInfo.DetailsOnStud.IsVisible = false;
            logInfo.VerAdditionalElements.IsVisible = true;
            logInfo.VertHolesElements.IsVisible = false;
            logInfo.DetailsOnHorElements.IsVisible = false;

            //Logs are specifics and images for some parts should be shown be different 
            logInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            // All four connection nodes share the generic log opening preview, since the log
            // imagery has no per-connection pictures.
            logInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
            logInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
            logInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
            logInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // Nogging2's icon ends as the shared generic Noging.png, not the Log-folder image
            // assigned earlier. Siding and vertical siding trees inherit this value.
            logInfo.Nogging2.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            return logInfo;
        }

        /// <summary>
        /// Builds a nailer tree on a plain wall-frame instance and stores the caller's
        /// configuration type in Ct. Icons come from the Nail folder. The host argument does not
        /// change which folders or visibility are used.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
        {
            // Using the WallFrame constructor means no floor or roof template is applied, so the
            // icons set below replace the wall defaults.
            TreeNodesInfoVM nailerInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // GetPreviewImage picks its prefix from this value. VerticalSiding, WoodLog, Siding
            // and Batting map to their own prefixes. Wood on this wall frame, and any other value,
            // gives an empty prefix.
            nailerInfo.Ct = cf;
            
            //Common Settings
            nailerInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            nailerInfo.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            //Wall Framing
            nailerInfo.WallFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            //Window Framing
            nailerInfo.WindowFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            //Door Framing
            nailerInfo.DoorFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            //Opening Framing
            nailerInfo.OpeningFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            //Stud Connections
            nailerInfo.LConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            //T-Connection
            nailerInfo.TConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            //Free End Connection
            nailerInfo.FConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            //V-Connection
            nailerInfo.VConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            //Ridge
            nailerInfo.Ridge.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            //NonAlternating
            nailerInfo.Nogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            //NonAlternating
            nailerInfo.Nogging2.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            //Vertical Noging
            nailerInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            //Bracing
            nailerInfo.Brace.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            // Nailer trees hide bracing, cut openings, studs details, vertical holes and
            // horizontal details. They show both additional-element nodes.
            nailerInfo.Brace.IsVisible = false;
            
            // Horizontal nogging visibility depends only on IsConcreteVisible. The second nogging
            // node is shown unconditionally.
            nailerInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(nailerInfo.Ct);
            nailerInfo.Nogging2.IsVisible = true;
            nailerInfo.TConnection.IsVisible = false;
            nailerInfo.DetailsOnStud.IsVisible = false;
            nailerInfo.CutOpenings.IsVisible = false;
            nailerInfo.HorAdditionalElements.IsVisible = true;
            nailerInfo.VerAdditionalElements.IsVisible = true;
            nailerInfo.VertHolesElements.IsVisible = false;
            nailerInfo.DetailsOnHorElements.IsVisible = false;

            // This later assignment decides TConnection's final state, so the nailer tree returns
            // with it shown.
            nailerInfo.TConnection.IsVisible = true;
            return nailerInfo;
        }

        /// <summary>
        /// Starts from the full siding tree for ft, including its floor and roof branches. It then
        /// sets Ct to VerticalSiding, so GetPreviewImage uses the VerticalSiding prefix, and
        /// repoints a handful of preview names and icons.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            // Because ft is passed on, a floor or roof vertical siding tree keeps the flooring
            // icons and visibility chosen by GetSidingInfo.
            TreeNodesInfoVM verticalSiding = GetSidingInfo(ft);
            verticalSiding.Ct = Config.ConfigurationType.VerticalSiding;
            //Ones that are different must be displayed differently
            verticalSiding.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            // Opening and three connection nodes share one vertical siding opening preview.
            // VConnection keeps the preview it inherited.
            verticalSiding.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            verticalSiding.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            verticalSiding.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            verticalSiding.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            // The door preview uses the vertical siding bottom-plate-cut image, the counterpart of
            // LogWallFraming_Bottom_Plate_Cut in the log tree.
            verticalSiding.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";

            verticalSiding.Nogging2.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            //NonAlternating
            verticalSiding.Nogging.PreviewResourceImage = "LogOpeningFrame";
            // Both horizontal nogging nodes reuse the log opening preview, as in the log tree.
            verticalSiding.Nogging2.PreviewResourceImage = "LogOpeningFrame";

            //Vertical Noging
            verticalSiding.VerticalNogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            // Of the two VerticalNogging icon assignments, the second is the one kept.
            // CommonSettings reuses the same VerticalNoging.png image.
            verticalSiding.VerticalNogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            verticalSiding.CommonSettings.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

            return verticalSiding;
        }

        /// <summary>
        /// Starts from the log tree, sets Ct to Siding, and gives the nogging nodes siding
        /// captions. Floor and roof hosts then get flooring icons from a folder named after the
        /// host. Wall hosts get vertical siding images and log connection previews. A final block
        /// settles visibility common to both.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {

            // GetLogInfo builds a new instance with new node objects on every call, so changes
            // here cannot leak into another tree.
            TreeNodesInfoVM SidingInfo = TreeNodesInfoVM.GetLogInfo(ft);
            SidingInfo.Ct = Config.ConfigurationType.Siding;
            //Common Settings
            SidingInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Both nogging nodes are recaptioned for siding. Derived factories and the floor/roof
            // branch below may recaption them again.
            SidingInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Roofing");
            SidingInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");

            // Any host other than WallFrame takes the flooring branch, including INVALID.
            if (ft != FrameHostType.WallFrame/*Floor or Roof*/)
            {
                // Any host other than RoofFrame uses the Floor folders. For example, FloorFrame
                // gives Tree\Floor_Flooring\Common_Settings.png and RoofFrame gives
                // Tree\Roof_Flooring\Common_Settings.png.
                string hostName = "Floor";
                if (ft == FrameHostType.RoofFrame)
                    hostName = "Roof";

                // The flooring branch repoints every node's icon to the flooring folder, and most
                // opening and nogging previews to the log opening preview.
                SidingInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\Common_Settings.png";
                SidingInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                //Wall Framing
                SidingInfo.WallFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\Wall_Framing.png";
                //Window Framing
                SidingInfo.WindowFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\Window_Framing.png";
                SidingInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                //Door Framing
                SidingInfo.DoorFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\Door_Framing.png";
                SidingInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                //Opening Framing
                SidingInfo.OpeningFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\Opening_Framing.png";
                SidingInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                //Stud Connections
                SidingInfo.LConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\L_Connections.png";
                //T-Connection
                SidingInfo.TConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\T_Connections.png";
                //Free End Connection
                SidingInfo.FConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\Free_End_Connection.png";
                //V-Connection
                SidingInfo.VConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\V_Connections.png";
                //Ridge
                SidingInfo.Ridge.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\Ridge.png";
                //NonAlternating
                SidingInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal nogging nodes reuse the flooring folder's Common_Settings image
                // as their tree icon.
                SidingInfo.Nogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\Common_Settings.png";
                //NonAlternating
                SidingInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                SidingInfo.Nogging2.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\Common_Settings.png";
                //Vertical Noging
                SidingInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                SidingInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\FLFlooring.png";
                // A fixed English caption for the second nogging node on floor and roof siding
                // trees.
                SidingInfo.Nogging2.DisplayName = "Flooring";
                SidingInfo.Brace.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Flooring\\Bracing.png";

                SidingInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                // Floor and roof siding trees hide door, L, T and V connections and bracing. They
                // show wall, window, free end, both nogging variants and vertical nogging.
                SidingInfo.WallFraming.IsVisible = true;
                SidingInfo.WindowFraming.IsVisible = true;
                SidingInfo.DoorFraming.IsVisible = false;
                SidingInfo.LConnection.IsVisible = false;
                SidingInfo.FConnection.IsVisible = true;
                // Ridge, brace and horizontal nogging visibility go through helpers that read only
                // global state. In the concrete tool these nodes hide unless OPEN_ALL_TREE is set.
                SidingInfo.Ridge.IsVisible = IsRidgeVisible(SidingInfo.Ct);
                SidingInfo.VConnection.IsVisible = false;
                SidingInfo.TConnection.IsVisible = false;
                SidingInfo.Nogging2.IsVisible = true;
                SidingInfo.Brace.IsVisible = false;
                SidingInfo.VerticalNogging.IsVisible = true;
                SidingInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(SidingInfo.Ct);
                // On floors and roofs the two nogging directions are captioned as longitudinal and
                // transverse flooring, replacing the siding captions set above.
                SidingInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                SidingInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");
                // These three icons come from the host's Frame folder, not the flooring folder.
                // For example, a floor gives Tree\FloorFrame\AddVer.png.
                SidingInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "Frame\\AddVer.png";
                SidingInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "Frame\\AddHor.png";
                SidingInfo.CutOpenings.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "Frame\\CutOpenings.png";

            }
            else
            {
                //Vertical Siding
                SidingInfo.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                // Wall-hosted siding uses the vertical siding images for the vertical node. Of its
                // two VerticalNogging icon assignments, the later VerticalNoging.png one stands.
                SidingInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                //NonAlternating
                SidingInfo.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                SidingInfo.Nogging2.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                //Vertical Noging
                SidingInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

                // Wall siding takes the same door and connection previews as the log tree.
                SidingInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                SidingInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
                SidingInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
                SidingInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
                SidingInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";
                // L, T and free-end connections are shown. VConnection keeps the shown state it
                // had in the log tree.
                SidingInfo.LConnection.IsVisible = true;
                SidingInfo.FConnection.IsVisible = true;
                SidingInfo.Ridge.IsVisible = IsRidgeVisible(SidingInfo.Ct);
                SidingInfo.TConnection.IsVisible = true;
            }

            // This block applies to both hosts and runs after the branch. Its values therefore
            // replace anything the branch or the log tree set for these nodes.
            SidingInfo.CutOpenings.IsVisible = true;
            SidingInfo.Ridge.IsVisible = IsRidgeVisible(SidingInfo.Ct);
            SidingInfo.HorAdditionalElements.IsVisible = true;
            SidingInfo.VerAdditionalElements.IsVisible = true;
            SidingInfo.Brace.IsVisible = IsBraceVisible(SidingInfo.Ct);

            // Siding trees of any host hide studs details, vertical holes and horizontal details.
            SidingInfo.DetailsOnStud.IsVisible = false;
            SidingInfo.VertHolesElements.IsVisible = false;
            SidingInfo.DetailsOnHorElements.IsVisible = false;


            return SidingInfo;
        }

        /// <summary>
        /// Returns IsConcreteVisible's value, so ridge visibility depends only on global state.
        /// </summary>
        private static bool IsRidgeVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Returns IsConcreteVisible's value, so bracing visibility depends only on global state.
        /// </summary>
        private static bool IsBraceVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Returns IsConcreteVisible's value, so horizontal nogging visibility depends only on
        /// global state.
        /// </summary>
        private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// True when the concrete tool is not active, or when OPEN_ALL_TREE forces the whole tree
        /// open. Only the combination of concrete tool active and OPEN_ALL_TREE false gives false.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
        /// Starts from the siding tree for the same host and sets Ct to Batting. Every opening,
        /// nogging and connection preview points at BattenOpeningFrame. Floor and roof hosts then
        /// switch to batten icons from a host-named folder; wall hosts get horizontal nailer
        /// captions and icons. The vertical nogging caption is set last for both.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            //Same Tree Configuration
            TreeNodesInfoVM BattenInfo = TreeNodesInfoVM.GetSidingInfo(ft);
            //Same Other Configuration
            BattenInfo.Ct = Config.ConfigurationType.Batting;
            //Common Settings
            BattenInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            //NonAlternating
            BattenInfo.Nogging.DisplayName = "Roofing";
            //Many Different Images
            BattenInfo.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            // Each of these nodes gets the same batten opening preview, replacing the siding and
            // log previews inherited from GetSidingInfo.
            BattenInfo.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            BattenInfo.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            BattenInfo.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            BattenInfo.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            BattenInfo.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            BattenInfo.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            BattenInfo.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            BattenInfo.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            BattenInfo.VConnection.PreviewResourceImage = "BattenOpeningFrame";

            // Any host other than WallFrame, INVALID included, takes the floor/roof batten branch.
            if (ft != FrameHostType.WallFrame/*Floor or Roof*/)
            {
                //In case of a floor or a roof images must be twitched

                string hostName = "Floor";
                // Anything except RoofFrame uses the Floor folders. For example, FloorFrame gives
                // Tree\Floor_Batten\Bracing.png, while the vertical nogging icon comes from
                // Tree\FloorFrame\ContinuousNoging.png.
                if (ft == FrameHostType.RoofFrame)
                    hostName = "Roof";

                //Common Settings
                BattenInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Batten\\Common_Settings.png";
                //Wall Framing
                BattenInfo.WallFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Batten\\Wall_Framing.png";
                //Window Framing
                BattenInfo.WindowFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Batten\\Window_Framing.png";
                //Door Framing
                BattenInfo.DoorFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Batten\\Door_Framing.png";
                //Opening Framing
                BattenInfo.OpeningFraming.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Batten\\Opening_Framing.png";
                //Stud Connections
                BattenInfo.LConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Batten\\L_Connections.png";
                //T-Connection
                BattenInfo.TConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Batten\\T_Connections.png";
                //Free End Connection
                BattenInfo.FConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Batten\\Free_End_Connection.png";
                //V-Connection
                BattenInfo.VConnection.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Batten\\V_Connections.png";
                //Ridge
                BattenInfo.Ridge.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Batten\\Ridge.png";
                //NonAlternating
                BattenInfo.Nogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Batten\\Noging.png";
                //NonAlternating
                BattenInfo.Nogging2.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Batten\\Noging.png";
                //Vertical Noging
                BattenInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "Frame\\ContinuousNoging.png";
                //Bracing
                BattenInfo.Brace.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "_Batten\\Bracing.png";

                // Floor and roof batten trees replace the siding caption on the first nogging node
                // with a fixed Batten caption.
                BattenInfo.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                BattenInfo.Nogging.DisplayName = "Batten";
                // On floors and roofs the L, T and free-end previews switch from
                // BattenOpeningFrame to BattenFreeEnd. VConnection keeps BattenOpeningFrame.
                BattenInfo.LConnection.PreviewResourceImage = "BattenFreeEnd";
                BattenInfo.TConnection.PreviewResourceImage = "BattenFreeEnd";
                BattenInfo.FConnection.PreviewResourceImage = "BattenFreeEnd";

                // Floor and roof battens hide the L and T connections and the second nogging node,
                // and show the free end and vertical nogging. The remaining visibility comes from
                // the siding tree.
                BattenInfo.WallFraming.IsVisible = true;
                BattenInfo.LConnection.IsVisible = false;
                BattenInfo.FConnection.IsVisible = true;
                BattenInfo.Ridge.IsVisible = IsRidgeVisible(BattenInfo.Ct);
                BattenInfo.TConnection.IsVisible = false;
                BattenInfo.Nogging2.IsVisible = false;
                BattenInfo.VerticalNogging.IsVisible = true;
            }
            else
            {
                // Wall battens reuse the log tree's secondary nogging image for the vertical node.
                BattenInfo.VerticalNogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                
                
                //NonAlternating
                BattenInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                //NonAlternating
                BattenInfo.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                //NonAlternating
                BattenInfo.Nogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                //NonAlternating
                BattenInfo.Nogging.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";

                // The common settings node reuses the horizontal nailer nogging image. That is
                // also Nogging's final icon, since of the two Nogging icon assignments above the
                // second stands.
                BattenInfo.CommonSettings.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";

                BattenInfo.Nogging2.ResourceImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                // Wall battens use the horizontal nailer preview for common settings instead of
                // the SidingWallFrame name set earlier.
                BattenInfo.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";

                // L and free-end connections are shown on wall battens. T and V keep the values
                // from the wall siding tree.
                BattenInfo.LConnection.IsVisible = true;
                BattenInfo.FConnection.IsVisible = true;
                BattenInfo.Ridge.IsVisible = IsRidgeVisible(BattenInfo.Ct);
            }
            // Runs for both hosts, so this caption replaces the siding or flooring caption of the
            // vertical nogging node in every batten tree.
            BattenInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
            return BattenInfo;
        }

        /// <summary>
        /// Copies Ct, Ft and every node reference from this instance onto TreeInfo; a null target
        /// is ignored. TreeNodeInfoVM members are assigned through property getters elsewhere, so
        /// it is a reference type. Both instances then share the same node objects, and a later
        /// change through either shows in both. The ft constructor relies on this to adopt a
        /// template.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                // Ct and Ft are copied too. After the ft constructor's call, they hold the
                // template's values rather than the constructor's argument.
                TreeInfo.Ct = this.Ct;
                TreeInfo.Ft = this.Ft;

                // Node references are assigned, not cloned. The target's own field-initialized
                // nodes are replaced and no longer reachable through it.
                TreeInfo.CommonSettings = this.CommonSettings;
                TreeInfo.WallFraming = this.WallFraming;
                TreeInfo.WindowFraming = this.WindowFraming;
                TreeInfo.DoorFraming = this.DoorFraming;
                TreeInfo.OpeningFraming = this.OpeningFraming;

                TreeInfo.LConnection = this.LConnection;
                TreeInfo.TConnection = this.TConnection;
                TreeInfo.FConnection = this.FConnection;
                TreeInfo.VConnection = this.VConnection;

                TreeInfo.Ridge = this.Ridge;

                TreeInfo.Nogging = this.Nogging;
                TreeInfo.Nogging2 = this.Nogging2;
                TreeInfo.VerticalNogging = this.VerticalNogging;

                TreeInfo.Brace = this.Brace;

                TreeInfo.CutOpenings = this.CutOpenings;
                TreeInfo.HorAdditionalElements = this.HorAdditionalElements;

                TreeInfo.VerAdditionalElements = this.VerAdditionalElements;
                TreeInfo.VertHolesElements = this.VertHolesElements;

                TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
                TreeInfo.DetailsOnStud = this.DetailsOnStud;
            }
        }

        /// <summary>
        /// Pushes each node onto the tab whose TAG matches it. FirstOrDefault means only the first
        /// tab with a given tag is updated, and a missing tag changes nothing. Each lookup has its
        /// own try block, so a failure skips only that node. A null TreeTabs makes every lookup
        /// throw and be swallowed, leaving all tabs untouched.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            // The outer catch only guards anything the per-node blocks do not already absorb.
            try
            {
                //CommonSettings
                try
                {
                    // Each lambda reads x.TAG, so a null entry in TreeTabs throws inside
                    // FirstOrDefault unless a match comes first. The surrounding catch then skips
                    // only this node.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
                }
                catch
                {
                }
                try
                {
                    //WallFraming
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
                }
                catch
                {
                }
                try
                {
                    //WindowFraming
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
                }
                catch
                { 
                }
                try
                {
                    //DoorFraming
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
                }
                catch
                {
                }
                try
                {
                    //OpeningFraming
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
                }
                catch
                {
                }
                try
                {
                    //LConnection
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
                }
                catch
                {
                }
                try
                {
                    //TConnection
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
                }
                catch
                {
                }
                try
                {
                    //FConnection
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
                }
                catch
                {
                }
                try
                {
                    //VConnection
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
                }
                catch
                {
                }
                try
                {
                    //Ridge
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
                }
                catch
                {
                }
                try
                {
                    //Nogging
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
                }
                catch
                {
                }
                try
                {
                    //Nogging2
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
                }
                catch
                {
                }
                try
                {
                    //VerticalNogging
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
                }
                catch
                {
                }
                // Bridging and Bridging2 tabs reuse the Nogging and Nogging2 nodes, so a tab under
                // either tag gets the same caption, icon and visibility as its Nogging
                // counterpart.
                try
                {
                    //Bridging
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
                }
                catch
                {
                }
                try
                {
                    //Bridging
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
                }
                catch
                {
                }
                try
                {
                    //Cut Openings
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
                }
                catch
                {
                }
                try
                {
                    //Bracing
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
                }
                catch
                {
                }
                try
                {
                    //Horizontal Additional Elements
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
                }
                catch
                {
                }
                try
                {
                    //Vertical Additional Elements
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
                }
                catch
                {
                }
                // The tab tag VerHoleElements differs from the property name VertHolesElements.
                // Renaming either side would make the lookup find nothing without any error.
                try
                {
                    //V Vert Holes Elements
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
                }
                catch
                {
                }
                try
                {
                    //Horizontal Details Elements
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
                }
                catch
                {
                }
                try
                {
                    //DetailsOnStud
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies caption and icon URI from the node to the tab. Visibility is copied only when
        /// OPEN_ALL_TREE is off; with it on, each tab keeps its current IsVisible. A null nodeInfo
        /// throws on its first read, before anything is written, and the exception is swallowed.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                // A null tab, which FirstOrDefault returns when no tag matched, leaves nothing to
                // update.
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;

                    // With OPEN_ALL_TREE on, hidden nodes do not hide their tabs, so every tab
                    // stays as visible as it already was.
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE) //Every button must be shown if all tree is necessary
                        realNode.IsVisible = nodeInfo.IsVisible;
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// Maps a tab tag and stud type to a preview image resource name. A prefix chosen from Ct,
        /// and for Wood from Ft, is prepended to a base name picked by tag and stud type. For
        /// example, Ct Batting with tag DoorFraming and KingStud gives
        /// BattenDoorFraming_King_Studs; Wood on a wall frame gives WindowFraming_Header for a
        /// window header.
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            string prefix = "";

            // Any configuration type not listed here, including whatever a nailer tree stored in
            // Ct, leaves the prefix empty.
            switch (Ct)
            {
                case Config.ConfigurationType.VerticalSiding:

                    prefix = "VerticalSiding";
                    break;
                // Siding shares the log images, so a siding tree and a log tree get identical
                // preview names from this method.
                case Config.ConfigurationType.WoodLog:
                case Config.ConfigurationType.Siding:

                    prefix = "Log";
                    break;
                case Config.ConfigurationType.Batting:
                    prefix = "Batten";
                    break;
                case Config.ConfigurationType.Wood:
                    // Wood on any non-wall host, roof included, uses the Floor prefix. A tree from
                    // GetRoofInfo therefore gets Floor-prefixed names here.
                    if (Ft != FrameHostType.WallFrame)
                        prefix = "Floor";
                    break;
            }

            try //Avoid any exception - it may be due to tag is null value
            {

                // A null tag matches no case and takes the default branch. There, for example,
                // NoggingStud returns just the prefix.
                switch (tag)
                {
                    case "OpeningFraming":
                    case "WindowFraming":
                        {
                            // Window and generic openings share one image set. Only the stud types
                            // listed get a dedicated image.
                            switch (studType)
                            {
                                case StudType.HeaderStud:
                                    {
                                        return prefix + "WindowFraming_Header";
                                    }
                                case StudType.KingStud:
                                    {
                                        return prefix + "WindowFraming_King_Studs";
                                    }
                                case StudType.SillStud:
                                    {
                                        return prefix + "WindowFraming_Sill";
                                    }
                                case StudType.TrimmerStud:
                                    {
                                        return prefix + "WindowFraming_Trimmer_Studs";
                                    }
                                case StudType.TopTrimmerStud:
                                    {
                                        return prefix + "WindowFraming_Top_Trimmer_Studs";
                                    }
                                case StudType.BottomCripleStud:
                                    {
                                        return prefix + "WindowFraming_Bottom_Cripple_Studs";
                                    }
                                case StudType.TopCrippleStud:
                                    {
                                        return prefix + "WindowFraming_Top_Cripple_Studs";
                                    }
                                case StudType.BottomTrimmerStud:
                                    {
                                        return prefix + "WindowFraming_Bottom_Trimmer_Studs";
                                    }
                                // A top support header shares the header image, for example
                                // LogWindowFraming_Header for a log tree.
                                case StudType.TopSupportHeaderStud:
                                    {
                                        return prefix + "WindowFraming_Header";
                                    }
                                // Stud types without a dedicated image fall back to the window
                                // node's preview name. The floor and roof templates or later
                                // factories may already have replaced or prefixed that name.
                                default:
                                    {
                                        return WindowFraming.PreviewResourceImage;
                                    }
                            }

                        }
                    case "DoorFraming":
                        {
                            // Door framing has its own images for most stud types but has no
                            // bottom cripple or bottom trimmer case; those fall to the default
                            // below.
                            switch (studType)
                            {
                                case StudType.HeaderStud:
                                    {
                                        return prefix + "DoorFraming_Header";
                                    }
                                case StudType.KingStud:
                                    {
                                        return prefix + "DoorFraming_King_Studs";
                                    }
                                case StudType.SillStud:
                                    {
                                        // Door sills reuse the window sill image name, for example
                                        // BattenWindowFraming_Sill for a batten tree.
                                        return prefix + "WindowFraming_Sill";
                                    }
                                case StudType.TrimmerStud:
                                    {
                                        return prefix + "DoorFraming_Trimmer_Studs";
                                    }
                                case StudType.TopTrimmerStud:
                                    {
                                        return prefix + "DoorFraming_Top_Trimmer_Studs";
                                    }
                                case StudType.TopCrippleStud:
                                    {
                                        return prefix + "DoorFraming_Top_Cripple_Studs";
                                    }
                                case StudType.TopSupportHeaderStud:
                                    {
                                        return prefix + "DoorFraming_Header";
                                    }
                                // Stud types without a door image return the door node's preview
                                // name, which factories set per configuration.
                                default:
                                    {
                                        return DoorFraming.PreviewResourceImage;
                                    }
                            }
                        }
                    // Every other tag is resolved by stud type alone, except bottom plates and
                    // noggings, which also read the tag.
                    default:
                        {
                            switch (studType)
                            {
                                case StudType.TopStud:
                                    {
                                        return prefix + "WallFraming_Top_Plate";
                                    }
                                case StudType.BottomStud:
                                    {
                                        // Bottom plates pick one of three images by tag. For
                                        // example, prefix Log with tag Bottom_Plate_Cut gives
                                        // LogWallFraming_Bottom_Plate_Cut; any other tag gives
                                        // LogWallFraming_Bottom_Plate.
                                        switch (tag)
                                        {
                                            case "Bottom_Plate_Cut":
                                                {
                                                    return prefix + "WallFraming_Bottom_Plate_Cut";
                                                }
                                            case "Bottom_Plate__Not_Cut":
                                                {
                                                    return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                                }
                                            default:
                                                {
                                                    return prefix + "WallFraming_Bottom_Plate";
                                                }

                                        }
                                    }
                                // The tag itself becomes the image base name. For example, prefix
                                // Log with tag Nogging gives LogNogging.
                                case StudType.NoggingStud:
                                    {
                                        return prefix + tag;
                                    }
                                // Vertical studs share one image across all tags other than the
                                // opening and door ones.
                                case StudType.VerticalStud:
                                    {
                                        return prefix + "WallFraming_Vertical_Stud";
                                    }
                                // Any other stud type on such a tag gets the generic opening
                                // preview, for example FloorOpeningFrame for a floor Wood tree.
                                default:
                                    {
                                        return prefix + "OpeningFrame";
                                    }
                            }
                        }
                }

            }
            catch
            {

            }
            // Reached only when the switch throws, since every branch above returns a value.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Recomputes provider display names on every tab from stud type, configuration and
        /// material, using GetTabName. Tabs for details, vertical holes and additional elements
        /// keep their names. Failures are caught per tab and per double-tab provider, so one bad
        /// tab or provider does not stop the rest. A null collection changes nothing.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if( treeTabs != null)
                {
                    foreach (var treeTab in treeTabs)
                    {
                        try
                        {
                            // Null tab entries and tabs without a provider collection are skipped
                            // by the null-conditional check.
                            if (treeTab?.RuleParamProvider != null)
                            {
                                // These tags leave both their providers and their nested
                                // sub-providers untouched.
                                switch (treeTab.TAG)
                                {
                                    case "DetailsOnHorElements":
                                    case "VerHoleElements":
                                    case "DetailsOnStud":
                                    case "AdditionalDetails":
                                    case "HorAdditionalElements":
                                        {
                                            //dont need to update the name...
                                            break;
                                        }
                                    default:
                                        {
                                            // A null provider entry throws at provider.TAG. The
                                            // per-tab catch then abandons the remaining providers
                                            // of that tab only.
                                            foreach (var provider in treeTab.RuleParamProvider)
                                            {
                                                // Providers tagged CustomDisplayName keep their name
                                                // and are not searched for nested sub-providers
                                                // either, because continue skips the double-tab step
                                                // below.
                                                if (provider.TAG == "CustomDisplayName")
                                                {
                                                    //its ok...
                                                    continue;
                                                }

                                                // Custom header/sill and joined-trimmer providers
                                                // keep their own names. They are still searched for
                                                // sub-providers below, which get renamed.
                                                if (provider.TAG != "CustomHeaderSill" && provider.TAG != "JoinedOpeningBottomTrimmer" && provider.TAG != "JoinedTrimmerCustomType")
                                                {
                                                    //do not forget display names type stud name is not needed
                                                    var displayName = GetTabName(this.Ct, provider.TAG, provider.GroupName, provider.StudsType, mt);

                                                    // Nogging rows and blocks get a suffix after the
                                                    // base name so repeated rows stay distinguishable.
                                                    // Rows use
                                                    // NoggingInfoVM.GetRomanNumberFromIndexSkipFirst for
                                                    // their Index, and blocks use their own
                                                    // GetIndexString.
                                                    switch (provider)
                                                    {
                                                        case NoggingInfoVM noggingInfo:
                                                            {
                                                                provider.DisplayName = displayName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfo.Index);
                                                                break;
                                                            }
                                                        case NoggingBlockVm noggingBlock:
                                                            {
                                                                provider.DisplayName = displayName + noggingBlock.GetIndexString();
                                                                break;
                                                            }
                                                        default:
                                                            {
                                                                provider.DisplayName = displayName;
                                                                break;
                                                            }
                                                    }
                                                }

                                                // Double-tab providers carry nested providers inside
                                                // rule parameter values. Only values that are an
                                                // ObservableCollectionEx of
                                                // IRuleParameterExtendedProvider are walked, and
                                                // only one level deep.
                                                if (provider is DoubleTabOpeningRuleParameterProviderBase doubleTabProvider)
                                                {
                                                    try
                                                    {
                                                        foreach (var ruleParameter in doubleTabProvider.RuleParameters)
                                                        {
                                                            // Any other value type is ignored. Sub-providers are
                                                            // not searched for further nesting.
                                                            if (ruleParameter.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> subProviders)
                                                            {
                                                                foreach (var subProvider in subProviders)
                                                                {
                                                                    // The nested exclusion list is shorter than the
                                                                    // outer one, so joined-trimmer sub-providers are
                                                                    // renamed here even though top-level ones are not.
                                                                    if (subProvider != null && subProvider.TAG != "CustomHeaderSill" && subProvider.TAG != "CustomDisplayName")
                                                                    {
                                                                        // Sub-providers are named from their own stud type
                                                                        // and group name, with the same suffix rules as
                                                                        // top-level providers.
                                                                        var subDisplayName = GetTabName(this.Ct, subProvider.TAG, subProvider.GroupName, subProvider.StudsType, mt);

                                                                        switch (subProvider)
                                                                        {
                                                                            case NoggingInfoVM noggingInfo:
                                                                                {
                                                                                    subProvider.DisplayName = subDisplayName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfo.Index);
                                                                                    break;
                                                                                }
                                                                            case NoggingBlockVm noggingBlock:
                                                                                {
                                                                                    subProvider.DisplayName = subDisplayName + noggingBlock.GetIndexString();
                                                                                    break;
                                                                                }
                                                                            default:
                                                                                {
                                                                                    subProvider.DisplayName = subDisplayName;
                                                                                    break;
                                                                                }
                                                                        }

                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            { 
            
            }
        }

        /// <summary>
        /// Returns the stud-type-based name from StudTypeUtilities when the stud type is valid and
        /// that name is not blank. Otherwise, or if the lookup throws, it returns defaultValue,
        /// which SetTabNames passes as the provider's GroupName.
        /// </summary>
        string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                // For StudType.INVALID the utility is not consulted at all, and the group name is
                // returned directly.
                if (st != StudType.INVALID)
                {
                    string studTypeName = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    // A blank or whitespace name counts as no name, so the group name is used
                    // instead.
                    if (!string.IsNullOrWhiteSpace(studTypeName))
                    {
                        return studTypeName;
                    }
                }
            }
            catch
            { 
            }

            // Also reached after a swallowed exception, so callers always get either a stud-type
            // name or their own default.
            return defaultValue;
        }
    }
}
