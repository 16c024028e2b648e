/*
 * Holds six switches for note underlines and for joining dimension corners. After each assignment
 * it raises PropertyChanged with that property's name, so bound views refresh.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Annotations.HostedAssemblyNotes;

/// <summary>
/// Where the notes of a hosted assembly get underlines, and whether dimension corners are joined.
/// </summary>
public class NotePositioningSettings : INotifyPropertyChanged
{
    private bool _putNoteUnderlines;
    private bool _noteUnderlineTop;
    private bool _noteUnderlineBottom;
    private bool _noteUnderlineLeft;
    private bool _noteUnderlineRight;
    private bool _joinDimensionCorners;

    public event PropertyChangedEventHandler PropertyChanged;

    public bool PutNoteUnderlines { get => _putNoteUnderlines; set => Set(ref _putNoteUnderlines, value); }
    public bool NoteUnderlineTop { get => _noteUnderlineTop; set => Set(ref _noteUnderlineTop, value); }
    public bool NoteUnderlineBottom { get => _noteUnderlineBottom; set => Set(ref _noteUnderlineBottom, value); }
    public bool NoteUnderlineLeft { get => _noteUnderlineLeft; set => Set(ref _noteUnderlineLeft, value); }
    public bool NoteUnderlineRight { get => _noteUnderlineRight; set => Set(ref _noteUnderlineRight, value); }
    public bool JoinDimensionCorners { get => _joinDimensionCorners; set => Set(ref _joinDimensionCorners, value); }

    /// <summary>
    /// Sets the field and raises the event on every call, even when the value is unchanged.
    /// CallerMemberName fills in the calling property's name, so each setter passes only the field
    /// and the value.
    /// </summary>
    private void Set(ref bool field, bool value, [CallerMemberName] string propertyName = null)
    {
        field = value;
        // The null-conditional call skips raising when no handler is attached, so a set made
        // before any binding only stores the value.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
