using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies;

/// <summary>
/// Base of the Smart Assemblies settings: views learn of each change.
/// </summary>
public class NotifyingVM : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    protected void SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
