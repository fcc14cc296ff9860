/*
 * Gives the rest of GridHelper a flat set of static entry points that take and return plain object
 * values, for WinForms DataGridView and Control members, ADO.NET DataSet and DataTable members,
 * string and Convert calls, and pass-throughs to helpers in other namespaces. Each method casts
 * its untyped arguments to the concrete type, makes one call or member access, and returns the
 * result. No state is kept, so order matters only where the wrapped API needs it:
 * MoveEnumeratorNext comes before GetEnumeratorCurrent, and CreateNewRow comes before AddDataRow.
 * A wrong runtime type throws InvalidCastException at the cast, and a null argument whose member
 * is then accessed throws NullReferenceException. NoInlining keeps every wrapper as its own call
 * frame instead of being merged into the calling method by the JIT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace App.GridHelpers
{
    internal partial class GridHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object row, int height)
        {
            ((System.Windows.Forms.DataGridViewRow)row).Height = height;
        }

        /// <summary>
        /// Pairs with GetColumnValueType further down, whose result AreTypesEqual can compare
        /// against a candidate type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnValueType(object column, System.Type valueType)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).ValueType = valueType;
        }

        /// <summary>
        /// The band may be a row or a column, since both derive from DataGridViewBand, and the
        /// style must really be a DataGridViewCellStyle or the second cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandDefaultCellStyle(object band, object style)
        {
            ((System.Windows.Forms.DataGridViewBand)band).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        /// <summary>
        /// The row's DataGridViewCellCollection comes back as object, to be fed to GetCellAt,
        /// GetCellByName or GetCollectionCount, which cast it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((System.Windows.Forms.DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// Accepts any BaseCollection, which covers the cell and column collections and the grid's
        /// selected-row and selected-cell collections. DataGridViewRowCollection does not derive
        /// from it, so row counts go through GetRowCount instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((System.Windows.Forms.BaseCollection)collection).Count;
        }

        /// <summary>
        /// The index matches the column index. An index at or beyond the cell count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object cells, int index)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[index];
        }

        /// <summary>
        /// Hands the value to FormatCellValue in this class and returns its result unchanged; no
        /// work happens here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object UnwrapObject(object value)
        {
            return FormatCellValue(value);
        }

        /// <summary>
        /// Yields the stored value, not the formatted display text, so a numeric column gives the
        /// number itself; an unset cell can give null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// Forwards the value to BuildRowSummary in this class and returns whatever it produces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveObject(object value)
        {
            return BuildRowSummary(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Rows;
        }

        /// <summary>
        /// Reading a row through this indexer makes the grid unshare it, so walking every index of
        /// a large grid with it unshares every row and costs memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows)[index];
        }

        /// <summary>
        /// Strips leading and trailing white space, so "  ab \t" becomes "ab"; a null text passes
        /// the cast and then throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so ConcatStrings(null, "x") gives "x" instead
        /// of throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellToolTip(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).ToolTipText;
        }

        /// <summary>
        /// File.Exists gives false instead of throwing for null, empty or malformed paths, for
        /// paths the process cannot access, and for a path that names a directory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        /// <summary>
        /// Joins the elements with no separator, with null elements counted as empty, so {"a",
        /// null, "b"} gives "ab". The runtime array must be a string[]; an object[] holding strings
        /// fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object parts)
        {
            return string.Concat((string[])parts);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Only whole selected rows appear here; under a cell-based SelectionMode this collection
        /// is empty even while cells are selected, which GetSelectedCells covers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).SelectedRows;
        }

        /// <summary>
        /// Starts the manual enumeration used with MoveEnumeratorNext and GetEnumeratorCurrent.
        /// Call MoveEnumeratorNext first and read Current only while it returned true; Current is
        /// undefined before the first move and after the last.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((System.Windows.Forms.BaseCollection)collection).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// A two-item collection gives true, true, then false, and the false marks the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveEnumeratorNext(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// The cast needs an IDisposable, so an object that does not implement it throws
        /// InvalidCastException here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Contains every selected cell whatever the SelectionMode, including the cells of fully
        /// selected rows; GetCellRowIndex and GetCellColumnIndex locate each one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedCells(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).SelectedCells;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCellColumnIndex(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).ColumnIndex;
        }

        /// <summary>
        /// Both indexes are zero-based; a header cell or a cell of a shared row reports a RowIndex
        /// of -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).RowIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).Visible;
        }

        /// <summary>
        /// Count includes the new-row placeholder when AllowUserToAddRows is on, so a grid showing
        /// three data rows reports 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object rows)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// Works for any IEnumerable, including DataGridViewRowCollection and the ADO.NET
        /// collections that the BaseCollection cast in GetCollectionEnumerator rejects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorFromEnumerable(object enumerable)
        {
            return ((System.Collections.IEnumerable)enumerable).GetEnumerator();
        }

        /// <summary>
        /// Passes all five arguments in order to TextFileHelper.FormatTemplate and returns its
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DispatchFiveArgs(object first, object second, object third, object fourth, object fifth)
        {
            return ValueComparison.TextFileHelper.FormatTemplate(first, second, third, fourth, fifth);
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
        /// Looks the cell up by the owning column's Name, not its HeaderText; GetColumnIdentifier
        /// and GetColumnHeaderText read those two separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object columnName)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[(string)columnName];
        }

        /// <summary>
        /// Adjacent separators produce empty entries, so "a,,b" split on ',' gives "a", "", "b". A
        /// null or empty separator array splits on white space instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object columns, object columnName)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)columns)[(string)columnName];
        }

        /// <summary>
        /// Index is the band's position in its owning collection, or -1 for a row or column not yet
        /// added to a grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).Index;
        }

        /// <summary>
        /// Tag holds any object, and this returns it as it was stored by SetControlTag or
        /// elsewhere.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object control)
        {
            return ((System.Windows.Forms.Control)control).Tag;
        }

        /// <summary>
        /// Hands the path to FileTools.GetSharePathState and returns its integer result as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetWrappedCount(object path)
        {
            return FileUtilities.FileTools.GetSharePathState(path);
        }

        /// <summary>
        /// Hands the pattern to FileTools.ParseSearchPattern and returns its result unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWrappedObject(object pattern)
        {
            return FileUtilities.FileTools.ParseSearchPattern(pattern);
        }

        /// <summary>
        /// ToLower uses the current culture, so under a Turkish culture "I" becomes a dotless ı,
        /// and text lowered here can differ from one machine to another.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Forwards all seven arguments in order to FileTools.ShowSaveFileDialog, passing the two
        /// integers through as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DispatchSevenArgs(object first, object second, object third, object fourth, object fifth, int sixth, int seventh)
        {
            return FileUtilities.FileTools.ShowSaveFileDialog(first, second, third, fourth, fifth, sixth, seventh);
        }

        /// <summary>
        /// Renaming a table that sits in a DataSet to a name another table there already has throws
        /// DuplicateNameException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableName(object table, object name)
        {
            ((System.Data.DataTable)table).TableName = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataSetTables(object dataSet)
        {
            return ((System.Data.DataSet)dataSet).Tables;
        }

        /// <summary>
        /// Add throws DuplicateNameException when the collection already holds a table with that
        /// name, and ArgumentException when the table already belongs to a DataSet. Checking
        /// ContainsTableName first avoids the first case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDataTable(object tables, object table)
        {
            ((System.Data.DataTableCollection)tables).Add((System.Data.DataTable)table);
        }

        /// <summary>
        /// Forwards both objects and the flag to TreeXmlBridge.SaveDataSet and returns its boolean
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool InvokeWithFlag(object first, object second, bool flag)
        {
            return TreeXmlSync.TreeXmlBridge.SaveDataSet(first, second, flag);
        }

        /// <summary>
        /// Returns only the top-level Message, with no inner exception or stack trace.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        /// <summary>
        /// Sends the error object to ErrorLogger.Report; nothing is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ForwardError(object error)
        {
            ErrorReporting.ErrorLogger.Report(error);
        }

        /// <summary>
        /// Forwards the three arguments to FileTools.PromptForFile and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveThreeArgs(object first, object second, object third)
        {
            return FileUtilities.FileTools.PromptForFile(first, second, third);
        }

        /// <summary>
        /// Forwards the value to TreeXmlBridge.LoadDataSet and returns what it loads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveSingle(object value)
        {
            return TreeXmlSync.TreeXmlBridge.LoadDataSet(value);
        }

        /// <summary>
        /// InternalDataCollectionBase is the common base of DataTableCollection,
        /// DataColumnCollection and DataRowCollection, so this one method counts any of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetInternalCollectionCount(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object control, object tag)
        {
            ((System.Windows.Forms.Control)control).Tag = tag;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableAt(object tables, int index)
        {
            return ((System.Data.DataTableCollection)tables)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableName(object table)
        {
            return ((System.Data.DataTable)table).TableName;
        }

        /// <summary>
        /// Use this before GetTableByName when a missing table must be told apart from a present
        /// one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ContainsTableName(object tables, object name)
        {
            return ((System.Data.DataTableCollection)tables).Contains((string)name);
        }

        /// <summary>
        /// The name indexer of DataTableCollection returns null for a name it does not hold instead
        /// of throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableByName(object tables, object name)
        {
            return ((System.Data.DataTableCollection)tables)[(string)name];
        }

        /// <summary>
        /// Throws for a negative index, an index past the last row, or a row that is not visible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFirstDisplayedRowIndex(object grid, int rowIndex)
        {
            ((System.Windows.Forms.DataGridView)grid).FirstDisplayedScrollingRowIndex = rowIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetRowHeadersVisible(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).RowHeadersVisible;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowHeadersWidth(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).RowHeadersWidth;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetColumnWidth(object column)
        {
            return ((System.Windows.Forms.DataGridViewColumn)column).Width;
        }

        /// <summary>
        /// Together with MaxOfInts this can clamp a value to a range, so MaxOfInts(0, MinOfInts(7,
        /// 4)) gives 4 and MaxOfInts(0, MinOfInts(-2, 4)) gives 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int MinOfInts(int first, int second)
        {
            return System.Math.Min(first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int MaxOfInts(int first, int second)
        {
            return System.Math.Max(first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetColumnHeadersHeight(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).ColumnHeadersHeight;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetAllowUserToResizeRows(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).AllowUserToResizeRows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowHeight(object row)
        {
            return ((System.Windows.Forms.DataGridViewRow)row).Height;
        }

        /// <summary>
        /// Returns the zero-based index of the new row. With AllowUserToAddRows on, the row lands
        /// before the placeholder, so three data rows give index 3. It throws
        /// InvalidOperationException when the grid has a DataSource.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddRow(object rows)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Add();
        }

        /// <summary>
        /// Passes both arguments to EyskfaKdD5 in this class and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ForwardPair(object first, object second)
        {
            return EyskfaKdD5(first, second);
        }

        /// <summary>
        /// Inserts count new rows starting at rowIndex and shifts existing rows down, so (2, 3) on
        /// five rows moves the old row 2 to index 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertRow(object rows, int rowIndex, int count)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)rows).Insert(rowIndex, count);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetCellValueType(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).ValueType;
        }

        /// <summary>
        /// When the value's type must match the cell's, compare GetCellValueType with AreTypesEqual
        /// before this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).Value = value;
        }

        /// <summary>
        /// Runtime Type objects are unique per type, so == checks identity. typeof(int) matches an
        /// int column's ValueType, while int? or a derived type does not, and two nulls compare
        /// equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreTypesEqual(System.Type first, System.Type second)
        {
            return first == second;
        }


        /// <summary>
        /// Convert.ToInt32 rounds fractional doubles to the nearest even integer, so 2.5 gives 2
        /// and 3.5 gives 4. Null gives 0, DBNull throws InvalidCastException, and out-of-range
        /// values throw OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt(object value)
        {
            return System.Convert.ToInt32(value);
        }

        /// <summary>
        /// The result must fit from -32768 to 32767, so 40000 throws OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ToShort(object value)
        {
            return System.Convert.ToInt16(value);
        }

        /// <summary>
        /// A float keeps about seven significant digits, so 16777217 comes back as 16777216.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ToFloat(object value)
        {
            return System.Convert.ToSingle(value);
        }

        /// <summary>
        /// Strings must read "True" or "False" in any letter case. Numbers map any nonzero value to
        /// true, so the integer 1 gives true while the string "1" throws FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ToBool(object value)
        {
            return System.Convert.ToBoolean(value);
        }

        /// <summary>
        /// Null gives DateTime.MinValue; strings are parsed with the current culture's date format,
        /// so the same text can give different days on different machines.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime ToDate(object value)
        {
            return System.Convert.ToDateTime(value);
        }

        /// <summary>
        /// Forwards the four arguments to TextFileHelper.FormatTextFour and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DispatchFourArgs(object first, object second, object third, object fourth)
        {
            return ValueComparison.TextFileHelper.FormatTextFour(first, second, third, fourth);
        }

        /// <summary>
        /// Hands the path to ImageProcessor.ReadImage and returns what it reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveWrapped(object path)
        {
            return ImageProcessing.ImageProcessor.ReadImage(path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellToolTip(object cell, object text)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).ToolTipText = (string)text;
        }

        /// <summary>
        /// Strings parse with the current culture, so "1,5" gives 1.5 under a comma-decimal culture
        /// but 15 under en-US, where the comma is a thousands separator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToDoubleValue(object value)
        {
            return System.Convert.ToDouble(value);
        }

        /// <summary>
        /// Math.Round defaults to rounding halves to even, so RoundDouble(0.125, 2) gives 0.12 and
        /// RoundDouble(0.375, 2) gives 0.38.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundDouble(double value, int digits)
        {
            return System.Math.Round(value, digits);
        }

        /// <summary>
        /// An instance call: the helper object must be a TextFileHelper, and its FormatWithDigits
        /// produces the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeWithDoubleAndInt(object helper, double value, int digits)
        {
            return ((ValueComparison.TextFileHelper)helper).FormatWithDigits(value, digits);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object text)
        {
            return System.Convert.ToDouble((string)text);
        }

        /// <summary>
        /// startIndex plus length must not pass the end of the text, so "abcdef" with (2, 3) gives
        /// "cde" but (4, 3) throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringText(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        /// <summary>
        /// Removes every row, so any index read earlier through GetRowAt or GetBandIndex is stale
        /// afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearRows(object rows)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)rows).Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ToShortFromInt(int value)
        {
            return System.Convert.ToInt16(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataColumnAt(object columns, int index)
        {
            return ((System.Data.DataColumnCollection)columns)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            return ((System.Data.DataColumn)column).ColumnName;
        }

        /// <summary>
        /// Reads DataGridViewColumn.Name, which GetCellByName and GetColumnByName match against,
        /// unlike GetColumnName, which reads a DataColumn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnIdentifier(object column)
        {
            return ((System.Windows.Forms.DataGridViewColumn)column).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnHeaderText(object column)
        {
            return ((System.Windows.Forms.DataGridViewColumn)column).HeaderText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnToolTip(object column)
        {
            return ((System.Windows.Forms.DataGridViewColumn)column).ToolTipText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object columns, int index)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)columns)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        /// <summary>
        /// The row collection still holds rows marked deleted, and reading a field of such a row
        /// throws DeletedRowInaccessibleException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRowAt(object rows, int index)
        {
            return ((System.Data.DataRowCollection)rows)[index];
        }

        /// <summary>
        /// An empty field comes back as DBNull.Value, not null, so ToText turns it into an empty
        /// string while ToInt throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowItem(object row, int columnIndex)
        {
            return ((System.Data.DataRow)row)[columnIndex];
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((System.Windows.Forms.Control)control).Show();
        }

        /// <summary>
        /// Throws DuplicateNameException when the table already has a column with that name, and
        /// ArgumentException when the column belongs to another table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDataColumn(object columns, object column)
        {
            ((System.Data.DataColumnCollection)columns).Add((System.Data.DataColumn)column);
        }

        /// <summary>
        /// The new row is detached but carries the table's schema; fill it with SetRowItem, and it
        /// is not part of the table until AddDataRow adds it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateNewRow(object table)
        {
            return ((System.Data.DataTable)table).NewRow();
        }

        /// <summary>
        /// Null and DBNull both give an empty string, and other values use culture-aware
        /// formatting, so 1.5 becomes "1,5" under a comma-decimal culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToText(object value)
        {
            return System.Convert.ToString(value);
        }

        /// <summary>
        /// A value that cannot be converted to the column's DataType throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowItem(object row, int columnIndex, object value)
        {
            ((System.Data.DataRow)row)[columnIndex] = value;
        }

        /// <summary>
        /// Throws ArgumentException when the row already belongs to this or another table, and
        /// ConstraintException when it breaks a unique constraint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDataRow(object rows, object row)
        {
            ((System.Data.DataRowCollection)rows).Add((System.Data.DataRow)row);
        }

        /// <summary>
        /// An instance call: the processor must be a DataTableProcessor, and its RemoveEmptyRows
        /// decides what comes back for the table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BuildFromTable(object processor, object table)
        {
            return ((TableTools.DataTableProcessor)processor).RemoveEmptyRows((System.Data.DataTable)table);
        }

        /// <summary>
        /// Removes any run of the given characters from the end only, so "1.500" with {'0'} gives
        /// "1.5" and "1.000" with {'0', '.'} gives "1".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object text, object trimChars)
        {
            return ((string)text).TrimEnd((char[])trimChars);
        }

        /// <summary>
        /// Hands the text to TextFileHelper.GetByteLength and returns its count unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetWrappedSize(object text)
        {
            return ValueComparison.TextFileHelper.GetByteLength(text);
        }

        /// <summary>
        /// On Windows this is the two-character "\r\n".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetColumnValueType(object column)
        {
            return ((System.Windows.Forms.DataGridViewColumn)column).ValueType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsBandReadOnly(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).ReadOnly;
        }

        /// <summary>
        /// Gives Rectangle.Empty when the cell is scrolled out of view. With cutOverflow true, a
        /// partly visible cell is clipped to the visible area; with false, its full size is
        /// returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Rectangle GetCellDisplayBounds(object grid, int columnIndex, int rowIndex, bool cutOverflow)
        {
            return ((System.Windows.Forms.DataGridView)grid).GetCellDisplayRectangle(columnIndex, rowIndex, cutOverflow);
        }

        /// <summary>
        /// Every int fits exactly in a double, so this never loses precision or throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToDoubleFromInt(int value)
        {
            return System.Convert.ToDouble(value);
        }

        /// <summary>
        /// Replaces every ordinal match. An empty oldValue throws ArgumentException, and a null
        /// newValue deletes the matches, so "a-b-c" with ("-", null) gives "abc".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
    }
}
