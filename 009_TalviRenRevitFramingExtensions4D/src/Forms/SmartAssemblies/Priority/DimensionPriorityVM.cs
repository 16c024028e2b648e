using TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;

namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

/// <summary>
/// One kind of dimensioned item in the priority list, and whether it is the selected one.
/// </summary>
public class DimensionPriorityVM : NotifyingVM
{
    private bool _isSelected;

    public DimensionPriorityVM(DimensionableItemType item)
    {
        Item = item;
    }

    public DimensionableItemType Item { get; }

    public bool IsSelected { get => _isSelected; set => SetField(ref _isSelected, value); }
}
