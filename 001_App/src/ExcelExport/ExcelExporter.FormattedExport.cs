/*
 * Copies tabular data into the first worksheet of a workbook from CreateWorkbook, applies one
 * shared formatting pass, then shows Excel through SetVisible. The DataTable and DataGridView
 * exports write column names to row 1 one cell at a time, then copy the rows into a 2D array and
 * write it in one block starting at row 2. The array export writes its values from row 1, and its
 * first row is centred as a header. Any method returns without output when its input has no rows
 * or CreateWorkbook returns null.
 */
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelExport
{
    internal partial class ExcelExporter
    {
        /// <summary>
        /// Copies a .NET DataTable to an Excel worksheet with header row and basic borders.
        /// </summary>
        internal void ExportDataTable(System.Data.DataTable table)
        {
            // With no data rows, no workbook is created and Excel is not opened.
            if (table.Rows.Count == 0)
            {
                return;
            }

            int rowCount = table.Rows.Count;
            int columnCount = table.Columns.Count;

            // A null workbook ends the export silently; no worksheet or visibility call is
            // attempted.
            Excel._Workbook workbook = CreateWorkbook();
            if (workbook == null)
            {
                return;
            }

            Excel.Application application = workbook.Application;
            Excel._Worksheet worksheet = (Excel._Worksheet)application.Worksheets[1];

            int column = 1;
            for (int i = 0; i < columnCount; i++)
            {
                // Excel cells are 1-based while DataTable columns are 0-based, so the header for
                // column i goes to cell (1, i+1).
                worksheet.Cells[1, column++] = table.Columns[i].ColumnName;
            }

            // Building the whole block in memory lets a single Value2 assignment write every data
            // cell, instead of one call per cell.
            object[,] data = new object[rowCount + 1, columnCount];
            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    data[i, j] = table.Rows[i][j];
                }
            }

            // The target starts at row 2, below the headers; for 3 rows and 2 columns it is A2:B4.
            Excel.Range range = worksheet.Range[worksheet.Cells[2, 1], worksheet.Cells[rowCount + 1, columnCount]];
            range.Value2 = data;

            try
            {
                // This range covers the header row plus the data, so fonts, row height and thin
                // automatic-colour borders apply to both.
                range = worksheet.Range[worksheet.Cells[1, 1], worksheet.Cells[rowCount + 1, columnCount]];
                range.Select();
                // The font name comes from resource string 490, not a literal.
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

            try
            {
                // Only row 1, the header, is centred horizontally.
                range = worksheet.Range[worksheet.Cells[1, 1], worksheet.Cells[1, columnCount]];
                range.Select();
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            }
            catch
            {
            }

            // Excel is made visible only after data and formatting are in place.
            SetVisible(application, true);
        }

        /// <summary>
        /// Fills a worksheet from a rectangular object array.
        /// </summary>
        internal void WriteArrayAndFormat(object[,] values)
        {
            // Length is the total element count, so an array with zero rows or zero columns
            // returns here before any workbook is created.
            if (values.Length == 0)
            {
                return;
            }

            int rowCount = values.GetLength(0);
            int columnCount = values.GetLength(1);

            Excel._Workbook workbook = CreateWorkbook();
            if (workbook == null)
            {
                return;
            }

            Excel.Application application = workbook.Application;
            Excel._Worksheet worksheet = (Excel._Worksheet)application.Worksheets[1];

            // The array's own dimensions set the target size, so a 2×3 array fills A1:C2 with no
            // header offset.
            Excel.Range range = worksheet.Range[worksheet.Cells[1, 1], worksheet.Cells[rowCount, columnCount]];
            range.Value2 = values;

            try
            {
                range = worksheet.Range[worksheet.Cells[1, 1], worksheet.Cells[rowCount, columnCount]];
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

            try
            {
                // The array's first row stands in as the header and is centred like the header
                // rows of the other exports.
                range = worksheet.Range[worksheet.Cells[1, 1], worksheet.Cells[1, columnCount]];
                range.Select();
                range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            }
            catch
            {
            }

            SetVisible(application, true);
        }

        /// <summary>
        /// Exports a <see cref="DataGridView"/> (including header text) to Excel.
        /// </summary>
        internal void ExportDataGridView(DataGridView grid)
        {
            if (grid.Rows.Count == 0)
            {
                return;
            }

            Excel._Workbook workbook = CreateWorkbook();
            if (workbook == null)
            {
                return;
            }

            Excel.Application application = workbook.Application;
            Excel._Worksheet worksheet = (Excel._Worksheet)application.Worksheets[1];

            int rowCount = grid.Rows.Count;
            int columnCount = grid.ColumnCount;

            int column = 1;
            foreach (DataGridViewColumn gridColumn in grid.Columns)
            {
                // Header text is taken from each grid column in the grid's column order, starting
                // at column A.
                worksheet.Cells[1, column++] = gridColumn.HeaderText;
            }

            object[,] data = new object[rowCount + 1, columnCount];
            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    // Cell values are copied as stored in the grid, not as their formatted display
                    // text.
                    data[i, j] = grid.Rows[i].Cells[j].Value;
                }
            }

            Excel.Range range = worksheet.Range[worksheet.Cells[2, 1], worksheet.Cells[rowCount + 1, columnCount]];
            range.Value2 = data;

            try
            {
                range = worksheet.Range[worksheet.Cells[1, 1], worksheet.Cells[rowCount + 1, columnCount]];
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

            // Unlike the other two exports, the header row is not centred before Excel is shown.
            SetVisible(application, true);
        }
    }
}
