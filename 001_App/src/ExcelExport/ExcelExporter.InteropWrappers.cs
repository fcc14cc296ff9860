/*
 * Wraps single calls to Excel interop, Windows Forms, ADO.NET and collection members in static
 * methods that take their targets as object and cast them to the concrete type before making the
 * one member access or call. A wrong argument type therefore fails inside the wrapper with
 * InvalidCastException, and a null target fails with NullReferenceException. Every wrapper is
 * marked NoInlining, so the JIT keeps it as a separate frame. Values move between two indexing
 * conventions: grid, DataTable and array wrappers count from 0, while Excel sheet, range and cell
 * positions count from 1. Some wrappers have to run in order: AdvanceEnumerator before
 * ReadCurrent, OpenConnection before GetOleDbSchema, CreateNewRow before AddDataRow. None of the
 * wrappers declares or writes a field.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace ExcelExport
{
    internal partial class ExcelExporter
    {
        /// <summary>
        /// Excel's Sheets indexer takes either a 1-based position or a sheet name. Position 0, or a
        /// name the workbook lacks, makes Excel raise a COM exception instead of returning null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetItem(object sheets, object index)
        {
            return ((Microsoft.Office.Interop.Excel.Sheets)sheets)[index];
        }

        /// <summary>
        /// The two corners may be address strings or Range objects. Pass Type.Missing as cell2 to
        /// resolve cell1 alone, for example "A1:C3" on its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorksheetRange(object worksheet, object cell1, object cell2)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).get_Range(cell1, cell2);
        }

        /// <summary>
        /// Application.Sheets belongs to whichever workbook is active at the moment of the call, so
        /// activating another workbook between calls changes what later lookups see.
        /// GetWorkbookSheets stays tied to one workbook.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApplicationSheets(object application)
        {
            return ((Microsoft.Office.Interop.Excel._Application)application).Sheets;
        }

        /// <summary>
        /// Returns the live collection, not a snapshot, so rows added or removed later show up in
        /// later CountGridRows and GetGridRowAt calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        /// <summary>
        /// The count includes the empty new-row placeholder when the grid lets users add rows, so a
        /// grid showing 3 data rows can report 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountGridRows(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// Drive the result with AdvanceEnumerator first, and call ReadCurrent only after it
        /// returns true. Reading Current before the first advance, or after a false return, is
        /// outside the IEnumerator contract.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateEnumerator(object enumerable)
        {
            return ((System.Collections.IEnumerable)enumerable).GetEnumerator();
        }

        /// <summary>
        /// Current is typed object, so the caller still needs a cast, for example to a row before
        /// passing it to IsBandVisible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so the same check filters out
        /// hidden rows and hidden columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object band)
        {
            return ((DataGridViewBand)band).Visible;
        }

        /// <summary>
        /// Returns false once the collection is exhausted. Changing the underlying collection
        /// during enumeration makes the standard collection enumerators throw
        /// InvalidOperationException on the next advance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AdvanceEnumerator(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Not every non-generic enumerator implements IDisposable, and those fail the cast here.
        /// Check with "is IDisposable" first, as foreach does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Counts a List&lt;DataGridViewRow&gt; built by the caller. Passing the grid's own row
        /// collection fails the cast; CountGridRows covers that case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountRowList(object list)
        {
            return ((System.Collections.Generic.List<DataGridViewRow>)list).Count;
        }

        /// <summary>
        /// ColumnCount equals Columns.Count and includes hidden columns. Filter with IsBandVisible
        /// when output must match what is on screen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGridColumnCount(object grid)
        {
            return ((DataGridView)grid).ColumnCount;
        }

        /// <summary>
        /// Workbook.Application returns the Excel instance that hosts the workbook. It gives
        /// GetApplicationSheets, GetApplicationSelection and QuitApplication a target when only a
        /// workbook is at hand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorkbookApplication(object workbook)
        {
            return ((Microsoft.Office.Interop.Excel._Workbook)workbook).Application;
        }

        /// <summary>
        /// The collection is ordered by index, not by DisplayIndex. After the user drags columns,
        /// GetColumnAt order can differ from the on-screen order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// BaseCollection is the Windows Forms base of DataGridViewSelectedRowCollection and the
        /// other selection collections. DataGridViewRowCollection does not derive from it and fails
        /// this cast; CreateEnumerator accepts any IEnumerable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateBaseEnumerator(object collection)
        {
            return ((BaseCollection)collection).GetEnumerator();
        }

        /// <summary>
        /// Cells is a Range covering the whole sheet. SetRangeCell and GetRangeCell on it therefore
        /// address absolute 1-based positions: row 1, column 1 is A1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorksheetCells(object worksheet)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Cells;
        }

        /// <summary>
        /// HeaderText is the caption shown in the grid. It can differ from the column Name that
        /// GetCellByName looks up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnHeaderText(object column)
        {
            return ((DataGridViewColumn)column).HeaderText;
        }

        /// <summary>
        /// Row and column count from 1 relative to the range's top-left cell. On a range starting
        /// at B3, [1, 1] is B3 and [2, 3] is D4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRangeCell(object range, object row, object column, object value)
        {
            ((Microsoft.Office.Interop.Excel.Range)range)[row, column] = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// The index counts from 0 in column-collection order, matching GetColumnAt and not the
        /// 1-based Excel column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        /// <summary>
        /// Value is null for an empty cell and can be DBNull.Value in a data-bound grid, so check
        /// for both before formatting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// Returns a one-cell Range, not its contents; read the contents with GetRangeValue.
        /// Addressing is the same 1-based relative scheme as SetRangeCell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRangeCell(object range, object row, object column)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range)[row, column];
        }

        /// <summary>
        /// Value2 stores the value without Currency or Date conversion. Assigning a two-dimensional
        /// object array to a matching multi-cell range fills it in one COM call, for example a
        /// 10-by-3 array into A1:C10.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRangeValue(object range, object value)
        {
            ((Microsoft.Office.Interop.Excel.Range)range).Value2 = value;
        }

        /// <summary>
        /// Excel can select a range only on the active sheet. Selecting on an inactive sheet raises
        /// a COM exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SelectRange(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Select();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRangeFont(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Font;
        }

        /// <summary>
        /// Font settings apply to every cell in the range at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFontName(object font, object name)
        {
            ((Microsoft.Office.Interop.Excel.Font)font).Name = name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFontSize(object font, object size)
        {
            ((Microsoft.Office.Interop.Excel.Font)font).Size = size;
        }

        /// <summary>
        /// RowHeight is in points and applies to each row the range touches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object range, object height)
        {
            ((Microsoft.Office.Interop.Excel.Range)range).RowHeight = height;
        }

        /// <summary>
        /// The returned Borders collection covers every edge and inside line of the range, so each
        /// of the three setters below changes all of them together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRangeBorders(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Borders;
        }

        /// <summary>
        /// Takes an XlLineStyle value such as xlContinuous. Weight takes an XlBorderWeight, and
        /// ColorIndex takes an index into the workbook palette.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderLineStyle(object borders, object lineStyle)
        {
            ((Microsoft.Office.Interop.Excel.Borders)borders).LineStyle = lineStyle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderWeight(object borders, object weight)
        {
            ((Microsoft.Office.Interop.Excel.Borders)borders).Weight = weight;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderColorIndex(object borders, object colorIndex)
        {
            ((Microsoft.Office.Interop.Excel.Borders)borders).ColorIndex = colorIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object columns, int index)
        {
            return ((DataGridViewColumnCollection)columns)[index];
        }

        /// <summary>
        /// Counts a BaseCollection such as the grid's selected rows; other collection types fail
        /// the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountBaseItems(object collection)
        {
            return ((BaseCollection)collection).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountIntList(object list)
        {
            return ((System.Collections.Generic.List<int>)list).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsValueMissing(object value)
        {
            return AppConfig.ExportOptions.WDQ8K9YSVb(value);
        }

        /// <summary>
        /// The returned DataRowCollection is what GetDataRowAt, CountDataItems and AddDataRow
        /// expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        /// <summary>
        /// InternalDataCollectionBase is the common base of DataRowCollection, DataColumnCollection
        /// and DataTableCollection, so one counter serves rows, columns and tables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountDataItems(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }

        /// <summary>
        /// With before and after both Type.Missing, Excel inserts the new sheet before the active
        /// sheet. count sets how many sheets are added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddSheet(object sheets, object before, object after, object count, object type)
        {
            return ((Microsoft.Office.Interop.Excel.Sheets)sheets).Add(before, after, count, type);
        }

        /// <summary>
        /// The index counts from 0. An index at or past the column count throws
        /// IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataColumnAt(object columns, int index)
        {
            return ((System.Data.DataColumnCollection)columns)[index];
        }

        /// <summary>
        /// ColumnName is the key that HasDataColumn and GetRowFieldByName match against.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            return ((System.Data.DataColumn)column).ColumnName;
        }

        /// <summary>
        /// The index counts from 0. An index outside the row count throws rather than returning
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRowAt(object rows, int index)
        {
            return ((System.Data.DataRowCollection)rows)[index];
        }

        /// <summary>
        /// An empty field comes back as DBNull.Value, not null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowItem(object row, int index)
        {
            return ((System.Data.DataRow)row)[index];
        }

        /// <summary>
        /// The filter is description|pattern pairs, for example "Excel files|*.xls;*.xlsx|All
        /// files|*.*". A string with an odd number of parts throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogInitialDirectory(object dialog, object directory)
        {
            ((FileDialog)dialog).InitialDirectory = (string)directory;
        }

        /// <summary>
        /// Blocks until the dialog closes. Only DialogResult.OK means a file was chosen, so read
        /// GetSelectedFileName after checking for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFileDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        /// <summary>
        /// Must run before GetOleDbSchema, which throws InvalidOperationException on a closed
        /// connection. FillDataSet does not need it, because the adapter opens and closes a closed
        /// connection itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void OpenConnection(object connection)
        {
            ((System.Data.Common.DbConnection)connection).Open();
        }

        /// <summary>
        /// restrictions lists values in the schema's restriction order, with null for any column
        /// left unfiltered. OleDbSchemaGuid.Tables with all nulls lists every table; for an Excel
        /// source those names end in '$'.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOleDbSchema(object connection, Guid schema, object restrictions)
        {
            return ((OleDbConnection)connection).GetOleDbSchemaTable(schema, (object[])restrictions);
        }

        /// <summary>
        /// Throws ArgumentException when no column has that name. Pair it with HasDataColumn where
        /// a column may be absent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowFieldByName(object row, object name)
        {
            return ((System.Data.DataRow)row)[(string)name];
        }

        /// <summary>
        /// Strips the given characters from both ends only: trimming '\'' and '$' from "'My
        /// Sheet$'" gives "My Sheet". A null or empty array trims whitespace instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimCharacters(object text, object trimChars)
        {
            return (object)((string)text).Trim((char[])trimChars);
        }

        /// <summary>
        /// Returns the number of rows added. The table named tableName is created in the DataSet if
        /// absent, and new rows are appended if it already holds data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FillDataSet(object adapter, object dataSet, object tableName)
        {
            return ((System.Data.Common.DbDataAdapter)adapter).Fill((DataSet)dataSet, (string)tableName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataSetTables(object dataSet)
        {
            return ((DataSet)dataSet).Tables;
        }

        /// <summary>
        /// Tables count from 0, so after one Fill into an empty DataSet the filled table is at
        /// index 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataTableAt(object tables, int index)
        {
            return ((DataTableCollection)tables)[index];
        }

        /// <summary>
        /// Shows a modal box with a single OK button and blocks until it is dismissed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return System.Windows.Forms.MessageBox.Show((string)text);
        }

        /// <summary>
        /// Closing an already closed connection does nothing, so this can sit in a finally block
        /// after OpenConnection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseConnection(object connection)
        {
            ((System.Data.Common.DbConnection)connection).Close();
        }

        /// <summary>
        /// Returns the 0-based slot the item landed in, for example 0 for the first Add.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddToList(object list, object item)
        {
            return ((System.Collections.ArrayList)list).Add(item);
        }

        /// <summary>
        /// Worksheets holds only worksheets, while Application.Sheets from GetApplicationSheets
        /// also includes chart sheets. Counts and positions can therefore differ between the two.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorkbookSheets(object workbook)
        {
            return ((Microsoft.Office.Interop.Excel._Workbook)workbook).Worksheets;
        }

        /// <summary>
        /// UsedRange can start below or right of A1 when leading rows or columns are empty. Find
        /// its first cell with GetRangeRowNumber and GetRangeColumnNumber instead of assuming A1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUsedRange(object worksheet)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).UsedRange;
        }

        /// <summary>
        /// A multi-cell range returns a 1-based object[,], while a single cell returns the bare
        /// value, which fails the Array cast in GetArrayDimensionLength. Empty cells come back as
        /// null and dates as double serial numbers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRangeValue(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Value2;
        }

        /// <summary>
        /// dimension counts from 0 even though Excel's arrays start at 1. For A1:C10, dimension 0
        /// gives 10 rows and dimension 1 gives 3 columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetArrayDimensionLength(object array, int dimension)
        {
            return ((System.Array)array).GetLength(dimension);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasDataColumn(object columns, object name)
        {
            return ((System.Data.DataColumnCollection)columns).Contains((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
        {
            return Metadata.TokenResolver.Ch8PgINSvZKTv(token);
        }

        /// <summary>
        /// Type.GetTypeFromHandle returns null for a default handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type ResolveTypeFromHandle(RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Adding a column whose name is already in the collection throws DuplicateNameException,
        /// and a column that belongs to another table throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDataColumn(object columns, object column)
        {
            ((System.Data.DataColumnCollection)columns).Add((DataColumn)column);
        }

        /// <summary>
        /// NewRow builds a detached row with the table's schema. Fill it with SetRowItem; it joins
        /// the table only through AddDataRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateNewRow(object table)
        {
            return ((System.Data.DataTable)table).NewRow();
        }

        /// <summary>
        /// The value must convert to the column's DataType, otherwise ArgumentException is thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowItem(object row, int index, object value)
        {
            ((System.Data.DataRow)row)[index] = value;
        }

        /// <summary>
        /// Adding a row that came from another table, or one already in this table, throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDataRow(object rows, object row)
        {
            ((System.Data.DataRowCollection)rows).Add((DataRow)row);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountWorkbooks(object workbooks)
        {
            return ((Microsoft.Office.Interop.Excel.Workbooks)workbooks).Count;
        }

        /// <summary>
        /// The count includes chart sheets when the collection came from Application.Sheets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountSheets(object sheets)
        {
            return ((Microsoft.Office.Interop.Excel.Sheets)sheets).Count;
        }

        /// <summary>
        /// Length counts elements across all dimensions, for example 30 for the 10-by-3 Value2
        /// array of A1:C10.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetArrayLength(object array)
        {
            return ((System.Array)array).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorksheetName(object worksheet)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadByIndex(int index)
        {
            return ColumnIndexToName(index);
        }

        /// <summary>
        /// Advancing this enumerator throws InvalidOperationException if the list changed after it
        /// was created, for example through AddToList inside the loop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateListEnumerator(object list)
        {
            return ((System.Collections.ArrayList)list).GetEnumerator();
        }

        /// <summary>
        /// Consecutive separators yield empty entries: "a,,b" split on ',' gives "a", "", "b". A
        /// null or empty array splits on whitespace.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitByCharacters(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// The Kind of time is kept. 10:00 minus 1:30 gives 08:30, and a result before
        /// DateTime.MinValue throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime SubtractTimeSpan(DateTime time, TimeSpan span)
        {
            return time - span;
        }

        /// <summary>
        /// Optional Excel arguments take Type.Missing, and fileFormat selects the file type
        /// written. An existing target file makes Excel ask before overwriting unless the
        /// application's alerts are turned off.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveWorkbookAs(object workbook, object fileName, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            ((Microsoft.Office.Interop.Excel._Workbook)workbook).SaveAs(fileName, fileFormat, password, writeResPassword, readOnlyRecommended, createBackup, accessMode, conflictResolution, addToMru, textCodepage, textVisualLayout, local);
        }

        /// <summary>
        /// Save writes back to the workbook's current file; SaveWorkbookAs is the route to a new
        /// path or format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveWorkbook(object workbook)
        {
            ((Microsoft.Office.Interop.Excel._Workbook)workbook).Save();
        }

        /// <summary>
        /// Quit ends the Excel instance. Unsaved workbooks make Excel prompt first unless they were
        /// saved or alerts are off.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void QuitApplication(object application)
        {
            ((Microsoft.Office.Interop.Excel._Application)application).Quit();
        }

        /// <summary>
        /// Rounds to the nearest integer with ties to even, so 2.5 gives 2 and 3.5 gives 4. NaN or
        /// a value outside Int32 throws OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt32Value(double value)
        {
            return System.Convert.ToInt32(value);
        }

        /// <summary>
        /// Pass exactly one of before and after as a sheet in the target workbook. With both
        /// missing, Excel copies the sheet into a new workbook.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyWorksheet(object worksheet, object before, object after)
        {
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Copy(before, after);
        }

        /// <summary>
        /// Excel rejects a name longer than 31 characters, one already used in the workbook, or one
        /// containing characters such as : \ / ? * [ ], raising a COM exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWorksheetName(object worksheet, object name)
        {
            ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Name = (string)name;
        }

        /// <summary>
        /// alignment takes an XlHAlign value such as xlHAlignCenter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHorizontalAlignment(object range, object alignment)
        {
            ((Microsoft.Office.Interop.Excel.Range)range).HorizontalAlignment = alignment;
        }

        /// <summary>
        /// SelectedRows holds only rows selected as whole rows. In cell-select mode it stays empty
        /// even when cells are highlighted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedGridRows(object grid)
        {
            return ((DataGridView)grid).SelectedRows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowAt(object rows, int index)
        {
            return ((DataGridViewSelectedRowCollection)rows)[index];
        }

        /// <summary>
        /// RowIndex is -1 for a cell of a shared row or a cell that is not in a grid, so it can't
        /// index GetGridRowAt directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(object cell)
        {
            return ((DataGridViewCell)cell).RowIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        /// <summary>
        /// Looks the cell up by the column's Name, not its HeaderText. An unknown name throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object columnName)
        {
            return ((DataGridViewCellCollection)cells)[(string)columnName];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellToolTipText(object cell)
        {
            return ((DataGridViewCell)cell).ToolTipText;
        }

        /// <summary>
        /// Null entries count as empty strings: {"A", null, "B"} gives "AB".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatenateStrings(object values)
        {
            return string.Concat((string[])values);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject3(object comObject)
        {
            DrawingTables.CurveFileHelper.ReportSilently(comObject);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorksheetRows(object worksheet)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)worksheet).Rows;
        }

        /// <summary>
        /// shift takes an XlDeleteShiftDirection such as xlShiftUp; Excel ignores it when whole
        /// rows or columns are deleted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DeleteRange(object range, object shift)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Delete(shift);
        }

        /// <summary>
        /// The comparison uses the current culture, and an empty prefix matches every string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        /// <summary>
        /// Counts cells, not rows: A1:C10 gives 30.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountRangeCells(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Count;
        }

        /// <summary>
        /// Widens the range to full columns, so B3:C5 becomes B:C. That is the shape SetRangeHidden
        /// needs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEntireColumn(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).EntireColumn;
        }

        /// <summary>
        /// Hidden can be set only on whole rows or columns. Setting it on a partial range raises a
        /// COM exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRangeHidden(object range, object hidden)
        {
            ((Microsoft.Office.Interop.Excel.Range)range).Hidden = hidden;
        }

        /// <summary>
        /// Attaches to an instance already registered in the Running Object Table under the ProgID,
        /// such as "Excel.Application". With none running it throws COMException instead of
        /// starting one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRunningComObject(object progId)
        {
            return System.Runtime.InteropServices.Marshal.GetActiveObject((string)progId);
        }

        /// <summary>
        /// Selection is whatever the active window has selected and can be a chart or shape rather
        /// than a Range. Casting it in GetRangeRows or similar wrappers can then fail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApplicationSelection(object application)
        {
            return ((Microsoft.Office.Interop.Excel._Application)application).Selection;
        }

        /// <summary>
        /// The returned collection counts one item per row, so CountRangeCells on the Rows of
        /// A1:C10 gives 10.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRangeRows(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Rows;
        }

        /// <summary>
        /// Gives the 1-based number of the first row of the range's first area: B3:D5 gives 3 here
        /// and 2 from GetRangeColumnNumber.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRangeRowNumber(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Row;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRangeColumnNumber(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Column;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRangeColumns(object range)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range).Columns;
        }

        /// <summary>
        /// Null converts to 0, and strings are parsed with the current culture. Values outside
        /// -32768 to 32767 throw OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ToInt16Value(object value)
        {
            return System.Convert.ToInt16(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasHashKey(object table, object key)
        {
            return ((System.Collections.Hashtable)table).ContainsKey(key);
        }

        /// <summary>
        /// A duplicate key throws ArgumentException and a null key ArgumentNullException, so test
        /// with HasHashKey first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddHashEntry(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table).Add(key, value);
        }

        /// <summary>
        /// A missing key returns null instead of throwing, which is also what a stored null
        /// returns; HasHashKey tells the two apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHashValue(object table, object key)
        {
            return ((System.Collections.Hashtable)table)[key];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountListItems(object list)
        {
            return ((System.Collections.ArrayList)list).Count;
        }

        /// <summary>
        /// Sorts with each element's IComparable, so mixing types such as strings and ints throws
        /// InvalidOperationException. Calling ReverseList afterwards gives descending order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SortList(object list)
        {
            ((System.Collections.ArrayList)list).Sort();
        }

        /// <summary>
        /// Reverses the list in place; no copy is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReverseList(object list)
        {
            ((System.Collections.ArrayList)list).Reverse();
        }
    }
}
