/*
 * Builds the form's controls, menus and background worker, and wires their events to its handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClientUi
{
	internal partial class MainForm : Form
	{
	/// <summary>
	/// Layout stays suspended until every control is configured.
	/// </summary>
	private void InitializeComponent()
	{
	this.components = new Container();
	ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
	this.statusLabel = new Button();
	this.outputSheet = new ListBox();
	this.pendingOperation = new BackgroundWorker();
	this.progressBar = new ProgressBar();
	this.listHeader = new MenuStrip();
	this.filterMenu = new ToolStripMenuItem();
	this.hintPanel = new ToolStripMenuItem();
	this.sideBar = new ToolStripMenuItem();
	this.versionLabel = new ToolStripSeparator();
	this.dropZone = new ToolStripMenuItem();
	this.dropCount = new ToolStripMenuItem();
	this.thumbnailBox = new ToolStripSeparator();
	this.zoomBar = new ToolStripMenuItem();
	this.zoomLabel = new ToolStripSeparator();
	this.undoButton = new ToolStripMenuItem();
	this.redoButton = new ToolStripMenuItem();
	this.recentFolder = new ToolStripMenuItem();
	this.recentTag = new ToolStripMenuItem();
	this.tooltipHelper = new ToolStripMenuItem();
	this.menuSource = new ToolStripMenuItem();
	this.countLabel = new ToolStripMenuItem();
	this.tagOptionItem = new ToolStripMenuItem();
	this.colorPicker = new ToolStripMenuItem();
	this.colorSwatch = new ToolStripMenuItem();
	this.groupNameBox = new ToolStripMenuItem();
	this.groupBox = new ToolStripMenuItem();
	this.groupList = new ToolStripMenuItem();
	this.dialogSource = new ToolStripMenuItem();
	this.contextMenu = new ToolStripMenuItem();
	this.pendingTags = new ToolStripMenuItem();
	this.previousTags = new ToolStripMenuItem();
	this.selectAllItem = new ToolStripMenuItem();
	this.clearAllItem = new ToolStripSeparator();
	this.tagToolbar = new ToolStripMenuItem();
	this.invertItem = new ToolStripMenuItem();
	this.sortItem = new ToolStripMenuItem();
	this.filterItem = new ToolStripMenuItem();
	this.importItem = new ToolStripMenuItem();
	this.exportItem = new ToolStripMenuItem();
	this.browseItem = new ToolStripMenuItem();
	this.recentItem = new ToolStripMenuItem();
	this.helpItem = new ToolStripMenuItem();
	this.aboutItem = new ToolStripMenuItem();
	this.exitItem = new ToolStripMenuItem();
	this.menuSeparator = new ToolStripSeparator();
	this.searchBox = new ToolStripMenuItem();
	this.searchButton = new ToolStripMenuItem();
	this.resultList = new ToolStripSeparator();
	this.checkAllFlag = new ToolStripMenuItem();
	this.cancelMenuItem = new ToolStripMenuItem();
	this.cancelButton = new ToolStripMenuItem();
	this.undoState = new Panel();
	this.addTagButton = new RadioButton();
	this.flagSource = new RadioButton();
	this.moveUpButton = new Label();
	this.moveDownButton = new Label();
	this.renameBox = new Panel();
	this.loadButton = new RadioButton();
	this.saveButton = new RadioButton();
	this.statusStrip = new Panel();
	this.helpLabel = new GroupBox();
	this.closeButton = new TextBox();
	this.cancelToken = new CheckBox();
	this.enabledSource = new CheckBox();
	this.folderStatus = new LinkLabel();
	this.dropHint = new TextBox();
	this.lineSource = new CheckBox();
	this.filterBox = new Label();
	this.pathTextBox = new Label();
	this.previewLabel = new Label();
	this.selectAllButton = new CheckBox();
	this.browseButton = new ComboBox();
	this.optionCheckBox = new CheckBox();
	this.footerPanel = new ToolTip(this.components);
	this.listHeader.SuspendLayout();
	this.undoState.SuspendLayout();
	this.renameBox.SuspendLayout();
	this.statusStrip.SuspendLayout();
	this.helpLabel.SuspendLayout();
	this.SuspendLayout();

	this.statusLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
	this.statusLabel.BackColor = Color.FromArgb(180, 250, 180);
	this.statusLabel.FlatStyle = FlatStyle.Flat;
	this.statusLabel.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
	this.statusLabel.ImageAlign = ContentAlignment.MiddleLeft;
	this.statusLabel.Location = new Point(539, 413);
	this.statusLabel.Name = "";
	this.statusLabel.Size = new Size(105, 24);
	this.statusLabel.TabIndex = 5;
	this.statusLabel.Text = "";
	this.statusLabel.UseVisualStyleBackColor = false;
	this.statusLabel.Click += new EventHandler(this.OnImportClick);

	this.outputSheet.AllowDrop = true;
	this.outputSheet.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
	this.outputSheet.FormattingEnabled = true;
	this.outputSheet.ItemHeight = 12;
	this.outputSheet.Location = new Point(5, 30);
	this.outputSheet.Name = "";
	this.outputSheet.SelectionMode = SelectionMode.MultiSimple;
	this.outputSheet.Size = new Size(645, 220);
	this.outputSheet.TabIndex = 1;
	this.outputSheet.DragDrop += new DragEventHandler(this.OnDragDropFile);
	this.outputSheet.DragEnter += new DragEventHandler(this.OnDragEnterFile);
	this.outputSheet.KeyDown += new KeyEventHandler(this.OnKeyDownRemove);

	this.pendingOperation.WorkerReportsProgress = true;
	this.pendingOperation.WorkerSupportsCancellation = true;
	this.pendingOperation.DoWork += new DoWorkEventHandler(this.OnImportDoWork);
	this.pendingOperation.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnWorkerCompleted);
	this.pendingOperation.ProgressChanged += new ProgressChangedEventHandler(this.OnWorkerProgressChanged);

	this.progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
	this.progressBar.Location = new Point(0, 448);
	this.progressBar.Name = "";
	this.progressBar.Size = new Size(654, 8);
	this.progressBar.TabIndex = 21;
	this.progressBar.Visible = false;

	this.listHeader.BackColor = Color.FromArgb(240, 249, 255);
	this.listHeader.Font = new Font("", 9F);
	this.listHeader.GripMargin = new Padding(2, 4, 0, 4);
	this.listHeader.Items.AddRange(new ToolStripItem[] {
	this.filterMenu,
	this.recentFolder,
	this.recentTag,
	this.tooltipHelper,
	this.menuSource,
	this.contextMenu,
	this.cancelButton});
	this.listHeader.Location = new Point(0, 0);
	this.listHeader.Margin = new Padding(0, 2, 0, 0);
	this.listHeader.Name = "";
	this.listHeader.Size = new Size(654, 25);
	this.listHeader.TabIndex = 22;
	this.listHeader.Text = "";

	this.filterMenu.AutoToolTip = true;
	this.filterMenu.DropDownItems.AddRange(new ToolStripItem[] {
	this.hintPanel,
	this.sideBar,
	this.versionLabel,
	this.dropZone,
	this.dropCount,
	this.thumbnailBox,
	this.zoomBar,
	this.zoomLabel,
	this.undoButton,
	this.redoButton});
	this.filterMenu.Image = Properties.Resources.FilterIcon;
	this.filterMenu.Name = "";
	this.filterMenu.Size = new Size(84, 21);
	this.filterMenu.Text = "";
	this.filterMenu.ToolTipText = "";
	this.filterMenu.DropDownOpening += new EventHandler(this.OnToolItemClick);
	this.filterMenu.Click += new EventHandler(this.OnFilterMenuClick);

	this.hintPanel.Image = Properties.Resources.HintIcon;
	this.hintPanel.Name = "";
	this.hintPanel.Size = new Size(172, 22);
	this.hintPanel.Text = "";
	this.hintPanel.Click += new EventHandler(this.OnShowFilterClick);

	this.sideBar.Image = Properties.Resources.SideBarIcon;
	this.sideBar.Name = "";
	this.sideBar.Size = new Size(172, 22);
	this.sideBar.Text = "";
	this.sideBar.Click += new EventHandler(this.OnSideBarClick);

	this.versionLabel.Name = "";
	this.versionLabel.Size = new Size(169, 6);

	this.dropZone.Image = Properties.Resources.ItemIcon;
	this.dropZone.Name = "";
	this.dropZone.Size = new Size(172, 22);
	this.dropZone.Text = "";
	this.dropZone.Click += new EventHandler(this.OnDropZoneClick);

	this.dropCount.Image = Properties.Resources.ItemIcon;
	this.dropCount.Name = "";
	this.dropCount.Size = new Size(172, 22);
	this.dropCount.Text = "";
	this.dropCount.Click += new EventHandler(this.OnDropCountClick);

	this.thumbnailBox.Name = "";
	this.thumbnailBox.Size = new Size(169, 6);

	this.zoomBar.Image = Properties.Resources.ItemIcon;
	this.zoomBar.Name = "";
	this.zoomBar.Size = new Size(172, 22);
	this.zoomBar.Text = "";
	this.zoomBar.Click += new EventHandler(this.OnZoomClick);

	this.zoomLabel.Name = "";
	this.zoomLabel.Size = new Size(169, 6);

	this.undoButton.Image = Properties.Resources.UndoIcon;
	this.undoButton.Name = "";
	this.undoButton.Size = new Size(172, 22);
	this.undoButton.Text = "";
	this.undoButton.Click += new EventHandler(this.OnUndoClick);

	this.redoButton.Image = Properties.Resources.RedoIcon;
	this.redoButton.Name = "";
	this.redoButton.Size = new Size(172, 22);
	this.redoButton.Text = "";
	this.redoButton.Click += new EventHandler(this.OnRedoClick);

	this.recentFolder.AutoToolTip = true;
	this.recentFolder.Image = (Image)resources.GetObject("");
	this.recentFolder.Name = "";
	this.recentFolder.Size = new Size(72, 21);
	this.recentFolder.Text = "";
	this.recentFolder.ToolTipText = "";
	this.recentFolder.Click += new EventHandler(this.OnRecentFolderClick);

	this.recentTag.Image = Properties.Resources.RecentTagIcon;
	this.recentTag.Name = "";
	this.recentTag.Size = new Size(72, 21);
	this.recentTag.Text = "";
	this.recentTag.Click += new EventHandler(this.OnRecentTagClick);

	this.tooltipHelper.Name = "";
	this.tooltipHelper.Size = new Size(23, 21);
	this.tooltipHelper.Text = "";

	this.menuSource.DropDownItems.AddRange(new ToolStripItem[] {
	this.countLabel,
	this.tagOptionItem,
	this.colorPicker,
	this.colorSwatch,
	this.groupNameBox,
	this.groupBox,
	this.groupList,
	this.dialogSource});
	this.menuSource.Image = (Image)resources.GetObject("");
	this.menuSource.Name = "";
	this.menuSource.Size = new Size(132, 21);
	this.menuSource.Text = "";
	this.menuSource.DropDownOpening += new EventHandler(this.OnToolItemClick);

	this.countLabel.Checked = true;
	this.countLabel.CheckOnClick = true;
	this.countLabel.CheckState = CheckState.Checked;
	this.countLabel.Name = "";
	this.countLabel.Size = new Size(157, 22);
	this.countLabel.Tag = "";
	this.countLabel.Text = "";
	this.countLabel.CheckedChanged += new EventHandler(this.OnTagSelectionChanged);

	this.tagOptionItem.CheckOnClick = true;
	this.tagOptionItem.Name = "";
	this.tagOptionItem.Size = new Size(157, 22);
	this.tagOptionItem.Tag = "";
	this.tagOptionItem.Text = "";
	this.tagOptionItem.CheckedChanged += new EventHandler(this.OnTagSelectionChanged);

	this.colorPicker.CheckOnClick = true;
	this.colorPicker.Name = "";
	this.colorPicker.Size = new Size(157, 22);
	this.colorPicker.Tag = "";
	this.colorPicker.Text = "";
	this.colorPicker.CheckedChanged += new EventHandler(this.OnTagSelectionChanged);

	this.colorSwatch.CheckOnClick = true;
	this.colorSwatch.Name = "";
	this.colorSwatch.Size = new Size(157, 22);
	this.colorSwatch.Tag = "";
	this.colorSwatch.Text = "";
	this.colorSwatch.CheckedChanged += new EventHandler(this.OnTagSelectionChanged);

	this.groupNameBox.CheckOnClick = true;
	this.groupNameBox.Name = "";
	this.groupNameBox.Size = new Size(157, 22);
	this.groupNameBox.Tag = "";
	this.groupNameBox.Text = "";
	this.groupNameBox.CheckedChanged += new EventHandler(this.OnTagSelectionChanged);

	this.groupBox.CheckOnClick = true;
	this.groupBox.Name = "";
	this.groupBox.Size = new Size(157, 22);
	this.groupBox.Tag = "";
	this.groupBox.Text = "";
	this.groupBox.CheckedChanged += new EventHandler(this.OnTagSelectionChanged);

	this.groupList.Checked = true;
	this.groupList.CheckOnClick = true;
	this.groupList.CheckState = CheckState.Checked;
	this.groupList.Name = "";
	this.groupList.Size = new Size(157, 22);
	this.groupList.Tag = "";
	this.groupList.Text = "";
	this.groupList.CheckedChanged += new EventHandler(this.OnTagSelectionChanged);

	this.dialogSource.CheckOnClick = true;
	this.dialogSource.Name = "";
	this.dialogSource.Size = new Size(157, 22);
	this.dialogSource.Tag = "";
	this.dialogSource.Text = "";
	this.dialogSource.CheckedChanged += new EventHandler(this.OnTagSelectionChanged);

	this.contextMenu.DropDownItems.AddRange(new ToolStripItem[] {
	this.pendingTags,
	this.previousTags,
	this.selectAllItem,
	this.clearAllItem,
	this.tagToolbar,
	this.menuSeparator,
	this.searchBox,
	this.searchButton,
	this.resultList,
	this.checkAllFlag,
	this.cancelMenuItem});
	this.contextMenu.Name = "";
	this.contextMenu.Size = new Size(68, 21);
	this.contextMenu.Text = "";

	this.pendingTags.Checked = true;
	this.pendingTags.CheckState = CheckState.Checked;
	this.pendingTags.Name = "";
	this.pendingTags.Size = new Size(160, 22);
	this.pendingTags.Tag = "";
	this.pendingTags.Text = "";
	this.pendingTags.CheckedChanged += new EventHandler(this.OnToolClick);
	this.pendingTags.Click += new EventHandler(this.SelectAllTags);

	this.previousTags.Name = "";
	this.previousTags.Size = new Size(160, 22);
	this.previousTags.Tag = "";
	this.previousTags.Text = "";
	this.previousTags.CheckedChanged += new EventHandler(this.OnToolClick);
	this.previousTags.Click += new EventHandler(this.ClearAllTags);

	this.selectAllItem.Name = "";
	this.selectAllItem.Size = new Size(160, 22);
	this.selectAllItem.Tag = "";
	this.selectAllItem.Text = "";
	this.selectAllItem.CheckedChanged += new EventHandler(this.OnToolClick);
	this.selectAllItem.Click += new EventHandler(this.InvertTagSelection);

	this.clearAllItem.Name = "";
	this.clearAllItem.Size = new Size(157, 6);

	this.tagToolbar.DropDownItems.AddRange(new ToolStripItem[] {
	this.invertItem,
	this.sortItem,
	this.filterItem,
	this.importItem,
	this.exportItem,
	this.browseItem,
	this.recentItem,
	this.helpItem,
	this.aboutItem,
	this.exitItem});
	this.tagToolbar.Enabled = false;
	this.tagToolbar.Name = "";
	this.tagToolbar.Size = new Size(160, 22);
	this.tagToolbar.Text = "";

	this.invertItem.Checked = true;
	this.invertItem.CheckState = CheckState.Checked;
	this.invertItem.Name = "";
	this.invertItem.Size = new Size(135, 22);
	this.invertItem.Text = "";
	this.invertItem.CheckedChanged += new EventHandler(this.OnMenuItemCheckedChanged);
	this.invertItem.Click += new EventHandler(this.OnTagItemChecked);

	this.sortItem.Checked = true;
	this.sortItem.CheckState = CheckState.Checked;
	this.sortItem.Name = "";
	this.sortItem.Size = new Size(135, 22);
	this.sortItem.Text = "";
	this.sortItem.CheckedChanged += new EventHandler(this.OnMenuItemCheckedChanged);
	this.sortItem.Click += new EventHandler(this.OnTagItemChecked);

	this.filterItem.Name = "";
	this.filterItem.Size = new Size(135, 22);
	this.filterItem.Text = "";
	this.filterItem.CheckedChanged += new EventHandler(this.OnMenuItemCheckedChanged);
	this.filterItem.Click += new EventHandler(this.OnTagItemChecked);

	this.importItem.Name = "";
	this.importItem.Size = new Size(135, 22);
	this.importItem.Text = "";
	this.importItem.CheckedChanged += new EventHandler(this.OnMenuItemCheckedChanged);
	this.importItem.Click += new EventHandler(this.OnTagItemChecked);

	this.exportItem.Name = "";
	this.exportItem.Size = new Size(135, 22);
	this.exportItem.Text = "";
	this.exportItem.CheckedChanged += new EventHandler(this.OnMenuItemCheckedChanged);
	this.exportItem.Click += new EventHandler(this.OnTagItemChecked);

	this.browseItem.Name = "";
	this.browseItem.Size = new Size(135, 22);
	this.browseItem.Text = "";
	this.browseItem.CheckedChanged += new EventHandler(this.OnMenuItemCheckedChanged);
	this.browseItem.Click += new EventHandler(this.OnTagItemChecked);

	this.recentItem.Name = "";
	this.recentItem.Size = new Size(135, 22);
	this.recentItem.Text = "";
	this.recentItem.CheckedChanged += new EventHandler(this.OnMenuItemCheckedChanged);
	this.recentItem.Click += new EventHandler(this.OnTagItemChecked);

	this.helpItem.Name = "";
	this.helpItem.Size = new Size(135, 22);
	this.helpItem.Text = "";
	this.helpItem.CheckedChanged += new EventHandler(this.OnMenuItemCheckedChanged);
	this.helpItem.Click += new EventHandler(this.OnTagItemChecked);

	this.aboutItem.Name = "";
	this.aboutItem.Size = new Size(135, 22);
	this.aboutItem.Text = "";
	this.aboutItem.CheckedChanged += new EventHandler(this.OnMenuItemCheckedChanged);
	this.aboutItem.Click += new EventHandler(this.OnTagItemChecked);

	this.exitItem.Name = "";
	this.exitItem.Size = new Size(135, 22);
	this.exitItem.Text = "";
	this.exitItem.CheckedChanged += new EventHandler(this.OnMenuItemCheckedChanged);
	this.exitItem.Click += new EventHandler(this.OnTagItemChecked);

	this.menuSeparator.Name = "";
	this.menuSeparator.Size = new Size(157, 6);

	this.searchBox.Name = "";
	this.searchBox.Size = new Size(160, 22);
	this.searchBox.Text = "";
	this.searchBox.CheckedChanged += new EventHandler(this.OnToolClick);
	this.searchBox.Click += new EventHandler(this.HandleSelectedViewsClick);

	this.searchButton.Name = "";
	this.searchButton.Size = new Size(160, 22);
	this.searchButton.Text = "";
	this.searchButton.CheckedChanged += new EventHandler(this.OnToolClick);
	this.searchButton.Click += new EventHandler(this.HandleAllSheetsClick);

	this.resultList.Name = "";
	this.resultList.Size = new Size(157, 6);

	this.checkAllFlag.Checked = true;
	this.checkAllFlag.CheckState = CheckState.Checked;
	this.checkAllFlag.Name = "";
	this.checkAllFlag.Size = new Size(160, 22);
	this.checkAllFlag.Text = "";
	this.checkAllFlag.CheckedChanged += new EventHandler(this.OnToolClick);
	this.checkAllFlag.Click += new EventHandler(this.OnCheckAllClick);

	this.cancelMenuItem.Name = "";
	this.cancelMenuItem.Size = new Size(160, 22);
	this.cancelMenuItem.Text = "";
	this.cancelMenuItem.CheckedChanged += new EventHandler(this.OnToolClick);
	this.cancelMenuItem.Click += new EventHandler(this.HandleExportClick);

	this.cancelButton.Image = Properties.Resources.CancelIcon;
	this.cancelButton.Name = "";
	this.cancelButton.Size = new Size(84, 21);
	this.cancelButton.Text = "";
	this.cancelButton.Click += new EventHandler(this.OnRefreshRequested);

	this.undoState.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.undoState.BorderStyle = BorderStyle.FixedSingle;
	this.undoState.Controls.Add(this.addTagButton);
	this.undoState.Controls.Add(this.flagSource);
	this.undoState.Location = new Point(5, 388);
	this.undoState.Name = "";
	this.undoState.Size = new Size(129, 53);
	this.undoState.TabIndex = 32;

	this.addTagButton.AutoSize = true;
	this.addTagButton.Checked = true;
	this.addTagButton.FlatStyle = FlatStyle.Flat;
	this.addTagButton.Location = new Point(10, 20);
	this.addTagButton.Name = "";
	this.addTagButton.Size = new Size(46, 16);
	this.addTagButton.TabIndex = 2;
	this.addTagButton.TabStop = true;
	this.addTagButton.Text = "";
	this.addTagButton.UseVisualStyleBackColor = true;

	this.flagSource.AutoSize = true;
	this.flagSource.FlatStyle = FlatStyle.Flat;
	this.flagSource.Location = new Point(65, 20);
	this.flagSource.Name = "";
	this.flagSource.Size = new Size(46, 16);
	this.flagSource.TabIndex = 1;
	this.flagSource.Text = "";
	this.flagSource.UseVisualStyleBackColor = true;

	this.moveUpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.moveUpButton.AutoSize = true;
	this.moveUpButton.Location = new Point(16, 382);
	this.moveUpButton.Name = "";
	this.moveUpButton.Size = new Size(41, 12);
	this.moveUpButton.TabIndex = 35;
	this.moveUpButton.Text = "";

	this.moveDownButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.moveDownButton.AutoSize = true;
	this.moveDownButton.Location = new Point(145, 382);
	this.moveDownButton.Name = "";
	this.moveDownButton.Size = new Size(77, 12);
	this.moveDownButton.TabIndex = 38;
	this.moveDownButton.Text = "";

	this.renameBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.renameBox.BorderStyle = BorderStyle.FixedSingle;
	this.renameBox.Controls.Add(this.loadButton);
	this.renameBox.Controls.Add(this.saveButton);
	this.renameBox.Location = new Point(133, 388);
	this.renameBox.Name = "";
	this.renameBox.Size = new Size(172, 53);
	this.renameBox.TabIndex = 37;

	this.loadButton.AutoSize = true;
	this.loadButton.FlatStyle = FlatStyle.Flat;
	this.loadButton.Location = new Point(90, 20);
	this.loadButton.Name = "";
	this.loadButton.Size = new Size(70, 16);
	this.loadButton.TabIndex = 2;
	this.loadButton.Text = "";
	this.loadButton.UseVisualStyleBackColor = true;

	this.saveButton.AutoSize = true;
	this.saveButton.Checked = true;
	this.saveButton.FlatStyle = FlatStyle.Flat;
	this.saveButton.Location = new Point(13, 20);
	this.saveButton.Name = "";
	this.saveButton.Size = new Size(70, 16);
	this.saveButton.TabIndex = 1;
	this.saveButton.TabStop = true;
	this.saveButton.Text = "";
	this.saveButton.UseVisualStyleBackColor = true;

	this.statusStrip.Controls.Add(this.statusLabel);
	this.statusStrip.Controls.Add(this.helpLabel);
	this.statusStrip.Controls.Add(this.folderStatus);
	this.statusStrip.Controls.Add(this.dropHint);
	this.statusStrip.Controls.Add(this.lineSource);
	this.statusStrip.Controls.Add(this.filterBox);
	this.statusStrip.Controls.Add(this.pathTextBox);
	this.statusStrip.Controls.Add(this.previewLabel);
	this.statusStrip.Controls.Add(this.selectAllButton);
	this.statusStrip.Controls.Add(this.browseButton);
	this.statusStrip.Controls.Add(this.optionCheckBox);
	this.statusStrip.Controls.Add(this.outputSheet);
	this.statusStrip.Controls.Add(this.moveUpButton);
	this.statusStrip.Controls.Add(this.listHeader);
	this.statusStrip.Controls.Add(this.moveDownButton);
	this.statusStrip.Controls.Add(this.undoState);
	this.statusStrip.Controls.Add(this.renameBox);
	this.statusStrip.Controls.Add(this.progressBar);
	this.statusStrip.Dock = DockStyle.Fill;
	this.statusStrip.Location = new Point(0, 0);
	this.statusStrip.Name = "";
	this.statusStrip.Size = new Size(654, 457);
	this.statusStrip.TabIndex = 39;

	this.helpLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.helpLabel.Controls.Add(this.closeButton);
	this.helpLabel.Controls.Add(this.cancelToken);
	this.helpLabel.Controls.Add(this.enabledSource);
	this.helpLabel.Location = new Point(5, 261);
	this.helpLabel.Name = "";
	this.helpLabel.Size = new Size(300, 113);
	this.helpLabel.TabIndex = 91;
	this.helpLabel.TabStop = false;
	this.helpLabel.Text = "";

	this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.closeButton.BorderStyle = BorderStyle.FixedSingle;
	this.closeButton.Font = new Font("", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
	this.closeButton.ForeColor = Color.Gray;
	this.closeButton.Location = new Point(5, 42);
	this.closeButton.Multiline = true;
	this.closeButton.Name = "";
	this.closeButton.ScrollBars = ScrollBars.Vertical;
	this.closeButton.Size = new Size(292, 65);
	this.closeButton.TabIndex = 88;
	this.closeButton.Text = "";
	this.footerPanel.SetToolTip(this.closeButton, "");

	this.cancelToken.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.cancelToken.AutoSize = true;
	this.cancelToken.ForeColor = Color.Gray;
	this.cancelToken.Image = Properties.Resources.CheckIcon;
	this.cancelToken.ImageAlign = ContentAlignment.MiddleLeft;
	this.cancelToken.Location = new Point(113, 20);
	this.cancelToken.Name = "";
	this.cancelToken.Size = new Size(66, 16);
	this.cancelToken.TabIndex = 87;
	this.cancelToken.Text = "";
	this.cancelToken.TextAlign = ContentAlignment.MiddleCenter;
	this.cancelToken.UseVisualStyleBackColor = true;
	this.cancelToken.CheckedChanged += new EventHandler(this.OnLoadClicked);

	this.enabledSource.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.enabledSource.AutoSize = true;
	this.enabledSource.ForeColor = Color.Gray;
	this.enabledSource.Location = new Point(193, 20);
	this.enabledSource.Name = "";
	this.enabledSource.Size = new Size(96, 16);
	this.enabledSource.TabIndex = 90;
	this.enabledSource.Text = "";
	this.enabledSource.UseVisualStyleBackColor = true;

	this.folderStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.folderStatus.AutoSize = true;
	this.folderStatus.Font = new Font("", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
	this.folderStatus.Location = new Point(453, 378);
	this.folderStatus.Name = "";
	this.folderStatus.Size = new Size(133, 14);
	this.folderStatus.TabIndex = 66;
	this.folderStatus.TabStop = true;
	this.folderStatus.Text = "";
	this.folderStatus.Click += new EventHandler(this.BrowseFolderClick);

	this.dropHint.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.dropHint.BackColor = Color.FromArgb(240, 249, 255);
	this.dropHint.BorderStyle = BorderStyle.None;
	this.dropHint.ForeColor = Color.Gray;
	this.dropHint.Location = new Point(329, 269);
	this.dropHint.Name = "";
	this.dropHint.Size = new Size(305, 14);
	this.dropHint.TabIndex = 86;
	this.dropHint.Text = "";

	this.lineSource.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.lineSource.AutoSize = true;
	this.lineSource.Image = Properties.Resources.CheckIcon;
	this.lineSource.ImageAlign = ContentAlignment.TopLeft;
	this.lineSource.Location = new Point(329, 338);
	this.lineSource.Name = "";
	this.lineSource.Size = new Size(160, 16);
	this.lineSource.TabIndex = 65;
	this.lineSource.Text = "";
	this.lineSource.TextImageRelation = TextImageRelation.ImageBeforeText;
	this.lineSource.UseVisualStyleBackColor = true;

	this.filterBox.AutoSize = true;
	this.filterBox.Location = new Point(590, 44);
	this.filterBox.Name = "";
	this.filterBox.Size = new Size(11, 12);
	this.filterBox.TabIndex = 47;
	this.filterBox.Text = "";
	this.filterBox.Visible = false;

	this.pathTextBox.AutoSize = true;
	this.pathTextBox.Location = new Point(463, 44);
	this.pathTextBox.Name = "";
	this.pathTextBox.Size = new Size(29, 12);
	this.pathTextBox.TabIndex = 46;
	this.pathTextBox.Text = "";
	this.pathTextBox.Visible = false;

	this.previewLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
	this.previewLabel.AutoSize = true;
	this.previewLabel.ForeColor = Color.Gray;
	this.previewLabel.Location = new Point(558, 439);
	this.previewLabel.Name = "";
	this.previewLabel.Size = new Size(65, 12);
	this.previewLabel.TabIndex = 45;
	this.previewLabel.Text = "";
	this.previewLabel.Visible = false;

	this.selectAllButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.selectAllButton.AutoSize = true;
	this.selectAllButton.Checked = true;
	this.selectAllButton.CheckState = CheckState.Checked;
	this.selectAllButton.Location = new Point(329, 378);
	this.selectAllButton.Name = "";
	this.selectAllButton.Size = new Size(108, 16);
	this.selectAllButton.TabIndex = 44;
	this.selectAllButton.Text = "";
	this.selectAllButton.UseVisualStyleBackColor = true;

	this.browseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.browseButton.FormattingEnabled = true;
	this.browseButton.ItemHeight = 12;
	this.browseButton.Items.AddRange(new object[] {
	"", "", "", "", "",
	"", "", "", "", "",
	"", "", "", "", "",
	"", "", "", "", "",
	"", "", "", "", ""});
	this.browseButton.Location = new Point(329, 300);
	this.browseButton.Name = "";
	this.browseButton.Size = new Size(278, 20);
	this.browseButton.TabIndex = 43;
	this.browseButton.Text = "";

	this.optionCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
	this.optionCheckBox.AutoSize = true;
	this.optionCheckBox.Location = new Point(329, 419);
	this.optionCheckBox.Name = "";
	this.optionCheckBox.Size = new Size(168, 16);
	this.optionCheckBox.TabIndex = 39;
	this.optionCheckBox.Text = "";
	this.optionCheckBox.UseVisualStyleBackColor = true;

	this.AllowDrop = true;
	this.AutoScaleDimensions = new SizeF(6F, 12F);
	this.AutoScaleMode = AutoScaleMode.Font;
	this.BackColor = Color.FromArgb(240, 249, 255);
	this.ClientSize = new Size(654, 457);
	this.Controls.Add(this.statusStrip);
	this.KeyPreview = true;
	this.MainMenuStrip = this.listHeader;
	this.Name = "";
	this.ShowIcon = false;
	this.StartPosition = FormStartPosition.CenterScreen;
	this.Tag = "";
	this.Text = "";
	this.Load += new EventHandler(this.RefreshMenuState);
	this.FormClosing += new FormClosingEventHandler(this.SaveTagsOnClose);
	this.listHeader.ResumeLayout(false);
	this.listHeader.PerformLayout();
	this.undoState.ResumeLayout(false);
	this.undoState.PerformLayout();
	this.renameBox.ResumeLayout(false);
	this.renameBox.PerformLayout();
	this.statusStrip.ResumeLayout(false);
	this.statusStrip.PerformLayout();
	this.helpLabel.ResumeLayout(false);
	this.helpLabel.PerformLayout();
	this.ResumeLayout(false);
	}
	}
}
