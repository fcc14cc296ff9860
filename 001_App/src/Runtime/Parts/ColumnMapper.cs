// The result window that App/Shell (DataImportForm) opens on its filled table: the table in a grid.
using System.Data;
using System.Windows.Forms;

namespace ImportHelper
{
    internal partial class ColumnMapper : Form
    {
        internal DataGridView Grid { get; }

        internal ColumnMapper(DataTable table, object owner)
        {
            Grid = new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false };
            Controls.Add(Grid);
            Width = 700;
            Height = 400;
            if (owner is Form form)
            {
                Owner = form;
            }
        }
    }
}
