// The session façades: other names under which the tools reach the one SolidWorks session.
// Each forwards to BinderServices.SolidWorksSessionManager, which holds the application.
using SolidWorks.Interop.sldworks;
using Session = BinderServices.SolidWorksSessionManager;

namespace ApplicationLocator
{
    internal static partial class AppHost
    {
        internal static ISldWorks SwApp => Session.GetSldWorksInstance();
        internal static ISldWorks GetSldWorks() { return Session.GetSldWorksInstance(); }
        internal static ISldWorks GetApplication() { return Session.GetSldWorksInstance(); }
        internal static ModelDoc2 GetActiveDocument() { return Session.GetActiveDocument(); }
        /// <summary>The major revision of the running SolidWorks, -1 when unknown.</summary>
        internal static int CBFGXOJUSn() { return Session.GetMajorVersion(); }
        internal static bool YxkgsNviwa(bool showMessage) { return Session.Connect(showMessage); }
    }
}

namespace AppHost
{
    internal static partial class DocumentService
    {
        internal static ISldWorks SwApp => Session.GetSldWorksInstance();
        internal static ISldWorks GetSession() { return Session.GetSldWorksInstance(); }
    }

    internal static partial class ControlStateOperations
    {
        internal static ISldWorks SwApp => Session.GetSldWorksInstance();
        internal static ISldWorks GetSession() { return Session.GetSldWorksInstance(); }
        internal static ModelDoc2 GetActiveDocument() { return Session.GetActiveDocument(); }
        internal static int GetSolidWorksRevision() { return Session.GetMajorVersion(); }
    }
}

namespace DebugChecker
{
    internal static partial class AppHolder
    {
        internal static ISldWorks SwApp => Session.GetSldWorksInstance();
    }
}

namespace CoreUtilities
{
    internal static partial class ControlEnabler
    {
        internal static ISldWorks SolidWorksApp => Session.GetSldWorksInstance();
        internal static ISldWorks SwApplication => Session.GetSldWorksInstance();
        internal static ModelDoc2 GetActiveDocumentInfo() { return Session.GetActiveDocument(); }
    }
}

namespace AppState
{
    internal static partial class ControlFlagHelper
    {
        internal static ISldWorks SwApp => Session.GetSldWorksInstance();
        internal static ISldWorks Application => Session.GetSldWorksInstance();
        internal static ModelDoc2 GetDocument() { return Session.GetActiveDocument(); }
    }
}

namespace Hosting
{
    internal static partial class HostExtensions
    {
        internal static ISldWorks GetApplication() { return Session.GetSldWorksInstance(); }
        internal static ISldWorks GetDefaultSession() { return Session.GetSldWorksInstance(); }
        internal static ModelDoc2 GetActiveDocument() { return Session.GetActiveDocument(); }
        internal static bool CheckSession(bool showMessage) { return Session.Connect(showMessage); }
    }
}

namespace Interop2
{
    internal static partial class AppSettings
    {
        internal static ISldWorks GetActiveObject() { return Session.GetSldWorksInstance(); }
    }
}
