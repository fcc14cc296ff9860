using System;
using System.Collections;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelReportTools
{
    // Members the callers (DocumentExport.ExportForm, ExcelReportTool.ReportMainForm) use and no file holds; written from
    // their uses, the fields' names and the matching members of ExcelExport2.SheetExporter.
    internal partial class WorksheetProcessor
    {
        // Placeholder text of the settings table's keys (the settings sheet is the template's last sheet).
        internal object YeMLBjantyR = "";

        internal WorksheetProcessor()
        {
            records = new Hashtable();
            cache = new Hashtable();
            sheetReader = new ExcelExport.ExcelExporter();
            rawColumnList = "";
            titleRange = "";
            summaryRange = "";
            totalRows = "";
            startIndex = 1;
            endIndex = 1;
        }

        /// <summary>Replaces the {key} placeholders of every text cell of the sheet's used range (or of every paragraph of the
        /// Word table's cells) by the stored values.</summary>
        internal void FillPlaceholders(Excel.Worksheet sheet, Xceed.Document.NET.Table table)
        {
            if (sheet == null)
            {
                return;
            }
            Excel.Range used = sheet.UsedRange;
            object value = used.Value2;
            if (!(value is object[,] values))
            {
                if (value is string single)
                {
                    used.Value2 = ApplyReplacements(single);
                }
                return;
            }
            for (int r = values.GetLowerBound(0); r <= values.GetUpperBound(0); r++)
            {
                for (int c = values.GetLowerBound(1); c <= values.GetUpperBound(1); c++)
                {
                    if (values[r, c] is string text)
                    {
                        values[r, c] = ApplyReplacements(text);
                    }
                }
            }
            used.Value2 = values;
        }

        /// <summary>Reads the template's settings (the last sheet, key in column A and value in column B, when the workbook has
        /// more than one sheet) into records, sets the fields from them, deletes that sheet and returns the first sheet.</summary>
        internal object ReadTemplateSettings(Excel.Workbook workbook)
        {
            Excel.Sheets sheets = workbook.Worksheets;
            if (sheets.Count > 1)
            {
                Excel.Worksheet settings = (Excel.Worksheet)sheets[sheets.Count];
                object[,] values = ((ExcelExport.ExcelExporter)sheetReader).GetRangeValues(settings.UsedRange) as object[,];
                if (values != null)
                {
                    for (int r = values.GetLowerBound(0); r <= values.GetUpperBound(0); r++)
                    {
                        object key = values[r, values.GetLowerBound(1)];
                        if (key != null && values.GetLength(1) > 1)
                        {
                            ((Hashtable)records)[key.ToString()] = values[r, values.GetLowerBound(1) + 1];
                        }
                    }
                }
                TryReadInt(nameof(startIndex), ref startIndex);
                TryReadInt(nameof(endIndex), ref endIndex);
                TryReadInt(nameof(maxRowsPerPage), ref maxRowsPerPage);
                TryReadInt(nameof(rowOffset), ref rowOffset);
                TryReadFlag(nameof(isDirty), ref isDirty);
                TryReadFlag(nameof(skipBlankRows), ref skipBlankRows);
                Hashtable table = (Hashtable)records;
                if (table.ContainsKey(nameof(rawColumnList)))
                {
                    rawColumnList = Convert.ToString(table[nameof(rawColumnList)]);
                }
                EnsureSheet(workbook, null, settings);
            }
            return sheets[1];
        }

        /// <summary>Stores the row's cell values under their column names, for the placeholders.</summary>
        internal void StoreRowValues(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                StoreValue(cell.OwningColumn.Name, cell.Value == null ? "" : cell.Value.ToString());
            }
        }

        /// <summary>Merges the equal cells of the listed columns (when a column list is set).</summary>
        internal void FormatSheet(Excel.Worksheet sheet)
        {
            if (((string)rawColumnList).Length > 0)
            {
                MergeEqualCells(sheet);
            }
        }

        /// <summary>The cell of the (1-based) value array, null outside it.</summary>
        internal object GetArrayCell(object[,] values, int row, int column)
        {
            if (values == null || row < values.GetLowerBound(0) || row > values.GetUpperBound(0)
                || column < values.GetLowerBound(1) || column > values.GetUpperBound(1))
            {
                return null;
            }
            return values[row, column];
        }
    }
}
