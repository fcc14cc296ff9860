/*
 * Compares one column's current value with the value recorded before its last change, for chosen
 * rows of a caller's grid, and can strip those records. The constructor fills one target row per
 * index in list order and reads the old value from the cell's tooltip after a marker text.
 * rowIndexes, sourceGrid and columnName are kept so that clearChangeNotes revisits the same cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GridStyling;
using ProcessMonitor.Utilities;
using SettingsPersistence;

namespace GridRowCopy
{
    internal partial class RowCopyForm : Form
    {
        List<int> rowIndexes;
        DataGridView sourceGrid;
        string columnName = "";
        GridCellStyles cellStyles = new GridCellStyles();

        /// <summary>
        /// Only the grid's reference is stored, so tooltip edits in clearChangeNotes change the
        /// caller's grid.
        /// </summary>
        internal RowCopyForm(List<int> indexes, ref DataGridView grid, string column)
        {
            init();

            rowIndexes = indexes;
            sourceGrid = grid;
            columnName = column;

            // At least one row is added, so an empty index list still shows one blank row.
            targetGrid.Rows.Add(Math.Max(rowIndexes.Count, 1));
            targetGrid.Columns[0].HeaderText = targetGrid.Columns[0].HeaderText + " " + sourceGrid.Columns[column].HeaderText + StringResources.StringTable.GetString(41418);
            targetGrid.Columns[1].HeaderText = targetGrid.Columns[1].HeaderText + " " + sourceGrid.Columns[column].HeaderText + StringResources.StringTable.GetString(41418);

            int m = 0;
            foreach (int i in rowIndexes)
            {
                DataGridViewCell c = sourceGrid.Rows[i].Cells[columnName];
                targetGrid.Rows[m].Cells[0].Value = c.Value;
                targetGrid.Rows[m].Cells[1].Value = c.Value;

                string v0 = c.ToolTipText;
                if (v0.IndexOf("データ変更前データ：") != -1)
                {
                    // The text after the last marker becomes the old value, so a tooltip ending in
                    // the marker followed by 42 yields "42".
                    v0 = v0.Substring(v0.LastIndexOf("データ変更前データ："));
                    v0 = v0.Replace("データ変更前データ：", "");
                    targetGrid.Rows[m].Cells[1].Value = v0;
                }

                var t1 = targetGrid.Rows[m].Cells[0].Value;
                var t2 = targetGrid.Rows[m].Cells[1].Value;
                // Values are compared as strings, so 5 and "5" match, and a null on either side
                // leaves the default style.
                if (t1 != null && t2 != null && t1.ToString() != t2.ToString())
                {
                    targetGrid.Rows[m].Cells[1].Style = (DataGridViewCellStyle)cellStyles.ErrorStyle;
                }
                m++;
            }
        }

        private void RowCopyForm_Load(object sender, EventArgs e)
        {
            // This uses the same settings key as the save in clearChangeNotes.
            SettingsManager.RestoreWindowPosition(FindForm(), StringResources.StringTable.GetString(176072));
            AppMonitor.SetTopMost(FindForm(), true);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            clearChangeNotes();
        }

        private void clearChangeNotes()
        {
            foreach (int i in rowIndexes)
            {
                var cell = sourceGrid.Rows[i].Cells[columnName];
                String tip = cell.ToolTipText;
                if (tip.IndexOf("データ変更前データ：") != -1)
                {
                    // Removal starts at the first marker, so that marker and all text after it are
                    // dropped, and "note " followed by the marker and 42 becomes "note ".
                    cell.ToolTipText = tip.Remove(tip.IndexOf("データ変更前データ："));
                }
            }
            SettingsManager.SaveFormLocation(FindForm(), StringResources.StringTable.GetString(176072), false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
