using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TreeViewEditor2
{
    using StringTable = StringResources.StringTable;

    /// <summary>
    /// The members TreeEditorForm.cs calls and does not hold, written after the same tool's other
    /// copy (TreeEditor.MainForm: GetCurrentPath, LoadTreeFromText, ExportTree, DeleteSelectedNode).
    /// </summary>
    internal partial class TreeEditorForm
    {
        /// <summary>The saved tree: a file in the user data folder.</summary>
        private string GetTreeDataPath()
        {
            return AppStorage.UserDataStore.GetDataFilePath() + StringTable.GetString(115972);
        }

        /// <summary>The text outline that fills an empty tree: the saved tree's path as a text file.</summary>
        private string GetDefaultTree()
        {
            return GetTreeDataPath().Replace(StringTable.GetString(115924), StringTable.GetString(106428));
        }

        /// <summary>
        /// Reads a text outline (one node a line, each level indented by the text ExportTree writes)
        /// into the tree. With askToClear the user chooses whether the tree is emptied first; an
        /// empty or missing file changes nothing.
        /// </summary>
        private void ImportTree(string path, bool askToClear)
        {
            if (!File.Exists(path))
            {
                return;
            }
            List<string> lines = TextFileTools.TextHelpers2.ReadAllLines(path, Encoding.UTF8, false);
            if (lines == null || lines.Count <= 0)
            {
                return;
            }
            if (askToClear && MessageBox.Show(StringTable.GetString(116114), StringTable.GetString(2718), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                treeView.Nodes.Clear();
            }
            string indent = StringTable.GetString(369184);
            // levels[d + 1] holds the latest node at depth d; levels[0] holds the top-level nodes.
            TreeNode[] levels = new TreeNode[13];
            levels[0] = new TreeNode();
            foreach (string text in lines)
            {
                string line = text;
                if (line.Length == 0)
                {
                    continue;
                }
                int level = 0;
                while (indent.Length > 0 && line.StartsWith(indent) && level <= 10)
                {
                    line = line.Substring(indent.Length);
                    level++;
                }
                TreeNode node = new TreeNode(line, 1, 1);
                node.Name = line;
                levels[level + 1] = node;
                while (levels[level] == null)
                {
                    level--;
                }
                levels[level].Nodes.Add(node);
                node.Parent.ImageIndex = node.Parent.SelectedImageIndex = 0;
            }
            foreach (TreeNode node in new List<TreeNode>(EnumerateNodes(levels[0].Nodes)))
            {
                levels[0].Nodes.Remove(node);
                treeView.Nodes.Add(node);
            }
        }

        private static IEnumerable<TreeNode> EnumerateNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
            }
        }

        /// <summary>
        /// Adds the lines of the text under a top-level entry the user names (the current date when
        /// no title is given; an existing entry's lines are appended to).
        /// </summary>
        private void ExportText(string title, string text)
        {
            if (text.Length == 0)
            {
                return;
            }
            if (title.Length == 0)
            {
                title = DateTime.Now.ToString(StringTable.GetString(117438));
            }
            nv0pDQtWThZJu76X70n.FileSaveDialog dialog = new nv0pDQtWThZJu76X70n.FileSaveDialog();
            dialog.N5ZNa4dGyER.Text = title;
            foreach (TreeNode node in treeView.Nodes)
            {
                dialog.N5ZNa4dGyER.Items.Add(node.Text);
            }
            dialog.YLXNaZcRKqQ.Text = text;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string[] lines = dialog.YLXNaZcRKqQ.Lines;
            if (dialog.N5ZNa4dGyER.Text.Length == 0)
            {
                MessageBox.Show(StringTable.GetString(117462));
                return;
            }
            if (lines == null || lines.Length == 0)
            {
                MessageBox.Show(StringTable.GetString(117484));
                return;
            }
            TreeNode rootNode = treeView.Nodes[dialog.N5ZNa4dGyER.Text];
            if (rootNode == null)
            {
                rootNode = treeView.Nodes.Add(dialog.N5ZNa4dGyER.Text, dialog.N5ZNa4dGyER.Text, 0, 0);
            }
            foreach (string line in lines)
            {
                if (line.Length != 0)
                {
                    rootNode.Nodes.Add(line, line, 1, 1);
                }
            }
            rootNode.Expand();
        }

        /// <summary>Reads a chosen text outline into the tree (the user may empty the tree first).</summary>
        private void OpenText_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = StringTable.GetString(116008);
            dialog.Title = StringTable.GetString(116032);
            if (dialog.ShowDialog() == DialogResult.OK && File.Exists(dialog.FileName))
            {
                ImportTree(dialog.FileName, true);
            }
        }

        /// <summary>Writes the tree as a text outline to a chosen file.</summary>
        private void SaveText_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = StringTable.GetString(116008);
            dialog.Title = StringTable.GetString(116168);
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ExportTree(treeView, dialog.FileName);
            }
        }

        /// <summary>A child node goes at once; a top-level node only when the user confirms.</summary>
        private void DeleteNode_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView.SelectedNode;
            if (node == null)
            {
                return;
            }
            if (node.Parent != null)
            {
                node.Parent.Nodes.Remove(node);
                return;
            }
            if (MessageBox.Show(node.Text + " " + node.Nodes.Count, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                treeView.Nodes.Remove(node);
            }
        }
    }
}
