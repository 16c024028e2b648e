/*
 * Declares PlaySoundAction, a public class with no members or behavior.
 */
namespace TalviRen.Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
