using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace ActiveDocumentAccess
{
    // The active-assembly getter AssemblyAutomation.AssemblyInspector calls, written from its caller.
    partial class SolidWorksDocumentHelper
    {
        /// <summary>The active document when it is an assembly, else null (showMessage as GetActiveDocument).</summary>
        internal static ModelDoc2 OpenAssemblyDocument(bool showMessage)
        {
            ModelDoc2 model = GetActiveDocument(showMessage);
            if (model == null || model.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
                return null;
            return model;
        }
    }
}

namespace ComHelpers
{
    internal static partial class ComHelper
    {
        /// <summary>The licence gate of AssemblyAutomation's component walk (same shape and answer as IsIndexValid).</summary>
        internal static bool ComponentHasState(string name, int count) { return IsIndexValid(name, count); }
    }
}

namespace swtoolbar.Properties
{
    // The images DocumentListTools' menu uses (blank placeholders, as the other image members).
    internal partial class Resources
    {
        internal static System.Drawing.Bitmap OpenIcon { get { return Placeholder(); } }
        internal static System.Drawing.Bitmap SaveIcon { get { return Placeholder(); } }
        internal static System.Drawing.Bitmap FolderIcon { get { return Placeholder(); } }
        internal static System.Drawing.Bitmap ExportIcon { get { return Placeholder(); } }
        internal static System.Drawing.Bitmap HelpIcon { get { return Placeholder(); } }
        internal static System.Drawing.Bitmap WarningIcon { get { return Placeholder(); } }
        internal static System.Drawing.Bitmap CloseIcon { get { return Placeholder(); } }
        internal static System.Drawing.Bitmap BrowseIcon { get { return Placeholder(); } }
    }
}
