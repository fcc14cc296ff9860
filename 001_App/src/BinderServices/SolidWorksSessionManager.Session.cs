// The session getters of SolidWorksSessionManager: the one holder of the SolidWorks application that every
// other session façade (SolidWorksLauncher, AppHost, DocumentService, AppHolder, ...) forwards to.
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BinderServices
{
    internal partial class SolidWorksSessionManager
    {
        private const string ApplicationProgId = "SldWorks.Application";

        /// <summary>
        /// The application in SolidWorksApp. When none is held yet, the one handed to
        /// SolidWorksLauncher.AttachAndShowApp is taken; failing that, the running SolidWorks is attached
        /// (Marshal.GetActiveObject; where that is not available, CreateObject by the progId) and kept
        /// through AttachSolidWorks. Returns null when SolidWorks can't be reached.
        /// </summary>
        internal static ISldWorks GetSldWorksInstance()
        {
            if (SolidWorksApp == null)
            {
                SolidWorksApp = SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp;
            }
            if (SolidWorksApp == null)
            {
                object app;
                try
                {
                    app = GetActiveComObject(ApplicationProgId);
                }
                catch (System.Exception)
                {
                    try
                    {
                        app = Microsoft.VisualBasic.Interaction.CreateObject(ApplicationProgId);
                    }
                    catch (System.Exception ex)
                    {
                        WriteLog(GetExceptionMessage(ex));
                        return null;
                    }
                }
                if (app == null)
                {
                    return null;
                }
                AttachSolidWorks(app);
            }
            return (ISldWorks)SolidWorksApp;
        }

        internal static ISldWorks s5ck040Qxm2() { return GetSldWorksInstance(); }
        internal static ISldWorks GetApplication() { return GetSldWorksInstance(); }
        internal static ISldWorks GetSolidWorksApp() { return GetSldWorksInstance(); }
        internal static ISldWorks GetSharedState() { return GetSldWorksInstance(); }
        internal static ISldWorks GetDocumentService() { return GetSldWorksInstance(); }
        internal static ISldWorks GetApiResult() { return GetSldWorksInstance(); }

        /// <summary>The active document of the held application, or null.</summary>
        internal static ModelDoc2 GetActiveDocument()
        {
            return (ModelDoc2)GetActiveDocumentOf(GetSldWorksInstance());
        }

        internal static ModelDoc2 GetCurrentDocument() { return GetActiveDocument(); }

        /// <summary>The active document of the given application; null when there is none.</summary>
        internal static object GetActiveDocumentOf(object app)
        {
            return app == null ? null : ((ISldWorks)app).ActiveDoc;
        }

        /// <summary>
        /// The "SolidWorks ready?" guard of the tools: true when the application can be had. Otherwise
        /// the same message as IsSolidWorksAvailable is reported when showMessage is set, and false comes back.
        /// </summary>
        internal static bool Connect(bool showMessage)
        {
            if (GetApplicationObject() != null)
            {
                return true;
            }
            if (showMessage)
            {
                ReportError(LookupString(298406), 90, 13);
            }
            return false;
        }

        internal static bool ICYk02BvQBs(bool showMessage) { return Connect(showMessage); }
        internal static bool CheckFlag(bool showMessage) { return Connect(showMessage); }
        internal static bool ValidateFlag(bool showMessage) { return Connect(showMessage); }
        internal static bool ConvertFlag(bool showMessage) { return Connect(showMessage); }

        /// <summary>
        /// True when the running SolidWorks is the release of that year or later. The release year is
        /// 1992 plus the major revision (the callers' revision test 22 stands beside their year test 2014).
        /// An unknown revision (-1) supports no year.
        /// </summary>
        internal static bool IsFeatureEnabled(int year)
        {
            int major = GetMajorVersion();
            return major != -1 && major + 1992 >= year;
        }

        internal static bool SupportsVersion(int year) { return IsFeatureEnabled(year); }

        /// <summary>
        /// Opens the document at path (its type by extension) in the held application and makes it
        /// active. silent opens without the application's own prompts. Null when it can't be opened.
        /// </summary>
        internal static ModelDoc2 OpenDocument(object path, bool silent)
        {
            ISldWorks app = GetSldWorksInstance();
            if (app == null || !FileExists(path))
            {
                return null;
            }
            int errors = 0, warnings = 0;
            return app.OpenDoc6((string)path, GetDocumentType(path), silent ? 1 : 0, "", ref errors, ref warnings);
        }

        internal static ModelDoc2 MQZk0GZ9jbO(object path, bool silent) { return OpenDocument(path, silent); }

        /// <summary>The document type that a file's extension names (part, assembly, drawing), else none.</summary>
        internal static int GetDocumentType(object path)
        {
            switch (System.IO.Path.GetExtension((string)path).ToLowerInvariant())
            {
                case ".sldprt": return (int)swDocumentTypes_e.swDocPART;
                case ".sldasm": return (int)swDocumentTypes_e.swDocASSEMBLY;
                case ".slddrw": return (int)swDocumentTypes_e.swDocDRAWING;
                default: return (int)swDocumentTypes_e.swDocNONE;
            }
        }

        /// <summary>The type of an open document (part, assembly, drawing); 0 for none.</summary>
        internal static int MeasureSize(object document)
        {
            return document == null ? 0 : ((IModelDoc2)document).GetType();
        }
    }
}
