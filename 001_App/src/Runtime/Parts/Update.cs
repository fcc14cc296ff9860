// What the update form (FileDownloader2.UpdateForm) calls on the window host and the first commit lacks.
namespace ProcessMonitor.Utilities
{
    internal static partial class AppMonitor
    {
        /// <summary>Where the update check reads the update XML (a path or an address). The first commit holds
        /// no source for it: empty, so the check fails, logs and reports no update.</summary>
        internal static string UpdateSource = "";

        internal static string GetDisplayName() { return UpdateSource; }

        /// <summary>Keeps the form above the others (flag set) or not.</summary>
        internal static void SetFormFlag(object form, bool flag) { ((System.Windows.Forms.Form)form).TopMost = flag; }
    }
}
