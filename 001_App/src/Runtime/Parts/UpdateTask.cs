// What AppUpdate.UpdateChecker and the update check's callers name and the first commit lacks.
using System;
using System.Configuration;

namespace Tasks
{
    /// <summary>
    /// The task the update check runs on its thread before it reads the latest version. The first commit
    /// holds no more of it than that call, whose failures the check swallows: it does nothing here.
    /// </summary>
    internal class UpdateTask
    {
        internal object Run() { return null; }
    }
}

namespace ComHelpers
{
    internal partial class ComObjectReleaser
    {
        internal static void Log(object message) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(message); }
    }
}

namespace swtoolbar.Properties
{
    /// <summary>The update check's settings: interval in days, last check, skipped checks, updating allowed.</summary>
    internal sealed partial class Settings
    {
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int KY_UpdateDistance
        {
            get => (int)this["KY_UpdateDistance"];
            set => this["KY_UpdateDistance"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("2000-01-01")]
        public DateTime KY_UpdateLastCheckTime
        {
            get => (DateTime)this["KY_UpdateLastCheckTime"];
            set => this["KY_UpdateLastCheckTime"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Z_TM2
        {
            get => (int)this["Z_TM2"];
            set => this["Z_TM2"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Z_CanUp
        {
            get => (bool)this["Z_CanUp"];
            set => this["Z_CanUp"] = value;
        }
    }
}
