using System;
using System.IO;
using System.Windows.Forms;

namespace TreeEditorApp
{
    /// <summary>
    /// The form's layout and its default-toolbox command, written from the fields and handlers of
    /// TreeEditorForm.cs: a tree of groups (image 1) and entries (image 2) under one root (image 0),
    /// with its commands in the tree's context menu. The twelve untyped ui fields hold the menu,
    /// its seven commands, three separators and the file dialog.
    /// </summary>
    internal partial class TreeEditorForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            treeView = new TreeView();
            imageList = new ImageList(components);
            ContextMenuStrip treeContextMenu = new ContextMenuStrip(components);
            ToolStripMenuItem expandAllMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem collapseAllMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem moveUpMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem moveDownMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem deleteMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem saveMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem defaultMenuItem = new ToolStripMenuItem();
            ToolStripSeparator separator1 = new ToolStripSeparator();
            ToolStripSeparator separator2 = new ToolStripSeparator();
            ToolStripSeparator separator3 = new ToolStripSeparator();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            treeContextMenu.SuspendLayout();
            SuspendLayout();

            expandAllMenuItem.Name = "expandAllMenuItem";
            expandAllMenuItem.Text = resourceText2;
            expandAllMenuItem.Click += expandAllMenuItem_Click;
            collapseAllMenuItem.Name = "collapseAllMenuItem";
            collapseAllMenuItem.Text = resourceText3;
            collapseAllMenuItem.Click += collapseAllMenuItem_Click;
            moveUpMenuItem.Name = "moveUpMenuItem";
            moveUpMenuItem.Text = resourceText4;
            moveUpMenuItem.Click += moveUpMenuItem_Click;
            moveDownMenuItem.Name = "moveDownMenuItem";
            moveDownMenuItem.Text = resourceText5;
            moveDownMenuItem.Click += moveDownMenuItem_Click;
            deleteMenuItem.Name = "deleteMenuItem";
            deleteMenuItem.Text = resourceText6;
            deleteMenuItem.Click += deleteMenuItem_Click;
            saveMenuItem.Name = "saveMenuItem";
            saveMenuItem.Text = resourceText7;
            saveMenuItem.Click += saveMenuItem_Click;
            defaultMenuItem.Name = "defaultMenuItem";
            defaultMenuItem.Text = resourceText8;
            defaultMenuItem.Click += CreateDefaultToolbox;
            treeContextMenu.Items.AddRange(new ToolStripItem[] {
                expandAllMenuItem, collapseAllMenuItem, separator1, moveUpMenuItem, moveDownMenuItem,
                separator2, deleteMenuItem, saveMenuItem, separator3, defaultMenuItem });
            treeContextMenu.Name = "treeContextMenu";

            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new System.Drawing.Size(16, 16);

            treeView.ContextMenuStrip = treeContextMenu;
            treeView.Dock = DockStyle.Fill;
            treeView.HideSelection = false;
            treeView.ImageList = imageList;
            treeView.Name = "treeView";
            treeView.MouseUp += treeView_MouseUp;

            openFileDialog.Title = resourceText9;

            uiComponent1 = treeContextMenu;
            uiComponent2 = expandAllMenuItem;
            uiComponent3 = collapseAllMenuItem;
            uiComponent4 = moveUpMenuItem;
            uiComponent5 = moveDownMenuItem;
            uiComponent6 = deleteMenuItem;
            uiComponent7 = saveMenuItem;
            uiComponent8 = defaultMenuItem;
            uiComponent9 = separator1;
            uiComponent10 = separator2;
            uiComponent11 = separator3;
            uiComponent12 = openFileDialog;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(260, 420);
            Controls.Add(treeView);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "TreeEditorForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = resourceText1;
            Load += TreeEditorForm_Load;
            Deactivate += TreeEditorForm_Deactivate;
            treeContextMenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Builds the toolbox from a chosen notes file (its groups and entries under one root named
        /// after the file) and saves it. The window stays up while the dialog has the focus.
        /// </summary>
        private void CreateDefaultToolbox(object sender, EventArgs e)
        {
            keepOpen = true;
            try
            {
                if (((OpenFileDialog)uiComponent12).ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                LoadToolbox(((OpenFileDialog)uiComponent12).FileName);
            }
            finally
            {
                keepOpen = false;
            }
        }

        internal void LoadToolbox(string filePath)
        {
            string rootName = Path.GetFileNameWithoutExtension(filePath);
            treeView.Nodes.Clear();
            TreeNode rootNode = treeView.Nodes.Add(rootName, rootName, 0, 0);
            LoadTreeFromXml(rootNode, filePath);
            rootNode.Expand();
            SaveTree();
        }
    }
}
