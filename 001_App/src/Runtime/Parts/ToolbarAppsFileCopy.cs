// The dialogs ToolbarApp.FileCopyForm (the file copy/move grid) opens and no file holds; each is written as the plainest
// reading of its call and of the menu or button that reaches it (all inferred).
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SettingsDialogs
{
    /// <summary>Reached from the grid menu "open location": opens the folder of the current row's path.</summary>
    internal class GridSettingsDialog
    {
        internal string OpenedFolder;

        internal void VhJwlpFuIH(DataGridView grid)
        {
            if (grid.CurrentRow == null) return;
            string path = Convert.ToString(grid.CurrentRow.Cells["colPath"].Value);
            string folder = Directory.Exists(path) ? path : Path.GetDirectoryName(path);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) return;
            OpenedFolder = folder;
            try { Process.Start(folder); } catch (Exception) { }
        }
    }
}

namespace FilterDialogs
{
    /// <summary>The column buttons' dialog: the text typed is written into the named column of the selected rows
    /// (an edit the grid's own change handler then carries out).</summary>
    internal class FilterDialog : Form
    {
        private readonly DataGridView grid;
        private readonly string column;
        internal TextBox ValueBox;

        internal FilterDialog(DataGridView grid, string column)
        {
            this.grid = grid;
            this.column = column;
            Text = column;
            ClientSize = new Size(300, 64);
            StartPosition = FormStartPosition.CenterParent;
            ValueBox = new TextBox { Location = new Point(12, 12), Width = 276 };
            Button ok = new Button { Text = "OK", Location = new Point(213, 36) };
            ok.Click += (s, e) => { ApplyValue(ValueBox.Text); Close(); };
            Controls.AddRange(new Control[] { ValueBox, ok });
            AcceptButton = ok;
        }

        internal void ApplyValue(string value)
        {
            foreach (DataGridViewRow row in grid.SelectedRows)
                row.Cells[column].Value = value;
        }
    }
}

namespace DialogHost
{
    /// <summary>Shows the transfer folder's path (the grid menu's third item hands it in).</summary>
    internal class PathDialog : Form
    {
        internal PathDialog(string path)
        {
            Text = path;
            ClientSize = new Size(400, 40);
            Controls.Add(new TextBox { Text = path, ReadOnly = true, Dock = DockStyle.Top });
        }
    }
}

namespace ReportDialogs
{
    /// <summary>The form the "open the edit folder" link shows; nothing tells its content: an empty window.</summary>
    internal class AboutDialog : Form
    {
        internal AboutDialog()
        {
            Text = GetType().Name;
        }
    }
}
