using System;
using System.IO;
using System.Windows.Forms;

namespace TreeViewEditor
{
    /// <summary>
    /// The form's layout and its import command, written from the fields and handlers of
    /// TreeEditorForm.cs: a tree of filter folders (image 1) and their files (image 2) under one
    /// root per imported filter file, with its commands in the tree's context menu.
    /// </summary>
    internal partial class TreeEditorForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            treeView = new TreeView();
            imageList = new ImageList(components);
            treeContextMenu = new ContextMenuStrip(components);
            expandAllMenuItem = new ToolStripMenuItem();
            collapseAllMenuItem = new ToolStripMenuItem();
            moveUpMenuItem = new ToolStripMenuItem();
            moveDownMenuItem = new ToolStripMenuItem();
            deleteMenuItem = new ToolStripMenuItem();
            saveMenuItem = new ToolStripMenuItem();
            importMenuItem = new ToolStripMenuItem();
            separator1 = new ToolStripSeparator();
            separator2 = new ToolStripSeparator();
            separator3 = new ToolStripSeparator();
            openFileDialog = new OpenFileDialog();
            treeContextMenu.SuspendLayout();
            SuspendLayout();

            expandAllMenuItem.Name = "expandAllMenuItem";
            expandAllMenuItem.Text = uiText2;
            expandAllMenuItem.Click += ExpandAllMenuItem_Click;
            collapseAllMenuItem.Name = "collapseAllMenuItem";
            collapseAllMenuItem.Text = uiText3;
            collapseAllMenuItem.Click += CollapseAllMenuItem_Click;
            moveUpMenuItem.Name = "moveUpMenuItem";
            moveUpMenuItem.Text = uiText4;
            moveUpMenuItem.Click += MoveUpMenuItem_Click;
            moveDownMenuItem.Name = "moveDownMenuItem";
            moveDownMenuItem.Text = uiText5;
            moveDownMenuItem.Click += MoveDownMenuItem_Click;
            deleteMenuItem.Name = "deleteMenuItem";
            deleteMenuItem.Text = uiText6;
            deleteMenuItem.Click += DeleteMenuItem_Click;
            saveMenuItem.Name = "saveMenuItem";
            saveMenuItem.Text = uiText7;
            saveMenuItem.Click += SaveMenuItem_Click;
            importMenuItem.Name = "importMenuItem";
            importMenuItem.Text = uiText8;
            importMenuItem.Click += ImportMenuItem_Click;
            treeContextMenu.Items.AddRange(new ToolStripItem[] {
                expandAllMenuItem, collapseAllMenuItem, separator1, moveUpMenuItem, moveDownMenuItem,
                separator2, deleteMenuItem, saveMenuItem, separator3, importMenuItem });
            treeContextMenu.Name = "treeContextMenu";

            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new System.Drawing.Size(16, 16);

            treeView.ContextMenuStrip = treeContextMenu;
            treeView.Dock = DockStyle.Fill;
            treeView.HideSelection = false;
            treeView.ImageList = imageList;
            treeView.Name = "treeView";
            treeView.MouseUp += TreeView_MouseUp;

            openFileDialog.Title = uiText9;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(260, 420);
            Controls.Add(treeView);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "TreeEditorForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = uiText1;
            Load += TreeEditorForm_Load;
            Deactivate += TreeEditorForm_Deactivate;
            treeContextMenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Replaces the tree with the chosen filter file (its folders and files under one root
        /// named after the file) and saves it. The window stays up while the dialog has the focus.
        /// </summary>
        private void ImportMenuItem_Click(object sender, EventArgs e)
        {
            suppressHide = true;
            try
            {
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                ImportFilterFile(openFileDialog.FileName);
            }
            finally
            {
                suppressHide = false;
            }
        }

        internal void ImportFilterFile(string filePath)
        {
            string rootName = Path.GetFileNameWithoutExtension(filePath);
            treeView.Nodes.Clear();
            TreeNode rootNode = treeView.Nodes.Add(rootName, rootName, 0, 0);
            LoadNodesFromFilterFile(rootNode, filePath);
            rootNode.Expand();
            SaveTree();
        }
    }
}
