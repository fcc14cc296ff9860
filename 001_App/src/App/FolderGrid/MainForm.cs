using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AppHelpers;
using ExcelExport;
using GridForms;
using ReportForm = App.ColumnSettings.ColumnSettingsForm;
using Resources;
using Toolbar.Installer;

namespace App.FolderGrid
{
    internal partial class MainForm : Form
    {
        private string resourceText01 = LookupResource(355696);
        private string resourceText02 = LookupResource(355828);
        private string resourceText03 = LookupResource(355880);
        private string resourceText04 = LookupResource(18026);
        private string resourceText05 = LookupResource(355948);
        private string resourceText06 = LookupResource(356016);
        private string resourceText07 = LookupResource(356084);
        private string resourceText08 = LookupResource(356152);
        private string resourceText09 = LookupResource(53974);
        private string resourceText10 = LookupResource(53922);
        private string resourceText11 = LookupResource(356220);
        private string resourceText12 = LookupResource(356288);
        private string resourceText13 = LookupResource(168844);
        private string resourceText14 = LookupResource(70688);
        private string resourceText15 = LookupResource(356340);
        private string resourceText16 = LookupResource(307120);
        private string resourceText17 = LookupResource(319154);
        private string resourceText18 = LookupResource(356408);
        private string resourceText19 = LookupResource(356436);
        private string resourceText20 = LookupResource(356488);
        private string resourceText21 = LookupResource(356540);
        private string resourceText22 = LookupResource(356592);
        private string resourceText23 = LookupResource(356644);
        private IContainer components;
        private TextBox pathTextBox;
        private Control lockableControl;
        private DataGridView folderGrid;
        private object component01;
        private object component02;
        internal object sharedLabel;
        private object component03;
        private object component04;
        private object component05;
        private object component06;
        private object component07;
        private object component08;
        private object component09;
        private object component10;
        private Button listButton;
        private object component11;
        private object component12;
        private object component13;
        private object component14;
        private object component15;
        private object component16;
        private object component17;
        private object component18;
        private object component19;
        private object component20;
        private object component21;
        private object component22;
        private object component23;
        private object component24;
        private object component25;
        private string resourceText24 = LookupResource(356696);
        private string resourceText25 = LookupResource(357084);
        private string resourceText26 = LookupResource(357600);
        private string resourceText27 = LookupResource(357692);
        private string resourceText28 = LookupResource(357760);
        private string resourceText29 = LookupResource(357828);
        private string resourceText30 = LookupResource(39976);
        private string resourceText31 = LookupResource(357896);
        private string resourceText32 = LookupResource(357948);
        private string resourceText33 = LookupResource(358016);
        private string resourceText34 = LookupResource(358084);
        private string resourceText35 = LookupResource(358136);
        private string resourceText36 = LookupResource(38610);
        private string resourceText37 = LookupResource(358188);
        private string resourceText38 = LookupResource(358216);
        private DataGridViewCellStyle highlightCellStyle;
        private string rootPath = "";
        private int rootPathLength;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal MainForm()
        {
            // ApplySetupState reads controls created by InitializeComponent, so it has to run
            // after it.
            InitializeComponent();
            InitializeGrid();
            ApplySetupState();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            ShellHelper.SetTopMost(FindForm(), true);
        }

        private void ApplySetupState()
        {
            // The two controls are disabled only when this check returns false, and nothing in
            // this form enables them again.
            if (!SetupHelper.Xuv9Zy7AJx8())
            {
                lockableControl.Enabled = false;
                listButton.Enabled = false;
            }
            // The highlight style is built whatever the setup result.
            highlightCellStyle = new DataGridViewCellStyle();
            highlightCellStyle.BackColor = Color.FromArgb(247, 241, 170);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void ListButton_Click(object sender, EventArgs e)
        {
            // A path box that names no folder (empty, malformed or missing) lists nothing, as a drop
            // of no folder does: the grid, its handler and the listed root stay as they were.
            if (!Directory.Exists(pathTextBox.Text))
            {
                return;
            }
            folderGrid.Rows.Clear();
            // Removing the handler twice detaches up to two earlier subscriptions, and removing
            // one that is not attached does nothing, so after the += below exactly one
            // subscription remains.
            folderGrid.CellValueChanged -= new DataGridViewCellEventHandler(FolderGrid_CellValueChanged);
            folderGrid.CellValueChanged -= new DataGridViewCellEventHandler(FolderGrid_CellValueChanged);
            rootPath = pathTextBox.Text;
            // This is the length of the text as typed; for C:\Temp it is 7.
            rootPathLength = rootPath.Length;
            DirectoryInfo directory = new DirectoryInfo(pathTextBox.Text);
            LoadDirectory(directory);
            // The handler is reattached only after LoadDirectory has filled the grid, so rows
            // added while listing do not reach FolderGrid_CellValueChanged; later cell edits do.
            folderGrid.CellValueChanged += new DataGridViewCellEventHandler(FolderGrid_CellValueChanged);
        }

        private void ExportExcel_Click(object sender, EventArgs e)
        {
            ExcelExporter exporter = new ExcelExporter();
            exporter.ExportGridToExcel(folderGrid, true, false, "", false);
        }

        private void SelectRow_Click(object sender, EventArgs e)
        {
            if (folderGrid.SelectedCells.Count == 0)
            {
                return;
            }
            DataGridViewCell cell = folderGrid.SelectedCells[0];
            DataGridViewRow row = folderGrid.Rows[cell.RowIndex];
            // The selection is cleared so that only the row of the first selected cell stays
            // selected when ProcessSelectedRow runs.
            folderGrid.ClearSelection();
            row.Selected = true;
            ProcessSelectedRow(null, null);
        }

        private void ShowPath_Click(object sender, EventArgs e)
        {
            // This uses the current path box text, which may differ from the folder last listed if
            // the box was edited afterwards.
            PathViewerForm viewer = new PathViewerForm(pathTextBox.Text);
            viewer.Show();
        }

        private void ColumnReport_Click(object sender, EventArgs e)
        {
            if (folderGrid.SelectedCells.Count == 0)
            {
                return;
            }
            DataGridViewCell cell = folderGrid.SelectedCells[0];
            DataGridViewColumn column = folderGrid.Columns[cell.ColumnIndex];
            string columnName = column.Name;
            // Only these three columns open a report; a cell in any other column does nothing.
            if (columnName == LookupResource(355492) || columnName == LookupResource(355514) || columnName == LookupResource(355534))
            {
                ReportForm report = new ReportForm(folderGrid, columnName);
                // The report column is fixed by this form, so the target picker is hidden.
                ((Control)report.columnComboBox).Visible = false;
                report.Show();
            }
        }

        private void ReportFirst_Click(object sender, EventArgs e)
        {
            ReportForm report = new ReportForm(folderGrid, LookupResource(355492));
            ((Control)report.columnComboBox).Visible = false;
            report.Show();
        }

        private void ReportThird_Click(object sender, EventArgs e)
        {
            ReportForm report = new ReportForm(folderGrid, LookupResource(355534));
            ((Control)report.columnComboBox).Visible = false;
            report.Show();
        }

        private void ReportSecond_Click(object sender, EventArgs e)
        {
            ReportForm report = new ReportForm(folderGrid, LookupResource(355514));
            ((Control)report.columnComboBox).Visible = false;
            report.Show();
        }

        private void Help_Click(object sender, EventArgs e)
        {
            ShellHelper.GetFormByIndex(41);
        }

        private void PathTextBox_DragDrop(object sender, DragEventArgs e)
        {
            // This resets the hand cursor set in PathTextBox_DragEnter.
            Cursor = Cursors.Default;
            string[] droppedPaths = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first dropped item that is an existing directory is used. Files are
            // skipped, and if nothing dropped is a directory the path box is left unchanged.
            foreach (string path in droppedPaths)
            {
                if (Directory.Exists(path))
                {
                    pathTextBox.Text = path;
                    // PerformClick raises Click only when the button can be selected, so while the
                    // list button is disabled a drop fills the path box but lists nothing.
                    listButton.PerformClick();
                    return;
                }
            }
        }

        private void PathTextBox_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-drop data is accepted, with no format conversion. For anything else Effect
            // stays None and the drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
                Cursor = Cursors.Hand;
            }
        }

        private void GridReport_Click(object sender, EventArgs e)
        {
            GridReportForm report = new GridReportForm(folderGrid);
            report.Show();
        }

        internal static string LookupResource(int id)
        {
            // A result that is not a string throws InvalidCastException; a null result is returned
            // as null.
            return ResourceLookup.GetString(id);
        }
    }
}
