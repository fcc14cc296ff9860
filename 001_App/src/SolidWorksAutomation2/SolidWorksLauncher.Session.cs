// The session getters of SolidWorksLauncher. The application itself is held by
// BinderServices.SolidWorksSessionManager; this class keeps a copy in its own SolidWorksApp field.
using SolidWorks.Interop.sldworks;

namespace SolidWorksAutomation2
{
    internal partial class SolidWorksLauncher
    {
        /// <summary>
        /// The application of the one session holder (which takes the one handed to AttachAndShowApp
        /// when it has none yet); the result is kept in SolidWorksApp.
        /// </summary>
        internal static ISldWorks GetMetroFrameSWApplication()
        {
            SolidWorksApp = BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
            return SolidWorksApp;
        }

        internal static ISldWorks GetApplication() { return GetMetroFrameSWApplication(); }
        internal static ISldWorks GetSharedInstance() { return GetMetroFrameSWApplication(); }
        internal static ISldWorks GetSession() { return GetMetroFrameSWApplication(); }
        internal static ISldWorks GetActiveApp() { return GetMetroFrameSWApplication(); }
        internal static ISldWorks Launch() { return StartSolidWorks(); }

        /// <summary>The active document of the application, or null.</summary>
        internal static ModelDoc2 GetActiveDocument()
        {
            return (ModelDoc2)GetActiveDocumentOf(GetMetroFrameSWApplication());
        }

        /// <summary>The active document of the given application; null when there is none.</summary>
        internal static object GetActiveDocumentOf(object app)
        {
            return BinderServices.SolidWorksSessionManager.GetActiveDocumentOf(app);
        }

        /// <summary>
        /// The "SolidWorks ready?" guard: true when the application can be had; otherwise the message
        /// of EnsureAppConnected is shown when showMessage is set, and false comes back.
        /// </summary>
        internal static bool IsApplicationReady(bool showMessage)
        {
            if (showMessage)
            {
                return EnsureAppConnected();
            }
            return GetMetroFrameSWApplication() != null;
        }

        internal static bool Connect(bool showMessage) { return IsApplicationReady(showMessage); }
        internal static bool ProbeFlag(bool showMessage) { return IsApplicationReady(showMessage); }
        internal static bool ConvertFlag(bool showMessage) { return IsApplicationReady(showMessage); }

        /// <summary>True when the running SolidWorks is the release of that year or later.</summary>
        internal static bool IsVersionAtLeast(int year) { return BinderServices.SolidWorksSessionManager.IsFeatureEnabled(year); }
        internal static bool IsYearSupported(int year) { return IsVersionAtLeast(year); }

        /// <summary>Opens the document at path in the application; null when it can't be opened.</summary>
        internal static ModelDoc2 OpenDocument(object path, bool silent)
        {
            GetMetroFrameSWApplication();
            return BinderServices.SolidWorksSessionManager.OpenDocument(path, silent);
        }

        internal static ModelDoc2 OpenDocument(object path) { return OpenDocument(path, false); }

        /// <summary>The type of an open document (part, assembly, drawing); 0 for none.</summary>
        internal static int ReadIntegerValue(object document)
        {
            return BinderServices.SolidWorksSessionManager.MeasureSize(document);
        }
    }
}
