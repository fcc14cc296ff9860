// Stand-in for replacing a referenced document in a closed referencing file, as SolidWorks does it on disk: the
// references are the "path"/"model" attributes of the file's components and views (see ModelDoc2.cs).
using System;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        bool ReplaceReferencedDocument(string ReferencingDocument, string ReferencedDocument, string NewReference);
    }

    public partial class SldWorksApplication
    {
        /// <summary>
        /// In the referencing document's file, every reference naming the referenced document (its full path, or its
        /// file name) is pointed at the new reference. False when the file can't be read or names no such reference.
        /// </summary>
        public bool ReplaceReferencedDocument(string ReferencingDocument, string ReferencedDocument, string NewReference)
        {
            XElement root;
            try
            {
                root = XElement.Load(ReferencingDocument);
            }
            catch (Exception)
            {
                return false;
            }
            string name = System.IO.Path.GetFileName(ReferencedDocument);
            bool replaced = false;
            foreach (XAttribute path in root.Descendants().Where(e => e.Name == "component" || e.Name == "view")
                .SelectMany(e => new[] { e.Attribute("path"), e.Attribute("model") }).Where(a => a != null))
            {
                if (string.Equals(path.Value, ReferencedDocument, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(System.IO.Path.GetFileName(path.Value), name, StringComparison.OrdinalIgnoreCase))
                {
                    path.Value = NewReference;
                    replaced = true;
                }
            }
            if (replaced) root.Save(ReferencingDocument);
            return replaced;
        }
    }
}
