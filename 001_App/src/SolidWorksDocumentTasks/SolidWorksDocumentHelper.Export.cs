using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksDocumentTasks
{
    // The save of a copy with export data (a PDF with its ExportPdfData) that the sheet batch windows call as
    // ApplyProperty; the left-out copy of this helper (SolidWorksDocuments.DocumentHelper) holds it as SaveCopyWithOptions.
    internal partial class SolidWorksDocumentHelper
    {
        internal bool ApplyProperty(ModelDoc2 document, string path, object exportData)
        {
            bool success = false;
            try
            {
                int version = (int)swSaveAsVersion_e.swSaveAsCurrentVersion;
                // exportData is used only in this first attempt; each later method runs only if the one before failed.
                success = document.Extension.SaveAs(path, version, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, exportData, ref saveErrors, ref saveWarnings);
                if (!success)
                {
                    success = document.SaveAs4(path, version, (int)swSaveAsOptions_e.swSaveAsOptions_Copy, ref saveErrors, ref saveWarnings);
                }
            }
            catch (System.Exception)
            {
                success = false;
            }
            return success;
        }
    }
}
