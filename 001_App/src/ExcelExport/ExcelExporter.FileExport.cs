/*
 * Sends tabular data to Excel through COM interop. ExportGrid copies the visible columns of a
 * DataGridView into a new workbook. FormatCellText builds the text for its blank-header columns
 * from a file path. ExportDataTable writes a DataTable below a title cell and can save and close
 * the workbook. UpdateWorkbookValues opens an existing file, removes a row, then rewrites or hides
 * columns by their header text. Each export fills one object[,] and assigns it to a Range's Value2
 * in a single call, rather than writing cell by cell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.IO;
using System.Data;
using System.Runtime.CompilerServices;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataTable = System.Data.DataTable;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelExport
{
    partial class ExcelExporter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExportGrid(DataGridView grid, int option)
        {
            int rowCount;
            List<int> visibleColumns;
            int columnIndex, columnCount;
            _Workbook workbook;
            Application application;
            _Worksheet sheet;
            List<int> linkColumns;
            int headerColumn;
            string headerText;
            bool isEmptyHeader;
            object[,] values;
            int row, column, gridColumn;
            Range range;

            // An empty grid produces no workbook at all, so Excel is never started.
            if (grid.Rows.Count == 0)
            {
                return;
            }

            rowCount = grid.Rows.Count;
            visibleColumns = new List<int>();

            // Hidden columns are skipped; for 5 columns with column 2 hidden, visibleColumns
            // becomes [0,1,3,4], columnCount is 4, and sheet column 3 holds grid column 3.
            for (columnIndex = 0; columnIndex < grid.Columns.Count; columnIndex++)
            {
                if (grid.Columns[columnIndex].Visible)
                {
                    visibleColumns.Add(columnIndex);
                }
            }

            columnCount = visibleColumns.Count;
            // A null workbook from CreateWorkbook ends the export silently.
            workbook = CreateWorkbook();
            if (workbook == null)
            {
                return;
            }

            application = (Application)workbook.Application;
            sheet = (Excel._Worksheet)application.Worksheets.get_Item(1);
            linkColumns = new List<int>();
            headerColumn = 1;

            // Headers go to row 1. A column whose header is null, empty or whitespace is recorded
            // in linkColumns by its grid index, so its cells are later passed through
            // FormatCellText instead of copied raw.
            foreach (int index in visibleColumns)
            {
                headerText = grid.Columns[index].HeaderText;
                sheet.Cells[1, headerColumn++] = headerText;
                isEmptyHeader = string.IsNullOrWhiteSpace(headerText);
                if (isEmptyHeader)
                {
                    linkColumns.Add(index);
                }
            }

            // The array has one more row than the grid, but the target range below spans only
            // rowCount rows, starting at row 2 under the headers. With 10 rows and 4 columns that
            // is A2:D11.
            values = new object[rowCount + 1, columnCount];
            for (row = 0; row < rowCount; row++)
            {
                for (column = 0; column < columnCount; column++)
                {
                    gridColumn = visibleColumns[column];
                    if (linkColumns.Contains(gridColumn))
                    {
                        // FormatCellText returns an empty string for a null value or a missing
                        // file, so such cells are written blank.
                        values[row, column] = FormatCellText(ref grid, grid.Rows[row].Cells[gridColumn]);
                    }
                    else
                    {
                        values[row, column] = grid.Rows[row].Cells[gridColumn].Value;
                    }
                }
            }

            range = (Excel.Range)sheet.get_Range(sheet.Cells[2, 1], sheet.Cells[rowCount + 1, columnCount]);
            range.Value2 = values;

            // Styling covers headers plus data. Any exception here is swallowed, so a formatting
            // failure still leaves the data in place and the workbook shown.
            try
            {
                range = (Excel.Range)sheet.get_Range(sheet.Cells[1, 1], sheet.Cells[rowCount + 1, columnCount]);
                range.Select();
                range.Font.Name = GetResourceString(490);
                range.Font.Size = 10;
                range.RowHeight = 18;
                range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                range.Borders.Weight = Excel.XlBorderWeight.xlThin;
                range.Borders.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
            }
            catch
            {
            }

            // ExportListToSheet runs only when at least one blank-header column was found.
            if (linkColumns.Count > 0)
            {
                ExportListToSheet(sheet);
            }

            // Excel is made visible and left open for the user; nothing here saves or closes it.
            application.Visible = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string FormatCellText(ref DataGridView grid, DataGridViewCell cell)
        {
            string[] tagParts;
            string title;
            string filePath, message;
            string[] formulaParts;

            if (cell.Value == null)
            {
                return "";
            }

            // Reads a companion cell in the same row, looked up by column name, and splits it on
            // '∴'. Only the first part is used, as a title in the missing-file message.
            tagParts = Convert.ToString(grid.Rows[cell.RowIndex].Cells[GetResourceString(9242)].Value).Split(new char[] { '∴' });
            title = tagParts[0];
            filePath = cell.Value.ToString();

            // A missing file raises a message box per cell, which interrupts ExportGrid's row loop
            // until dismissed.
            if (!File.Exists(filePath))
            {
                message = GetResourceString(9338) + title;
                message = message + Environment.NewLine;
                message = message + GetResourceString(9350) + filePath;
                MessageBox.Show(message);
                return "";
            }

            // With AppConfig.ExportOptions.K50DcewkHJ false, the path is wrapped once between two
            // resource strings; otherwise it is inserted twice between three.
            if (!AppConfig.ExportOptions.K50DcewkHJ)
            {
                return GetResourceString(9262) + filePath + GetResourceString(9322);
            }

            formulaParts = new string[5];
            formulaParts[0] = GetResourceString(9262);
            formulaParts[1] = filePath;
            formulaParts[2] = GetResourceString(9276);
            formulaParts[3] = filePath;
            formulaParts[4] = GetResourceString(9304);
            return string.Concat(formulaParts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateWorkbookValues(string filePath)
        {
            DateTime startTime;
            Excel.Application application;
            Excel.Workbook workbook;
            Excel.Worksheet sheet;
            Excel.Range headerRow, usedRange;
            object[,] values;
            int columnCount, column;
            object header;

            // The time is captured before Excel is created and passed to
            // KillProcessesStartedBefore at the end.
            startTime = DateTime.Now;
            application = CreateExcelApplication(filePath);
            workbook = (Excel.Workbook)application.Workbooks.get_Item(1);
            sheet = (Excel.Worksheet)workbook.Worksheets.get_Item(1);
            // The row to drop is addressed by a resource string and deleted with an upward shift,
            // so the former second row becomes row 1 before the used range is read.
            headerRow = (Excel.Range)sheet.Rows[GetResourceString(9370), Type.Missing];
            headerRow.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            usedRange = (Excel.Range)sheet.UsedRange;
            // Value2 of a multi-cell range yields a 1-based array, so the loops below index from 1
            // and row 1 is the header.
            values = (object[,])usedRange.Value2;

            // Columns are processed only when the used range has more than one row.
            if (values.GetLength(0) > 1)
            {
                columnCount = values.GetLength(1);
                for (column = 1; column <= columnCount; column++)
                {
                    header = values[1, column];
                    // A column whose header is missing or lacks the marker text is hidden over its
                    // full height and left unchanged.
                    if (header == null || header.ToString().IndexOf(GetResourceString(9380)) == -1)
                    {
                        application.Visible = true;
                        ((Excel.Range)sheet.get_Range(sheet.Cells[1, column], sheet.Cells[sheet.Rows.Count, column])).EntireColumn.Hidden = true;
                        continue;
                    }

                    // The header is cut at the marker. If it ends with the suffix resource text,
                    // what follows the first marker character is kept; otherwise only the text
                    // before the marker remains.
                    if (header.ToString().EndsWith(GetResourceString(3776)))
                    {
                        values[1, column] = header.ToString().Substring(header.ToString().IndexOf(GetResourceString(9380)) + 1);
                    }
                    else
                    {
                        values[1, column] = header.ToString().Remove(header.ToString().IndexOf(GetResourceString(9380)));
                    }
                }
            }

            // The whole array is written back even when no header changed, then the workbook is
            // closed without an explicit save call.
            usedRange.Value2 = values;
            workbook.Close();
            application.Quit();
            CollectGarbage();
            KillProcessesStartedBefore(startTime, application);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExportDataTable(DataTable table, string filePath)
        {
            int rowCount, columnCount;
            DateTime startTime;
            _Workbook workbook;
            Application application;
            _Worksheet sheet;
            int headerColumn, column;
            object[,] values;
            int row, cellIndex;
            Range range;

            if (table.Rows.Count == 0)
            {
                return;
            }

            rowCount = table.Rows.Count;
            columnCount = table.Columns.Count;
            // The cutoff passed to KillProcessesStartedBefore is set 30 seconds after the current
            // time, not at it.
            startTime = DateTime.Now.Add(new TimeSpan(0, 0, 30));
            workbook = CreateWorkbook();
            if (workbook == null)
            {
                return;
            }

            application = (Application)workbook.Application;
            sheet = (Excel._Worksheet)application.Worksheets.get_Item(1);
            headerColumn = 1;
            // Column names are written to row 2. Row 1, column 1 then gets a resource string, and
            // the name in row 2, column 1 is cleared.
            for (column = 0; column < columnCount; column++)
            {
                sheet.Cells[2, headerColumn++] = table.Columns[column].ColumnName;
            }

            sheet.Cells[1, 1] = GetResourceString(9994);
            sheet.Cells[2, 1] = "";

            values = new object[rowCount + 1, columnCount];
            for (row = 0; row < rowCount; row++)
            {
                for (cellIndex = 0; cellIndex < columnCount; cellIndex++)
                {
                    values[row, cellIndex] = table.Rows[row][cellIndex];
                }
            }

            // Data starts at row 3, below the title and header rows, so 10 rows fill rows 3
            // through 12.
            range = (Excel.Range)sheet.get_Range(sheet.Cells[3, 1], sheet.Cells[rowCount + 2, columnCount]);
            range.Value2 = values;
            application.Visible = true;

            // An empty filePath leaves the visible workbook open and unsaved; otherwise it is
            // saved with exclusive access, closed, and Excel is quit.
            if (filePath.Length <= 0)
            {
                return;
            }

            workbook.SaveAs(filePath, missingArg, missingArg, missingArg, missingArg, missingArg, Excel.XlSaveAsAccessMode.xlExclusive, missingArg, missingArg, missingArg, missingArg, missingArg);
            workbook.Close();
            application.Quit();
            CollectGarbage();
            KillProcessesStartedBefore(startTime, application);
        }
    }
}
