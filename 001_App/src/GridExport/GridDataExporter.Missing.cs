using System.Data;
using System.Windows.Forms;

namespace GridExport
{
    internal partial class GridDataExporter
    {
        /// <summary>Shows the loaded table in the grid (o: as the grid's data source); otherwise its rows are added to the
        /// grid's own columns of the same names. (In no file; written from its caller.)</summary>
        internal bool LoadTableIntoGrid(ref DataGridView c, DataTable d, bool o)
        {
            if (o)
            {
                c.DataSource = null;
                c.Columns.Clear();
                c.DataSource = d;
                return true;
            }
            foreach (DataRow row in d.Rows)
            {
                int index = c.Rows.Add();
                foreach (DataColumn column in d.Columns)
                {
                    if (c.Columns.Contains(column.ColumnName))
                    {
                        c.Rows[index].Cells[column.ColumnName].Value = row[column];
                    }
                }
            }
            return true;
        }
    }
}
