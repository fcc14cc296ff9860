// Members and small classes that the helper folders (TemplateEngine, TextFileUtilities,
// WinFormsHelpers, UiHelpers, ...) call and the first commit lacks, each written from its callers.
using System.Globalization;

namespace TextFileTools
{
    internal partial class TextHelpers2
    {
        /// <summary>The text in lower case (current culture).</summary>
        internal static object ToLowerCase(object text) { return ((string)text).ToLower(); }

        /// <summary>The text with each word capitalised (current culture).</summary>
        internal static object ToTitleCase(object text) { return CultureInfo.CurrentCulture.TextInfo.ToTitleCase((string)text); }
    }
}

namespace ErrorReporting
{
    internal static partial class ErrorLogger
    {
        internal static void LogWithCode(int code, object message) { DiagnosticsLogging.DiagnosticLogger.LogCode(code, message); }
    }
}

namespace SettingsPersistence
{
    internal static partial class SettingsManager
    {
        /// <summary>Reads element index of the stored list into the value (SettingsStore.SettingsManager.ReadIntElement).</summary>
        internal static void AssignIntFromArray(ref int value, object list, int index) { SettingsStore.SettingsManager.ReadIntElement(ref value, list, index); }
        internal static void AssignShortFromArray(ref short value, object list, int index) { SettingsStore.SettingsManager.ReadShortElement(ref value, list, index); }
        internal static void AssignBoolFromArray(ref bool value, object list, int index) { SettingsStore.SettingsManager.ReadBoolElement(ref value, list, index); }
    }
}

namespace DiagnosticsLogging
{
    internal partial class DiagnosticLogger
    {
        internal static void Log(int code, object message) { LogCode(code, message); }
    }
}

namespace Interop2
{
    internal static partial class AppSettings
    {
        /// <summary>The last chosen folder of the file dialogs (the user-data value of that name).</summary>
        internal static string KY_LastSelPath
        {
            get => Factories.SettingsStore2.KY_LastSelPath;
            set => Factories.SettingsStore2.KY_LastSelPath = value;
        }
    }
}

namespace DOaGNsxwvtWEcqWXSv0
{
    /// <summary>The program folder and the debug switch, under the names the text-file helpers call.</summary>
    internal static class AppState
    {
        /// <summary>The program folder, with a trailing separator.</summary>
        internal static string iokAswUSdn() { return AppStorage.UserDataStore.GetExecutableFolder(); }

        /// <summary>True while the program runs in debug mode.</summary>
        internal static bool IsDebugMode() { return ProcessMonitor.Utilities.AppMonitor.IsDebugMode; }
    }
}

namespace KeyValueStores
{
    /// <summary>Reads a settings file into a table of its values (SettingsStore.SettingsManager.LoadTable).</summary>
    internal class KeyValueStore
    {
        internal object LoadTable(object path) { return SettingsStore.SettingsManager.LoadTable(path); }
    }
}
