using System.ComponentModel;
using System.Runtime.CompilerServices;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace TalviRen.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// A tab of a settings tree: its TAG, caption and the pictures inside and beside it. Views learn of
/// each change.
/// </summary>
public class TreeViewTabProviderBase : ITreeViewTabProvider, INotifyPropertyChanged
{
    private string _tag;
    private string _displayName;
    private string _tabInnerImage;
    private string _tabOutterImage;

    public event PropertyChangedEventHandler PropertyChanged;

    public string TAG { get => _tag; set => SetField(ref _tag, value); }

    public string DisplayName { get => _displayName; set => SetField(ref _displayName, value); }

    public string TabInnerImage { get => _tabInnerImage; set => SetField(ref _tabInnerImage, value); }

    public string TabOutterImage { get => _tabOutterImage; set => SetField(ref _tabOutterImage, value); }

    protected void SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
