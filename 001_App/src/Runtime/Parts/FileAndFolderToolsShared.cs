// Members and small classes that the file and folder tools call and the first commit
// lacks, each written from its callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Listing
{
    /// <summary>The error log and COM release helper of the file helpers.</summary>
    internal static class ObjectReleaser
    {
        /// <summary>Logs a caught error's message, with no dialog.</summary>
        internal static void wTmbKpeSNLL(object message) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(message); }

        /// <summary>Releases a COM object; any other value is a message, logged.</summary>
        internal static void Release(object value) { ReleaseOrLog(value); }

        private static void ReleaseOrLog(object value)
        {
            if (value != null && Marshal.IsComObject(value))
            {
                Marshal.ReleaseComObject(value);
            }
            else if (value != null)
            {
                DiagnosticsLogging.DiagnosticLogger.ReportSilently(value);
            }
        }
    }

    /// <summary>Reads a map file: one "key=value" pair a line (lines without '=' are skipped).</summary>
    internal class ResourceMapLoader
    {
        internal Dictionary<string, string> ReadMap(string path)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            if (!File.Exists(path))
            {
                return map;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                int index = line.IndexOf('=');
                if (index > 0)
                {
                    map[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                }
            }
            return map;
        }
    }
}

namespace ExitService
{
    internal static partial class HelpLauncher
    {
        /// <summary>Opens the page of a help topic.</summary>
        internal static void ShowHelpTopic(int topic) { Toolkit.Reporting.Workspace2.LogId(topic); }
    }
}

namespace Interop2
{
    internal static partial class AppSettings
    {
        /// <summary>The program folder, with a trailing separator.</summary>
        internal static string GetExecutableFolder() { return AppStorage.UserDataStore.GetExecutableFolder(); }

        /// <summary>Saves the controls' values under the key (SettingsStore.SettingsManager.MatchesControlValue).</summary>
        internal static bool SaveControlStates(object controls, object key) { return SettingsStore.SettingsManager.MatchesControlValue(controls, key); }

        /// <summary>Fills the list box with the items saved under the key, clearing it first when asked.</summary>
        internal static int RestoreListBoxItems(object listBox, object key, bool clear)
        {
            return SettingsStore.SettingsManager.SetListBoxItems(listBox, key, clear);
        }

        /// <summary>Saves the list box's items under the key.</summary>
        internal static bool SaveListBoxItems(object listBox, object key) { return SettingsStore.SettingsManager.BuildListBoxText(listBox, key); }
    }
}

namespace AppHost
{
    internal static partial class DocumentService
    {
        /// <summary>The window-host flag of a tool form (ProcessMonitor.Utilities.AppMonitor.SetEnabledState).</summary>
        internal static void SetTopMost(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
    }
}

namespace PageAddresses
{
    internal static class UrlProvider
    {
        /// <summary>The root the program's pages are read from (HostBridge.DefaultValues.GetBaseAddress).</summary>
        internal static string GetBaseAddress() { return HostBridge.DefaultValues.GetBaseAddress(); }
    }
}

namespace ProcessMonitor.Utilities
{
    internal static partial class AppMonitor
    {
        /// <summary>The same as SetEnabledState (keeps the tool window above the others), under its callers' names.</summary>
        internal static void SetFormEnabled(object form, bool value) { SetEnabledState(form, value); }
    }
}

namespace Toolbar.Support
{
    internal static partial class ToolbarController
    {
        /// <summary>
        /// Whether the toolbar's licensed configuration is in place (FileExplorer keeps its Load and
        /// Apply buttons off without it). No licence is stored, so it is not.
        /// </summary>
        internal static bool IsConfigured() { return false; }
    }
}

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        /// <summary>FileExplorer's form icon and refresh image (blank placeholders, as every image here).</summary>
        internal static System.Drawing.Bitmap MainIcon { get { return Placeholder(); } }

        internal static System.Drawing.Bitmap RefreshIcon { get { return Placeholder(); } }
    }
}

namespace Factories
{
    internal static partial class SettingsStore2
    {
        // The option flags FileDropTool.MainForm reads when it is created, stored under their own names
        // in the user-data settings file (false until saved).
        internal static bool GetAutoAddAuthor() { return AppStorage.UserDataStore.ReadFlag("AutoAddAuthor"); }
        internal static bool GetAutoSave() { return AppStorage.UserDataStore.ReadFlag("AutoSave"); }
        internal static bool GetUpdateCheck() { return AppStorage.UserDataStore.ReadFlag("UpdateCheck"); }
        internal static bool GetTemplate() { return AppStorage.UserDataStore.ReadFlag("Template"); }
        internal static bool GetPromptOnSave() { return AppStorage.UserDataStore.ReadFlag("PromptOnSave"); }
        internal static bool GetConfirmDelete() { return AppStorage.UserDataStore.ReadFlag("ConfirmDelete"); }
        internal static bool GetRecursiveScan() { return AppStorage.UserDataStore.ReadFlag("RecursiveScan"); }
        internal static bool GetUpdateCheckEnabled() { return AppStorage.UserDataStore.ReadFlag("UpdateCheckEnabled"); }
        internal static bool GetStartupReady() { return AppStorage.UserDataStore.ReadFlag("StartupReady"); }
        internal static bool GetTemplateEnabled() { return AppStorage.UserDataStore.ReadFlag("TemplateEnabled"); }
        /// <summary>A text setting, "" until saved.</summary>
        internal static string GetDefaultCursor() { return AppStorage.UserDataStore.Read("DefaultCursor") ?? ""; }
    }
}

namespace AppContextLib
{
    /// <summary>
    /// The product block under the names FileDropTool.MainForm reads (name, code, version, language
    /// index: the order swtoolbar.SettingsForm reads them in).
    /// </summary>
    internal static partial class AppContext
    {
        internal static string PrimaryValue { get { return ProductName; } }
        internal static string SecondaryValue { get { return ProductCode; } }
        internal static float CurrentValue { get { return ProductVersion; } }
        internal static int GetCount() { return GetLanguageIndex(); }
    }
}
