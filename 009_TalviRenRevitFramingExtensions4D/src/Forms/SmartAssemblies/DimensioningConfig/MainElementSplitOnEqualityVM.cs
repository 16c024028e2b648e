/*
 * One switch that raises PropertyChanged through NotifyingVM.SetField on each set;
 * SmartAssembliesSettingsVM holds an instance of it.
 */
namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

public class MainElementSplitOnEqualityVM : NotifyingVM
{
    private bool _splitDimensionsOnEquality;

    public bool SplitDimensionsOnEquality { get => _splitDimensionsOnEquality; set => SetField(ref _splitDimensionsOnEquality, value); }
}
