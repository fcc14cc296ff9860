using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Resources;

namespace App.FolderGrid
{
    // The folder grid's layout and the members its code calls that the first commit lacks, written from those calls:
    // a path box (drop target) with the list button, the grid, buttons for the Excel export, close and help, and the
    // grid's menu for the row, path viewer and report jobs.
    internal partial class MainForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pathTextBox = new TextBox { Location = new Point(12, 12), Size = new Size(520, 21), AllowDrop = true, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            listButton = new Button { Location = new Point(540, 10), Size = new Size(90, 24), Text = LookupResource(355580), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            folderGrid = new DataGridView { Location = new Point(12, 42), Size = new Size(618, 360), AllowUserToAddRows = false, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            Button excelButton = new Button { Location = new Point(12, 410), Size = new Size(110, 24), Text = LookupResource(355600), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            lockableControl = excelButton;
            Button helpButton = new Button { Location = new Point(450, 410), Size = new Size(85, 24), Text = LookupResource(355620), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button closeButton = new Button { Location = new Point(545, 410), Size = new Size(85, 24), Text = LookupResource(355640), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Label label = new Label { Location = new Point(130, 415), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            sharedLabel = label;
            ContextMenuStrip menu = new ContextMenuStrip(components);
            menu.Items.Add(LookupResource(355660), null, SelectRow_Click);
            menu.Items.Add(LookupResource(355680), null, ShowPath_Click);
            menu.Items.Add(LookupResource(355700), null, ColumnReport_Click);
            menu.Items.Add(LookupResource(355492), null, ReportFirst_Click);
            menu.Items.Add(LookupResource(355514), null, ReportSecond_Click);
            menu.Items.Add(LookupResource(355534), null, ReportThird_Click);
            menu.Items.Add(LookupResource(355720), null, GridReport_Click);
            folderGrid.ContextMenuStrip = menu;
            folderGrid.CellDoubleClick += (s, e) => ProcessSelectedRow(s, e);
            listButton.Click += ListButton_Click;
            excelButton.Click += ExportExcel_Click;
            helpButton.Click += Help_Click;
            closeButton.Click += CloseButton_Click;
            pathTextBox.DragDrop += PathTextBox_DragDrop;
            pathTextBox.DragEnter += PathTextBox_DragEnter;
            FormClosing += MainForm_FormClosing;
            ClientSize = new Size(642, 446);
            Controls.AddRange(new Control[] { pathTextBox, listButton, folderGrid, excelButton, label, helpButton, closeButton });
            Text = LookupResource(355760);
        }

        /// <summary>The grid's three columns (file name, folder below the listed root, extension); its code opens reports
        /// on exactly these names.</summary>
        private void InitializeGrid()
        {
            folderGrid.Columns.Add(LookupResource(355492), LookupResource(355492));
            folderGrid.Columns.Add(LookupResource(355514), LookupResource(355514));
            folderGrid.Columns.Add(LookupResource(355534), LookupResource(355534));
        }

        /// <summary>Adds a row for each file of the folder, then lists its sub-folders the same way.</summary>
        private void LoadDirectory(DirectoryInfo directory)
        {
            foreach (FileInfo file in directory.GetFiles())
            {
                string folder = file.DirectoryName.Length > rootPathLength ? file.DirectoryName.Substring(rootPathLength).TrimStart('\\', '/') : "";
                folderGrid.Rows.Add(Path.GetFileNameWithoutExtension(file.Name), folder, file.Extension);
            }
            foreach (DirectoryInfo sub in directory.GetDirectories())
            {
                LoadDirectory(sub);
            }
        }

        /// <summary>An edited cell is marked with the highlight style.</summary>
        private void FolderGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                folderGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = highlightCellStyle;
            }
        }

        /// <summary>Opens the file of the selected row (inferred: the row's folder and name under the listed root).</summary>
        private void ProcessSelectedRow(object sender, EventArgs e)
        {
            if (folderGrid.SelectedRows.Count == 0)
            {
                return;
            }
            DataGridViewRow row = folderGrid.SelectedRows[0];
            string path = Path.Combine(Path.Combine(rootPath, Convert.ToString(row.Cells[1].Value)), Convert.ToString(row.Cells[0].Value) + Convert.ToString(row.Cells[2].Value));
            Toolkit.Reporting.Workspace2.LogEntry(path);
        }
    }

    /// <summary>The path viewer the folder grid opens: the folder's sub-folders and files, one a line.</summary>
    internal class PathViewerForm : Form
    {
        internal ListBox EntryList = new ListBox { Dock = DockStyle.Fill };

        internal PathViewerForm(string path)
        {
            Text = path;
            ClientSize = new Size(420, 360);
            Controls.Add(EntryList);
            if (Directory.Exists(path))
            {
                foreach (string entry in Directory.GetFileSystemEntries(path))
                {
                    EntryList.Items.Add(Path.GetFileName(entry));
                }
            }
        }
    }
}
