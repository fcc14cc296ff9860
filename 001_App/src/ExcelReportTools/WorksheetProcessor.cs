/*
 * Holds the state for one report run in its fields and works on Excel worksheets through interop.
 * Typed settings are read from the Hashtable in `records`, and placeholder values are collected in
 * the Hashtable in `cache` and then substituted into text. Other methods merge runs of equal cells
 * down chosen columns, delete row ranges and delete worksheets. `records` and `cache` must already
 * hold Hashtables, and values must be stored with StoreValue before ApplyReplacements can
 * substitute them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelReportTools
{
    internal partial class WorksheetProcessor
    {
        internal object workbookHandle;
        internal object sheetReader;
        internal object styleTable;
        internal object sheetsRoot;
        internal object rangeCache;
        internal int firstColumn;
        /// <summary>
        /// Read as a Hashtable of setting name to raw value by TryReadInt and TryReadFlag.
        /// </summary>
        internal object records;
        /// <summary>
        /// First row MergeEqualCells scans in each column.
        /// </summary>
        internal int startIndex;
        internal int endIndex;
        internal bool isDirty;
        /// <summary>
        /// When false, DeleteRowRange deletes nothing.
        /// </summary>
        internal bool skipBlankRows;
        internal int headerCount;
        internal object lookupMap;
        internal int outerIndex;
        internal object totalRows;
        internal object titleRange;
        internal object auxiliaryRange;
        internal object summaryRange;
        internal bool isProtected;
        internal int maxRowsPerPage;
        internal int rowOffset;
        /// <summary>
        /// Column names split on either an ASCII comma or a full-width comma, e.g. "A,C" gives A
        /// and C.
        /// </summary>
        internal object rawColumnList;
        internal bool isVisible;
        internal object auxiliarySetting;
        internal int columnCount;
        internal int pageNumber;
        internal int lastColumn;
        internal int firstRow;
        internal int lastIndex;
        /// <summary>
        /// Hashtable of placeholder name to value, filled by StoreValue and read by
        /// ApplyReplacements.
        /// </summary>
        internal object cache;

        /// <summary>
        /// Runs the shared initializer once, before any member of this type is first used.
        /// </summary>
        static WorksheetProcessor()
        {
            Startup5.StaticInitializer.Initialize();
        }

        /// <summary>
        /// Leaves value untouched when the key is missing or conversion throws, so the caller's
        /// default survives; for example "abc" raises a FormatException that is swallowed.
        /// </summary>
        internal void TryReadInt(string key, ref int value)
        {
            try
            {
                if (((Hashtable)records).ContainsKey(key))
                {
                    value = Convert.ToInt32(((Hashtable)records)[key]);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A present key sets value to true only if its lowercased text equals one of three
        /// looked-up strings, and to false otherwise. A missing key or a null entry (its ToString
        /// throws) leaves value unchanged.
        /// </summary>
        internal void TryReadFlag(string key, ref bool value)
        {
            try
            {
                if (((Hashtable)records).ContainsKey(key))
                {
                    string text = ((Hashtable)records)[key].ToString().ToLower();
                    value = text == (string)LookupText(59444)
                        || text == (string)LookupText(121796)
                        || text == (string)LookupText(2684);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds or overwrites, so the last value stored for a key wins.
        /// </summary>
        internal void StoreValue(string key, string value)
        {
            Hashtable table = (Hashtable)cache;
            if (!table.ContainsKey(key))
            {
                table.Add(key, value);
            }
            else
            {
                table[key] = value;
            }
        }

        internal void ResetSheet(Excel.Worksheet sheet)
        {
            FillPlaceholders(sheet, null);
        }

        /// <summary>
        /// Rebuilds each token by wrapping the part in two looked-up strings and replaces every
        /// occurrence of it. Parts with no cache entry stay in the text, and a null entry becomes
        /// an empty string.
        /// </summary>
        internal string ApplyReplacements(string text)
        {
            Hashtable table = (Hashtable)cache;
            List<string> parts = ValueComparison.TextFileHelper.GetCurlyBraceParts(text);
            foreach (string part in parts)
            {
                string placeholder = (string)LookupText(17002) + part + (string)LookupText(17008);
                if (!table.ContainsKey(part))
                {
                    continue;
                }
                object stored = table[part];
                string replacement = stored == null ? "" : stored.ToString();
                text = text.Replace(placeholder, replacement);
            }
            return text;
        }

        /// <summary>
        /// Reads the used range into an array once, then walks each listed column tracking a run of
        /// equal non-blank text. A blank cell or a changed value closes the run. Example: rows 3–5
        /// holding A, A, B merge rows 3–4, and row 5 stays single. Alerts are off so Excel's merge
        /// prompt does not block.
        /// </summary>
        internal void MergeEqualCells(Excel.Worksheet sheet)
        {
            ExcelExport.ExcelExporter reader = (ExcelExport.ExcelExporter)sheetReader;
            bool displayAlerts = sheet.Application.DisplayAlerts;
            sheet.Application.DisplayAlerts = false;
            ((Excel._Worksheet)sheet).Activate();
            object[,] values = (object[,])reader.GetRangeValues(sheet.UsedRange);
            int rowCount = values.GetLength(0);
            string[] columns = ((string)rawColumnList).Split(new char[] { ',', '，' });
            for (int i = 0; i < columns.Length; i++)
            {
                string column = columns[i];
                int columnIndex = reader.ColumnNameToNumber(column);
                string groupValue = "";
                int groupStart = -1;
                int groupEnd = -1;
                for (int row = startIndex; row <= rowCount; row++)
                {
                    object cell = GetArrayCell(values, row, columnIndex);
                    if (cell == null || cell.ToString().Length == 0)
                    {
                        MergeRange(sheet, column, groupStart, groupEnd);
                        groupValue = "";
                        groupStart = groupEnd = -1;
                    }
                    else if (groupStart == -1)
                    {
                        groupValue = cell.ToString();
                        groupStart = groupEnd = row;
                    }
                    else if (cell.ToString() != groupValue)
                    {
                        MergeRange(sheet, column, groupStart, groupEnd);
                        groupValue = cell.ToString();
                        groupStart = groupEnd = row;
                    }
                    else
                    {
                        groupEnd = row;
                    }
                }
                // Closes the run still open when the column ends.
                MergeRange(sheet, column, groupStart, groupEnd);
            }
            sheet.Application.DisplayAlerts = displayAlerts;
        }

        private bool MergeRange(Excel.Worksheet sheet, string column, int first, int last)
        {
            // Skips single-row runs and the (-1, -1) "no run" marker.
            if (last <= first)
            {
                return false;
            }
            Excel.Range range = sheet.get_Range(column + first.ToString(), column + last.ToString());
            range.MergeCells = true;
            return true;
        }

        internal void DeleteRowRange(Excel.Worksheet sheet, int from, int to)
        {
            if (!skipBlankRows)
            {
                return;
            }
            // The address is built from both row numbers joined by a looked-up separator; rows
            // below move up to fill the gap.
            Excel.Range rows = sheet.get_Range(from.ToString() + (string)LookupText(4224) + to.ToString(), Type.Missing);
            rows.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
        }

        /// <summary>
        /// Deletes the given sheet, or looks it up by name when null. Alerts are off to avoid the
        /// confirmation prompt. Any error, such as an unknown name, is logged with code 9981 and
        /// swallowed.
        /// </summary>
        internal void EnsureSheet(Excel.Workbook book, string name, Excel.Worksheet sheet)
        {
            try
            {
                bool displayAlerts = book.Application.DisplayAlerts;
                book.Application.DisplayAlerts = false;
                if (sheet == null)
                {
                    sheet = (Excel.Worksheet)book.Worksheets[name];
                }
                sheet.Delete();
                book.Application.DisplayAlerts = displayAlerts;
            }
            catch (Exception ex)
            {
                ErrorReporting.ErrorLogger.LogWithCode(9981, ex.Message);
            }
        }

        /// <summary>
        /// Returns an object; callers cast it to string.
        /// </summary>
        internal static object LookupText(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }
    }
}
