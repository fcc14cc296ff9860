/*
 * Moves tabular data between the application and Excel through COM interop. Grid rows or a
 * DataTable are copied into a two-dimensional object array, written to a worksheet range in a
 * single Value2 assignment and then styled, and the first sheet of a workbook file can be read
 * back into a DataTable of strings. Sessions the class starts itself begin in OpenOrCreateWorkbook
 * or GetActiveWorkbook. These try StartApplication, TryCreateApplicationInstance and
 * CreateApplication in turn, passing one error string by reference through all of them. Column
 * letters and numbers are converted by IndexToColumnName and ColumnNameToIndex, and many Interop
 * and framework calls go through the small static wrappers at the end of the class, which take
 * object and cast.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataTable = System.Data.DataTable;

namespace ExcelExport {
    internal partial class OfficeExporter {
        /// <summary>
        /// Each instance loads these resource strings in its field initializers; the static
        /// constructor has already run by then, so the embedded resources are set up before the
        /// first lookup.
        /// </summary>
        private object resourceText1 = LoadStringResource(252202);
        private object resourceText2 = LoadStringResource(252270);
        private object resourceText3 = LoadStringResource(252938);
        private object resourceText4 = LoadStringResource(252990);
        private object resourceText5 = LoadStringResource(61258);
        private object resourceText6 = LoadStringResource(13686);
        /// <summary>
        /// Placed between the accumulated error messages when an Excel instance cannot be created
        /// or a workbook cannot be opened.
        /// </summary>
        private object errorSeparator = LoadStringResource(253042);
        /// <summary>
        /// Missing.Value, passed for every optional COM argument of SaveAs so Excel uses its
        /// defaults.
        /// </summary>
        private object missingValue = Missing.Value;

        /// <summary>
        /// A static constructor runs before any static member is used and before the first
        /// instance's field initializers, so EnsureInitialized precedes every LoadStringResource
        /// call.
        /// </summary>
        static OfficeExporter() {
            InitializeStaticServices();
        }

        /// <summary>
        /// Maps a column reference to a 1-based column number: "C" gives 3, "AB" gives 28, and text
        /// the two letter branches do not handle gives 30.
        /// </summary>
        internal int ColumnNameToIndex(String c) {
            byte d, o, a;
            int e, b, f, g;
            // Trimming and upper-casing come first, so " ab " and "AB" give the same result.
            c = (string)ToUpperString(TrimString(c));
            // The check delegates to TextHelpers2.ContainsLetter; when it returns true, the whole
            // text is parsed with Convert.ToInt32.
            if (IsNumericValue(c)) {
                return ParseInt(c);
            }
            if (GetStringLength(c) == 1) {
                d = (byte)GetCharAt(c, 0);
                // 'A' is 65, so subtracting 64 maps A–Z to 1–26; for example, "C" gives 67 − 64 =
                // 3. Any other single character falls through to the default.
                e = d - 64;
                if (e >= 1 && e <= 26) {
                    return e;
                }
            } else if (GetStringLength(c) == 2) {
                o = (byte)GetCharAt(c, 0);
                a = (byte)GetCharAt(c, 1);
                b = o - 64;
                f = a - 64;
                // Two letters are read as base-26 digits: "AB" gives 1 × 26 + 2 = 28, and "AZ"
                // gives 26 + 26 = 52. Unlike the one-letter case, this branch has no range check.
                g = b * 26 + f;
                return g;
            }
            // Reached for empty text, three or more characters, or a single non-letter. A debug
            // line is written unless IsAllLatin1Text accepts the text, and 30 is returned either
            // way.
            if (!IsDoubleValue(c)) {
                WriteDebugLine(ConcatStrings(LoadStringResource(251584), c));
            }
            return 30;
        }
        /// <summary>
        /// Inverse of ColumnNameToIndex for one- and two-letter columns. For example, 5 gives "E",
        /// 28 gives "AB" and 52 gives "AZ". Results are letters only from 1 up to 702 ("ZZ").
        /// </summary>
        internal string IndexToColumnName(int c) {
            byte d = 64;
            char o;
            int a = c % 26, b;
            byte[] f, g, e;
            char h;
            if (c > 26) {
                // A remainder of 0 means the last letter is Z. Setting a to 26 makes the prefix
                // one smaller: for 52, b = (52 − 26) / 26 = 1, which gives "AZ".
                if (a == 0) {
                    a = 26;
                }
                b = IntToShort((c - a) / 26);
                // BitConverter returns the int's bytes, and on little-endian Windows the first
                // byte is the low byte. That byte holds the whole value while the value is below
                // 256, which holds for both parts here.
                f = (byte[])GetBytesFromInt(b);
                g = (byte[])GetBytesFromInt(a);
                h = IntToChar(f[0] + d);
                return (string)ConcatStrings(h.ToString(), IntToChar(g[0] + d).ToString());
            }
            // Values from 1 to 26 map directly to 'A' through 'Z' by adding 64.
            e = (byte[])GetBytesFromInt(c);
            o = IntToChar(e[0] + d);
            return o.ToString();
        }
        /// <summary>
        /// Returns true only when both dimensions have more than one element, neither lower bound
        /// is 1, and the whole of row 0 and column 0 is empty, meaning null or text of zero length.
        /// </summary>
        internal bool ValidateTableBounds(object[,] c) {
            int a, b, d, e, f, g, h, k;
            d = GetArrayLength(c, 0);
            e = GetArrayLength(c, 1);
            if (d <= 1) {
                return false;
            }
            if (e <= 1) {
                return false;
            }
            a = GetArrayLowerBound(c, 0);
            b = GetArrayLowerBound(c, 1);
            // Range.Value2 arrays start at index 1, so an array with a lower bound of 1 in either
            // dimension is rejected here.
            if (a == 1) {
                return false;
            }
            if (b == 1) {
                return false;
            }
            f = GetArrayUpperBound(c, 0);
            g = GetArrayUpperBound(c, 1);
            // Any non-empty cell in row 0, and then any in column 0, ends the check with false.
            for (h = 0; h <= g; h++) {
                if (GetArrayValue(c, 0, h) != null && GetStringLength(GetArrayValue(c, 0, h).ToString()) > 0) {
                    return false;
                }
            }
            for (k = 0; k <= f; k++) {
                if (GetArrayValue(c, k, 0) != null && GetStringLength(GetArrayValue(c, k, 0).ToString()) > 0) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Adds the resource-147348 prefix to every non-null cell whose text NeedsTextPrefix
        /// accepts. The array is changed in place, and the ref parameter lets callers pass their
        /// local array.
        /// </summary>
        internal void FormatDateCells(ref object[,] c) {
            int b, d, e, f;
            string a;
            bool g;
            if (c == null) {
                return;
            }
            // Any exception ends the scan and is reported through ReportIfEnabled. Cells changed
            // before the failure keep their new values.
            try {
                e = GetArrayLength(c, 0);
                f = GetArrayLength(c, 1);
                // Indexes run from 0 to GetLength − 1, which matches zero-based arrays such as the
                // one ExportGridToExcel builds with new object[,].
                for (d = 0; d < e; d++) {
                    for (b = 0; b < f; b++) {
                        if (GetArrayValue(c, d, b) == null) {
                            continue;
                        }
                        a = GetArrayValue(c, d, b).ToString();
                        g = NeedsTextPrefix(a);
                        if (g) {
                            SetArrayValue(c, d, b, ConcatStrings(LoadStringResource(147348), a));
                        }
                    }
                }
            } catch (Exception ex) {
                LogException(GetExceptionMessage(ex));
            }
        }
        /// <summary>
        /// The rules apply in order, and the first match decides. Empty text, one character and
        /// more than 18 characters never get the prefix.
        /// </summary>
        private bool NeedsTextPrefix(string c) {
            if (IsStringEqual(c, "")) {
                return false;
            }
            if (GetStringLength(c) == 1) {
                return false;
            }
            if (GetStringLength(c) > 18) {
                return false;
            }
            // Text that starts with resource 18348 is prefixed, unless it also starts with the
            // longer resource 26042.
            if (StartsWithText(c, LoadStringResource(18348))) {
                if (StartsWithText(c, LoadStringResource(26042))) {
                    return false;
                }
                return true;
            }
            // Text that IsAllLatin1Text accepts is left unprefixed before any of the separator
            // checks below run.
            bool b = IsDoubleValue(c);
            if (b) {
                return false;
            }
            // A hyphen counts only after the first character: "12-5" is prefixed, but "-5" goes on
            // to the next checks.
            if (IndexOfChar(c, '-') > 0) {
                return true;
            }
            // A slash or colon anywhere in the text means the prefix is added.
            if (IndexOfChar(c, '/') > -1) {
                return true;
            }
            if (IndexOfChar(c, ':') > -1) {
                return true;
            }
            // Splitting on resource 25578 into four or more parts also means the prefix is added.
            string[] a = (string[])SplitString(c, LoadStringResource(25578));
            if (a.Length > 3) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Worksheets are indexed from 1, so this is the leftmost sheet.
        /// </summary>
        internal Worksheet GetFirstWorksheet(Workbook c) {
            return (Worksheet)GetSheetByIndex(GetWorkbookSheets(c), 1);
        }
        /// <summary>
        /// Rows d to o and columns e to a become an address pair. For example, (sheet, 2, 1, 5, 3)
        /// becomes "A2" and "C5".
        /// </summary>
        internal Range GetRangeByIndex(Worksheet c, int d, int e, int o, int a) {
            string b = IndexToColumnName(e), f = IndexToColumnName(a), g, k;
            Range h;
            g = (string)ConcatStrings(b, d.ToString());
            k = (string)ConcatStrings(f, o.ToString());
            h = (Range)GetWorksheetRange(c, g, k);
            return h;
        }
        /// <summary>
        /// Empty text returns null instead of passing an empty address to get_Range.
        /// </summary>
        internal Range GetRangeByAddress(Worksheet c, string d) {
            if (IsStringEqual(d, "")) {
                return null;
            }
            return (Range)GetWorksheetRange(c, d, Missing.Value);
        }
        /// <summary>
        /// Returns null only when both addresses are empty; one empty address is still passed on.
        /// </summary>
        internal Range GetRangeByAddresses(Worksheet c, string d, string e) {
            if (IsStringEqual(d, "") && IsStringEqual(e, "")) {
                return null;
            }
            return (Range)GetWorksheetRange(c, d, e);
        }
        /// <summary>
        /// Builds the address from the two numbers joined by resource 181484. ApplyColumnFormatting
        /// joins column letters with the same resource.
        /// </summary>
        internal Range GetRangeByRowColumn(Worksheet c, int d, int e) {
            return (Range)GetWorksheetRange(c, ConcatThreeStrings(d.ToString(), LoadStringResource(181484), e.ToString()), Missing.Value);
        }
        /// <summary>
        /// Value2 is set on the range found from address d, without any number conversion.
        /// </summary>
        internal void SetRangeValue(Worksheet c, string d, string e) {
            Range b = (Range)GetWorksheetRange(c, d, Type.Missing);
            SetRangeValue2(b, e);
        }
        /// <summary>
        /// The cast needs a multi-cell range. A single cell's Value2 is a scalar, which
        /// ReadTableFromWorkbook handles through ToValueArray.
        /// </summary>
        internal object[,] GetRangeValues(Range c) {
            return (object[,])GetRangeValue2(c);
        }
        /// <summary>
        /// Copies the grid into a new workbook. o is an optional save path, and a decides whether
        /// Excel quits afterwards or is shown. d, inverted, and e are passed on to the
        /// DataGridHelper index queries.
        /// </summary>
        internal void ExportGridToExcel(DataGridView c, bool d, bool e, string o, bool a) {
            List<int> b, f, g;
            string t;
            _Worksheet h;
            object[,] k;
            _Workbook l;
            Application m;
            DateTime n;
            DataGridViewCell q;
            object p;
            bool r;
            int s, u, v, x;
            // The grid and index-list checks all come before GetActiveWorkbook, so Excel is
            // started only when there is data to write.
            if (GetGridRowCount(GetGridRows(c)) == 0) {
                return;
            }
            n = GetNow();
            // The entries of b are later used as grid row indexes (b[y] becomes rowIndex), and f
            // holds the column indexes to export.
            b = DataGridTools.DataGridHelper.GetColumnIndexes(e, !d, ref c);
            if (GetListCount(b) == 0) {
                return;
            }
            f = DataGridTools.DataGridHelper.GetVisibleColumnIndexes(!d, ref c);
            if (GetListCount(f) == 0) {
                return;
            }
            l = GetActiveWorkbook();
            if (l == null) {
                return;
            }
            m = (Application)GetWorkbookApplication(l);
            // Sheet 1 of the application's Sheets collection; the workbook that GetActiveWorkbook
            // has just added is the one these sheets belong to.
            h = (_Worksheet)GetSheetByIndex(GetApplicationSheets(m), 1);
            r = false;
            g = new List<int>();
            new SettingsApp.MainForm();
            // Headers go one cell at a time into row 1, starting at column 1. Columns whose header
            // IsValidConfig accepts are remembered by grid column index.
            for (s = 0; s < GetListCount(f); s++) {
                x = f[s];
                t = (string)GetColumnHeaderText(GetGridColumnAt(GetGridColumns(c), x));
                SetCellValue(GetWorksheetCells(h), 1, s + 1, t);
                if (IsHighlightRequested(t)) {
                    g.Add(x);
                    r = true;
                }
            }
            u = GetListCount(b);
            v = GetListCount(f);
            // The array has u + 1 rows, but the range written below spans rows 2 to u + 1, which
            // is u rows, so the array's last row lies outside it.
            k = new object[u + 1, v];
            for (var y = 0; y < GetListCount(b); y++) {
                int rowIndex = b[y];
                for (var z = 0; z < GetListCount(f); z++) {
                    int columnIndex = f[z];
                    q = (DataGridViewCell)GetCellAt(GetRowCells(GetGridRowAt(GetGridRows(c), rowIndex)), columnIndex);
                    p = GetCellValue(q);
                    // Only the remembered columns take their value from BuildSummaryText instead
                    // of the cell's Value.
                    if (r && g.Contains(columnIndex)) {
                        p = ConvertCellValue(q);
                    }
                    SetArrayValue(k, y, z, p);
                }
            }
            // Prefixing happens before the write, so Excel receives the prefixed text.
            FormatDateCells(ref k);
            // For 3 rows and 4 columns this is A2:D4, filled by one COM assignment instead of one
            // call per cell.
            Range rs = (Range)GetWorksheetRange(h, GetRangeItem(GetWorksheetCells(h), 2, 1), GetRangeItem(GetWorksheetCells(h), u + 1, v));
            SetRangeValue2(rs, k);
            // The range is widened to include header row 1, so FormatTableRange also styles the
            // headers.
            rs = (Range)GetWorksheetRange(h, GetRangeItem(GetWorksheetCells(h), 1, 1), GetRangeItem(GetWorksheetCells(h), u + 1, v));
            FormatTableRange(rs);
            // Passing true makes ApplyColumnFormatting also set column widths for the columns it
            // changes.
            if (r) {
                ApplyColumnFormatting(h, true);
            }
            // A non-empty path is saved with SaveAs in exclusive mode, followed by Save.
            if (GetStringLength(o) > 0) {
                IsBlankValue(o);
                SaveWorkbookAs(l, o, missingValue, missingValue, missingValue, missingValue, missingValue, XlSaveAsAccessMode.xlExclusive, missingValue, missingValue, missingValue, missingValue, missingValue);
                SaveWorkbook(l);
            }
            // When a is true, Excel quits, the garbage collector runs and the start time n is
            // logged. Otherwise Excel is made visible and stays open.
            if (a) {
                QuitApplication(m);
                CollectGarbage();
                LogExcelCall(n, m);
                return;
            }
            SetApplicationVisible(m, true);
        }
        /// <summary>
        /// Writes to sheet 1 of a new workbook with no highlighted cells.
        /// </summary>
        internal void WriteTable(DataTable c) {
            WriteTableToSheet(c, null, 1, null);
        }
        internal void WriteTableWithHighlights(DataTable c, List<int> d) {
            WriteTableToSheet(c, null, 1, d);
        }
        /// <summary>
        /// Writes headers in row 1 and the table's rows below them on sheet e, then colours
        /// highlighted cells and centres the headers. A null workbook is replaced by
        /// GetActiveWorkbook, and an empty table returns at once.
        /// </summary>
        internal void WriteTableToSheet(DataTable c, _Workbook d, int e, List<int> o) {
            if (c.Rows.Count == 0) {
                return;
            }
            int a, f, g;
            a = c.Rows.Count;
            f = c.Columns.Count;
            g = 1;
            if (d == null) {
                d = GetActiveWorkbook();
                if (d == null) {
                    return;
                }
            }
            Application j = d.Application;
            // The sheet is looked up in the application's Sheets collection rather than d's
            // Worksheets.
            var l = (_Worksheet)((_Application)j).Sheets[e];
            if (l == null) {
                return;
            }
            for (var m = 0; m < f; m++) {
                // g counts columns from 1, so column m of the table goes to Excel column m + 1.
                l.Cells[1, g++] = c.Columns[m].ColumnName;
            }
            object[,] n;
            // Zero-based array with a + 1 rows; the range written below takes a rows.
            n = new object[a + 1, f];
            for (var o2 = 0; o2 < a; o2++) {
                for (var p = 0; p < f; p++) {
                    n[o2, p] = c.Rows[o2][p];
                }
            }
            Range q = l.get_Range(l.Cells[2, 1], l.Cells[a + 1, f]);
            q.Value2 = n;
            q = l.get_Range(l.Cells[1, 1], l.Cells[a + 1, f]);
            FormatTableRange(q);
            try {
                if (o != null && o.Count > 0) {
                    // o holds flat pairs of zero-based table row and column. For example, [0, 2]
                    // gives Excel row 2 (below the header) and column 3. An odd count makes the
                    // last o[r + 1] read throw, and the empty catch ends the loop.
                    for (var r = 0; r < o.Count; r += 2) {
                        int s = o[r] + 2;
                        int t = o[r + 1] + 1;
                        Range u = l.get_Range(l.Cells[s, t], l.Cells[s, t]);
                        u.Select();
                        // Each highlighted cell gets colour index 38 from the workbook palette.
                        u.Interior.ColorIndex = 38;
                    }
                }
            } catch {
            }
            // Header cells 1 to f are centred; any COM error here is ignored.
            try {
                q = l.get_Range(l.Cells[1, 1], l.Cells[1, f]);
                q.Select();
                q.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            } catch {
            }
            ((_Application)j).Visible = true;
        }
        /// <summary>
        /// Inserts a new sheet at position 1, writes the table to it and returns it. If the table
        /// has no rows, the new sheet stays blank but is still returned.
        /// </summary>
        internal _Worksheet CreateTableSheet(DataTable c, _Workbook d) {
            _Worksheet o;
            Application e;
            if (d == null) {
                d = GetActiveWorkbook();
                if (d == null) {
                    return null;
                }
            }
            e = (Application)GetWorkbookApplication(d);
            o = (_Worksheet)GetSheetByIndex(GetApplicationSheets(e), 1);
            // Sheets.Add takes Before, After, Count and Type, so one sheet is inserted before the
            // current first sheet and becomes index 1.
            AddSheet(GetApplicationSheets(e), o, Missing.Value, 1, Missing.Value);
            o = (_Worksheet)GetSheetByIndex(GetApplicationSheets(e), 1);
            WriteTableToSheet(c, d, 1, null);
            // The sheet is fetched again after writing, so the returned sheet is whatever is first
            // in the Sheets collection.
            o = (_Worksheet)GetSheetByIndex(GetApplicationSheets(e), 1);
            return o;
        }
        /// <summary>
        /// Reads the used range of the first sheet into a DataTable of string columns. The first
        /// used row gives the column names and is not added as a data row. The method returns null
        /// if the file is missing or the range is empty. It returns an empty table if no workbook
        /// or sheet opens.
        /// </summary>
        internal DataTable ReadTableFromWorkbook(string c) {
            int m, o;
            string q;
            DataTable r;
            DataColumn s;
            DateTime t;
            Application u;
            Workbook v;
            Worksheet w;
            Range x;
            object[,] y;
            // The table is created only after the file check, so a missing path gives null and not
            // an empty table.
            if (FileExists(c)) {
                r = new DataTable();
            } else {
                return null;
            }
            t = GetNow();
            u = OpenExcelApplication(c);
            // Every return after this point logs the start time t through LogExcelCall.
            if (u == null || GetWorkbookCount(GetApplicationWorkbooks(u)) == 0) {
                LogExcelCall(t, u);
                return r;
            }
            v = (Workbook)GetWorkbookAt(GetApplicationWorkbooks(u), 1);
            w = (Worksheet)GetSheetByIndex(GetWorkbookSheets(v), 1);
            if (w == null) {
                LogExcelCall(t, u);
                return r;
            }
            x = (Range)GetUsedRange(w);
            // Value2 is not an array when the used range is a single cell, so that value is placed
            // in a 1-based one-cell array.
            y = ExcelExporter.ToValueArray(GetRangeValue2(x));
            if (y == null) {
                LogExcelCall(t, u);
                return null;
            }
            // An array of length zero is handled the same way as a null value.
            if (GetArrayTotalLength(y) == 0) {
                LogExcelCall(t, u);
                return null;
            }
            m = GetArrayLength(y, 0);
            o = GetArrayLength(y, 1);
            // Value2 arrays start at 1, so row 1 holds the headers. A null header becomes an empty
            // name.
            for (var z = 0; z < o; z++) {
                q = "";
                if (GetArrayValue(y, 1, z + 1) != null) {
                    q = GetArrayValue(y, 1, z + 1).ToString();
                }
                // Repeated names get resource 508 appended until they are unique, so a second
                // "Name" becomes "Name" followed by that suffix once.
                while (ContainsColumn(GetTableColumns(r), q)) {
                    q = (string)ConcatStrings(q, LoadStringResource(508));
                }
                s = new DataColumn(q, typeof(System.String));
                AddColumn(GetTableColumns(r), s);
            }
            // Data starts at row 2, and rows where every cell is null are skipped.
            for (var ab = 2; ab <= m; ab++) {
                bool hasValue = false;
                for (var aa = 1; aa <= o; aa++) {
                    if (GetArrayValue(y, ab, aa) != null) {
                        hasValue = true;
                        break;
                    }
                }
                if (!hasValue) {
                    continue;
                }
                DataRow ac;
                ac = (DataRow)NewDataRow(r);
                // Null cells become "", and all other cells become their ToString text.
                for (var ad = 1; ad <= o; ad++) {
                    if (GetArrayValue(y, ab, ad) == null) {
                        SetRowValue(ac, ad - 1, "");
                    } else {
                        SetRowValue(ac, ad - 1, GetArrayValue(y, ab, ad).ToString());
                    }
                }
                AddRow(GetTableRows(r), ac);
            }
            LogExcelCall(t, u);
            return r;
        }
        /// <summary>
        /// Activates sheet c and looks through its used range for cells whose text starts with
        /// resource 181380. Each one is passed with its address, the text extracted from it and an
        /// optional file path to AddCellContent or InsertCellContent. When d is true, it also sets
        /// the width of every column it changed.
        /// </summary>
        internal void ApplyColumnFormatting(_Worksheet c, bool d) {
            Range e;
            object[,] o;
            int f, g, h, k;
            List<string> p;
            int lao;
            string a, m, n, q, t;
            ActivateSheet(c);
            e = (Range)GetUsedRange(c);
            o = (object[,])GetRangeValue2(e);
            // The used range may start away from A1, so its top-left row f and column g shift the
            // array indexes. With the range starting at C3, array cell (1, 1) is C3.
            f = GetRangeRow(e);
            g = GetRangeColumn(e);
            h = GetArrayLength(o, 0);
            k = GetArrayLength(o, 1);
            p = new List<string>();
            for (var u = 1; u <= h; u++) {
                for (var v = 1; v <= k; v++) {
                    if (GetArrayValue(o, u, v) == null) {
                        continue;
                    }
                    a = GetArrayValue(o, u, v).ToString();
                    if (!StartsWithText(a, LoadStringResource(181380))) {
                        continue;
                    }
                    // The text is cut before the first resource-181440 marker, and then the first
                    // 5 characters are dropped. String.Remove(-1) throws, so every matched cell
                    // must contain that marker.
                    n = (string)RemoveTextFrom(a, IndexOfText(a, LoadStringResource(181440)));
                    n = (string)SubstringFrom(n, 5);
                    m = IndexToColumnName(g + v - 1);
                    // Each column letter is stored once, so its width is set once.
                    if (!p.Contains(m)) {
                        p.Add(m);
                    }
                    q = "";
                    if (IndexOfText(a, LoadStringResource(251632)) != -1) {
                        // The path starts 6 characters after the resource-251632 marker and ends
                        // before resource 181422. It is kept only if the file exists; otherwise q
                        // stays "".
                        t = (string)SubstringFrom(a, IndexOfText(a, LoadStringResource(251632)) + 6);
                        t = (string)RemoveTextFrom(t, IndexOfText(t, LoadStringResource(181422)));
                        if (FileExists(t)) {
                            q = t;
                        }
                    }
                    string address = (string)ConcatStrings(m, (f + u - 1).ToString());
                    // The RuntimeSettings.IsCached flag decides which of the two helpers receives
                    // the cell.
                    if (ResourceSettings.RuntimeSettings.IsCached) {
                        AddCellContent(c, address, n, q);
                    } else {
                        InsertCellContent(c, address, n, q);
                    }
                }
            }
            if (!d) {
                return;
            }
            // The width defaults to 15. When ImageWidth is above 30 it becomes ImageWidth / 8
            // (integer), and 1 is then added: 200 gives 26, and any value up to 30 gives 16.
            lao = 15;
            try {
                if (ResourceSettings.RuntimeSettings.ImageWidth > 30) {
                    lao = ToInt(ResourceSettings.RuntimeSettings.ImageWidth / 8);
                }
                lao = lao + 1;
            } catch {
            }
            foreach (string v in p) {
                // The column range is written as the letter, resource 181484 and the letter again,
                // so only that one column is resized.
                SetColumnWidth((Range)GetRangeItem(GetSheetColumns(c), ConcatThreeStrings(v, LoadStringResource(181484), v), Type.Missing), lao);
            }
        }
        /// <summary>
        /// Opens file c in a newly created Excel instance and returns workbook 1 of it. When d is
        /// true Excel stays visible; otherwise it is hidden after opening. It returns null if no
        /// instance can be created or Open throws.
        /// </summary>
        internal Workbook OpenOrCreateWorkbook(String c, bool d) {
            Workbooks e;
            String o = "";
            Application a;
            _Application b;
            ApplicationClass f;
            Workbook m;
            e = null;
            // The creators are tried in turn, and each later one runs only after the earlier ones
            // return null. Their messages build up in o, which is written to the debug log only on
            // failure.
            a = StartApplication(ref o);
            if (a != null) {
                e = (Workbooks)GetApplicationWorkbooks(a);
            } else {
                b = TryCreateApplicationInstance(ref o);
                if (b != null) {
                    e = (Workbooks)GetApplicationWorkbooks(b);
                } else {
                    f = CreateApplication(ref o);
                    if (f != null) {
                        e = (Workbooks)GetApplicationClassWorkbooks(f);
                    }
                }
            }
            if (e != null) {
                if (d) {
                    // The instance is made visible before Open, so the user sees the file load.
                    SetApplicationVisible(GetWorkbooksApplication(e), true);
                }
                try {
                    OpenWorkbookFile(e, c, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue);
                    // The workbook is taken from the instance's Workbooks collection at index 1,
                    // not from Open's return value.
                    m = (Workbook)GetWorkbookAt(GetApplicationWorkbooks(GetWorkbooksApplication(e)), 1);
                    if (!d) {
                        SetApplicationVisible(GetWorkbooksApplication(e), false);
                    }
                    return m;
                } catch (Exception ex) {
                    // An Open failure adds its message to o and falls through to the shared
                    // failure path below.
                    o = (string)ConcatFourStrings(o, errorSeparator, LoadStringResource(11044), GetExceptionMessage(ex));
                }
            }
            if (GetStringLength(o) > 0) {
                WriteDebugLine(o);
            }
            // Both failure paths end here: resource 251734 is passed with 100 and 7 to
            // ShellHelper.ThrottleSave, and null is returned.
            ShowProgress(LoadStringResource(251734), 100, 7);
            return null;
        }
        /// <summary>
        /// Starts an Excel instance through the same fallback chain and adds a new workbook built
        /// from the single-worksheet template. The result is null only when every creator fails.
        /// </summary>
        internal _Workbook GetActiveWorkbook() {
            Workbooks c;
            Application d;
            string e = "";
            _Application o;
            ApplicationClass b;
            _Workbook a;
            c = null;
            d = StartApplication(ref e);
            if (d != null) {
                c = (Workbooks)GetApplicationWorkbooks(d);
            } else {
                o = TryCreateApplicationInstance(ref e);
                if (o != null) {
                    c = (Workbooks)GetApplicationWorkbooks(o);
                } else {
                    b = CreateApplication(ref e);
                    if (b != null) {
                        c = (Workbooks)GetApplicationClassWorkbooks(b);
                    }
                }
            }
            if (c == null) {
                if (GetStringLength(e) > 0) {
                    WriteDebugLine(e);
                }
                ShowProgress(LoadStringResource(251734), 100, 7);
                return null;
            }
            a = (_Workbook)AddWorkbook(c, XlWBATemplate.xlWBATWorksheet);
            return a;
        }
        /// <summary>
        /// Opens c and returns its Excel instance. If opening fails, the file is copied beside
        /// itself with the other of the two resource extensions, and the copy is opened instead.
        /// </summary>
        internal Application OpenExcelApplication(string c) {
            Workbook d;
            string[] e;
            string o, a;
            d = OpenOrCreateWorkbook(c, false);
            if (d == null) {
                e = (string[])ParsePathParts(c);
                // e[2] is compared, lower-cased, with resource 147264. The copy gets resource
                // 147276 if they match and resource 147264 if not.
                if (IsStringEqual(ToLowerText(e[2]), LoadStringResource(147264))) {
                    o = (string)LoadStringResource(147276);
                } else {
                    o = (string)LoadStringResource(147264);
                }
                // The path is cut at its last '.', so c must contain a dot for Remove to succeed.
                a = (string)ConcatStrings(RemoveTextFrom(c, LastIndexOfChar(c, '.')), o);
                // An existing file with the alternate name returns null before the copy, since
                // File.Copy without overwrite throws when the target exists.
                if (FileExists(a)) {
                    return null;
                }
                CopyFile(c, a);
                d = OpenOrCreateWorkbook(a, false);
                if (d == null) {
                    return null;
                }
            }
            return (Application)GetWorkbookApplication(d);
        }
        /// <summary>
        /// Up to two attempts to construct ApplicationClass. Each failure adds the separator,
        /// resource 488 and the exception message to c.
        /// </summary>
        internal Application StartApplication(ref string c) {
            Application d = null;
            for (var e = 0; e < 2 && d == null; e++) {
                try {
                    d = new ApplicationClass();
                } catch (System.Exception ex) {
                    c = (string)ConcatFourStrings(c, errorSeparator, LoadStringResource(488), GetExceptionMessage(ex));
                }
            }
            return d;
        }
        /// <summary>
        /// Two further attempts, each adding a different resource label to c, so the log shows
        /// which attempt failed.
        /// </summary>
        internal _Application TryCreateApplicationInstance(ref string c) {
            _Application d = null;
            try {
                d = new ApplicationClass();
            } catch (System.Exception e) {
                c = (string)ConcatFourStrings(c, errorSeparator, LoadStringResource(528), GetExceptionMessage(e));
            }
            if (d != null) {
                return d;
            }
            try {
                d = new ApplicationClass();
            } catch (System.Exception e) {
                c = (string)ConcatFourStrings(c, errorSeparator, LoadStringResource(550), GetExceptionMessage(e));
            }
            return d;
        }
        /// <summary>
        /// The last single attempt in the fallback chain; a failure is labelled with resource
        /// 11044.
        /// </summary>
        internal ApplicationClass CreateApplication(ref string c) {
            ApplicationClass d = null;
            try {
                d = new ApplicationClass();
            } catch (System.Exception e) {
                c = (string)ConcatFourStrings(c, errorSeparator, LoadStringResource(11044), GetExceptionMessage(e));
            }
            return d;
        }
        /// <summary>
        /// Passes start time c, the flag false and resource 251780 to AppMonitor.KillOldProcesses.
        /// </summary>
        internal void LogExcelCall(DateTime c, Application d) {
            WriteLogEntry(c, false, LoadStringResource(251780));
        }
        /// <summary>
        /// Same call as LogExcelCall, but with the current time and the flag true.
        /// </summary>
        internal void LogCurrentTime() {
            WriteLogEntry(GetNow(), true, LoadStringResource(251780));
        }
        /// <summary>
        /// Releases the COM reference and forces a collection, ignoring any exception either step
        /// raises.
        /// </summary>
        private void ReleaseComReference(object c) {
            try {
                ReleaseComObject(c);
                CollectGarbage();
            } catch {
            } finally {
                c = null;
            }
        }
        /// <summary>
        /// Type.GetTypeFromProgID returns null when the ProgID is not registered, so the result is
        /// true only for a registered ProgID.
        /// </summary>
        internal bool IsExcelInstalled() {
            Type t = GetTypeFromProgId(LoadStringResource(251794));
            return IsTypeDifferent(t, null);
        }
        /// <summary>
        /// Checks three HKLM subkeys in a fixed order. From each subkey that opens, it reads value
        /// 252168, appends resource 252180 and tests whether that file exists. It returns 3, 7 or
        /// 10 for the first match and 0 when none matches.
        /// </summary>
        internal int GetExcelVersionFromRegistry() {
            string c, b, a;
            Microsoft.Win32.RegistryKey d, e, o, r;
            r = Microsoft.Win32.Registry.LocalMachine;
            d = (Microsoft.Win32.RegistryKey)OpenRegistrySubKey(r, LoadStringResource(251832));
            e = (Microsoft.Win32.RegistryKey)OpenRegistrySubKey(r, LoadStringResource(251944));
            o = (Microsoft.Win32.RegistryKey)OpenRegistrySubKey(r, LoadStringResource(252056));
            if (d != null) {
                a = GetRegistryValue(d, LoadStringResource(252168)).ToString();
                if (FileExists(ConcatStrings(a, LoadStringResource(252180)))) {
                    return 3;
                }
            }
            if (e != null) {
                b = GetRegistryValue(e, LoadStringResource(252168)).ToString();
                if (FileExists(ConcatStrings(b, LoadStringResource(252180)))) {
                    return 7;
                }
            }
            if (o != null) {
                c = GetRegistryValue(o, LoadStringResource(252168)).ToString();
                if (FileExists(ConcatStrings(c, LoadStringResource(252180)))) {
                    return 10;
                }
            }
            return 0;
        }
        internal static object TrimString(object c) {
            return ((string)c).Trim();
        }
        internal static object ToUpperString(object c) {
            return ((string)c).ToUpper();
        }
        internal static bool IsNumericValue(object c) {
            // The result comes from TextHelpers2.ContainsLetter, whatever the name says.
            return TextFileTools.TextHelpers2.ContainsLetter(c);
        }
        internal static int ParseInt(object c) {
            return Convert.ToInt32((string)c);
        }
        internal static int GetStringLength(object c) {
            return ((string)c).Length;
        }
        internal static char GetCharAt(object c, int d) {
            return ((string)c)[d];
        }
        internal static bool IsDoubleValue(object c) {
            // The result comes from TextHelpers2.IsAllLatin1Text.
            return TextFileTools.TextHelpers2.IsAllLatin1Text(c);
        }
        internal static object LoadStringResource(int c) {
            return StringResources.StringTable.GetString(c);
        }
        internal static object ConcatStrings(object c, object d) {
            return string.Concat((string)c, (string)d);
        }
        internal static void WriteDebugLine(object c) {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
        }
        internal static object GetBytesFromInt(int c) {
            return BitConverter.GetBytes(c);
        }
        internal static char IntToChar(int c) {
            // Convert.ToChar(int) throws OverflowException outside 0 to 65535.
            return Convert.ToChar(c);
        }
        internal static short IntToShort(int c) {
            // Convert.ToInt16 throws OverflowException above 32767, which limits
            // IndexToColumnName's prefix.
            return Convert.ToInt16(c);
        }
        internal static int GetArrayLength(object c, int d) {
            return ((Array)c).GetLength(d);
        }
        internal static int GetArrayLowerBound(object c, int d) {
            return ((Array)c).GetLowerBound(d);
        }
        internal static int GetArrayUpperBound(object c, int d) {
            return ((Array)c).GetUpperBound(d);
        }
        internal static object GetExceptionMessage(object c) {
            return ((Exception)c).Message;
        }
        internal static void LogException(object c) {
            DiagnosticsLogging.DiagnosticLogger.ReportIfEnabled(c);
        }
        internal static bool IsStringEqual(object c, object d) {
            // The == operator on strings compares them ordinally and treats two nulls as equal.
            return (string)c == (string)d;
        }
        internal static bool StartsWithText(object c, object d) {
            return ((string)c).StartsWith((string)d);
        }
        internal static int IndexOfChar(object c, char d) {
            return ((string)c).IndexOf(d);
        }
        internal static object SplitString(object c, object d) {
            return TextFileTools.TextHelpers2.SplitByString(c, d);
        }
        internal static object GetWorkbookSheets(object c) {
            return ((_Workbook)c).Worksheets;
        }
        internal static object GetSheetByIndex(object c, object d) {
            // Sheets are indexed from 1, and a string index selects a sheet by name.
            return ((Sheets)c)[d];
        }
        internal static object SelectRange(object c) {
            return ((Range)c).Select();
        }
        internal static object GetRangeFont(object c) {
            return ((Range)c).Font;
        }
        internal static void SetFontName(object c, object d) {
            ((Font)c).Name = d;
        }
        internal static void SetFontSize(object c, object d) {
            ((Font)c).Size = d;
        }
        internal static void SetRowHeight(object c, object d) {
            ((Range)c).RowHeight = d;
        }
        internal static object GetRangeBorders(object c) {
            return ((Range)c).Borders;
        }
        internal static void SetBorderLineStyle(object c, object d) {
            ((Borders)c).LineStyle = d;
        }
        internal static void SetBorderWeight(object c, object d) {
            ((Borders)c).Weight = d;
        }
        internal static void SetBorderColorIndex(object c, object d) {
            ((Borders)c).ColorIndex = d;
        }
        internal static object GetWorksheetRange(object c, object d, object e) {
            return ((_Worksheet)c).get_Range(d, e);
        }
        internal static object ConcatThreeStrings(object c, object d, object e) {
            return string.Concat((string)c, (string)d, (string)e);
        }
        internal static void SetRangeValue2(object c, object d) {
            ((Range)c).Value2 = d;
        }
        internal static object GetRangeValue2(object c) {
            return ((Range)c).Value2;
        }
        internal static object GetGridRows(object c) {
            return ((DataGridView)c).Rows;
        }
        internal static int GetGridRowCount(object c) {
            return ((DataGridViewRowCollection)c).Count;
        }
        internal static DateTime GetNow() {
            return DateTime.Now;
        }
        internal static int GetListCount(object c) {
            // The argument must be a List<int>; other lists fail the cast.
            return ((List<int>)c).Count;
        }
        internal static object GetWorkbookApplication(object c) {
            return ((_Workbook)c).Application;
        }
        internal static object GetApplicationSheets(object c) {
            return ((_Application)c).Sheets;
        }
        internal static object GetGridColumns(object c) {
            return ((DataGridView)c).Columns;
        }
        internal static object GetGridColumnAt(object c, int d) {
            return ((DataGridViewColumnCollection)c)[d];
        }
        internal static object GetColumnHeaderText(object c) {
            return ((DataGridViewColumn)c).HeaderText;
        }
        internal static object GetWorksheetCells(object c) {
            return ((_Worksheet)c).Cells;
        }
        internal static void SetCellValue(object c, object d, object e, object o) {
            ((Range)c)[d, e] = o;
        }
        internal static bool IsHighlightRequested(object c) {
            // The header text decides whether the column is highlighted, using
            // RuntimeSettings.IsValidConfig.
            return ResourceSettings.RuntimeSettings.IsValidConfig(c);
        }
        internal static object GetGridRowAt(object c, int d) {
            return ((DataGridViewRowCollection)c)[d];
        }
        internal static object GetRowCells(object c) {
            return ((DataGridViewRow)c).Cells;
        }
        internal static object GetCellAt(object c, int d) {
            return ((DataGridViewCellCollection)c)[d];
        }
        internal static object GetCellValue(object c) {
            return ((DataGridViewCell)c).Value;
        }
        internal static object ConvertCellValue(object c) {
            return DataGridTools.DataGridHelper.BuildSummaryText(c);
        }
        internal static object GetRangeItem(object c, object d, object e) {
            return ((Range)c)[d, e];
        }
        internal static bool IsBlankValue(object c) {
            // The result comes from FileHelper.IsLongerThanTwoChars.
            return FileTools.FileHelper.IsLongerThanTwoChars(c);
        }
        internal static void SaveWorkbookAs(object c, object d, object e, object o, object a, object b, object f, XlSaveAsAccessMode g, object h, object k, object l, object m, object n) {
            ((_Workbook)c).SaveAs(d, e, o, a, b, f, g, h, k, l, m, n);
        }
        internal static void SaveWorkbook(object c) {
            ((_Workbook)c).Save();
        }
        internal static void QuitApplication(object c) {
            ((_Application)c).Quit();
        }
        internal static void CollectGarbage() {
            GC.Collect();
        }
        internal static void SetApplicationVisible(object c, bool d) {
            ((_Application)c).Visible = d;
        }
        internal static object AddSheet(object c, object d, object e, object o, object a) {
            // Excel's parameter order is Before, After, Count, Type.
            return ((Sheets)c).Add(d, e, o, a);
        }
        internal static bool FileExists(object c) {
            return System.IO.File.Exists((string)c);
        }
        internal static object GetApplicationWorkbooks(object c) {
            return ((_Application)c).Workbooks;
        }
        internal static int GetWorkbookCount(object c) {
            return ((Workbooks)c).Count;
        }
        internal static object GetWorkbookAt(object c, object d) {
            return ((Workbooks)c)[d];
        }
        internal static object GetUsedRange(object c) {
            return ((_Worksheet)c).UsedRange;
        }
        internal static int GetArrayTotalLength(object c) {
            return ((Array)c).Length;
        }
        internal static object GetTableColumns(object c) {
            return ((DataTable)c).Columns;
        }
        internal static bool ContainsColumn(object c, object d) {
            return ((DataColumnCollection)c).Contains((string)d);
        }
        internal static void AddColumn(object c, object d) {
            ((DataColumnCollection)c).Add((DataColumn)d);
        }
        internal static object NewDataRow(object c) {
            return ((DataTable)c).NewRow();
        }
        internal static void SetRowValue(object c, int d, object e) {
            ((DataRow)c)[d] = e;
        }
        internal static object GetTableRows(object c) {
            return ((DataTable)c).Rows;
        }
        internal static void AddRow(object c, object d) {
            ((DataRowCollection)c).Add((DataRow)d);
        }
        internal static void ActivateSheet(object c) {
            ((_Worksheet)c).Activate();
        }
        internal static int GetRangeRow(object c) {
            return ((Range)c).Row;
        }
        internal static int GetRangeColumn(object c) {
            return ((Range)c).Column;
        }
        internal static int IndexOfText(object c, object d) {
            return ((string)c).IndexOf((string)d);
        }
        internal static object RemoveTextFrom(object c, int d) {
            return ((string)c).Remove(d);
        }
        internal static object SubstringFrom(object c, int d) {
            return ((string)c).Substring(d);
        }
        internal static int ToInt(int c) {
            // Converting an int to Int32 returns the same value.
            return Convert.ToInt32(c);
        }
        internal static object GetSheetColumns(object c) {
            return ((_Worksheet)c).Columns;
        }
        internal static void SetColumnWidth(object c, object d) {
            ((Range)c).ColumnWidth = d;
        }
        internal static void ReleaseObject(object c) {
            DiagnosticsLogging.DiagnosticLogger.ReportError(c);
        }
        internal static int DoubleToInt(double c) {
            // Convert.ToInt32(double) rounds halves to the even number: 2.5 gives 2 and 3.5 gives
            // 4.
            return Convert.ToInt32(c);
        }
        internal static object GetPictures(object c, object d) {
            return ((_Worksheet)c).Pictures(d);
        }
        internal static object InsertPicture(object c, object d, object e) {
            return ((Pictures)c).Insert((string)d, e);
        }
        internal static object GetRangeLeft(object c) {
            return ((Range)c).Left;
        }
        internal static void SetPictureLeft(object c, double d) {
            ((Picture)c).Left = d;
        }
        internal static object GetRangeTop(object c) {
            return ((Range)c).Top;
        }
        internal static void SetPictureTop(object c, double d) {
            ((Picture)c).Top = d;
        }
        internal static object GetRangeHyperlinks(object c) {
            return ((Range)c).Hyperlinks;
        }
        internal static object GetPictureShapeRange(object c) {
            return ((Picture)c).ShapeRange;
        }
        internal static object GetShapeItem(object c, object d) {
            return ((ShapeRange)c).Item(d);
        }
        internal static object AddHyperlink(object c, object d, object e, object o, object a, object b) {
            return ((Hyperlinks)c).Add(d, (string)e, o, a, b);
        }
        internal static float ToSingle(object c) {
            return Convert.ToSingle(c);
        }
        internal static object GetSheetShapes(object c) {
            return ((_Worksheet)c).Shapes;
        }
        internal static object AddPicture2(object c, object d, Microsoft.Office.Core.MsoTriState e, Microsoft.Office.Core.MsoTriState o, float a, float b, float f, float g) {
            return ((Shapes)c).AddPicture((string)d, e, o, a, b, f, g);
        }
        internal static object GetApplicationClassWorkbooks(object c) {
            return ((ApplicationClass)c).Workbooks;
        }
        internal static object GetWorkbooksApplication(object c) {
            return ((Workbooks)c).Application;
        }
        internal static object OpenWorkbookFile(object c, object d, object e, object o, object a, object b, object f, object g, object h, object k, object l, object m, object n, object p, object q, object r) {
            return ((Workbooks)c).Open((string)d, e, o, a, b, f, g, h, k, l, m, n, p, q, r);
        }
        internal static object ConcatFourStrings(object c, object d, object e, object o) {
            return string.Concat((string)c, (string)d, (string)e, (string)o);
        }
        internal static void ShowProgress(object c, int d, int e) {
            Authoring.ShellHelper.ThrottleSave(c, d, e);
        }
        internal static object AddWorkbook(object c, object d) {
            return ((Workbooks)c).Add(d);
        }
        internal static object ParsePathParts(object c) {
            return FileTools.FileHelper.ParseDirectorySpec(c);
        }
        internal static object ToLowerText(object c) {
            return ((string)c).ToLower();
        }
        internal static int LastIndexOfChar(object c, char d) {
            return ((string)c).LastIndexOf(d);
        }
        internal static void CopyFile(object c, object d) {
            // Without an overwrite flag, File.Copy throws IOException when the target exists.
            System.IO.File.Copy((string)c, (string)d);
        }
        internal static int WriteLogEntry(DateTime c, bool d, object e) {
            // The log call passes its arguments on to AppMonitor.KillOldProcesses and returns that
            // method's count.
            return ProcessMonitor.Utilities.AppMonitor.KillOldProcesses(c, d, e);
        }
        internal static int ReleaseComObject(object c) {
            return System.Runtime.InteropServices.Marshal.ReleaseComObject(c);
        }
        internal static Type GetTypeFromProgId(object c) {
            return Type.GetTypeFromProgID((string)c);
        }
        internal static bool IsTypeDifferent(Type c, Type d) {
            return c != d;
        }
        internal static object OpenRegistrySubKey(object c, object d) {
            // OpenSubKey returns null when the key is absent, which GetExcelVersionFromRegistry
            // checks before reading.
            return ((Microsoft.Win32.RegistryKey)c).OpenSubKey((string)d);
        }
        internal static object GetRegistryValue(object c, object d) {
            // GetValue returns null for a missing value name.
            return ((Microsoft.Win32.RegistryKey)c).GetValue((string)d);
        }
        internal static int GetCollectionCount(object c) {
            return ((InternalDataCollectionBase)c).Count;
        }
        internal static void InvokeSheetAction(object c, object d) {
            ((ExcelExport2.SheetExporter)c).ProcessSheet((Worksheet)d);
        }
        internal static void InvokeSheetCellAction(object c, object d, int e, int o) {
            ((ExcelExport2.SheetExporter)c).DeleteRows((Worksheet)d, e, o);
        }
        internal static void InvokeSheetOperation(object c, object d) {
            ((ExcelExport2.SheetExporter)c).WriteSheetData((Worksheet)d);
        }
        internal static void InitializeStaticServices() {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
