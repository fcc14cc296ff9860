// The frame a sheet-note or sheet-text run is read against. SheetNoteTools.DrawingNoteProcessor.ReconcileNotes and the
// sheet-text calls of PptAuthorToolbar take it as an argument; no file reads a member of it.
namespace SensorReadings
{
    internal class SensorFrame
    {
    }
}
