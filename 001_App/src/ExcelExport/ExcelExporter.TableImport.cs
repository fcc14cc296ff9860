/*
 * Moves tables between System.Data and Excel in both directions: two methods write a DataTable
 * into a worksheet through Excel interop, and the rest read a workbook back into a DataTable.
 * Reading goes either through an OLE DB connection to the file (schema lookup first, then a select
 * on one sheet) or through Excel interop on a sheet's used range. The interop readers record the
 * time before Excel starts and call KillProcessesStartedBefore with it and the application on each
 * path after Excel is opened. Connection strings, dialog filters, queries and column suffixes all
 * come from GetResourceString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataTable = System.Data.DataTable;

namespace ExcelExport
{
    internal partial class ExcelExporter
    {
        /// <summary>
        /// Writes headers and values into sheet 1 of a new workbook, then formats the block, shades
        /// listed cells and shows Excel. Each formatting step sits in its own empty catch, so a
        /// failed step skips the rest of that step only, and the data stays written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExportToExcel(DataTable c, List<int> d)
        {
            // An empty table returns before any workbook is created.
            if (c.Rows.Count == 0)
            {
                return;
            }
            int num1 = c.Rows.Count;
            int num2 = c.Columns.Count;
            _Workbook _workbook = this.CreateWorkbook();
            if (_workbook == null)
            {
                return;
            }
            Application application = _workbook.Application;
            // Header names are written one cell at a time across row 1, from column 1.
            _Worksheet worksheet = (_Worksheet) ((_Application) application).Sheets[1];
            int num3 = 1;
            for (int index = 0; index < num2; ++index)
                worksheet.Cells[1, num3++] = c.Columns[index].ColumnName;
            // The array has one row more than the table; only rows 0..num1-1 are filled, and the
            // target range below is exactly num1 rows, so the extra row is not written.
            object[,] objArray = new object[num1 + 1, num2];
            for (int index1 = 0; index1 < num1; ++index1)
            {
                for (int index2 = 0; index2 < num2; ++index2)
                    objArray[index1, index2] = c.Rows[index1][index2];
            }
            // Data starts at sheet row 2 under the headers; for 3 rows and 4 columns the target is
            // Cells[2,1] to Cells[4,4], set in one Value2 assignment.
            Range range = (Range) worksheet.Range[worksheet.Cells[2, 1], worksheet.Cells[num1 + 1, num2]];
            range.Value2 = (object) objArray;
            try
            {
                // The styled range covers the header row too, so it ends at row num1+1.
                range = (Range) worksheet.Range[worksheet.Cells[1, 1], worksheet.Cells[num1 + 1, num2]];
                range.Select();
                range.Font.Name = Localization.StringTable.GetString(490);
                range.Font.Size = (object) 10;
                range.RowHeight = (object) 18;
                range.Borders.LineStyle = XlLineStyle.xlContinuous;
                range.Borders.Weight = XlBorderWeight.xlThin;
                range.Borders.ColorIndex = XlColorIndex.xlColorIndexAutomatic;
            }
            catch
            {
            }
            try
            {
                // d holds flat zero-based (row, column) pairs; d = {0, 2} shades sheet cell row 2,
                // column 3, because +2 skips the header and turns 0 into 1-based, and +1 makes the
                // column 1-based.
                if (d != null)
                {
                    if (d.Count > 0)
                    {
                        // With an odd count the last d[index + 1] throws, which this step's catch
                        // absorbs, so earlier pairs stay shaded.
                        for (int index = 0; index < d.Count; index += 2)
                        {
                            int num4 = d[index] + 2;
                            int num5 = d[index + 1] + 1;
                            Range range1 = (Range) worksheet.Range[worksheet.Cells[num4, num5], worksheet.Cells[num4, num5]];
                            range1.Select();
                            range1.Interior.ColorIndex = (object) 38;
                        }
                    }
                }
            }
            catch
            {
            }
            try
            {
                range = (Range) worksheet.Range[worksheet.Cells[1, 1], worksheet.Cells[1, num2]];
                range.Select();
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            }
            catch
            {
            }
            ((_Application) application).Visible = true;
        }

        /// <summary>
        /// Writes headers and values into a new sheet added in front of the first sheet of d, or of
        /// a newly created workbook when d is null, and returns that sheet. Returns null when the
        /// table is empty or no workbook can be created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal _Worksheet WriteDataToSheet(DataTable c, _Workbook d)
        {
            if (c.Rows.Count == 0)
                return (_Worksheet) null;
            int rows = c.Rows.Count;
            int num2 = c.Columns.Count;
            if (d == null)
            {
                d = this.CreateWorkbook();
                if (d == null)
                    return (_Worksheet) null;
            }
            Application application = d.Application;
            _Worksheet _worksheet = (_Worksheet) application.Worksheets[1];
            // Adds one sheet before the current first sheet, so Worksheets[1] read again afterward
            // is the new sheet.
            application.Worksheets.Add(_worksheet, Type.Missing, 1, Type.Missing);
            _worksheet = (_Worksheet) application.Worksheets[1];
            int num1 = 1;
            for (int index = 0; index < num2; ++index)
                _worksheet.Cells[1, num1++] = c.Columns[index].ColumnName;
            // Same layout as ExportToExcel: headers in row 1, data from row 2, with an unused
            // extra array row.
            object[,] objArray = new object[rows + 1, num2];
            for (int index1 = 0; index1 < rows; ++index1)
            {
                for (int index2 = 0; index2 < num2; ++index2)
                    objArray[index1, index2] = c.Rows[index1][index2];
            }
            Range range = (Range) _worksheet.Range[_worksheet.Cells[2, 1], _worksheet.Cells[rows + 1, num2]];
            range.Value2 = (object) objArray;
            application.Visible = true;
            return _worksheet;
        }

        /// <summary>
        /// Lets the user pick a file, preset to c when it is non-empty, and loads its first sheet
        /// through OLE DB. Returns null on cancel or on a failed load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataTable OpenExcelTable(string c)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = this.GetResourceString(8844);
            if (!string.IsNullOrEmpty(c))
                openFileDialog.FileName = c;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                return this.LoadSheetByIndex(fileName, 0);
            }
            return (DataTable) null;
        }

        /// <summary>
        /// Reads one sheet of file c through OLE DB, choosing it by zero-based position d among the
        /// table rows of the schema. Any failure, including d past the last row, shows the message
        /// and returns null. The connection is closed in finally on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataTable LoadSheetByIndex(string c, int d)
        {
            string s = this.GetResourceString(8916) + c + this.GetResourceString(9012);
            OleDbConnection selectConnection = new OleDbConnection(s);
            DataTable dataTable2;
            try
            {
                selectConnection.Open();
                // The fourth restriction filters the schema rows by table type; the name column is
                // then read from row d.
                string str1 = selectConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[4]
                {
                    null,
                    null,
                    null,
                    this.GetResourceString(9080)
                }).Rows[d][this.GetResourceString(9094)].ToString().Trim(new char[1] { '\'' });
                // Surrounding single quotes are trimmed before the name is put into the select
                // text.
                string selectCommandText = this.GetResourceString(9118) + str1 + this.GetResourceString(9152);
                DataSet dataSet = new DataSet();
                new OleDbDataAdapter(selectCommandText, selectConnection).Fill(dataSet, str1);
                // The adapter fills one named table, so Tables[0] is that sheet's data.
                dataTable2 = dataSet.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                dataTable2 = (DataTable) null;
            }
            finally
            {
                selectConnection.Close();
            }
            return dataTable2;
        }

        /// <summary>
        /// Lists the names from the same schema query as LoadSheetByIndex without trimming quotes.
        /// On an error it shows the message and returns the names collected so far, which may be
        /// none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ArrayList GetSheetNames(string c)
        {
            ArrayList arrayList = new ArrayList();
            string s = this.GetResourceString(8916) + c + this.GetResourceString(9012);
            OleDbConnection selectConnection = new OleDbConnection(s);
            try
            {
                selectConnection.Open();
                DataTable oleDbSchemaTable = selectConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[4]
                {
                    null,
                    null,
                    null,
                    this.GetResourceString(9080)
                });
                for (int index = 0; index < oleDbSchemaTable.Rows.Count; ++index)
                    arrayList.Add((object) oleDbSchemaTable.Rows[index][this.GetResourceString(9094)].ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                selectConnection.Close();
            }
            return arrayList;
        }

        /// <summary>
        /// Opens a user-chosen file in Excel and copies the first sheet's used range into a table
        /// of string columns, using row 1 as headers. Cancelling the dialog returns a table with no
        /// columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataTable ImportFromExcelDialog()
        {
            DataTable dataTable1 = new DataTable();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = this.GetResourceString(8844);
            // Taken before Excel starts, so it can be passed with the application to
            // KillProcessesStartedBefore.
            DateTime now = DateTime.Now;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                Application application = this.CreateExcelApplication(fileName);
                Workbook _workbook = (Workbook) application.Workbooks[1];
                Worksheet worksheet = (Worksheet) _workbook.Worksheets[1];
                Range usedRange1 = worksheet.UsedRange;
                // ToValueArray's result is indexed from 1 on both axes here, so the upper bounds
                // equal the row and column counts.
                object[,] values = ToValueArray(usedRange1.Value2);
                if (values == null)
                {
                    this.KillProcessesStartedBefore(now, application);
                    return dataTable1;
                }
                int num1 = values.GetUpperBound(0);
                int num2 = values.GetUpperBound(1);
                // Index runs 0..num2-1 and reads column index+1, covering columns 1..num2.
                for (int index = 0; index < num2; ++index)
                {
                    string str = values[1, index + 1] == null ? "" : values[1, index + 1].ToString();
                    // A repeated header gets the resource suffix appended, and again until the
                    // name is unique, so a second "Name" becomes "Name" plus one suffix.
                    while (dataTable1.Columns.Contains(str))
                        str += this.GetResourceString(9158);
                    DataColumn column = new DataColumn(str, typeof(string));
                    dataTable1.Columns.Add(column);
                }
                // The loop starts at 2, so the header row is not added as a data row.
                for (int index1 = 2; index1 <= num1; ++index1)
                {
                    DataRow row = dataTable1.NewRow();
                    for (int index2 = 1; index2 <= num2; ++index2)
                    {
                        // Null cells are not assigned and stay DBNull; blank rows are still added.
                        if (values[index1, index2] != null)
                            row[index2 - 1] = values[index1, index2].ToString();
                    }
                    dataTable1.Rows.Add(row);
                }
                this.KillProcessesStartedBefore(now, application);
            }
            return dataTable1;
        }

        /// <summary>
        /// Reads sheet d, counted from 1, of file c through Excel interop into string columns
        /// headed by row 1. A missing file, no open workbook or an empty used range returns null,
        /// while d greater than the sheet count returns an empty table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataTable ReadExcelSheet(string c, int d)
        {
            if (!File.Exists(c))
                return (DataTable) null;
            DataTable dataTable = new DataTable();
            DateTime now = DateTime.Now;
            Application application = this.CreateExcelApplication(c);
            if (application.Workbooks.Count == 0)
            {
                this.KillProcessesStartedBefore(now, application);
                return (DataTable) null;
            }
            Workbook workbook = (Workbook) application.Workbooks[1];
            if (workbook.Worksheets.Count < d)
            {
                this.KillProcessesStartedBefore(now, application);
                return dataTable;
            }
            Worksheet worksheet = (Worksheet) workbook.Worksheets[d];
            Range usedRange = worksheet.UsedRange;
            object[,] values = ToValueArray(usedRange.Value2);
            if (values == null || values.Length == 0)
            {
                this.KillProcessesStartedBefore(now, application);
                return (DataTable) null;
            }
            int upperBound1 = values.GetUpperBound(0);
            int upperBound2 = values.GetUpperBound(1);
            // Headers are built as in ImportFromExcelDialog, with the same duplicate suffix rule.
            for (int index1 = 0; index1 < upperBound2; ++index1)
            {
                string str = "";
                if (values[1, index1 + 1] != null)
                    str = values[1, index1 + 1].ToString();
                while (dataTable.Columns.Contains(str))
                    str += this.GetResourceString(9158);
                DataColumn column = new DataColumn(str, typeof(string));
                dataTable.Columns.Add(column);
            }
            // Row 1 is read only as the headers above.
            for (int index1 = 2; index1 <= upperBound1; ++index1)
            {
                // A row is kept only if at least one cell in it is non-null; fully empty rows are
                // skipped.
                bool flag = false;
                for (int index2 = 1; index2 <= upperBound2; ++index2)
                {
                    if (values[index1, index2] != null)
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                    continue;
                DataRow row = dataTable.NewRow();
                for (int index2 = 1; index2 <= upperBound2; ++index2)
                {
                    // Unlike ImportFromExcelDialog, null cells in kept rows become empty strings
                    // rather than DBNull.
                    if (values[index1, index2] == null)
                        row[index2 - 1] = (object) "";
                    else
                        row[index2 - 1] = values[index1, index2].ToString();
                }
                dataTable.Rows.Add(row);
            }
            this.KillProcessesStartedBefore(now, application);
            return dataTable;
        }
    }
}
