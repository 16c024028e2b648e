/*
 * Holds a rule's main text note settings: a formula, which is synchronized each time a non-null
 * value is assigned, and general text note settings.
 */
using TalviRen.WorkshopDrawings.TextNote;
using TalviRen.WorkshopDrawings.TextNote.TextNoteFormula;

namespace TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class MainTextNoteSettings
    {
        private TextNoteFormula? _formula;
        public TextNoteFormula Formula
        {
            get
            {
                return _formula;
            }
            set
            {
                _formula = value;
                // The call runs after the field is updated; a null value is stored without it.
                _formula?.SynchronizeSelectedWithAvailabale();
            }
        }

        public TextNoteGeneralSettings TextNoteSettings { get; set; } = new();

    }
}
