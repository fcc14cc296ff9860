/*
 * Keeps a static two-column DataTable of unique strings, a short-lived list of strings that
 * expires five seconds after it is stored, and thin helpers that cast object arguments to
 * WinForms, grid, enumerator and string types before calling one member on them.
 * FillReferenceTable builds or extends the table. SetCache stores the list and its time. GetCache
 * returns it while fresh, and PopulateListBox and ShowReferenceText copy it into controls. Every
 * helper throws InvalidCastException when handed an object of another type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataTableTools;
using DiagnosticsLogging;
using ProcessMonitor.Utilities;
using StringResources;
using TextBoxUtilities;

namespace App.ReferenceUi
{
    using StringTable = StringResources.StringTable;
    partial class ReferenceHelper
    {
        /// <summary>
        /// These are fetched once, when the type is first initialized, rather than on each use.
        /// </summary>
        private static object firstResourceText = GetResourceString(383804);
        private static object secondResourceText = GetResourceString(383920);
        private static object thirdResourceText = GetResourceString(185078);
        /// <summary>
        /// Held as object and cast to DataTable at each use; it stays null until FillReferenceTable
        /// first runs or is called with true.
        /// </summary>
        internal static object ReferenceTable = null;
        internal static object LastSelected = null;
        /// <summary>
        /// Entries from SetCache stay valid for under five seconds and are cleared by the first
        /// GetCache call made after that.
        /// </summary>
        static List<string> distinct_listFilesOpened = null;
        /// <summary>
        /// Holds seconds within the hour, from 0 to 3599, and starts at -1 before any SetCache
        /// call.
        /// </summary>
        static int secondsAtTheValuesOfLastNonDistinctRunWasSet = -1;

        internal ReferenceHelper()
        {

        }

        /// <summary>
        /// This function converts a list of strings into a data table
        /// </summary>
        /// <param name="column_name">If set to True, it will remove all the values in the data table first. If set to False, the new list will be appended to the existing values the data. </param>
        /// <param name="listOfString">List of strings to add to data table </param>
        internal static void FillReferenceTable(bool column_name, List<string> listOfString)
        {
            if (column_name == true)
            {
                // Dropping the reference makes the null check below build a fresh, empty table.
                ReferenceTable = null;
            }



            if (ReferenceTable == null)
            {
                ReferenceTable = new DataTable();
                ((DataTable)ReferenceTable).Columns.Add(StringTable.GetString(16100), typeof(String));
                ((DataTable)ReferenceTable).Columns.Add(StringTable.GetString(34780), typeof(String));
            }

            DataRow dr_dt;
            foreach (String list_item in listOfString)
            {

                // The search is keyed on the first column's header, so an item goes in only when
                // FindRowByValue returns no row for it; a repeat within the list is also skipped
                // once its first copy is added.
                dr_dt = TableUtilities.FindRowByValue(list_item, StringTable.GetString(16100), ReferenceTable);
                if (dr_dt == null)
                {
                    dr_dt = ((DataTable)ReferenceTable).NewRow();
                    // Only the first column is filled; the second keeps the DBNull a new row
                    // starts with.
                    dr_dt[0] = list_item;
                    ((DataTable)ReferenceTable).Rows.Add(dr_dt);
                }
            }
        }

        internal static string FindReferenceValue(object row, object key, object distinctList)
        {
            return (string)LookupRow(row, key, distinctList, true);
        }

        internal static List<string> GetCache()
        {
            int currentSeconds;
            // The clock is read as minute times 60 plus second, so elapsed time is measured within
            // a one-hour cycle.
            currentSeconds = DateTime.Now.Minute * 60 + DateTime.Now.Second;
            // Handles the hour rollover: stored at 59:58 gives 3598, and a read at 00:01 gives 1,
            // raised to 3601, a gap of 3 seconds, so the list is still returned.
            if (currentSeconds < secondsAtTheValuesOfLastNonDistinctRunWasSet) currentSeconds += 3600;

            if (distinct_listFilesOpened== null)
            {
                return null;
            }
            else if (currentSeconds - secondsAtTheValuesOfLastNonDistinctRunWasSet < 5)
            {
                return distinct_listFilesOpened;
            }
            else
            {
                // Once expired, the list is cleared, and later calls return null until SetCache
                // runs again.
                distinct_listFilesOpened = null;

                return null;
            }
        }

        internal static void SetCache(List<string> value)
        {

            distinct_listFilesOpened = value;
            System.DateTime timeOfChanged = System.DateTime.Now;
            // Uses the same minute-times-60-plus-second scale that GetCache compares against.
            secondsAtTheValuesOfLastNonDistinctRunWasSet = timeOfChanged.Minute * 60 + System.DateTime.Now.Second;
        }

        internal static void PopulateListBox(ref ListBox listBox)
        {
            // The method returns without touching the list box when the list is expired, unset or
            // empty.
            if (GetCache() == null)
            {
                return;
            }

            if (GetCache().Count == 0)
            {
                return;
            }

            // AddRange appends after any existing items; nothing is cleared first.
            listBox.Items.AddRange(GetCache().ToArray());
        }

        internal static void ShowReferenceText(ref TextBox textBox, object lines)
        {
            if (GetCache() == null)
            {
                return;
            }

            if (GetCache().Count == 0)
            {
                return;
            }

            // The cached strings and the caller's lines argument go unchanged to
            // TextBoxLineHelper.AddUniqueLines, which writes into the text box.
            TextBoxLineHelper.AddUniqueLines(GetCache().ToArray(), ref textBox, lines);
        }

        internal static object LookupRow(object row, object key, object distinctList, bool useDistinct)
        {
            // Passes all four arguments through unchanged; FindReferenceValue calls it with true
            // and casts the result to string.
            return LookupReferenceValue(row, key, distinctList, useDistinct);
        }

        internal static bool IsSameText(object c, object d)
        {
            // String equality compares by value, so two nulls count as equal.
            return (string)c == (string)d;
        }

        internal static object GetResourceString(int c)
        {
            return StringTable.GetString(c);
        }

        internal static object FindRow(object c, object d, object e)
        {
            return TableUtilities.FindRowByValue(c, d, e);
        }

        /// <summary>
        /// Reads the field by zero-based column position, not by name.
        /// </summary>
        internal static object GetRowValue(object c, int d)
        {
            return ((DataRow)c)[d];
        }

        internal static int GetTextLength(object c)
        {
            return ((string)c).Length;
        }

        internal static object UnwrapText(object c)
        {
            return AppMonitor.FindFormByTitle(c);
        }

        internal static void SetEnabled(object c, bool d)
        {
            ((Control)c).Enabled = d;
        }

        internal static object GetRows(object c)
        {
            return ((DataGridView)c).Rows;
        }

        internal static int GetRowCount(object c)
        {
            return ((DataGridViewRowCollection)c).Count;
        }

        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        internal static void ReleaseHandle(object c)
        {
            DiagnosticLogger.ReportNoStack(c);
        }

        internal static object GetColumns(object c)
        {
            return ((DataGridView)c).Columns;
        }

        internal static bool HasColumn(object c, object d)
        {
            // The column is matched by its Name, not by its header text.
            return ((DataGridViewColumnCollection)c).Contains((string)d);
        }

        internal static void ReleaseItem(object c)
        {
            DiagnosticLogger.ReportSilently(c);
        }

        internal static object ToLowerText(object c)
        {
            // ToLower uses the current culture's casing rules.
            return ((string)c).ToLower();
        }

        internal static object GetColumnByName(object c, object d)
        {
            return ((DataGridViewColumnCollection)c)[(string)d];
        }

        internal static int GetBandIndex(object c)
        {
            return ((DataGridViewBand)c).Index;
        }

        internal static object GetEnumerator14(object c)
        {
            return ((IEnumerable)c).GetEnumerator();
        }

        internal static object GetCurrent(object c)
        {
            return ((IEnumerator)c).Current;
        }

        internal static object GetCells(object c)
        {
            return ((DataGridViewRow)c).Cells;
        }

        internal static object GetCellByName(object c, object d)
        {
            return ((DataGridViewCellCollection)c)[(string)d];
        }

        internal static object GetCellValue(object c)
        {
            return ((DataGridViewCell)c).Value;
        }

        internal static object SplitText(object c, object d)
        {
            // A null or empty separator array makes Split break on whitespace.
            return ((string)c).Split((char[])d);
        }

        internal static bool IsNotSameText(object c, object d)
        {
            return (string)c != (string)d;
        }

        internal static object GetCellByIndex(object c, int d)
        {
            return ((DataGridViewCellCollection)c)[d];
        }

        /// <summary>
        /// Used with GetEnumerator14, GetCurrent and DisposeEnumerator to walk a collection step by
        /// step; MoveNext must return true before Current is read.
        /// </summary>
        internal static bool MoveNext18(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }

        /// <summary>
        /// The cast throws if the enumerator does not implement IDisposable.
        /// </summary>
        internal static void DisposeEnumerator(object c)
        {
            ((IDisposable)c).Dispose();
        }

        internal static int GetCacheCount(object c)
        {
            return ((List<string>)c).Count;
        }

        internal static object GetListItems(object c)
        {
            return ((ListBox)c).Items;
        }

        internal static object ToArrayValue(object c)
        {
            return ((List<string>)c).ToArray();
        }

        internal static void AddItems(object c, object d)
        {
            ((ListBox.ObjectCollection)c).AddRange((object[])d);
        }
    }
}
