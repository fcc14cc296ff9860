/*
 * Keeps a tree view and the CurrentFilePath text box in step. Saving a node, by click, Enter or
 * Ctrl+Enter, either selects a line equal to its text or appends the text as a new line.
 * PopulateEntries then widens the box to fit and may respace its lines. Other handlers add,
 * delete, rename and expand nodes, with Ctrl-key shortcuts routed from OnTreeKeyDown. Label
 * editing is switched on just before BeginEdit and off again when an edit ends.
 */
using System;
using System.Windows.Forms;
namespace TreeEditor
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Puts each line in the auto-sized titleLabel and refreshes it to measure it, so the box
		/// ends as wide as the widest line plus 10 pixels, but never narrower than countBox.
		/// </summary>
		private void PopulateEntries()
		{
			titleLabel.AutoSize = true;
			titleLabel.Font = CurrentFilePath.Font;
			int width = countBox.Width;
			string[] lines = CurrentFilePath.Lines;
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i];
				titleLabel.Text = line;
				titleLabel.Refresh();
				width = Math.Max(width, titleLabel.Width + 10);
			}
			CurrentFilePath.Width = width;
			// The order of the replacements matters: "a" plus three newlines plus "b" becomes "a",
			// one newline, "b", and then "a", two newlines, "b".
			if (checkBox.Checked)
			{
				string newLine = Environment.NewLine;
				CurrentFilePath.Text = CurrentFilePath.Text.Replace(newLine + newLine + newLine, newLine);
				CurrentFilePath.Text = CurrentFilePath.Text.Replace(newLine + newLine, newLine);
				CurrentFilePath.Text = CurrentFilePath.Text.Replace(newLine, newLine + newLine);
			}
		}

		private void OnRefreshClicked(object sender, EventArgs e)
		{
			PopulateEntries();
			CurrentFilePath.Width = Math.Max(CurrentFilePath.Width, countBox.Width);
		}

		private void SelectNodeAtMouse(object sender, MouseEventArgs e)
		{
			// GetNodeAt returns null over empty space, which clears the selection.
			TreeNode node = treeView.GetNodeAt(e.X, e.Y);
			treeView.SelectedNode = node;
		}

		private void OnNodeLabelEdited(object sender, NodeLabelEditEventArgs e)
		{
			// Editing is switched off after each edit, so a label can only be edited again through
			// ToggleLabelEdit or AddNewNode.
			treeView.LabelEdit = false;
			string label = e.Label;
			string oldText = e.Node.Text;
			if (label == oldText)
				return;
			// e.Label is null when the edit is cancelled, and a null or empty label leaves Text
			// and Name unchanged.
			if (label != null && label.Length > 0)
			{
				e.Node.Text = e.Node.Name = label;
			}
		}

		private void HandleNodeMouseClick(object sender, MouseEventArgs e)
		{
			TreeNode node = treeView.GetNodeAt(e.X, e.Y);
			if (node == null)
				return;
			// Only leaf nodes are saved on click.
			if (node.Nodes.Count != 0)
				return;
			SaveNode(node);
		}

		private void OnTreeKeyDown(object sender, KeyEventArgs e)
		{
			TreeNode node = treeView.SelectedNode;
			if (node == null)
				return;
			// Modifiers must equal Control alone; with any other modifier set, Enter is handled as
			// a plain save.
			if (e.Modifiers == Keys.Control)
			{
				if (e.KeyCode == Keys.Delete)
				{
					DeleteSelectedNode(null, null);
					return;
				}
				if (e.KeyCode == Keys.Left)
				{
					PromoteNode(null, null);
					return;
				}
				if (e.KeyCode == Keys.Right)
				{
					OutdentNode(null, null);
					return;
				}
				if (e.KeyCode == Keys.Up)
				{
					MoveNodeUp(null, null);
					return;
				}
				if (e.KeyCode == Keys.Down)
				{
					MoveNodeDown(null, null);
					return;
				}
				if (e.KeyCode == Keys.Return)
				{
					ClearChildNodes(null, null);
				}
			}
			else if (e.KeyCode == Keys.Return)
			{
				SaveSelectedNode(null, null);
			}
		}

		private void SaveSelectedNode(object sender, EventArgs e)
		{
			TreeNode node = treeView.SelectedNode;
			if (node != null)
				SaveNode(node);
		}

		/// <summary>
		/// A leaf saves itself. Otherwise each direct child is saved in order and the node is
		/// expanded; grandchildren are not visited.
		/// </summary>
		private void ClearChildNodes(object sender, EventArgs e)
		{
			TreeNode node = treeView.SelectedNode;
			if (node == null)
				return;
			if (node.Nodes.Count <= 0)
			{
				SaveNode(node);
				return;
			}
			foreach (TreeNode child in node.Nodes)
			{
				SaveNode(child);
			}
			node.Expand();
		}

		private void SaveNode(TreeNode node)
		{
			bool found = false;
			string[] lines = CurrentFilePath.Lines;
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i];
				if (line == node.Text)
				{
					CurrentFilePath.Select(CurrentFilePath.Text.IndexOf(line), line.Length);
					found = true;
					break;
				}
			}
			if (!found)
			{
				string text = node.Text;
				// A line break is added only when the box is non-empty and its last line is
				// unterminated, so an empty box gets the text with no leading break.
				if (CurrentFilePath.Text.Length > 0 && !CurrentFilePath.Text.EndsWith(Environment.NewLine))
				{
					CurrentFilePath.Text = CurrentFilePath.Text + Environment.NewLine;
				}
				CurrentFilePath.Text = CurrentFilePath.Text + text;
				// LastIndexOf picks the copy just appended rather than an earlier match.
				CurrentFilePath.Select(CurrentFilePath.Text.LastIndexOf(text), text.Length);
			}
			PopulateEntries();
		}

		private void ToggleLabelEdit(object sender, EventArgs e)
		{
			TreeNode node = treeView.SelectedNode;
			if (node == null)
				return;
			treeView.LabelEdit = true;
			node.BeginEdit();
		}

		private void DeleteSelectedNode(object sender, EventArgs e)
		{
			TreeNode node = treeView.SelectedNode;
			if (node == null)
				return;
			// Child nodes are removed without asking. Only a root node prompts, showing its text
			// and child count, and it is removed on Yes.
			if (node.Parent != null)
			{
				node.Parent.Nodes.Remove(node);
				return;
			}
			string[] parts = new string[5];
			parts[0] = "";
			parts[1] = node.Text;
			parts[2] = "";
			parts[3] = node.Nodes.Count.ToString();
			parts[4] = "";
			if (MessageBox.Show(string.Concat(parts), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				treeView.Nodes.Remove(node);
			}
		}

		private void AddNewNode(object sender, EventArgs e)
		{
			TreeNode selected = treeView.SelectedNode;
			// New nodes use image index 1; a parent switches to index 0 once it has a child.
			TreeNode newNode = new TreeNode("", 1, 1);
			if (selected != null)
			{
				selected.Nodes.Add(newNode);
				selected.ImageIndex = selected.SelectedImageIndex = 0;
				// The label is the sibling count after adding, so a third child is labelled "3";
				// root nodes are counted the same way.
				newNode.Text = newNode.Text + selected.Nodes.Count.ToString();
				selected.Expand();
			}
			else
			{
				treeView.Nodes.Add(newNode);
				newNode.Text = newNode.Text + treeView.Nodes.Count.ToString();
			}
			newNode.Name = newNode.Text;
			treeView.LabelEdit = true;
			newNode.BeginEdit();
		}

		private void ExpandAllNodes(object sender, EventArgs e)
		{
			treeView.ExpandAll();
		}

		private void CollapseAllNodes(object sender, EventArgs e)
		{
			treeView.CollapseAll();
		}
	}
}
