/*
 * Finds grid rows whose cell in a given column matches a value, moves grid data to and from
 * DataSet files, scrolls to a row, measures a grid's size and writes cell values. FindMatchingRow
 * keeps its position in the shared static DefaultIndex, so a run of lookups moves forward from the
 * last match. ImportSelectedCell gets a file name from the grid's Tag and a prompt, then calls
 * ImportFromFile. That method exports the grid into a one-table DataSet and passes it to
 * InvokeWithFlag. ImportByName calls LoadTableIntoGrid, which reads a DataSet from the file and
 * fills the grid from one of its tables.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace App.GridHelpers
{
    internal partial class GridHelper
    {

        /// <summary>
        /// Returns null if the column is missing or no row matches. A match means StringEquals
        /// holds between the cell's text and value. When a call's value is in the row after the
        /// previous match, the first check succeeds at once.
        /// </summary>
        internal static DataGridViewRow FindMatchingRow(object column, object value, ref DataGridView grid)
        {
            if (!ColumnExists(GetColumns(grid), column))
            {
                return null;
            }

            var columnIndex = GetBandIndex(GetColumnByName(GetColumns(grid), column));
            // Only the row at DefaultIndex is tried here. A negative or out-of-range index goes
            // straight to the scan.
            if (DefaultIndex >= 0 && GetRowCount(GetGridRows(grid)) > DefaultIndex)
            {
                var row = (DataGridViewRow)GetRowAt(GetGridRows(grid), DefaultIndex);
                if (row != null
                    && GetCellValue(GetCellAt(GetRowCells(row), columnIndex)) != null
                    && StringEquals(GetCellValue(GetCellAt(GetRowCells(row), columnIndex)).ToString(), value))
                {
                    // Moves to the next row, so the following call tries that row first.
                    DefaultIndex++;
                    return row;
                }
            }

            // When the remembered row misses, scanning goes on from it and wraps round to the top,
            // so the next match below wins. Rows with a null cell in the column never match.
            var rowCount = GetRowCount(GetGridRows(grid));
            for (var offset = 0; offset < rowCount; offset++)
            {
                // For example, with 5 rows and DefaultIndex 3, offsets 0 to 4 visit rows 3, 4, 0,
                // 1, 2. A negative index starts at row 0. An empty grid never enters the loop, so
                // the modulo never divides by zero.
                var candidate = (DataGridViewRow)GetRowAt(GetGridRows(grid), (Math.Max(DefaultIndex, 0) + offset) % rowCount);
                if (candidate == null)
                {
                    continue;
                }
                if (GetCellValue(GetCellAt(GetRowCells(candidate), columnIndex)) == null)
                {
                    continue;
                }
                if (!StringEquals(GetCellValue(GetCellAt(GetRowCells(candidate), columnIndex)).ToString(), value))
                {
                    continue;
                }
                // Points one past the matched row's index, wherever the scan found it.
                DefaultIndex = GetBandIndex(candidate) + 1;
                return candidate;
            }
            return null;
        }

        /// <summary>
        /// Name and kind are filled only when the Tag unwraps to exactly one item and that item's
        /// third part, lower-cased, equals resource string 4154. Otherwise the prompt gets empty
        /// strings. An empty file name from the prompt returns false.
        /// </summary>
        internal bool ImportSelectedCell(ref DataGridView grid)
        {
            var name = "";
            var kind = "";

            if (GetControlTag(grid) != null)
            {
                var tag = GetControlTag(grid).ToString();
                if (GetWrappedCount(tag) == 1)
                {
                    var parts = (string[])GetWrappedObject(tag);
                    if (StringEquals(ToLowerText(parts[2]), GetResourceString(4154)))
                    {
                        name = parts[1];
                        kind = parts[0];
                    }
                }
            }

            var fileName = (string)DispatchSevenArgs("", name, GetResourceString(4154), "", kind, -1, -1);
            if (GetStringLength(fileName) > 0)
            {
                // An empty table name makes ImportFromFile name the table from resource string
                // 4166.
                return this.ImportFromFile(ref grid, fileName, "");
            }
            return false;
        }

        /// <summary>
        /// The grid is exported with true as ExportDataTable's flag, and the table is named and
        /// wrapped in a new DataSet. InvokeWithFlag's result is returned. Any exception is reported
        /// through ForwardError with its message and gives false.
        /// </summary>
        internal bool ImportFromFile(ref DataGridView grid, string fileName, string tableName)
        {
            try
            {
                DataSet dataSet = new DataSet();
                DataTable table = this.ExportDataTable(grid, true);
                if (StringEquals(tableName, "")) tableName = GetResourceString(4166);
                SetTableName(table, tableName);
                AddDataTable(GetDataSetTables(dataSet), table);
                return InvokeWithFlag(fileName, dataSet, false);
            }
            catch (Exception ex)
            {
                ForwardError(GetExceptionMessage(ex));

                return false;
            }
        }

        internal bool ImportByName(ref DataGridView grid, bool flag)
        {
            string fileName = (string)ResolveThreeArgs("", GetResourceString(4154), "");
            // The && short-circuits, so no load is tried when the name is empty.
            return GetStringLength(fileName) > 0 && LoadTableIntoGrid(ref grid, fileName, "", flag);
        }

        /// <summary>
        /// Returns false if the file is absent, the resolved DataSet is null, it has no tables, or
        /// the named table is missing. The Tag is set to the file name once the set has a table,
        /// even if the named lookup then fails. An empty table name picks the first table.
        /// </summary>
        internal bool LoadTableIntoGrid(ref DataGridView grid, string fileName, string tableName, bool flag)
        {
            if (FileExists(fileName))
            {
                var dataSet = (DataSet)ResolveSingle(fileName);
                if (dataSet != null)
                {
                    if (GetInternalCollectionCount(GetDataSetTables(dataSet)) > 0)
                    {
                        SetControlTag(grid, fileName);
                        if (StringEquals(tableName, ""))
                        {
                            tableName = (string)GetTableName(GetTableAt(GetDataSetTables(dataSet), 0));
                        }
                        if (ContainsTableName(GetDataSetTables(dataSet), tableName))
                        {
                            return this.FillGridFromTable(ref grid, (DataTable)GetTableByName(GetDataSetTables(dataSet), tableName), flag);
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// First tries to scroll rowIndex to the top. If that throws, it tries neighbours in the
        /// order +1, -1, +2, -2, +3, +4. It skips indices of zero or below, indices past the last
        /// row, and null or hidden rows. The first that scrolls ends the search, and errors there
        /// are swallowed.
        /// </summary>
        internal static void SelectRowsAround(ref DataGridView grid, int rowIndex)
        {
            bool succeeded = true;
            var candidates = new List<int>();
            candidates.Add(rowIndex + 1);
            candidates.Add(rowIndex - 1);
            candidates.Add(rowIndex + 2);
            candidates.Add(rowIndex - 2);
            candidates.Add(rowIndex + 3);
            candidates.Add(rowIndex + 4);
            try {
                SetFirstDisplayedRowIndex(grid, rowIndex);
            }catch {
                succeeded = false;
            }
            if (succeeded == true) return;
            try {
                foreach(int candidate in candidates)
                {
                    if (candidate <= 0) continue;
                    if (candidate > GetRowCount(GetGridRows(grid))-1) continue;
                    DataGridViewRow row = (DataGridViewRow)GetRowAt(GetGridRows(grid), candidate);
                    if (row == null) continue;
                    if (!IsBandVisible(row)) continue;
                    SetFirstDisplayedRowIndex(grid, candidate);
                    break;
                }
            }catch  {
                
            }
        }

        /// <summary>
        /// Adds the row-header width when headers are visible, then each column's width plus 1. The
        /// maximum is applied before the minimum, so the minimum wins when they conflict, and a
        /// limit of zero or less is ignored. Example: header 40 and columns 100 and 60 give 202. A
        /// max of 150 makes that 150, then a min of 180 makes it 180.
        /// </summary>
        internal int MeasureGridWidth(DataGridView grid, int maxWidth, int minWidth)
        {
            int width = 0;
            if (GetRowHeadersVisible(grid))
            {
                width += GetRowHeadersWidth(grid);
            }

            foreach (DataGridViewColumn column in (IEnumerable)GetColumns(grid))
            {
                width += GetColumnWidth(column);
                width++;
            }

            if (maxWidth > 0)
            {
                width = MinOfInts(width, maxWidth);
            }

            if (minWidth > 0)
            {
                width = MaxOfInts(width, minWidth);
            }
            return width;
        }

        /// <summary>
        /// Starts from the column-header height. With resizable rows it sums each row's height plus
        /// 1 per row. Otherwise it multiplies the row count by the template height. Example: header
        /// 25 and 3 fixed rows of 22 give 91, before the same clamping as the width.
        /// </summary>
        internal int MeasureGridHeight(DataGridView grid, int maxHeight, int minHeight)
        {
            int height = GetColumnHeadersHeight(grid);
            if (GetRowCount(GetGridRows(grid)) > 0)
            {
                if (GetAllowUserToResizeRows(grid))
                {
                    foreach (DataGridViewRow row in (IEnumerable)GetGridRows(grid))
                    {
                        height += GetRowHeight(row);
                    }
                    height += GetRowCount(GetGridRows(grid));
                }
                else
                {
                    height += GetRowCount(GetGridRows(grid)) * GetRowHeight(GetRowTemplate(grid));
                }
            }
            if (maxHeight > 0)
            {
                height = MinOfInts(height, maxHeight);
            }
            if (minHeight > 0)
            {
                height = MaxOfInts(height, minHeight);
            }
            return height;
        }


        /// <summary>
        /// Appends one row and fills its cells by position through ForwardPair, joining the
        /// returned strings. Values beyond the column count are skipped.
        /// </summary>
        internal string BuildRowText(object[] values, DataGridView grid)
        {
            string text = "";
            int rowIndex = AddRow(GetGridRows(grid));
            for (var index = 0; index < values.Length; index++)
            {
                if (GetCollectionCount(GetColumns(grid)) <= index)
                {
                    continue;
                }
                text = (string)ConcatStrings(text, ForwardPair(GetCellAt(GetRowCells(GetRowAt(GetGridRows(grid), rowIndex)), index), values[index]));
            }
            return text;
        }

        /// <summary>
        /// Inserts one row at rowIndex, pushing existing rows from there down, then fills it as
        /// BuildRowText does.
        /// </summary>
        internal string BuildCellText(object[] values, DataGridView grid, int rowIndex)
        {
            string text = "";
            InsertRow(GetGridRows(grid), rowIndex, 1);
            for (var index = 0; index < values.Length; index++)
            {
                if (GetCollectionCount(GetColumns(grid)) <= index)
                {
                    continue;
                }
                text = (string)ConcatStrings(text, ForwardPair(GetCellAt(GetRowCells(GetRowAt(GetGridRows(grid), rowIndex)), index), values[index]));
            }
            return text;
        }

        /// <summary>
        /// When the cell holds a non-null value, its text is put in front of value through
        /// ConcatStrings before ForwardPair is called.
        /// </summary>
        internal static string JoinValues(object cell, object value)
        {
            if (cell != null && GetCellValue(cell) != null)
            {
                value = ConcatStrings(GetCellValue(cell).ToString(), value);
            }
            return (string)ForwardPair(cell, value);
        }

        /// <summary>
        /// Any exception, such as a bad index or a rejected value, is swallowed, and the cell keeps
        /// its old value.
        /// </summary>
        internal static void TrySetValueAt(object row, int index, object value)
        {
            try
            {
                SetCellValue(GetCellAt(GetRowCells(row), index), value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts the value to a double and rounds it to the given digits. If the cell rejects
        /// the number, the number's string form is written instead. If conversion fails, the cell
        /// is left as it was.
        /// </summary>
        internal void AddToCellNumber(DataGridViewCell cell, int digits)
        {
            try
            {
                double number = ToDoubleValue(GetCellValue(cell));
                number = RoundDouble(number, digits);
                try
                {
                    SetCellValue(cell, number);
                    return;
                }
                catch
                {
                }
                SetCellValue(cell, number.ToString());
            }
            catch
            {
            }
        }
    }
}
