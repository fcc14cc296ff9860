/*
 * Static helpers read, count and select the cells, rows and columns of a WinForms DataGridView,
 * and turn cell values into display strings. Most selection work runs through GetSelectedCells and
 * CollectColumnIndexes; CountRows, GetSelectedCellTexts, GetRowsByIndexes, ApplyToColumns and
 * GetDistinctColumnValues build on those lists. Row and cell access goes through small wrapper
 * calls such as GetRowCells, GetCellAt and GetCellValue rather than touching the grid members
 * directly. Many readers fall back to an empty string, null or an empty list on missing data
 * instead of throwing. The grid is passed by ref throughout, but these methods only read it or
 * change its selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.GridHelpers
{
    internal partial class GridHelper
{
private static object ResourceText01;
private static object ResourceText02;
private static object ResourceText03;
private static object ResourceText04;
private static object ResourceText05;
private static object ResourceText06;
private static object ResourceText07;
private static object ResourceText08;
private static object ResourceText09;
private static object ResourceText10;
private static object ResourceText11;
private static object ResourceText12;
private object OwnerName;
private static object ResourceText13;
private static object ResourceText14;
private static object ResourceText15;
private static object ResourceText16;
private static object ResourceText17;
private static object ResourceText18;
private static object ResourceText19;
private static object ResourceText20;
private static object ResourceText21;
private static object ResourceText22;
private static object ResourceText23;
private static object ResourceText24;
private static object ResourceText25;
private static object ResourceText26;
private static object ResourceText27;
private static object ResourceText28;
private static object ResourceText29;
private static object ResourceText30;

private static int DefaultIndex;


/// <summary>
/// Forwards to FindColumnCore with null as the third argument, so any behaviour that argument
/// controls is left at whatever FindColumnCore does for null.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DataGridViewColumn FindColumn(ref System.Windows.Forms.DataGridView grid, object name)
        {
            return FindColumnCore(ref grid, name, null);
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetRowCellText(object row, int index)
        {
            // The bounds check against the row's cell count stops an out-of-range index from
            // reaching GetCellAt; an index of -1 or one past the last cell gives "".
            if (index >= 0 && index < GetCollectionCount(GetRowCells(row)))
            {
                // The unwrapped value is cast straight to string, so a non-string result makes the
                // cast throw rather than fall back to "".
                return (string)UnwrapObject(GetCellAt(GetRowCells(row), index));
            }
            return "";
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatCellValue(object cell)
        {
            // Both a null cell and a cell whose value is null give "", so callers never receive
            // null from this method.
            if (cell == null || GetCellValue(cell) == null)
            {
                return "";
            }
            string text = GetCellValue(cell).ToString();
            // Text that does not start with the resource prefix is returned as ToString gave it;
            // only prefixed text is replaced by what ResolveObject returns for the whole cell.
            if (!StringStartsWith(text, GetResourceString(3966)))
            {
                return text;
            }
            return (string)ResolveObject(cell);
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetGridCellText(object grid, int rowIndex, int columnIndex)
        {
            // The whole lookup chain sits in one try block, so a bad row index, a bad column index
            // or a null value (whose ToString throws) all end as "".
            string text;
            try
            {
                text = GetCellValue(GetCellAt(GetRowCells(GetRowAt(GetGridRows(grid), rowIndex)), columnIndex)).ToString();
            }
            catch
            {
                return "";
            }
            return text;
        }
/// <summary>
/// Returns one string per cell of the row, or null when the row is null or has no cells.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string[] ReadItemStrings(object row, bool requireText)
        {
            if (row == null || GetCollectionCount(GetRowCells(row)) == 0)
            {
                return null;
            }
            string[] values = new string[GetCollectionCount(GetRowCells(row))];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = (string)UnwrapObject(GetCellAt(GetRowCells(row), i));
            }
            // Without requireText, rows whose cells are all blank are still returned as arrays.
            if (!requireText)
            {
                return values;
            }
            // With requireText, each value is trimmed and joined; if the joined length is zero the
            // row counts as blank and null is returned. For example, cells "  " and "" trim to ""
            // and "", join to "", so the result is null, while "  " and " x" give "x" and the
            // array is kept.
            string joined = "";
            foreach (string value in values)
            {
                joined = (string)ConcatStrings(joined, TrimText(value));
            }
            if (GetStringLength(joined) != 0)
            {
                return values;
            }
            return null;
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildRowSummary(object cell)
        {
            // The cell's tooltip text is treated as a file path, and the summary is built only
            // when FileExists reports that path as present; otherwise the result is "".
            string path = (string)GetCellToolTip(cell);
            if (!FileExists(path))
            {
                return "";
            }
            // When the IsVerbose flag is off, the path appears once between two resource strings;
            // when it is on, the path appears twice, separated and closed by further resource
            // strings.
            if (!BiVynccGWXvtW0PT1Ku.ValidationStatus.IsVerbose)
            {
                return (string)ConcatThreeStrings(GetResourceString(4012), path, GetResourceString(4072));
            }
            string[] parts = new string[5];
            parts[0] = GetResourceString(4012);
            parts[1] = path;
            parts[2] = GetResourceString(4026);
            parts[3] = path;
            parts[4] = GetResourceString(4054);
            return (string)ConcatStringArray(parts);
        }
/// <summary>
/// Collects column indexes in the order grid.Columns enumerates them, keeping hidden columns only
/// when includeHidden is true.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<int> GetColumnIndexes(bool includeHidden, ref System.Windows.Forms.DataGridView grid)
        {
            System.Collections.Generic.List<int> indexes = new System.Collections.Generic.List<int>();
            foreach (System.Windows.Forms.DataGridViewColumn column in grid.Columns)
            {
                if (includeHidden || column.Visible)
                {
                indexes.Add(column.Index);
                }
            }
            return indexes;
        }
/// <summary>
/// Forwards to CollectRowIndexes with a fixed true third argument; the indexes it returns are used
/// by the callers below as row indexes into grid.Rows.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<int> CollectColumnIndexes(bool selectedOnly, bool includeHidden, ref System.Windows.Forms.DataGridView grid)
        {
            return CollectRowIndexes(selectedOnly, includeHidden, true, ref grid);
        }
/// <summary>
/// Maps each index from CollectColumnIndexes to grid.Rows[index]; an index outside the row
/// collection makes the indexer throw, as there is no check here.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<System.Windows.Forms.DataGridViewRow> GetRowsByIndexes(bool selectedOnly, bool includeHidden, ref System.Windows.Forms.DataGridView grid)
        {
            System.Collections.Generic.List<int> indexes = CollectColumnIndexes(selectedOnly, includeHidden, ref grid);
            System.Collections.Generic.List<System.Windows.Forms.DataGridViewRow> rows = new System.Collections.Generic.List<System.Windows.Forms.DataGridViewRow>();
            foreach (int index in indexes)
            {
            rows.Add(grid.Rows[index]);
            }
            return rows;
        }
/// <summary>
/// Counts rows in one of three ways: every non-null row (visible ones unless includeHidden), the
/// selected rows, or, when no rows are selected, the distinct rows of the selected cells.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountRows(bool selectedOnly, bool includeHidden, ref System.Windows.Forms.DataGridView grid)
        {
            int count = 0;
            if (!selectedOnly)
            {
                // In this branch includeHidden decides whether rows that IsBandVisible reports as
                // hidden are counted; selection is ignored.
                for (int i = 0; i < GetRowCount(GetGridRows(grid)); i++)
                {
                    System.Windows.Forms.DataGridViewRow row = (System.Windows.Forms.DataGridViewRow)GetRowAt(GetGridRows(grid), i);
                    if (row != null && (includeHidden || IsBandVisible(row)))
                    {
                        count++;
                    }
                }
                return count;
            }
            // Selected rows take priority over selected cells, so a whole-row selection is counted
            // by plain enumeration, one per selected row.
            if (GetCollectionCount(GetSelectedRows(grid)) > 0)
            {
                System.Collections.IEnumerator rows = (System.Collections.IEnumerator)GetCollectionEnumerator(GetSelectedRows(grid));
                try
                {
                    while (MoveEnumeratorNext(rows))
                    {
                        count++;
                    }
                }
                finally
                {
                    // The enumerator is disposed in finally when it implements IDisposable, so an
                    // exception during counting still releases it.
                    System.IDisposable disposable = rows as System.IDisposable;
                    if (disposable != null)
                    {
                        DisposeObject(disposable);
                    }
                }
                return count;
            }
            // With neither rows nor cells selected the count stays 0.
            if (GetCollectionCount(GetSelectedCells(grid)) <= 0)
            {
                return count;
            }
            System.Collections.Generic.List<int> rowIndexes = new System.Collections.Generic.List<int>();
            // -1 marks that no column has been seen yet; the first selected cell fixes the column
            // that every later cell must share.
            int columnIndex = -1;
            System.Collections.IEnumerator cells = (System.Collections.IEnumerator)GetCollectionEnumerator(GetSelectedCells(grid));
            try
            {
                while (MoveEnumeratorNext(cells))
                {
                    System.Windows.Forms.DataGridViewCell cell = (System.Windows.Forms.DataGridViewCell)GetEnumeratorCurrent(cells);
                    if (columnIndex == -1)
                    {
                        columnIndex = GetCellColumnIndex(cell);
                    }
                    else if (GetCellColumnIndex(cell) != columnIndex)
                    {
                        // Cells from more than one column make the whole count 0. For example,
                        // cells at (row 2, col 1) and (row 5, col 3) give 0, while (2,1), (5,1)
                        // and (2,1) again give 2.
                        count = 0;
                        break;
                    }
                    // rowIndexes keeps each row from being counted twice when several selected
                    // cells share it.
                    if (!rowIndexes.Contains(GetCellRowIndex(cell)))
                    {
                        rowIndexes.Add(GetCellRowIndex(cell));
                        count++;
                    }
                }
            }
            finally
            {
                System.IDisposable disposable = cells as System.IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            return count;
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell> GetSelectedCells(bool includeReadOnly, bool includeHidden, bool expandSelection, ref System.Windows.Forms.DataGridView grid)
        {
            System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell> cells = new System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell>();
            try
            {
                if (grid.SelectedCells.Count > 0)
                {
                    foreach (System.Windows.Forms.DataGridViewCell cell in grid.SelectedCells)
                    {
                    cells.Add(cell);
                    }
                }
                else if (expandSelection)
                {
                    if (grid.SelectedRows.Count > 0)
                    {
                        foreach (System.Windows.Forms.DataGridViewRow row in grid.SelectedRows)
                        {
                            foreach (System.Windows.Forms.DataGridViewCell cell in row.Cells)
                            {
                            cells.Add(cell);
                            }
                        }
                    }
                    else if (grid.SelectedColumns.Count > 0)
                    {
                        foreach (System.Windows.Forms.DataGridViewColumn column in grid.SelectedColumns)
                        {
                            // A selected column expands to its cell in every row of the grid, not
                            // just the displayed rows.
                            for (int i = 0; i < grid.Rows.Count; i++)
                            {
                            System.Windows.Forms.DataGridViewRow row = grid.Rows[i];
                            if (row != null && row.Cells[column.Index] != null)
                            {
                            cells.Add(row.Cells[column.Index]);
                            }
                            }
                        }
                    }
                }
                if (!includeReadOnly || !includeHidden)
                {
                    // The list is walked from the end so RemoveAt does not shift cells that have
                    // not been checked yet.
                    for (int i = cells.Count - 1; i >= 0; i--)
                    {
                    System.Windows.Forms.DataGridViewCell cell = cells[i];
                    if (!includeReadOnly && cell.ReadOnly || !includeHidden && !cell.Visible)
                    {
                    cells.RemoveAt(i);
                    }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception is logged with its message and the list built so far is still
                // returned, so callers can get a partial result instead of an error.
                ErrorReporting.ErrorLogger.Log(global::Resources.ResourceLookup.GetString(4088) + ex.Message);
            }
            return cells;
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<string> GetSelectedCellTexts(bool allowDuplicates, ref System.Windows.Forms.DataGridView grid)
        {
            System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
            // Uses expanded selection and excludes read-only and hidden cells, so the texts cover
            // only visible, editable cells.
            System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell> cells = GetSelectedCells(false, false, true, ref grid);
            string text;
            foreach (System.Windows.Forms.DataGridViewCell cell in cells)
            {
                if (cell != null)
                {
                text = FormatCellValue(cell);
                // With allowDuplicates false, equal texts are kept once in first-seen order; an
                // empty text from FormatCellValue is also kept once.
                if (allowDuplicates || !texts.Contains(text))
                {
                texts.Add(text);
                }
                }
            }
            return texts;
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyToColumns(int columnIndex, ref System.Windows.Forms.DataGridView grid)
        {
            // The indexes are gathered before ClearGridSelection runs, since collecting them after
            // clearing would see no selection.
            System.Collections.Generic.List<int> rowIndexes = CollectColumnIndexes(true, false, ref grid);
            ClearGridSelection(grid);
            foreach (int rowIndex in rowIndexes)
            {
                // Each gathered row gets only its cell in columnIndex selected, moving the
                // selection into that single column.
                SetCellSelected(GetCellAt(GetRowCells(GetRowAt(GetGridRows(grid), rowIndex)), columnIndex), true);
            }
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<string> GetDistinctColumnValues(bool selectedOnly, bool includeHidden, ref System.Windows.Forms.DataGridView grid, bool replaceExtension, bool appendDetail)
        {
            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
            string columnName = global::Resources.ResourceLookup.GetString(4116);
            if (!grid.Columns.Contains(columnName))
            {
            return values;
            }
            int columnIndex = grid.Columns[columnName].Index;
            System.Collections.Generic.List<int> rowIndexes = CollectColumnIndexes(selectedOnly, includeHidden, ref grid);
            string[] parts;
            string value;
            foreach (int rowIndex in rowIndexes)
            {
                parts = SplitCellValue(grid.Rows[rowIndex], columnIndex);
                // Rows whose first part is empty are skipped entirely, so they add nothing to the
                // result.
                if (parts[0].Length > 0)
                {
                value = parts[0];
                if (replaceExtension)
                {
                // replaceExtension cuts the text at its last dot and appends a resource suffix.
                // For example, "a.b.c" becomes "a.b" plus the suffix; with no dot the whole text
                // keeps and gets the suffix.
                int dotIndex = value.LastIndexOf('.');
                value = (dotIndex >= 0 ? value.Remove(dotIndex) : value) + global::Resources.ResourceLookup.GetString(4136);
                }
                else if (appendDetail && parts.Length > 1 && parts[1].Length > 0)
                {
                value = value + global::Resources.ResourceLookup.GetString(3960) + parts[1] + global::Resources.ResourceLookup.GetString(3954);
                }
                if (!values.Contains(value))
                {
                values.Add(value);
                }
                }
            }
            return values;
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string[] SplitCellValue(object row, int columnIndex)
        {
            string[] parts = new string[2];
            parts[0] = "";
            parts[1] = "";
            if (row == null)
            {
                return parts;
            }
            // A columnIndex of -1 means the column is looked up by the resource 4116 name in the
            // row's own cells; any failure there returns the empty pair.
            if (columnIndex == -1)
            {
                try
                {
                    columnIndex = GetCellColumnIndex(GetCellByName(GetRowCells(row), GetResourceString(4116)));
                }
                catch
                {
                    return parts;
                }
            }
            object value = GetCellValue(GetCellAt(GetRowCells(row), columnIndex));
            if (value == null || GetStringLength(value.ToString()) == 0)
            {
                return parts;
            }
            // Values are split only on the '∴' character, so a value without it comes back as a
            // single part and callers must check Length before reading the second part.
            char[] separators = new char[] { '∴' };
            return (string[])SplitText(value.ToString(), separators);
        }
}
}
