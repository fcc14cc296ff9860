/*
 * Passes the controls and section unchanged to SettingsManager.CountMatchingItems and returns its
 * int.
 */
namespace FormsApp2 {
	partial class MainForm {
		internal static int CountMatchingItems(object controls, object section) {
			return SettingsStore.SettingsManager.CountMatchingItems(controls, section);
		}
	}
}
