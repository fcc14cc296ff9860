namespace DiagnosticsLogging
{
    // Members of the logger that ExcelExport2 and GridExport call under these names.
    internal partial class DiagnosticLogger
    {
        internal static void LogError(int code, object message) { LogCode(code, message); }
        internal static void LogMessage(int code, object message) { LogCode(code, message); }
        internal static void ShowError(object message) { ReportError(message); }
    }
}
