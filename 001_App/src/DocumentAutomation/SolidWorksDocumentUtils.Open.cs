using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace DocumentAutomation
{
    // The open and component-root members this class's callers use, written from those callers.
    internal partial class SolidWorksDocumentUtils
    {
        /// <summary>
        /// The document itself when one is given; else the open document at that path, else the file
        /// opened with the given open options and configuration. opened is set only when this call
        /// opened the file, so the caller knows to close it. Null when nothing can be had.
        /// </summary>
        internal static ModelDoc2 OpenDocument(object document, object configuration, ref bool opened, int options)
        {
            opened = false;
            if (document == null)
            {
                return null;
            }

            if (document is IModelDoc2)
            {
                return (ModelDoc2)document;
            }

            ModelDoc2 doc = FindOpenDocument(document);
            if (doc != null || !FileExists(document) || GetSldWorksApp() == null)
            {
                return doc;
            }

            int errors = 0;
            int warnings = 0;
            doc = ((ISldWorks)GetSldWorksApp()).OpenDoc6((string)document, BinderServices.SolidWorksSessionManager.GetDocumentType(document), options, (string)(configuration ?? ""), ref errors, ref warnings);
            opened = doc != null;
            return doc;
        }

        /// <summary>
        /// The components of the active assembly. With returnRoots set, the root component of its
        /// active configuration comes back in a list and paths is left as it is; otherwise paths
        /// receives every component path of the assembly (all levels, each once) and null comes back.
        /// Null also when the active document is no assembly.
        /// </summary>
        internal static List<Component2> GetAllComponents(bool returnRoots, ref List<string> paths)
        {
            object document = BoxBoolean(false);
            if (document == null || GetDocumentTypeCode(document) != 2)
            {
                return null;
            }

            if (!returnRoots)
            {
                paths.AddRange(GetFilteredComponentPaths(document, 0));
                return null;
            }

            Component2 root = ((Configuration)((IModelDoc2)document).GetActiveConfiguration()).GetRootComponent3(true);
            return root == null ? null : new List<Component2> { root };
        }
    }
}
