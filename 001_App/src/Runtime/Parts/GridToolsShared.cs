// Members that the grid tools and report grids call under other names, each
// forwarding to the member that does the work.
namespace Interop2
{
    internal static partial class AppSettings
    {
        /// <summary>Puts the form where it was saved under the key (SettingsStore.SettingsManager.RestoreWindowLocation).</summary>
        internal static void RestoreWindowLocation(object form, object key) { SettingsStore.SettingsManager.RestoreWindowLocation(form, key); }

        /// <summary>Saves the form's place under the key (SettingsStore.SettingsManager.SaveFormState).</summary>
        internal static void SaveFormState(object form, object key, bool save) { SettingsStore.SettingsManager.SaveFormState(form, key, save); }
    }
}
