using SolidWorks.Interop.sldworks;

namespace ActiveDocumentAccess
{
	// The active-document getters the callers of this helper use, written from those callers.
	partial class SolidWorksDocumentHelper
	{
		/// <summary>The active document of the session, or null when there is none.</summary>
		internal static object q5iXvtJd6g()
		{
			return SolidWorksAutomation2.SolidWorksLauncher.GetActiveDocument();
		}

		internal static ModelDoc2 GetActiveDocument()
		{
			return GetActiveDocument(false);
		}

		/// <summary>
		/// The active document, or null. With showMessage set, a missing SolidWorks is reported by
		/// the launcher's "SolidWorks ready?" check before null comes back.
		/// </summary>
		internal static ModelDoc2 GetActiveDocument(bool showMessage)
		{
			if (!SolidWorksAutomation2.SolidWorksLauncher.IsApplicationReady(showMessage))
				return null;

			return (ModelDoc2)GetActiveDocumentObject();
		}
	}
}
