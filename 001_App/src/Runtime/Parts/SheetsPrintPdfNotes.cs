// The flag SheetNoteTools.DrawingNoteProcessor.CollectNotes skips notes by when asked to skip marked ones.
namespace Drawing.Annotations
{
    internal partial class NoteAnnotation
    {
        /// <summary>True for a note marked to be left out of a reconcile run; false until set.</summary>
        internal bool IsExcluded;
    }
}
