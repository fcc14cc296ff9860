// Logger members called by FileTools and TextFileTools under other names. Each forwards to the
// DiagnosticLogger variant that the same call uses in the sibling copy of the calling class
// (FileUtilities.FileTools, ValueComparison.TextFileHelper through ErrorReporting.ErrorLogger).
namespace DiagnosticsLogging
{
    internal partial class DiagnosticLogger
    {
        internal static void LogError(object message) { Report(message); }
        internal static void LogInfo(object message) { ReportSilently(message); }
        internal static void ReportEntry(object message) { Report(message); }
    }
}
