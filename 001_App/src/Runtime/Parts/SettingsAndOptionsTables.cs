// Table helpers the material list form (PptToolbarConfig.ToolbarConfigForm) calls and the first commit lacks, written
// from their callers: the grid is read into a table, the table's rows are made ready to write, and the table file is read
// and written in the program's table-file format (TreeXmlExport.TreeExportHelper).
using System;
using System.Data;
using System.Windows.Forms;

namespace GridRows
{
    internal partial class GridRowReader
    {
        /// <summary>
        /// The grid's rows as a table: one text column per grid column (its Name), one row per grid row; the grid's
        /// new-row line is left out.
        /// </summary>
        internal object OQCJHOKNviS(object grid)
        {
            DataGridView view = (DataGridView)grid;
            DataTable table = new DataTable();
            foreach (DataGridViewColumn column in view.Columns)
            {
                table.Columns.Add(column.Name, typeof(string));
            }
            foreach (DataGridViewRow row in view.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                DataRow dataRow = table.NewRow();
                foreach (DataGridViewColumn column in view.Columns)
                {
                    object value = row.Cells[column.Index].Value;
                    dataRow[column.Name] = value == null || value == DBNull.Value ? "" : value.ToString();
                }
                table.Rows.Add(dataRow);
            }
            return table;
        }
    }
}

namespace DDv8MCPl2GObcSYZQw
{
    internal partial class TableRowWriter
    {
        /// <summary>
        /// The table made ready to write: every empty cell of a text column holds "" instead of DBNull, so each
        /// row is written with all its cells.
        /// </summary>
        internal object WOsYL2BLN7(object table)
        {
            DataTable data = (DataTable)table;
            foreach (DataRow row in data.Rows)
            {
                foreach (DataColumn column in data.Columns)
                {
                    if (column.DataType == typeof(string) && row[column] == DBNull.Value)
                    {
                        row[column] = "";
                    }
                }
            }
            return data;
        }
    }
}

namespace TableStores
{
    internal static partial class TableStore
    {
        /// <summary>The first table of the file, or null when the file is missing or unreadable.</summary>
        internal static object LoadTable(object path, bool interactive)
        {
            return TreeXmlExport.TreeExportHelper.LoadTable(path, interactive);
        }

        /// <summary>Writes the table alone into the file; false when nothing was written.</summary>
        internal static bool SaveTable(object path, object table, bool interactive)
        {
            return TreeXmlExport.TreeExportHelper.SaveTable(path, table, interactive);
        }
    }
}
