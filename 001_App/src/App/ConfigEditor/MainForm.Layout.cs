// App.ConfigEditor.MainForm's constructor and layout (no designer file held them), written from its fields,
// their uses and its handlers: tool strip with the path box, folder tree with its node menu, thumbnail gallery, and the
// detail panels (name box, caption, preview, dimension grid).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace App.ConfigEditor
{
    internal partial class MainForm
    {
        private ToolStripTextBox pathBox;

        internal MainForm()
        {
            appSettings = new TreeNodePaths.TreeNodePathBuilder { FolderName = "" };
            propertyBag = new Hashtable();
            messageLog = new List<string>();
            counterB = 120; counterC = 90; counterD = 10; counterE = 20;
            accentColor = Color.SteelBlue; baseColor = Color.DarkGoldenrod;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ToolStrip strip = new ToolStrip();
            pendingWork = strip;
            pathBox = new ToolStripTextBox { BorderStyle = BorderStyle.FixedSingle, Size = new Size(200, 25) };
            ToolStripButton up = new ToolStripButton(GetString(449030)), refresh = new ToolStripButton(GetString(449046)),
                drawings = new ToolStripButton(GetString(449062)), thumbnails = new ToolStripButton(GetString(449078)),
                newItem = new ToolStripButton(GetString(449094));
            up.MouseDown += SelectNodeAtMouse;
            refresh.Click += HandleModelRefresh;
            drawings.Click += OnDrawingAutomationClick;
            thumbnails.Click += OnBrowseClick;
            newItem.Click += OnNewItemClick;
            strip.Items.AddRange(new ToolStripItem[] { up, pathBox, refresh, drawings, thumbnails, newItem });

            configTree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            configTree.BeforeExpand += (s, e) => OnTreeBeforeExpand(s, new TreeViewEventArgs(e.Node));
            configTree.MouseDown += OnTreeMouseDown;
            configTree.AfterSelect += OnNodeSelected;
            configTree.DoubleClick += OnNodeActivated;
            ContextMenuStrip menu = new ContextMenuStrip();
            void Item(int id, EventHandler handler) { ToolStripItem item = menu.Items.Add(GetString(id)); item.Click += handler; }
            Item(449110, OnOpenDocumentClick);
            Item(449126, OnSetDefaultPathClick);
            Item(449142, OnShowReportClick);
            Item(449158, OnShowSummaryClick);
            Item(449174, OnShowDetailsClick);
            Item(449190, OnOpenPathClick);
            Item(449206, OnOpenReportClick);
            Item(449222, OnCopyFilesClick);
            Item(449238, OnTreeSelectionChanged);
            Item(449254, OnOpenDocumentClick2);
            Item(449270, OnRemoveNodeClick);
            Item(449286, OnCollapseNodeClick);
            Item(449302, OnApplyNodeClick);
            // the branch walks (cleaning each model; renaming its dimensions) run over the selected node
            Item(449318, (s, e) => ShowStatus(BuildNodePath(GetSelectedNode())));
            Item(449334, (s, e) => ShowStatus(ProcessTreeNode(GetSelectedNode())));
            configTree.ContextMenuStrip = menu;

            rootNodeCache = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.White };
            rootNodeCache.Resize += RelayoutGallery;
            rootNodeCache.Click += OnParentResizeRefresh;
            slot103 = new Label { Visible = false };
            selectionBox = new CheckBox { Visible = false };
            rootNodeCache.Controls.AddRange(new Control[] { (Control)slot103, (Control)selectionBox });

            dataSource = new TextBox { Dock = DockStyle.Top, Visible = false };
            fileNodeCache = new Label { Dock = DockStyle.Top, Height = 24, Visible = false };
            directoryNodeCache = new PictureBox { Dock = DockStyle.Top, Height = 200, SizeMode = PictureBoxSizeMode.Zoom, Visible = false };
            directoryNodeCache.LoadCompleted += OnImageLoaded;
            directoryNodeCache.DoubleClick += OnZoomToggle;
            activeModel = new DataGridView { Dock = DockStyle.Fill, Visible = false, AllowUserToAddRows = false };
            comboHost = new ComboBox { Visible = false };
            Button open = new Button { Dock = DockStyle.Bottom, Text = GetString(449350) };
            open.Click += OnSlotClick;
            slot053 = open;
            Panel details = new Panel { Dock = DockStyle.Right, Width = 380 };
            details.Controls.AddRange(new Control[] { activeModel, open, directoryNodeCache, fileNodeCache, dataSource, comboHost });

            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 250 };
            split.Panel1.Controls.Add(configTree);
            split.Panel2.Controls.Add(details);
            split.Panel2.Controls.Add(rootNodeCache);
            Controls.Add(split);
            Controls.Add(strip);
            ClientSize = new Size(900, 600);
            Name = "MainForm";
            Text = GetString(449366);
            Load += (s, e) => { BuildDirectoryTree(); BuildThumbnailGrid(null); HandleFormLoad(s, e); };
        }
    }
}
