/*
 * Builds a tree of the files and folders under a root folder read from settings, and loads small
 * images from a subfolder into the image list. The constructor sets the root and fills the image
 * list. On load, FillTree walks the directories recursively and adds a node for each file and
 * folder. A mouse click selects the node under the cursor and colours it blue through
 * HighlightedNode. Expanding a node selects it, and GetNodePath rebuilds a full path from node
 * names.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DirectoryBrowser
{
	internal partial class BrowserForm : Form
	{
		private object labelText = LookupString(10852);
		private object codeFolder = LookupString(437242);
		private object pictureFolder = LookupString(437270);
		private IContainer components;
		internal object imageCache;
		private TreeView treeView;
		private object panel;
		private object textBox;
		private object menuStrip;
		private object menuItem;
		private object splitContainer;
		private ImageList imageList;
		private string rootFolder = "";
		private TreeNode highlightedNode;

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough]
		internal BrowserForm()
		{
			InitializeComponent();
			// rootFolder is the result of SettingsStore2.AhbLcMqIfpn() with a looked-up suffix
			// appended, and both FillTree and GetNodePath build on it.
			rootFolder = Factories.SettingsStore2.AhbLcMqIfpn() + LookupString(23620);
			var iconFolder = new DirectoryInfo(rootFolder + LookupString(437338));
			FileInfo[] files;
			int index;
			files = iconFolder.GetFiles();
			index = 0;
			while (index < files.Length)
			{
				FileInfo file;
				string extension;
				file = files[index];
				if ((extension = file.Extension.ToLower()) == LookupString(23582))
				{
					Image image = Image.FromFile(file.FullName);
					// Only images narrower than 50 and shorter than 100 pixels are kept, so a
					// 16x16 icon is added but a 64x32 one is not.
					if (image.Width < 50 && image.Height < 100)
					{
						// The key uses the name up to its first dot, so "doc.big.png" gives "doc".
						string name = file.Name.Remove(file.Name.IndexOf('.'));
						imageList.Images.Add(LookupString(31888) + name.ToLower(), image);
					}
				}
				index++;
			}
		}

		private static string LookupString(int id)
		{
			return Resources.ResourceLookup.GetString(id);
		}

		private void BrowserForm_Load(object sender, EventArgs e)
		{
			FillTree(new DirectoryInfo(rootFolder), treeView, null);
		}

		private TreeNode HighlightedNode
		{
			get
			{
				return highlightedNode;
			}
			set
			{
				// The previously highlighted node is not reset, so earlier selections stay blue.
				if (value != null)
				{
					value.ForeColor = Color.Blue;
				}
				highlightedNode = value;
			}
		}

		private string GetNodePath(TreeNode node)
		{
			if (node == null)
			{
				return "";
			}
			// Name holds the real file or folder name even when Text was shortened. For node
			// "b.txt" under "a", the result is rootFolder, separator, "a", separator, "b.txt".
			var text = node.Name;
			while (node.Parent != null)
			{
				node = node.Parent;
				text = node.Name + LookupString(2712) + text;
			}
			return rootFolder + LookupString(2712) + text;
		}

		/// <summary>
		/// The top call passes the TreeView and no parent, and recursive calls pass only the parent
		/// node, so each file node goes into exactly one collection.
		/// </summary>
		private void FillTree(DirectoryInfo directory, TreeView tree, TreeNode parent)
		{
			FileInfo[] files;
			int fileIndex;
			files = directory.GetFiles();
			fileIndex = 0;
			while (fileIndex < files.Length)
			{
				FileInfo file;
				file = files[fileIndex];
				string extension = file.Extension.ToLower();
				string fileName = file.Name;
				var fileNode = new TreeNode();
				fileNode.Text = fileNode.Name = file.Name;
				fileNode.ImageKey = extension;
				// For "12_report.txt" the first part is numeric, so the shown text becomes
				// "_report.txt" and keeps the underscore.
				string[] fileParts = fileName.Split(new char[] { '_' });
				if (fileParts.Length > 1 && ValueComparison.TextFileHelper.IsNumericText(fileParts[0]))
				{
					fileNode.Text = fileName.Substring(fileName.IndexOf('_'));
				}
				if (parent != null)
				{
					parent.Nodes.Add(fileNode);
				}
				if (tree != null)
				{
					tree.Nodes.Add(fileNode);
				}
				fileIndex++;
			}
			DirectoryInfo[] directories;
			int directoryIndex;
			directories = directory.GetDirectories();
			directoryIndex = 0;
			while (directoryIndex < directories.Length)
			{
				DirectoryInfo subDirectory;
				subDirectory = directories[directoryIndex];
				string directoryName = subDirectory.Name;
				// A folder whose name starts with either looked-up prefix is skipped along with
				// everything beneath it.
				if (!directoryName.StartsWith(LookupString(95686)) && !directoryName.StartsWith(LookupString(367850)))
				{
					var directoryNode = new TreeNode(directoryName, 0, 0);
					directoryNode.Name = directoryName;
					(parent != null ? parent.Nodes : treeView.Nodes).Add(directoryNode);
					directoryNode.ImageIndex = directoryNode.SelectedImageIndex = 0;
					string[] directoryParts = directoryName.Split(new char[] { '_' });
					if (directoryParts.Length > 1 && ValueComparison.TextFileHelper.IsNumericText(directoryParts[0]))
					{
						directoryNode.Text = directoryName.Substring(directoryName.IndexOf('_'));
					}
					FillTree(subDirectory, null, directoryNode);
				}
				directoryIndex++;
			}
		}

		private void Tree_AfterExpand(object sender, TreeViewEventArgs e)
		{
			var node = e.Node;
			node.TreeView.SelectedNode = node;
		}

		private void Tree_MouseDown(object sender, MouseEventArgs e)
		{
			var tree = (TreeView)sender;
			// GetNodeAt gives null for a click on empty space, and SelectNode then returns without
			// changing anything.
			var node = tree.GetNodeAt(e.X, e.Y);
			SelectNode(node);
		}

		private void SelectNode(TreeNode node)
		{
			if (node == null)
			{
				return;
			}
			treeView.SelectedNode = node;
			HighlightedNode = node;
		}

	}
}
