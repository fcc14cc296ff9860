// ExportForm's export runs and array helpers, in no file of the first commit: written from their callers (HandlePanelClick,
// FillTableRow, FillPagedSheets, FillMergedSheet), the WorksheetProcessor fields those read and the form's wrappers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace DocumentExport
{
    internal partial class ExportForm
    {
        /// <summary>Word template: a copy of it (at outPath, or in the temp folder under the template's name and the time) gets
        /// one row of its first table per grid row, built from the table's row at startIndex (copied below itself for
        /// each further row) and filled by FillTableRow; the {key} placeholders of the document's table are filled from the last row.</summary>
        private void ExportGridWithTemplate(string template, DataGridView grid, string outPath, bool open)
        {
            string target = GetStringLength(outPath) > 0 ? outPath : ComposeOutputPath(template);
            CopyFileOverwrite(template, target, true);
            ExcelReportTools.WorksheetProcessor processor = NewProcessor(grid);
            Xceed.Words.NET.DocX document = (Xceed.Words.NET.DocX)LoadDocument(target);
            Xceed.Document.NET.Table table = document.Tables.FirstOrDefault();
            if (table != null)
            {
                int templateRow = Math.Max(0, Math.Min(processor.startIndex - 1, table.Rows.Count - 1));
                List<DataGridViewRow> rows = ReadGridRows(grid);
                for (int i = 1; i < rows.Count; i++)
                {
                    InsertTableRow(table, table.Rows[templateRow], templateRow + i, true);
                }
                for (int i = 0; i < rows.Count; i++)
                {
                    FillTableRow(rows[i], table, templateRow + i);
                    AddProcessorRow(processor, rows[i]);
                }
            }
            document.Save();
            exportContext = target;
            if (open)
            {
                try { StartProcess(target, ""); } catch (Exception) { }
            }
        }

        /// <summary>Excel template: a copy of it is opened, its settings sheet read (ReadTemplateSettings) and the grid rows written,
        /// across columns in bands (FillMergedSheet) when the template sets rowOffset, else in pages of endIndex - startIndex + 1
        /// rows (FillPagedSheets); the copy is saved and its path kept in exportContext.</summary>
        private void ExportWorkbookTemplate(string template)
        {
            string target = ComposeOutputPath(template);
            CopyFileOverwrite(template, target, true);
            Excel.Workbook workbook = (Excel.Workbook)CreateSheetRange(excelExporter, target, false);
            if (workbook == null)
            {
                return;
            }
            ExcelReportTools.WorksheetProcessor processor = NewProcessor(resultGrid);
            PrepareProcessorSheet(processor, workbook);
            ReadColumnSettings(processor, resultGrid);
            if (processor.rowOffset > 0)
            {
                FillMergedSheet(workbook, processor);
            }
            else
            {
                FillPagedSheets(workbook, processor, Math.Max(1, processor.endIndex - processor.startIndex + 1));
            }
            workbook.Save();
            workbook.Close(false);
            exportContext = target;
        }

        private ExcelReportTools.WorksheetProcessor NewProcessor(DataGridView grid)
        {
            ExcelReportTools.WorksheetProcessor processor = new ExcelReportTools.WorksheetProcessor();
            sheetData = processor;
            ReadColumnSettings(processor, grid);
            return processor;
        }

        /// <summary>The grid columns the template takes (styleTable) and their positions (sheetsRoot): the template's settings
        /// keys styleTable / sheetsRoot (comma lists) when given, else every visible column in order at 1, 2, 3 ... (inferred).</summary>
        private static void ReadColumnSettings(ExcelReportTools.WorksheetProcessor processor, DataGridView grid)
        {
            Hashtable records = (Hashtable)processor.records;
            char[] separators = new char[] { ',', '，' };
            List<string> names = records.ContainsKey("styleTable") ? Convert.ToString(records["styleTable"]).Split(separators).Select(n => n.Trim()).ToList()
                : grid == null ? new List<string>() : grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Name).ToList();
            int[] positions = records.ContainsKey("sheetsRoot") ? Convert.ToString(records["sheetsRoot"]).Split(separators).Select(n => Convert.ToInt32(n.Trim())).ToArray()
                : Enumerable.Range(1, names.Count).ToArray();
            processor.styleTable = names.Cast<object>().ToArray();
            processor.sheetsRoot = positions;
        }

        private string ComposeOutputPath(string template)
        {
            string stamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            return Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(template) + "_" + stamp + Path.GetExtension(template));
        }

        private static List<DataGridViewRow> ReadGridRows(DataGridView grid)
        {
            return grid == null ? new List<DataGridViewRow>() : grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Visible).ToList();
        }

        /// <summary>The row's value in the named column (by column name, else header text), null when the grid has no such column.</summary>
        private object ReadRowValue(DataGridViewRow row, string columnName)
        {
            DataGridView grid = row.DataGridView;
            DataGridViewColumn column = grid.Columns.Contains(columnName) ? grid.Columns[columnName]
                : grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.HeaderText == columnName);
            return column == null ? null : row.Cells[column.Index].Value;
        }

        /// <summary>The grid rows as a 0-based array: row r, column sheetsRoot[i] - 1 holds the value of column styleTable[i].</summary>
        private object[,] ReadSourceValues(ExcelReportTools.WorksheetProcessor processor)
        {
            List<DataGridViewRow> rows = ReadGridRows(resultGrid);
            object[] names = (object[])processor.styleTable;
            int[] positions = (int[])processor.sheetsRoot;
            int width = positions.Length == 0 ? 0 : positions.Max();
            object[,] values = new object[rows.Count, width];
            for (int r = 0; r < rows.Count; r++)
            {
                for (int i = 0; i < names.Length && i < positions.Length; i++)
                {
                    SetArrayValue(values, r, positions[i] - 1, ReadRowValue(rows[r], (string)names[i]));
                }
            }
            return values;
        }

        private static object GetArrayValue(object[,] values, int row, int column)
        {
            return values[row, column];
        }

        private static void SetArrayValue(object[,] values, int row, int column, object value)
        {
            values[row, column] = value;
        }
    }
}
