// Window-host members the tool forms call on their own form when it loads: the flag keeps the
// tool window above the other windows (true) or lets it go behind them (false).
using System.Windows.Forms;

namespace ProcessMonitor.Utilities
{
    internal static partial class AppMonitor
    {
        internal static void SetEnabledState(object form, bool value)
        {
            ((Form)form).TopMost = value;
        }

        internal static void RegisterForm(object form, bool value)
        {
            SetEnabledState(form, value);
        }
    }
}

namespace AppHelpers
{
    internal static partial class ShellHelper
    {
        internal static void SetTopMost(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
    }
}
