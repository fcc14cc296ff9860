// Members the toolbar options form (SwToolbarOptions.ToolbarOptionsForm) calls and no file holds, written from its
// callers (SolidWorksAddIn's settings handler calls the exporter's two under the same names).
using System.IO;

namespace AppHelpers
{
    internal static partial class ShellHelper
    {
        /// <summary>Keeps the tool window above the others (true) once it has loaded, as the other tool forms do.</summary>
        internal static void SetFormModified(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
    }
}

namespace SiteCache
{
    internal partial class PageStore
    {
        /// <summary>The label a run names its document kind by (drawing: true); inferred: the flag's text.</summary>
        internal static string GetDebugLabel(bool value) { return value.ToString(); }
    }
}

namespace BomExport3
{
    partial class BomExporter
    {
        /// <summary>Reads the exporter's text output (its log file) again, after its settings have changed.</summary>
        internal void Reload()
        {
            componentTable = new System.Collections.Hashtable();
            InitializeOptions();
            currentText = File.Exists((string)logFilePath) ? File.ReadAllText((string)logFilePath) : "";
        }

        /// <summary>The exporter's text output as last read.</summary>
        internal object GetResult() { return currentText; }
    }
}
