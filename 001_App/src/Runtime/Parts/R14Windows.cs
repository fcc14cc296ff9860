// Members that App/Windows (DrawingExportForm, the QR stamps) calls on shared façades, written from those calls.
using System.Windows.Forms;

namespace CoreUtilities
{
    internal static partial class ControlEnabler
    {
        static Form instance;

        /// <summary>True when the product is activated; no licence is stored, so false.</summary>
        internal static bool IsActive() { return PKaLKM6UcGibrsXgoRI.LicenseChecker.j3DjLxD2Ur(); }

        /// <summary>The window shown on the guarded path (the launcher's guard window).</summary>
        internal static Form Instance => instance ?? (instance = new Toolbar.Loader.MainForm(""));

        /// <summary>Drops the shown window; the next use makes a new one.</summary>
        internal static void Reset() { instance = null; }
    }
}
