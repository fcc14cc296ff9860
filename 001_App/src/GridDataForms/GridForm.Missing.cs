using System.Data;

namespace GridDataForms
{
    internal partial class GridForm
    {
        // Called first in GridForm_Load (missing from the files): fills the product grid from
        // CreateDataTable, one grid row per table row, in the grid's two designed columns.
        private void FillProductGrid()
        {
            DataTable table = CreateDataTable();
            _dgvTDX.Rows.Clear();
            foreach (DataRow row in table.Rows)
            {
                _dgvTDX.Rows.Add(row[0], table.Columns.Count > 1 ? row[1] : null);
            }
        }
    }
}
