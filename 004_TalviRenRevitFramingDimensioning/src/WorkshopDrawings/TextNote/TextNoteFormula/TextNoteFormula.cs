namespace TalviRen.WorkshopDrawings.TextNote.TextNoteFormula
{
    /// <summary>
    /// The entries a text note may show, and the ones chosen for it.
    /// </summary>
    public class TextNoteFormula
    {
        public List<string> AvailableEntries { get; set; } = new List<string>();

        public List<string> SelectedEntries { get; set; } = new List<string>();

        /// <summary>
        /// Drops each selected entry that is no longer available.
        /// </summary>
        public void SynchronizeSelectedWithAvailabale()
        {
            SelectedEntries.RemoveAll(entry => !AvailableEntries.Contains(entry));
        }
    }
}
