using TalviRen.Wpf.Extensions.ObservableCollections;

namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

/// <summary>
/// The sides of the main element, front, side and back, and whether each is dimensioned.
/// </summary>
public class MainElementPrioritiesVM
{
    public ObservableCollectionEx<MainElementPriorityVM> Priorities { get; set; } = new ObservableCollectionEx<MainElementPriorityVM>
    {
        new MainElementPriorityVM(MainElementSide.Front),
        new MainElementPriorityVM(MainElementSide.Side),
        new MainElementPriorityVM(MainElementSide.Back)
    };

    public bool Front() => IsEnabled(MainElementSide.Front);

    public bool Side() => IsEnabled(MainElementSide.Side);

    public bool Back() => IsEnabled(MainElementSide.Back);

    private bool IsEnabled(MainElementSide side) => Priorities.Any(p => p.Side == side && p.IsEnabled);
}
