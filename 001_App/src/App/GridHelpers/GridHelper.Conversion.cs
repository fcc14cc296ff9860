/*
 * Converts between a DataGridView's cells and other forms: it rounds or reformats one numeric
 * column in place, joins cells into a single string, fills cells from a comma-separated string,
 * and builds DataTables from a whole grid or from one column. It also renders the grid as padded
 * plain text. Each method reads the grid passed to it and shares no state with the others.
 * ExportDataTable builds on GridToDataTable, and ExtractColumnTable falls back to
 * CollectColumnIndexes when no row list is given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ValueComparison;
using TableTools;


namespace App.GridHelpers {


        internal partial class GridHelper
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ReplaceCellValues(System.Windows.Forms.DataGridView grid, int columnIndex, int digits)
            {
                        // 设置gridview的数据
                        if (grid.Columns.Count <= columnIndex)
                        {
                            // An out-of-range column index returns here with the grid unchanged,
                            // so no row is touched.
                            return;
                        }
                        TextFileHelper helper =  new TextFileHelper();
                        foreach (System.Windows.Forms.DataGridViewRow row in grid.Rows)
                        {
                            try
                            {
                                object value =  row.Cells[columnIndex].Value;
                                if (value == null || value.ToString().Length == 0)
                                {
                                    continue;
                                }
                                string text = (string) InvokeWithDoubleAndInt(helper, Convert.ToDouble(value), digits);
                                try
                                {
                                    // The text is stored first. If the cell rejects a string, the
                                    // empty catch falls through and the same text is stored as a
                                    // parsed double instead.
                                    row.Cells[columnIndex].Value = text;
                                    continue;
                                }
                                catch {}
                                row.Cells[columnIndex].Value = double.Parse(text);


                            }
                            catch
                            {
                            }
                        }
                }



            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string BuildRowText(System.Windows.Forms.DataGridView grid, bool onlyFilledRows)
            {
                string result =  "";
                // The last grid row is never read, because the loop stops at Count - 1.
                for (int rowIndex = 0; rowIndex < grid.Rows.Count - 1; rowIndex++)
                {
                    bool hasValue = false;
                    string line = "";
                    for (int col = 0; col < grid.ColumnCount; col++)
                    {
                        string cellText =  "";
                        if (grid.Rows[rowIndex].Cells[col].Value != null)
                        {
                            cellText = grid.Rows[rowIndex].Cells[col].Value.ToString();
                        }
                        else
                        {
                            cellText = "";
                        }
                        if (cellText.Length > 0)
                        {
                            hasValue = true;
                        }
                        // A separator is appended after every cell, including the last one. Rows
                        // are joined directly, with nothing added between them beyond these cell
                        // separators.
                        line = line + cellText + GetResourceString(4176);
                    }
                    // With onlyFilledRows set, a row whose cells are all null or empty is dropped;
                    // otherwise every row except the last is kept.
                    if (!onlyFilledRows || hasValue)
                    {
                        result += line;
                    }
                }
                if (result.Length > 0)
                {
                    // Drops the final character of the joined text, which is where the last
                    // appended separator sits.
                    result = result.Substring(0, result.Length - 1);
                }
                return result;
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool FillCellsFromCsv(System.Windows.Forms.DataGridView grid, string csv)
            {
                grid.Rows.Clear();
                // Splitting an empty string still yields one empty element, so the branch below is
                // entered even for empty input.
                string[] values = csv.Split(',');
                int columnCount = grid.Columns.Count;
                if (values.Length > 0)
                {
                    // This is the ceiling of values per column. For example, 7 values over 3
                    // columns gives (7 + 2) / 3 = 3 rows. A grid with no columns makes this
                    // division throw.
                    int rowCount = ToShortFromInt((values.Length + columnCount - 1) / columnCount);
                    // Rows are added until the count exceeds rowCount, leaving one row beyond
                    // those filled. The fill loop below stops short of that row.
                    while (grid.Rows.Count <= rowCount)
                    {
                        grid.Rows.Add();
                    }
                    int offset = 0;
                    // Values are laid out row by row: row 0 takes values 0 to 2, row 1 takes 3 to
                    // 5, and row 2 takes only value 6 before the inner break, following the
                    // 7-value, 3-column example.
                    for (int rowIndex = 0; rowIndex < grid.Rows.Count - 1; rowIndex++)
                    {
                        for (int col = 0; col < columnCount; col++)
                        {
                            if (offset + col >= values.Length)
                            {
                                break;
                            }
                            grid.Rows[rowIndex].Cells[col].Value = values[offset + col];
                        }
                        offset += columnCount;
                        if (offset >= values.Length)
                        {
                            break;
                        }
                    }
                }
                // The result is always true, whatever the input.
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal System.Data.DataTable ExtractColumnTable(System.Windows.Forms.DataGridView grid, int columnIndex, List<int> rowIndexes)
            {
                DataTable table = new DataTable(); 
                try
                {
                    // The table has a single string column, named after the grid column's header
                    // text. A bad columnIndex throws here and is logged by the catch below.
                    table.Columns.Add(grid.Columns[columnIndex].HeaderText, typeof(System.String));
                    if (rowIndexes == null)
                    {
                        // When no row list is supplied, CollectColumnIndexes provides the indexes
                        // of the rows to export.
                        rowIndexes = CollectColumnIndexes(false, false, ref grid);
                    }
                    foreach (int rowIndex in rowIndexes)
                    {
                        System.Windows.Forms.DataGridViewRow row = grid.Rows[rowIndex];
                        DataRow dataRow = table.NewRow(); 
                        dataRow[0] = FormatCellValue(row.Cells[columnIndex]);
                        table.Rows.Add(dataRow);
                    }
                }
                catch (System.Exception ex)
                {
                    // Any failure is logged with code 1093, and whatever rows were already added
                    // are still returned.
                    ErrorReporting.ErrorLogger.LogWithCode(1093, ex.Message); 
                }
                return table;
            }

       
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal System.Data.DataTable GridToDataTable(System.Windows.Forms.DataGridView grid)
            {
                System.Data.DataTable table = new System.Data.DataTable(); 
                System.Data.DataColumn column;
                for (int col = 0; col < grid.ColumnCount; col++)
                {
                    // DataTable column names must be unique, so two grid columns with the same
                    // identifier make Columns.Add throw.
                    column = new System.Data.DataColumn((string) GetColumnIdentifier(grid.Columns[col])); 
                    table.Columns.Add(column);
                }
                // Unlike BuildRowText, every row is exported here, the last one included.
                for (int rowIndex = 0; rowIndex < grid.RowCount; rowIndex++)
                {
                    DataRow dataRow = table.NewRow(); 
                    for (int col = 0; col < grid.ColumnCount; col++)
                    {
                        System.Windows.Forms.DataGridViewRow row = grid.Rows[rowIndex];
                        if (row == null || row.Cells[col].Value == null)
                        {
                            // A null cell is skipped, so that column stays DBNull in the new row
                            // rather than becoming an empty string.
                            continue;
                        }
                        dataRow[col] = row.Cells[col].Value.ToString();
                    }
                    table.Rows.Add(dataRow);
                }
                return table;
            }

       
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal System.Data.DataTable ExportDataTable(System.Windows.Forms.DataGridView grid, bool process)
            {
                System.Data.DataTable table = null;
                table = this.GridToDataTable(grid);

                if (process)
                {
                    DataTableProcessor processor =  new DataTableProcessor();
                    // With process set, the plain string table goes through BuildFromTable with a
                    // new DataTableProcessor, and the result is cast back to a DataTable.
                    return (System.Data.DataTable) BuildFromTable(processor, table);
                }
                return table;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string FormatGridAsText(System.Windows.Forms.DataGridView grid)
            {
                string text = "";
                int columnCount = grid.Columns.Count;
                List<int> widths = new List<int>();
                for (int col = 0; col < columnCount; col++)
                {
                    // Every column is at least 10 units wide. It grows to the largest
                    // GetWrappedSize among its non-null cells, measured after trailing whitespace
                    // is trimmed.
                    int width = 10;
                    for (int rowIndex = 0; rowIndex < grid.Rows.Count; rowIndex++)
                    {
                        if (grid.Rows[rowIndex] == null)
                        {
                            continue;
                        }
                        object value = grid.Rows[rowIndex].Cells[col].Value;
                        if (value == null)
                        {
                            continue;
                        }
                        width = Math.Max(GetWrappedSize(value.ToString().TrimEnd(new char[0])), width);
                    }
                    widths.Add(width);
                }

                foreach (System.Windows.Forms.DataGridViewRow row in grid.Rows)
                {
                    if (row == null)
                    {
                        continue;
                    }
                    // Each row starts on a new line, so the output begins with a newline, and two
                    // more are added at the end.
                    text = text + Environment.NewLine;
                    for (int col = 0; col < columnCount; col++)
                    {
                        string cellText;
                        if (row.Cells[col].Value != null)
                        {
                            cellText = row.Cells[col].Value.ToString();
                        }
                        else
                        {
                            // A null cell is printed as a fixed resource string instead of being
                            // left blank.
                            cellText = GetResourceString(4182);
                        }
                        // One pad string is appended for each unit of shortfall. For example, a
                        // measured size of 4 against a width of 10 appends six pad strings.
                        for (int size = GetWrappedSize(cellText); size < widths[col]; size++)
                        {
                            cellText = cellText + GetResourceString(50);
                        }
                        text = text + cellText;
                        // A separator follows every cell, including the last cell in the row.
                        text = text + GetResourceString(4192);
                    }
                }
                text = text + Environment.NewLine;
                text = text + Environment.NewLine;
                return text;
            }

        }
}
