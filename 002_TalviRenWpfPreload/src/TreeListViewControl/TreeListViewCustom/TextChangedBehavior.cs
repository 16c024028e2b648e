/*
 * Declares TextChangedBehavior, a public class with no members or behavior.
 */
namespace TalviRen.TreeListViewControl.TreeListViewCustom
{
    public class TextChangedBehavior
    {
    }
}
