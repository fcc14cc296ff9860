namespace DataGridColumns
{
    // FindRow, called by SetRowCell and (through GetNamedValue) by App.Forms2.MainForm, is in no file.
    partial class ColumnBuilder
    {
        /// <summary>The first row whose key cell (the nameIndex column) holds key, or null.</summary>
        internal System.Windows.Forms.DataGridViewRow FindRow(string key)
        {
            if (nameIndex < 0) return null;
            foreach (System.Windows.Forms.DataGridViewRow row in ((System.Windows.Forms.DataGridView)grid).Rows)
            {
                object value = row.Cells[nameIndex].Value;
                if (value != null && value.ToString() == key) return row;
            }
            return null;
        }
    }
}
