using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PptToolbarConfig
{
    // The form's members that its handlers call and the first commit lacks, written from those handlers and the layout:
    // the button refresh (marks the clicked file button as the shown one, as the layout colours btnFindPPT, and fills the
    // grid from the chosen file, or the built-in list) and the grid menu's two browse items (a file, a folder) that write
    // into the selected cell.
    internal partial class ToolbarConfigForm
    {
        /// <summary>
        /// Colours the given button as the current one and the other file buttons white, shows the file in use, and
        /// fills the grid's four columns from BuildDataTable by column name.
        /// </summary>
        private void RefreshButtonState(Button button)
        {
            foreach (Button other in new[] { btnFindPPT, btnStlPath, btnCopyPath })
            {
                other.BackColor = other == button ? Color.FromArgb(255, 222, 222) : Color.White;
            }
            lblPath.Text = dataFilePath;
            DataTable table = BuildDataTable();
            dgvList.Rows.Clear();
            foreach (DataRow row in table.Rows)
            {
                int index = dgvList.Rows.Add();
                foreach (DataGridViewColumn column in dgvList.Columns)
                {
                    if (table.Columns.Contains(column.Name))
                    {
                        dgvList.Rows[index].Cells[column.Index].Value = row[column.Name] == DBNull.Value ? "" : row[column.Name];
                    }
                }
            }
        }

        private void tmi_gv_1_Click(object sender, EventArgs e)
        {
            if (dgvList.SelectedCells.Count == 0)
            {
                return;
            }
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    dgvList.SelectedCells[0].Value = dialog.FileName;
                }
            }
        }

        private void tmi_gv_2_Click(object sender, EventArgs e)
        {
            if (dgvList.SelectedCells.Count == 0)
            {
                return;
            }
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    dgvList.SelectedCells[0].Value = dialog.SelectedPath;
                }
            }
        }
    }
}
