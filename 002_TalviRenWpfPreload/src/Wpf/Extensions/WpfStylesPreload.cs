namespace TalviRen.Wpf.Extensions
{
    /// <summary>
    /// Created only so that this assembly is loaded.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
