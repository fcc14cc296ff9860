// Members that ToolbarSetup2.ToolbarSetupForm (the setup page, id 101) calls on shared classes.
using System.Configuration;

namespace swtoolbar.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>The setup page's template flag, kept between runs.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool setKYTemplate
        {
            get => (bool)this["setKYTemplate"];
            set => this["setKYTemplate"] = value;
        }
    }
}

namespace AppStorage
{
    internal static partial class UserDataStore
    {
        /// <summary>The step number the setup page saves (2..5); 0 when none is stored yet.</summary>
        internal static int GetErrorCode() { return int.TryParse(Read("ErrorCode"), out int value) ? value : 0; }
        internal static void SetErrorCode(int value) { Write("ErrorCode", value); }
    }
}

namespace SettingsPersistence
{
    internal static partial class SettingsManager
    {
        /// <summary>Set by the setup page's save; read back by GetRunFlag.</summary>
        internal static bool hasPendingChanges;
        internal static bool GetRunFlag() { return hasPendingChanges; }
    }
}

namespace DiagnosticsLogging
{
    internal partial class DiagnosticLogger
    {
        /// <summary>Writes the message to the log only (no dialog, no stack).</summary>
        internal static void Write(object message) { Dispatch(message, false, false, true); }
    }
}
