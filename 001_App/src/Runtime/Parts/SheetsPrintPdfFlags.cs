// The option flags PptAuthorToolbar.MainForm reads from Factories.SettingsStore2 (= AppStorage.UserDataStore)
// under other names, in the order its twin SheetSetup.SheetSetupForm reads them (GetFlag4, GetFlag5, ResolveSecret, ...),
// and the two AppContext values read where the twin reads ToolbarForm.ScaleFactor and GetStartupValue.
namespace Factories
{
    internal static partial class SettingsStore2
    {
        internal static bool GetFlagOne() { return AppStorage.UserDataStore.GetFlag4(); }
        internal static bool GetFlagTwo() { return AppStorage.UserDataStore.GetFlag5(); }
        internal static object GetSession() { return AppStorage.UserDataStore.ResolveSecret(); }
        internal static bool GetFlagThree() { return AppStorage.UserDataStore.ReadBoolValue(); }
        internal static bool GetFlagFour() { return AppStorage.UserDataStore.GetFlag0(); }
        internal static bool GetFlagFive() { return AppStorage.UserDataStore.GetFlag1(); }
        internal static bool GetFlagSix() { return AppStorage.UserDataStore.IsStrictModeEnabled(); }
        internal static bool GetFlagSeven() { return AppStorage.UserDataStore.IsPreviewEnabled(); }
        internal static bool GetFlagEight() { return AppStorage.UserDataStore.GetFlag2(); }
        internal static bool GetFlagNine() { return AppStorage.UserDataStore.GetFlag8(); }
        internal static bool GetFlagTen() { return AppStorage.UserDataStore.GetFlag3(); }
    }
}

namespace AppContextLib
{
    internal static partial class AppContext
    {
        internal static float ModeValue { get { return SwToolbarApp.ToolbarForm.ScaleFactor; } }
        internal static int GetActiveCount() { return SwToolbarApp.ToolbarForm.GetStartupValue(); }
    }
}
