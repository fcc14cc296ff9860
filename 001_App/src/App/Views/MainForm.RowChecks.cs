/*
 * Event handlers that set which grid rows are selected or visible, mostly based on the tree view's
 * selected node, and that react to grid cell clicks. Each filtering handler first hides every row,
 * then shows the rows that componentMap returns for chosen tree nodes, looked up by node Name.
 * Selection handlers compare each row's descriptor State from FindEntryForRow against one value.
 * Cell clicks do nothing while isSyncing is set, and in read-only mode they go through
 * ProcessColumn, ProcessCell and ReportErrorCode instead of marking the cell.
 */
using System;
using System.Windows.Forms;
using App.State;
using Configuration;
using GridColumnTools;
using GridStyling;

namespace App.Views {
    internal partial class MainForm : Form {
        private void SetRowsChecked(object sender, EventArgs args) {
            gridView.Refresh();
            // Every row, hidden or shown, is reassigned, so rows whose State is anything other
            // than Checked end up deselected.
            foreach (DataGridViewRow row in gridView.Rows) {
                ResourceDescriptor entry = FindEntryForRow(row);
                row.Selected = entry.State == ResourceState.Checked;
            }
        }
        private void SetRowsUnchecked(object sender, EventArgs args) {
            gridView.Refresh();
            foreach (DataGridViewRow row in gridView.Rows) {
                ResourceDescriptor entry = FindEntryForRow(row);
                row.Selected = entry.State == ResourceState.Unchecked;
            }
        }
        private void CheckAllRows(object sender, EventArgs args) {
            foreach (DataGridViewRow row in gridView.Rows) {
                // Hidden rows are skipped, so after a tree filter only the shown rows are
                // selected; selected rows are never cleared here.
                if (row.Visible) {
                    row.Selected = true;
                }
            }
        }
        private void RefreshGrid(object sender, EventArgs args) {
            gridView.Refresh();
        }
        private void UncheckTreeRows(object sender, EventArgs args) {
            TreeNode node = treeView.SelectedNode;
            if (node != null) {
                // Only the direct children of the selected node get their rows shown, not the node
                // itself or deeper descendants, unlike ResetSelection.
                foreach (DataGridViewRow row in gridView.Rows) {
                    row.Visible = false;
                }
                foreach (TreeNode child in node.Nodes) {
                    DataGridViewRow childRow = componentMap[child.Name];
                    if (childRow != null) {
                        childRow.Visible = true;
                    }
                }
            }
        }
        private void ResetSelection(object sender, EventArgs args) {
            TreeNode node = treeView.SelectedNode;
            if (node != null) {
                foreach (DataGridViewRow row in gridView.Rows) {
                    row.Visible = false;
                }
                // Shows the selected node's own row plus the rows of all its descendants, at any
                // depth.
                SyncRowsFromTree(node);
            }
        }
        private void SyncRowsFromTree(TreeNode node) {
            DataGridViewRow row;
            row = componentMap[node.Name];
            if (row != null) {
                row.Visible = true;
            }
            foreach (TreeNode child in node.Nodes) {
                DataGridViewRow childRow = componentMap[child.Name];
                if (childRow != null) {
                    childRow.Visible = true;
                }
                // Recursing re-shows the child's row, which is harmless, and then continues into
                // its subtree.
                if (child.Nodes.Count > 0) {
                    SyncRowsFromTree(child);
                }
            }
        }
        private void LoadTreePaths(object sender, EventArgs args) {
            if (treeView.SelectedNode != null) {
                // A FullPath of Root\A\B splits into 3 parts, so rows for every node three levels
                // deep anywhere in the tree are shown, not just the selected node's siblings; node
                // text that contains a backslash adds to the count.
                string[] parts = treeView.SelectedNode.FullPath.Split('\\');
                foreach (DataGridViewRow row in gridView.Rows) {
                    row.Visible = false;
                }
                // The walk starts at the root collection, so the whole tree is searched.
                CheckRowsAtDepth(treeView.Nodes, parts.Length);
            }
        }
        private void CheckRowsAtDepth(TreeNodeCollection nodes, int depth) {
            string[] parts;
            DataGridViewRow row;
            foreach (TreeNode node in nodes) {
                parts = node.FullPath.Split('\\');
                if (parts.Length == depth) {
                    row = componentMap[node.Name];
                    if (row != null) {
                        row.Visible = true;
                    }
                }
                if (node.Nodes.Count > 0) {
                    CheckRowsAtDepth(node.Nodes, depth);
                }
            }
        }
        private void UncheckAllRows(object sender, EventArgs args) {
            foreach (DataGridViewRow row in gridView.Rows) {
                row.Visible = true;
            }
        }
        private void OnGridCellClick(object sender, DataGridViewCellEventArgs args) {
            string columnName;
            if (isSyncing) {
                return;
            }
            // An index of -1 means a header cell was clicked, which has no row cell to mark.
            if (args.RowIndex == -1 || args.ColumnIndex == -1) {
                return;
            }
            columnName = gridView.Columns[args.ColumnIndex].Name;
            // Columns whose name is a key in componentMap are never marked by a click.
            if (componentMap.ContainsKey(columnName)) {
                return;
            }
            DataGridViewCell cell = gridView.Rows[args.RowIndex].Cells[args.ColumnIndex];
            if (AppState.IsReadOnlyMode) {
                Miscellaneous.ShowWindow(true, 30);
                ProcessColumn(columnName);
                ProcessCell(cell);
                ReportErrorCode(2);
                return;
            }
            // The cast requires componentMap to be a ColumnManager whose StyleProvider is a
            // GridCellStyles; otherwise the cast throws here.
            cell.Style = ((GridCellStyles)((ColumnManager)componentMap).StyleProvider).WarningStyle;
            componentMap.TrackCell(cell);
            lockCheck.Checked = true;
            // Drops the first character of the label each time a cell is marked, so the label gets
            // shorter with every click until it is empty.
            if (lockCheck.Text.Length > 0) {
                lockCheck.Text = lockCheck.Text.Substring(1);
            }
        }
        private void OnColumnSortChanged(object sender, DataGridViewColumnEventArgs args) {
        }
        /// <summary>
        /// When attached to DataError, an empty handler keeps DataGridView from showing its default
        /// error dialog.
        /// </summary>
        private void OnGridDataError(object sender, DataGridViewDataErrorEventArgs args) {
        }
    }
}
