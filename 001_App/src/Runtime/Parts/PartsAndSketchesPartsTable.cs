// Members the parts-in-configurations table (PartsManagement.PartsForm) calls on save and that are in no file:
// the grid read back into a table and the row pass before the table file is written; its settings keys.
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace DataGridTools
{
    /// <summary>Reads a grid back into a table (called by the parts table under the grid helper's name).</summary>
    internal partial class DataGridHelper
    {
        /// <summary>The grid's rows as a table, one text column per grid column (named as the column), pending edits included;
        /// the grid's new-row line is not a row.</summary>
        internal object GridToTable(DataGridView grid)
        {
            grid.EndEdit();
            DataTable table = new DataTable();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                table.Columns.Add(string.IsNullOrEmpty(column.DataPropertyName) ? column.Name : column.DataPropertyName, typeof(string));
            }
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                DataRow dataRow = table.NewRow();
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    object value = row.Cells[i].Value;
                    dataRow[i] = value == null ? "" : value.ToString();
                }
                table.Rows.Add(dataRow);
            }
            return table;
        }
    }
}

/// <summary>The row pass a part table goes through before it is written.</summary>
internal partial class PartRowProcessor
{
    /// <summary>Trims every text cell and drops the rows that are left with no text at all.</summary>
    internal object TrimRows(DataTable table)
    {
        for (int r = table.Rows.Count - 1; r >= 0; r--)
        {
            DataRow row = table.Rows[r];
            bool empty = true;
            for (int c = 0; c < table.Columns.Count; c++)
            {
                if (row[c] is string text)
                {
                    row[c] = text.Trim();
                    empty &= text.Trim().Length == 0;
                }
                else if (row[c] != System.DBNull.Value)
                {
                    empty = false;
                }
            }
            if (empty)
            {
                table.Rows.RemoveAt(r);
            }
        }
        return table;
    }
}

namespace swtoolbar.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>Whether parts are taken in the configuration from the task pane (else a fixed configuration).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Part_InCfg
        {
            get => (bool)this["Part_InCfg"];
            set => this["Part_InCfg"] = value;
        }

        /// <summary>The part name style chosen in the parts table.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Part_NameStyle
        {
            get => (string)this["Part_NameStyle"];
            set => this["Part_NameStyle"] = value;
        }

        /// <summary>Whether the parts table closes on its own.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Part_AutoClose
        {
            get => (bool)this["Part_AutoClose"];
            set => this["Part_AutoClose"] = value;
        }
    }
}
