// Members that the settings and option dialogs call and the first commit lacks, written from their callers.
using System.Drawing;

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap zGbLcCT3KHB() { return Placeholder(); }
        internal static Bitmap GetOptionImage() { return Placeholder(); }
        internal static Bitmap QRCode => Placeholder();
        internal static Bitmap ImageOne => Placeholder();
        internal static Bitmap ImageTwo => Placeholder();
        internal static Bitmap ImageThree => Placeholder();
        internal static Bitmap ImageFour => Placeholder();
        internal static Bitmap part => Placeholder();
    }
}

namespace DiagnosticsLogging
{
    internal partial class DiagnosticLogger
    {
        internal static void Log(object message) { ReportSilently(message); }
    }
}

namespace AddInHost
{
    internal static partial class AppInstance
    {
        /// <summary>Restores the controls' states from the text stored under the key; returns how many took a value.</summary>
        internal static int Compare(object controls, object key)
        {
            return SettingsStore.SettingsManager.CountMatchingItems(controls, key);
        }

        /// <summary>Saves the controls' states as one text under the key.</summary>
        internal static bool Matches(object controls, object key)
        {
            return SettingsStore.SettingsManager.MatchesControlValue(controls, key);
        }
    }
}

namespace Factories
{
    internal static partial class SettingsStore2
    {
        /// <summary>The second flag of the setup dialog (read back by the tools that check it).</summary>
        internal static bool KgkLDM1kh90() { return AppStorage.UserDataStore.GetFlag6(); }
        /// <summary>Writes the setup dialog's first flag, the one RMbLDVtBaFc reads.</summary>
        internal static void EJhLDdgQXCj(bool value) { AppStorage.UserDataStore.Write("Flag5", value); }
        /// <summary>Writes the setup dialog's second flag, the one KgkLDM1kh90 reads.</summary>
        internal static void yCfLDAX1T48(bool value) { AppStorage.UserDataStore.SetFlag6(value); }
    }
}

namespace SettingsStore
{
    internal partial class SettingsManager
    {
        /// <summary>Ends a batch of in-memory saves (IsLoaded set) and writes the settings held in memory to the settings file.</summary>
        internal static bool UwBQGFbflhg()
        {
            IsLoaded = false;
            return SettingsPersistence.SettingsManager.ResetSettings();
        }
    }
}

namespace Diagnostics2
{
    /// <summary>The error reporter its callers name: hands the message to the program's diagnostic log.</summary>
    internal partial class ErrorReporter
    {
        internal static void ReportSilently(object message) { DiagnosticsLogging.DiagnosticLogger.ReportSilently(message); }
    }
}

namespace FlagServices
{
    /// <summary>The settings helper its callers name: control states and display options kept in the settings stores.</summary>
    internal static partial class ApplicationHelper
    {
        /// <summary>Restores the controls' states from the text stored under the key; returns how many took a value.</summary>
        internal static int RestoreControlStates(object controls, object key) { return AddInHost.AppInstance.Compare(controls, key); }
        /// <summary>Saves the controls' states as one text under the key.</summary>
        internal static bool SaveControlStates(object controls, object key) { return AddInHost.AppInstance.Matches(controls, key); }
        /// <summary>The "show fit" display option (Settings.GC_ShowGCD).</summary>
        internal static bool AmDCSmDxYcH() { return Factories.SettingsStore2.aUpLDKqb1Xc(); }
        /// <summary>The number of decimals shown (Settings.KY_iDecimals).</summary>
        internal static int GetDecimals() { return swtoolbar.Properties.Settings.Default.KY_iDecimals; }
    }
}

namespace Hosting
{
    internal static partial class HostExtensions
    {
        /// <summary>The window-host flag of a tool form (ProcessMonitor.Utilities.AppMonitor.SetEnabledState).</summary>
        internal static void SetTopMost(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
    }
}

namespace LicenseServices
{
    internal static partial class LicenseChecker
    {
        /// <summary>True when the product is activated (the one activation check; no licence is stored, so false).</summary>
        internal static bool UKnPmaf3ps() { return PKaLKM6UcGibrsXgoRI.LicenseChecker.j3DjLxD2Ur(); }
    }
}

namespace ApplicationLocator
{
    internal static partial class AppHost
    {
        /// <summary>Opens help topic n (the same as Authoring.ShellHelper.WriteIntegerLine).</summary>
        internal static void ShowHelpTopic(int topic) { Authoring.ShellHelper.WriteIntegerLine(topic); }
    }
}
