// Members of the shared façades that their callers name and no file holds.
namespace ErrorReporting
{
    internal static partial class ErrorLogger
    {
        /// <summary>Shows the message (App.TextBoxTools.TextBoxLines).</summary>
        internal static void ShowMessage(object message) { DiagnosticsLogging.DiagnosticLogger.Report(message); }

        /// <summary>Shows the error and logs it (App.TextBoxTools.TextBoxLines).</summary>
        internal static void ShowError(object message) { DiagnosticsLogging.DiagnosticLogger.ReportError(message); }
    }
}
