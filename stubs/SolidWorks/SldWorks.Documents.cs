// Stand-in for the SolidWorks application (more of the family): activation by name, the open-document enumerator
// and the dependency list of a document file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        object ActivateDoc(string Name);
        object ActivateDoc3(string Name, bool UseUserPreferences, int Option, ref int Errors);
        EnumDocuments2 EnumDocuments2();
        object GetDocumentDependencies2(string Document, bool Traverseflag, bool Searchflag, bool AddReadOnlyInfo);
        string GetActiveConfigurationName(string FilePathName);
        MathUtility GetMathUtility();
    }

    public partial interface IEnumDocuments2
    {
        void Next(int Celt, out ModelDoc2 Rgelt, ref int PceltFetched);
        void Reset();
    }

    public partial class SldWorksApplication
    {
        public object ActivateDoc(string Name)
        {
            int errors = 0;
            return ActivateDoc2(Name, true, ref errors);
        }

        public object ActivateDoc3(string Name, bool UseUserPreferences, int Option, ref int Errors) => ActivateDoc2(Name, true, ref Errors);

        public EnumDocuments2 EnumDocuments2() => new SwEnumDocuments(Documents.ToList());

        /// <summary>
        /// The files a document refers to (components, with Traverseflag their own references too; drawing view models),
        /// read from the file; null when the file does not exist.
        /// </summary>
        public object GetDocumentDependencies2(string Document, bool Traverseflag, bool Searchflag, bool AddReadOnlyInfo)
        {
            if (!File.Exists(Document)) return null;
            List<string> found = new List<string>();
            Queue<string> pending = new Queue<string>(SwDocument.ReferencesOf(Document));
            while (pending.Count > 0)
            {
                string path = pending.Dequeue();
                if (found.Contains(path, StringComparer.OrdinalIgnoreCase)) continue;
                found.Add(path);
                if (Traverseflag) foreach (string deeper in SwDocument.ReferencesOf(path)) pending.Enqueue(deeper);
            }
            return found.ToArray();
        }

        /// <summary>The active (first) configuration of a document file or open document.</summary>
        public string GetActiveConfigurationName(string FilePathName)
        {
            SwDocument doc = (SwDocument)GetOpenDocument(FilePathName);
            if (doc == null && File.Exists(FilePathName)) doc = SwDocument.Load(this, FilePathName);
            return doc != null ? doc.Configurations[0] : "";
        }

        public MathUtility GetMathUtility() => new SwMathUtility();
    }

    public partial class SwEnumDocuments : EnumDocuments2
    {
        private readonly List<SwDocument> documents;
        private int position;
        public SwEnumDocuments(List<SwDocument> documents) { this.documents = documents; }

        public void Next(int Celt, out ModelDoc2 Rgelt, ref int PceltFetched)
        {
            Rgelt = position < documents.Count ? documents[position++] : null;
            PceltFetched = Rgelt == null ? 0 : 1;
        }

        public void Reset() => position = 0;
    }
}
