using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace TaltaZo
{
    public class DocView
    {        
        public ISldWorks iSwApp = null;
        public SwAddin userAddin = null;
        public ModelView mView = null;
        public DocumentEventHandler parent = null;

        public DocView(SwAddin addin, IModelView mv, DocumentEventHandler doc)
        {
            this.userAddin = addin;
            this.mView = (ModelView)mv;
            // SwApp is read from the add-in, so addin must not be null.
            this.iSwApp = (ISldWorks)userAddin.SwApp;
            this.parent = doc;
        }

        public bool AttachEventHandlers()
        {
            return true;
        }

        public bool DetachEventHandlers()
        {
            // The parent document handler removes this view's handlers, so parent must be set
            // through the constructor.
            parent.DetachModelViewEventHandler(mView);
            return true;
        }

        /// <summary>
        /// Returns 0 for every destroy type, abandon and destroy alike.
        /// </summary>
        public int OnDestroy(int destroyType)
        {
            int ans = destroyType;
            switch (ans)
            {
                case (int)swDestroyNotifyType_e.swDestroyNotifyAbandon:
                    {
                        break;
                    }
                case (int)swDestroyNotifyType_e.swDestroyNotifyDestroy:
                    {
                        break;
                    }
            }
            return 0;
        }

        public int OnRepaint(int repaintType)
        {
            return 0;
        }
    }
}
