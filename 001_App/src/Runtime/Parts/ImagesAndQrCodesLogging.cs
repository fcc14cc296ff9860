// ErrorLogger member that ImageProcessing.ImageProcessor (and ColumnBuilder, ExcelExporter) call: the same
// report that ImageUtilities.ImageHelper makes for the same failure (DiagnosticLogger.ReportIfEnabled).
namespace ErrorReporting
{
    internal static partial class ErrorLogger
    {
        internal static void ReportIfEnabled(object message) { DiagnosticsLogging.DiagnosticLogger.ReportIfEnabled(message); }
    }
}
