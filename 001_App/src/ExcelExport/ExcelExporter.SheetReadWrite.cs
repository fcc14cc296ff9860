/*
 * Moves data between Excel worksheets and .NET data. ReadSheetToTable opens a file through
 * CreateExcelApplication, finds a worksheet by name and turns its used range into a DataTable of
 * strings. WriteTableToSheet and WriteArrayToSheet open a file the same way, write a rectangular
 * block into the first worksheet at a given row and column, apply single-cell overrides and format
 * the result. The reader passes its start time to KillProcessesStartedBefore on each exit after
 * Excel was created, while the writers make the application visible.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.Excel;

namespace ExcelExport
{
    internal partial class ExcelExporter
    {
        /// <summary>
        /// EXCELファイルを文字列配列に格納する
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal System.Data.DataTable ReadSheetToTable(string fl, string wkname)
        {
            System.Data.DataTable s;
            DateTime dt;
            Application aa;
            Workbook bk;
            Worksheet wk;
            int sheetCount;
            Worksheet wksheet;
            Range range;
            object[,] val;
            int maxRow;
            int maxCol;
            string column;
            DataColumn col;
            DataRow row;

            s = new System.Data.DataTable();
            // The time is taken before Excel is created so it can be handed to
            // KillProcessesStartedBefore on every exit below.
            dt = System.DateTime.Now;
            aa = CreateExcelApplication(fl);
            if (aa == null)
            {
                // Null here means no Excel instance was made, so there is nothing to pass to
                // KillProcessesStartedBefore.
                return null;
            }
            if (aa.Workbooks.Count == 0)
            {
                KillProcessesStartedBefore(dt, aa);
                return null;
            }
            bk = aa.Workbooks.get_Item(1);
            wk = null;
            sheetCount = bk.Worksheets.Count;
            // Every sheet is checked with no break, so if several names matched the last one would
            // win; the == comparison is case-sensitive.
            for (int nowWorksheet = 1; nowWorksheet <= sheetCount; nowWorksheet++)
            {
                wksheet = (Worksheet)bk.Worksheets[nowWorksheet];
                if (wksheet.Name == wkname)
                {
                    wk = wksheet;
                }
            }
            if (wk == null)
            {
                KillProcessesStartedBefore(dt, aa);
                // A missing sheet yields an empty table, unlike the null returned when there is no
                // workbook or no used data, so callers can tell these cases apart.
                return s;
            }
            range = (Range)wk.UsedRange;
            // The result is indexed from 1 below, matching the 1-based arrays that Value2 returns
            // for multi-cell ranges.
            val = ToValueArray(range.Value2);
            if (val == null)
            {
                KillProcessesStartedBefore(dt, aa);
                return null;
            }
            if (val.Length == 0)
            {
                KillProcessesStartedBefore(dt, aa);
                return null;
            }
            maxRow = val.GetLength(0);
            maxCol = val.GetLength(1);
            // The first used row supplies the column names and is not added as a data row below.
            // A blank header cell gives an empty name.
            for (int r = 0; r < maxCol; r++)
            {
                column = "";
                if (val[1, r + 1] != null)
                {
                    column = val[1, r + 1].ToString();
                }
                // Duplicate header names get the resource 9158 text appended until they are
                // unique: a second "Qty" gets the suffix once, and a third gets it twice.
                while (s.Columns.Contains(column))
                {
                    column = column + GetResourceString(9158);
                }
                // Every column is typed as string, so numbers and dates arrive as their ToString
                // text.
                col = new DataColumn(column, System.Type.GetType("System.String"));
                s.Columns.Add(col);
            }
            for (int nowRow = 2; nowRow <= maxRow; nowRow++)
            {
                bool selBoolWk = true;
                // A row is kept only if at least one cell is non-null, so wholly blank rows are
                // dropped and table row indexes may not match sheet rows.
                for (int nowColumn = 1; nowColumn <= maxCol; nowColumn++)
                {
                    if (val[nowRow, nowColumn] != null)
                    {
                        selBoolWk = false;

                        break;
                    }
                }
                if (selBoolWk == false)
                {
                    row = s.NewRow();
                    for (int nowColumn = 1; nowColumn <= maxCol; nowColumn++)
                    {
                        if (val[nowRow, nowColumn] == null)
                        {
                            // Null cells become empty strings rather than DBNull.
                            row[nowColumn - 1] = "";
                            continue;
                        }
                        row[nowColumn - 1] = val[nowRow, nowColumn].ToString();
                    }
                    s.Rows.Add(row);
                }
            }
            KillProcessesStartedBefore(dt, aa);
            return s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteTableToSheet(System.Data.DataTable val, int pb, int pl, string fl, System.Collections.ArrayList lst)
        {
            Application aa;
            Workbook bk;
            Worksheet wk;
            int pVal;
            int plVal;
            object[,] aVal;
            string hwhw;
            string hwhwEnd;
            int brPlusPl;
            Range range;
            string[] platinum;
            Range cell;

            aa = CreateExcelApplication(fl);
            bk = (Workbook)(aa.Workbooks.get_Item(1));
            // The target is always the first worksheet of the first workbook.
            wk = (Worksheet)(bk.Worksheets.get_Item(1));
            aa.Visible = true;
            pVal = val.Rows.Count;
            plVal = val.Columns.Count;
            // Only data rows are copied and column names are not written, so the block's first row
            // is the table's first data row.
            aVal = new object[pVal, plVal];
            for (int rowIndex = 0; rowIndex < pVal; rowIndex++)
            {
                for (int colIndex = 0; colIndex < plVal; colIndex++)
                {
                    aVal[rowIndex, colIndex] = val.Rows[rowIndex][colIndex];
                }
            }
            // The block starts at column pl, row pb; with pb=3, pl=2 and a 4-row, 3-column table,
            // the end row is 3+4-1=6 and the end column number is 2+3-1=4.
            hwhw = Global.glGlobalFunctions.ColumnNumberToColumnAlphabet(pl) + pb.ToString();
            brPlusPl = pb + pVal - 1;
            hwhwEnd = Global.glGlobalFunctions.ColumnNumberToColumnAlphabet(pl + plVal - 1) + brPlusPl.ToString();
            range = (Range)(wk.get_Range(hwhw, hwhwEnd));
            range.set_Value(Type.Missing, aVal);
            // Each lst entry is a cell address and a value joined by '∴'; entries are written
            // after the block, so they override any cell the block filled.
            if (lst != null)
            {
                foreach (object item in lst)
                {
                    platinum = item.ToString().Split(new char[] { '∴' });
                    cell = (Range)(wk.get_Range(platinum[0], Type.Missing));
                    cell.set_Value(Type.Missing, platinum[1]);
                }
            }
            // Formatting covers the whole used range, so existing content and the lst cells also
            // get the font and borders.
            range = (Range)wk.UsedRange;
            range.Select();
            // Any failure while styling is swallowed, so the written data stays in place even if a
            // style cannot be applied.
            try
            {
                range.Font.Name = GetResourceString(490);
                range.Font.Size = 10;
                range.Borders.LineStyle = XlLineStyle.xlContinuous;
                range.Borders.Weight = XlBorderWeight.xlThin;
                range.Borders.ColorIndex = XlColorIndex.xlColorIndexAutomatic;
            }
            catch
            {
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteArrayToSheet(object[,] val, int pb, int pl, string fl, System.Collections.ArrayList lst)
        {
            Application aa;
            Workbook bk;
            Worksheet wk;
            int pVal;
            int plVal;
            string hwhw;
            int cpPlusPl;
            string hwhwEnd;
            Range range;
            string[] platinum;
            Range cell;

            aa = CreateExcelApplication(fl);
            bk = (Workbook)(aa.Workbooks.get_Item(1));
            wk = (Worksheet)(bk.Worksheets.get_Item(1));
            aa.Visible = true;

            pVal = val.GetLength(0);
            // The array's own bounds set the block size, and the range ends are computed the same
            // way as in WriteTableToSheet.
            plVal = val.GetLength(1);
            hwhw = Global.glGlobalFunctions.ColumnNumberToColumnAlphabet(pl) + pb.ToString();
            cpPlusPl = pb + pVal - 1;
            hwhwEnd = Global.glGlobalFunctions.ColumnNumberToColumnAlphabet(pl + plVal - 1) + cpPlusPl.ToString();
            range = (Range)(wk.get_Range(hwhw, hwhwEnd));

            range.set_Value(Type.Missing, val);
            if (lst != null)
            {
                foreach (object item in lst)
                {
                    platinum = item.ToString().Split(new char[] { '∴' });
                    cell = (Range)(wk.get_Range(platinum[0], Type.Missing));
                    cell.set_Value(Type.Missing, platinum[1]);
                }
            }

            // Unlike WriteTableToSheet, only the written block is selected and formatted, so lst
            // cells outside it keep their formatting.
            range.Select();
            try
            {
                range.Font.Name = GetResourceString(490);
                range.Font.Size = 10;
                range.Borders.LineStyle = XlLineStyle.xlContinuous;
                range.Borders.Weight = XlBorderWeight.xlThin;
                range.Borders.ColorIndex = XlColorIndex.xlColorIndexAutomatic;
            }
            catch
            {
            }
            return;
        }
    }
}
