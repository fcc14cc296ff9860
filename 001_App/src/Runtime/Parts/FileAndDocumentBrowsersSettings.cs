// SettingsPersistence.SettingsManager members the file-filter options form (FileFilterOptions.OptionsForm) calls, forwarded
// to the fullest settings store (SettingsStore.SettingsManager) whose members do what the callers' comments describe.
namespace SettingsPersistence
{
    internal static partial class SettingsManager
    {
        /// <summary>Stores the scope mode (0: every file, 1: add the file to the list, 2: take it out) under the key.</summary>
        internal static bool ModifyStringList(object key, object file, int mode) { return SettingsStore.SettingsManager.UpdateListSetting(key, file, mode); }
        /// <summary>Reads the scope mode back: 0 (every file), 1 (the file is listed) or 2.</summary>
        internal static int CompareVersions(object key, object file) { return SettingsStore.SettingsManager.CompareSetting(key, file); }
        /// <summary>Saves the controls' values under the key the scope gives for the file.</summary>
        internal static bool IsSettingMatch(object controls, object key, object file) { return SettingsStore.SettingsManager.MatchesSetting(controls, key, file); }
        /// <summary>Applies the values stored under the key the scope gives for the file to the controls.</summary>
        internal static int IndexOfSetting(object controls, object key, object file) { return SettingsStore.SettingsManager.IndexOfSetting(controls, key, file); }
    }
}
