// Members that the file-location and file-browser tools (and others named below) call and the shared classes lack,
// written from their callers.
using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        /// <summary>Folder image of the file-location tree (blank placeholder, there is no .resx).</summary>
        internal static Bitmap GftbpayMe5s() { return Placeholder(); }

        /// <summary>Folder image of the file-browser tree (blank placeholder).</summary>
        internal static Bitmap TXLLRXdCRdE() { return Placeholder(); }
    }
}

namespace ProcessMonitor.Utilities
{
    internal static partial class AppMonitor
    {
        /// <summary>First folder of the file-location tree: the program's own folder.</summary>
        internal static string BuildTitle() { return AppStorage.UserDataStore.GetExecutableFolder(); }
    }
}

namespace ErrorReporting
{
    internal static partial class ErrorLogger
    {
        /// <summary>Logs a message with its detail (DocumentHelper.SetObjectValue, ModelExport's RenameObject).</summary>
        internal static void ReportDetailed(object message, object arg) { DiagnosticsLogging.DiagnosticLogger.ReportDetailed(message, arg); }
    }
}
