/*
 * Drawing document handler built on the base handler, which keeps the document cast to DrawingDoc.
 * Destroying it detaches its event handlers, and selection changes are ignored.
 */
using SolidWorks.Interop.sldworks;
using System.Windows.Forms;
using SolidWorks.Interop.swconst;
namespace TaltaZo
{
    public class DrawingEventHandler : DocumentEventHandler
    {
        public DrawingDoc doc = default;

        public DrawingEventHandler(ModelDoc2 modDoc, SwAddin addin) : base(modDoc, addin)
        {
            doc = (DrawingDoc)modDoc;
        }
        public int OnDestroy()
        {
            DetachEventHandlers();
            return 0;
        }

        public int OnNewSelection()
        {
            return 0;
        }
    }
}
