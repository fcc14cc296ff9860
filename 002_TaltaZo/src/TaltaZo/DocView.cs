/*
 * Wraps one model view that belongs to a document event handler, keeping the add-in, the
 * application and the owning handler. Only detaching has an effect, by asking the owning handler
 * to drop this view. The other callbacks just return fixed values.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
namespace TaltaZo
{
    public class DocView

    {
        public ISldWorks iSwApp;
        public SwAddin userAddin;
        public ModelView mView = default;
        public DocumentEventHandler parent = default;
        public DocView(SwAddin addin, IModelView mv, DocumentEventHandler doc)
        {
            userAddin = addin;
            iSwApp = (ISldWorks)userAddin.SwApp;
            mView = (ModelView)mv;
            parent = doc;
        }

        /// <summary>
        /// Nothing is hooked here, so this always reports success.
        /// </summary>
        public bool AttachEventHandlers()
        {
            return true;
        }

        public bool DetachEventHandlers()
        {
            parent.DetachModelViewEventHandler(mView);
            return true;
        }

        /// <summary>
        /// Every destroy type, whether hidden or destroyed, returns 0 with no other work.
        /// </summary>
        public int OnDestroy(int destroyType)
        {
            switch (destroyType)
            {
                case (int)swDestroyNotifyType_e.swDestroyNotifyDestroy:
                    return 0;
                case (int)swDestroyNotifyType_e.swDestroyNotifyHidden:
                    return 0;
                default:
                    return 0;
            }
        }

        public int OnRepaint(int repaintType)
        {
            return 0;
        }
    }
}
