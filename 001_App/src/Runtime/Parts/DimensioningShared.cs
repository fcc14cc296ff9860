// Members of the shared façades that the drawing-dimension folders call.
namespace ErrorReporting
{
    internal static partial class ErrorLogger
    {
        internal static void ShowWarning(object message) { DiagnosticsLogging.DiagnosticLogger.Report(message); }
    }
}
