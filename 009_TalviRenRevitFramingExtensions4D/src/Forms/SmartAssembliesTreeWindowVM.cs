/*
 * Window view model that builds the settings tree from the tab providers and keeps their images in
 * step with the settings object. The constructor subscribes SettingsChangeed to change events on
 * the settings and on several nested settings objects. InitTreeNodes then creates four tree nodes
 * and triggers one refresh, so the images match the initial settings. Each refresh walks every
 * node's tabs and calls their RefreshTabImages by reflection, passing SAS.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using TalviRen.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB;
using Prism.Events;
using SmartAssembliesSettingsVM = TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM;

namespace TalviRen.Revit.FramingExtensions4D.Forms;



public class SmartAssembliesTreeWindowVM : TreeWindowVM
{
    public Document ProjectDocument { set; get; }

    /// <summary>
    /// SAS is the object passed to every refresh. Assigning it replaces _sas, but the handlers
    /// added in the constructor stay on the object that was given there.
    /// </summary>
    public SmartAssembliesSettingsVM SAS { get => _sas; set => _sas = value; }

    private SmartAssembliesSettingsVM _sas = new();

    public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas,
        IEventAggregator eventAggregator = null) : base(sas)
    {

        // The aggregator is stored on the passed settings object, not on this view model, and may
        // be null.
        sas._eventAggregator = eventAggregator;
        _sas = sas;
        _sas.PropertyChanged += SettingsChangeed;
        try
        {
            // The try lets the remaining subscriptions go ahead even if this priorities collection
            // cannot be reached.
            _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
        }
        catch
        {
        }


        _sas.VisibilityMainElement.PropertyChanged += SettingsChangeed;
        // VisibilityMainElement also gets its own SettingsChangeed handler, so a single change
        // runs both handlers.
        _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;

        _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;

        // Only the entries present in the list at this moment are subscribed.
        _sas.DimesnionPrioritys.Priority.ForEach(x => { x.PropertyChanged += SettingsChangeed; });
        _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;



        InitTreeNodes();


    }

    /// <summary>
    /// Adds the main geometry node (six tabs), the smart dimensions node, the priority node and the
    /// note positioning node, in that order. The order of the Add calls decides both the order in
    /// TreeNodes and the order of refreshes.
    /// </summary>
    private void InitTreeNodes()
    {
        #region MainDimention

        var commonDimensioningInView = new CommonDimensioningInViewTabProvider();
        var dimensioningRules = new DimensioningRulesTabProvider();
        var nonStandartCuts = new NonStandartCutsTabProvider();
        var standartCuts = new StandartCutsTabProvider();
        var openings = new OpeningsTabProvider();
        var meSlitOnEquality = new MeSlitOnEqualityTabProvider();
        var smartDimensions = new SmartDimensioningTabProvider();

        var mainElementGeometry = new TreeViewNodeProvider("Main Element Geometry",
            new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                commonDimensioningInView, dimensioningRules, nonStandartCuts, standartCuts, openings, meSlitOnEquality
            }, "MainElementGeometry")
        {
            ImageResourceName =
                "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png"
        };


        var smartDimensionsNode = new TreeViewNodeProvider("Smart Dimensions",
            new ObservableCollectionEx<ITreeViewTabProvider> { smartDimensions }, "SmartDimensions")
        {
            ImageResourceName =
                "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png"
        };

        TreeNodes.Add(mainElementGeometry);
        TreeNodes.Add(smartDimensionsNode);
        #endregion

        #region DimentionPriority





        var dimensioningPriority = new DimensionPriorityTabProvider();


        var dimPriorityNode = new TreeViewNodeProvider("Dimensioning Priority & Notes", new ObservableCollectionEx<ITreeViewTabProvider>()
        {
            dimensioningPriority
        }, "DimPriority")
        {
            ImageResourceName =
                "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png"

        };
        TreeNodes.Add(dimPriorityNode);




        var notePositioningT = new NotePositioningTabProvider();



        var notePosition = new TreeViewNodeProvider("Note Positioning", new ObservableCollectionEx<ITreeViewTabProvider>()
        {
            notePositioningT
        }, "DimPriority")
        {
            ImageResourceName =
                "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png"

        };
        TreeNodes.Add(notePosition);

        #endregion
        // The first refresh is called with nulls, which is allowed because SettingsChangeed does
        // not use its arguments.
        SettingsChangeed(null, null);
    }

    /// <summary>
    /// Any change refreshes every tab of every node. GetMethod finds a public RefreshTabImages on
    /// the tab's runtime type; the ?. skips tabs that have none, and the catch inside the loop
    /// keeps one failing tab from stopping the rest.
    /// </summary>
    public void SettingsChangeed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        try
        {
            foreach (var treeViewNodeProvider in TreeNodes)
            {
                foreach (var tabProvider in treeViewNodeProvider.TabsProvider)
                {
                    try
                    {
                        tabProvider.GetType().GetMethod("RefreshTabImages")?.Invoke(tabProvider, new object[] { SAS });
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
        }
        catch
        {
            // ignored
        }

    }


}
