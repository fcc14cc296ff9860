/*
 * Builds a tree of folders and files under the base path taken from appSettings, loading each
 * level only when it is needed, and switches the detail panes when a node is chosen.
 * BuildDirectoryTree adds the top-level folders, each with one child of fixed text. Selecting or
 * expanding a node that has only that child calls PopulateNode, which replaces it with the real
 * subfolders and files, or, for image-2 nodes, with rows read from a DataSet. Each node's image
 * index records its kind and steers both PopulateNode and OnNodeSelected.
 */
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TreeNodeLoading;

namespace App.ConfigEditor
{
    /// <summary>
    /// Main form class
    /// </summary>
    internal partial class MainForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildDirectoryTree()
        {
            // Clearing first makes the method a full rebuild, so calling it again does not
            // duplicate top-level nodes.
            configTree.Nodes.Clear();
            DirectoryInfo root = new DirectoryInfo((string)GetBasePath(appSettings));
            DirectoryInfo[] directories = root.GetDirectories();
            for (int index = 0; index < directories.Length; index++)
            {
                string name = directories[index].Name;
                // Two folder names are skipped, compared case-insensitively.
                if (TextEqualsIgnoreCase(name, GetString(8506)) || TextEqualsIgnoreCase(name, GetString(380298)))
                {
                    continue;
                }
                TreeNode node = new TreeNode(name, 0, 0);
                node.Name = name;
                // The single child of this fixed text gives the node an expand glyph and lets
                // OnNodeSelected detect that the node has not been filled yet.
                node.Nodes.Add(GetString(234066));
                configTree.Nodes.Add(node);
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                // Name keeps the raw folder name while Text shows the shortened one.
                node.Text = TrimNamePrefix(name);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PopulateNode(TreeNode parent)
        {
            // isLoaded stays true while the children are being rebuilt, and both exits reset it.
            isLoaded = true;
            parent.Nodes.Clear();
            // Image 2 marks the expandable file nodes created below. Their children come from the
            // DataSet named by currentSelection, not from the disk.
            if (parent.ImageIndex == 2)
            {
                DataSet data = (DataSet)ReadDataSet(((TreeNodeInfo)currentSelection).description);
                lookupContext = data.Tables[GetString(1516)];
                descriptionText = data.Tables[GetString(66426)];
                foreach (DataRow row in descriptionText.Rows)
                {
                    string fullName = row[GetString(372)].ToString();
                    string kind = row[GetString(398)].ToString();
                    // Rows whose kind text is one character long are skipped. Only rows whose name
                    // equals one fixed string, ignoring case, go on.
                    if (kind.Length == 1)
                    {
                        continue;
                    }
                    if (!TextEqualsIgnoreCase(fullName, GetString(448992)))
                    {
                        continue;
                    }
                    // The node name is the text after the first '@', or the whole text when there
                    // is none, cut before the last '<'.
                    string dimensionName = fullName.Substring(fullName.IndexOf('@') + 1);
                    if (dimensionName.IndexOf('<') != -1)
                    {
                        dimensionName = dimensionName.Remove(dimensionName.LastIndexOf('<'));
                    }
                    TreeNode dimensionNode = new TreeNode(dimensionName, 3, 3);
                    dimensionNode.Name = dimensionName;
                    parent.Nodes.Add(dimensionNode);
                }
                isLoaded = false;
                return;
            }

            string path = (string)GetFolderPath(appSettings, parent);
            DirectoryInfo folder = new DirectoryInfo(path);
            // When the folder is missing, the node is left with no children.
            if (folder.Exists)
            {
                DirectoryInfo[] directories = folder.GetDirectories();
                for (int index = 0; index < directories.Length; index++)
                {
                    string name = directories[index].Name;
                    if (TextEqualsIgnoreCase(name, GetString(8506)) || TextEqualsIgnoreCase(name, GetString(380298)))
                    {
                        continue;
                    }
                    // Folders whose first character matches one fixed string are also hidden at
                    // this level.
                    if (TextEqualsIgnoreCase(FirstChar(name), GetString(28698)))
                    {
                        continue;
                    }
                    TreeNode folderNode = new TreeNode(name, 0, 0);
                    folderNode.Nodes.Add(GetString(234066));
                    folderNode.Name = name;
                    folderNode.Text = TrimNamePrefix(name);
                    parent.Nodes.Add(folderNode);
                }

                // When the marker file exists, only the MarkedExtension rule applies and the other
                // extensions are ignored.
                bool hasMarker = FileExists(CombinePath(folder.FullName, GetString(66014)));
                FileInfo[] files = folder.GetFiles();
                for (int index = 0; index < files.Length; index++)
                {
                    FileInfo file = files[index];
                    string[] parts = (string[])SplitPath(file.FullName);
                    string title = parts[1];
                    if (TextEqualsIgnoreCase(title, GetString(8506)) || TextEqualsIgnoreCase(title, GetString(380298)))
                    {
                        continue;
                    }
                    string extension = (string)ToLowerText(parts[2]);
                    TreeNode fileNode = null;
                    if (hasMarker)
                    {
                        if (extension == (string)MarkedExtension(folder.FullName)
                            && ((string)ToLowerText(file.Name)).IndexOf(GetString(449004)) == -1)
                        {
                            fileNode = new TreeNode(title, 4, 4);
                        }
                    }
                    else if (extension == GetString(66508))
                    {
                        fileNode = new TreeNode(title, 1, 1);
                    }
                    else if (extension == GetString(9458))
                    {
                        fileNode = new TreeNode(title, 2, 2);
                        // Only image-2 files get the unloaded child, because only they have
                        // children to load.
                        fileNode.Nodes.Add(GetString(234066));
                    }
                    // Files that match no rule get no node.
                    if (fileNode == null)
                    {
                        continue;
                    }
                    fileNode.Name = title;
                    fileNode.Text = TrimNamePrefix(title);
                    parent.Nodes.Add(fileNode);
                }
            }
            isLoaded = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string TrimNamePrefix(string name)
        {
            int separator = name.IndexOf('_');
            // A prefix is trimmed only if it is one to three characters long, text follows the
            // underscore, and IsNumber accepts it. For example, "12_Sales" shows as "Sales", while
            // "_Sales", "1234_X" and "12_" stay as they are.
            if (separator > 0 && name.Length > separator + 1 && separator <= 3)
            {
                string prefix = name.Remove(separator);
                if (IsNumber(prefix))
                {
                    name = name.Substring(separator + 1);
                }
            }
            return name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTreeBeforeExpand(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            // Selects the node first, so expanding also makes it the current node.
            node.TreeView.SelectedNode = node;
            // Here the child text is lower-cased and compared with a different string id than the
            // one OnNodeSelected uses.
            if (node.Nodes.Count == 1 && (string)ToLowerText(node.Nodes[0].Text) == GetString(234054))
            {
                PopulateNode(node);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTreeMouseDown(object sender, MouseEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            // GetNodeAt returns null over empty space, so clicking there clears the selection.
            TreeNode node = tree.GetNodeAt(e.X, e.Y);
            tree.SelectedNode = node;
            comboHost.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNodeSelected(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            if (node == null)
            {
                return;
            }
            // SetSelectedNode runs before PopulateNode because PopulateNode's image-2 branch reads
            // currentSelection.
            SetSelectedNode(node);
            if (node.Nodes.Count == 1 && node.Nodes[0].Text == GetString(234066))
            {
                PopulateNode(node);
            }

            // Folder nodes hide the four detail controls and show a thumbnail grid instead.
            if (node.ImageIndex == 0)
            {
                dataSource.Visible = false;
                activeModel.Visible = false;
                fileNodeCache.Visible = false;
                directoryNodeCache.Visible = false;
                BuildThumbnailGrid(node);
                return;
            }

            // Only images 1 to 4 show the detail view. Any other index leaves the panes unchanged.
            if (node.ImageIndex < 1 || node.ImageIndex > 4)
            {
                return;
            }

            dataSource.Visible = true;
            activeModel.Visible = true;
            fileNodeCache.Visible = true;
            directoryNodeCache.Visible = true;
            ClearText(dataSource);
            ScrollToTop(rootNodeCache);
            foreach (PictureBox pictureBox in pictureBoxes)
            {
                pictureBox.Visible = false;
            }
            foreach (Label label in labels)
            {
                label.Visible = false;
            }
            // The detail text comes from currentSelection rather than from the tree node itself.
            fileNodeCache.Text = ((TreeNodeInfo)currentSelection).nodeText;
            directoryNodeCache.Text = ((TreeNodeInfo)currentSelection).tooltip;
            ShowNodeDetail();
        }
    }
}
