using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FileExplorer
{
    // The form's layout and its row members, written from the fields, handlers and helper wrappers of
    // MainForm.cs (the designer part and these members are not among the files). The grid lists the
    // files (primary option) and subfolders (secondary option) of the chosen folder; the name and folder
    // columns are editable and an edit renames or moves the file or folder on disk, each move logged.
    partial class MainForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            folderTextBox = new TextBox();
            loadButton = new Button();
            applyButton = new Button();
            primaryOptionCheckBox = new CheckBox();
            secondaryOptionCheckBox = new CheckBox();
            fileGrid = new DataGridView();
            formItem01 = new Label();
            formItem02 = new ContextMenuStrip((System.ComponentModel.IContainer) components);
            formItem03 = new ToolStripMenuItem();
            formItem04 = new ToolStripMenuItem();
            formItem05 = new ToolStripMenuItem();
            formItem06 = new ToolStripMenuItem();
            formItem07 = new ToolStripMenuItem();
            formItem08 = new Button();
            formItem09 = new Button();
            formItem10 = new Button();
            formItem11 = new Button();
            SuspendLayout();

            TextBox folderBox = (TextBox) folderTextBox;
            folderBox.AllowDrop = true;
            folderBox.Location = new Point(12, 12);
            folderBox.Name = "folderTextBox";
            folderBox.Size = new Size(520, 20);
            folderBox.DragEnter += Control_DragEnter;
            folderBox.DragDrop += Control_DragDrop;

            Button load = (Button) loadButton;
            load.Location = new Point(540, 10);
            load.Name = "loadButton";
            load.Size = new Size(75, 23);
            load.Text = (string) textEntry01;
            load.Click += LoadButton_Click;

            CheckBox primary = (CheckBox) primaryOptionCheckBox;
            primary.AutoSize = true;
            primary.Checked = true;
            primary.Location = new Point(12, 40);
            primary.Name = "primaryOptionCheckBox";
            primary.Text = (string) textEntry02;

            CheckBox secondary = (CheckBox) secondaryOptionCheckBox;
            secondary.AutoSize = true;
            secondary.Location = new Point(160, 40);
            secondary.Name = "secondaryOptionCheckBox";
            secondary.Text = (string) textEntry03;

            Button export = (Button) applyButton;
            export.Location = new Point(300, 36);
            export.Name = "applyButton";
            export.Size = new Size(75, 23);
            export.Text = (string) textEntry04;
            export.Click += ExportButton_Click;

            Button report = (Button) formItem08;
            report.Location = new Point(380, 36);
            report.Name = "reportButton";
            report.Size = new Size(75, 23);
            report.Text = (string) textEntry05;
            report.Click += ReportButton_Click;

            Button settings = (Button) formItem09;
            settings.Location = new Point(460, 36);
            settings.Name = "openDialogButton";
            settings.Size = new Size(75, 23);
            settings.Text = (string) textEntry06;
            settings.Click += OpenDialogButton_Click;

            Button linked = (Button) formItem10;
            linked.Location = new Point(540, 36);
            linked.Name = "openLinkedButton";
            linked.Size = new Size(75, 23);
            linked.Text = (string) textEntry07;
            linked.Click += OpenLinkedForm_Click;

            Button windowState = (Button) formItem11;
            windowState.Location = new Point(620, 10);
            windowState.Name = "windowStateButton";
            windowState.Size = new Size(40, 23);
            windowState.Text = (string) textEntry08;
            windowState.Click += WindowStateButton_Click;

            ToolStripMenuItem selectRow = (ToolStripMenuItem) formItem03;
            selectRow.Name = "selectRowItem";
            selectRow.Text = (string) textEntry09;
            selectRow.Click += SelectRow_Click;
            ToolStripMenuItem columnSettings = (ToolStripMenuItem) formItem04;
            columnSettings.Name = "columnSettingsItem";
            columnSettings.Text = (string) textEntry10;
            columnSettings.Click += ColumnSettings_Click;
            ToolStripMenuItem primarySettings = (ToolStripMenuItem) formItem05;
            primarySettings.Name = "primaryColumnItem";
            primarySettings.Text = (string) textEntry11;
            primarySettings.Click += PrimaryColumnSettings_Click;
            ToolStripMenuItem secondarySettings = (ToolStripMenuItem) formItem06;
            secondarySettings.Name = "secondaryColumnItem";
            secondarySettings.Text = (string) textEntry12;
            secondarySettings.Click += SecondaryColumnSettings_Click;
            ToolStripMenuItem tertiarySettings = (ToolStripMenuItem) formItem07;
            tertiarySettings.Name = "tertiaryColumnItem";
            tertiarySettings.Text = (string) textEntry13;
            tertiarySettings.Click += TertiaryColumnSettings_Click;
            ((ContextMenuStrip) formItem02).Items.AddRange(new ToolStripItem[] { selectRow, columnSettings, primarySettings, secondarySettings, tertiarySettings });

            DataGridView grid = (DataGridView) fileGrid;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AllowDrop = true;
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.BackgroundColor = Color.White;
            grid.ContextMenuStrip = (ContextMenuStrip) formItem02;
            grid.Location = new Point(12, 66);
            grid.Name = "fileGrid";
            grid.Size = new Size(648, 360);
            grid.Columns.AddRange(new DataGridViewColumn[]
            {
                MakeColumn("pathColumn", (string) textEntry14, true),
                MakeColumn((string) LookupString(331692), (string) textEntry15, false),
                MakeColumn((string) LookupString(331714), (string) textEntry16, false),
                MakeColumn((string) LookupString(331734), (string) textEntry17, true)
            });
            grid.DataError += Grid_DataError;
            grid.SelectionChanged += SelectionChangedHandler;
            grid.DragEnter += Control_DragEnter;
            grid.DragDrop += Control_DragDrop;

            Label status = (Label) formItem01;
            status.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            status.Location = new Point(12, 432);
            status.Name = "statusLabel";
            status.Size = new Size(648, 18);

            ClientSize = new Size(672, 456);
            Controls.Add(folderBox);
            Controls.Add(load);
            Controls.Add(primary);
            Controls.Add(secondary);
            Controls.Add(export);
            Controls.Add(report);
            Controls.Add(settings);
            Controls.Add(linked);
            Controls.Add(windowState);
            Controls.Add(grid);
            Controls.Add(status);
            Name = "MainForm";
            FormClosing += MainForm_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }

        private static DataGridViewColumn MakeColumn(string name, string header, bool readOnly)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = name;
            column.HeaderText = header;
            column.ReadOnly = readOnly;
            column.Width = 150;
            return column;
        }

        /// <summary>Lists the folder's subfolders (secondary option) and files (primary option), going down every subfolder.</summary>
        private void AddFolderRows(DirectoryInfo directory)
        {
            foreach (DirectoryInfo child in directory.GetDirectories())
            {
                if ((secondaryOptionCheckBox as CheckBox).Checked)
                {
                    AddRow(child, child.Name, "");
                }
                AddFolderRows(child);
            }
            if ((primaryOptionCheckBox as CheckBox).Checked)
            {
                foreach (FileInfo file in directory.GetFiles())
                {
                    AddFileRow(directory, file);
                }
            }
        }

        /// <summary>One row per file: its path under the listed folder, its name without and its extension.</summary>
        private void AddFileRow(DirectoryInfo directory, FileInfo file)
        {
            AddRow(file, Path.GetFileNameWithoutExtension(file.Name), file.Extension);
        }

        private void AddRow(FileSystemInfo item, string name, string extension)
        {
            DataGridView grid = (DataGridView) fileGrid;
            int index = grid.Rows.Add();
            DataGridViewRow row = grid.Rows[index];
            string relative = item.FullName.StartsWith((string) currentFolder) ? item.FullName.Substring(currentFolderLength) : item.FullName;
            row.Tag = item.FullName;
            row.Cells[0].Value = relative;
            row.Cells[1].Value = name;
            row.Cells[2].Value = extension;
            row.Cells[3].Value = Path.GetDirectoryName(item.FullName);
            row.Cells[1].Style = (DataGridViewCellStyle) editableCellStyle;
            if (item is FileInfo)
            {
                row.Cells[2].Style = (DataGridViewCellStyle) editableCellStyle;
            }
            else
            {
                row.Cells[2].ReadOnly = true;
            }
        }

        /// <summary>
        /// An edited name or extension renames the row's file or folder in its own folder; the row then
        /// holds the new path and the move is appended to the log in the user data folder. A failed move
        /// puts the error on the cell and restores the old name.
        /// </summary>
        private void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || (e.ColumnIndex != 1 && e.ColumnIndex != 2))
            {
                return;
            }
            DataGridView grid = (DataGridView) fileGrid;
            DataGridViewRow row = grid.Rows[e.RowIndex];
            string oldPath = (string) row.Tag;
            string name = Convert.ToString(row.Cells[1].Value);
            string extension = Convert.ToString(row.Cells[2].Value);
            string newPath = Path.Combine(Path.GetDirectoryName(oldPath), name + extension);
            if (newPath == oldPath)
            {
                return;
            }
            try
            {
                if (Directory.Exists(oldPath))
                {
                    Directory.Move(oldPath, newPath);
                }
                else
                {
                    File.Move(oldPath, newPath);
                }
                row.Tag = newPath;
                row.Cells[e.ColumnIndex].ErrorText = "";
                grid.CellValueChanged -= OnGridCellValueChanged;
                row.Cells[0].Value = newPath.StartsWith((string) currentFolder) ? newPath.Substring(currentFolderLength) : newPath;
                grid.CellValueChanged += OnGridCellValueChanged;
                CompareItems(ConcatTwo(GetUserContext(), "rename.log"), string.Concat(GetNow().ToString("s"), " ", oldPath, " -> ", newPath, Environment.NewLine), GetUtf8Encoding());
            }
            catch (Exception ex)
            {
                grid.CellValueChanged -= OnGridCellValueChanged;
                row.Cells[1].Value = Path.GetFileNameWithoutExtension(oldPath);
                row.Cells[2].Value = Directory.Exists(oldPath) ? "" : Path.GetExtension(oldPath);
                grid.CellValueChanged += OnGridCellValueChanged;
                row.Cells[e.ColumnIndex].ErrorText = (string) GetErrorMessage(ex);
            }
        }

        /// <summary>Shows the full path of the first selected row below the grid.</summary>
        private void SelectionChangedHandler(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView) fileGrid;
            DataGridViewRow row = grid.SelectedRows.Count > 0 ? grid.SelectedRows[0] : (grid.SelectedCells.Count > 0 ? grid.Rows[grid.SelectedCells[0].RowIndex] : null);
            (formItem01 as Label).Text = row == null ? "" : (string) row.Tag;
        }
    }
}
