namespace TalviRen.Wpf.Common
{
    /// <summary>
    /// Created only so that this assembly is loaded.
    /// </summary>
    public class Preload
    {
    }
}
