/*
 * Shows a tree of entries in a form and writes the text of a picked leaf entry into the control
 * passed to the constructor. TreeInfo.TreeViewSeri loads the tree from an XML file under the
 * settings root folder and saves it back there; if the file is missing, CreateDefaultToolbox runs
 * instead. Leaf entries are nodes whose ImageIndex is 2, the third image added to imageList, and
 * only these can be picked by a left click or found by SelectNodeInBranch. Menu handlers delete,
 * reorder, expand, collapse and save nodes, and the form hides itself when it loses focus unless
 * keepOpen is set.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TreeEditorApp
{
    internal partial class TreeEditorForm : Form
    {
        /// <summary>
        /// InitializeComponent must run before imageList is touched, and the three images must be
        /// added before the tree loads so that image indexes 0, 1 and 2 resolve. The control comes
        /// in by ref but is only read and stored.
        /// </summary>
        internal TreeEditorForm (ref Control control)
        {
	        this.resourceText1 = GetResourceById(428098);
	        this.resourceText2 = GetResourceById(428278);
	        this.resourceText3 = GetResourceById(428370);
	        this.resourceText4 = GetResourceById(428526);
	        this.toolboxFilePath = Factories.SettingsStore2.GetRootFolder() + "工具箱.xml";
	        this.resourceText5 = GetResourceById(99580);
	        this.resourceText6 = GetResourceById(58690);
	        this.resourceText7 = GetResourceById(325162);
	        this.resourceText8 = GetResourceById(325266);
	        this.resourceText9 = GetResourceById(428626);
	        this.resourceText10 = GetResourceById(428654);
	        this.resourceText11 = GetResourceById(428682);
	        this.resourceText12 = GetResourceById(428734);
	        this.InitializeComponent();
	        this.targetControl = control;
	        this.imageList.Images.Add(swtoolbar.Properties.Resources.RootIcon());
	        this.imageList.Images.Add(swtoolbar.Properties.Resources.GroupIcon());
	        this.imageList.Images.Add(swtoolbar.Properties.Resources.ItemIcon());
	        // With no file, the default tree is built with null sender and args, and the
	        // constructor returns without loading anything.
	        if (!File.Exists(this.toolboxFilePath))
	        {
		        this.CreateDefaultToolbox(null, null);
		        return;
	        }
	        TreeInfo.TreeViewSeri treeViewSeri = new TreeInfo.TreeViewSeri();
	        treeViewSeri.LoadTVData(this.treeView, this.toolboxFilePath);
        }

        /// <summary>
        /// A null text returns at once. If the selected node already has the text, the tree only
        /// scrolls to it. Otherwise every root branch is searched, and the search does not stop at
        /// the first match, so when several leaves share the text, the last one found in
        /// depth-first order ends up selected.
        /// </summary>
        internal void SelectNodeByText(string c)
        {
	        if (c == null)
	        {
		        return;
	        }
	        TreeNode selectedNode = this.treeView.SelectedNode;
	        if (selectedNode != null && selectedNode.Text == c)
	        {
		        selectedNode.EnsureVisible();
		        return;
	        }
	        foreach (TreeNode treeNode in this.treeView.Nodes)
	        {
		        this.SelectNodeInBranch(treeNode, c);
	        }
        }

        /// <summary>
        /// Depth-first search. A matching leaf is selected and its children are skipped. A group
        /// node whose text matches is not selected.
        /// </summary>
        private void SelectNodeInBranch (TreeNode node, string text)
        {
	        if (node.ImageIndex == 2 && node.Text == text)
	        {
		        this.treeView.SelectedNode = node;
		        node.EnsureVisible();
		        return;
	        }
	        foreach (TreeNode child in node.Nodes)
	        {
		        this.SelectNodeInBranch(child, text);
	        }
        }

        internal void SaveTree()
        {
	        new TreeInfo.TreeViewSeri().SaveTVData (this.treeView, this.toolboxFilePath);
        }

        /// <summary>
        /// Reads two levels of "note" elements. Children of the root become group nodes (image 1)
        /// under c, and their "note" children become leaves (image 2). Deeper levels and other
        /// element names are skipped. Setting XmlResolver to null stops external resources from
        /// being resolved. A "note" without a text attribute throws.
        /// </summary>
        private void LoadTreeFromXml (TreeNode c, string d)
        {
	        XmlDocument xmlDocument = new XmlDocument();
	        xmlDocument.XmlResolver = null;
	        xmlDocument.Load(d);
	        foreach (XmlNode xmlNode in xmlDocument.DocumentElement.ChildNodes)
	        {
		        if (xmlNode.Name == "note")
		        {
			        string Value = xmlNode.Attributes["text"].Value;
			        TreeNode treeNode = c.Nodes.Add(Value, Value, 1, 1);
			        foreach (XmlNode node in xmlNode.ChildNodes)
			        {
				        if (node.Name == "note")
				        {
					        string Value2 = node.Attributes["text"].Value;
					        treeNode.Nodes.Add(Value2, Value2, 2, 2);
				        }
			        }
		        }
	        }
        }

        /// <summary>
        /// A click with any button other than the left one only selects the node, so menu commands
        /// act on it. A left click on a leaf copies its text to targetControl and hides the form. A
        /// left click on any other node does nothing here.
        /// </summary>
        private void treeView_MouseUp (object sender, MouseEventArgs e)
        {
	        TreeNode nodeAt = this.treeView.GetNodeAt(e.X, e.Y);
	        if (nodeAt == null)
	        {
		        return;
	        }
	        if (e.Button != MouseButtons.Left)
	        {
		        this.treeView.SelectedNode = nodeAt;
		        return;
	        }
	        if (nodeAt.ImageIndex != 2)
	        {
		        return;
	        }
	        this.targetControl.Text = nodeAt.Text;
	        this.Hide();
        }

        /// <summary>
        /// Removes the selected node and its whole subtree from either its parent or the root
        /// collection. The change reaches the file only after SaveTree.
        /// </summary>
        private void deleteMenuItem_Click (object sender, EventArgs e)
        {
	        if (this.treeView.SelectedNode == null)
	        {
		        return;
	        }
	        TreeNode parentNode = this.treeView.SelectedNode.Parent;
	        if (parentNode != null)
	        {
		        parentNode.Nodes.Remove(this.treeView.SelectedNode);
	        }
	        else
	        {
		        this.treeView.Nodes.Remove(this.treeView.SelectedNode);
	        }
        }

        private void expandAllMenuItem_Click (object sender, EventArgs e)
        {
	        this.treeView.ExpandAll();
        }

        private void collapseAllMenuItem_Click (object sender, EventArgs e)
        {
	        this.treeView.CollapseAll();
        }

        /// <summary>
        /// Swaps the node with its previous sibling. For example, a node at index 2 is removed and
        /// reinserted at index 1. The node is selected again afterwards so the selection follows
        /// the move.
        /// </summary>
        private void moveUpMenuItem_Click (object sender, EventArgs e)
        {
	        TreeNode treeNode = this.treeView.SelectedNode;
	        if (treeNode == null)
	        {
		        return;
	        }
	        int index = treeNode.Index;
	        if (index == 0)
	        {
		        return;
	        }
	        if (treeNode.Parent != null)
	        {
		        TreeNode treeNode2 = treeNode.Parent;
		        treeNode2.Nodes.RemoveAt(index);
		        treeNode2.Nodes.Insert(index - 1, treeNode);
	        }
	        else
	        {
		        this.treeView.Nodes.RemoveAt(index);
		        this.treeView.Nodes.Insert(index - 1, treeNode);
	        }
	        this.treeView.SelectedNode = treeNode;
        }

        /// <summary>
        /// With 3 siblings, the node at index 2 stays where it is, while the node at index 1 is
        /// removed and reinserted at index 2.
        /// </summary>
        private void moveDownMenuItem_Click (object sender, EventArgs e)
        {
	        TreeNode treeNode = this.treeView.SelectedNode;
	        if (treeNode == null)
	        {
		        return;
	        }
	        int index = treeNode.Index;
	        if (treeNode.Parent != null)
	        {
		        TreeNode treeNode2 = treeNode.Parent;
		        if (index == treeNode2.Nodes.Count - 1)
		        {
			        return;
		        }
		        treeNode2.Nodes.RemoveAt(index);
		        treeNode2.Nodes.Insert(index + 1, treeNode);
	        }
	        else
	        {
		        if (index == this.treeView.Nodes.Count - 1)
		        {
			        return;
		        }
		        this.treeView.Nodes.RemoveAt(index);
		        this.treeView.Nodes.Insert(index + 1, treeNode);
	        }
	        this.treeView.SelectedNode = treeNode;
        }

        private void saveMenuItem_Click (object sender, EventArgs e)
        {
	        this.SaveTree();
        }

        private void TreeEditorForm_Load (object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides the form instead of closing it, so the instance and its tree are kept for the next
        /// use.
        /// </summary>
        private void TreeEditorForm_Deactivate (object sender, EventArgs e)
        {
	        if (!this.keepOpen)
	        {
		        this.Hide();
	        }
        }

        protected override void Dispose (bool c)
        {
	        if (c && this.components != null)
	        {
		        this.components.Dispose();
	        }
	        base.Dispose(c);
        }

        /// <summary>
        /// Returns the string stored under the given numeric id.
        /// </summary>
        private static string GetResourceById (int id)
        {
	        return Resources.ResourceLookup.GetString(id);
        }

        private string resourceText1;

        private string resourceText2;

        private string resourceText3;

        private string resourceText4;

        /// <summary>
        /// Receives the text of the picked leaf.
        /// </summary>
        private Control targetControl;

        /// <summary>
        /// When false, losing focus hides the form.
        /// </summary>
        private bool keepOpen;

        /// <summary>
        /// Loading and SaveTree both use this one path.
        /// </summary>
        private string toolboxFilePath;

        private string resourceText5;

        private string resourceText6;

        private string resourceText7;

        private string resourceText8;

        private string resourceText9;

        private string resourceText10;

        private string resourceText11;

        private string resourceText12;

        private IContainer components;

        private TreeView treeView;

        private ImageList imageList;

        private object uiComponent1;

        private object uiComponent2;

        private object uiComponent3;

        private object uiComponent4;

        private object uiComponent5;

        private object uiComponent6;

        private object uiComponent7;

        private object uiComponent8;

        private object uiComponent9;

        private object uiComponent10;

        private object uiComponent11;

        private object uiComponent12;
    }
}
