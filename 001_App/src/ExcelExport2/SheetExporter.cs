/*
 * Wraps Excel interop work for an export. A constructor either opens a workbook from a path
 * through an OfficeExporter or takes one that is already open, and passes it to Initialize.
 * Settings are read from the ValueTable hashtable through TryGetInt and TryGetFlag. LookupTable
 * holds the values that ReplacePlaceholders puts into text. WriteSheetData reads a sheet's used
 * range into an array and merges vertical runs of equal values in the columns named by
 * ColumnNames, while DeleteRows and EnsureSheet remove rows or a whole sheet. Most static members
 * are one-line casts that forward a call, so an argument of the wrong type throws
 * InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using System.Collections;
namespace ExcelExport2
{
    partial class SheetExporter
    {
        public object SheetKey = "";
        /// <summary>
        /// The text fields are filled from the string table by numeric id each time an instance is
        /// built. The static constructor has already run InitializeStatics before these
        /// initializers execute.
        /// </summary>
        private object text01 = GetResourceText(203710);
        private object text02 = GetResourceText(203738);
        private object text03 = GetResourceText(203790);
        private object text04 = GetResourceText(203858);
        private object text05 = GetResourceText(204014);
        private object text06 = GetResourceText(204082);
        private object text07 = GetResourceText(204150);
        private object text08 = GetResourceText(204306);
        private object text09 = GetResourceText(204334);
        private object text10 = GetResourceText(204362);
        private object text11 = GetResourceText(204390);
        private object text12 = GetResourceText(118050);
        private object text13 = GetResourceText(117998);
        private object text14 = GetResourceText(118106);
        private object text15 = GetResourceText(27864);
        private object text16 = GetResourceText(118158);
        private object text17 = GetResourceText(204418);
        private object text18 = GetResourceText(204510);
        private object text19 = GetResourceText(204666);
        private object text20 = GetResourceText(204718);
        private object text21 = GetResourceText(204770);
        private object text22 = GetResourceText(204822);
        private object text23 = GetResourceText(204874);
        private object text24 = GetResourceText(204926);
        private object text25 = GetResourceText(204978);
        private object text26 = GetResourceText(205030);
        private object text27 = GetResourceText(205082);
        private object text28 = GetResourceText(205134);
        private object text29 = GetResourceText(205226);
        private object text30 = GetResourceText(205294);
        private object text31 = GetResourceText(205346);
        private object text32 = GetResourceText(205398);
        private object text33 = GetResourceText(205450);
        private object text34 = GetResourceText(205478);
        private object text35 = GetResourceText(205506);
        private object text36 = GetResourceText(205534);
        private object text37 = GetResourceText(205562);
        /// <summary>
        /// Each instance creates its own OfficeExporter. It is used to open workbooks, read range
        /// values and turn column letters into indexes.
        /// </summary>
        public object ExcelApplication = new ExcelExport.OfficeExporter();
        public object WorkbookRef;
        public object WorksheetRef;
        public object RangeRef;
        public int RowLimit;
        /// <summary>
        /// Holds the settings read by TryGetInt and TryGetFlag. Keys are compared with Hashtable's
        /// default equality, so for strings the lookup is case-sensitive.
        /// </summary>
        public object ValueTable = new Hashtable();
        /// <summary>
        /// WriteSheetData starts scanning at this row of the value array, so rows above it are
        /// never merged.
        /// </summary>
        public int FirstDataRow = 4;
        public int SelectedRow = -1;
        public bool IsEnabled = true;
        /// <summary>
        /// Acts as a gate for DeleteRows: rows are deleted only when this is true.
        /// </summary>
        public bool IsHidden;
        public int ColumnIndex = -1;
        public object SheetFilter = "";
        public int BatchSize = 10000;
        public object ColumnMap = "";
        public object HeaderOverride = "";
        public object NameOverride = "";
        public object LabelOverride = "";
        public bool HasHeader;
        public int StartColumn = 1;
        public int ColumnCount = 5;
        /// <summary>
        /// A list of column letters separated by commas, either ASCII or full-width. WriteSheetData
        /// merges runs in each listed column.
        /// </summary>
        public object ColumnNames = "";
        public bool IsSplit;
        public object KeyPrefix = "";
        public int RowIndex = -1;
        public int ValueIndex = -1;
        public int SheetIndex = -1;
        public int LastRow = -1;
        public int LastColumn = -1;
        public List<string> ExcludedNames;
        /// <summary>
        /// Stays null until a Hashtable is assigned. SetValue and ReplacePlaceholders cast it to
        /// Hashtable, so both need it set before they are called.
        /// </summary>
        public object LookupTable;
        /// <summary>
        /// Opens the file with the create flag false. If OpenOrCreateWorkbook returns null, the
        /// constructor returns without calling Initialize, and the instance keeps only its field
        /// defaults.
        /// </summary>
        public SheetExporter(string path)
        {
            Workbook workbook =
 (Workbook)OpenWorkbook(ExcelApplication, path
                    , false);
            if (workbook == null)
            {
                return;
            }
            Initialize(workbook, null, null);
        }
        /// <summary>
        /// Takes a workbook that is already open, plus optional cell values and a grid row, and
        /// passes all three to Initialize.
        /// </summary>
        public SheetExporter(Workbook workbook, object[,] values, DataGridViewRow row)
        {
            Initialize(workbook, values, row);
        }
        /// <summary>
        /// Leaves value unchanged when the key is absent or conversion fails, because every
        /// exception is swallowed. For example, "12" sets 12, while "abc" throws FormatException
        /// inside the try and keeps the caller's default.
        /// </summary>
        public void TryGetInt(string key, ref int value)
        {
            try
            {
                if (HasKey(ValueTable, key))
                {
                    value = ToInt(GetEntry(ValueTable, key));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lower-cases the stored text first, so "TRUE" and "T" count as true. Any other text
        /// present under the key, such as "yes", sets false. A null entry throws on ToString, which
        /// is caught, so value stays unchanged.
        /// </summary>
        public void TryGetFlag(string key, ref bool value)
        {
            try
            {
                if (HasKey(ValueTable, key))
                {
                    string text = (string)ToLowerText(GetEntry(ValueTable, key)
                            .ToString());
                    value = IsSameText(text,
                        "true") || IsSameText(text, "t") || IsSameText(text, "是");
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// A null list means nothing is excluded. Otherwise List.Contains does an exact,
        /// case-sensitive match.
        /// </summary>
        public bool ContainsExcluded(string
            name)
        {
            if (ExcludedNames == null)
            {
                return false;
            }
            return ExcludedNames.
                Contains(name);
        }
        /// <summary>
        /// Overwrites an existing key and adds a missing one, so repeated calls with the same key
        /// never throw a duplicate-key error from Hashtable.Add.
        /// </summary>
        public void SetValue(string key, string value)
        {
            if (HasKey(LookupTable, key))
            {
                SetEntry(LookupTable, key, value);
            }
            else
            {
                AddEntry(LookupTable, key, value);
            }
        }
        public void ProcessSheet(Microsoft.Office.Interop.Excel.Worksheet sheet)
        {
            ProcessSheetRows(sheet, null);
        }
        /// <summary>
        /// Handles each key returned by ExtractCurlyBraced by replacing every "&lt;%=key%&gt;"
        /// marker with the LookupTable value. For example, key "total" with value 5 turns
        /// "&lt;%=total%&gt;" into "5". Keys missing from the table are skipped, so their markers
        /// stay in the text. A null entry replaces the marker with an empty string.
        /// </summary>
        public string ReplacePlaceholders(string text)
        {
            List<string> keys =
TextFileTools.TextHelpers2.ExtractCurlyBraced(text);
            foreach (string key in keys)
            {
                string placeholder =
 (string)ConcatThree("<%=", key,
                        "%>")
                    ;
                string replacement = "";
                if (!HasKey(LookupTable, key))
                {
                    continue;
                }
                object entry =
 GetEntry(LookupTable, key);
                if (entry != null)
                {
                    replacement = entry.ToString();
                }
                text = (string)ReplaceText(text, placeholder, replacement);
            }
            return text;
        }
        public void WriteSheetData(Microsoft.Office.Interop.Excel.Worksheet sheet)
        {
            // Merging cells that already hold values makes Excel prompt about keeping only the
            // upper-left value. Alerts are turned off for the whole merge pass and set back to
            // their saved state at the end.
            bool displayAlerts = GetDisplayAlerts(GetApplication(sheet));
            SetDisplayAlerts(GetApplication(sheet), false);
            ActivateSheet(sheet);
            object[,] values = (object[,])GetSheetValues(ExcelApplication, GetUsedRange(sheet));
            // GetLength of dimension 0 gives the row count of the used-range array. The loop below
            // runs up to and including that count.
            int rowCount = GetDimensionLength(values, 0);
            string[] columns = (string[])SplitText(ColumnNames, new char[] { ',', '，' });
            for (int columnNumber = 0; columnNumber < columns.Length; columnNumber++)
            {
                string column = columns[columnNumber];
                // Turns the column letter into the index used to read the value array. The letter
                // itself is used again later to build cell addresses.
                int columnIndex = FindSheetIndex(ExcelApplication, column);
                string groupText = "";
                int firstRow = -1;
                int lastRow = -1;
                // Tracks one run at a time: groupText is the run's value, and firstRow and lastRow
                // are its bounds, with -1 meaning no run is open. An empty cell closes the run,
                // and a different value closes it and starts a new one. Example: rows 4–7 holding
                // "A","A","","C" merge rows 4–5 when row 6 is reached. Row 7 opens a one-row run.
                for (int row = FirstDataRow; row <= rowCount; row++)
                {
                    object cellValue = GetArrayValue(values, row, columnIndex);
                    if (cellValue == null || GetTextLength(cellValue.ToString()) == 0)
                    {
                        // This call may receive -1 bounds when no run is open. MergeRange rejects
                        // them, so consecutive empty cells cause no merge.
                        MergeRange(sheet, column, firstRow, lastRow);
                        groupText = "";
                        firstRow = lastRow = -1;
                    }
                    else if (firstRow == -1)
                    {
                        groupText = cellValue.ToString();
                        firstRow = lastRow = row;
                    }
                    else if (IsSameText(cellValue.ToString(), groupText))
                    {
                        lastRow = row;
                    }
                    else
                    {
                        MergeRange(sheet, column, firstRow, lastRow);
                        groupText = cellValue.ToString();
                        firstRow = lastRow = row;
                    }
                }
                // Closes the run still open at the last row. A one-row run, like row 7 in the
                // example above, is rejected by MergeRange.
                MergeRange(sheet, column, firstRow, lastRow);
            }
            SetDisplayAlerts(GetApplication(sheet), displayAlerts);
        }
        /// <summary>
        /// Merges the cells from firstRow to lastRow in one column and returns true. It returns
        /// false without touching the sheet when lastRow is not greater than firstRow, which covers
        /// one-row runs and the -1/-1 "no run" state. For example, column "B" with rows 4 and 5
        /// builds "B4" and "B5" and merges that range.
        /// </summary>
        private
            bool MergeRange(Microsoft.Office.Interop.Excel.Worksheet sheet, string column, int firstRow, int lastRow)
        {
            string startCell =
                ""
                , endCell = "";
            Microsoft.Office.Interop.Excel.Range range;
            if (lastRow >
                firstRow)
            {
            }
            else
            {
                return false;
            }
            if (lastRow - firstRow < 1)
            {
                return false;
            }
            startCell = (string)
                ConcatTwo(column, firstRow.ToString());
            endCell = (string)
            ConcatTwo(column, lastRow
                    .ToString());
            range = (Microsoft.Office.Interop.Excel.Range)GetRange(sheet, startCell, endCell);
            SetMergeCells(range, 
                true);
            return true;
        }
        /// <summary>
        /// Does nothing unless IsHidden is true. The address "first:last", such as "4:7", with no
        /// second cell refers to whole sheet rows. xlShiftUp moves the rows below up into the gap.
        /// </summary>
        public void DeleteRows(Microsoft.Office.Interop.Excel.Worksheet sheet, int firstRow, int lastRow)
        {
            Microsoft.Office.Interop.Excel.Range rows;
            if (!IsHidden)
            {
                return;
            }
            rows = (Microsoft.Office.Interop.Excel.Range)GetRange(sheet, ConcatThree(firstRow.ToString(), ":",
                lastRow.ToString()), Type.Missing);
            DeleteRange(rows
                , Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);
        }
        /// <summary>
        /// Deletes a worksheet. It is looked up by sheetName only when no sheet object is passed
        /// in. Alerts are turned off because Excel asks for confirmation before deleting a sheet.
        /// Any exception, including one from a name that is not found, is logged under code 9981
        /// and is not rethrown.
        /// </summary>
        public void EnsureSheet(Microsoft.Office.Interop.Excel.Workbook workbook, string sheetName, Microsoft.Office.Interop.Excel.Worksheet sheet)
        {
            try
            {
                bool displayAlerts = GetDisplayAlerts(GetWorkbookApplication(workbook))
                    ;
                SetDisplayAlerts(GetWorkbookApplication(workbook), false);
                if (sheet == null)
                {
                    sheet = (Microsoft.Office.Interop.Excel.Worksheet)GetSheetByName(GetWorksheets(workbook), sheetName);
                }
                DeleteSheet(sheet);
                SetDisplayAlerts(GetWorkbookApplication(workbook), displayAlerts)
                    ;
            }
            catch (Exception ex)
            {
                LogError(9981, GetExceptionMessage(ex));
            }
        }
        /// <summary>
        /// Runs InitializeStatics once per type before first use, ahead of the instance field
        /// initializers that call GetResourceText.
        /// </summary>
        static SheetExporter()
        {
            InitializeStatics();
        }
        public static object GetResourceText(int id)
        {
            return StringResources.StringTable.
                GetString(id);
        }
        /// <summary>
        /// Casts exporter to OfficeExporter and path to string. The create flag is passed through
        /// unchanged.
        /// </summary>
        public static object OpenWorkbook(object exporter, object path, bool create)
        {
            return ((ExcelExport.OfficeExporter)exporter).
                OpenOrCreateWorkbook((string)path, create);
        }
        public static object GetWorksheets(object workbook)
        {
            return ((Excel._Workbook)workbook).Worksheets;
        }
        public static object GetSheetsEnumerator(object sheets)
        {
            return ((Excel.Sheets)sheets).GetEnumerator();
        }
        public static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }
        public static object GetSheetName(object sheet)
        {
            return ((Excel._Worksheet)sheet).Name;
        }
        public static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }
        /// <summary>
        /// Uses string equality, which is ordinal and case-sensitive. Two null values compare as
        /// equal.
        /// </summary>
        public static bool IsSameText(object left, object right)
        {
            return (string)left == (string)right;
        }
        public static object GetUsedRange(object sheet)
        {
            return ((Excel._Worksheet)sheet).UsedRange;
        }
        public static object GetSheetValues(object exporter, object range)
        {
            return ((ExcelExport.OfficeExporter)exporter).
                GetRangeValues((Excel.Range)range);
        }
        public static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }
        public static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }
        /// <summary>
        /// Forwards the target to DiagnosticLogger.ReportFatal.
        /// </summary>
        public static void FinalReleaseObject(object target)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportFatal(target);
        }
        public static int GetUpperBound2(object array, int dimension)
        {
            return ((System.Array)array).GetUpperBound(dimension);
        }
        public static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }
        /// <summary>
        /// The Hashtable helpers cast the table each time they are called. ContainsKey and Add
        /// throw ArgumentNullException for a null key, and Add also throws if the key already
        /// exists.
        /// </summary>
        public static bool HasKey(object table, object key)
        {
            return ((System.Collections.Hashtable)table).
                ContainsKey(key);
        }
        public static void AddEntry(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table).
                Add(key, value);
        }
        public static object GetEntry(object table, object key)
        {
            return ((System.Collections.Hashtable)table)
                [key];
        }
        public static int ToInt(object value)
        {
            return System.Convert.ToInt32(value);
        }
        public static short ToShort(object value)
        {
            return System.Convert.ToInt16(value);
        }
        /// <summary>
        /// Forwards to NumericConverter.ToInt32OrDefault, passing the given default value along.
        /// </summary>
        public static int GetIndexedValue(object value
            , int defaultValue)
        {
            return Numeric.Conversion.
                NumericConverter.ToInt32OrDefault(value, defaultValue);
        }
        public static int GetDimensionLength(object array, int dimension)
        {
            return ((System.Array)array).GetLength(dimension);
        }
        public static object TrimText(object text)
        {
            return ((string)text).Trim();
        }
        /// <summary>
        /// The ConcatTwo, ConcatThree and ConcatFour helpers cast each argument to string, so
        /// callers have to convert numbers first, as DeleteRows and MergeRange do with ToString. A
        /// null part adds nothing to the result.
        /// </summary>
        public static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, 
                (string)third
                );
        }
        public static object ToStringValue(object value)
        {
            return System.Convert.ToString(value);
        }
        /// <summary>
        /// Converts a column name such as "B" to an index through OfficeExporter.ColumnNameToIndex.
        /// IndexToColumnName does the reverse conversion.
        /// </summary>
        public static int FindSheetIndex(object exporter, object columnName)
        {
            return ((ExcelExport.OfficeExporter)exporter).ColumnNameToIndex((string)columnName);
        }
        public static object GetItemAt(object exporter, int index)
        {
            return ((ExcelExport.OfficeExporter)exporter).
                IndexToColumnName(index);
        }
        public static int MaxOf(int first, int second)
        {
            return System.Math.Max(first, second);
        }
        public static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }
        public static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }
        public static int GetListCount(object list)
        {
            return ((System.Collections.Generic.List<string>)list).Count;
        }
        public static int GetBandIndex(object band)
        {
            return ((DataGridViewBand)band).Index;
        }
        public static object GetRowRecord(object exporter, object row)
        {
            return ((GridExport.GridDataExporter)exporter).
                MapCellsByColumn((DataGridViewRow)row);
        }
        public static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }
        public static object GetCellByName(object cells, object columnName)
        {
            return ((DataGridViewCellCollection)cells)
                [(string)columnName];
        }
        public static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }
        /// <summary>
        /// Splits on each character in the separators array. Empty entries stay in the result, so
        /// "A,,B" gives three parts.
        /// </summary>
        public static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }
        public static object UnwrapValue(object value)
        {
            return FileTools.
                FileHelper.ParseDirectorySpec(value);
        }
        public static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }
        public static void SetEntry(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table)
                [key] = value;
        }
        public static object GetKeys(object table)
        {
            return ((System.Collections.Hashtable)table)
                .Keys;
        }
        public static object GetEnumerator5(object items)
        {
            return ((System.Collections.IEnumerable)items)
                .GetEnumerator();
        }
        /// <summary>
        /// Returns -1 when the value is not found.
        /// </summary>
        public static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }
        public static bool IsNotSameText(object left, object right)
        {
            return (string)left != (string)right;
        }
        /// <summary>
        /// Writes a string value to the given address on the sheet through
        /// OfficeExporter.SetRangeValue.
        /// </summary>
        public static void ApplySheetSettings(object exporter, object sheet, object address, object value)
        {
            ((ExcelExport.OfficeExporter)exporter).
                SetRangeValue((Microsoft.Office.Interop.Excel.Worksheet)sheet,
                (string)address,
                (string)value);
        }
        public static object GetMember(object text, object separator)
        {
            return TextFileTools.
                TextHelpers2.SplitByString(text, separator);
        }
        public static short ToShortText(object text)
        {
            return System.Convert.ToInt16((string)text);
        }
        public static object AppendText(object paragraph, object text)
        {
            return ((Xceed.Document.NET.Paragraph)paragraph).
                Append((string)text);
        }
        public static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, 
                (string)third
                , (string)fourth
                );
        }
        public static object ReplaceText(object text
            , object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
        public static object GetApplication(object sheet)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).
                Application;
        }
        public static bool GetDisplayAlerts(object application)
        {
            return ((Microsoft.Office.Interop.Excel._Application)application).
                DisplayAlerts;
        }
        public static void SetDisplayAlerts(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel._Application)application).
                DisplayAlerts = value;
        }
        public static void ActivateSheet(object sheet)
        {
            ((Microsoft.Office.Interop.Excel._Worksheet)sheet).
                Activate();
        }
        /// <summary>
        /// Passing Type.Missing as lastCell lets one address string, such as a row span, define the
        /// whole range.
        /// </summary>
        public static object GetRange(object sheet, object firstCell, object lastCell)
        {
            return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).
                get_Range
                (firstCell, lastCell);
        }
        public static void SetMergeCells(object range, object value)
        {
            ((Microsoft.Office.Interop.Excel.Range)range).
                MergeCells = value;
        }
        public static object DeleteRange(object range
            , object shift)
        {
            return ((Microsoft.Office.Interop.Excel.Range)range)
                .Delete(shift);
        }
        public static object GetWorkbookApplication(object workbook)
        {
            return ((Microsoft.Office.Interop.Excel._Workbook)workbook)
                .Application;
        }
        /// <summary>
        /// Indexes the Sheets collection by name. A name that is not found throws, and EnsureSheet
        /// catches that exception.
        /// </summary>
        public static object GetSheetByName(object sheets, object name)
        {
            return ((Microsoft.Office.Interop.Excel.Sheets)sheets)[name];
        }
        public static void DeleteSheet(object sheet)
        {
            ((Microsoft.Office.Interop.Excel._Worksheet)sheet).
                Delete();
        }
        public static void LogError(int code, object message)
        {
            DiagnosticsLogging.DiagnosticLogger.
                LogError(code, message);
        }
        public static int GetSheetCount(object sheets)
        {
            return ((Microsoft.Office.Interop.Excel.Sheets)sheets).Count;
        }
        /// <summary>
        /// Makes sure the embedded resources are loaded before the string table is read.
        /// </summary>
        public static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
