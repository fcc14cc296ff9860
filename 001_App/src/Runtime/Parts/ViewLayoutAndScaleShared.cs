// Members that DrawingLayoutForm calls on the shared façades, under the names its code uses.
namespace SettingsPersistence
{
    internal static partial class SettingsManager
    {
        /// <summary>Saves a combo box's items under the key (SettingsStore's BuildComboItems).</summary>
        internal static bool BuildValueString(object comboBox, object key) { return SettingsStore.SettingsManager.BuildComboItems(comboBox, key); }
    }
}

namespace SwToolbarApp
{
    internal partial class ToolbarForm
    {
        /// <summary>The panel's result box (one line per document), as DrawingLayoutForm names it.</summary>
        internal System.Windows.Forms.TextBox DocumentTextBox => OutputTextBox;
    }
}
