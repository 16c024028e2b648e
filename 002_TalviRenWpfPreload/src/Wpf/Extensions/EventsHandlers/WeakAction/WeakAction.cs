namespace TalviRen.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An action on a parameter of type T, held without keeping its target alive.
    /// </summary>
    public class WeakAction<T>
    {
    }
}
