/*
 * Saves and restores custom DataGridView row heights as one packed string, and adds grid helpers
 * that copy cell values between named columns, set header text, find column indexes, test whether
 * a grid holds data and turn the first row into column headers. ExportRowData builds the string
 * from rows whose height differs from the row template. LoadColumnSettings parses the string that
 * ResolveValue returns for the same combined name, d joined with resource text 4308, so the two
 * methods pair up. The static constructor fills the thirty resource text fields before any
 * instance constructor runs. Most one-line members cast an object argument to a string or grid
 * type and forward a single call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.GridHelpers
{
    internal partial class GridHelper
    {
        public GridHelper()
        {
            // ExecuteCleanup runs before OwnerName is set, so any cleanup it does comes before the
            // resource lookup.
            ExecuteCleanup();
            OwnerName = GetResourceString(4812);
        }

        static GridHelper()
        {
            // RunStartup and ExecuteCleanup run before any GetResourceString call here, so all
            // thirty texts are read after both have finished.
            RunStartup();
            ExecuteCleanup();
            ResourceText01 = GetResourceString(4968);
            ResourceText02 = GetResourceString(5036);
            ResourceText03 = GetResourceString(5344);
            ResourceText04 = GetResourceString(5692);
            ResourceText05 = GetResourceString(5976);
            ResourceText06 = GetResourceString(6196);
            ResourceText07 = GetResourceString(6312);
            ResourceText08 = GetResourceString(6404);
            ResourceText09 = GetResourceString(6600);
            ResourceText10 = GetResourceString(6796);
            ResourceText11 = GetResourceString(6864);
            ResourceText12 = GetResourceString(6916);
            ResourceText13 = GetResourceString(7032);
            ResourceText14 = GetResourceString(7164);
            ResourceText15 = GetResourceString(7296);
            ResourceText16 = GetResourceString(7388);
            ResourceText17 = GetResourceString(7456);
            ResourceText18 = GetResourceString(7524);
            ResourceText19 = GetResourceString(7592);
            ResourceText20 = GetResourceString(7708);
            ResourceText21 = GetResourceString(8160);
            ResourceText22 = GetResourceString(8212);
            ResourceText23 = GetResourceString(8264);
            ResourceText24 = GetResourceString(8332);
            ResourceText25 = GetResourceString(8384);
            ResourceText26 = GetResourceString(8436);
            ResourceText27 = GetResourceString(8488);
            ResourceText28 = GetResourceString(8540);
            ResourceText29 = GetResourceString(8592);
            ResourceText30 = GetResourceString(8644);
            // DefaultIndex starts at -1, the same value GetColumnIndex returns for a column name
            // that does not exist.
            DefaultIndex = -1;
        }

        internal static int GetStringLength(object c) { return ((string)c).Length; }
        internal static object GetColumns(object c) { return ((System.Windows.Forms.DataGridView)c).Columns; }
        internal static bool ColumnExists(object c, object d) { return ((System.Windows.Forms.DataGridViewColumnCollection)c).Contains((string)d); }
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c) { return Type.GetTypeFromHandle(c); }
        internal static string GetResourceString(int c) { return global::Resources.ResourceLookup.GetString(c); }
        internal static bool StringEndsWith(object c, object d) { return ((string)c).EndsWith((string)d); }
        internal static bool StringStartsWith(object c, object d) { return ((string)c).StartsWith((string)d); }
        internal static int GetListCount2(object c) { return ((List<string>)c).Count; }
        internal static int LastIndexOfChar(object c, char d) { return ((string)c).LastIndexOf(d); }
        internal static object RemoveFrom(object c, int d) { return ((string)c).Remove(d); }
        internal static int IndexOfText(object c, object d) { return ((string)c).IndexOf((string)d); }
        internal static bool StringEquals(object c, object d) { return (string)c == (string)d; }
        internal static bool IsNullValue(object c) { return BiVynccGWXvtW0PT1Ku.ValidationStatus.IsValidPath(c); }
        internal static int ToInt32Value(double c) { return Convert.ToInt32(c); }
        internal static void SetHeaderText(object c, object d) { ((System.Windows.Forms.DataGridViewColumn)c).HeaderText = (string)d; }
        internal static void SetColumnName(object c, object d) { ((System.Windows.Forms.DataGridViewColumn)c).Name = (string)d; }
        internal static void SetColumnWidth(object c, int d) { ((System.Windows.Forms.DataGridViewColumn)c).Width = d; }
        internal static object GetDefaultCellStyle(object c) { return ((System.Windows.Forms.DataGridViewBand)c).DefaultCellStyle; }
        internal static void SetCellAlignment(object c, DataGridViewContentAlignment d) { ((System.Windows.Forms.DataGridViewCellStyle)c).Alignment = d; }
        internal static int AddColumn(object c, object d) { return ((System.Windows.Forms.DataGridViewColumnCollection)c).Add((System.Windows.Forms.DataGridViewColumn)d); }
        internal static void SetAllowUserResizeRows(object c, bool d) { ((System.Windows.Forms.DataGridView)c).AllowUserToResizeRows = d; }
        internal static object GetRowTemplate(object c) { return ((System.Windows.Forms.DataGridView)c).RowTemplate; }

        /// <summary>
        /// Applies stored heights to rows of grid c. An entry such as "3=40" sets row 3 to height
        /// 40. Entries without '=' are skipped, and a parse or lookup failure drops only that
        /// entry, because the catch is empty.
        /// </summary>
        internal void LoadColumnSettings(ref DataGridView c, string d)
        {
            if (c == null)
            {
                return;
            }
            int rowCount = GetRowCount(GetGridRows(c));
            // An empty grid, or an empty settings string, leaves the grid unchanged.
            if (rowCount == 0)
            {
                return;
            }
            string settings = (string)ResolveValue(ConcatStrings(d, GetResourceString(4308)));
            if (GetStringLength(settings) == 0)
            {
                return;
            }
            // Splitting on both brackets yields empty pieces between "][" pairs, and the '=' test
            // drops them.
            string[] entries = (string[])SplitText(settings, new char[] { '[', ']' });
            for (int entryIndex = 0; entryIndex < entries.Length; entryIndex++)
            {
                string entry = entries[entryIndex];
                if (IndexOfChar(entry, '=') == -1)
                {
                    continue;
                }
                try
                {
                    int rowIndex = ParseInt(RemoveFrom(entry, IndexOfChar(entry, '=')));
                    // This is a return, not a continue, so the first out-of-range index also stops
                    // every entry after it.
                    if (rowIndex > rowCount)
                    {
                        return;
                    }
                    int height = ParseInt(SubstringFrom(entry, IndexOfChar(entry, '=') + 1));
                    // Clamps the height to 10..500. For example, 600 becomes 500 and 5 becomes 10.
                    height = MinOfInts(height, 500);
                    height = MaxOfInts(height, 10);
                    SetRowHeight(GetRowAt(GetGridRows(c), rowIndex), height);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Only rows whose height differs from the row template are written, so the saved string
        /// holds just the rows the user resized. If every row keeps the template height, an empty
        /// string is still passed to TestWithFlag.
        /// </summary>
        internal void ExportRowData(ref DataGridView c, string d)
        {
            int defaultHeight = GetRowHeight(GetRowTemplate(c));
            string settings = "";
            for (int rowIndex = 0; rowIndex < GetRowCount(GetGridRows(c)); rowIndex++)
            {
                DataGridViewRow row = (DataGridViewRow)GetRowAt(GetGridRows(c), rowIndex);
                if (row == null || GetRowHeight(row) == defaultHeight)
                {
                    continue;
                }
                string previous = settings;
                // Each kept row appends resource text 3960, the row index, resource text 4318, the
                // height and resource text 3954 to the text built so far.
                string[] parts = new string[6];
                parts[0] = previous;
                parts[1] = GetResourceString(3960);
                parts[2] = rowIndex.ToString();
                parts[3] = GetResourceString(4318);
                parts[4] = GetRowHeight(row).ToString();
                parts[5] = GetResourceString(3954);
                settings = (string)ConcatStringArray(parts);
            }
            TestWithFlag(ConcatStrings(d, GetResourceString(4308)), settings, true);
        }

        /// <summary>
        /// Adds a new row and returns it by the index that AddRow reports, so the result is the
        /// added row even if the grid was empty.
        /// </summary>
        internal static DataGridViewRow GetLastRow(object c) { int d = AddRow(GetGridRows(c)); DataGridViewRow e = (DataGridViewRow)GetRowAt(GetGridRows(c), d); return e; }
        internal static void SetColumnHeaderText(object c, object d, object e) { if (ColumnExists(GetColumns(c), d)) SetHeaderText(GetColumnByName(GetColumns(c), d), e); }

        /// <summary>
        /// Returns true when the grid has no columns or no rows, and false when it has two or more
        /// rows. With exactly one row, the result is true only if WrapWithFlag returns null for
        /// that row.
        /// </summary>
        internal static bool HasValidRows(object c)
        {
            if (GetCollectionCount(GetColumns(c)) == 0)
            {
                return true;
            }
            int rowCount = GetRowCount(GetGridRows(c));
            if (rowCount == 0)
            {
                return true;
            }
            if (rowCount != 1)
            {
                return false;
            }
            string[] values = (string[])WrapWithFlag(GetRowAt(GetGridRows(c), 0), true);
            return values == null;
        }

        /// <summary>
        /// Copies the cell value from column d into column e on every row. The source cells keep
        /// their values. Rows that are null, or that have no cell at the source index, are skipped.
        /// </summary>
        internal static void MoveColumnValues(object c, object d, object e)
        {
            try
            {
                int sourceIndex = GetBandIndex(GetColumnByName(GetColumns(c), d));
                int targetIndex = GetBandIndex(GetColumnByName(GetColumns(c), e));
                DataGridViewRow row;
                IEnumerator enumerator = (IEnumerator)GetEnumeratorFromEnumerable(GetGridRows(c));
                try
                {
                    while (MoveEnumeratorNext(enumerator))
                    {
                        row = (DataGridViewRow)GetEnumeratorCurrent(enumerator);
                        if (row == null)
                        {
                            continue;
                        }
                        if (GetCellAt(GetRowCells(row), sourceIndex) == null)
                        {
                            continue;
                        }
                        SetCellValue(GetCellAt(GetRowCells(row), targetIndex), GetCellValue(GetCellAt(GetRowCells(row), sourceIndex)));
                    }
                }
                finally
                {
                    // The enumerator is disposed in finally, so it is released even when a cell
                    // copy throws.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        DisposeObject(disposable);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the copy at the row where it occurred. Its message, prefixed
                // with resource text 4324, goes to PersistItem, and nothing is rethrown.
                PersistItem(ConcatStrings(GetResourceString(4324), GetExceptionMessage(ex)));
            }
        }

        internal static int GetColumnIndex(object c, object d) { if (ColumnExists(GetColumns(c), d)) { return GetBandIndex(GetColumnByName(GetColumns(c), d)); } return -1; }

        /// <summary>
        /// Needs at least three rows, so grids with two or fewer rows are left unchanged.
        /// </summary>
        internal static void PromoteFirstRowToHeaders(ref DataGridView c)
        {
            if (GetRowCount(GetGridRows(c)) <= 2)
            {
                return;
            }
            for (int columnIndex = 0; columnIndex < GetCollectionCount(GetColumns(c)); columnIndex++)
            {
                object value = GetCellValue(GetCellAt(GetRowCells(GetRowAt(GetGridRows(c), 0)), columnIndex));
                // A null or empty first-row value hides its column. For example, a first row of
                // "Name", "", "Qty" hides column 1 and gives the other two columns those headers.
                if (value == null || GetStringLength(value.ToString()) <= 0)
                {
                    SetBandVisible(GetColumnAt(GetColumns(c), columnIndex), false);
                }
                else
                {
                    SetHeaderText(GetColumnAt(GetColumns(c), columnIndex), value.ToString());
                    SetBandVisible(GetColumnAt(GetColumns(c), columnIndex), true);
                }
            }
            // Row 0 is removed only after every column has read its header, because the loop reads
            // that row for each column.
            RemoveRowAt(GetGridRows(c), 0);
        }
    }
}
