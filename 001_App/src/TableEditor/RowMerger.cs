using System.Collections.Generic;
using System.Data;

namespace TableEditor
{
    /// <summary>
    /// Merges the rows of a table that agree in the key columns, written from its callers
    /// (TableEditorForm.MergeRows_Click, ProcessTableByColumn): each group of rows with the same key
    /// values becomes its first row, whose empty cells take the first non-empty value of the later
    /// rows. Key names that are no column of the table are passed over.
    /// </summary>
    internal class RowMerger
    {
        internal DataTable MergeRows(DataTable table, List<string> keys)
        {
            DataTable merged = table.Clone();
            Dictionary<string, DataRow> firstRows = new Dictionary<string, DataRow>();
            foreach (DataRow row in table.Rows)
            {
                List<string> values = new List<string>();
                foreach (string key in keys)
                {
                    if (table.Columns.Contains(key))
                    {
                        values.Add(row[key].ToString());
                    }
                }
                string groupKey = string.Join("\u0001", values);
                if (!firstRows.TryGetValue(groupKey, out DataRow first))
                {
                    firstRows[groupKey] = merged.Rows.Add(row.ItemArray);
                    continue;
                }
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    if (first[i].ToString().Length == 0 && row[i].ToString().Length > 0)
                    {
                        first[i] = row[i];
                    }
                }
            }
            return merged;
        }

        internal DataTable MergeRowsByColumn(DataTable table, string column)
        {
            return MergeRows(table, new List<string> { column });
        }
    }
}
