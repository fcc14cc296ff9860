/*
 * Shows the files and folders under a user-data directory as a tree and tracks the node the user
 * last clicked. The constructor fills the image list from small image files in one subfolder. On
 * Load, loadXmlTester walks the directory recursively, adding files before subfolders at each
 * level. Clicks and expansions select a node and mark it blue through the Node property, and
 * getPath turns a node back into a full path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace FileBrowser
{
    internal partial class DirectoryBrowserForm : Form
    {
        private string root = "";
        private string stringValue1 = StringResources.StringTable.GetString(15314);
        private string stringValue2 = StringResources.StringTable.GetString(380172);
        private string stringValue3 = StringResources.StringTable.GetString(380200);

        internal DirectoryBrowserForm()
        {
            InitializeComponent();
            // root is set here, before Load runs, because getPath and loadXmlTester both build on
            // it.
            root = AppStorage.UserDataStore.GetDataFilePath() + StringResources.StringTable.GetString(380268);
            DirectoryInfo di = new DirectoryInfo(root + StringResources.StringTable.GetString(380282));
            foreach (FileInfo file in di.GetFiles())
            {
                if (file.Extension.ToLower() == StringResources.StringTable.GetString(26856))
                {
                    Image image = Image.FromFile((file.FullName));
                    // Only images under 50 pixels wide and 100 pixels tall enter the list; larger
                    // ones are loaded but not added.
                    if ((image.Width < 50) && (image.Height < 100))
                    {
                        // The key is a table prefix plus the lowercased name up to its first dot,
                        // so 'Doc.x.ext' gives the prefix plus 'doc'.
                        string dummy = file.Name.Remove(file.Name.IndexOf("."));
                        nodeImages.Images.Add(StringResources.StringTable.GetString(25578) + dummy.ToLower(), image);
                    }
                }
            }
        }

        private void DirectoryBrowserForm_Load(object sender, EventArgs e)
        {
            loadXmlTester(new DirectoryInfo(root), treeView1, null);
        }

        private TreeNode m_Node;
        private TreeNode Node
        {
            get { return m_Node; }
            set
            {
                m_Node = value;
                if (value != null) value.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Returns an empty string for null; otherwise it climbs to the top node, so node 'b' under
        /// 'a' gives root, separator, 'a', separator, 'b'. It joins Name values, not the shortened
        /// Text.
        /// </summary>
        private string getPath(TreeNode treeNode)
        {
            if (treeNode == null) return "";
            string path = treeNode.Name;
            while (treeNode.Parent != null)
            {
                treeNode = treeNode.Parent;
                path = treeNode.Name + StringResources.StringTable.GetString(20140) + path;
            }

            return root + StringResources.StringTable.GetString(20140) + path;
        }

        /// <summary>
        /// tree is non-null only at the top level, so first-level nodes go into the TreeView and
        /// deeper ones into their parent node; the recursive call passes null for tree.
        /// </summary>
        private void loadXmlTester(DirectoryInfo dir, TreeView tree, TreeNode parent)
        {
            foreach (FileInfo file in dir.GetFiles())
            {
                string ext = file.Extension.ToLower();
                string name = file.Name;
                TreeNode item = new TreeNode();
                item.Text = name;
                item.Name = name;
                // A file node shows an image only if nodeImages holds a key equal to its
                // lowercased extension.
                item.ImageKey = ext;

                var dummy = name.Split('_');
                // When the part before the first underscore passes ContainsLetter, the shown text
                // starts at that underscore, so 'ab_x.txt' shows '_x.txt'. Name keeps the full
                // name for getPath.
                if (dummy.Length > 1 && TextFileTools.TextHelpers2.ContainsLetter(dummy[0]))
                {
                    item.Text = name.Substring(name.IndexOf('_'));
                }

                if (parent != null) parent.Nodes.Add(item);
                if (tree != null) tree.Nodes.Add(item);
            }

            foreach (DirectoryInfo subDir in dir.GetDirectories())
            {
                string name = subDir.Name;
                // Folders whose names start with either table string are skipped together with
                // everything inside them.
                if (name.StartsWith(StringResources.StringTable.GetString(8506))) continue;
                if (name.StartsWith(StringResources.StringTable.GetString(380298))) continue;

                TreeNode node = new TreeNode(name, 0, 0);
                node.Name = name;
                if (parent != null) parent.Nodes.Add(node);
                if (tree != null) tree.Nodes.Add(node);
                node.SelectedImageIndex = 0;
                node.ImageIndex = 0;

                var dummy = name.Split('_');
                if (dummy.Length > 1 && TextFileTools.TextHelpers2.ContainsLetter(dummy[0]))
                {
                    node.Text = name.Substring(name.IndexOf('_'));
                }

                loadXmlTester(subDir, null, node);
            }
        }

        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            // Expanding a node also selects it.
            node.TreeView.SelectedNode = node;
        }

        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            TreeView tmp = (TreeView)sender;
            TreeNode node = tmp.GetNodeAt(e.X, e.Y);
            treeView1_MouseClick(node);
        }

        private void treeView1_MouseClick(TreeNode node)
        {
            // GetNodeAt returns null for clicks on empty space, and such clicks leave the
            // selection unchanged.
            if (node == null) return;
            treeView1.SelectedNode = node;
            Node = node;
        }
    }
}
