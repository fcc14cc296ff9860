/*
 * Opens a model file found through the selected grid cells, and moves the selected row upward
 * within a grid. ActivateSelectedDocument tries several path sources in turn, including the cell
 * text, the cell tooltip, a folder from the grid Tag, a file from a linked column and a folder in
 * row 0. It passes the first existing file to TransformValue and activates the returned ModelDoc2
 * in the ISldWorks object from GetDefaultValue. The move methods act on the first selected cell's
 * row and reselect the moved row afterwards.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace App.GridHelpers
{
    internal partial class GridHelper
    {
        /// <summary>
        /// Resolves one existing file path from the selection and opens it. It does nothing if
        /// nothing is selected, no file is found, or TransformValue returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ActivateSelectedDocument(ref DataGridView grid)
        {
            if (grid.SelectedCells.Count == 0)
            {
                return;
            }
            int rowIndex = grid.SelectedCells[0].RowIndex;

            // 网格 Tag 中保存的基准目录
            string baseFolder = "";
            // The Tag folder is used only if it names an existing directory. Otherwise baseFolder
            // stays empty and relative cell text is not prefixed.
            if (grid.Tag != null && grid.Tag.ToString().Length > 0)
            {
                string tagFolder = grid.Tag.ToString();
                if (Directory.Exists(tagFolder))
                {
                    baseFolder = tagFolder;
                }
            }

            // 关联列中记录的文件
            string linkedFile = "";
            if (grid.Columns.Contains(GetResourceString(4116)))
            {
                string linkedValue = Convert.ToString(grid.Rows[rowIndex].Cells[GetResourceString(4116)].Value);
                // Only the text before the first '∴' is treated as a path. A null cell becomes an
                // empty string, which fails File.Exists, so linkedFile stays empty.
                string[] parts = linkedValue.Split(new char[] { '∴' });
                if (File.Exists(parts[0]))
                {
                    linkedFile = parts[0];
                }
            }

            string filePath = "";
            // rowIndex follows the last non-null cell visited, so the fallbacks below use that
            // cell's row.
            foreach (DataGridViewCell cell in grid.SelectedCells)
            {
                if (cell.Value == null)
                {
                    continue;
                }
                rowIndex = cell.RowIndex;
                string cellText = cell.Value.ToString();
                if (cellText.EndsWith(GetResourceString(3954)))
                {
                    cellText = (string)UnwrapValue(cellText);
                }
                // A cell whose text matches resource 3966 takes its path from the tooltip instead,
                // and only if that file exists.
                if (cellText == GetResourceString(3966) && cell.ToolTipText.Length > 0 && File.Exists(cell.ToolTipText))
                {
                    filePath = cell.ToolTipText;
                    break;
                }
                if (cellText.StartsWith(GetResourceString(2712)) && baseFolder.Length > 0)
                {
                    cellText = baseFolder + cellText;
                }
                if (File.Exists(cellText))
                {
                    filePath = cellText;
                    break;
                }
                // The steps below run only for a single selected cell. With several cells, only a
                // direct path or a tooltip path can match.
                if (grid.SelectedCells.Count != 1)
                {
                    continue;
                }
                if (cellText.IndexOf('\\') == -1 && linkedFile.Length > 0)
                {
                    // Builds the path from the linked file's folder (text up to its last
                    // backslash), the separator resource and the plain cell name. There is no
                    // break here, so a later match in this same pass can replace it.
                    string siblingFile = linkedFile.Remove(linkedFile.LastIndexOf('\\')) + GetResourceString(2712) + cellText;
                    if (File.Exists(siblingFile))
                    {
                        filePath = siblingFile;
                    }
                }
                if (!cellText.StartsWith(GetResourceString(4218)))
                {
                    continue;
                }
                // 首行同列中保存的目录
                DataGridViewCell folderCell = grid.Rows[0].Cells[cell.ColumnIndex];
                if (folderCell.Value == null)
                {
                    continue;
                }
                string folderText = folderCell.Value.ToString();
                if (!folderText.EndsWith(GetResourceString(2712)))
                {
                    continue;
                }
                // The first character of the cell text is dropped, and the rest is appended to the
                // folder text held in row 0 of the same column.
                folderText = folderText + cellText.Substring(1);
                if (!File.Exists(folderText))
                {
                    continue;
                }
                filePath = folderText;
            }

            if (rowIndex == -1)
            {
                return;
            }
            // When nothing matched, fallbacks apply in order: first the linked file, then the
            // first cell in the row that contains resource 2712 and names an existing file.
            if (filePath.Length == 0 && linkedFile.Length > 0)
            {
                filePath = linkedFile;
            }
            if (filePath.Length == 0)
            {
                foreach (DataGridViewCell cell in grid.Rows[rowIndex].Cells)
                {
                    if (cell.Value == null)
                    {
                        continue;
                    }
                    if (cell.Value.ToString().IndexOf(GetResourceString(2712)) == -1)
                    {
                        continue;
                    }
                    if (!File.Exists(cell.Value.ToString()))
                    {
                        continue;
                    }
                    filePath = cell.Value.ToString();
                    break;
                }
            }
            if (filePath.Length <= 0)
            {
                return;
            }

            ModelDoc2 document = (ModelDoc2)TransformValue(filePath);
            if (document == null)
            {
                return;
            }
            // The document is made visible first, then activated by its title through
            // ISldWorks.ActivateDoc.
            document.Visible = true;
            // 使用ActivateDoc激活具有指定标题的已加载文档
            ((ISldWorks)GetDefaultValue()).ActivateDoc(document.GetTitle());
        }

        /// <summary>
        /// Swaps only the column 0 values of the selected row and the row above. Other columns keep
        /// their values. On the top row it does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveSelectedRowUp(ref DataGridView grid)
        {
            if (grid.SelectedCells.Count == 0)
            {
                return;
            }
            int rowIndex = grid.SelectedCells[0].RowIndex;
            if (rowIndex == 0)
            {
                return;
            }
            object current = grid.Rows[rowIndex].Cells[0].Value;
            object previous = grid.Rows[rowIndex - 1].Cells[0].Value;
            grid.Rows[rowIndex - 1].Cells[0].Value = current;
            grid.Rows[rowIndex].Cells[0].Value = previous;
            grid.ClearSelection();
            // 让被移动行处于选中状态
            grid.Rows[rowIndex - 1].Cells[0].Selected = true;
        }

        /// <summary>
        /// Mirror of MoveSelectedRowUp that swaps column 0 with the row below. On the last row it
        /// does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveSelectedRowDown(ref DataGridView grid)
        {
            if (grid.SelectedCells.Count == 0)
            {
                return;
            }
            int rowIndex = grid.SelectedCells[0].RowIndex;
            if (rowIndex == grid.Rows.Count - 1)
            {
                return;
            }
            object current = grid.Rows[rowIndex].Cells[0].Value;
            object next = grid.Rows[rowIndex + 1].Cells[0].Value;
            grid.Rows[rowIndex + 1].Cells[0].Value = current;
            grid.Rows[rowIndex].Cells[0].Value = next;
            grid.ClearSelection();
            // 让被移动行处于选中状态
            grid.Rows[rowIndex + 1].Cells[0].Selected = true;
        }

        /// <summary>
        /// Moves the selected row up by steps, clamped at row 0. Any exception is caught and
        /// nothing further is done.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RebuildRowsFromTable(ref DataGridView grid, int steps)
        {
            try
            {
                if (grid.SelectedCells.Count == 0)
                {
                    return;
                }
                int rowIndex = grid.SelectedCells[0].RowIndex;
                if (rowIndex == 0)
                {
                    return;
                }
                // For example, row 5 with steps 2 gives target 3, and with steps 10 gives target
                // 0. A steps value of zero or less makes the target at least rowIndex, so the
                // method returns.
                int targetIndex = Math.Max(0, rowIndex - steps);
                if (targetIndex >= rowIndex)
                {
                    return;
                }

                // For an unbound grid, the row object is removed and reinserted at the target. The
                // rows in between shift down by one.
                if (grid.DataSource == null)
                {
                    DataGridViewRow row = grid.Rows[rowIndex];
                    grid.Rows.Remove(row);
                    grid.Rows.Insert(targetIndex, row);
                    grid.ClearSelection();
                    grid.Rows[targetIndex].Selected = true;
                    return;
                }

                DataTable table = (DataTable)grid.DataSource;
                // When the table has too few rows to reach targetIndex, one blank row is appended
                // first.
                if (table.Rows.Count < targetIndex + 1)
                {
                    table.Rows.Add(table.NewRow());
                }
                DataRow sourceRow = table.Rows[rowIndex];
                DataRow tempRow = table.NewRow();
                // For a bound table, the source and target rows swap their ItemArrays through a
                // temporary detached row. The rows in between stay where they are.
                tempRow.ItemArray = sourceRow.ItemArray;
                sourceRow.ItemArray = table.Rows[targetIndex].ItemArray;
                table.Rows[targetIndex].ItemArray = tempRow.ItemArray;
                // Refresh redraws the grid from the changed table before the target row is
                // selected.
                grid.Refresh();
                grid.ClearSelection();
                grid.Rows[targetIndex].Selected = true;
            }
            catch
            {
            }
        }
    }
}
