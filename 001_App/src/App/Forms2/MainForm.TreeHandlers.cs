/*
 * Event handlers that tie the form's tree view to its data grid. Most read the tree's selected
 * node, turn it into a key with GetNodeKey, and use GetNamedValue to look up the matching grid row
 * in rowMap, which they then select or show. Other handlers select rows by a test applied to every
 * grid row, expand or collapse the tree, or edit a node's image index through the Value298 tool
 * strip item. Handlers that call ClearSelection first replace the grid selection, while the others
 * add to it.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Config;

using DataGridColumns;

namespace App.Forms2
{
    
    internal partial class MainForm : Form
	{

        /// <summary>
        /// Looks up the selected node's key with FindEntry and passes that entry's Name and Value
        /// to ComputeValue. It does nothing when no node is selected or no entry matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowSelectedPage (object sender, EventArgs e)
		{
			RecordParser entry;
			TreeNode treeNode;
			treeNode = ((TreeView)this.treeView).SelectedNode;
			if (treeNode == null)
			{
				return;
			}
			entry = this.FindEntry ((string)GetNodeKey (treeNode));
			if (entry == null)
			{
				return;
			}
			ComputeValue (entry.Name, entry.Value);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RemoveMatchingNodes (TreeNode parent, string key)
		{
			// Iterates over an ArrayList copy of the children, because removing from parent.Nodes
			// while enumerating it directly would break the enumeration. Each child's subtree is
			// searched before the child itself is tested, so matches at any depth are removed, and
			// a removed node's matching descendants are pruned first.
			foreach (TreeNode treeNode in new ArrayList (parent.Nodes))
			{
				if (treeNode.Nodes.Count > 0)
				{
					this.RemoveMatchingNodes (treeNode, key);
				}
				if (!AreStringsEqual (GetNodeKey (treeNode), key))
				{
					continue;
				}
				parent.Nodes.Remove (treeNode);
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void EnableControls (object sender, EventArgs e)
		{
			this.SetEditingEnabled (true);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DisableControls (object sender, EventArgs e)
		{
			this.SetEditingEnabled (false);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ExpandTreeNodes (object sender, EventArgs e)
		{
			((TreeView)this.treeView).ExpandAll ();
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CollapseTreeNodes (object sender, EventArgs e)
		{
			((TreeView)this.treeView).CollapseAll ();
		}

        /// <summary>
        /// Copies the selected node's image index into Value298's text, where HandleEnterKey later
        /// reads it back as the new index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowSelectedRowValue (object sender, EventArgs e)
		{
			TreeNode treeNode = ((TreeView)this.treeView).SelectedNode;
			if (treeNode == null)
			{
				return;
			}
			((ToolStripItem)this.Value298).Text = treeNode.ImageIndex.ToString ();
		}

        /// <summary>
        /// Applies the number typed into Value298 as the selected node's image index, but only when
        /// the Return key is pressed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HandleEnterKey (object sender, KeyEventArgs e)
		{
			TreeNode treeNode;
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			treeNode = ((TreeView)this.treeView).SelectedNode;
			if (treeNode == null)
			{
				return;
			}
			// Text that is not a number or is outside the short range (for example "40000") leaves
			// the node unchanged.
			if (!short.TryParse (((ToolStripItem)this.Value298).Text, out short imageIndex))
			{
				return;
			}
			// Both indexes are set so the node shows the same image whether or not it is selected.
			treeNode.ImageIndex = imageIndex;
			treeNode.SelectedImageIndex = imageIndex;
			// After the change, item counts are reset, the tree is redrawn with the new image, and
			// SetSelectedIndex is called with -1.
			this.ResetItemCounts (null, null);
			((Control)this.treeView).Refresh ();
			this.SetSelectedIndex (-1);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SelectRowsForNode (object sender, EventArgs e)
		{
			TreeNode treeNode = ((TreeView)this.treeView).SelectedNode;
			if (treeNode == null)
			{
				return;
			}
			DataGridViewRow dataGridViewRow = (DataGridViewRow)GetNamedValue (this.rowMap, GetNodeKey (treeNode));
			if (dataGridViewRow == null)
			{
				return;
			}
			// A row is selected only if it is visible, so a row hidden by ApplyNodeRowSelection
			// stays unselected.
			if (dataGridViewRow.Visible)
			{
				dataGridViewRow.Selected = true;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SelectRowsRecursively (object sender, EventArgs e)
		{
			TreeNode treeNode = ((TreeView)this.treeView).SelectedNode;
			if (treeNode == null)
			{
				return;
			}
			// Only the direct children of the selected node are visited, not deeper descendants.
			// Children with no row in rowMap and children whose row is hidden are skipped.
			foreach (TreeNode treeNode2 in treeNode.Nodes)
			{
				DataGridViewRow dataGridViewRow = (DataGridViewRow)GetNamedValue (this.rowMap, GetNodeKey (treeNode2));
				if (dataGridViewRow == null)
				{
					continue;
				}
				if (!dataGridViewRow.Visible)
				{
					continue;
				}
				dataGridViewRow.Selected = true;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowNodePathParts (object sender, EventArgs e)
		{
			TreeNode treeNode;
			treeNode = ((TreeView)this.treeView).SelectedNode;
			if (treeNode == null)
			{
				return;
			}
			// FullPath joins the texts of the node's ancestors with the tree's path separator, so
			// the number of parts is the node's depth. For example, "Root\A\B" splits into 3
			// parts.
			string[] pathParts = treeNode.FullPath.Split (new char[]
			{
				'\\'
			});
			int depth = pathParts.Length;
			((DataGridView)this.gridView).ClearSelection ();
			this.SelectRowsAtDepth (((TreeView)this.treeView).Nodes, depth);
		}

        /// <summary>
        /// Walks every node in the tree recursively and selects the row of each node whose path has
        /// exactly depth parts. With depth 2, every child of a root node is selected. Row
        /// visibility is not checked here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SelectRowsAtDepth (TreeNodeCollection nodes, int depth)
		{
			DataGridViewRow dataGridViewRow = null;
			foreach (TreeNode treeNode in nodes)
			{
				string[] pathParts = treeNode.FullPath.Split (new char[]
				{
					'\\'
				});
				if (pathParts.Length == depth)
				{
					dataGridViewRow = (DataGridViewRow)GetNamedValue (this.rowMap, GetNodeKey (treeNode));
					if (dataGridViewRow != null)
					{
						dataGridViewRow.Selected = true;
					}
				}
				if (treeNode.Nodes.Count > 0)
				{
					this.SelectRowsAtDepth (treeNode.Nodes, depth);
				}
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateRowVisibility (object sender, EventArgs e)
		{
			string name;
			((DataGridView)this.gridView).ClearSelection ();
			foreach (DataGridViewRow dataGridViewRow in ((DataGridView)this.gridView).Rows)
			{
				// The row's name is read from the column at the nameIndex of rowMap, seen as a
				// ColumnBuilder. It is lowercased and the row is selected if it contains localized
				// string 19726.
				name = dataGridViewRow.Cells [((ColumnBuilder)this.rowMap).nameIndex].Value.ToString ();
				dataGridViewRow.Selected = name.ToLower ().IndexOf (this.GetLocalizedString (19726)) != -1;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SelectRowsByStatus (object sender, EventArgs e)
		{
			RecordParser entry;
			((DataGridView)this.gridView).ClearSelection ();
			foreach (DataGridViewRow dataGridViewRow in ((DataGridView)this.gridView).Rows)
			{
				entry = this.GetEntryForRow (dataGridViewRow);
				// Selects exactly the rows whose entry has Level 2. Visibility is not checked.
				dataGridViewRow.Selected = entry.Level == 2;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SelectRowsByFlag (object sender, EventArgs e)
		{
			RecordParser entry;
			((DataGridView)this.gridView).ClearSelection ();
			foreach (DataGridViewRow dataGridViewRow in ((DataGridView)this.gridView).Rows)
			{
				entry = this.GetEntryForRow (dataGridViewRow);
				// Same as the Level 2 handler, but selects rows whose entry has Level 3.
				dataGridViewRow.Selected = entry.Level == 3;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SelectAllRows (object sender, EventArgs e)
		{
			// Adds every visible row to the selection without clearing the selection first.
			foreach (DataGridViewRow dataGridViewRow in ((DataGridView)this.gridView).Rows)
			{
				if (!dataGridViewRow.Visible)
				{
					continue;
				}
				dataGridViewRow.Selected = true;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResetGridRows (object sender, EventArgs e)
		{
			((DataGridView)this.gridView).ClearSelection ();
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyNodeRowSelection (object sender, EventArgs e)
		{
			TreeNode treeNode = ((TreeView)this.treeView).SelectedNode;
			if (treeNode == null)
			{
				return;
			}
			// Hides every row, then shows again only the rows of the selected node's direct
			// children. The selected node's own row and all deeper descendants stay hidden, and
			// children with no row in rowMap are skipped.
			foreach (DataGridViewRow dataGridViewRow in ((DataGridView)this.gridView).Rows)
			{
				dataGridViewRow.Visible = false;
			}
			DataGridViewRow dataGridViewRow2;
			foreach (TreeNode treeNode2 in treeNode.Nodes)
			{
				dataGridViewRow2 = (DataGridViewRow)GetNamedValue (this.rowMap, GetNodeKey (treeNode2));
				if (dataGridViewRow2 == null)
				{
					continue;
				}
				dataGridViewRow2.Visible = true;
			}
		}
    }
}
