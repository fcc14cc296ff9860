/*
 * Fills the grid from drawing files found in a chosen folder, using the application object from
 * GetSwApp. It adds one row per file and, for kind 2 and 3 files, one hidden child row per
 * dependency. ApplyRowStyle sets each row's kind and the values of its first three cells.
 * OnGridCellMouseClick then shows or hides a parent's child rows by matching the parent's index
 * column against each child's parent column. Child rows are linked to their parent only through
 * these column values, so the two column keys must stay in step across all three methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
namespace DataExportTool
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Does nothing when no application object is available or the folder in displayColumn does
        /// not exist. If a document is open and the user answers Yes, all documents are closed
        /// before the scan.
        /// </summary>
        void ImportRows()
        {
            string Caption;
            int loopCounter;
            string folderPath;
            List<string> drawingFiles;
            int folderType;
            string configName;
            int rowIndex;
            DataGridViewRow rowMain;
            int fileKind;
            object dependencies;
            string[] arrWords;
            int i;
            string cellText;
            DataGridViewRow rowItem;
            var _with1 = dataGrid;
            if (GetSwApp() == null)
            {
                MessageBox.Show(GetLocalizedString(88308));
                return;
            }
            if (GetSwApp().ActiveDoc != null)
            {
                Caption = GetLocalizedString(88374);
                Caption = String.Format(Caption, Environment.NewLine, Environment.NewLine);
                Caption = Caption + GetLocalizedString(88440);
                if (MessageBox.Show(Caption, GetLocalizedString(3736), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    GetSwApp().CloseAllDocuments(false);
                    for (loopCounter = 0; loopCounter < 3; loopCounter++)
                    {
                        if (GetSwApp().ActiveDoc != null)
                        {
                            MessageBox.Show(GetLocalizedString(88476), GetLocalizedString(88518));
                        }
                    }
                }
            }
            // A missing folder returns silently, with no message, and leaves the grid untouched.
            folderPath = displayColumn.Text;
            if (!Directory.Exists(folderPath))
            {
                return;
            }
            if (!folderPath.EndsWith(GetLocalizedString(2002)))
            {
                folderPath = folderPath + GetLocalizedString(2002);
            }
            drawingFiles = FindDrawingFiles(folderPath);
            if (drawingFiles == null || drawingFiles.Count == 0)
            {
                MessageBox.Show(GetLocalizedString(88538));
                return;
            }
            // The click handler stays detached while rows are cleared and rebuilt, and is attached
            // again only after the last row is added.
            _with1.CellContentClick -= new DataGridViewCellEventHandler(HandleCellContentClick);
            _with1.CellContentClick -= new DataGridViewCellEventHandler(HandleCellContentClick);
            folderType = 1;
            // The search folder is set to the scanned folder only for the dependency lookups below
            // and is cleared again after the loop.
            GetSwApp().SetSearchFolders(folderType, folderPath);
            _with1.Rows.Clear();
            foreach (var filePath in drawingFiles)
            {
                configName = GetDisplayName(folderPath, filePath, false, columnSource.Checked);
                rowIndex = _with1.Rows.Add();
                rowMain = _with1.Rows[rowIndex];
                // The stored row index becomes the group key that child rows copy into their
                // parent column. The grid is cleared first, so this value equals the row's
                // position.
                rowMain.Cells[GetLocalizedString(87566)].Value = rowIndex;
                rowMain.Cells[GetLocalizedString(66784)].Value = filePath;
                rowMain.Cells[GetLocalizedString(87510)].Value = configName;
                rowMain.Cells[GetLocalizedString(87548)].Value = configName;
                // Files matching neither suffix stay kind 1. Kind 1 rows get no Tag from
                // ApplyRowStyle and no dependency rows, so they cannot be expanded.
                fileKind = 1;
                if (filePath.ToLower().EndsWith(GetLocalizedString(3226)))
                {
                    fileKind = 2;
                }
                else if (filePath.ToLower().EndsWith(GetLocalizedString(3244)))
                {
                    fileKind = 3;
                }
                ApplyRowStyle(rowMain, fileKind, filePath);
                if (fileKind == 1)
                {
                    continue;
                }
                dependencies = GetSwApp().GetDocumentDependencies2(filePath, true, true, false);
                if (dependencies == null)
                {
                    continue;
                }
                // The result is read as a flat array of pairs: even slots feed the display name
                // and odd slots hold the path. For example, four entries produce two child rows.
                arrWords = (string[])dependencies;
                for (i = 0; i < arrWords.Length; i += 2)
                {
                    cellText = arrWords[i + 1].Trim();
                    configName = GetDisplayName(folderPath, arrWords[i], false, columnSource.Checked);
                    rowIndex = _with1.Rows.Add();
                    rowItem = _with1.Rows[rowIndex];
                    // Each child row is hidden, marked kind 4, and carries its parent's index, so
                    // OnGridCellMouseClick can reveal it later.
                    rowItem.DefaultCellStyle = (DataGridViewCellStyle)dragSource;
                    rowItem.Cells[GetLocalizedString(87566)].Value = rowItem.Index;
                    rowItem.Cells[GetLocalizedString(87574)].Value = rowMain.Index;
                    rowItem.Cells[GetLocalizedString(66784)].Value = cellText;
                    rowItem.Cells[GetLocalizedString(87510)].Value = configName;
                    rowItem.Cells[GetLocalizedString(87548)].Value = configName;
                    rowItem.Visible = false;
                    ApplyRowStyle(rowItem, 4, cellText);
                    // A dependency whose path does not start with the scanned folder (ignoring
                    // case) is made read-only and greyed. Its kind cell, already set to "4" by
                    // ApplyRowStyle, is then overwritten.
                    if (!cellText.ToLower().StartsWith(folderPath.ToLower()))
                    {
                        rowItem.ReadOnly = true;
                        rowItem.Cells[GetLocalizedString(66924)].Value = GetLocalizedString(88570);
                        rowItem.Cells[GetLocalizedString(66924)].Style = (DataGridViewCellStyle)grayCellStyle;
                        rowItem.Cells[GetLocalizedString(87548)].Style = (DataGridViewCellStyle)grayCellStyle;
                        rowItem.Cells[GetLocalizedString(66772)].Value = GetLocalizedString(14024);
                    }
                }
            }
            GetSwApp().SetSearchFolders(folderType, "");
            _with1.CellContentClick += new DataGridViewCellEventHandler(HandleCellContentClick);
            // Called with null arguments to update selection-dependent state once the grid is
            // rebuilt.
            OnSelectionChanged(null, null);
        }
        /// <summary>
        /// Writes kind as text into the kind column, then sets the first three cells from the
        /// matching style fields. For kinds outside 1 to 5, only the kind column is written.
        /// </summary>
        void ApplyRowStyle(DataGridViewRow row, int kind, String filePath)
        {
            row.Cells[GetLocalizedString(66772)].Value = kind.ToString();
            switch (kind)
            {
                case 1:
                    {
                        row.Cells[0].Value = alignLeftStyle;
                        row.Cells[1].Value = centerStyle;
                        row.Cells[2].Value = alignLeftStyle;
                        break;
                    }

                case 2:
                    {
                        row.Cells[0].Value = activeFilter;
                        row.Cells[1].Value = alignRightStyle;
                        row.Cells[2].Value = alignLeftStyle;
                        // Only kinds 2 and 3 get a Tag on the first cell. OnGridCellMouseClick
                        // ignores rows without one, so these are the only expandable rows.
                        row.Cells[0].Tag = GetLocalizedString(11034);
                        break;
                    }

                case 3:
                    {
                        row.Cells[0].Value = activeFilter;
                        row.Cells[1].Value = auxStyle;
                        row.Cells[2].Value = alignLeftStyle;
                        row.Cells[0].Tag = GetLocalizedString(11034);
                        break;
                    }

                case 4:
                case 5:
                    {
                        row.Cells[0].Value = alignLeftStyle;
                        row.Cells[1].Value = alignLeftStyle;
                        row.Cells[2].Value = centerStyle;
                        // Uses the same suffix test that marks a file as kind 2 in ImportRows.
                        if (filePath.ToLower().EndsWith(GetLocalizedString(3226)))
                        {
                            row.Cells[2].Value = alignRightStyle;
                        }
                        break;
                    }

                default:
                    {
                        break;
                    }

            }

            // For kinds 1 and 2, a non-empty result from GetSiblingFile overrides the third cell set
            // by the switch above.
            if (kind == 1 || kind == 2)
            {
                if (GetSiblingFile(filePath).Length > 0)
                {
                    row.Cells[2].Value = auxStyle;
                }
            }
        }
        /// <summary>
        /// Handles only clicks in column 0 of a data row whose first cell has a Tag.
        /// </summary>
        void OnGridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewRow item;
            int index;
            bool isExpanded;
            string groupKey;
            string propValue;
            var _with7 = dataGrid;
            if (e.ColumnIndex != 0)
            {
                return;
            }
            if (e.RowIndex == -1)
            {
                return;
            }
            item = _with7.Rows[e.RowIndex];
            if (item.Cells[0].Tag == null)
            {
                return;
            }
            // The row counts as expanded only when the Tag equals this localized string. The new
            // state is stored as lowercase "true" or "false".
            isExpanded = item.Cells[0].Tag.ToString() == GetLocalizedString(11004);
            isExpanded = !isExpanded;
            item.Cells[0].Tag = isExpanded.ToString().ToLower();
            if (isExpanded)
            {
                item.Cells[0].Value = highlightStyle;
            }
            else
            {
                item.Cells[0].Value = activeFilter;
            }
            // Every later row whose parent column matches this key is shown or hidden. The scan
            // runs to the end of the grid rather than stopping after the last child. For example,
            // clicking the row with index 3 toggles every row whose parent column holds "3".
            groupKey = item.Cells[GetLocalizedString(87566)].Value.ToString();
            for (index = e.RowIndex + 1; index < _with7.Rows.Count; index++)
            {
                item = _with7.Rows[index];
                if (item.Cells[GetLocalizedString(87574)].Value != null)
                {
                    propValue = item.Cells[GetLocalizedString(87574)].Value.ToString();
                    if (propValue == groupKey)
                    {
                        item.Visible = isExpanded;
                    }
                }
            }
            _with7.Refresh();
        }
    }
}
