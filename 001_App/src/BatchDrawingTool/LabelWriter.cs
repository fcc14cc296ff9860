// The view-label writer of the flat-pattern drawing run, written from its callers.
using SolidWorks.Interop.sldworks;

namespace BatchDrawingTool
{
    /// <summary>Writes a text label (a note) onto a drawing at a sheet position.</summary>
    internal class LabelWriter
    {
        private readonly bool bold;
        internal LabelWriter(bool bold) { this.bold = bold; }

        internal object Write(object drawing, string text, double x, double y)
        {
            ModelDoc2 model = (ModelDoc2)drawing;
            Note note = (Note)model.InsertNote(text);
            if (note != null) ((Annotation)note.GetAnnotation()).SetPosition(x, y, 0);
            return note;
        }
    }
}
