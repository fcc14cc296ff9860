// Window-host and image members the gauge form calls (GaugeToolbar.GaugeForm).
using System.Drawing;

namespace ProcessMonitor.Utilities
{
    internal static partial class AppMonitor
    {
        /// <summary>The same as SetEnabledState (keeps the tool window above the others), under its callers' name.</summary>
        internal static void SetEnabled(object form, bool value) { SetEnabledState(form, value); }
    }
}

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap PrimaryImage => Placeholder();
        internal static Bitmap SecondaryImage => Placeholder();
        internal static Bitmap TertiaryImage => Placeholder();
        internal static Bitmap QuaternaryImage => Placeholder();
        internal static Bitmap QuinaryImage => Placeholder();
    }
}
