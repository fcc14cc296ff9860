// The names SheetExport2.ExportForm and ReportGridApp.ReportGridForm read: the user-data block that form constructors read in
// a fixed order (as SheetConfigTools.SheetConfigForm reads it under UserDataStore), the product values block, and the program
// folder and window-host flag that ReportGridApp.ReportGridForm uses.
namespace Factories
{
    internal static partial class SettingsStore2
    {
        internal static bool IsAutoAddEnabled() { return AppStorage.UserDataStore.GetFlag4(); }
        internal static bool IsPrefixEnabled() { return AppStorage.UserDataStore.GetFlag5(); }
        internal static string GetSelectedItem() { return AppStorage.UserDataStore.ResolveSecret(); }
        internal static bool IsDebugMode() { return AppStorage.UserDataStore.ReadBoolValue(); }
        internal static bool IsAutoSaveOn() { return AppStorage.UserDataStore.GetFlag0(); }
        internal static bool IsAutoRun() { return AppStorage.UserDataStore.GetFlag1(); }
        internal static bool IsExportEnabled() { return AppStorage.UserDataStore.IsStrictModeEnabled(); }
        internal static bool IsCompactMode() { return AppStorage.UserDataStore.IsPreviewEnabled(); }
        internal static bool IsLogEnabled() { return AppStorage.UserDataStore.GetFlag2(); }
        internal static bool IsSyncEnabled() { return AppStorage.UserDataStore.GetFlag3(); }
    }
}

namespace AppContextLib
{
    internal static partial class AppContext
    {
        internal static string HomePath { get { return ProductName; } }
        internal static string DataPath { get { return ProductCode; } }
        internal static float Edition { get { return ProductVersion; } }
        internal static int GetViewCount() { return Wjb9by36Vcl(); }
    }
}

namespace Factories
{
    internal static partial class SettingsStore2
    {
        /// <summary>The program folder, where ReportGridApp's help page (help.html) lies.</summary>
        internal static string GetBasePath() { return AppStorage.UserDataStore.GetExecutableFolder(); }
    }
}

namespace AppHelpers
{
    internal static partial class ShellHelper
    {
        /// <summary>The window-host flag of a tool form, as ReportViewer sets it (AppMonitor.SetEnabledState).</summary>
        internal static void ApplyToForm(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
    }
}
