/*
 * Keeps a component tree, a data grid and the model document's selection in step. Tree nodes reach
 * grid rows by node name through componentMap, and reach component entries through FindEntryByKey.
 * componentMap also supplies the grid's search column index. Tree handlers push node state into
 * the matching row, or select rows for a node's children or for every node at the same depth, or
 * select rows by text. SelectComponentInModel builds a selection id from a component and its
 * ancestors and selects it in the model. The status label carries the selected node's image index,
 * and Enter writes an edited value back to the node.
 */
using System.Runtime.CompilerServices;
using Configuration;
using GridColumnTools;
using SolidWorks.Interop.sldworks;
using TreeNodes;

namespace App.Views
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Mirrors a tree selection into the grid: finds the row stored under the node's name,
        /// copies the node's state into it, then selects it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TreeViewAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // While isSyncing is set, selection changes are not pushed back into the grid.
            if (this.isSyncing)
            {
                return;
            }
            System.Windows.Forms.TreeNode treeNode = (System.Windows.Forms.TreeNode)GetSelectedNode(this.treeView);
            if (treeNode == null)
            {
                return;
            }
            // Nodes whose text ends with this resource string are ignored here, even if a row
            // exists under their name.
            if (EndsWithText(GetNodeText(treeNode), GetResourceString(20140)))
            {
                return;
            }
            // componentMap is keyed by node name, so a node with no row under that name ends the
            // handler without changing the grid.
            System.Windows.Forms.DataGridViewRow dgRow = (System.Windows.Forms.DataGridViewRow)GetIndexedValue(this.componentMap, GetNodeName(treeNode));
            if (dgRow == null)
            {
                return;
            }
            // The row takes the node's state first and is only then selected.
            ApplyNodeStateToRow(dgRow, GetNodeState(treeNode));
            SetRowSelected(dgRow, true);
        }

        /// <summary>
        /// Looks up the entry for the selected node by its name and shows that entry's FirstPart
        /// and Label in a message; nodes without an entry do nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SyncSelectedNode(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode treeNode = (System.Windows.Forms.TreeNode)GetSelectedNode(this.treeView);
            if (treeNode == null)
            {
                return;
            }
            ResourceDescriptor entry = this.FindEntryByKey((string)GetNodeName(treeNode));
            if (entry == null)
            {
                return;
            }
            ShowMessage(entry.FirstPart, entry.Label);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectInModelClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode treeNode = (System.Windows.Forms.TreeNode)GetSelectedNode(this.treeView);
            if (treeNode != null)
            {
                // Passing a null row makes SelectComponentInModel take the entry from the node's
                // name instead of from a grid row.
                this.SelectComponentInModel(treeNode, null);
            }
        }

        /// <summary>
        /// Selects a component in the open model, starting from either a tree node or a grid row.
        /// If no model document is open, nothing happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectComponentInModel(System.Windows.Forms.TreeNode node, System.Windows.Forms.DataGridViewRow row)
        {
            if (this.modelDoc == null)
            {
                return;
            }
            ResourceDescriptor entry = null;
            if (node != null)
            {
                entry = this.FindEntryByKey((string)GetNodeName(node));
            }
            else
            {
                // With no node, the entry comes from the grid row. A nested entry (MaxLength above
                // 1) still needs its tree node for the ancestor walk below, so that node is found
                // by key among all tree nodes.
                entry = this.FindEntryForRow(row);
                if (entry != null && entry.MaxLength > 1)
                {
                    TreeNodeHelper helper = new TreeNodeHelper();
                    System.Windows.Forms.TreeNode[] allNodes = (System.Windows.Forms.TreeNode[])GetAllNodes(helper, this.treeView);
                    node = this.FindChildNode((string)entry.Key, allNodes);
                }
            }
            // The entry's Comment holds the component; an entry without one cannot be selected.
            if (entry == null || entry.Comment == null)
            {
                return;
            }
            string selectId = ((IComponent2)entry.Comment).GetSelectByIDString();
            // For nested entries, each ancestor's id is prefixed until a root-level (level 0)
            // parent is reached. Example: a node at level 3 under parents at levels 2 and 1 gives
            // level1Id + sep + level2Id + sep + childId, and the walk stops at the level 0 root.
            if (entry.MaxLength > 1)
            {
                System.Windows.Forms.TreeNode parent = (System.Windows.Forms.TreeNode)GetParentNode(node);
                while (parent != null && GetNodeLevel(parent) != 0)
                {
                    ResourceDescriptor parentEntry = this.FindEntryByKey((string)GetNodeName(parent));
                    // An ancestor with no entry, or with MaxLength 0, ends the walk early, so the
                    // id keeps only the parts gathered so far.
                    if (parentEntry == null || parentEntry.MaxLength == 0)
                    {
                        break;
                    }
                    string parentId = ((IComponent2)parentEntry.Comment).GetSelectByIDString();
                    selectId = (string)ConcatText(parentId, GetResourceString(87832), selectId);
                    parent = (System.Windows.Forms.TreeNode)GetParentNode(parent);
                }
            }
            // Append is false, so a successful call replaces whatever was selected before. A
            // failed call returns false and leaves the view untouched.
            bool selected = ((IModelDoc2)this.modelDoc).Extension.SelectByID2(selectId, (string)GetResourceString(60500), 0.0, 0.0, 0.0, false, 0, null, 0);
            if (!selected)
            {
                return;
            }
            // The view is shown and refreshed only after the selection succeeded.
            ShowModelSelection(this.modelDoc);
            RefreshModelView(this.modelDoc);
            RefreshModelView(this.modelDoc);
            RefreshModelView(this.modelDoc);
            RefreshModelView(this.modelDoc);
            RefreshModelView(this.modelDoc);
        }

        /// <summary>
        /// Despite its name, this removes every descendant of parentNode whose name equals name, at
        /// any depth. Each child's own subtree is handled before the child itself is tested.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FindNodeByName(System.Windows.Forms.TreeNode parentNode, string name)
        {
            System.Windows.Forms.TreeNode treeNode;
            // Enumerating an ArrayList copy of the children lets RemoveTreeNode change the live
            // collection without breaking the loop.
            System.Collections.IEnumerator enumerator = new System.Collections.ArrayList((System.Collections.ICollection)GetChildNodes(parentNode)).GetEnumerator();
            try
            {
                while (MoveToNextItem(enumerator))
                {
                    treeNode = (System.Windows.Forms.TreeNode)GetCurrentItem(enumerator);
                    if (GetItemCount(GetChildNodes(treeNode)) > 0)
                    {
                        // Recursing first means a matching child's descendants are examined even
                        // though the child may be removed right after.
                        FindNodeByName(treeNode, name);
                    }
                    if (TextEquals(GetNodeName(treeNode), name))
                    {
                        // The node is removed from the collection it lives in, its direct parent's
                        // children.
                        RemoveTreeNode(GetChildNodes(parentNode), treeNode);
                    }
                }
            }
            finally
            {
                // The enumerator is disposed even when a removal throws.
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                {
                    DisposeResource(disposable);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEnableUpdates(object sender, System.EventArgs e)
        {
            this.SetUpdatesEnabled(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDisableUpdates(object sender, System.EventArgs e)
        {
            this.SetUpdatesEnabled(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRefreshClick(object sender, System.EventArgs e)
        {
            RefreshTreeView(this.treeView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExpandAllClick2(object sender, System.EventArgs e)
        {
            this.ExpandAllNodes(this.treeView);
        }

        /// <summary>
        /// Shows the selected node's image index in the status label, where OnTreeKeyDown later
        /// reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateStatusLabel(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode treeNode = (System.Windows.Forms.TreeNode)GetSelectedNode(this.treeView);
            if (treeNode == null)
            {
                return;
            }
            SetControlText(this.statusLabel, GetNodeImageIndex(treeNode).ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTreeKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (GetKeyCode(e) != System.Windows.Forms.Keys.Return)
            {
                return;
            }
            System.Windows.Forms.TreeNode treeNode = (System.Windows.Forms.TreeNode)GetSelectedNode(this.treeView);
            if (treeNode == null)
            {
                return;
            }
            // The image index is taken from the status label text, which UpdateStatusLabel fills
            // from the selected node. Pressing Enter applies the edited number to the node; text
            // that is not a number in the short range leaves the node unchanged.
            if (!short.TryParse((string)GetMenuItemText(this.statusLabel), out short imageIndex))
            {
                return;
            }
            SetNodeImageIndex(treeNode, imageIndex);
            SetNodeSelectedImageIndex(treeNode, imageIndex);
            // After the index changes, the tree is rebuilt, focus returns to it and the current
            // index is reset to -1.
            this.RebuildTree(null, null);
            FocusControl(this.treeView);
            this.UpdateCurrentIndex(-1);
        }

        /// <summary>
        /// Selects the grid row for the selected node, but only when IsBandVisible allows it. The
        /// existing grid selection is not cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SyncGridSelection(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode treeNode = (System.Windows.Forms.TreeNode)GetSelectedNode(this.treeView);
            if (treeNode == null)
            {
                return;
            }
            System.Windows.Forms.DataGridViewRow dgRow = (System.Windows.Forms.DataGridViewRow)GetIndexedValue(this.componentMap, GetNodeName(treeNode));
            if (dgRow == null)
            {
                return;
            }
            if (this.IsBandVisible(dgRow))
            {
                SetRowSelected(dgRow, true);
            }
        }

        /// <summary>
        /// Selects rows for the selected node's direct children only; grandchildren are not
        /// visited. Children without a row, or whose band is hidden, are skipped, and earlier
        /// selections stay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectGridRowsForNodes(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode treeNode = (System.Windows.Forms.TreeNode)GetSelectedNode(this.treeView);
            if (treeNode == null)
            {
                return;
            }
            System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetNodeEnumerator(GetChildNodes(treeNode));
            try
            {
                while (MoveToNextItem(enumerator))
                {
                    System.Windows.Forms.TreeNode childNode = (System.Windows.Forms.TreeNode)GetCurrentItem(enumerator);
                    System.Windows.Forms.DataGridViewRow dgRow = (System.Windows.Forms.DataGridViewRow)GetIndexedValue(this.componentMap, GetNodeName(childNode));
                    if (dgRow == null)
                    {
                        continue;
                    }
                    if (!this.IsBandVisible(dgRow))
                    {
                        continue;
                    }
                    SetRowSelected(dgRow, true);
                }
            }
            finally
            {
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                {
                    DisposeResource(disposable);
                }
            }
        }

        /// <summary>
        /// Selects grid rows for every tree node at the same depth as the selected node, where
        /// depth is the number of backslash-separated parts in the full path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildTreeFromPaths(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode treeNode = (System.Windows.Forms.TreeNode)GetSelectedNode(this.treeView);
            if (treeNode == null)
            {
                return;
            }
            object fullPath = GetFullPath(treeNode);
            char[] separators = new char[]
            {
                '\\'
            };
            string[] parts = (string[])SplitText(fullPath, separators);
            // Example: a selected node with full path "Root\Sub\Part" gives depth 3, so every node
            // whose path also has 3 parts gets its row selected.
            int depth = parts.Length;
            // The grid selection is cleared first, so only rows for the chosen depth end up
            // selected.
            ClearGridSelection(this.gridView);
            this.FilterNodesByDepth((System.Windows.Forms.TreeNodeCollection)GetTreeNodes(this.treeView), depth);
        }

        /// <summary>
        /// Walks the whole subtree depth-first and selects the row of every node whose path part
        /// count equals depth. Nodes without a mapped row are passed over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterNodesByDepth(System.Windows.Forms.TreeNodeCollection nodes, int depth)
        {
            System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetNodeEnumerator(nodes);
            try
            {
                while (MoveToNextItem(enumerator))
                {
                    System.Windows.Forms.TreeNode treeNode = (System.Windows.Forms.TreeNode)GetCurrentItem(enumerator);
                    object fullPath = GetFullPath(treeNode);
                    char[] separators = new char[]
                    {
                        '\\'
                    };
                    string[] parts = (string[])SplitText(fullPath, separators);
                    if (parts.Length == depth)
                    {
                        System.Windows.Forms.DataGridViewRow dataGridViewRow = (System.Windows.Forms.DataGridViewRow)GetIndexedValue(this.componentMap, GetNodeName(treeNode));
                        if (dataGridViewRow != null)
                        {
                            SetRowSelected(dataGridViewRow, true);
                        }
                    }
                    // The recursion continues past matching nodes, because deeper nodes can never
                    // have the same part count as their ancestors but still have to be visited.
                    if (GetItemCount(GetChildNodes(treeNode)) > 0)
                    {
                        this.FilterNodesByDepth((System.Windows.Forms.TreeNodeCollection)GetChildNodes(treeNode), depth);
                    }
                }
            }
            finally
            {
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                {
                    DisposeResource(disposable);
                }
            }
        }

        /// <summary>
        /// Replaces the grid selection with exactly the rows whose search column text, after
        /// NormalizeText, contains the resource string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterGridRows(object sender, System.EventArgs e)
        {
            ClearGridSelection(this.gridView);
            System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetEnumeratorFor(GetGridRows(this.gridView));
            try
            {
                while (MoveToNextItem(enumerator))
                {
                    System.Windows.Forms.DataGridViewRow dataGridViewRow = (System.Windows.Forms.DataGridViewRow)GetCurrentItem(enumerator);
                    // The column to search comes from componentMap viewed as a ColumnManager, the
                    // same object that maps node names to rows.
                    string v = GetCellValue(GetCellAt(GetRowCells(dataGridViewRow), ((ColumnManager)this.componentMap).ColumnSearchIndex)).ToString();
                    // IndexOfText returns -1 when the text is absent. Every row is therefore
                    // explicitly selected or deselected.
                    SetRowSelected(dataGridViewRow, !(IndexOfText(NormalizeText(v), GetResourceString(9458)) == -1));
                }
            }
            finally
            {
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                {
                    DisposeResource(disposable);
                }
            }
        }
    }
}
