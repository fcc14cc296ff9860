using SolidWorks.Interop.sldworks;

namespace ActiveDocumentAccess
{
	// H8TXqE3kZR: the active-document getter under the name its callers (Toolbar.MainForm, SolidWorksAutomation3.ResourceLoader,
	// BomExport.BomExportForm) use; the same thing as GetActiveDocument(showMessage).
	partial class SolidWorksDocumentHelper
	{
		internal static object H8TXqE3kZR(bool showMessage)
		{
			return GetActiveDocument(showMessage);
		}
	}
}
