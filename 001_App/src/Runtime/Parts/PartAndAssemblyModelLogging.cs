// Members the R3-C folders call on shared façades.
namespace ErrorReporting
{
    internal static partial class ErrorLogger
    {
        internal static void LogError(int code, object message) { DiagnosticsLogging.DiagnosticLogger.LogCode(code, message); }
    }
}
