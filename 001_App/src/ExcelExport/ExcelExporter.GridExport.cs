/*
 * Exports the visible rows of a Windows Forms DataGridView into a new Excel workbook through COM
 * interop. Each export method collects the visible rows and gets a workbook from CreateWorkbook.
 * It then writes the column headers to row 1 and assigns all cell values at once, as a 2D object
 * array, starting at row 2. Font, row height and thin borders are applied to the header and data
 * block, and Excel is made visible last. ExportGridSelection also drops hidden columns, passes
 * some columns through FormatCellText, and calls ExportListToSheet when any such column exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Forms;
using System.Reflection;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Point = System.Drawing.Point;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Interop.Excel.XlPageOrientation;
using ICSharpCode.SharpZipLib.Zip;


namespace ExcelExport
{
    internal partial class ExcelExporter
  {
    /// <summary>
    /// Returns a workbook holding one worksheet, or null after three failed attempts to start
    /// Excel. On null, ArchiveFile receives the collected exception text together with resource
    /// string 8702. The first attempt's message is appended to text, and the third attempt's
    /// message replaces it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal _Workbook CreateWorkbook()
    {
      string text = "";
      Excel.Application application = null;
      try
      {
        application = new Excel.Application();
      }
      catch (Exception ex)
      {
        text = text + ex.Message + Environment.NewLine + Environment.NewLine;
      }
      if (application == null)
      {
        // A failure on this second attempt is discarded without being recorded.
        try
        {
          application = new Excel.Application();
        }
        catch
        {
        }
      }
      if (application != null)
      {
        Workbooks workbooks = application.Workbooks;
        _Workbook workbook = workbooks.Add(XlWBATemplate.xlWBATWorksheet);
        Sheets sheets = application.Worksheets;
        // Excel collections are 1-based, so index 1 is the first sheet. The null checks on the
        // sheet and on cell A1 throw if the COM objects are unusable.
        _Worksheet worksheet = (_Worksheet) sheets[1];
        if (worksheet == null)
          throw new Exception("EXCEL.EXE failed to start.");
        Range range = worksheet.get_Range("A1", Missing.Value);
        if (range == null)
          throw new Exception("EXCEL.EXE failed to start.");
        return workbook;
      }
      // Reached only when both earlier attempts left application null.
      Excel.Application retryApplication = null;
      try
      {
        retryApplication = new Excel.Application();
      }
      catch (Exception ex)
      {
        text = ex.Message;
      }
      if (retryApplication == null)
      {
        ArchiveFile(text, (string) GetResourceString(8702));
        return null;
      }
      Workbooks retryWorkbooks = retryApplication.Workbooks;
      _Workbook retryWorkbook = retryWorkbooks.Add(XlWBATemplate.xlWBATWorksheet);
      Sheets retrySheets = retryApplication.Sheets;
      _Worksheet retryWorksheet = (_Worksheet) retrySheets[1];
      if (retryWorksheet == null)
        throw new Exception("EXCEL.EXE failed to start.");
      Range retryRange = retryWorksheet.get_Range("A1", Missing.Value);
      if (retryRange == null)
        throw new Exception("EXCEL.EXE failed to start.");
      return retryWorkbook;
    }

    /// <summary>
    /// Writes headers and values for every grid column, hidden ones included, but only for the
    /// visible rows.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void WriteGridToSheet(DataGridView grid)
    {
      // Rows.Count also counts hidden rows, so a grid whose rows are all hidden still opens Excel
      // and writes only the headers.
      if (grid.Rows.Count == 0)
        return;
      List<DataGridViewRow> rows = new List<DataGridViewRow>();
      foreach (DataGridViewRow row in grid.Rows)
      {
        if (row.Visible)
          rows.Add(row);
      }
      int rowCount = rows.Count;
      int columnCount = grid.ColumnCount;
      _Workbook workbook = CreateWorkbook();
      if (workbook == null)
        return;
      Excel.Application application = workbook.Application;
      _Worksheet worksheet = (_Worksheet) application.Worksheets[1];
      // Grid column n goes to sheet column n+1 because Excel cells are 1-based.
      int headerColumn = 1;
      foreach (DataGridViewColumn column in grid.Columns)
      {
        worksheet.Cells[1, headerColumn++] = column.HeaderText;
      }
      object[,] data = new object[rowCount + 1, columnCount];
      for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
      {
        for (int columnIndex = 0; columnIndex < columnCount; columnIndex++)
        {
          data[rowIndex, columnIndex] = rows[rowIndex].Cells[columnIndex].Value;
        }
      }
      // Data row i lands in sheet row i+2. For example, 3 visible rows and 4 columns fill A2:D4.
      Range range = worksheet.get_Range(worksheet.Cells[2, 1], worksheet.Cells[rowCount + 1, columnCount]);
      // A single Value2 assignment moves the whole block in one COM call instead of one call per
      // cell.
      range.Value2 = data;
      // Formatting errors are ignored so that the exported data is still shown.
      try
      {
        // This range includes the header row, so 3 rows and 4 columns format A1:D4.
        range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[rowCount + 1, columnCount]);
        range.Select();
        range.Font.Name = GetResourceString(490);
        range.Font.Size = 10;
        range.RowHeight = 18;
        range.Borders.LineStyle = XlLineStyle.xlContinuous;
        range.Borders.Weight = XlBorderWeight.xlThin;
        range.Borders.ColorIndex = XlColorIndex.xlColorIndexAutomatic;
      }
      catch
      {
      }
      // Excel is shown only after all writes and is left running for the user.
      application.Visible = true;
    }

    /// <summary>
    /// Like WriteGridToSheet, but sheet columns follow only the visible grid columns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void ExportGridSelection(DataGridView grid, bool option)
    {
      if (grid.Rows.Count == 0)
        return;
      List<DataGridViewRow> rows = new List<DataGridViewRow>();
      foreach (DataGridViewRow row in grid.Rows)
      {
        if (row.Visible)
          rows.Add(row);
      }
      int rowCount = rows.Count;
      // Maps each sheet position to its grid column index. For example, visible columns 0, 2 and 3
      // become sheet columns A, B and C.
      List<int> columnIndexes = new List<int>();
      for (int index = 0; index < grid.Columns.Count; index++)
      {
        if (grid.Columns[index].Visible)
          columnIndexes.Add(index);
      }
      int columnCount = columnIndexes.Count;
      _Workbook workbook = CreateWorkbook();
      if (workbook == null)
        return;
      Excel.Application application = workbook.Application;
      _Worksheet worksheet = (_Worksheet) application.Worksheets[1];
      List<int> formattedColumns = new List<int>();
      int headerColumn = 1;
      foreach (int columnIndex in columnIndexes)
      {
        // The header is trimmed before it is written and before IsFormattedColumn tests it.
        string headerText = grid.Columns[columnIndex].HeaderText.Trim();
        worksheet.Cells[1, headerColumn++] = headerText;
        if (IsFormattedColumn(headerText))
          formattedColumns.Add(columnIndex);
      }
      object[,] data = new object[rowCount + 1, columnCount];
      for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
      {
        for (int position = 0; position < columnCount; position++)
        {
          int columnIndex = columnIndexes[position];
          if (formattedColumns.Contains(columnIndex))
            data[rowIndex, position] = FormatCellText(ref grid, rows[rowIndex].Cells[columnIndex]);
          else
            data[rowIndex, position] = rows[rowIndex].Cells[columnIndex].Value;
        }
      }
      Range range = worksheet.get_Range(worksheet.Cells[2, 1], worksheet.Cells[rowCount + 1, columnCount]);
      range.Value2 = data;
      try
      {
        range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[rowCount + 1, columnCount]);
        range.Select();
        range.Font.Name = GetResourceString(490);
        range.Font.Size = 10;
        range.RowHeight = 18;
        range.Borders.LineStyle = XlLineStyle.xlContinuous;
        range.Borders.Weight = XlBorderWeight.xlThin;
        range.Borders.ColorIndex = XlColorIndex.xlColorIndexAutomatic;
      }
      catch
      {
      }
      // ExportListToSheet runs only when at least one header matched IsFormattedColumn, and it
      // runs after the main formatting.
      if (formattedColumns.Count > 0)
        ExportListToSheet(worksheet);
      application.Visible = true;
    }
  }
}
