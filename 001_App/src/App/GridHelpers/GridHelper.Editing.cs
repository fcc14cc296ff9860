/*
 * Row-editing helpers for a WinForms DataGridView: moving a row down, deleting and inserting rows,
 * copying to the clipboard and handling copy and paste keys, turning rows into hashtables,
 * dictionaries or record lists, picking one value per row from a list of named columns, and
 * loading and saving column widths. The row-editing methods branch on whether the grid has a data
 * source. An unbound grid is edited through its row collection. A bound grid is cast to a
 * DataTable, its DataRows are changed, and then the control is refreshed. Both width methods build
 * their PageCache from the same four-part key, which ties ApplyColumnWidths to SaveColumnSettings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using App.Records;

namespace App.GridHelpers
{
	internal partial class GridHelper
    {
        /// <summary>
        /// Moves the row of the first selected cell down by offset, with the target passed through
        /// LimitIndex against the last row index. It returns with no change when nothing is
        /// selected, when the row is already last, or when the resulting target is not below the
        /// row.
        /// </summary>
        internal static void RemoveRowsFromIndex(ref DataGridView grid, int offset)
        {
            int rowIndex;
            int targetIndex;
            DataTable dt;
            DataRow drSource;
            DataRow drTemp;
            DataGridViewRow gridRow;
            bool inserted;

            if (GetCollectionCount(GetSelectedCells(grid)) == 0)
                return;

            rowIndex = GetCellRowIndex(GetSelectedCellAt(GetSelectedCells(grid), 0));
            if (rowIndex == GetRowCount(GetGridRows(grid)) - 1)
                return;

            targetIndex = LimitIndex(GetRowCount(GetGridRows(grid)) - 1, rowIndex + offset);
            if (targetIndex <= rowIndex)
                return;

            // For an unbound grid the row object itself is taken out and reinserted at the target
            // index.
            if (GetGridDataSource(grid) == null)
            {
                gridRow = (DataGridViewRow)GetRowAt(GetGridRows(grid), rowIndex);
                RemoveRow(GetGridRows(grid), gridRow);

                inserted = true;
                try
                {
                    InsertRow(GetGridRows(grid), targetIndex, gridRow);
                }
                catch
                {
                    inserted = false;
                }

                // If the insert at targetIndex threw, the row goes back to its old index so a
                // failed move never drops it from the grid.
                if (!inserted)
                    InsertRow(GetGridRows(grid), rowIndex, gridRow);

                ClearGridSelection(grid);
                SetBandSelected(GetRowAt(GetGridRows(grid), targetIndex), true);
                return;
            }

            // For a bound grid the data source is cast to DataTable, so any other source type
            // throws an InvalidCastException here.
            dt = (DataTable)GetGridDataSource(grid);
            // Appends one blank DataRow when the table is too short for targetIndex; with 5 table
            // rows and targetIndex 5, one row is added so index 5 exists.
            if (GetInternalCollectionCount(GetTableRows(dt)) < targetIndex + 1)
                AddDataRow(GetTableRows(dt), CreateNewRow(dt));

            drSource = (DataRow)GetDataRowAt(GetTableRows(dt), rowIndex);
            // Swaps the item arrays of the source and target rows through a scratch row from
            // CreateNewRow, which this method never adds to the table. The two DataRow objects
            // stay where they are and only their values change places.
            drTemp = (DataRow)CreateNewRow(dt);
            SetRowItems(drTemp, GetRowItems(drSource));
            SetRowItems(drSource, GetRowItems(GetDataRowAt(GetTableRows(dt), targetIndex)));
            SetRowItems(GetDataRowAt(GetTableRows(dt), targetIndex), GetRowItems(drTemp));

            // Refreshes before reselecting so the swapped values are shown, and the selection
            // follows the row to targetIndex.
            RefreshControl(grid);
            ClearGridSelection(grid);
            SetBandSelected(GetRowAt(GetGridRows(grid), targetIndex), true);
        }

        internal static void FreezeColumns(ref DataGridView grid)
        {
            //删除选定行
            System.Collections.Generic.List<int> rowIndexes;

            // Deletes the rows whose indexes CollectRowIndexes returns. The list is reversed so
            // that, when it is ascending, removing a higher index first leaves the lower indexes
            // pointing at the same rows.
            rowIndexes = CollectRowIndexes(true, false, true, ref grid);
            ReverseList(rowIndexes);

            foreach (int rowIndex in rowIndexes)
            {
                try
                {
                    // A row that fails to remove is skipped silently and the loop goes on.
                    RemoveRowAt(GetGridRows(grid), rowIndex);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Inserts one blank row at the selection. The index comes from the single selected row,
        /// otherwise from the row of the first selected cell, and is 0 when nothing is selected.
        /// </summary>
        internal static void InsertRowAtSelection(ref DataGridView grid)
        {
            int rowIndex;
            DataTable dt;
            DataRow newRow;

            rowIndex = 0;
            // A selection of several rows falls through to the cell branch and uses the first
            // entry in the selected cells.
            if (GetCollectionCount(GetSelectedRows(grid)) == 1)
            {
                rowIndex = GetBandIndex(GetSelectedRowAt(GetSelectedRows(grid), 0));
            }
            else if (GetCollectionCount(GetSelectedCells(grid)) > 0)
            {
                rowIndex = GetCellRowIndex(GetSelectedCellAt(GetSelectedCells(grid), 0));
            }

            if (GetGridDataSource(grid) == null)
            {
                InsertRow(GetGridRows(grid), rowIndex, 1);
                return;
            }

            dt = (DataTable)GetGridDataSource(grid);

            // Pads the table when rowIndex is past its end, so InsertDataRowAt gets a position in
            // range; with 3 rows and rowIndex 3, a row is appended first and the new row then
            // lands at index 3.
            if (GetInternalCollectionCount(GetTableRows(dt)) < rowIndex + 1)
                AddDataRow(GetTableRows(dt), CreateNewRow(dt));

            newRow = (DataRow)CreateNewRow(dt);
            InsertDataRowAt(GetTableRows(dt), newRow, rowIndex);

            RefreshControl(grid);
        }



        internal static void CopySelectionToClipboard(ref DataGridView grid)
        {
            //复制
            try
            {
                // Header text is excluded before the grid's clipboard content is read, so only
                // cell text is copied.
                SetClipboardCopyMode(grid, DataGridViewClipboardCopyMode.EnableWithoutHeaderText);

                string str;
                str = GetDataByFormat(ReadGridClipboard(grid), DataFormats.Text).ToString();

                SetClipboardText(str);
            }
            catch (Exception ex)
            {
                // Any failure is passed to PersistItem as its message instead of being thrown to
                // the caller.
                PersistItem(GetExceptionMessage(ex));
            }
        }

        /// <summary>
        /// Handles Ctrl+C and Ctrl+V only when sender is this grid. It returns true to mark the key
        /// as handled, and false for other keys or senders so normal processing goes on.
        /// </summary>
        internal static bool ProcessCopyPasteKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData, object sender, ref DataGridView grid)
        {
            //处理按键
            if (keyData == (System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control))
            {
                //复制
                if (AreEqual(sender, grid))
                {
                    CopySelectionToClipboard(ref grid);
                    return true;
                }
            }
            else if (keyData == (System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control))
            {
                //粘贴
                if (AreEqual(sender, grid))
                {
                    PasteFromClipboard(ref grid);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gives true only when more than one cell is selected and control has either the same
        /// runtime type as grid or the type DataGridViewTextBoxEditingControl. A selection of zero
        /// or one cell always gives false.
        /// </summary>
        internal static bool AreTypesCompatible(object control,
            object grid)
        {
			Type controlType;

			if (GetCollectionCount(GetSelectedCells(grid)) <= 1)
			{
				return false;
			}

			controlType = control.GetType();

			if (AreTypesEqual(controlType, grid.GetType()))
			{
				return true;
			}

			return AreTypesEqual(controlType, typeof(DataGridViewTextBoxEditingControl));
        }


		/// <summary>
		/// Maps each column identifier to this row's cell value at the same column index. A row
		/// with no owning grid gives an empty map after calling Register with a resource string.
		/// </summary>
		internal Hashtable GetRowValueMap(DataGridViewRow row)
        {
            Hashtable map;
            //行构造成对应描述

            DataGridView grid;
            int columnIndex;

            map = new Hashtable();

            grid = (DataGridView)GetOwningGrid(row);

            if (grid == null)
            {
                Register(9346, GetResourceString(4260));
                return map;
            }

            for (columnIndex = 0; columnIndex < GetCollectionCount(GetColumns(grid)); columnIndex++)
            {
                AddHashEntry(map, GetColumnIdentifier(GetColumnAt(GetColumns(grid), columnIndex)),
                    GetCellValue(GetCellAt(GetRowCells(row), columnIndex)));
            }

            return map;
        }


		/// <summary>
		/// Fills dct, or a new dictionary when dct is null, with the first two strings that
		/// ReadItemStrings returns for each row. The caller's dictionary is changed in place and
		/// returned.
		/// </summary>
		internal static System.Collections.Generic.Dictionary<string, string> BuildRowDictionary(object gridObject, System.Collections.Generic.Dictionary<string, string> dct)
        {
            //dgv行汇集为字典
            if (dct == null)
            {
                dct = new Dictionary<string, string>();
            }

            string[] strArr;
            foreach (DataGridViewRow dr in ((DataGridView)gridObject).Rows)
            {
                strArr = ReadItemStrings(dr, true);
                // Rows are skipped when they give no strings, when the first string is empty, or
                // when the key is already present, so the first row with a given key wins. One
                // string maps to an empty value. Two or more strings map the first to the second
                // unless they are equal; for example, ["a","b"] adds a→b and ["a","a"] adds
                // nothing.
                if (strArr != null && strArr[0].Length > 0 && (!dct.ContainsKey(strArr[0])))
                {
                    if (strArr.Length == 1)
                    {
                        dct.Add(strArr[0], "");
                    }
                    else if (strArr.Length >= 2 && strArr[0] != strArr[1])
                    {
                        dct.Add(strArr[0], strArr[1]);
                    }
                }
            }

            return dct;

        }

        /// <summary>
        /// Keeps only the rows whose RowRecord reports HasValue, in grid order.
        /// </summary>
        internal static List<RowRecord> WrapRows(object gridObject)
        {
            //编辑的行构造数据列表
			List<RowRecord> records = new List<RowRecord>();
			foreach (DataGridViewRow drRow in ((DataGridView)gridObject).Rows)
			{
                var record = new RowRecord(drRow);
                if (record.HasValue)
                {
                    records.Add(record);
                }
			}

			return records;
        }

        /// <summary>
        /// Returns a rowIndexes.Count by 1 array. For each listed row it holds the value from the
        /// first non-empty column in columnList. A value from a column whose name passes
        /// IsValidPath is replaced by BuildRowSummary of that cell.
        /// </summary>
        internal object[,] ExtractCellValues(ref DataGridView grid, string columnList, List<int> rowIndexes)
        {
            if (columnList == null)
            {
                columnList = "";
            }

            object[,] result;

            System.Collections.Hashtable columnsName = new System.Collections.Hashtable();
            
            // A column is keyed by its header text when that differs from its name, and by its
            // name otherwise. The first column wins when keys repeat.
            foreach (DataGridViewColumn dgvc in grid.Columns)
            {
                if (dgvc.HeaderText == dgvc.Name)
                {
                    if (!columnsName.ContainsKey(dgvc.Name))
                        columnsName.Add(dgvc.Name, dgvc.Index);
                }
                else
                {
                    if (!columnsName.ContainsKey(dgvc.HeaderText) )
                        columnsName.Add(dgvc.HeaderText, dgvc.Index);
                }
            }
            string columnKey;
            string candidate;
            int columnIndex;
            bool isValid;
			List<int> validColumns = new List<int>();
            {
				// Names are split on ASCII and full-width commas and are not trimmed, so a space
				// after a comma stays part of the name.
				string[] names = columnList.Split(',', '，', ',');
                List<int> matchedColumns = new List<int>();
                {
                    foreach (string name in names)
                    {
                        columnKey = name;

                        // A name that does not match directly and does not start with resource
                        // string 4282 gets one retry. If it starts with resource 3960 and ends
                        // with resource 3954, its first and last characters are dropped; otherwise
                        // those two strings are added around it. The new form is used only if it
                        // matches a column.
                        if (!columnKey.StartsWith(global::Resources.ResourceLookup.GetString(4282)) && !columnsName.ContainsKey(columnKey))
                        {
                            if (columnKey.StartsWith(global::Resources.ResourceLookup.GetString(3960)) && columnKey.EndsWith(global::Resources.ResourceLookup.GetString(3954)))
                            {
                                candidate = columnKey.Substring(1, columnKey.Length - 2);
                            }
                            else
                            {
                                candidate = global::Resources.ResourceLookup.GetString(3960) + columnKey + global::Resources.ResourceLookup.GetString(3954);
                            }

                            if (columnsName.ContainsKey(candidate))
                            {
                                columnKey = candidate;
                            }
                        }

                        if (columnsName.ContainsKey(columnKey))
                        {
                            columnIndex = Convert.ToInt32( columnsName[columnKey]);

                            // Each column index is taken once, in the order its name first
                            // appears; that order decides which column supplies each row's value.
                            if( !matchedColumns.Contains( columnIndex ))
                            {
                                matchedColumns.Add( columnIndex);
                                isValid = BiVynccGWXvtW0PT1Ku.ValidationStatus.IsValidPath(grid.Columns[columnIndex].Name);
                                if (isValid)
                                {
                                    validColumns.Add(columnIndex);
                                }
                            }
                            
                        }
                    }

                    int tv = rowIndexes.Count;
                    result = new object[tv, 1];

                    object cellValue;
                    DataGridViewRow row;
                    for (int i = 0; i < tv; i++)
                    {
                        row = grid.Rows[rowIndexes[i]];
                        cellValue = null;
                        // Stops at the first non-empty value. If every matched cell is null or
                        // empty, the entry keeps the last matched cell's value, and it is null
                        // when no column matched.
                        foreach (var idx in matchedColumns)
                        {
                            cellValue = row.Cells[idx].Value;

                            if (cellValue != null && cellValue.ToString().Length>0)
                            {
                                if (!validColumns.Contains(idx))
                                {
                                    break;
                                }

                                cellValue = BuildRowSummary(row.Cells[idx]);
                                break;
                            }
                        }
                        result[i, 0] = cellValue;
                    }

                    return result;
                }
            }
        }

        /// <summary>
        /// Applies a stored width to each visible column only when it is strictly between 10 and
        /// 500. Any other value leaves that column's width unchanged.
        /// </summary>
        internal void ApplyColumnWidths(ref DataGridView grid, string settingName)
        {
            PageStorage.PageCache dr;
            IEnumerator columns;
            int width;

            dr = new PageStorage.PageCache((string)ConcatFourStrings(AcquireInstance(), GetResourceString(4288), settingName, GetResourceString(2600)));

            columns = (System.Collections.IEnumerator)GetCollectionEnumerator(GetColumns(grid));
            try
            {
                while (MoveEnumeratorNext(columns))
                {
                    DataGridViewColumn dc = (DataGridViewColumn)GetEnumeratorCurrent(columns);

                    if (!IsBandVisible(dc))
                        continue;

                    width = LookupIndex(dr, GetColumnIdentifier(dc));

                    if (width <= 10)
                        continue;

                    if (width >= 500)
                        continue;

                    SetColumnWidth(dc, width);
                }
            }
            finally
            {
                // The enumerator is disposed in finally when it implements IDisposable, as a
                // foreach would do.
                System.IDisposable disposable = columns as System.IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
		}

        /// <summary>
        /// Passes each visible column's identifier and width text to TryMatch on the same PageCache
        /// key that ApplyColumnWidths reads, skipping widths of exactly 100. It then calls
        /// MatchesPair once with two resource strings after the loop.
        /// </summary>
        internal void SaveColumnSettings(ref DataGridView grid, string settingName)
        {
            PageStorage.PageCache dr;
            IEnumerator columns;

            dr = new PageStorage.PageCache((string)ConcatFourStrings(AcquireInstance(), GetResourceString(4288), settingName, GetResourceString(2600)));

            columns = (System.Collections.IEnumerator)GetCollectionEnumerator(GetColumns(grid));
            try
            {
                while (MoveEnumeratorNext(columns))
                {
                    DataGridViewColumn dc = (DataGridViewColumn)GetEnumeratorCurrent(columns);

                    if (!IsBandVisible(dc))
                        continue;

                    if (GetColumnWidth(dc) == 100)
                        continue;

                    TryMatch(dr, GetColumnIdentifier(dc), GetColumnWidth(dc).ToString());
                }
            }
            finally
            {
                System.IDisposable disposable = columns as System.IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }

            MatchesPair(dr, GetResourceString(4302), GetResourceString(2684));
        }
    }
}
