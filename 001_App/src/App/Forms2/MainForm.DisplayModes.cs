/*
 * Event handlers for the main form that switch grid columns and rows on or off, set a start index,
 * write tree-based numbers into grid cells and keep the tree's selection in step with the grid.
 * Tree nodes are matched to grid rows by looking up each node's key in rowMap. Several handlers
 * then call OpenDropDown on a tool strip item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using App.GridHelpers;
using Config;
using DataGridColumns;
using Runtime;

namespace App.Forms2 {
    internal partial class MainForm : Form {
        void ToggleCompactColumns(object sender, EventArgs e) {
            GridHelper helper = new GridHelper();
            // When the menu item is checked, every column except the name column is shown.
            // Otherwise a column stays visible only if the value from FindColumnIndexByName is
            // below 90, so 40 keeps it and 120 hides it. The name column is never changed here.
            if (IsMenuItemChecked(Value327)) {
                foreach (DataGridViewColumn column in (IEnumerable)GetGridColumns(gridView)) {
                    if (column.Index == ((ColumnBuilder)rowMap).nameIndex) continue;
                    column.Visible = true;
                }
            } else {
                foreach (DataGridViewColumn column in (IEnumerable)GetGridColumns(gridView)) {
                    if (column.Index == ((ColumnBuilder)rowMap).nameIndex) continue;
                    int width = FindColumnIndexByName(helper, gridView, GetColumnName(column));
                    column.Visible = width < 90;
                }
            }
            // The check state is flipped only after the columns are updated, because both branches
            // above read the old state.
            SetMenuItemChecked(Value327, !IsMenuItemChecked(Value327));
            OpenDropDown(Value272);
        }

        void ApplyModeTwo(object sender, EventArgs e) {
            SetStartIndex(2);
        }

        void ApplyModeOne(object sender, EventArgs e) {
            SetStartIndex(1);
        }

        void ApplyModeThree(object sender, EventArgs e) {
            SetStartIndex(3);
        }

        void ShowAllRows2(object sender, EventArgs e) {
            foreach (DataGridViewRow row in (IEnumerable)GetGridRows(gridView)) {
                row.Visible = true;
            }
            OpenDropDown(Value272);
            SetToolStripText(Value272, ResolveProperty(GetToolStripItemText(Value272), GetLocalizedString(2652)));
        }

        void HandleEnterKey2(object sender, KeyEventArgs e) {
            if (e.KeyCode != Keys.Return) return;
            // Whether sender is null is passed on to InsertRowValue and also decides whether the
            // second drop-down opens.
            bool hasSender = !(sender == null);
            InsertRowValue(gridView, 0, GetToolStripItemText(Value422), hasSender);
            if (hasSender) {
                OpenDropDown(Value276);
            }
        }

        /// <summary>
        /// Numbers the tree depth first. With an empty prefix and "." as separator, the children
        /// become "1", "2" and the first child's children become "1.1", "1.2". Each number is
        /// written to the row's stateCode cell.
        /// </summary>
        void CollectNodeIds(TreeNode node, string prefix, ref List<int> ids, string separator) {
            int index = 1;
            foreach (TreeNode child in node.Nodes) {
                string number = prefix + index.ToString();
                DataGridViewRow row = (DataGridViewRow)GetNamedValue(rowMap, GetNodeKey(child));
                // A row already in ids keeps the number from its first visit. Rows that are
                // missing or hidden get no number, but index still counts them, so numbers can
                // skip.
                if (row != null && row.Visible && !ids.Contains(row.Index)) {
                    ids.Add(row.Index);
                    row.Cells[((ColumnBuilder)rowMap).stateCode].Value = number;
                }
                // The walk always goes into the children, even when this node's row was skipped.
                CollectNodeIds(child, number + separator, ref ids, separator);
                index++;
            }
        }

        void DisableEditing(object sender, EventArgs e) { SetEditingEnabled(false); }

        TreeNode FindNodeByText(string text, TreeNode[] nodes) {
            // Both sides are lower-cased, so the match ignores case. Only the given array is
            // searched, not child nodes, and null means nothing matched.
            text = text.ToLower();
            foreach (TreeNode node in nodes) {
                if (text == ((string)GetNodeKey(node)).ToLower()) return node;
            }
            return null;
        }

        void ResetItemCounts(object sender, EventArgs e) {
            if (Items == null) return;
            // Sets Version to 0 on every item before the node texts and items are refreshed.
            foreach (RecordParser item in Items) {
                item.Version = 0;
            }

            RefreshNodeTexts((TreeNodeCollection)GetTreeNodes(treeView));
            RefreshItems(null, null);
        }

        void MapColumnRows(DataGridViewColumn column) {
            int columnIndex = column.Index;
            // The suffix is the column name from position 1 onward, and it is added to each row's
            // file name after cutting at the last '.'.
            string suffix = (string)GetSubstring(GetColumnName(column), 1);
            foreach (DataGridViewRow row in (IEnumerable)GetGridRows(gridView)) {
                if (row == null) continue;
                // Only the part before the first '∴' is used as the file name.
                string[] parts = row.Cells[GetLocalizedString(4116)].Value.ToString().Split('∴');
                string baseName = parts[0];
                string path = TruncateAt(baseName, baseName.LastIndexOf('.')) + suffix;
                // Rows whose file does not exist keep their old value, so this never clears a
                // cell.
                if (!File.Exists(path)) continue;
                row.Cells[columnIndex].Value = GetLocalizedString(59416);
            }
        }

        void SelectNodeAtMouse(object sender, MouseEventArgs e) {
            TreeNode node = (TreeNode)HitTestNode(treeView, e.X, e.Y);
            SetSelectedNode(treeView, node);
        }

        void UpdateIndentation(object sender, EventArgs e) {
            // The padding follows the tree's width. A 300-wide tree gives an offset of 74 and a
            // left padding of 124.
            int offset = GetControlWidth(treeView) - 226;
            SetToolItemPadding(Value279, new Padding(50 + offset, 0, 4, 0));
            RefreshControl(Value258);
        }

        void OnTreeNodeSelected(object sender, TreeViewEventArgs e) {
            if (IsBusy) return;
            TreeNode node = (TreeNode)GetSelectedNode(treeView);
            if (node == null) return;
            // Nodes whose text ends with this localized string are ignored, as are selections made
            // while IsBusy is set.
            if (node.Text.EndsWith(GetLocalizedString(2712))) return;

            DataGridViewRow row = (DataGridViewRow)GetNamedValue(rowMap, GetNodeKey(node));
            if (row != null) {
                // The row's visibility follows the node's check box, and the row is also selected.
                row.Visible = node.Checked;
                row.Selected = true;
            }
        }
    }
}
