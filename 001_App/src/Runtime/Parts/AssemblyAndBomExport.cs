// Members the BOM exporter (BomExporter.BomExportForm) calls that no file holds, written from its calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace App.ContextMenus
{
    /// <summary>
    /// The drop-down menu of a form's menu button: made with the form's key and the button, it hangs a
    /// ContextMenuStrip (named by the key) on the button and opens it under the button on a click.
    /// </summary>
    internal class ButtonContextMenu
    {
        internal ContextMenuStrip Menu;
        internal Button Button;

        internal ButtonContextMenu(string key, Button button)
        {
            Button = button;
            Menu = new ContextMenuStrip();
            Menu.Name = key;
            button.ContextMenuStrip = Menu;
            button.Click += (sender, e) => Menu.Show(button, 0, button.Height);
        }
    }
}

namespace App.Drawings
{
    internal partial class DrawingConfig
    {
        /// <summary>
        /// Takes the export's columns from the grid's rows (property name, column title; GridRecord.ReadRows
        /// keeps the rows with both): Items in row order, Names the property names. The column whose
        /// property name holds the first, second or third text of this config becomes StartIndex (the
        /// sheet's first header cell), EndIndex (the count column) or Cursor (the second header cell).
        /// </summary>
        internal void ReadFromGrid(DataGridView grid)
        {
            Items = GridRecords.GridRecord.ReadRows(grid);
            Names = new List<string>();
            StartIndex = -1;
            EndIndex = -1;
            Cursor = -1;
            for (int i = 0; i < Items.Count; i++)
            {
                string name = (string)Items[i].Key;
                Names.Add(name);
                if (IndexOfText(name, firstText) != -1)
                    StartIndex = i;
                else if (IndexOfText(name, secondText) != -1)
                    EndIndex = i;
                else if (IndexOfText(name, thirdText) != -1)
                    Cursor = i;
            }
        }
    }
}

namespace UiHelpers
{
    internal partial class ControlHelper
    {
        /// <summary>
        /// Fills the grid from a text file of tab-separated rows (a missing file leaves the grid as it is),
        /// keeps the path in the grid's Tag for SaveGridFile and shows it in the file label.
        /// </summary>
        internal static void LoadGridFile(object grid, object fileLabel, object path)
        {
            DataGridView view = (DataGridView)grid;
            view.Tag = path;
            if (fileLabel != null)
                ((Control)fileLabel).Text = (string)path;
            if (!File.Exists((string)path))
                return;
            view.Rows.Clear();
            foreach (string line in File.ReadAllLines((string)path, Encoding.UTF8))
            {
                if (line.Trim().Length == 0)
                    continue;
                string[] cells = line.Split('\t');
                int index = view.Rows.Add();
                for (int i = 0; i < cells.Length && i < view.Columns.Count; i++)
                    view.Rows[index].Cells[i].Value = cells[i];
            }
        }

        /// <summary>Writes the grid's rows to the file LoadGridFile read (tab-separated) and hides the apply control.</summary>
        internal static void SaveGridFile(object grid, object applyControl)
        {
            DataGridView view = (DataGridView)grid;
            view.EndEdit();
            string path = view.Tag as string;
            if (string.IsNullOrEmpty(path))
                return;
            List<string> lines = new List<string>();
            foreach (DataGridViewRow row in view.Rows)
            {
                if (row.IsNewRow)
                    continue;
                string[] cells = new string[view.Columns.Count];
                for (int i = 0; i < cells.Length; i++)
                    cells[i] = Convert.ToString(row.Cells[i].Value);
                lines.Add(string.Join("\t", cells));
            }
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
            if (applyControl != null)
                ((Control)applyControl).Visible = false;
        }
    }
}

namespace PptAuthorTools
{
    internal static partial class PresentationAddin
    {
        /// <summary>Whether the model is an assembly document (type 2), the only one whose root component the BOM walk can read.</summary>
        internal static bool IsAssembly(object model)
        {
            SolidWorks.Interop.sldworks.IModelDoc2 document = model as SolidWorks.Interop.sldworks.IModelDoc2;
            return document != null && document.GetType() == 2;
        }
    }
}

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        internal static Bitmap hQobpP4kKEs() { return Placeholder(); }
        internal static Bitmap w4lbqk89xSb() { return Placeholder(); }
    }
}

namespace Telemetry
{
    /// <summary>The sample a note clean-up is given (ModelDocumentHelpers.DocumentHelper.RemoveOverlappingNotes); it reads nothing from it.</summary>
    internal partial class SampleRecord
    {
    }
}

namespace SolidWorksNotes
{
    internal partial class NoteItem
    {
        /// <summary>A note left out of a listing that skips excluded notes (ModelDocumentHelpers.DocumentHelper); none is by default.</summary>
        internal bool IsExcluded;
    }
}
