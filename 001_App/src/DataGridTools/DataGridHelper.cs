/*
 * Static helpers for a WinForms DataGridView. They read cell text, search and count rows, build
 * and expand selections, reorder, insert and delete rows, and copy and paste. They also resolve
 * file paths held in cells, open a folder or activate a document through the SolidWorks ISldWorks
 * interop. The higher-level methods at the top are built from the thin wrappers below, most of
 * which cast an object argument to one framework type and make a single call, so a wrong argument
 * type surfaces as an InvalidCastException inside a wrapper. Several methods share conventions:
 * the column named by resource 16100 holds text split on '∴', cell text passes through
 * GetCellValueText, and row 0 often acts as a header or folder row. Row moves and inserts branch
 * on DataSource, editing the bound DataTable when set and the row collection otherwise, while
 * searchStartRow carries FindRowByValue's position from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace DataGridTools
{
    internal partial class DataGridHelper
    {
        /// <summary>
        /// Each resourceText field is assigned once by the static constructor from
        /// StringResources.StringTable and then holds that looked-up text as an object.
        /// </summary>
        private static object resourceText1;
        private static object resourceText2;
        private static object resourceText3;
        private static object resourceText4;
        private static object resourceText5;
        private static object resourceText6;
        private static object resourceText7;
        private static object resourceText8;
        private static object resourceText9;
        private static object resourceText10;
        private static object resourceText11;
        private static object resourceText12;
        private static object resourceText13;
        private static object resourceText14;
        private static object resourceText15;
        private static object resourceText16;
        private static object resourceText17;
        private static object resourceText18;
        private static object resourceText19;
        private static object resourceText20;
        private static object resourceText21;
        private static object resourceText22;
        private static object resourceText23;
        private static object resourceText24;
        private static object resourceText25;
        private static object resourceText26;
        private static object resourceText27;
        private static object resourceText28;
        private static object resourceText29;
        /// <summary>
        /// Row index where FindRowByValue starts its next search, -1 until the first match. Being
        /// static, it is one position shared by every grid and column searched, so a search in
        /// another grid or for another value resumes from wherever the last match left it.
        /// </summary>
        private static int searchStartRow;

        //->returns the column found for a given key
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DataGridViewColumn GetColumn(ref System.Windows.Forms.DataGridView grid, object key)
        {
            // The grid goes on by ref, so FindColumnCore may replace the caller's grid variable;
            // the third argument is always null from here.
            return App.GridHelpers.GridHelper.FindColumnCore(ref grid, key, null);
        }

        //->reads a row cell text, or empty if the column index is out-of-range
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetCellText(object row, int columnIndex)
        {
            // The bounds check turns a negative or too-large index into "", e.g. index 5 on a row
            // of 3 cells; a null row still throws, from GetRowCells. Text goes through
            // ConvertCellText, which is GetCellValueText, so the summary substitution applies here
            // too.
            if (columnIndex >= 0 && columnIndex < GetCount(GetRowCells(row)))
                return (string)ConvertCellText(GetCellAt(GetRowCells(row), columnIndex));
            return "";
        }

        //->returns the content of a DataGridViewCell as string, or empty if cell or value is null
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetCellValueText(object cell)
        {
            // A null cell and a null Value both give "", so callers can trim, concatenate and
            // compare the result without null checks.
            if (cell == null)
                return "";
            if (GetCellValue(cell) == null)
                return "";
            string text = GetCellValue(cell).ToString();
            // A value beginning with resource text 181334 is replaced by BuildSummaryText, which
            // reads a path from the cell's tooltip and yields "" when that file does not exist;
            // any other value is returned as its ToString().
            if (StartsWithText(text, GetResourceString(181334)))
                return (string)GetSummaryText(cell);
            return text;
        }

        //->reads a cell value as boolean, false if missing or not convertible
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetCellFlag(object cell)
        {
            // Both null cases are checked first, so Convert.ToBoolean is only reached with a real
            // value.
            if (cell == null || GetCellValue(cell) == null)
                return false;
            try
            {
                // Convert.ToBoolean accepts a bool, treats any non-zero number as true, and parses
                // only "True" or "False" in any letter case; a string such as "1" or "yes" throws
                // FormatException, which the catch turns into false.
                return ToBoolean(GetCellValue(cell));
            }
            catch
            {
                return false;
            }
        }

        //->reads a DataGridView cell value and converts it into a string, or empty on fault
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetCellStringAt(object grid, int rowIndex, int columnIndex)
        {
            // Any failure on the way, an out-of-range row or column index or a null Value whose
            // ToString throws, ends in the catch and gives "". Unlike GetCellValueText this
            // returns the raw ToString() without the summary substitution.
            try
            {
                return GetCellValue(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), rowIndex)), columnIndex)).ToString();
            }
            catch
            {
                return "";
            }
        }

        //->reads the cell texts of a row, null if the row is empty
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string[] GetRowValues(object row, bool requireContent)
        {
            // Null rather than an empty array comes back for a missing row or a row without cells,
            // so callers only test for null.
            if (row == null)
                return null;
            if (GetCount(GetRowCells(row)) == 0)
                return null;

            // One entry per cell in cell-index order, hidden columns included, each read through
            // GetCellValueText so null values become "".
            string[] values = new string[GetCount(GetRowCells(row))];
            for (int index = 0; index < values.Length; index++)
            {
                values[index] = (string)ConvertCellText(GetCellAt(GetRowCells(row), index));
            }
            // With requireContent the trimmed texts are joined and a total length of zero means
            // the row is blank: cells "  " and "" join to "" and give null, while " a" and "" join
            // to "a" and the untrimmed array is returned.
            if (requireContent)
            {
                string joined = "";
                foreach (string value in values)
                {
                    joined = (string)ConcatText(joined, TrimText(value));
                }
                if (GetStringLength(joined) == 0)
                    return null;
            }
            return values;
        }

        //->builds a text from the file named in the cell tooltip, or empty if the file does not exist
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildSummaryText(object cell)
        {
            // The tooltip text is used as a file path; File.Exists returns false for null or empty
            // paths, so a cell without a tooltip yields "".
            string path = (string)GetToolTipText(cell);
            if (!FileExists(path))
                return "";
            // When RuntimeSettings.IsReadOnly is false the result is resource 181380, the path,
            // then resource 181440; when it is true the path appears twice, set between 181380,
            // 181394 and 181422. Both forms start with resource 181380, which
            // ActivateSolidWorksDocument uses to recognise such a cell and read its path back from
            // the tooltip.
            if (!ResourceSettings.RuntimeSettings.IsReadOnly)
                return (string)JoinThreeStrings(GetResourceString(181380), path, GetResourceString(181440));
            string[] parts = new string[5];
            parts[0] = (string)GetResourceString(181380);
            parts[1] = path;
            parts[2] = (string)GetResourceString(181394);
            parts[3] = path;
            parts[4] = (string)GetResourceString(181422);
            return (string)JoinStrings(parts);
        }

        //->returns the indexes of all columns, or of the visible ones only
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<int> GetVisibleColumnIndexes(bool includeHidden, ref System.Windows.Forms.DataGridView grid)
        {
            // Enumerating grid.Columns yields columns in Index order, so the list is ascending by
            // Index whatever the on-screen DisplayIndex order; includeHidden adds hidden columns
            // rather than filtering anything.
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

        //->returns the row indexes of the selection or of the whole grid
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<int> GetColumnIndexes(bool fromSelection, bool includeHidden, ref System.Windows.Forms.DataGridView grid)
        {
            // Every caller in this file (GetRowsForColumns, SelectCellsInColumn, GetFilePaths)
            // indexes grid.Rows with the returned values; the third argument to CollectRowIndexes
            // is fixed to true here.
            return App.GridHelpers.GridHelper.CollectRowIndexes(fromSelection, includeHidden, true, ref grid);
        }

        //->returns the rows of the selection or of the whole grid
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<System.Windows.Forms.DataGridViewRow> GetRowsForColumns(bool fromSelection, bool includeHidden, ref System.Windows.Forms.DataGridView grid)
        {
            // Rows come back in the order of the index list; an index past the end of grid.Rows
            // throws ArgumentOutOfRangeException from the indexer.
            System.Collections.Generic.List<int> indexes = GetColumnIndexes(fromSelection, includeHidden, ref grid);
            System.Collections.Generic.List<System.Windows.Forms.DataGridViewRow> rows = new System.Collections.Generic.List<System.Windows.Forms.DataGridViewRow>();
            foreach (int index in indexes)
                rows.Add(grid.Rows[index]);
            return rows;
        }

        //->counts the selected rows (or rows of cells selected in one column), or all (visible) rows
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountMatchingCells(bool fromSelection, bool includeHidden, ref System.Windows.Forms.DataGridView grid)
        {
            // Gives 0 when fromSelection is set but nothing is selected.
            int count = 0;
            if (fromSelection)
            {
                // Selected whole rows take precedence; the cell selection is consulted only when
                // no full row is selected.
                if (GetCount(GetSelectedRows(grid)) > 0)
                {
                    foreach (System.Windows.Forms.DataGridViewRow item in grid.SelectedRows)
                    {
                        count++;
                    }
                }
                else if (GetCount(GetSelectedCellCollection(grid)) > 0)
                {
                    // Row indexes already counted, so a row is counted at most once.
                    System.Collections.Generic.List<int> rowIndexes = new System.Collections.Generic.List<int>();
                    int columnIndex = -1;
                    foreach (System.Windows.Forms.DataGridViewCell item in grid.SelectedCells)
                    {
                        // The first enumerated cell fixes the column; a cell in any other column
                        // resets the count to 0 and stops, so a selection spanning columns counts
                        // as nothing. Example: cells in rows 2 and 5 of column 1 give 2; adding a
                        // cell in column 3 gives 0.
                        if (columnIndex == -1)
                        {
                            columnIndex = item.ColumnIndex;
                        }
                        else if (item.ColumnIndex != columnIndex)
                        {
                            count = 0;
                            break;
                        }
                        if (rowIndexes.Contains(item.RowIndex))
                            continue;
                        rowIndexes.Add(item.RowIndex);
                        count++;
                    }
                }
            }
            else
            {
                // Without selection every row is counted, hidden ones skipped unless includeHidden
                // is set.
                for (int index = 0; index < grid.Rows.Count; index++)
                {
                    System.Windows.Forms.DataGridViewRow item = grid.Rows[index];
                    if (item == null)
                        continue;
                    if (!includeHidden && !item.Visible)
                        continue;
                    count++;
                }
            }
            return count;
        }

        //->returns the selected cells, or the cells of the selected rows or columns
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell> GetSelectedCells(bool includeReadOnly, bool includeHidden, bool expandRowsAndColumns, ref System.Windows.Forms.DataGridView grid)
        {
            // The list is returned even after an exception, holding whatever had been collected
            // and filtered by then.
            System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell> cells = new System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell>();
            try
            {
                // Explicitly selected cells win; rows or columns are expanded into cells only when
                // SelectedCells is empty and expandRowsAndColumns is set.
                if (grid.SelectedCells.Count > 0)
                {
                    foreach (System.Windows.Forms.DataGridViewCell cell in grid.SelectedCells)
                    {
                        cells.Add(cell);
                    }
                }
                else
                {
                    if (expandRowsAndColumns)
                    {
                        if (grid.SelectedRows.Count > 0)
                        {
                            foreach (System.Windows.Forms.DataGridViewRow item in grid.SelectedRows)
                            {
                                foreach (System.Windows.Forms.DataGridViewCell cell in item.Cells)
                                {
                                    cells.Add(cell);
                                }
                            }
                        }
                        else if (grid.SelectedColumns.Count > 0)
                        {
                            // Each selected column is expanded over every row of the grid, hidden
                            // rows included; those drop out later through the Visible filter when
                            // includeHidden is false.
                            foreach (System.Windows.Forms.DataGridViewColumn item in grid.SelectedColumns)
                            {
                                for (int index = 0; index < grid.Rows.Count; index++)
                                {
                                    System.Windows.Forms.DataGridViewRow row = grid.Rows[index];
                                    if (row != null && row.Cells[item.Index] != null)
                                    {
                                        cells.Add(row.Cells[item.Index]);
                                    }
                                }
                            }
                        }
                    }
                }
                // Filtering runs only when at least one exclusion applies.
                // DataGridViewCell.Visible is false when either its row or its column is hidden.
                if (!includeReadOnly || !includeHidden)
                {
                    // Walking backwards lets RemoveAt drop an entry without shifting the entries
                    // still to be visited.
                    for (int index = cells.Count - 1; index >= 0; index--)
                    {
                        System.Windows.Forms.DataGridViewCell cell = cells[index];
                        if ((!includeReadOnly && cell.ReadOnly) || (!includeHidden && !cell.Visible))
                            cells.RemoveAt(index);
                    }
                }
            }
            catch (Exception ex)
            {
                // The report is resource 181456 followed by the exception message, sent to
                // DiagnosticLogger.Report.
                DiagnosticsLogging.DiagnosticLogger.Report(StringResources.StringTable.GetString(181456) + ex.Message);
            }
            return cells;
        }

        //->returns a list of DataGridViewCells values, removes duplicates unless allowDuplicates is true
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<string> GetSelectedCellTexts(bool allowDuplicates, ref System.Windows.Forms.DataGridView grid)
        {
            // Order follows GetSelectedCells; without allowDuplicates only the first occurrence of
            // each text is kept, compared by List.Contains, which is ordinal and case-sensitive
            // for strings.
            System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
            // Read-only and hidden cells are excluded, and selected rows or columns are expanded
            // when no individual cells are selected.
            System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell> cells = GetSelectedCells(false, false, true, ref grid);
            foreach (System.Windows.Forms.DataGridViewCell cell in cells)
            {
                if (cell != null)
                {
                    // Text comes through GetCellValueText, so null values appear as "" and take
                    // part in duplicate removal like any other text.
                    string text = GetCellValueText(cell);
                    if ((allowDuplicates || !texts.Contains(text)))
                    {
                        texts.Add(text);
                    }
                }
            }
            return texts;
        }

        //->reads the column name of the current selection, if any
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetFirstSelectedName(object grid)
        {
            // A selected column wins over selected cells; for cells, the owning column of the
            // first entry in SelectedCells is used, and "" means nothing is selected.
            if (GetCount(GetSelectedColumns(grid)) > 0)
            {
                return (string)GetColumnName(GetSelectedColumnAt(GetSelectedColumns(grid), 0));
            }

            if (GetCount(GetSelectedCellCollection(grid)) > 0)
            {
                return (string)GetColumnName(GetOwningColumn(GetSelectedCellAt(GetSelectedCellCollection(grid), 0)));
            }
            return "";
        }

        //->selects the cells of a column in all listed rows
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SelectCellsInColumn(int columnIndex, ref System.Windows.Forms.DataGridView grid)
        {
            // The row list is requested with fromSelection set and before ClearGridSelection runs
            // below, so it is built from the selection as it stood on entry.
            var rowIndexes = GetColumnIndexes(true, false, ref grid);
            ClearGridSelection(grid);
            foreach (var rowIndex in rowIndexes)
            {
                // Each listed row gets its cell in columnIndex selected; an out-of-range column
                // index throws and stops the loop with earlier cells already selected.
                SetCellSelected(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), rowIndex)), columnIndex), true);
            }
        }

        //->returns the file paths stored in the rows, without duplicates
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<string> GetFilePaths(bool fromSelection, bool includeHidden, ref System.Windows.Forms.DataGridView grid, bool replaceExtension, bool appendSecondPart)
        {
            // An empty list comes back when the grid has no column named by resource 16100;
            // otherwise each listed row's cell in that column is split on '∴' by SplitCellParts.
            System.Collections.Generic.List<string> paths = new System.Collections.Generic.List<string>();
            string columnName = StringResources.StringTable.GetString(16100);
            if (!grid.Columns.Contains(columnName))
            {
                return paths;
            }

            int columnIndex = grid.Columns[columnName].Index;
            System.Collections.Generic.List<int> rowIndexes = GetColumnIndexes(fromSelection, includeHidden, ref grid);
            string[] parts;
            string path;
            string alternative;
            foreach (int rowIndex in rowIndexes)
            {
                parts = SplitCellParts(grid.Rows[rowIndex], columnIndex);
                // Rows whose first part is empty add nothing.
                if (parts[0].Length > 0)
                {
                    path = parts[0];
                    if (replaceExtension)
                    {
                        // The text from the last '.' on is replaced by resource 23720; a first
                        // part without '.' gives LastIndexOf -1, and Remove then throws
                        // ArgumentOutOfRangeException, which is not caught here.
                        path = path.Remove(path.LastIndexOf('.')) + StringResources.StringTable.GetString(23720);
                        // Only while AppState.IsFrozen holds and the rewritten file does not exist
                        // is a second candidate built by FileHelper.ComposeFilePath from it and
                        // the second part; that candidate replaces the path only if its file
                        // exists.
                        if (App.State.AppState.IsFrozen && !File.Exists(path) && parts.Length > 1)
                        {
                            alternative = FileTools.FileHelper.ComposeFilePath(path, parts[1]);
                            if (File.Exists(alternative))
                            {
                                path = alternative;
                            }
                        }
                    }
                    else if (appendSecondPart && parts.Length > 1 && parts[1].Length > 0)
                    {
                        // Without extension replacement, a non-empty second part is appended
                        // between resources 9662 and 9668: path P and part B give P + text 9662 +
                        // B + text 9668. ActivateSolidWorksDocument looks for that resource 9668
                        // ending.
                        path = path + StringResources.StringTable.GetString(9662) + parts[1] + StringResources.StringTable.GetString(9668);
                    }
                    // Paths keep first-seen order; repeats are dropped by ordinal comparison.
                    if (!paths.Contains(path))
                    {
                        paths.Add(path);
                    }
                }
            }
            return paths;
        }

        //->splits the path cell of a row into its parts, two empty parts if there is none
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string[] SplitCellParts(object row, int columnIndex)
        {
            // Two empty parts are the default result, so callers can read parts[0] and parts[1]
            // when the row or its value is absent.
            string[] parts = new string[2];
            parts[0] = "";
            parts[1] = "";
            if (row == null)
                return parts;
            // A columnIndex of -1 means the column is looked up by the name from resource 16100;
            // if the row has no such column the indexer throws and the empty default is returned.
            if (columnIndex == -1)
            {
                try
                {
                    columnIndex = GetColumnIndex(GetCellByName(GetRowCells(row), GetResourceString(16100)));
                }
                catch
                {
                    return parts;
                }
            }
            // Any index other than -1 is used unchecked, so an out-of-range index throws to the
            // caller.
            object value = GetCellValue(GetCellAt(GetRowCells(row), columnIndex));
            if (value == null)
                return parts;
            if (GetStringLength(value.ToString()) == 0)
                return parts;
            // String.Split keeps every piece, so the result can be shorter or longer than two:
            // "a.x" gives one part, "a.x∴b" two, "a∴b∴c" three. parts[0] always exists; callers
            // check parts.Length before reading parts[1].
            parts = (string[])SplitText(value.ToString(), new char[] { '∴' });
            return parts;
        }

        //->finds a row by a given value, starting after the last match
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DataGridViewRow FindRowByValue(object columnName, object value, ref System.Windows.Forms.DataGridView grid)
        {
            // The column is found by Name only, not by header text. value is cast to string inside
            // TextEquals, so it must be a string or null, and matching is exact and
            // case-sensitive.
            if (!ColumnExists(GetColumns(grid), columnName))
                return null;
            int columnIndex = GetBandIndex(GetColumnByName(GetColumns(grid), columnName));
            // Fast path: if the row at the stored position matches, it is returned without a scan
            // and the position moves on by one. This check is skipped while the position is -1 or
            // past the last row.
            if (searchStartRow >= 0 && GetRowCount(GetRows(grid)) > searchStartRow)
            {
                DataGridViewRow candidate = (DataGridViewRow)GetRowAt(GetRows(grid), searchStartRow);
                if (candidate != null
                    && GetCellValue(GetCellAt(GetRowCells(candidate), columnIndex)) != null
                    && TextEquals(GetCellValue(GetCellAt(GetRowCells(candidate), columnIndex)).ToString(), value))
                {
                    searchStartRow++;
                    return candidate;
                }
            }
            // The full scan starts at the stored row and wraps round to row 0, so matches that are
            // not adjacent come back in turn. Example: matches in rows 2 and 5. The first call
            // returns 2 and stores 3. Row 3 does not match, so the second call scans on from row 3
            // and returns row 5; the third wraps round and returns row 2 again.
            int rowCount = GetRowCount(GetRows(grid));
            // With no rows the loop does not run and null is returned, which also keeps the modulo
            // below from dividing by zero.
            for (int offset = 0; offset < rowCount; offset++)
            {
                // Math.Max maps the initial -1 to row 0; the modulo wraps the scan from the last
                // row back to the first.
                DataGridViewRow row = (DataGridViewRow)GetRowAt(GetRows(grid), (Math.Max(searchStartRow, 0) + offset) % rowCount);
                if (row == null)
                    continue;
                if (GetCellValue(GetCellAt(GetRowCells(row), columnIndex)) == null)
                    continue;
                if (!TextEquals(GetCellValue(GetCellAt(GetRowCells(row), columnIndex)).ToString(), value))
                    continue;
                // The next search starts after the match; with 5 rows and a match in row 4 the
                // stored value becomes 5, which skips the fast path and makes the next scan wrap
                // to row 0.
                searchStartRow = GetBandIndex(row) + 1;
                return row;
            }
            // When no row matches, searchStartRow is left as it was.
            return null;
        }

        //->scrolls to a row, or to a visible row next to it if that fails
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ScrollToRowIndex(ref System.Windows.Forms.DataGridView grid, int rowIndex)
        {
            // Setting FirstDisplayedScrollingRowIndex throws for an index out of range or a hidden
            // row; only then are neighbouring rows tried.
            bool scrolled = true;
            try
            {
                SetFirstDisplayedRow(grid, rowIndex);
            }
            catch
            {
                scrolled = false;
            }
            if (scrolled)
                return;
            // Candidates are tried in this order: +1, -1, +2, -2, +3, +4. Example: rowIndex 10
            // tries 11, 9, 12, 8, 13, 14 and stops at the first visible row in range.
            System.Collections.Generic.List<int> candidates = new System.Collections.Generic.List<int>();
            candidates.Add(rowIndex + 1);
            candidates.Add(rowIndex - 1);
            candidates.Add(rowIndex + 2);
            candidates.Add(rowIndex - 2);
            candidates.Add(rowIndex + 3);
            candidates.Add(rowIndex + 4);
            // Any exception in the fallback loop ends it silently, so no later candidate is tried
            // after a failure.
            try
            {
                foreach (var candidate in candidates)
                {
                    // Index 0 and below are skipped, so row 0 is never a fallback target; indexes
                    // past the last row are skipped too.
                    if (candidate <= 0)
                        continue;
                    if (candidate > GetRowCount(GetRows(grid)) - 1)
                        continue;
                    System.Windows.Forms.DataGridViewRow row = (System.Windows.Forms.DataGridViewRow)GetRowAt(GetRows(grid), candidate);
                    if (row == null)
                        continue;
                    // IsColumnVisible reads Band.Visible, so here it tests the row; scrolling to a
                    // hidden row would fail again.
                    if (!IsColumnVisible(row))
                        continue;
                    SetFirstDisplayedRow(grid, candidate);
                    break;
                }
            }
            catch
            {
            }
        }

        //->prefixes the cell value and resolves the result
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildCellPath(object cell, object suffix)
        {
            // The cell's value text goes in front of suffix: value "abc" and suffix "x" become
            // "abcx". With a null cell or null Value, suffix goes on unchanged; either way it is
            // handed with the cell to ResolveValue.
            if (cell != null && GetCellValue(cell) != null)
                suffix = ConcatText(GetCellValue(cell).ToString(), suffix);
            return (string)ResolveValue(cell, suffix);
        }

        //->updates a cell content
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellValueSafe(object row, int columnIndex, object value)
        {
            // Every exception is swallowed, so an out-of-range index, a null row or an exception
            // from the Value setter leaves the cell unchanged with no report.
            try
            {
                SetCellValue(GetCellAt(GetRowCells(row), columnIndex), value);
            }
            catch
            {
            }
        }

        //->updates a cell content
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellValueSafeAt(object grid, int rowIndex, int columnIndex, object value)
        {
            // Addressed by grid, row index and column index instead of a row object; any
            // exception, out-of-range indexes included, is swallowed.
            try
            {
                SetCellValue(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), rowIndex)), columnIndex), value);
            }
            catch
            {
            }
        }

        //->finds a reference in the selected row and opens its folder if it exists
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ProcessCellReferences(ref System.Windows.Forms.DataGridView grid)
        {
            // Nothing happens without selected cells. Three sources are tried in turn for a
            // reference: a selected cell containing resource text 20140, then the first part of
            // the row's path cell, then any cell of that row containing 20140.
            if (GetCount(GetSelectedCellCollection(grid)) == 0)
                return;
            string reference = "";
            int rowIndex = -1;
            DataGridViewCell referenceCell = null;
            foreach (DataGridViewCell cell in grid.SelectedCells)
            {
                // The row is fixed by the first cell in SelectedCells enumeration, even when the
                // reference turns up in a later cell.
                if (rowIndex == -1)
                    rowIndex = cell.RowIndex;
                if (GetCellValue(cell) == null)
                    continue;
                // IndexOf with a string argument is culture-sensitive; -1 means the marker text is
                // absent.
                if (IndexOfText(GetCellValue(cell).ToString(), GetResourceString(20140)) == -1)
                    continue;
                reference = GetCellValue(cell).ToString();
                referenceCell = cell;
                // referenceCell is set only here, so the header prefix below applies only to a
                // reference found among the selected cells.
                break;
            }
            if (rowIndex == -1)
                return;

            // Used only when no selected cell held the marker and the grid has the column named by
            // resource 16100; the split on '∴' matches SplitCellParts, and parts[0] always exists.
            if (GetStringLength(reference) == 0 && ColumnExists(GetColumns(grid), GetResourceString(16100)))
            {
                string pathValue = GetCellValue(GetCellByName(GetRowCells(GetRowAt(GetRows(grid), rowIndex)), GetResourceString(16100))).ToString();
                string[] parts = (string[])SplitText(pathValue, new char[] { '∴' });
                reference = parts[0];
            }
            // Last fallback: every cell of the row, hidden ones included, is scanned for the
            // marker.
            if (GetStringLength(reference) == 0)
            {
                foreach (DataGridViewCell cell in (DataGridViewCellCollection)GetRowCells(GetRowAt(GetRows(grid), rowIndex)))
                {
                    if (GetCellValue(cell) == null)
                        continue;
                    if (IndexOfText(GetCellValue(cell).ToString(), GetResourceString(20140)) == -1)
                        continue;
                    reference = GetCellValue(cell).ToString();
                    break;
                }
            }
            // A reference starting with resource 87832 that was found below row 0 may get the row
            // 0 text of the same column put in front of it.
            if (StartsWithText(reference, GetResourceString(87832)) && referenceCell != null && GetRowIndex(referenceCell) > 0)
            {
                string header = (string)ConvertCellText(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), 0)), GetColumnIndex(referenceCell)));
                // The header must be longer than 2 characters, which also keeps index 1 in range
                // for the Substring; its second character must equal resource 181484 or 20140 for
                // the prefix to be applied.
                if (GetStringLength(header) > 2)
                {
                    string marker = (string)SubstringAt(header, 1, 1);
                    if (TextEquals(marker, GetResourceString(181484)) || TextEquals(marker, GetResourceString(20140)))
                        reference = (string)ConcatText(header, reference);
                }
            }
            if (GetStringLength(reference) <= 0)
                return;
            // Every occurrence of resource text 181490 is replaced by 20140 before the directory
            // is taken.
            reference = (string)ReplaceText(reference, GetResourceString(181490), GetResourceString(20140));
            // Path.GetDirectoryName returns null for a root path, and Directory.Exists(null) is
            // false, so nothing is opened in that case.
            string folder = (string)GetDirectoryName(reference);
            // DisposeComObject passes the folder on to Authoring.ShellHelper.Open; it runs only
            // for a folder that exists.
            if (DirectoryExists(folder))
                DisposeComObject(folder);
        }

        //->finds the document named in the selection and activates it in the CAD application
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ActivateSolidWorksDocument(ref System.Windows.Forms.DataGridView grid)
        {
            // Nothing happens without selected cells. The path is resolved in stages: a selected
            // summary cell whose tooltip names an existing file; else the path text combined with
            // candidate folders; or, when no file name can be taken from it, a value from the
            // first selected cell's row.
            if (GetCount(GetSelectedCellCollection(grid)) == 0)
                return;
            string path = "";
            foreach (DataGridViewCell cell in grid.SelectedCells)
            {
                // Text goes through GetCellValueText, so a cell whose value starts with resource
                // 181334 arrives here as BuildSummaryText output, which begins with resource
                // 181380.
                path = (string)ConvertCellText(cell);
                if (GetStringLength(path) == 0)
                    continue;
                // Text ending in resource 9668, as GetFilePaths builds with appendSecondPart, is
                // first passed through ToPath.
                if (EndsWithText(path, GetResourceString(9668)))
                    path = (string)ToPath(path);
                // Only a cell starting with resource 181380 whose tooltip names an existing file
                // ends the loop, and that tooltip path is taken.
                if (!StartsWithText(path, GetResourceString(181380)))
                    continue;
                if (GetStringLength(GetToolTipText(cell)) <= 0)
                    continue;
                if (!FileExists(GetToolTipText(cell)))
                    continue;
                path = (string)GetToolTipText(cell);
                break;
            }

            // If the loop ended without a match, path still holds the processed text of the last
            // selected cell, so the fallbacks start from that text.
            if (!FileExists(path))
            {
                // GetFileName delegates to FileHelper.GetTypeOrMemberName; a non-empty result
                // leads to the folder search, an empty one to the row-value search.
                string fileName = (string)GetFileName(path);
                if (GetStringLength(fileName) > 0)
                {
                    List<string> folders = new List<string>();
                    // Candidate folders are the grid's Tag, then each value of row 0; a blank row
                    // 0 adds none because GetRowValues returns null for it.
                    if (GetControlTag(grid) != null)
                        folders.Add(GetControlTag(grid).ToString());
                    string[] headerValues = (string[])GetRowValuesWrapper(GetRowAt(GetRows(grid), 0), true);
                    if (headerValues != null)
                        folders.AddRange(headerValues);
                    foreach (string folder in folders)
                    {
                        if (!IsPathValid(folder))
                            continue;
                        // CombinePath gets the whole path text, not only the file name; folders
                        // rejected by IsPathValid are skipped and the first existing combination
                        // wins.
                        string candidate = (string)CombinePath(folder, path);
                        if (!FileExists(candidate))
                            continue;
                        path = candidate;
                        break;
                    }
                }
                else
                {
                    // Row of the first entry in SelectedCells.
                    int rowIndex = GetRowIndex(GetSelectedCellAt(GetSelectedCellCollection(grid), 0));
                    string[] rowValues = (string[])GetRowValuesWrapper(GetRowAt(GetRows(grid), rowIndex), true);
                    if (rowValues != null)
                    {
                        foreach (string value in rowValues)
                        {
                            // A value with '∴' past index 10 is taken as the path unchanged and
                            // ends the search. For other values, a '.' at index 4 or earlier, or
                            // none at all, skips the value; otherwise ToPath's result is used if
                            // that file exists.
                            if (IndexOfChar(value, '∴') > 10)
                            {
                                path = value;
                                break;
                            }
                            if (IndexOfChar(value, '.') <= 4)
                                continue;
                            string candidate = (string)ToPath(value);
                            if (!FileExists(candidate))
                                continue;
                            path = candidate;
                            break;
                        }
                    }
                }
            }

            // GetModelDoc hands the path, resolved or not, to
            // SolidWorksDocumentHelper.GetDocument; a null document ends the method quietly.
            ModelDoc2 document = (ModelDoc2)GetModelDoc(path);
            if (document == null)
                return;
            // The document is made visible before ISldWorks.ActivateDoc is called with its title
            // on the application returned by SolidWorksLauncher.GetApplication.
            document.Visible = true;
            ((ISldWorks)GetSolidWorksApp()).ActivateDoc(document.GetTitle());
        }

        //->swaps the first cell of the selected row with the row above
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MoveRowUp(ref System.Windows.Forms.DataGridView grid)
        {
            // Only the column 0 values are swapped; other columns stay in place. The row comes
            // from the first entry in SelectedCells, and row 0 has nothing above it.
            if (GetCount(GetSelectedCellCollection(grid)) == 0)
                return;
            int rowIndex = GetRowIndex(GetSelectedCellAt(GetSelectedCellCollection(grid), 0));
            if (rowIndex == 0)
                return;
            object current = GetCellValue(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), rowIndex)), 0));
            object previous = GetCellValue(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), rowIndex - 1)), 0));
            // Both values are read before either is written, so the two locals are all the swap
            // needs.
            SetCellValue(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), rowIndex - 1)), 0), current);
            SetCellValue(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), rowIndex)), 0), previous);
            // Selection moves to column 0 of the row above, so repeated calls keep carrying the
            // same value upward.
            ClearGridSelection(grid);
            SetCellSelected(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), rowIndex - 1)), 0), true);
        }

        //->swaps the first cell of the selected row with the row below
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MoveRowDown(ref System.Windows.Forms.DataGridView grid)
        {
            // Mirror of MoveRowUp: only column 0 is swapped, and the last row has nothing below
            // it.
            if (GetCount(GetSelectedCellCollection(grid)) == 0)
                return;
            int rowIndex = GetRowIndex(GetSelectedCellAt(GetSelectedCellCollection(grid), 0));
            if (rowIndex == GetRowCount(GetRows(grid)) - 1)
                return;
            object current = GetCellValue(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), rowIndex)), 0));
            object next = GetCellValue(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), rowIndex + 1)), 0));
            SetCellValue(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), rowIndex + 1)), 0), current);
            SetCellValue(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), rowIndex)), 0), next);
            ClearGridSelection(grid);
            // Selecting the cell one row down lets repeated calls carry the value further down.
            SetCellSelected(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), rowIndex + 1)), 0), true);
        }

        //->moves the selected row up by a number of positions
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SyncTableRows(ref System.Windows.Forms.DataGridView grid, int offset)
        {
            // Every exception, including a DataSource that is not a DataTable, is swallowed
            // without a report.
            try
            {
                if (GetCount(GetSelectedCellCollection(grid)) == 0)
                    return;
                int source = GetRowIndex(GetSelectedCellAt(GetSelectedCellCollection(grid), 0));
                // Row 0 cannot move up.
                if (source == 0)
                    return;
                // The target is offset rows above, clamped at 0: source 5 with offset 2 gives 3,
                // with offset 10 gives 0. An offset of 0 or less gives a target not above the
                // source, and nothing happens.
                int target = MaxInt(0, source - offset);
                if (target >= source)
                    return;
                // A bound grid rejects Rows.Insert, so the DataTable is edited instead; grid row
                // indexes are used directly as DataTable row indexes.
                if (GetDataSource(grid) != null)
                {
                    var data = (System.Data.DataTable)GetDataSource(grid);
                    // Adds one blank row when the table has fewer than target + 1 rows.
                    if (GetRowCollectionCount(GetTableRows(data)) < target + 1)
                        AddDataRow(GetTableRows(data), NewDataRow(data));
                    var sourceRow = (System.Data.DataRow)GetDataRowAt(GetTableRows(data), source);
                    // buffer comes from NewRow but is never added to the table; it only carries
                    // the source values while the two rows exchange them. Only source and target
                    // change: rows A B C D with source 3 and target 1 become A D C B.
                    var buffer = (System.Data.DataRow)NewDataRow(data);
                    SetItemArray(buffer, GetItemArray(sourceRow));
                    SetItemArray(sourceRow, GetItemArray(GetDataRowAt(GetTableRows(data), target)));
                    SetItemArray(GetDataRowAt(GetTableRows(data), target), GetItemArray(buffer));
                    // Control.Update repaints, then the target row is selected so a repeated call
                    // moves the same content again.
                    UpdateControl(grid);
                    ClearGridSelection(grid);
                    SetBandSelected(GetRowAt(GetRows(grid), target), true);
                }
                else
                {
                    // Unbound: the row object is removed and reinserted, shifting the rows in
                    // between, so A B C D with source 3 and target 1 become A D B C.
                    var row = (System.Windows.Forms.DataGridViewRow)GetRowAt(GetRows(grid), source);
                    RemoveRow(GetRows(grid), row);
                    InsertRow(GetRows(grid), target, row);
                    ClearGridSelection(grid);
                    SetBandSelected(GetRowAt(GetRows(grid), target), true);
                }
            }
            catch
            {
            }
        }

        //->moves the selected row down by a number of positions
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SyncDataRowsToGrid(ref System.Windows.Forms.DataGridView grid, int offset)
        {
            // Unlike the upward move there is no outer catch, so an exception in the bound branch
            // or in the final selection reaches the caller.
            if (GetCount(GetSelectedCellCollection(grid)) == 0)
                return;
            int source = GetRowIndex(GetSelectedCellAt(GetSelectedCellCollection(grid), 0));
            // The last row cannot move down.
            if (source == GetRowCount(GetRows(grid)) - 1)
                return;
            // The target is offset rows below, clamped to the last row: with 6 rows, source 2 and
            // offset 2 give 4, offset 10 gives 5. An offset of 0 or less leaves the target not
            // below the source and returns.
            int target = MinInt(GetRowCount(GetRows(grid)) - 1, source + offset);
            if (target <= source)
                return;
            // Bound grid: the same exchange through a detached buffer row as in the upward move,
            // so only source and target trade contents.
            if (GetDataSource(grid) != null)
            {
                var data = (System.Data.DataTable)GetDataSource(grid);
                if (GetRowCollectionCount(GetTableRows(data)) < target + 1)
                    AddDataRow(GetTableRows(data), NewDataRow(data));
                var sourceRow = (System.Data.DataRow)GetDataRowAt(GetTableRows(data), source);
                var buffer = (System.Data.DataRow)NewDataRow(data);
                SetItemArray(buffer, GetItemArray(sourceRow));
                SetItemArray(sourceRow, GetItemArray(GetDataRowAt(GetTableRows(data), target)));
                SetItemArray(GetDataRowAt(GetTableRows(data), target), GetItemArray(buffer));
                UpdateControl(grid);
                ClearGridSelection(grid);
                SetBandSelected(GetRowAt(GetRows(grid), target), true);
            }
            else
            {
                // Unbound grid: after RemoveRow the collection is one shorter, and the insert at
                // target shifts the rows in between up by one.
                var row = (System.Windows.Forms.DataGridViewRow)GetRowAt(GetRows(grid), source);
                RemoveRow(GetRows(grid), row);
                bool inserted = true;
                try
                {
                    InsertRow(GetRows(grid), target, row);
                }
                catch
                {
                    inserted = false;
                }
                // If the insert at target throws, the row goes back to its old index so it is not
                // lost; the target row is still the one selected afterwards.
                if (!inserted)
                {
                    InsertRow(GetRows(grid), source, row);
                }
                ClearGridSelection(grid);
                SetBandSelected(GetRowAt(GetRows(grid), target), true);
            }
        }

        //->removes selected items
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteSelectedRows(ref System.Windows.Forms.DataGridView grid)
        {
            // Rows come from the selection without hidden ones, with the third argument to
            // CollectRowIndexes set to true.
            System.Collections.Generic.List<int> rowIndexes = App.GridHelpers.GridHelper.CollectRowIndexes(true, false, true, ref grid);
            // Deleting from the highest index down keeps the lower indexes valid while rows are
            // removed, provided the collected list is ascending.
            ReverseList(rowIndexes);
            foreach (int rowIndex in rowIndexes)
            {
                try
                {
                    // A failing removal is swallowed and the remaining indexes are still
                    // processed.
                    RemoveRowAt(GetRows(grid), rowIndex);
                }
                catch
                {
                }
            }
        }

        //->inserts an empty row at the selected position
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertRowsFromTable(ref System.Windows.Forms.DataGridView grid)
        {
            // Insert position: the single selected row, else the row of the first entry of
            // SelectedCells, else 0 when nothing is selected.
            int rowIndex = 0;
            if (GetCount(GetSelectedRows(grid)) == 1)
            {
                rowIndex = GetBandIndex(GetSelectedRowAt(GetSelectedRows(grid), 0));
            }
            else if (GetCount(GetSelectedCellCollection(grid)) > 0)
            {
                rowIndex = GetRowIndex(GetSelectedCellAt(GetSelectedCellCollection(grid), 0));
            }
            // A bound grid rejects Rows.Insert, so the new row goes into the DataTable, the grid
            // index used directly as table index.
            if (GetDataSource(grid) != null)
            {
                System.Data.DataTable table = (System.Data.DataTable)GetDataSource(grid);
                // A table with fewer than rowIndex + 1 rows first gets one blank row appended;
                // DataRowCollection.InsertAt appends when the position is past the end.
                if (GetRowCollectionCount(GetTableRows(table)) < rowIndex + 1)
                    AddDataRow(GetTableRows(table), NewDataRow(table));
                System.Data.DataRow newRow = (System.Data.DataRow)NewDataRow(table);
                InsertDataRowAt(GetTableRows(table), newRow, rowIndex);
                // Control.Update repaints the grid after the table change.
                UpdateControl(grid);
            }
            else
                InsertRowIndex(GetRows(grid), rowIndex, 1);
        }

        //->copies the selected cells to the clipboard as text
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopySelectionToClipboard(ref System.Windows.Forms.DataGridView grid)
        {
            // The copy mode set below stays on the grid after the call.
            string text = default;
            try
            {
                SetClipboardCopyMode(grid, DataGridViewClipboardCopyMode.EnableWithoutHeaderText);
                // A null clipboard content or a missing text format makes ToString throw, which
                // the catch reports.
                text = GetDataObject(GetClipboardContent2(grid), DataFormats.Text).ToString();
                // Clipboard.SetText throws ArgumentNullException for empty text and needs an STA
                // thread; both failures end in the catch.
                SetClipboardText(text);
            }
            catch (Exception ex)
            {
                // Reported through DiagnosticLogger.ReportNoStack with only the exception message.
                ReportError(GetExceptionMessage(ex));
            }
        }

        //->handles copy and paste keys, returns true if handled
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HandleCopyPasteKey(ref System.Windows.Forms.Message message, System.Windows.Forms.Keys keyData, object sender, ref System.Windows.Forms.DataGridView grid)
        {
            // keyData must equal Ctrl+C exactly, so Ctrl+Shift+C does not match. The type check
            // also requires more than one selected cell, so with a single cell false is returned
            // and the key is left to the caller.
            if (keyData == (Keys.C | Keys.Control) && CheckComparableType(sender, grid))
            {
                CopySelectionToClipboard(ref grid);
                return true;
            }
            // Paste goes to GridHelper.PasteFromClipboard under the same key and type conditions.
            if (keyData == (Keys.V | Keys.Control) && CheckComparableType(sender, grid))
            {
                App.GridHelpers.GridHelper.PasteFromClipboard(ref grid);
                return true;
            }
            return false;
        }

        //->tests whether several cells are selected and the sender is of a handled type
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSameOrComparableType(object sender, object grid)
        {
            // One selected cell or none gives false before the sender is looked at.
            if (GetCount(GetSelectedCellCollection(grid)) <= 1)
                return false;
            // sender must not be null. Types compare exactly: the grid's own runtime type or
            // DataGridViewTextBoxEditingControl qualify, subclasses of either do not.
            System.Type senderType = sender.GetType();
            if (TypesEqual(senderType, grid.GetType()))
                return true;
            if (TypesEqual(senderType, typeof(System.Windows.Forms.DataGridViewTextBoxEditingControl)))
                return true;
            return false;
        }

        //->reads the first two values of every row into a dictionary
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.Dictionary<string, string> CollectLinkDictionary(object grid, System.Collections.Generic.Dictionary<string, string> links)
        {
            // The given dictionary is filled in place and returned, or a new one is created when
            // null is passed.
            if (links == null)
                links = new System.Collections.Generic.Dictionary<string, string>();
            foreach (System.Windows.Forms.DataGridViewRow row in ((DataGridView)grid).Rows)
            {
                // Blank rows give null and are skipped; the first row with a given key wins and
                // later rows with the same first text are ignored.
                string[] values = GetRowValues(row, true);
                if (values != null && values[0].Length != 0 && !links.ContainsKey(values[0]))
                {
                    // In a one-column grid each key maps to "". With two or more columns, rows
                    // whose first two texts are equal are skipped: rows (a,b), (a,c), (d,d) give
                    // only a→b.
                    if (values.Length == 1)
                    {
                        links.Add(values[0], "");
                    }
                    else if (values.Length >= 2 && values[0] != values[1])
                    {
                        links.Add(values[0], values[1]);
                    }
                }
            }
            return links;
        }

        //->returns snapshots of all marked rows
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<GridRowSnapshots.DataRowSnapshot> GetCheckedRowWrappers(object grid)
        {
            // Every row of grid.Rows is wrapped in a DataRowSnapshot, and only snapshots whose
            // IsMarked is true are returned.
            System.Collections.Generic.List<GridRowSnapshots.DataRowSnapshot> snapshots = new System.Collections.Generic.List<GridRowSnapshots.DataRowSnapshot>();
            foreach (System.Windows.Forms.DataGridViewRow row in ((DataGridView)grid).Rows)
            {
                GridRowSnapshots.DataRowSnapshot snapshot = new GridRowSnapshots.DataRowSnapshot(row);
                if (snapshot.IsMarked)
                    snapshots.Add(snapshot);
            }
            return snapshots;
        }

        //->adds a row and returns it
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DataGridViewRow AddRowAndGet(object grid)
        {
            // Rows.Add() returns the new row's index, which is then used to fetch the row; on a
            // bound grid Add throws InvalidOperationException.
            int rowIndex = AddRow(GetRows(grid));
            return (System.Windows.Forms.DataGridViewRow)GetRowAt(GetRows(grid), rowIndex);
        }

        //->sets a column header text if the column exists
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnValueIfPresent(object grid, object columnName, object headerText)
        {
            // An absent column name is ignored without a report; only HeaderText changes, not
            // Name.
            if (ColumnExists(GetColumns(grid), columnName))
            {
                SetHeaderText(GetColumnByName(GetColumns(grid), columnName), headerText);
            }
        }

        //->returns true if the grid has no columns, no rows, or a single empty row
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasSingleValue(object grid)
        {
            // True for no columns or no rows; false for two or more rows whatever their content;
            // for exactly one row, true only if all its cells trim to empty.
            if (GetCount(GetColumns(grid)) == 0)
                return true;
            if (GetRowCount(GetRows(grid)) == 0)
                return true;
            if (GetRowCount(GetRows(grid)) != 1)
                return false;
            string[] values = (string[])GetRowValuesWrapper(GetRowAt(GetRows(grid), 0), true);
            return values == null;
        }

        //->copies the values of one column into another
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyCellValuesBetweenColumns(object grid, object sourceColumn, object targetColumn)
        {
            // Both columns are found by Name; an unknown name gives a null column and GetBandIndex
            // throws, which the catch reports with resource 181520 in front.
            try
            {
                int column = GetBandIndex(GetColumnByName(GetColumns(grid), sourceColumn));
                int column2 = GetBandIndex(GetColumnByName(GetColumns(grid), targetColumn));
                // All rows are visited, hidden ones included.
                foreach (System.Windows.Forms.DataGridViewRow row in (System.Collections.IEnumerable)GetRowEnumeratorSource(grid))
                {
                    if (row == null)
                        continue;
                    if (GetCellAt(GetRowCells(row), column) == null)
                        continue;
                    // The Value object is assigned as is; an exception from the target cell stops
                    // the loop with earlier rows already copied.
                    SetCellValue(GetCellAt(GetRowCells(row), column2), GetCellValue(GetCellAt(GetRowCells(row), column)));
                }
            }
            catch (System.Exception exception)
            {
                ReportError(ConcatText(GetResourceString(181520), GetExceptionMessage(exception)));
            }
        }

        //->returns column index for a given name/header or -1 on fault
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FindColumnIndex(object grid, object name)
        {
            // A Name match is tried first, then an exact, case-sensitive HeaderText match in
            // column Index order; the first hit wins and -1 means neither matched.
            if (ColumnExists(GetColumns(grid), name))
                return GetBandIndex(GetColumnByName(GetColumns(grid), name));
            foreach (System.Windows.Forms.DataGridViewColumn item in (System.Windows.Forms.DataGridViewColumnCollection)GetColumns(grid))
            {
                if (TextEquals(GetColumnHeaderText(item), name))
                {
                    return GetBandIndex(item);
                }
            }
            return -1;
        }

        //->uses the first row as column headers, hides columns without header, then removes that row
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateColumnsVisibility(ref System.Windows.Forms.DataGridView grid)
        {
            // Grids with two rows or fewer are left unchanged.
            if (GetRowCount(GetRows(grid)) <= 2)
                return;
            for (int columnIndex = 0; columnIndex < GetCount(GetColumns(grid)); columnIndex++)
            {
                // Each column's row 0 text becomes its HeaderText and keeps it visible; a null or
                // empty value hides the column. Example: row 0 holding "Part", "", "Qty" shows
                // columns 0 and 2 and hides column 1.
                object header = GetCellValue(GetCellAt(GetRowCells(GetRowAt(GetRows(grid), 0)), columnIndex));
                if (header != null && GetStringLength(header.ToString()) > 0)
                {
                    SetHeaderText(GetColumnAt(GetColumns(grid), columnIndex), header.ToString());
                    SetRowVisible(GetColumnAt(GetColumns(grid), columnIndex), true);
                }
                else
                    SetRowVisible(GetColumnAt(GetColumns(grid), columnIndex), false);
            }
            // Row 0 is removed only after every header has been read from it; removing it first
            // would move the next row into its place.
            RemoveRowAt(GetRows(grid), 0);
        }

        /// <summary>
        /// Empty instance constructor; every other member shown is static.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataGridHelper()
        {
        }

        /// <summary>
        /// Runs once before first use: the embedded resource loader is initialised before any
        /// string-table lookup, the 29 resource texts are loaded, and searchStartRow is set to -1
        /// so the first FindRowByValue scan begins at row 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DataGridHelper()
        {
            StartLibraryService();
            resourceText1 = GetResourceString(182002);
            resourceText2 = GetResourceString(182070);
            resourceText3 = GetResourceString(182378);
            resourceText4 = GetResourceString(182726);
            resourceText5 = GetResourceString(183010);
            resourceText6 = GetResourceString(183230);
            resourceText7 = GetResourceString(183322);
            resourceText8 = GetResourceString(183518);
            resourceText9 = GetResourceString(183714);
            resourceText10 = GetResourceString(183782);
            resourceText11 = GetResourceString(183834);
            resourceText12 = GetResourceString(183950);
            resourceText13 = GetResourceString(184082);
            resourceText14 = GetResourceString(184214);
            resourceText15 = GetResourceString(184306);
            resourceText16 = GetResourceString(184374);
            resourceText17 = GetResourceString(184442);
            resourceText18 = GetResourceString(184510);
            resourceText19 = GetResourceString(184626);
            resourceText20 = GetResourceString(185078);
            resourceText21 = GetResourceString(185130);
            resourceText22 = GetResourceString(185182);
            resourceText23 = GetResourceString(156028);
            resourceText24 = GetResourceString(185250);
            resourceText25 = GetResourceString(185302);
            resourceText26 = GetResourceString(185354);
            resourceText27 = GetResourceString(185406);
            resourceText28 = GetResourceString(185458);
            resourceText29 = GetResourceString(185510);
            searchStartRow = -1;
        }

        /// <summary>
        /// Returns grid.Rows as object for the foreach in CopyCellValuesBetweenColumns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowEnumeratorSource(object grid)
        {
            return GetRows(grid);
        }

        /// <summary>
        /// Casts to string, so null throws NullReferenceException on Length and a non-string throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumns(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Columns;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ColumnExists(object columns, object name)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)columns).Contains((string)name);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }

        /// <summary>
        /// String.StartsWith(string) and EndsWith(string) compare culture-sensitively; a null
        /// argument throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((System.Collections.Generic.List<string>)list).Count;
        }

        /// <summary>
        /// Ordinal char search; -1 when absent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        /// <summary>
        /// Remove(startIndex) drops everything from startIndex on; -1 or an index past the end
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveFromIndex(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        /// <summary>
        /// IndexOf(string) is culture-sensitive, unlike the char overload in IndexOfChar; an empty
        /// value gives 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        /// <summary>
        /// String == is ordinal and case-sensitive and treats two nulls as equal; both arguments
        /// are cast, so a non-string throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object text, object other)
        {
            return (string)text == (string)other;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsMissingValue(object value)
        {
            return ResourceSettings.RuntimeSettings.IsValidConfig(value);
        }

        /// <summary>
        /// Convert.ToInt32(double) rounds half to even: 2.5 gives 2 and 3.5 gives 4; values outside
        /// the int range throw OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ConvertDoubleToInt(double value)
        {
            return System.Convert.ToInt32(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object column, object text)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).HeaderText = (string)text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int width)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).Width = width;
        }

        /// <summary>
        /// DefaultCellStyle of a row or a column, both being bands.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultCellStyle(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).DefaultCellStyle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleAlignment(object style, System.Windows.Forms.DataGridViewContentAlignment alignment)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).Alignment = alignment;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddColumn(object columns, object column)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)columns).Add((System.Windows.Forms.DataGridViewColumn)column);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToResizeRows(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).AllowUserToResizeRows = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).RowTemplate;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object row, int height)
        {
            ((System.Windows.Forms.DataGridViewRow)row).Height = height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnValueType(object column, System.Type type)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).ValueType = type;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDefaultCellStyle(object band, object style)
        {
            ((System.Windows.Forms.DataGridViewBand)band).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        /// <summary>
        /// Used throughout; a null row throws NullReferenceException on Cells and a non-row throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((System.Windows.Forms.DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// Casts to BaseCollection, which covers cell, column and selected-item collections;
        /// DataGridViewRowCollection does not derive from it and is counted by GetRowCount instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCount(object collection)
        {
            return ((System.Windows.Forms.BaseCollection)collection).Count;
        }

        /// <summary>
        /// Integer cell indexer; out of range throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object cells, int index)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[index];
        }

        /// <summary>
        /// Routes to GetCellValueText, so every text read through it gets the null-to-"" and
        /// summary handling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertCellText(object cell)
        {
            return GetCellValueText(cell);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSummaryText(object cell)
        {
            return BuildSummaryText(cell);
        }

        /// <summary>
        /// Convert.ToBoolean(object) returns false for null and throws FormatException for strings
        /// other than True or False.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ToBoolean(object value)
        {
            return System.Convert.ToBoolean(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRows(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Rows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows)[index];
        }

        /// <summary>
        /// A null text throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so ConcatText(null, "a") gives "a".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatText(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolTipText(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).ToolTipText;
        }

        /// <summary>
        /// File.Exists returns false rather than throwing for null, empty or malformed paths and
        /// for files the process may not read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        /// <summary>
        /// Concatenates the array, with null entries counted as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).SelectedRows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumerator2(object collection)
        {
            return ((System.Windows.Forms.BaseCollection)collection).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNext2(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            ((System.IDisposable)value).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedCellCollection(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).SelectedCells;
        }

        /// <summary>
        /// ColumnIndex is -1 for a cell not attached to a column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetColumnIndex(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).ColumnIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowIndex(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).RowIndex;
        }

        /// <summary>
        /// Reads Band.Visible, so it serves rows as well as columns, and ScrollToRowIndex uses it
        /// on rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsColumnVisible(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).Visible;
        }

        /// <summary>
        /// Count of DataGridViewRowCollection, which includes the new-row placeholder when the grid
        /// shows one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object rows)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowEnumerator(object collection)
        {
            return ((System.Collections.IEnumerable)collection).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeLibraryFunction(object first, object second, object third, object fourth, object fifth)
        {
            return TextFormatting.MessageTemplates.ApplyTemplate(first, second, third, fourth, fifth);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedColumns(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).SelectedColumns;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedColumnAt(object columns, int index)
        {
            return ((System.Windows.Forms.DataGridViewSelectedColumnCollection)columns)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            return ((System.Windows.Forms.DataGridViewColumn)column).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedCellAt(object cells, int index)
        {
            return ((System.Windows.Forms.DataGridViewSelectedCellCollection)cells)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOwningColumn(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).OwningColumn;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearGridSelection(object grid)
        {
            ((System.Windows.Forms.DataGridView)grid).ClearSelection();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellSelected(object cell, bool selected)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).Selected = selected;
        }

        /// <summary>
        /// Cell lookup by column name; an unknown name throws ArgumentException, which
        /// SplitCellParts catches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object name)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[(string)name];
        }

        /// <summary>
        /// Split with a char array keeps empty pieces: "∴b" gives "" and "b".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// The name indexer returns null for an unknown name, which is why callers check
        /// ColumnExists before using it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object columns, object name)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)columns)[(string)name];
        }

        /// <summary>
        /// Index of a row or column band.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).Index;
        }

        /// <summary>
        /// The setter throws for an index out of range or a row that cannot be displayed, which
        /// ScrollToRowIndex relies on to switch to its fallback rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFirstDisplayedRow(object grid, int rowIndex)
        {
            ((System.Windows.Forms.DataGridView)grid).FirstDisplayedScrollingRowIndex = rowIndex;
        }

        /// <summary>
        /// Forwards cell and value to App.GridHelpers.GridHelper.EyskfaKdD5 and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveValue(object cell, object value)
        {
            return App.GridHelpers.GridHelper.EyskfaKdD5(cell, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetCellValueType(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).ValueType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).Value = value;
        }

        /// <summary>
        /// Compares Type objects for an exact match, with no inheritance taken into account.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TypesEqual(System.Type first, System.Type second)
        {
            return first == second;
        }


        /// <summary>
        /// Convert.ToInt32(object) returns 0 for null and throws for non-numeric strings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ConvertToInt(object value)
        {
            return System.Convert.ToInt32(value);
        }

        /// <summary>
        /// Values outside -32768 to 32767 throw OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ConvertToShort(object value)
        {
            return System.Convert.ToInt16(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ConvertToFloat(object value)
        {
            return System.Convert.ToSingle(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime ConvertToDateTime(object value)
        {
            return System.Convert.ToDateTime(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallLibraryWithArgs(object first, object second, object third, object fourth)
        {
            return TextFormatting.MessageTemplates.FormatQuad(first, second, third, fourth);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLibraryObject(object value)
        {
            return ImageUtilities.ImageHelper.LoadImage(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellToolTip(object cell, object text)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).ToolTipText = (string)text;
        }

        /// <summary>
        /// Substring throws ArgumentOutOfRangeException when startIndex plus length exceeds the
        /// text length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringAt(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        /// <summary>
        /// Replaces every occurrence; an empty oldValue throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Returns null for a root or null path and "" for a bare file name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDirectoryName(object path)
        {
            return System.IO.Path.GetDirectoryName((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }

        /// <summary>
        /// Passes the value on to Authoring.ShellHelper.Open; ProcessCellReferences calls it with a
        /// folder that exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeComObject(object value)
        {
            Authoring.ShellHelper.Open(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToPath(object value)
        {
            return FileTools.FileHelper.ParseTypeName(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFileName(object value)
        {
            return FileTools.FileHelper.GetTypeOrMemberName(value);
        }

        /// <summary>
        /// Control.Tag, read by ActivateSolidWorksDocument as one folder to search.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object control)
        {
            return ((System.Windows.Forms.Control)control).Tag;
        }

        /// <summary>
        /// Object-typed pass-through to GetRowValues.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowValuesWrapper(object row, bool requireContent)
        {
            return GetRowValues(row, requireContent);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsPathValid(object path)
        {
            return FileTools.FileHelper.IsPathValid(path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CombinePath(object basePath, object path)
        {
            return FileTools.FileHelper.ResolveAgainstBase(basePath, path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetModelDoc(object path)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSolidWorksApp()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int MaxInt(int first, int second)
        {
            return System.Math.Max(first, second);
        }

        /// <summary>
        /// DataSource as set on the grid; the move and insert methods cast it to DataTable, so any
        /// other source type throws there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataSource(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).DataSource;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        /// <summary>
        /// Count through InternalDataCollectionBase, the base of DataRowCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowCollectionCount(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }

        /// <summary>
        /// NewRow creates a row with the table's columns that stays detached until added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NewDataRow(object table)
        {
            return ((System.Data.DataTable)table).NewRow();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDataRow(object rows, object row)
        {
            ((System.Data.DataRowCollection)rows).Add((System.Data.DataRow)row);
        }

        /// <summary>
        /// DataRowCollection indexer; out of range throws IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRowAt(object rows, int index)
        {
            return ((System.Data.DataRowCollection)rows)[index];
        }

        /// <summary>
        /// ItemArray returns a new array of the row's values, so an array taken from one row keeps
        /// its contents after that row is overwritten; the row swaps depend on this.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemArray(object row)
        {
            return ((System.Data.DataRow)row).ItemArray;
        }

        /// <summary>
        /// Setting ItemArray writes every column; a value a column rejects throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemArray(object row, object items)
        {
            ((System.Data.DataRow)row).ItemArray = (object[])items;
        }

        /// <summary>
        /// Control.Update repaints invalidated areas at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateControl(object control)
        {
            ((System.Windows.Forms.Control)control).Update();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandSelected(object band, bool selected)
        {
            ((System.Windows.Forms.DataGridViewBand)band).Selected = selected;
        }

        /// <summary>
        /// Removing and reinserting the same row object is how unbound rows are moved; on a bound
        /// grid Insert throws InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveRow(object rows, object row)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)rows).Remove((System.Windows.Forms.DataGridViewRow)row);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertRow(object rows, int index, object row)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)rows).Insert(index, (System.Windows.Forms.DataGridViewRow)row);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int MinInt(int first, int second)
        {
            return System.Math.Min(first, second);
        }

        /// <summary>
        /// Reverses the list in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReverseList(object list)
        {
            ((System.Collections.Generic.List<int>)list).Reverse();
        }

        /// <summary>
        /// The uncommitted new row cannot be removed and throws InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveRowAt(object rows, int index)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)rows).RemoveAt(index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object columns, int index)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)columns)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CallExternalCompare(object first, object second, object third)
        {
            return StartupDialogs.DialogHelper.ValidateInputTriple(first, second, third);
        }

        /// <summary>
        /// An unknown column name throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveColumn(object columns, object name)
        {
            ((System.Windows.Forms.DataGridViewColumnCollection)columns).Remove((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowAt(object rows, int index)
        {
            return ((System.Windows.Forms.DataGridViewSelectedRowCollection)rows)[index];
        }

        /// <summary>
        /// InsertAt appends when the position is past the last row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertDataRowAt(object rows, object row, int index)
        {
            ((System.Data.DataRowCollection)rows).InsertAt((System.Data.DataRow)row, index);
        }

        /// <summary>
        /// Inserts count new empty rows at index; throws InvalidOperationException on a bound grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertRowIndex(object rows, int index, int count)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)rows).Insert(index, count);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClipboardCopyMode(object grid, System.Windows.Forms.DataGridViewClipboardCopyMode mode)
        {
            ((System.Windows.Forms.DataGridView)grid).ClipboardCopyMode = mode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetClipboardContent2(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).GetClipboardContent();
        }

        /// <summary>
        /// GetData returns null when the format is not present.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataObject(object dataObject, object format)
        {
            return ((System.Windows.Forms.DataObject)dataObject).GetData((string)format);
        }

        /// <summary>
        /// Clipboard.SetText throws for null or empty text and needs an STA thread.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClipboardText(object text)
        {
            System.Windows.Forms.Clipboard.SetText((string)text);
        }

        /// <summary>
        /// Forwards to DiagnosticLogger.ReportNoStack; used for the error reports in this file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReportError(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(message);
        }

        /// <summary>
        /// EndEdit commits the current edit and returns false when that fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EndEdit2(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).EndEdit();
        }

        /// <summary>
        /// Clipboard.GetText returns "" when no text is available.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetClipboardText()
        {
            return System.Windows.Forms.Clipboard.GetText();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeLibraryPair(object text, object separator)
        {
            return TextFileTools.TextHelpers2.SplitByString(text, separator);
        }

        /// <summary>
        /// MessageBox.Show is modal and blocks until closed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object text)
        {
            return System.Windows.Forms.MessageBox.Show((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetIntListCount(object list)
        {
            return ((System.Collections.Generic.List<int>)list).Count;
        }

        /// <summary>
        /// Ascending sort in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SortIntList(object list)
        {
            ((System.Collections.Generic.List<int>)list).Sort();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallLibraryThreeArgs(object first, object second, object third)
        {
            return TextFormatting.MessageTemplates.FormatTriple(first, second, third);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallLibraryOneArg(object text)
        {
            return TextFormatting.MessageTemplates.NormalizeLineBreaks(text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLibraryFlagSet(object value)
        {
            return StartupDialogs.DialogHelper.ValidateInput(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlName(object control)
        {
            return ((System.Windows.Forms.Control)control).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogLibraryMessage(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.ClearReport(message);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCellListCount(object list)
        {
            return ((System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell>)list).Count;
        }


        /// <summary>
        /// Forwards to IsSameOrComparableType for HandleCopyPasteKey.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckComparableType(object sender, object grid)
        {
            return IsSameOrComparableType(sender, grid);
        }

        /// <summary>
        /// Appends one new row and returns its index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddRow(object rows)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Add();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnHeaderText(object column)
        {
            return ((System.Windows.Forms.DataGridViewColumn)column).HeaderText;
        }

        /// <summary>
        /// Convert.ToInt32(string) returns 0 for null and throws FormatException for non-numeric
        /// text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text)
        {
            return System.Convert.ToInt32((string)text);
        }

        /// <summary>
        /// Sets Band.Visible; UpdateColumnsVisibility uses it on columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowVisible(object band, bool visible)
        {
            ((System.Windows.Forms.DataGridViewBand)band).Visible = visible;
        }




        /// <summary>
        /// The caller owns the returned stream and must close it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenFileStream(object path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share)
        {
            return System.IO.File.Open((string)path, mode, access, share);
        }

        /// <summary>
        /// Encoding.UTF8 writes a byte-order mark when used by a StreamWriter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteLine2(object writer, object text)
        {
            ((System.IO.TextWriter)writer).WriteLine((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseWriter(object writer)
        {
            ((System.IO.TextWriter)writer).Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeWriter(object writer)
        {
            ((System.IO.TextWriter)writer).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((System.IO.Stream)stream).Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeStream(object stream)
        {
            ((System.IO.Stream)stream).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckLibraryFlag(object value)
        {
            return FileTools.FileHelper.IsLongerThanTwoChars(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLibraryRoot()
        {
            return AppStorage.UserDataStore.GetExecutableFolder();
        }


        /// <summary>
        /// LastIndexOf(string) is culture-sensitive.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LastIndexOfText(object text, object value)
        {
            return ((string)text).LastIndexOf((string)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLibraryDefault()
        {
            return CodeProvider.IntervalGate.DateOnlyText();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteText(object writer, object text)
        {
            ((System.IO.TextWriter)writer).Write((string)text);
        }

        /// <summary>
        /// TrimStart with a null or empty array trims whitespace instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimStartChars(object text, object chars)
        {
            return ((string)text).TrimStart((char[])chars);
        }

        /// <summary>
        /// A startIndex equal to the length gives "".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        /// <summary>
        /// File.Copy without overwrite throws IOException when the destination exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyFile(object source, object destination)
        {
            System.IO.File.Copy((string)source, (string)destination);
        }

        /// <summary>
        /// The static constructor calls this before its string lookups.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StartLibraryService()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
