// Members of the shared façades that the grid/table folders call.
namespace ErrorReporting
{
    internal static partial class ErrorLogger
    {
        internal static void ReportError(object message) { DiagnosticsLogging.DiagnosticLogger.ReportError(message); }
        internal static void LogErrorMessage(object message) { DiagnosticsLogging.DiagnosticLogger.LogError(message); }
        internal static void Show(object message) { DiagnosticsLogging.DiagnosticLogger.Report(message); }
    }
}

namespace SettingsPersistence
{
    internal static partial class SettingsManager
    {
        internal static int RefreshListBoxItems(object listBox, object key, bool clear) { return SettingsStore.SettingsManager.SetListBoxItems(listBox, key, clear); }
        internal static bool BuildListBoxValue(object listBox, object key) { return SettingsStore.SettingsManager.BuildListBoxText(listBox, key); }
    }
}
