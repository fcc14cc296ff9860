using SolidWorks.Interop.sldworks;
using BinderServices;

namespace ActiveDocHost {
    // The active-document getters the callers of this helper use, written from those callers.
    internal partial class SolidWorksDocumentHelper {
        /// <summary>The active document of the session, or null when there is none.</summary>
        internal static object QueryActiveDocument() {
            return SolidWorksSessionManager.GetActiveDocument();
        }

        /// <summary>
        /// The active document, or null. With showMessage set, a missing SolidWorks is reported by
        /// the session's connect check before null comes back.
        /// </summary>
        internal static ModelDoc2 GetActiveDocument(bool showMessage) {
            if (!SolidWorksSessionManager.Connect(showMessage))
                return null;
            return (ModelDoc2) QueryActiveDocument();
        }
    }
}
