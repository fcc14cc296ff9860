/*
 * Drawing document handler whose destroy callback detaches its event handlers through the base
 * class before returning 0.
 */
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace TaltaZo
{
    public class DrawingEventHandler:DocumentEventHandler
    {        
        public DrawingDoc doc;

        public int OnDestroy()
        {
            this.DetachEventHandlers();
            return 0;
        }

        public int OnNewSelection()
        {
            return 0;
        }
    }
}
