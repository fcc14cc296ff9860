// The table files the two rule-table forms (App.Options.OptionsForm and its twin design App.Export.ExportForm) list and
// show: the files of the program folder with the table extension, and a grid filled from one of them.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace App
{
    internal static class RuleTableFiles
    {
        internal const string Extension = ".xml";

        /// <summary>Adds the table files of the folder (names without the extension, sorted) to each combo and selects the first.</summary>
        internal static void ListInto(string folder, IEnumerable<ComboBox> combos)
        {
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*" + Extension) : new string[0];
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (ComboBox combo in combos)
            {
                foreach (string file in files)
                {
                    combo.Items.Add(Path.GetFileNameWithoutExtension(file));
                }
                if (combo.Items.Count > 0)
                {
                    combo.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Refills the grid from the named table file: one row per table row, its first three cells. Answers the table's
        /// rows; a blank name or a missing or unreadable file leaves the grid empty and answers none.
        /// </summary>
        internal static List<DataRow> FillGrid(DataGridView grid, string name, string path)
        {
            grid.Rows.Clear();
            List<DataRow> rows = new List<DataRow>();
            if (name != "" && File.Exists(path))
            {
                DataTable table = (DataTable)TreeXmlExport.TreeExportHelper.LoadTable(path, false);
                if (table != null)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        object[] cells = new object[Math.Min(3, table.Columns.Count)];
                        for (int i = 0; i < cells.Length; i++)
                        {
                            cells[i] = Convert.ToString(row[i]);
                        }
                        grid.Rows.Add(cells);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }
    }
}
