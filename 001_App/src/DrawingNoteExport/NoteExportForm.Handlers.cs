using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace DrawingNoteExport
{
    internal partial class NoteExportForm
    {
        // The handlers InitializeComponent wires that are in no file, written from what the form does with its list and
        // grid: the find/replace table saved on closing is read back on loading; files come from the picker, a folder,
        // or a drop; the list is cleared or its selection removed.

        private void NoteExportForm_Load(object sender, EventArgs e)
        {
            DataTable table = (DataTable)TreeXmlExport.TreeExportHelper.LoadTable((string)GetAppContext() + Localization.StringTable.GetString(41310), false);
            if (table == null)
            {
                return;
            }
            foreach (DataRow row in table.Rows)
            {
                replaceGrid.Rows.Add(row[0].ToString(), table.Columns.Count > 1 ? row[1].ToString() : "");
            }
        }

        private void selectFilesMenuItem_Click(object sender, EventArgs e)
        {
            AddDrawings(FileTools.FileHelper.YkabohZaggB("", "", true, true, ""));
        }

        private void selectFolderMenuItem_Click(object sender, EventArgs e)
        {
            FileLocationBrowser.FileLocationBrowserForm dialog = new FileLocationBrowser.FileLocationBrowserForm(true);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                AddDrawings(new[] { (string)dialog.SelectedPath });
            }
        }

        private void fileListBox_DragDrop(object sender, DragEventArgs e)
        {
            this.Cursor = Cursors.Default;
            AddDrawings((string[])e.Data.GetData(DataFormats.FileDrop));
        }

        private void clearMenuItem_Click(object sender, EventArgs e)
        {
            fileListBox.Items.Clear();
        }

        private void removeMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = fileListBox.SelectedIndices.Count - 1; i >= 0; i--)
            {
                fileListBox.Items.RemoveAt(fileListBox.SelectedIndices[i]);
            }
        }

        private void settingsMenuItem_Click(object sender, EventArgs e)
        {
            // What this item opened is in no file.
        }

        /// <summary>Adds each file once, and for a folder the drawings directly in it; a null list adds nothing.</summary>
        private void AddDrawings(System.Collections.Generic.IEnumerable<string> paths)
        {
            if (paths == null)
            {
                return;
            }
            foreach (string path in paths)
            {
                string[] files = Directory.Exists(path) ? Directory.GetFiles(path, "*.slddrw") : File.Exists(path) ? new[] { path } : new string[0];
                foreach (string file in files)
                {
                    if (!fileListBox.Items.Contains(file))
                    {
                        fileListBox.Items.Add(file);
                    }
                }
            }
        }
    }
}
