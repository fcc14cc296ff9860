// Members and small classes that FeatureCleanup (and its neighbours) call and the first commit lacks, written from their callers.
using System.Drawing;
using System.Windows.Forms;

namespace FlagServices
{
    internal static partial class ApplicationHelper
    {
        /// <summary>Restores the controls' states from the text stored under the key; returns how many took a value.</summary>
        internal static int LoadStates(object controls, object key) { return AddInHost.AppInstance.Compare(controls, key); }
        /// <summary>Saves the controls' states as one text under the key.</summary>
        internal static bool SaveStates(object controls, object key) { return AddInHost.AppInstance.Matches(controls, key); }

        /// <summary>Restores one control's state, stored under the key followed by the control's name (SaveState's key);
        /// with restore false the control keeps its state.</summary>
        internal static int LoadState(object control, object key, bool restore)
        {
            if (!restore) return 0;
            return SettingsStore.SettingsManager.CountMatchingItems(new object[] { control }, (string)key + ((Control)control).Name);
        }

        /// <summary>Saves one control's state under the key followed by the control's name.</summary>
        internal static bool SaveState(object control, object key)
        {
            return SettingsStore.SettingsManager.MatchesControlValue(new object[] { control }, (string)key + ((Control)control).Name);
        }
    }
}

namespace AppHost
{
    internal static partial class ControlStateOperations
    {
        /// <summary>The window-host flag of a tool form (ProcessMonitor.Utilities.AppMonitor.SetEnabledState).</summary>
        internal static void SetEnabled(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
    }
}

namespace SettingsPanels
{
    /// <summary>The settings panel a tool form docks into its host panel: a titled panel at the given font size.</summary>
    internal class ControlSettings
    {
        internal Panel Panel { get; }

        internal ControlSettings(string title, bool bold, float fontSize)
        {
            Panel = new Panel { Dock = DockStyle.Fill };
            Label label = new Label { Text = title, AutoSize = true, Dock = DockStyle.Top };
            label.Font = new Font(label.Font.FontFamily, fontSize, bold ? FontStyle.Bold : FontStyle.Regular);
            Panel.Controls.Add(label);
        }
    }
}

namespace Factories
{
    internal static partial class SettingsStore2
    {
        /// <summary>The model toolbar's stored flag (its check box shows it on load).</summary>
        internal static bool IsFlagSet() { return AppStorage.UserDataStore.ReadFlag("IsFlagSet"); }
    }
}

namespace AppHelpers
{
    internal static partial class ShellHelper
    {
        /// <summary>The window-host flag of a tool form (ProcessMonitor.Utilities.AppMonitor.SetEnabledState).</summary>
        internal static void SetEnabled(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
    }
}
