using System.Collections;
using System.Runtime.InteropServices;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;

namespace ZalneVel
{
    /// <summary>
    /// The add-in's start: it has no commands; on connect it hooks the application's new/open notifications and gives
    /// each part, assembly and drawing its document event handler (save-as drawing copy, author property).
    /// </summary>
    [Guid("ddf7ad2a-0436-4842-8831-66e0be0f3329")]
    [ComVisible(true)]
    public class SwAddin : ISwAddin, IDocumentEventHost
    {
        public static ISldWorks iswapp2;
        public ISldWorks iSwApp = null;
        public SldWorks SwEventPtr = null;
        public int addinID = 0;
        public Hashtable openDocs = null;

        public ISldWorks SwApp
        {
            get { return iSwApp; }
        }

        public Hashtable OpenDocs
        {
            get { return openDocs; }
        }

        public bool ConnectToSW(object ThisSW, int cookie)
        {
            iSwApp = (ISldWorks)ThisSW;
            iswapp2 = iSwApp;
            addinID = cookie;
            openDocs = new Hashtable();
            SwEventPtr = (SldWorks)iSwApp;
            SwEventPtr.FileNewNotify2 += OnFileNew;
            SwEventPtr.FileOpenPostNotify += FileOpenPostNotify;
            AttachEventsToAllDocuments();
            return true;
        }

        public bool DisconnectFromSW()
        {
            SwEventPtr.FileNewNotify2 -= OnFileNew;
            SwEventPtr.FileOpenPostNotify -= FileOpenPostNotify;
            foreach (ModelDoc2 modDoc in new ArrayList(openDocs.Keys))
            {
                ((DocumentEventHandler)openDocs[modDoc]).DetachEventHandlers();
            }
            iSwApp = null;
            return true;
        }

        public void AttachEventsToAllDocuments()
        {
            ModelDoc2 modDoc = (ModelDoc2)iSwApp.GetFirstDocument();
            while (modDoc != null)
            {
                AttachModelDocEventHandler(modDoc);
                modDoc = (ModelDoc2)modDoc.GetNext();
            }
        }

        public bool AttachModelDocEventHandler(ModelDoc2 modDoc)
        {
            if (modDoc == null)
                return false;
            if (openDocs.Contains(modDoc))
                return true;
            DocumentEventHandler docHandler;
            switch (modDoc.GetType())
            {
                case (int)swDocumentTypes_e.swDocPART:
                    docHandler = new PartEventHandler(modDoc, this);
                    break;
                case (int)swDocumentTypes_e.swDocASSEMBLY:
                    docHandler = new AssemblyEventHandler(modDoc, this);
                    break;
                case (int)swDocumentTypes_e.swDocDRAWING:
                    docHandler = new DrawingEventHandler(modDoc, this);
                    break;
                default:
                    return false;
            }
            docHandler.AttachEventHandlers();
            openDocs.Add(modDoc, docHandler);
            return true;
        }

        public bool DetachModelEventHandler(ModelDoc2 modDoc)
        {
            openDocs.Remove(modDoc);
            return true;
        }

        public int FileOpenPostNotify(string FileName)
        {
            AttachEventsToAllDocuments();
            return 0;
        }

        public int OnFileNew(object newDoc, int docType, string templateName)
        {
            AttachEventsToAllDocuments();
            return 0;
        }
    }
}
