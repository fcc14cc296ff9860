// Members that App/Shell (DataImportForm) calls on shared façades, written from those calls.
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Session = BinderServices.SolidWorksSessionManager;

namespace DebugChecker
{
    internal static partial class AppHolder
    {
        /// <summary>The running SolidWorks application (the one session).</summary>
        internal static ISldWorks xeKJUAMnvRo => Session.GetSldWorksInstance();
        /// <summary>The running SolidWorks application, null when there is none.</summary>
        internal static object LoadSettings() { return Session.GetSldWorksInstance(); }
        /// <summary>Connects to SolidWorks; with showMessage a failure is told to the user.</summary>
        internal static bool ConvertFlag(bool showMessage) { return Session.Connect(showMessage); }
        internal static void SetControlEnabled(object control, bool enabled) { if (control != null) ((Control)control).Enabled = enabled; }
        internal static void YpvJrfsSeWD(int milliseconds) { System.Threading.Thread.Sleep(milliseconds); }
    }
}

namespace HostStatus
{
    internal static partial class CheckProvider
    {
        /// <summary>True while the tool may run: a licence is held (none is stored, so false).</summary>
        internal static bool IsFlagSet() { return IsReady(); }
    }
}

namespace PKaLKM6UcGibrsXgoRI
{
    internal static partial class LicenseChecker
    {
        /// <summary>True when the product is activated. No licence is stored, so false.</summary>
        internal static bool j3DjLxD2Ur() { return Loader.StartupLoader.IsInitialized(); }
    }
}

namespace ArgumentFactory
{
    internal static partial class PathProvider
    {
        /// <summary>The folder last chosen in a file dialog, offered as the next start folder.</summary>
        internal static object KY_LastSelPath
        {
            get => Factories.SettingsStore2.KY_LastSelPath;
            set => Factories.SettingsStore2.KY_LastSelPath = (string)value;
        }
        /// <summary>Restores the saved states of controls c from key d; returns how many were applied.</summary>
        internal static int Compare(object c, object d) { return SettingsPersistence.SettingsManager.IndexOfKey(c, d); }
        /// <summary>Saves the states of controls c under key d.</summary>
        internal static bool AreEquivalent(object c, object d) { return SettingsPersistence.SettingsManager.MatchesControlText(c, d); }
        /// <summary>Silent (unattended) mode: no such mode is set in this program, so false.</summary>
        internal static bool HasPendingChanges() { return false; }
    }
}

namespace DocumentUtilities
{
    /// <summary>Resolves configuration-specific paths; DataImportForm only creates one per file.</summary>
    internal partial class ConfigurationPathResolver
    {
    }
}
