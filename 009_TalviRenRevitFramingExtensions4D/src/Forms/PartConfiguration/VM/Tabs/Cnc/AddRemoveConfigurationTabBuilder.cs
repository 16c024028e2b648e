/*
 * Collects tab settings through chained setters and turns them into one tree-view tab that
 * supports adding and removing. Each Set method stores its argument and returns the same builder,
 * so calls can start from InitNew and come in any order. Build passes the add and remove actions
 * to the tab's constructor and copies the stored values into the tab's properties.
 */
using System.Windows;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class AddRemoveConfigurationTabBuilder
{
    private string _tagName;
    private string _displayName;
    /// <summary>
    /// Default inner image, used when SetTabInnerImage is never called; any value passed later
    /// replaces it.
    /// </summary>
    private string _tabInnerImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
    private bool _tabOutterImageVisible;
    private string _groupBoxDisplayName;
    private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
    private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
    
    /// <summary>
    /// Kept as a plain object reference and handed to the tab's Data property as it is.
    /// </summary>
    private object _dataContext;

    public static AddRemoveConfigurationTabBuilder InitNew()
    {
        return new AddRemoveConfigurationTabBuilder();
    }
    
    public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
    {
        _tagName = tagName;
        return this;
    }
    public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
    {
        _displayName = displayName;
        return this;
    }
  
    public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
    {
        _tabInnerImage = tabInnerImage;
        return this;
    }

    

    public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
        _addTabAction = action;
        return this;
    }
    
    public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
        _removeTabAction = action;
        return this;
    }

   

    public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
    {
        _dataContext= dataContext;
        return this;
    }

    /// <summary>
    /// Nothing is validated, so a value that was never set reaches the tab as null. Each call
    /// creates a new tab, so two Build calls give separate tabs that share the same action and data
    /// objects.
    /// </summary>
    public TreeViewTabProviderWithAddRemove Build()
    {
       

        return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {TAG = _tagName, DisplayName = _displayName, TabInnerImage = _tabInnerImage, TabOutterImageVisible = _tabOutterImageVisible, GroupBoxDisplayName = _groupBoxDisplayName, Data = _dataContext};
     
    }
}
