/*
 * Writes tabular data into Excel workbooks through COM interop. ExportTable either opens an
 * existing file or creates and saves a new one. It copies a DataTable into a two-dimensional array
 * and writes it in one range assignment, then applies per-cell overrides and formatting, and can
 * save, quit and clean up. WritePagedArray and WritePagedArrayCopy split an array into 35-row
 * pages and clone the first sheet once per extra page. They fill each page along with its
 * page-number and page-total cells, and differ only in the resource strings used for those label
 * cells and suffixes.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.Excel;

namespace ExcelExport
{
    internal partial class ExcelExporter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExportTable(System.Data.DataTable table, string path, ArrayList exceptions, bool visible, bool closeWhenDone)
        {
            // The cut-off is thirty seconds after now; it is kept until the end and passed with
            // app to KillProcessesStartedBefore once Excel has quit.
            DateTime start = DateTime.Now + new TimeSpan(0, 0, 30);
            Microsoft.Office.Interop.Excel.Application app = null;
            Microsoft.Office.Interop.Excel._Workbook workbook = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet;
            int rows;
            int cols;
            object[,] data;
            int row;
            int col;
            string srng;
            string erng;
            if (File.Exists(path))
            {
                // For an existing file, the first workbook of the application returned by
                // CreateExcelApplication becomes the target.
                app = CreateExcelApplication(path);
                workbook = (Microsoft.Office.Interop.Excel._Workbook)app.Workbooks[1];
            }
            else
            {
                workbook = CreateWorkbook();
                // A new workbook is saved to path at once in exclusive mode, so the later
                // Close(true) writes back to this same file.
                workbook.SaveAs(path, missingArg, missingArg, missingArg, missingArg, missingArg, XlSaveAsAccessMode.xlExclusive, missingArg, missingArg, missingArg, missingArg, missingArg);
                app = (Microsoft.Office.Interop.Excel.Application)workbook.Application;
            }
            worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[1];
            app.Visible = visible;
            rows = table.Rows.Count;
            cols = table.Columns.Count;
            // Cells are gathered into one array so Excel receives them in a single Value2
            // assignment instead of one COM call per cell.
            data = new object[rows, cols];
            for (row = 0; row < rows; row++)
                for (col = 0; col < cols; col++)
                    data[row, col] = table.Rows[row][col];
            srng = (string)GetResourceString(8798);
            // The end cell joins ColumnLetter(cols) with the row count, e.g. ColumnLetter(3)
            // followed by "10" for 3 columns and 10 rows; the start cell comes from a resource
            // string.
            erng = ColumnLetter(cols) + rows.ToString();
            // Any failure while writing or formatting is swallowed by the empty catch, such as an
            // override entry without '∴' making ef[1] out of range; the remaining steps in the
            // block are skipped, but the closing steps below still run.
            try
            {
                Range range = (Microsoft.Office.Interop.Excel.Range)worksheet.Range[srng, erng];
                range.Value2 = data;
                if (exceptions != null)
                    foreach (object exception in exceptions)
                    {
                        // Each override's text is split on '∴': the part before is a cell address
                        // and the part after is its value. It is written after the bulk data, so
                        // it replaces what the table put in that cell.
                        string[] ef = exception.ToString().Split(new char[] { '∴' });
                        Range range2 = (Microsoft.Office.Interop.Excel.Range)worksheet.Range[ef[0], Type.Missing];
                        range2.Value2 = ef[1];
                    }
                // Formatting targets UsedRange, which covers both the table block and any override
                // cells lying outside it.
                range = worksheet.UsedRange;
                range.Select();
                range.Font.Name = GetResourceString(490);
                range.Font.Size = 10;
                range.Borders.LineStyle = XlLineStyle.xlContinuous;
                range.Borders.Weight = XlBorderWeight.xlThin;
                range.Borders.ColorIndex = XlColorIndex.xlColorIndexAutomatic;
            }
            catch
            {
            }
            // With closeWhenDone false, Excel stays open, shown only if visible is true, and
            // nothing is saved here.
            if (!closeWhenDone)
                return;
            // Close(true) saves changes first; the order is save, quit, CollectGarbage, then
            // process cleanup with the cut-off time.
            workbook.Close(true);
            app.Quit();
            CollectGarbage();
            KillProcessesStartedBefore(start, app);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WritePagedArray(object[,] table, int startRow, int startCol, string path, ArrayList exceptions)
        {
            // The paged writers open path through CreateExcelApplication and use sheet 1 of its
            // first workbook as the page template.
            Microsoft.Office.Interop.Excel.Application app = CreateExcelApplication(path);
            Microsoft.Office.Interop.Excel.Workbook workbook = (Microsoft.Office.Interop.Excel.Workbook)app.Workbooks[1];
            // The instance is made visible and is neither saved nor closed in this method.
            app.Visible = true;
            int rows = table.GetLength(0);
            int cols = table.GetLength(1);
            object[,] data;
            int row;
            int col;
            int rowLimit = 35;
            // The page count is the row count divided by 35, rounded up. For 50 rows this gives
            // 2 pages. For 10 rows the result is 1 page. For 0 rows no page is written at all.
            int Sheets = (rows + rowLimit - 1) / rowLimit;
            object missing = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Excel.Worksheet template = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[1];
            for (int copy = 2; copy <= Sheets; copy++)
            {
                // Each copy is taken from sheet 1 and placed after the previous page, so every page
                // starts from the untouched template layout and sits at its own index.
                template.Copy(missing, workbook.Sheets[copy - 1]);
                Microsoft.Office.Interop.Excel.Worksheet copied = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[copy];
                copied.Name = (string)GetResourceString(9164) + copy.ToString();
            }
            // Every page uses the same target block, rows startRow to startRow + 34 and columns
            // startCol to startCol + cols - 1. With startRow 5, startCol 2 and 3 columns, the
            // block runs from ColumnLetter(2)+"5" to ColumnLetter(4)+"39".
            string srng = ColumnLetter(startCol) + startRow.ToString();
            int endRow = startRow + rowLimit - 1;
            string erng = ColumnLetter(startCol + cols - 1) + endRow.ToString();

            for (int sheet = 1; sheet <= Sheets; sheet++)
            {
                // ssrow is the first source row of this page: 0 for page 1, 35 for page 2.
                int ssrow = (sheet - 1) * rowLimit;
                data = new object[rowLimit, cols];
                for (row = 0; row < rowLimit; row++)
                {
                    for (col = 0; col < cols; col++)
                    {
                        // Rows past the end of the source are set to null, so on the last page the
                        // unused part of the block is cleared. With 50 rows, page 2 takes source
                        // rows 35 to 49 and blanks the other 20.
                        if (row + ssrow < rows)
                            data[row, col] = table[row + ssrow, col];
                        else
                            data[row, col] = null;
                    }
                }
                Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[sheet];
                Range range = (Microsoft.Office.Interop.Excel.Range)worksheet.Range[srng, erng];
                range.Value2 = data;
                // The page total and the current page number go to fixed cells named by resource
                // strings, each value built as prefix, then number, then suffix.
                Range totalRange = (Microsoft.Office.Interop.Excel.Range)worksheet.Range[(string)GetResourceString(9178), Type.Missing];
                totalRange.Value2 = (string)GetResourceString(9188) + Sheets.ToString() + (string)GetResourceString(9194);
                Range sRange = (Microsoft.Office.Interop.Excel.Range)worksheet.Range[(string)GetResourceString(9200), Type.Missing];
                sRange.Value2 = (string)GetResourceString(9210) + sheet.ToString() + (string)GetResourceString(9194);
            }
        }

        /// <summary>
        /// Uses the same paging, template copying and 35-row blocks as WritePagedArray; only the
        /// label cells (resources 9216 and 9232) and the suffix (9226) differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WritePagedArrayCopy(object[,] table, int startRow, int startCol, string path, ArrayList exceptions)
        {
            Microsoft.Office.Interop.Excel.Application app = CreateExcelApplication(path);
            Microsoft.Office.Interop.Excel.Workbook workbook = (Microsoft.Office.Interop.Excel.Workbook)app.Workbooks[1];
            app.Visible = true;
            int rows = table.GetLength(0);
            int cols = table.GetLength(1);
            object[,] data;
            int row;
            int col;
            int rowLimit = 35;
            int Sheets = (rows + rowLimit - 1) / rowLimit;
            Microsoft.Office.Interop.Excel.Worksheet template = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[1];
            object missing = System.Reflection.Missing.Value;
            for (int copy = 2; copy <= Sheets; copy++)
            {
                template.Copy(missing, workbook.Sheets[copy - 1]);
                Microsoft.Office.Interop.Excel.Worksheet copied = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[copy];
                copied.Name = (string)GetResourceString(9164) + copy.ToString();
            }
            string srng = ColumnLetter(startCol) + startRow.ToString();
            int endRow = startRow + rowLimit - 1;
            string erng = ColumnLetter(startCol + cols - 1) + endRow.ToString();

            for (int sheet = 1; sheet <= Sheets; sheet++)
            {
                int ssrow = (sheet - 1) * rowLimit;
                data = new object[rowLimit, cols];
                for (row = 0; row < rowLimit; row++)
                {
                    for (col = 0; col < cols; col++)
                    {
                        if (row + ssrow < rows)
                            data[row, col] = table[row + ssrow, col];
                        else
                            data[row, col] = null;
                    }
                }
                Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[sheet];
                Range range = (Microsoft.Office.Interop.Excel.Range)worksheet.Range[srng, erng];
                range.Value2 = data;
                // The total cell here differs from the one WritePagedArray uses, while the prefix
                // text from resource 9188 is shared.
                Range totalRange = (Microsoft.Office.Interop.Excel.Range)worksheet.Range[(string)GetResourceString(9216), Type.Missing];
                totalRange.Value2 = (string)GetResourceString(9188) + Sheets.ToString() + (string)GetResourceString(9226);
                Range sRange = (Microsoft.Office.Interop.Excel.Range)worksheet.Range[(string)GetResourceString(9232), Type.Missing];
                sRange.Value2 = (string)GetResourceString(9210) + sheet.ToString() + (string)GetResourceString(9226);
            }
        }
    }
}
