/*
 * Declares TextNoteGeneralSettings, a public class with no members or behavior.
 */
namespace TalviRen.WorkshopDrawings.TextNote
{
    public class TextNoteGeneralSettings
    {
    }
}
