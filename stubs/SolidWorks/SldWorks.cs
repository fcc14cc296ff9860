// Stand-in for the SolidWorks application (a CAD system is not rebuilt): the called members only.
// Documents are kept in memory and stored as plain XML at their path (see ModelDoc.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        bool Visible { get; set; }
        int FrameWidth { get; set; }
        int FrameHeight { get; set; }
        int FrameState { get; set; }
        object ActiveDoc { get; }
        string GetCurrentLanguage();
        string RevisionNumber();
        bool GetUserPreferenceToggle(int preference);
        bool SetUserPreferenceToggle(int preference, bool value);
        int GetUserPreferenceIntegerValue(int preference);
        bool SetUserPreferenceIntegerValue(int preference, int value);
        string GetUserPreferenceStringValue(int preference);
        bool SetUserPreferenceStringValue(int preference, string value);
        void CloseAllDocuments(bool includeUnsaved);
        void ExitApp();
        ModelDoc2 OpenDoc6(string fileName, int type, int options, string configuration, ref int errors, ref int warnings);
        ModelDoc2 GetOpenDocument(string fileName);
        void CloseDoc(string name);
        object NewDocument(string templateName, int paperSize, double width, double height);
    }

    public partial interface SldWorks : ISldWorks { }

    /// <summary>The application object that CreateObject("SldWorks.Application") yields.</summary>
    [ComVisible(true)]
    [ProgId("SldWorks.Application")]
    public partial class SldWorksApplication : SldWorks
    {
        private readonly Dictionary<int, bool> toggles = new Dictionary<int, bool>();
        private readonly Dictionary<int, int> integers = new Dictionary<int, int>();
        private readonly Dictionary<int, string> strings = new Dictionary<int, string>();

        /// <summary>Open documents, in the order they were opened; the last activated is ActiveDoc.</summary>
        public readonly List<SwDocument> Documents = new List<SwDocument>();

        public bool Visible { get; set; }
        public int FrameWidth { get; set; } = 1024;
        public int FrameHeight { get; set; } = 768;
        public int FrameState { get; set; }
        public bool Exited { get; private set; }
        public SwDocument Active { get; set; }
        public object ActiveDoc => Active;

        public string GetCurrentLanguage() => "english";
        public string RevisionNumber() => "30.0.0";
        public bool GetUserPreferenceToggle(int preference) => toggles.TryGetValue(preference, out bool v) && v;
        public bool SetUserPreferenceToggle(int preference, bool value) { toggles[preference] = value; return true; }
        public int GetUserPreferenceIntegerValue(int preference) => integers.TryGetValue(preference, out int v) ? v : 0;
        public bool SetUserPreferenceIntegerValue(int preference, int value) { integers[preference] = value; return true; }
        public string GetUserPreferenceStringValue(int preference) => strings.TryGetValue(preference, out string v) ? v : "";
        public bool SetUserPreferenceStringValue(int preference, string value) { strings[preference] = value; return true; }

        public void CloseAllDocuments(bool includeUnsaved) { Documents.Clear(); Active = null; }
        public void ExitApp() { CloseAllDocuments(true); Exited = true; }

        public ModelDoc2 OpenDoc6(string fileName, int type, int options, string configuration, ref int errors, ref int warnings)
        {
            SwDocument doc = (SwDocument)GetOpenDocument(fileName);
            if (doc == null)
            {
                if (!File.Exists(fileName)) { errors = 2; return null; }
                doc = SwDocument.Load(this, fileName);
                Documents.Add(doc);
            }
            Active = doc;
            return doc;
        }

        public ModelDoc2 GetOpenDocument(string fileName)
        {
            return Documents.Find(d => string.Equals(d.Path, fileName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(d.Title, fileName, StringComparison.OrdinalIgnoreCase));
        }

        public void CloseDoc(string name)
        {
            SwDocument doc = (SwDocument)GetOpenDocument(name);
            if (doc == null) return;
            Documents.Remove(doc);
            if (Active == doc) Active = Documents.Count > 0 ? Documents[Documents.Count - 1] : null;
        }

        /// <summary>A new unsaved document; its type comes from the template's extension.</summary>
        public object NewDocument(string templateName, int paperSize, double width, double height)
        {
            SwDocument doc = SwDocument.Create(this, SwDocument.TypeOf(templateName), "");
            Documents.Add(doc);
            Active = doc;
            return doc;
        }
    }
}
