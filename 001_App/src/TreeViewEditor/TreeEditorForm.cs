/*
 * Shows a pop-up tree of folders and file names that lets the user pick a file name for another
 * control and rearrange or prune the tree. The constructor fills the tree from a saved data file
 * through TreeInfo.TreeViewSeri, or runs the import handler when that file is absent, and SaveTree
 * writes the tree back to the same path. Folder nodes carry image 1 and selectable file nodes
 * image 2, and the search and mouse code test that index. A left click on a file node copies its
 * text into the stored control and hides the form, as losing focus also does.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TreeViewEditor
{
    internal partial class TreeEditorForm : Form
    {
        /// <summary>
        /// Field initializers run before the constructor body, so these strings are looked up from
        /// the string table by numeric id each time a form is created.
        /// </summary>
        private string uiText1 = StringResources.StringTable.GetString(4018);
        private string uiText2 = StringResources.StringTable.GetString(226280);
        private string uiText3 = StringResources.StringTable.GetString(2578);
        private string uiText4 = StringResources.StringTable.GetString(2682);
        private string uiText5 = StringResources.StringTable.GetString(343072);
        private string uiText6 = StringResources.StringTable.GetString(343100);
        private string uiText7 = StringResources.StringTable.GetString(343128);
        private string uiText8 = StringResources.StringTable.GetString(343180);
        private System.ComponentModel.IContainer components;
        private TreeView treeView;
        private ImageList imageList;
        private ContextMenuStrip treeContextMenu;
        private ToolStripMenuItem expandAllMenuItem;
        private ToolStripMenuItem collapseAllMenuItem;
        private ToolStripMenuItem moveUpMenuItem;
        private ToolStripMenuItem moveDownMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem saveMenuItem;
        private ToolStripMenuItem importMenuItem;
        private ToolStripSeparator separator1;
        private ToolStripSeparator separator2;
        private ToolStripSeparator separator3;
        private OpenFileDialog openFileDialog;
        private string uiText9 = StringResources.StringTable.GetString(343232);
        private string uiText10 = StringResources.StringTable.GetString(343412);
        private string uiText11 = StringResources.StringTable.GetString(343504);
        private string uiText12 = StringResources.StringTable.GetString(343660);
        /// <summary>
        /// Receives the text of the file node the user clicks.
        /// </summary>
        private Control targetControl;
        /// <summary>
        /// While true, the Deactivate handler leaves the form visible instead of hiding it.
        /// </summary>
        private bool suppressHide;
        /// <summary>
        /// Both the load in the constructor and SaveTree use this one path, so a saved tree is what
        /// the next form instance reads back.
        /// </summary>
        private string dataFilePath = string.Concat(AppStorage.UserDataStore.GetDataFilePath(), StringResources.StringTable.GetString(343728));

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal TreeEditorForm(ref Control control)
        {
            InitializeComponent();

            // Only the reference held by the caller's variable at this moment is stored, so
            // reassigning that variable later does not change which control receives text.
            targetControl = control;

            // The add order fixes the image indices used by nodes: 0 for this image, 1 for folder
            // nodes and 2 for file nodes.
            imageList.Images.Add(swtoolbar.Properties.Resources.song);
            imageList.Images.Add(swtoolbar.Properties.Resources.open_file);
            imageList.Images.Add(swtoolbar.Properties.Resources.XML);

            if (File.Exists(dataFilePath))
            {
                var treeViewSerializer = new TreeInfo.TreeViewSeri();
                treeViewSerializer.LoadTVData(treeView, dataFilePath);
            }
            else
            {
                // With no saved tree, the import handler is invoked directly with null sender and
                // event arguments.
                ImportMenuItem_Click(null, null);
            }
        }

        private void TreeEditorForm_Load(object sender, EventArgs e)
        {
        }

        private void TreeEditorForm_Deactivate(object sender, EventArgs e)
        {
            if (suppressHide)
            {
                return;
            }
            Hide();
        }

        /// <summary>
        /// A null text selects nothing; otherwise every root subtree is searched.
        /// </summary>
        internal void SelectNodeByText(String text)
        {
            if (text == null)
            {
                return;
            }
            // If the current selection already has this text it is only scrolled into view,
            // without the image check the full search applies.
            if (treeView.SelectedNode != null && treeView.SelectedNode.Text == text)
            {
                treeView.SelectedNode.EnsureVisible();
                return;
            }
            foreach (TreeNode current in treeView.Nodes)
            {
                SelectNodeByTextRecursive(current, text);
            }
        }

        private void SelectNodeByTextRecursive(TreeNode node, String text)
        {
            // Only file nodes (image 2) can match, so a folder with the same name is never
            // selected.
            if (node.ImageIndex == 2 && node.Text == text)
            {
                treeView.SelectedNode = node;
                node.EnsureVisible();
                return;
            }
            // The search does not stop at a match, so with duplicate names the last match in
            // depth-first order ends up selected.
            foreach (TreeNode current in node.Nodes)
            {
                SelectNodeByTextRecursive(current, text);
            }
        }

        internal void SaveTree()
        {
            var treeViewSerializer = new TreeInfo.TreeViewSeri();
            treeViewSerializer.SaveTVData(treeView, dataFilePath);
        }

        /// <summary>
        /// Adds one folder node under parentNode for each filter element directly under the root,
        /// each holding a leaf node per file child.
        /// </summary>
        private void LoadNodesFromFilterFile(TreeNode parentNode, String filePath)
        {
            var xmlDocument = new XmlDocument();
            // With no resolver, external references such as DTDs are not fetched while loading.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(filePath);
            String fileName;
            foreach (XmlNode xmlNode in xmlDocument.DocumentElement.ChildNodes)
            {
                // Elements with any other name are skipped, as are non-file children below.
                if (!(xmlNode.Name != "filter"))
                {
                    // A filter or file element lacking a name attribute makes the indexer return
                    // null, so reading Value throws.
                    var value = xmlNode.Attributes["name"].Value;
                    var folderNode = parentNode.Nodes.Add(value, value, 1, 1);
                    foreach (XmlNode childNode in xmlNode.ChildNodes)
                    {
                        if (childNode.Name != "file")
                        {
                            continue;
                        }
                        fileName = childNode.Attributes["name"].Value;
                        folderNode.Nodes.Add(fileName, fileName, 2, 2);
                    }
                }
            }
        }

        private void TreeView_MouseUp(object sender, MouseEventArgs e)
        {
            TreeNode selectedNode = treeView.GetNodeAt(e.X, e.Y);
            if (selectedNode == null)
            {
                return;
            }
            // Any other button only selects the node under the cursor, so the menu commands, which
            // act on SelectedNode, work on the node that was clicked.
            if (e.Button != MouseButtons.Left)
            {
                treeView.SelectedNode = selectedNode;
                return;
            }
            // Left clicks on folders do nothing.
            if (selectedNode.ImageIndex == 2)
            {
                targetControl.Text = selectedNode.Text;
                Hide();
            }
        }

        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
            {
                return;
            }
            // Root nodes live in the tree's own collection and must be removed from there rather
            // than from a parent.
            TreeNode parentNode = treeView.SelectedNode.Parent;
            if (parentNode != null)
            {
                parentNode.Nodes.Remove(treeView.SelectedNode);
            }
            else
            {
                treeView.Nodes.Remove(treeView.SelectedNode);
            }
        }

        private void ExpandAllMenuItem_Click(object sender, EventArgs e)
        {
            treeView.ExpandAll();
        }

        private void CollapseAllMenuItem_Click(object sender, EventArgs e)
        {
            treeView.CollapseAll();
        }

        private void MoveUpMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = treeView.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            int index = selectedNode.Index;
            // The first node among its siblings cannot move up.
            if (index == 0)
            {
                return;
            }
            if (selectedNode.Parent == null)
            {
                // Removing then inserting one slot earlier swaps it with the previous sibling,
                // e.g. index 3 becomes 2.
                treeView.Nodes.RemoveAt(index);
                treeView.Nodes.Insert(index - 1, selectedNode);
            }
            else
            {
                TreeNode parentNode = selectedNode.Parent;
                parentNode.Nodes.RemoveAt(index);
                parentNode.Nodes.Insert(index - 1, selectedNode);
            }
            // Removal can move or clear the selection, so it is set back to the moved node.
            treeView.SelectedNode = selectedNode;
        }

        private void MoveDownMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = treeView.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            int index = selectedNode.Index;
            if (selectedNode.Parent == null)
            {
                // The last sibling cannot move down.
                if (index == treeView.Nodes.Count - 1)
                {
                    return;
                }
                treeView.Nodes.RemoveAt(index);
                // Index + 1 is counted after removal: for A, B, C with B at 1, removal gives A, C
                // and insertion at 2 gives A, C, B.
                treeView.Nodes.Insert(index + 1, selectedNode);
            }
            else
            {
                TreeNode parentNode = selectedNode.Parent;
                if (index == parentNode.Nodes.Count - 1)
                {
                    return;
                }
                parentNode.Nodes.RemoveAt(index);
                parentNode.Nodes.Insert(index + 1, selectedNode);
            }
            treeView.SelectedNode = selectedNode;
        }

        private void SaveMenuItem_Click(object sender, EventArgs e)
        {
            // Writes the tree to the path that the constructor reads on the next start.
            SaveTree();
        }
    }
}
