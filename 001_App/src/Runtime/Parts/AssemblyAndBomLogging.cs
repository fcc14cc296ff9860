namespace ErrorReporting
{
    internal static partial class ErrorLogger
    {
        // DocumentDependencies' failure log: written quietly, as Log does.
        internal static void LogMessage(object message) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(message); }
    }
}
