using System.Collections;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ExcelExport2
{
    // The core that no file holds, written from the constructors' calls and the fields they set (the same reading as
    // ExcelReportTools.WorksheetProcessor's): the settings key table (values, else the workbook's last sheet when it has
    // more than one; key in the first column, value in the second) goes into ValueTable, the row's cells into LookupTable.
    partial class SheetExporter
    {
        private void Initialize(Workbook workbook, object[,] values, DataGridViewRow row)
        {
            WorkbookRef = workbook;
            LookupTable = new Hashtable();
            Sheets sheets = (Sheets)GetWorksheets(workbook);
            if (values == null && GetSheetCount(sheets) > 1)
            {
                Worksheet settings = (Worksheet)sheets[GetSheetCount(sheets)];
                values = GetSheetValues(ExcelApplication, GetUsedRange(settings)) as object[,];
                EnsureSheet(workbook, null, settings);
            }
            if (values != null && values.GetLength(1) > 1)
            {
                int keyColumn = values.GetLowerBound(1);
                for (int r = values.GetLowerBound(0); r <= values.GetUpperBound(0); r++)
                {
                    if (values[r, keyColumn] != null)
                    {
                        SetEntry(ValueTable, values[r, keyColumn].ToString(), values[r, keyColumn + 1]);
                    }
                }
            }
            TryGetInt(nameof(FirstDataRow), ref FirstDataRow);
            TryGetFlag(nameof(IsHidden), ref IsHidden);
            if (HasKey(ValueTable, nameof(ColumnNames)))
            {
                ColumnNames = ToStringValue(GetEntry(ValueTable, nameof(ColumnNames)));
            }
            WorksheetRef = GetSheetCount(sheets) > 0 ? sheets[1] : null;
            if (row != null)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    SetValue(cell.OwningColumn.Name, cell.Value == null ? "" : cell.Value.ToString());
                }
            }
        }

        /// <summary>Replaces the placeholders of every text cell of the sheet's used range by the stored values.</summary>
        private void ProcessSheetRows(Worksheet sheet, object table)
        {
            Range used = (Range)GetUsedRange(sheet);
            object value = used.Value2;
            if (value is string single)
            {
                used.Value2 = ReplacePlaceholders(single);
                return;
            }
            if (!(value is object[,] values))
            {
                return;
            }
            for (int r = values.GetLowerBound(0); r <= values.GetUpperBound(0); r++)
            {
                for (int c = values.GetLowerBound(1); c <= values.GetUpperBound(1); c++)
                {
                    if (values[r, c] is string text)
                    {
                        values[r, c] = ReplacePlaceholders(text);
                    }
                }
            }
            used.Value2 = values;
        }

        /// <summary>The cell of the (1-based) value array, null outside it.</summary>
        private static object GetArrayValue(object[,] values, int row, int column)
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
