// Settings and product values that Commands.MainForm reads under other names: the same 14-member block of the user-data
// store that PptExport.SlideExporter reads (same order: two flags, the after-update flag, the template value, a flag,
// the author name and value, four flags; then the bool copies), and the AppContext values read in the same order there.
namespace Factories
{
    internal static partial class SettingsStore2
    {
        internal static bool IsAutoSaveEnabled() { return ayLLDJbngqf(); }
        internal static bool CanExportPdf() { return qyoLDTrW0q7(); }
        internal static string GetDefaultValue() { return s9CLcSu6FNW(); }
        internal static bool ShouldCreateSlides() { return i1mLcPDrGH0(); }
        internal static bool IsPptOpen() { return MPkLcXdO3pn(); }
        internal static bool HasModel() { return h0eLcxJpru2(); }
        internal static bool IsReadOnly() { return KgkLDM1kh90(); }
        internal static bool IsFileLocked() { return RMbLDVtBaFc(); }
        internal static bool IsWorkbookValid() { return ULtLczG0qHw(); }
        internal static bool IsSlideLocked() { return uXJLDOn0FUW(); }
        internal static bool HasPageTitle() { return FHVLDksm9gx(); }
    }
}

namespace AppContextLib
{
    internal static partial class AppContext
    {
        internal static string PrimarySetting { get { return ProductName; } }
        internal static string SecondarySetting { get { return ProductCode; } }
        internal static float VersionCode { get { return ProductVersion; } }
        internal static int GetDisplayMode() { return Wjb9by36Vcl(); }
    }
}
