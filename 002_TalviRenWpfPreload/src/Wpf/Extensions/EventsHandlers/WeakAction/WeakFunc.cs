namespace TalviRen.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// A function giving a T, held without keeping its target alive.
    /// </summary>
    public class WeakFunc<T>
    {
    }
}
