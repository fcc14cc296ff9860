/*
 * Handles three grid actions on the main form. Editing the name cell of a row hands the row's file
 * path and a path built from the new name to CopyOrMoveFile. It then updates every matching grid
 * row and asks each parent row's document to point at the new path. Visible rows can be exported
 * as a three-column table through ColumnIndexParser. Names read back from an Excel file are
 * matched to rows by a key column. The anyChanges field is shared: it is set around cell writes
 * made here, and while it is true the click handler returns at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ImportModels;

namespace DataExportTool
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// A non-empty string from CopyOrMoveFile is treated as an error message: it is shown and
        /// the cell is set back to the display name of the old path. Parent row indexes are
        /// gathered first without repeats, so each parent gets one ReplaceReferencedDocument call
        /// even when several child rows point at the same file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Returns while anyChanges is set, which is the state held during this class's own
            // cell writes below.
            if (anyChanges)
            {
                return;
            }
            // Only column index 4 carries the new name; clicks on other columns are ignored.
            if (e.ColumnIndex != 4)
            {
                return;
            }

            DataGridViewRow row = dataGrid.Rows[e.RowIndex];
            DataGridViewCell cell = row.Cells[e.ColumnIndex];
            row.Cells[GetLocalizedString(66772)].Value.ToString();
            string newName = Convert.ToString(cell.Value);
            // An empty name leaves both the file and the grid untouched.
            if (newName.Length == 0)
            {
                return;
            }

            string oldPath = row.Cells[GetLocalizedString(66784)].Value.ToString();
            string newPath = BuildOutputPath(oldPath, newName);
            // When the built path equals the current one, nothing is copied or changed.
            if (oldPath == newPath)
            {
                return;
            }

            string result = CopyOrMoveFile(oldPath, newPath, true);
            if (result.Length > 0)
            {
                MessageBox.Show(newName, result);
                anyChanges = true;
                // The revert sits inside anyChanges, as do the other cell writes that follow.
                cell.Value = GetDisplayName(displayColumn.Text, oldPath, false, columnSource.Checked);
                anyChanges = false;
                return;
            }

            // Collects the parent index of each row of the type tested below whose path equals
            // oldPath, ignoring case. Rows with no parent index are skipped, and each match gets
            // newPath and newName.
            List<int> parentRows = new List<int>();
            foreach (DataGridViewRow other in dataGrid.Rows)
            {
                if (other.Cells[GetLocalizedString(87574)].Value == null)
                {
                    continue;
                }
                if (other.Cells[GetLocalizedString(66772)].Value.ToString() != GetLocalizedString(7234))
                {
                    continue;
                }
                string parentIndex = other.Cells[GetLocalizedString(87574)].Value.ToString();
                string otherPath = other.Cells[GetLocalizedString(66784)].Value.ToString();
                if (otherPath.ToLower() != oldPath.ToLower())
                {
                    continue;
                }
                anyChanges = true;
                other.Cells[GetLocalizedString(66784)].Value = newPath;
                other.Cells[GetLocalizedString(87548)].Value = newName;
                anyChanges = false;
                // int.Parse throws if the parent cell holds non-numeric text. The Contains check
                // keeps repeats out: rows naming parents 3, 3 and 7 leave the list as [3, 7].
                int parentRow = int.Parse(parentIndex);
                if (parentRows.Contains(parentRow))
                {
                    continue;
                }
                parentRows.Add(parentRow);
            }

            // Counts parents whose ReplaceReferencedDocument call returns true. The count is later
            // written to the edited row's status cell.
            int replaced = 0;
            foreach (int parentRow in parentRows)
            {
                string parentPath = dataGrid.Rows[parentRow].Cells[GetLocalizedString(66784)].Value.ToString();
                if (GetSolidWorksApp().ReplaceReferencedDocument(parentPath, oldPath, newPath))
                {
                    replaced++;
                }
                // With activeSelection checked, a parent is renamed too when its lowercased path
                // ends with the configured suffix and its display title matches the old file's,
                // ignoring case. Its new path is built from the same new name.
                if (!activeSelection.Checked)
                {
                    continue;
                }
                if (!parentPath.ToLower().EndsWith(GetLocalizedString(3244)))
                {
                    continue;
                }
                string parentTitle = GetDisplayName("", parentPath, false, true);
                string oldTitle = GetDisplayName("", oldPath, false, true);
                if (parentTitle.ToLower() != oldTitle.ToLower())
                {
                    continue;
                }
                string newParentPath = BuildOutputPath(parentPath, newName);
                result = CopyOrMoveFile(parentPath, newParentPath, true);
                // A failed parent rename is shown and skipped, and the loop moves on to the next
                // parent.
                if (result.Length > 0)
                {
                    MessageBox.Show(newName, result);
                    continue;
                }
                anyChanges = true;
                dataGrid.Rows[parentRow].Cells[GetLocalizedString(66784)].Value = newParentPath;
                dataGrid.Rows[parentRow].Cells[GetLocalizedString(87548)].Value = newName;
                anyChanges = false;
            }

            // The edited row is written last, after all parents. Its status cell gets a prefix
            // followed by the count, so two successful replacements end the text with 2.
            row.Cells[GetLocalizedString(66784)].Value = newPath;
            row.Cells[GetLocalizedString(66924)].Value = string.Concat(GetLocalizedString(88586), replaced.ToString());
            if (replaced > 0)
            {
                progressValue += 0.001;
            }
        }

        /// <summary>
        /// Keeps visible rows whose type cell equals one of three values. Each row is copied into a
        /// table of three string columns, which is handed to ColumnIndexParser.ExportToExcel. The
        /// table's second column is filled from the grid cell under a different key than its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildTableFromGrid(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            table.Columns.Add(GetLocalizedString(87566), typeof(string));
            table.Columns.Add(GetLocalizedString(87498), typeof(string));
            table.Columns.Add(GetLocalizedString(87548), typeof(string));

            foreach (DataGridViewRow row in dataGrid.Rows)
            {
                if (!row.Visible)
                {
                    continue;
                }
                string type = row.Cells[GetLocalizedString(66772)].Value.ToString();
                if (type != GetLocalizedString(920)
                    && type != GetLocalizedString(3360)
                    && type != GetLocalizedString(10514))
                {
                    continue;
                }
                DataRow dataRow = table.NewRow();
                dataRow[GetLocalizedString(87566)] = row.Cells[GetLocalizedString(87566)].Value.ToString();
                dataRow[GetLocalizedString(87498)] = row.Cells[GetLocalizedString(87510)].Value.ToString();
                dataRow[GetLocalizedString(87548)] = row.Cells[GetLocalizedString(87548)].Value.ToString();
                table.Rows.Add(dataRow);
            }

            ColumnIndexParser parser = new ColumnIndexParser();
            parser.ExportToExcel(table);
        }

        /// <summary>
        /// Lets the user choose an Excel file and writes its names into grid rows whose key cell
        /// matches, after CheckPrerequisites passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportFromFile(object sender, EventArgs e)
        {
            if (!CheckPrerequisites())
            {
                return;
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = GetLocalizedString(88598);
            openFileDialog.Filter = GetLocalizedString(88698);
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string fileName = openFileDialog.FileName;
            ColumnIndexParser parser = new ColumnIndexParser();
            // The table read with sheet argument 1 must contain both the key and the name column.
            // Otherwise a message is shown and no row changes.
            DataTable table = parser.ImportFromExcel(fileName, 1);
            if (!table.Columns.Contains(GetLocalizedString(87566)) || !table.Columns.Contains(GetLocalizedString(87548)))
            {
                MessageBox.Show(GetLocalizedString(88750));
                return;
            }

            Hashtable names = new Hashtable();
            foreach (DataRow dataRow in table.Rows)
            {
                // A key listed more than once keeps the name from its last row.
                names[dataRow[GetLocalizedString(87566)].ToString()] = dataRow[GetLocalizedString(87548)].ToString();
            }

            // Counts only rows whose name actually differs. With three matching keys, one of which
            // already has the same name, the final message reports 2.
            int changed = 0;
            foreach (DataGridViewRow row in dataGrid.Rows)
            {
                string key = row.Cells[GetLocalizedString(87566)].Value.ToString();
                if (!names.ContainsKey(key))
                {
                    continue;
                }
                string newName = names[key].ToString();
                if (newName == row.Cells[GetLocalizedString(87548)].Value.ToString())
                {
                    continue;
                }
                row.Cells[GetLocalizedString(87548)].Value = newName;
                changed++;
            }

            MessageBox.Show(string.Concat(GetLocalizedString(88806), changed.ToString(), GetLocalizedString(88834)));
        }
    }
}
