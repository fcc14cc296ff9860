using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace App.GridHelpers
{
    // Members the other pieces of GridHelper call that no piece holds, written from their callers.
    internal partial class GridHelper
    {
        /// <summary>
        /// The column named name, else the first whose header text is name, else fallback.
        /// </summary>
        internal static DataGridViewColumn FindColumnCore(ref DataGridView grid, object name, DataGridViewColumn fallback)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.Name == (string)name)
                {
                    return column;
                }
            }
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.HeaderText == (string)name)
                {
                    return column;
                }
            }
            return fallback;
        }

        /// <summary>
        /// Row indexes of the whole grid, or of the selection: whole selected rows, else the rows of the
        /// selected cells (each row once). Hidden rows are left out unless includeHidden; sorted gives
        /// them in ascending order.
        /// </summary>
        internal static List<int> CollectRowIndexes(bool selectedOnly, bool includeHidden, bool sorted, ref DataGridView grid)
        {
            List<int> indexes = new List<int>();
            if (!selectedOnly)
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    indexes.Add(row.Index);
                }
            }
            else if (grid.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in grid.SelectedRows)
                {
                    indexes.Add(row.Index);
                }
            }
            else
            {
                foreach (DataGridViewCell cell in grid.SelectedCells)
                {
                    if (!indexes.Contains(cell.RowIndex))
                    {
                        indexes.Add(cell.RowIndex);
                    }
                }
            }
            if (!includeHidden)
            {
                DataGridViewRowCollection rows = grid.Rows;
                indexes.RemoveAll(index => !rows[index].Visible);
            }
            if (sorted)
            {
                indexes.Sort();
            }
            return indexes;
        }

        /// <summary>The index, but no further than last.</summary>
        internal static int LimitIndex(int last, int index)
        {
            return Math.Min(last, index);
        }

        /// <summary>
        /// Pastes the clipboard text (lines of tab-separated values, as a copy from a grid gives) from the
        /// first selected cell on. An unbound grid gets rows added for lines past its end; values past the
        /// last column are dropped, read-only cells are left as they are.
        /// </summary>
        internal static void PasteFromClipboard(ref DataGridView grid)
        {
            if (!Clipboard.ContainsText())
            {
                return;
            }
            string[] lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            int startRow = 0;
            int startColumn = 0;
            if (grid.SelectedCells.Count > 0)
            {
                startRow = int.MaxValue;
                startColumn = int.MaxValue;
                foreach (DataGridViewCell cell in grid.SelectedCells)
                {
                    startRow = Math.Min(startRow, cell.RowIndex);
                    startColumn = Math.Min(startColumn, cell.ColumnIndex);
                }
            }
            for (int i = 0; i < lines.Length; i++)
            {
                int rowIndex = startRow + i;
                int rowCount = grid.Rows.Count - (grid.AllowUserToAddRows ? 1 : 0);
                if (rowIndex >= rowCount)
                {
                    if (grid.DataSource != null)
                    {
                        break;
                    }
                    rowIndex = grid.Rows.Add();
                }
                string[] values = lines[i].Split('\t');
                for (int j = 0; j < values.Length && startColumn + j < grid.Columns.Count; j++)
                {
                    DataGridViewCell cell = grid.Rows[rowIndex].Cells[startColumn + j];
                    if (!cell.ReadOnly)
                    {
                        EyskfaKdD5(cell, values[j]);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the table in the grid: bound as its data source when show is set, else its rows are added
        /// to the grid's own rows (the grid takes the table's columns when it has none).
        /// </summary>
        internal bool FillGridFromTable(ref DataGridView grid, DataTable table, bool show)
        {
            if (show)
            {
                grid.DataSource = table;
                return true;
            }
            if (grid.Columns.Count == 0)
            {
                foreach (DataColumn column in table.Columns)
                {
                    grid.Columns.Add(column.ColumnName, column.ColumnName);
                }
            }
            foreach (DataRow row in table.Rows)
            {
                BuildRowText(row.ItemArray, grid);
            }
            return true;
        }

        /// <summary>Writes value into the cell and gives back the text written.</summary>
        internal static string EyskfaKdD5(object cell, object value)
        {
            SetCellValue(cell, value);
            return value == null ? "" : value.ToString();
        }
    }
}
