/*
 * A settings-tree tab that keeps weak add and remove actions and weak can-add and can-remove
 * checks, all given at construction. It also has three properties that notify through the base
 * SetField. The two-argument constructor chains to the four-argument one and passes null for both
 * checks.
 */
using TalviRen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalviRen.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// A tab that the user may add again or remove, through the actions the screen hands in.
/// </summary>
public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
{
    private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
    private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
    private readonly WeakFunc<bool> _canAddTab;
    private readonly WeakFunc<bool> _canRemoveTab;
    private bool _tabOutterImageVisible;
    private string _groupBoxDisplayName;
    private object _data;

    public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
        : this(addTabAction, removeTabAction, null, null)
    {
    }

    /// <summary>
    /// The callback fields are readonly and set only here, so they cannot be swapped later. Null
    /// arguments are stored as given.
    /// </summary>
    public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
    {
        _addTabAction = addTabAction;
        _removeTabAction = removeTabAction;
        _canAddTab = canAddTab;
        _canRemoveTab = canRemoveTab;
    }

    /// <summary>
    /// Like every setter here, this raises PropertyChanged through TreeViewTabProviderBase.SetField
    /// even when the value is unchanged.
    /// </summary>
    public bool TabOutterImageVisible { get => _tabOutterImageVisible; set => SetField(ref _tabOutterImageVisible, value); }

    public string GroupBoxDisplayName { get => _groupBoxDisplayName; set => SetField(ref _groupBoxDisplayName, value); }

    /// <summary>
    /// Object-typed, so any payload can ride with the tab; nothing here checks its type.
    /// </summary>
    public object Data { get => _data; set => SetField(ref _data, value); }
}
