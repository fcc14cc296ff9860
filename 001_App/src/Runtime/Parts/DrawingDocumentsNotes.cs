// Members DrawingNoteExport.NoteExportForm calls that no file holds: the grid-to-table reader, its result window (the table window
// ImportHelper.ColumnMapper under its callers' name), the session, folder and run-mode values it reads, its licence
// and session gates (no licence is stored: they answer "not allowed", as the program's other checks do), the help
// call, an obfuscator hook and the menu images (blank placeholders, as ResourceImages.cs).
using System.Data;
using System.Drawing;

namespace Reporting
{
    /// <summary>The result window of a run: the table in a grid (ImportHelper.ColumnMapper).</summary>
    internal class SheetWriter : ImportHelper.ColumnMapper
    {
        internal SheetWriter(DataTable table, object owner) : base(table, owner) { }
    }
}

namespace RXgV1bC6KsQItIw2IK5
{
    /// <summary>
    /// The grid read into a table (as GridExport.GridDataExporter.ConvertGridToTable, whose folder is out): a column
    /// per grid column, a row per grid row, empty cells left empty.
    /// </summary>
    internal class QueryCommand
    {
        internal object fSpHGsrb1VE(System.Windows.Forms.DataGridView grid)
        {
            DataTable table = new DataTable();
            foreach (System.Windows.Forms.DataGridViewColumn column in grid.Columns)
            {
                table.Columns.Add(column.Name);
            }
            foreach (System.Windows.Forms.DataGridViewRow gridRow in grid.Rows)
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    if (gridRow.Cells[i].Value != null)
                    {
                        row[i] = System.Convert.ToString(gridRow.Cells[i].Value);
                    }
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }

    internal static class AppSettings
    {
        internal static class kq4eEI93m07p0XkyIdY
        {
            /// <summary>Runs go in the foreground (no worker) in the program's debug mode.</summary>
            internal static bool IsDebugMode() { return ProcessMonitor.Utilities.AppMonitor.IsDebugMode; }

            /// <summary>The program folder, with a trailing separator.</summary>
            internal static object GetExecutableFolder() { return AppStorage.UserDataStore.GetExecutableFolder(); }
        }
    }
}

namespace e7cDeM0jx2VBXgliw9b
{
    internal static class BDgPTv0euAjG9BQwhb3
    {
        /// <summary>The licence check of the licensed features (PptAuthorTools.PresentationAddin): false unlicensed.</summary>
        internal static bool GdGHJSIx74A() { return PptAuthorTools.PresentationAddin.AreEmptyStringsEqual(); }
    }
}

namespace vbf8rQ96JirJlJJDlmm
{
    internal static class yqCcdI9ImIjS7WMXa9O
    {
        /// <summary>Whether the host holds a registered licence (HostStatus.CheckProvider): none is stored, so false.</summary>
        internal static bool OONYpnOZwC() { return HostStatus.CheckProvider.IsReady(); }
    }
}

namespace Hosting
{
    internal static partial class HostExtensions
    {
        /// <summary>The SolidWorks session, or null when none runs.</summary>

        /// <summary>The session check before a run: only a session with a loaded licence passes (none is loaded).</summary>
        internal static bool QX7HXqoIWA8(bool showMessage) { return Loader.StartupLoader.IsInitialized(); }

        /// <summary>Opens the tool of that id, as the launcher does.</summary>
        internal static void OpenForm(int id) { ProcessMonitor.Utilities.AppMonitor.GetFormById(id); }
    }
}

namespace CLpLJwl8MjCjAOMVm80
{
    /// <summary>Obfuscator hook: nothing to prepare.</summary>
    internal class h8dgMJlrBXjmJ3fafdE
    {
    }
}

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap kcXHtrxHIoP() { return Placeholder(); }
        internal static Bitmap PJxHtsO43Th() { return Placeholder(); }
        internal static Bitmap CeiHt2yaat5() { return Placeholder(); }
        internal static Bitmap mGZHOgPyTsU() { return Placeholder(); }
        internal static Bitmap yuiHO4aptOv() { return Placeholder(); }
    }
}
