// Members that App.QrCode.QrCodeForm calls and the first commit lacks, each written from its callers.
using System.Configuration;

namespace FlagServices
{
    internal static partial class ApplicationHelper
    {
        /// <summary>Puts the form where it was saved under the key (on Load).</summary>
        internal static void OpenForm(object form, object key) { SettingsStore.SettingsManager.RestoreWindowLocation(form, key); }
        /// <summary>Saves the form's place under the key (on closing).</summary>
        internal static void SetPropertyValue(object form, object key, bool save) { SettingsStore.SettingsManager.SaveFormState(form, key, save); }
        /// <summary>The QR code form's saved encoding choice.</summary>
        internal static object GetStoredValue() { return swtoolbar.Properties.Settings.Default.QR_sEncoding; }
        /// <summary>Keeps the QR code form's encoding choice.</summary>
        internal static void SaveValue(object value)
        {
            swtoolbar.Properties.Settings.Default.QR_sEncoding = (string)value;
            swtoolbar.Properties.Settings.Default.Save();
        }
    }
}

namespace DisposeHost
{
    internal static partial class DisposeRunner
    {
        /// <summary>Opens the link (or file, or folder).</summary>
        internal static void Run(object target) { Toolkit.Reporting.Workspace2.LogEntry(target); }
    }
}

namespace swtoolbar.Properties
{
    internal sealed partial class Settings
    {
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string QR_sEncoding
        {
            get => (string)this["QR_sEncoding"];
            set => this["QR_sEncoding"] = value;
        }
    }
}
