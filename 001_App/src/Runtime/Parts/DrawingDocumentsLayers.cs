// Members that DrawingLayers.LayerSettingsForm calls and the first commit lacks, each written from its callers.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FlagServices
{
    internal static partial class ApplicationHelper
    {
        /// <summary>The user's data folder (with a trailing separator), where the batch layer tool keeps its settings file.</summary>
        internal static object YZtCITbOVMg() { return Path.GetDirectoryName(AppStorage.UserDataStore.GetDataFilePath()) + Path.DirectorySeparatorChar; }
        /// <summary>The program's folder (with a trailing separator), where installed templates lie.</summary>
        internal static object GetExecutableFolder() { return System.AppDomain.CurrentDomain.BaseDirectory; }
        /// <summary>True when the product is activated (no licence is stored, so false).</summary>
        internal static bool HxfCIsaxg9B() { return PKaLKM6UcGibrsXgoRI.LicenseChecker.j3DjLxD2Ur(); }
    }
}

namespace OWDpdbJD6Y4hEEuIn7M
{
    internal static class LicenseChecker
    {
        /// <summary>True when the product is activated (no licence is stored, so false).</summary>
        internal static bool BiH3C0eDNpu() { return PKaLKM6UcGibrsXgoRI.LicenseChecker.j3DjLxD2Ur(); }
    }
}

namespace DisposeHost
{
    internal static partial class DisposeRunner
    {
        /// <summary>Opens the tool form of the id (inferred: the id's form from the launcher's table, null when it has none).</summary>
        internal static object OpenForm(int id, object owner) { return ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(id, false); }
    }
}

namespace AppHost
{
    internal static partial class ControlStateOperations
    {
        /// <summary>The window-host flag of a tool form (ProcessMonitor.Utilities.AppMonitor.SetEnabledState).</summary>
        internal static void SetTopMost(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
    }
}

namespace FilePicking
{
    internal static class FilePicker
    {
        /// <summary>The file the user picks in an open-file dialog ("" when cancelled).</summary>
        internal static object PickFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }
    }
}

namespace ObjectWrapper
{
    internal static class LookupHelper
    {
        /// <summary>A path split into its folder, its file name without extension and its extension.</summary>
        internal static object SplitPath(object path)
        {
            string text = (string)path ?? "";
            return new[] { Path.GetDirectoryName(text), Path.GetFileNameWithoutExtension(text), Path.GetExtension(text) };
        }
    }
}

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        // The batch layer tool's tool-strip images (blank placeholders, as every image here).
        internal static Bitmap gVQrdbtGBW() { return Placeholder(); }
        internal static Bitmap QHv1LERNi7() { return Placeholder(); }
        internal static Bitmap lgO1c9J17X() { return Placeholder(); }
        internal static Bitmap hH1r3P8ToF() { return Placeholder(); }
        internal static Bitmap UJA13kJBiH() { return Placeholder(); }
        internal static Bitmap bQ91T8SL7J() { return Placeholder(); }
        internal static Bitmap mv21O7Q5sM() { return Placeholder(); }
        internal static Bitmap EP41GOab4q() { return Placeholder(); }
        internal static Bitmap bujruU5jlb() { return Placeholder(); }
    }
}
