// Stand-in for the SolidWorks application's side of the add-ins: the document walk, activation and the
// application events an add-in hooks. A host (stubs/SolidWorks/Host) raises them by the "user" actions below.
using System;

namespace SolidWorks.Interop.sldworks
{
    public delegate int DSldWorksEvents_FileNewNotify2EventHandler(object NewDoc, int DocType, string TemplateName);
    public delegate int DSldWorksEvents_FileOpenPostNotifyEventHandler(string FileName);

    public partial interface ISldWorks
    {
        object GetFirstDocument();
        object ActivateDoc2(string name, bool silent, ref int errors);
    }

    public partial interface SldWorks
    {
        event DSldWorksEvents_FileNewNotify2EventHandler FileNewNotify2;
        event DSldWorksEvents_FileOpenPostNotifyEventHandler FileOpenPostNotify;
    }

    public partial class SldWorksApplication
    {
        public event DSldWorksEvents_FileNewNotify2EventHandler FileNewNotify2;
        public event DSldWorksEvents_FileOpenPostNotifyEventHandler FileOpenPostNotify;

        public object GetFirstDocument() => Documents.Count > 0 ? Documents[0] : null;

        /// <summary>The next open document after the given one, or null.</summary>
        public object NextDocument(SwDocument doc)
        {
            int index = Documents.IndexOf(doc);
            return index >= 0 && index + 1 < Documents.Count ? Documents[index + 1] : null;
        }

        public object ActivateDoc2(string name, bool silent, ref int errors)
        {
            SwDocument doc = (SwDocument)GetOpenDocument(name);
            if (doc == null) { errors = 1; return null; }
            Active = doc;
            return doc;
        }

        /// <summary>File > New, as a user does it: a new unsaved document of the template's type, then FileNewNotify2.</summary>
        public SwDocument NewByUser(string templateName)
        {
            SwDocument doc = (SwDocument)NewDocument(templateName, 0, 0, 0);
            FileNewNotify2?.Invoke(doc, doc.DocType, templateName);
            return doc;
        }

        /// <summary>File > Open, as a user does it: OpenDoc6, then FileOpenPostNotify.</summary>
        public SwDocument OpenByUser(string fileName)
        {
            int errors = 0, warnings = 0;
            SwDocument doc = (SwDocument)OpenDoc6(fileName, SwDocument.TypeOf(fileName), 0, "", ref errors, ref warnings);
            if (doc != null) FileOpenPostNotify?.Invoke(fileName);
            return doc;
        }
    }
}
