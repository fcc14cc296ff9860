// Members the chain-drive calculator (App/Dimensions) calls on the shared holders.
using System.Windows.Forms;

namespace Factories
{
    internal static partial class SettingsStore2
    {
        /// <summary>The user's data folder (ends in a separator), where the calculator keeps its chain table.</summary>
        internal static object GetDirectory() { return AppStorage.UserDataStore.GetDataFilePath(); }
    }
}

namespace AppHelpers
{
    internal static partial class ShellHelper
    {
        /// <summary>Shows or hides the given form (the calculator marks its window shown once loaded).</summary>
        internal static void SetShown(object form, bool shown) { if (form is Control control) control.Visible = shown; }
    }
}
