namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

/// <summary>
/// What of the main element is shown in the assembly views.
/// </summary>
public class VisibilityMainElementVM : NotifyingVM
{
    public void SettingsChangeed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
    }
}
