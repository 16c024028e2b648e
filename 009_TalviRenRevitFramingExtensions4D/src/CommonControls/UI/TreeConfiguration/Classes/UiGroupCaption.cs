namespace TalviRen.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// The caption of an option group, with the 2D and 3D pictures that show the option.
/// </summary>
public class UiGroupCaption
{
    public string DisplayImage { get; set; }

    public string DisplayImageSecondary { get; set; }
}
