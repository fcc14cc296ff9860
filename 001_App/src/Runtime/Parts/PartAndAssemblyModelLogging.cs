// Members their callers name on the shared façades and no file holds.
namespace ErrorReporting
{
    internal static partial class ErrorLogger
    {
        internal static void LogError(int code, object message) { DiagnosticsLogging.DiagnosticLogger.LogCode(code, message); }
    }
}
