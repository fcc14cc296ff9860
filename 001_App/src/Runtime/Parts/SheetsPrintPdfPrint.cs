// The stored print options PrintSetup.PrintSetupForm reads when it is created, and the shared print document
// its printer dialog edits (the name its twin PrintSetupTools uses).
namespace Factories
{
    internal static partial class SettingsStore2
    {
        // Flags stored under their own names in the user-data settings file (false until saved).
        internal static bool IsPrintToFileEnabled() { return AppStorage.UserDataStore.ReadFlag("IsPrintToFileEnabled"); }
        internal static bool IsAutoAddAuthor() { return AppStorage.UserDataStore.ReadFlag("IsAutoAddAuthor"); }
        internal static bool IsRebuildNeeded() { return AppStorage.UserDataStore.ReadFlag("IsRebuildNeeded"); }
        internal static bool IsSheetSettingEnabled() { return AppStorage.UserDataStore.ReadFlag("IsSheetSettingEnabled"); }
        internal static bool IsPreviewEnabled() { return AppStorage.UserDataStore.ReadFlag("IsPreviewEnabled"); }
        internal static bool IsDraftMode() { return AppStorage.UserDataStore.ReadFlag("IsDraftMode"); }
        internal static bool IsSingleSheet() { return AppStorage.UserDataStore.ReadFlag("IsSingleSheet"); }
        internal static bool IsLandscape() { return AppStorage.UserDataStore.ReadFlag("IsLandscape"); }
        internal static bool IsColorPrint() { return AppStorage.UserDataStore.ReadFlag("IsColorPrint"); }
        internal static bool IsFitToPage() { return AppStorage.UserDataStore.ReadFlag("IsFitToPage"); }
        /// <summary>The path of the document active in the session, "" without one.</summary>
        internal static string GetActiveDocument()
        {
            SolidWorks.Interop.sldworks.ModelDoc2 document = BinderServices.SolidWorksSessionManager.GetActiveDocument();
            return document == null ? "" : document.GetPathName();
        }
        /// <summary>The per-user folder the default settings files are kept in (trailing separator).</summary>
        internal static string GetDefaultSettings() { return AppStorage.UserDataStore.GetDataFilePath(); }
    }
}

namespace PrinterEnumeration
{
    internal partial class PrinterCatalog
    {
        /// <summary>The print document whose printer settings the printer dialogs read and change.</summary>
        internal static System.Drawing.Printing.PrintDocument defaultDocument = new System.Drawing.Printing.PrintDocument();
    }
}
