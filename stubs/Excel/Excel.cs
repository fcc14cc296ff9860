// Stand-in for Microsoft.Office.Interop.Excel and Microsoft.Office.Core (Excel is a host program and is not
// rebuilt): the application, its workbooks, sheets and cell ranges, enough for the project's code to run.
// A workbook is a real .xlsx file, read and written through ClosedXML. Formatting calls are kept in memory only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoFalse = 0, msoTrue = -1 }
}

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlDeleteShiftDirection { xlShiftUp = -4162, xlShiftToLeft = -4159 }
    public enum XlInsertFormatOrigin { xlFormatFromLeftOrAbove = 0, xlFormatFromRightOrBelow = 1 }

    public partial interface _Application
    {
        bool Visible { get; set; }
        bool DisplayAlerts { get; set; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    public partial interface Application : _Application { }

    /// <summary>The application: holds the open workbooks.</summary>
    public partial class ApplicationClass : Application
    {
        /// <summary>The applications started and not quit, as a running Excel stays reachable (GetActiveObject) with
        /// the workbooks left open in it.</summary>
        public static readonly List<ApplicationClass> Running = new List<ApplicationClass>();

        public ApplicationClass() { Workbooks = new Workbooks(this); Running.Add(this); }
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        public Workbooks Workbooks { get; }
        public Application Application => this;
        public void Quit() { Workbooks.CloseAll(); Running.Remove(this); }
    }

    public partial class Workbooks : IEnumerable
    {
        private readonly List<Workbook> books = new List<Workbook>();

        internal Workbooks(Application application) { Application = application; }

        public Application Application { get; }
        public int Count => books.Count;
        [System.Runtime.CompilerServices.IndexerName("Entry")]
        public Workbook this[object index] => get_Item(index);

        public Workbook get_Item(object index) { return books[Convert.ToInt32(index) - 1]; }

        /// <summary>A new workbook with one sheet (the template argument is not read).</summary>
        public Workbook Add(object template = null)
        {
            XLWorkbook book = new XLWorkbook();
            book.AddWorksheet("Sheet1");
            Workbook workbook = new Workbook(Application, book, "");
            books.Add(workbook);
            return workbook;
        }

        public Workbook Open(string fileName, object updateLinks = null, object readOnly = null, object format = null, object password = null,
            object writeResPassword = null, object ignoreReadOnlyRecommended = null, object origin = null, object delimiter = null,
            object editable = null, object notify = null, object converter = null, object addToMru = null, object local = null, object corruptLoad = null)
        {
            // Only fileName is read, so a read-only flag or password is ignored, unlike Excel,
            // which honours both when opening.
            Workbook workbook = new Workbook(Application, new XLWorkbook(fileName), fileName);
            books.Add(workbook);
            return workbook;
        }

        internal void Remove(Workbook workbook) { books.Remove(workbook); }
        internal void CloseAll() { books.Clear(); }

        public IEnumerator GetEnumerator() { return books.GetEnumerator(); }
    }

    public partial interface _Workbook
    {
        Sheets Worksheets { get; }
        Sheets Sheets { get; }
        void Save();
        void SaveAs(object fileName, object fileFormat, object password, object writeResPassword, object readOnlyRecommended,
            object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage,
            object textVisualLayout, object local);
        void Close(object saveChanges = null, object fileName = null, object routeWorkbook = null);
    }

    public partial class Workbook : _Workbook
    {
        internal readonly XLWorkbook Book;
        private string path;

        internal Workbook(Application application, XLWorkbook book, string path)
        {
            Application = application;
            Book = book;
            this.path = path;
            Worksheets = new Sheets(this);
        }

        public Application Application { get; }
        public Sheets Worksheets { get; }
        public Sheets Sheets => Worksheets;
        /// <summary>
        /// A workbook made by Add gives an empty string in this stub, unlike Excel, which gives a
        /// default name for a workbook that was never saved.
        /// </summary>
        public string FullName => path;

        public void Save() { Book.SaveAs(path); }

        public void SaveAs(object fileName, object fileFormat = null, object password = null, object writeResPassword = null, object readOnlyRecommended = null,
            object createBackup = null, XlSaveAsAccessMode accessMode = XlSaveAsAccessMode.xlNoChange, object conflictResolution = null, object addToMru = null,
            object textCodepage = null, object textVisualLayout = null, object local = null)
        {
            // Only the file name is used, so the file format, passwords and access mode are
            // ignored, unlike Excel's SaveAs, which applies them.
            path = Convert.ToString(fileName);
            Book.SaveAs(path);
        }

        /// <summary>Closes the workbook, saving it first when asked.</summary>
        public void Close(object saveChanges = null, object fileName = null, object routeWorkbook = null)
        {
            // When saveChanges is left out, the workbook is closed without saving and without a
            // prompt, unlike Excel, which asks about unsaved changes while DisplayAlerts is true.
            if (saveChanges is bool save && save)
            {
                if (fileName != null)
                {
                    path = Convert.ToString(fileName);
                }
                Save();
            }
            ((ApplicationClass)Application).Workbooks.Remove(this);
        }
    }

    public partial class Sheets : IEnumerable
    {
        private readonly Workbook workbook;

        internal Sheets(Workbook workbook) { this.workbook = workbook; }

        public int Count => workbook.Book.Worksheets.Count;
        [System.Runtime.CompilerServices.IndexerName("Entry")]
        public object this[object index] => get_Item(index);

        /// <summary>The sheet by its position (from 1) or its name.</summary>
        public object get_Item(object index)
        {
            IXLWorksheet sheet = index is string name ? workbook.Book.Worksheet(name) : workbook.Book.Worksheet(Convert.ToInt32(index));
            return new Worksheet(workbook, sheet);
        }

        /// <summary>Adds a sheet (after the last one unless before is given).</summary>
        public object Add(object before = null, object after = null, object count = null, object type = null)
        {
            string name = "Sheet" + (Count + 1);
            for (int i = Count + 2; workbook.Book.Worksheets.Contains(name); i++)
            {
                name = "Sheet" + i;
            }
            // The after and count arguments are ignored, and with no arguments the sheet goes
            // last, unlike Excel, which inserts a new sheet before the active one.
            IXLWorksheet sheet = before is Worksheet target ? workbook.Book.Worksheets.Add(name, target.Sheet.Position) : workbook.Book.Worksheets.Add(name);
            return new Worksheet(workbook, sheet);
        }

        public IEnumerator GetEnumerator()
        {
            foreach (IXLWorksheet sheet in workbook.Book.Worksheets)
            {
                yield return new Worksheet(workbook, sheet);
            }
        }
    }

    public partial interface _Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
        Range UsedRange { get; }
        void Activate();
        void Delete();
    }

    public partial class Worksheet : _Worksheet
    {
        internal readonly Workbook Workbook;
        internal readonly IXLWorksheet Sheet;

        internal Worksheet(Workbook workbook, IXLWorksheet sheet)
        {
            Workbook = workbook;
            Sheet = sheet;
        }

        public Application Application => Workbook.Application;
        public string Name { get => Sheet.Name; set => Sheet.Name = value; }
        public Range Cells => new Range(this, Sheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber));
        /// <summary>
        /// Rows and Columns give the whole sheet's cell range, unlike Excel, whose row or column
        /// collection counts rows or columns rather than cells.
        /// </summary>
        public Range Rows => Cells;
        public Range Columns => Cells;
        public Range UsedRange => new Range(this, Sheet.RangeUsed() ?? Sheet.Range(1, 1, 1, 1));

        /// <summary>The range of an address, or the block from cell1's first cell to cell2's last (cell2 null or Missing: cell1 alone).</summary>
        public Range get_Range(object cell1, object cell2 = null)
        {
            if (cell2 == null || cell2 is System.Reflection.Missing)
            {
                return cell1 is Range only ? only : new Range(this, Sheet.Range(Convert.ToString(cell1)));
            }
            IXLAddress first = cell1 is Range a ? a.Cells2.RangeAddress.FirstAddress : Sheet.Range(Convert.ToString(cell1)).RangeAddress.FirstAddress;
            IXLAddress last = cell2 is Range b ? b.Cells2.RangeAddress.LastAddress : Sheet.Range(Convert.ToString(cell2)).RangeAddress.LastAddress;
            return new Range(this, Sheet.Range(first, last));
        }


        public void Activate() { Sheet.SetTabActive(); }
        public void Delete() { Sheet.Delete(); }
    }

    public partial class Range : IEnumerable
    {
        internal readonly Worksheet Worksheet;
        internal readonly IXLRange Cells2;

        internal Range(Worksheet worksheet, IXLRange range)
        {
            Worksheet = worksheet;
            Cells2 = range;
        }

        internal string Address => Cells2.RangeAddress.ToStringRelative(false);

        /// <summary>The cell at the row and column within this range (from 1); setting it writes the cell's value.</summary>
        public object this[object row, object column = null]
        {
            get
            {
                int r = Convert.ToInt32(row);
                int c = column == null || column is System.Reflection.Missing ? 1 : Convert.ToInt32(column);
                IXLCell cell = Cells2.Cell(r, c);
                return new Range(Worksheet, cell.AsRange());
            }
            set => ((Range)this[row, column]).Value2 = value is Range other ? other.Value2 : value;
        }

        public Application Application => Worksheet.Application;
        public int Row => Cells2.RangeAddress.FirstAddress.RowNumber;
        public int Column => Cells2.RangeAddress.FirstAddress.ColumnNumber;
        public int Count => Cells2.Cells().Count();
        /// <summary>
        /// Rows and Columns return this range unchanged, so Count still counts cells, unlike Excel,
        /// where Rows.Count and Columns.Count give the number of rows and columns.
        /// </summary>
        public Range Rows => this;
        public Range Columns => this;
        public Range EntireRow => new Range(Worksheet, Worksheet.Sheet.Range(Row, 1, Cells2.RangeAddress.LastAddress.RowNumber, XLHelper.MaxColumnNumber));
        public Range EntireColumn => new Range(Worksheet, Worksheet.Sheet.Range(1, Column, XLHelper.MaxRowNumber, Cells2.RangeAddress.LastAddress.ColumnNumber));

        /// <summary>A single cell's value (a number, text, bool or date as a number), null when empty; a block of cells gives
        /// a 2-D array indexed from 1, and null when all its cells are empty. Set: a 2-D array fills the cells by position
        /// (from its own lower bounds), any other value fills every cell.</summary>
        public object Value2
        {
            get
            {
                int rows = Cells2.RowCount(), columns = Cells2.ColumnCount();
                if (rows == 1 && columns == 1)
                {
                    return ReadCell(Cells2.FirstCell());
                }
                if (Cells2.CellsUsed().Count() == 0)
                {
                    return null;
                }
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new[] { rows, columns }, new[] { 1, 1 });
                for (int r = 1; r <= rows; r++)
                {
                    for (int c = 1; c <= columns; c++)
                    {
                        values[r, c] = ReadCell(Cells2.Cell(r, c));
                    }
                }
                return values;
            }
            set
            {
                if (value is object[,] grid)
                {
                    int rowBase = grid.GetLowerBound(0), columnBase = grid.GetLowerBound(1);
                    foreach (IXLCell cell in Cells2.Cells())
                    {
                        int r = cell.Address.RowNumber - Row, c = cell.Address.ColumnNumber - Column;
                        bool inside = r < grid.GetLength(0) && c < grid.GetLength(1);
                        SetCell(cell, inside ? grid[r + rowBase, c + columnBase] : null);
                    }
                    return;
                }
                foreach (IXLCell cell in Cells2.Cells())
                {
                    SetCell(cell, value);
                }
            }
        }

        private static object ReadCell(IXLCell cell)
        {
            XLCellValue value = cell.Value;
            switch (value.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Number: return value.GetNumber();
                case XLDataType.Boolean: return value.GetBoolean();
                case XLDataType.DateTime: return value.GetDateTime().ToOADate();
                default: return cell.GetString();
            }
        }

        /// <summary>
        /// Value gives the same result as Value2 here, so a date comes back as a number, unlike
        /// Excel, whose Value gives a date.
        /// </summary>
        public object Value { get => Value2; set => Value2 = value; }
        public object Text => Cells2.FirstCell().GetFormattedString();

        public void set_Value(object rangeValueDataType, object value) { Value2 = value; }
        public object get_Value(object rangeValueDataType = null) { return Value2; }

        /// <summary>
        /// Only the range's first column or row is read and set, unlike Excel, which sets every
        /// column or row in the range.
        /// </summary>
        public object ColumnWidth { get => Worksheet.Sheet.Column(Column).Width; set => Worksheet.Sheet.Column(Column).Width = Convert.ToDouble(value); }
        public object RowHeight { get => Worksheet.Sheet.Row(Row).Height; set => Worksheet.Sheet.Row(Row).Height = Convert.ToDouble(value); }
        public object MergeCells { get => Cells2.IsMerged(); set { if (Convert.ToBoolean(value)) Cells2.Merge(); else Cells2.Unmerge(); } }
        public object Hidden
        {
            get => Worksheet.Sheet.Row(Row).IsHidden;
            set
            {
                foreach (IXLRangeRow row in Cells2.Rows())
                {
                    if (Convert.ToBoolean(value)) row.WorksheetRow().Hide(); else row.WorksheetRow().Unhide();
                }
            }
        }

        /// <summary>
        /// Select and Activate do nothing and return true, unlike Excel, which changes the
        /// selection.
        /// </summary>
        public object Select() { return true; }
        public object Activate() { return true; }

        public object Delete(object shift = null)
        {
            // Without a shift, cells always shift up, unlike Excel, which picks the direction from
            // the range's shape.
            Cells2.Delete(shift is XlDeleteShiftDirection d && d == XlDeleteShiftDirection.xlShiftToLeft ? XLShiftDeletedCells.ShiftCellsLeft : XLShiftDeletedCells.ShiftCellsUp);
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            foreach (IXLCell cell in Cells2.Cells())
            {
                yield return new Range(Worksheet, cell.AsRange());
            }
        }

        private static void SetCell(IXLCell cell, object value)
        {
            switch (value)
            {
                case null: cell.Value = Blank.Value; break;
                case string text: cell.Value = text; break;
                case bool flag: cell.Value = flag; break;
                case DateTime date: cell.Value = date; break;
                case double _: case float _: case int _: case long _: case short _: case decimal _: cell.Value = Convert.ToDouble(value); break;
                default: cell.Value = Convert.ToString(value); break;
            }
        }
    }
}
