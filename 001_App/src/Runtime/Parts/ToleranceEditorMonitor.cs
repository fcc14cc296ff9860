// Members the dimension tolerance editor (DimensionEditor2) calls: the panel shown last, and the window-host call it
// makes on load under its own name.
using System.Configuration;

namespace swtoolbar.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>The editor panel shown last (1 to 5), restored when the editor opens.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int GC_lastWindow
        {
            get => (int)this["GC_lastWindow"];
            set => this["GC_lastWindow"] = value;
        }
    }
}

namespace ProcessMonitor.Utilities
{
    internal static partial class AppMonitor
    {
        /// <summary>The same as SetEnabledState (keeps the tool window above the others), under its caller's name.</summary>
        internal static void SetFormVisibility(object form, bool value) { SetEnabledState(form, value); }
    }
}
