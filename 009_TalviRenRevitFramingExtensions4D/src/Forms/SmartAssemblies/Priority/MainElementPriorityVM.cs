namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

/// <summary>
/// Whether one side of the main element is dimensioned.
/// </summary>
public class MainElementPriorityVM : NotifyingVM
{
    private bool _isEnabled;

    public MainElementPriorityVM(MainElementSide side)
    {
        Side = side;
    }

    public MainElementSide Side { get; }

    public bool IsEnabled { get => _isEnabled; set => SetField(ref _isEnabled, value); }
}
