namespace DataImport
{
	internal partial class ExportForm : global::System.Windows.Forms.Form
	{
		private void InitializeLayout()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::DataImport.ExportForm));
			this.deleteTarget = new global::System.Windows.Forms.ListBox();
			this.bindingSource = new global::System.ComponentModel.BackgroundWorker();
			this.progressBar = new global::System.Windows.Forms.ProgressBar();
			this.menuStrip = new global::System.Windows.Forms.MenuStrip();
			this.refreshButton = new global::System.Windows.Forms.ToolStripMenuItem();
			this.delimiterBox = new global::System.Windows.Forms.ToolStripMenuItem();
			this.headerCheck = new global::System.Windows.Forms.ToolStripMenuItem();
			this.footerBox = new global::System.Windows.Forms.ToolStripSeparator();
			this.reportCheck = new global::System.Windows.Forms.ToolStripMenuItem();
			this.outputFolderBox = new global::System.Windows.Forms.ToolStripMenuItem();
			this.overwriteCheck = new global::System.Windows.Forms.ToolStripSeparator();
			this.includeSubfoldersCheck = new global::System.Windows.Forms.ToolStripMenuItem();
			this.subfolderBox = new global::System.Windows.Forms.ToolStripSeparator();
			this.depthBox = new global::System.Windows.Forms.ToolStripMenuItem();
			this.depthCombo = new global::System.Windows.Forms.ToolStripMenuItem();
			this.browseButton = new global::System.Windows.Forms.ToolStripMenuItem();
			this.exportButton = new global::System.Windows.Forms.ToolStripMenuItem();
			this.partCheck = new global::System.Windows.Forms.ToolStripMenuItem();
			this.encodingCombo = new global::System.Windows.Forms.ToolStripMenuItem();
			this.filterBox = new global::System.Windows.Forms.Label();
			this.authorBox = new global::System.Windows.Forms.Label();
			this.defaultConfigCheck = new global::System.Windows.Forms.CheckBox();
			this.activeConfigCheck = new global::System.Windows.Forms.CheckBox();
			this.includeConfigsCheck = new global::System.Windows.Forms.CheckBox();
			this.modeSource = new global::System.Windows.Forms.TabControl();
			this.outputBox = new global::System.Windows.Forms.TabPage();
			this.pathBox = new global::System.Windows.Forms.Label();
			this.gridView = new global::System.Windows.Forms.DataGridView();
			this.drawingCheck = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.drawingBox = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fileNameBox = new global::System.Windows.Forms.TabPage();
			this.drawingQuery = new global::System.Windows.Forms.Label();
			this.assemblyQuery = new global::System.Windows.Forms.DataGridView();
			this.filterCombo = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sortCheck = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.optionsPage = new global::System.Windows.Forms.TabPage();
			this.thumbnailCheck = new global::System.Windows.Forms.CheckBox();
			this.previewCheck = new global::System.Windows.Forms.CheckBox();
			this.massBox = new global::System.Windows.Forms.Label();
			this.bomQuery = new global::System.Windows.Forms.DataGridView();
			this.sortBox = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sortCombo = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.statusLabel = new global::System.Windows.Forms.TabPage();
			this.propertyTabPage = new global::System.Windows.Forms.Panel();
			this.dateCheck = new global::System.Windows.Forms.Label();
			this.massCheck = new global::System.Windows.Forms.RadioButton();
			this.authorCheck = new global::System.Windows.Forms.RadioButton();
			this.filter = new global::System.Windows.Forms.RadioButton();
			this.configTabPage = new global::System.Windows.Forms.Panel();
			this.materialBox = new global::System.Windows.Forms.Label();
			this.revisionCheck = new global::System.Windows.Forms.RadioButton();
			this.revisionBox = new global::System.Windows.Forms.RadioButton();
			this.secondTabPage = new global::System.Windows.Forms.Button();
			this.dimensionBox = new global::System.Windows.Forms.Button();
			this.firstTabPage = new global::System.Windows.Forms.DataGridView();
			this.logBox = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.weightBox = new global::System.Windows.Forms.PictureBox();
			this.progressBar2 = new global::System.Windows.Forms.TabPage();
			this.footerCheck = new global::System.Windows.Forms.Label();
			this.filterCheck = new global::System.Windows.Forms.ComboBox();
			this.dateTimePicker = new global::System.Windows.Forms.Label();
			this.cellRows = new global::System.Windows.Forms.DataGridView();
			this.logCheck = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.reportBox = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.assemblyCheck = new global::System.Windows.Forms.TabPage();
			this.sheetCombo = new global::System.Windows.Forms.Button();
			this.sharedCache = new global::System.Windows.Forms.Panel();
			this.menuStrip.SuspendLayout();
			this.modeSource.SuspendLayout();
			this.outputBox.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.gridView).BeginInit();
			this.fileNameBox.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.assemblyQuery).BeginInit();
			this.optionsPage.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.bomQuery).BeginInit();
			this.statusLabel.SuspendLayout();
			this.propertyTabPage.SuspendLayout();
			this.configTabPage.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.firstTabPage).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.weightBox).BeginInit();
			this.progressBar2.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.cellRows).BeginInit();
			this.sharedCache.SuspendLayout();
			base.SuspendLayout();
			this.deleteTarget.AllowDrop = true;
			this.deleteTarget.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
			this.deleteTarget.FormattingEnabled = true;
			this.deleteTarget.ItemHeight = 12;
			this.deleteTarget.Location = new global::System.Drawing.Point(3, 28);
			this.deleteTarget.Name = "";
			this.deleteTarget.SelectionMode = global::System.Windows.Forms.SelectionMode.MultiSimple;
			this.deleteTarget.Size = new global::System.Drawing.Size(687, 232);
			this.deleteTarget.TabIndex = 1;
			this.deleteTarget.DragEnter += new global::System.Windows.Forms.DragEventHandler(this.HandleFileDrop);
			this.deleteTarget.DragDrop += new global::System.Windows.Forms.DragEventHandler(this.AddDroppedFiles);
			this.deleteTarget.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleDeleteKey);
			this.bindingSource.WorkerReportsProgress = true;
			this.bindingSource.WorkerSupportsCancellation = true;
			this.bindingSource.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.ImportInBackground);
			this.bindingSource.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.FinishImport);
			this.bindingSource.ProgressChanged += new global::System.ComponentModel.ProgressChangedEventHandler(this.ReportImportProgress);
			this.progressBar.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
			this.progressBar.Location = new global::System.Drawing.Point(0, 510);
			this.progressBar.Name = "";
			this.progressBar.Size = new global::System.Drawing.Size(692, 5);
			this.progressBar.TabIndex = 21;
			this.progressBar.Visible = false;
			this.menuStrip.BackColor = global::System.Drawing.Color.FromArgb(240, 249, 255);
			this.menuStrip.Font = new global::System.Drawing.Font("Tahoma", 9f);
			this.menuStrip.GripMargin = new global::System.Windows.Forms.Padding(2, 4, 0, 4);
			this.menuStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
			{
				this.refreshButton,
				this.browseButton,
				this.exportButton,
				this.partCheck,
				this.encodingCombo
			});
			this.menuStrip.Location = new global::System.Drawing.Point(0, 0);
			this.menuStrip.Name = "";
			this.menuStrip.Size = new global::System.Drawing.Size(693, 25);
			this.menuStrip.TabIndex = 22;
			this.menuStrip.Text = "";
			this.refreshButton.AutoToolTip = true;
			this.refreshButton.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
			{
				this.delimiterBox,
				this.headerCheck,
				this.footerBox,
				this.reportCheck,
				this.outputFolderBox,
				this.overwriteCheck,
				this.includeSubfoldersCheck,
				this.subfolderBox,
				this.depthBox,
				this.depthCombo
			});
			this.refreshButton.Image = global::swtoolbar.Properties.Resources.RefreshImage();
			this.refreshButton.Name = "";
			this.refreshButton.Size = new global::System.Drawing.Size(84, 21);
			this.refreshButton.Text = "";
			this.refreshButton.ToolTipText = "";
			this.refreshButton.DropDownOpening += new global::System.EventHandler(this.RefreshMenuOpening);
			this.refreshButton.Click += new global::System.EventHandler(this.RefreshMenuClicked);
			this.delimiterBox.Image = global::swtoolbar.Properties.Resources.DelimiterImage;
			this.delimiterBox.Name = "";
			this.delimiterBox.Size = new global::System.Drawing.Size(184, 22);
			this.delimiterBox.Text = "";
			this.delimiterBox.Click += new global::System.EventHandler(this.RefreshClicked);
			this.headerCheck.Image = global::swtoolbar.Properties.Resources.HeaderImage;
			this.headerCheck.Name = "";
			this.headerCheck.Size = new global::System.Drawing.Size(184, 22);
			this.headerCheck.Text = "";
			this.headerCheck.Click += new global::System.EventHandler(this.HeaderItemClicked);
			this.footerBox.Name = "";
			this.footerBox.Size = new global::System.Drawing.Size(181, 6);
			this.reportCheck.Image = global::swtoolbar.Properties.Resources.ItemImage;
			this.reportCheck.Name = "";
			this.reportCheck.Size = new global::System.Drawing.Size(184, 22);
			this.reportCheck.Text = "";
			this.reportCheck.Click += new global::System.EventHandler(this.ReportItemClicked);
			this.outputFolderBox.Image = global::swtoolbar.Properties.Resources.ItemImage;
			this.outputFolderBox.Name = "";
			this.outputFolderBox.Size = new global::System.Drawing.Size(184, 22);
			this.outputFolderBox.Text = "";
			this.outputFolderBox.Click += new global::System.EventHandler(this.OutputFolderItemClicked);
			this.overwriteCheck.Name = "";
			this.overwriteCheck.Size = new global::System.Drawing.Size(181, 6);
			this.includeSubfoldersCheck.Image = global::swtoolbar.Properties.Resources.ItemImage;
			this.includeSubfoldersCheck.Name = "";
			this.includeSubfoldersCheck.Size = new global::System.Drawing.Size(184, 22);
			this.includeSubfoldersCheck.Text = "";
			this.includeSubfoldersCheck.Click += new global::System.EventHandler(this.SubfoldersItemClicked);
			this.subfolderBox.Name = "";
			this.subfolderBox.Size = new global::System.Drawing.Size(181, 6);
			this.depthBox.Image = global::swtoolbar.Properties.Resources.DepthImage;
			this.depthBox.Name = "";
			this.depthBox.Size = new global::System.Drawing.Size(184, 22);
			this.depthBox.Text = "";
			this.depthBox.Click += new global::System.EventHandler(this.DepthItemClicked);
			this.depthCombo.Image = global::swtoolbar.Properties.Resources.DepthComboImage;
			this.depthCombo.Name = "";
			this.depthCombo.Size = new global::System.Drawing.Size(184, 22);
			this.depthCombo.Text = "";
			this.depthCombo.Click += new global::System.EventHandler(this.DepthComboItemClicked);
			this.browseButton.AutoToolTip = true;
			this.browseButton.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("");
			this.browseButton.Name = "";
			this.browseButton.Size = new global::System.Drawing.Size(72, 21);
			this.browseButton.Text = "";
			this.browseButton.ToolTipText = "";
			this.browseButton.Click += new global::System.EventHandler(this.BrowseClicked);
			this.exportButton.Image = global::swtoolbar.Properties.Resources.ExportImage();
			this.exportButton.Name = "";
			this.exportButton.Size = new global::System.Drawing.Size(72, 21);
			this.exportButton.Text = "";
			this.exportButton.Click += new global::System.EventHandler(this.ConfirmDelete);
			this.partCheck.Name = "";
			this.partCheck.Size = new global::System.Drawing.Size(23, 21);
			this.partCheck.Text = "";
			this.encodingCombo.Image = global::swtoolbar.Properties.Resources.EncodingImage;
			this.encodingCombo.Name = "";
			this.encodingCombo.Size = new global::System.Drawing.Size(84, 21);
			this.encodingCombo.Text = "";
			this.encodingCombo.Click += new global::System.EventHandler(this.SelectTabPage);
			this.filterBox.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
			this.filterBox.AutoSize = true;
			this.filterBox.ForeColor = global::System.Drawing.Color.Red;
			this.filterBox.Location = new global::System.Drawing.Point(593, 466);
			this.filterBox.Name = "";
			this.filterBox.Size = new global::System.Drawing.Size(65, 12);
			this.filterBox.TabIndex = 52;
			this.filterBox.Text = "";
			this.filterBox.Visible = false;
			this.authorBox.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
			this.authorBox.AutoSize = true;
			this.authorBox.ForeColor = global::System.Drawing.Color.FromArgb(0, 0, 192);
			this.authorBox.Location = new global::System.Drawing.Point(578, 345);
			this.authorBox.Name = "";
			this.authorBox.Size = new global::System.Drawing.Size(77, 12);
			this.authorBox.TabIndex = 51;
			this.authorBox.Text = "";
			this.defaultConfigCheck.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
			this.defaultConfigCheck.AutoSize = true;
			this.defaultConfigCheck.Location = new global::System.Drawing.Point(578, 431);
			this.defaultConfigCheck.Name = "";
			this.defaultConfigCheck.Size = new global::System.Drawing.Size(84, 16);
			this.defaultConfigCheck.TabIndex = 50;
			this.defaultConfigCheck.Text = "";
			this.defaultConfigCheck.UseVisualStyleBackColor = true;
			this.activeConfigCheck.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
			this.activeConfigCheck.AutoSize = true;
			this.activeConfigCheck.Checked = true;
			this.activeConfigCheck.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.activeConfigCheck.Location = new global::System.Drawing.Point(578, 371);
			this.activeConfigCheck.Name = "";
			this.activeConfigCheck.Size = new global::System.Drawing.Size(108, 16);
			this.activeConfigCheck.TabIndex = 48;
			this.activeConfigCheck.Text = "";
			this.activeConfigCheck.UseVisualStyleBackColor = true;
			this.includeConfigsCheck.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
			this.includeConfigsCheck.AutoSize = true;
			this.includeConfigsCheck.Location = new global::System.Drawing.Point(578, 401);
			this.includeConfigsCheck.Name = "";
			this.includeConfigsCheck.Size = new global::System.Drawing.Size(108, 16);
			this.includeConfigsCheck.TabIndex = 49;
			this.includeConfigsCheck.Text = "";
			this.includeConfigsCheck.UseVisualStyleBackColor = true;
			this.modeSource.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
			this.modeSource.Controls.Add(this.outputBox);
			this.modeSource.Controls.Add(this.fileNameBox);
			this.modeSource.Controls.Add(this.optionsPage);
			this.modeSource.Controls.Add(this.statusLabel);
			this.modeSource.Controls.Add(this.progressBar2);
			this.modeSource.Controls.Add(this.assemblyCheck);
			this.modeSource.ItemSize = new global::System.Drawing.Size(96, 22);
			this.modeSource.Location = new global::System.Drawing.Point(3, 265);
			this.modeSource.Margin = new global::System.Windows.Forms.Padding(2);
			this.modeSource.Name = "";
			this.modeSource.SelectedIndex = 0;
			this.modeSource.Size = new global::System.Drawing.Size(559, 243);
			this.modeSource.TabIndex = 47;
			this.modeSource.SelectedIndexChanged += new global::System.EventHandler(this.TabSelectionChanged);
			this.outputBox.BackColor = global::System.Drawing.Color.FromArgb(240, 249, 255);
			this.outputBox.Controls.Add(this.pathBox);
			this.outputBox.Controls.Add(this.gridView);
			this.outputBox.Location = new global::System.Drawing.Point(4, 26);
			this.outputBox.Name = "";
			this.outputBox.Padding = new global::System.Windows.Forms.Padding(3);
			this.outputBox.Size = new global::System.Drawing.Size(551, 213);
			this.outputBox.TabIndex = 0;
			this.outputBox.Text = "";
			this.pathBox.AutoSize = true;
			this.pathBox.Location = new global::System.Drawing.Point(382, 23);
			this.pathBox.Name = "";
			this.pathBox.Size = new global::System.Drawing.Size(137, 84);
			this.pathBox.TabIndex = 2;
			this.pathBox.Text = "";
			this.gridView.AllowUserToAddRows = false;
			this.gridView.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
			this.gridView.BackgroundColor = global::System.Drawing.Color.FromArgb(240, 249, 255);
			this.gridView.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.gridView.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridView.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[]
			{
				this.drawingCheck,
				this.drawingBox
			});
			this.gridView.Location = new global::System.Drawing.Point(5, 13);
			this.gridView.Name = "";
			this.gridView.RowHeadersVisible = false;
			this.gridView.RowTemplate.Height = 28;
			this.gridView.Size = new global::System.Drawing.Size(361, 203);
			this.gridView.TabIndex = 1;
			this.drawingCheck.HeaderText = "";
			this.drawingCheck.Name = "";
			this.drawingCheck.Width = 170;
			this.drawingBox.HeaderText = "";
			this.drawingBox.Name = "";
			this.drawingBox.Width = 170;
			this.fileNameBox.BackColor = global::System.Drawing.Color.FromArgb(240, 249, 255);
			this.fileNameBox.Controls.Add(this.drawingQuery);
			this.fileNameBox.Controls.Add(this.assemblyQuery);
			this.fileNameBox.Location = new global::System.Drawing.Point(4, 26);
			this.fileNameBox.Name = "";
			this.fileNameBox.Padding = new global::System.Windows.Forms.Padding(3);
			this.fileNameBox.Size = new global::System.Drawing.Size(551, 213);
			this.fileNameBox.TabIndex = 1;
			this.fileNameBox.Text = "";
			this.drawingQuery.AutoSize = true;
			this.drawingQuery.Location = new global::System.Drawing.Point(382, 26);
			this.drawingQuery.Name = "";
			this.drawingQuery.Size = new global::System.Drawing.Size(113, 84);
			this.drawingQuery.TabIndex = 3;
			this.drawingQuery.Text = "";
			this.assemblyQuery.AllowUserToAddRows = false;
			this.assemblyQuery.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
			this.assemblyQuery.BackgroundColor = global::System.Drawing.Color.FromArgb(240, 249, 255);
			this.assemblyQuery.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.assemblyQuery.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.assemblyQuery.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[]
			{
				this.filterCombo,
				this.sortCheck
			});
			this.assemblyQuery.Location = new global::System.Drawing.Point(5, 13);
			this.assemblyQuery.Name = "";
			this.assemblyQuery.RowHeadersVisible = false;
			this.assemblyQuery.RowTemplate.Height = 28;
			this.assemblyQuery.Size = new global::System.Drawing.Size(361, 190);
			this.assemblyQuery.TabIndex = 2;
			this.filterCombo.HeaderText = "";
			this.filterCombo.Name = "";
			this.filterCombo.Width = 170;
			this.sortCheck.HeaderText = "";
			this.sortCheck.Name = "";
			this.sortCheck.Width = 170;
			this.optionsPage.BackColor = global::System.Drawing.Color.FromArgb(240, 249, 255);
			this.optionsPage.Controls.Add(this.thumbnailCheck);
			this.optionsPage.Controls.Add(this.previewCheck);
			this.optionsPage.Controls.Add(this.massBox);
			this.optionsPage.Controls.Add(this.bomQuery);
			this.optionsPage.Location = new global::System.Drawing.Point(4, 26);
			this.optionsPage.Name = "";
			this.optionsPage.Padding = new global::System.Windows.Forms.Padding(3);
			this.optionsPage.Size = new global::System.Drawing.Size(551, 213);
			this.optionsPage.TabIndex = 5;
			this.optionsPage.Text = "";
			this.thumbnailCheck.AutoSize = true;
			this.thumbnailCheck.Location = new global::System.Drawing.Point(384, 128);
			this.thumbnailCheck.Name = "";
			this.thumbnailCheck.Size = new global::System.Drawing.Size(108, 16);
			this.thumbnailCheck.TabIndex = 51;
			this.thumbnailCheck.Text = "";
			this.thumbnailCheck.UseVisualStyleBackColor = true;
			this.previewCheck.AutoSize = true;
			this.previewCheck.Checked = true;
			this.previewCheck.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.previewCheck.Location = new global::System.Drawing.Point(384, 92);
			this.previewCheck.Name = "";
			this.previewCheck.Size = new global::System.Drawing.Size(108, 16);
			this.previewCheck.TabIndex = 50;
			this.previewCheck.Text = "";
			this.previewCheck.UseVisualStyleBackColor = true;
			this.massBox.AutoSize = true;
			this.massBox.Location = new global::System.Drawing.Point(382, 28);
			this.massBox.Name = "";
			this.massBox.Size = new global::System.Drawing.Size(113, 36);
			this.massBox.TabIndex = 5;
			this.massBox.Text = "";
			this.bomQuery.AllowUserToAddRows = false;
			this.bomQuery.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
			this.bomQuery.BackgroundColor = global::System.Drawing.Color.FromArgb(240, 249, 255);
			this.bomQuery.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.bomQuery.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.bomQuery.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[]
			{
				this.sortBox,
				this.sortCombo
			});
			this.bomQuery.Location = new global::System.Drawing.Point(5, 13);
			this.bomQuery.Name = "";
			this.bomQuery.RowHeadersVisible = false;
			this.bomQuery.RowTemplate.Height = 28;
			this.bomQuery.Size = new global::System.Drawing.Size(361, 190);
			this.bomQuery.TabIndex = 4;
			this.sortBox.HeaderText = "";
			this.sortBox.Name = "";
			this.sortBox.Width = 170;
			this.sortCombo.HeaderText = "";
			this.sortCombo.Name = "";
			this.sortCombo.Width = 170;
			this.statusLabel.BackColor = global::System.Drawing.Color.FromArgb(240, 249, 255);
			this.statusLabel.Controls.Add(this.propertyTabPage);
			this.statusLabel.Controls.Add(this.configTabPage);
			this.statusLabel.Controls.Add(this.secondTabPage);
			this.statusLabel.Controls.Add(this.dimensionBox);
			this.statusLabel.Controls.Add(this.firstTabPage);
			this.statusLabel.Controls.Add(this.weightBox);
			this.statusLabel.Location = new global::System.Drawing.Point(4, 26);
			this.statusLabel.Name = "";
			this.statusLabel.Padding = new global::System.Windows.Forms.Padding(3);
			this.statusLabel.Size = new global::System.Drawing.Size(551, 213);
			this.statusLabel.TabIndex = 2;
			this.statusLabel.Text = "";
			this.propertyTabPage.Controls.Add(this.dateCheck);
			this.propertyTabPage.Controls.Add(this.massCheck);
			this.propertyTabPage.Controls.Add(this.authorCheck);
			this.propertyTabPage.Controls.Add(this.filter);
			this.propertyTabPage.Location = new global::System.Drawing.Point(298, 18);
			this.propertyTabPage.Name = "";
			this.propertyTabPage.Size = new global::System.Drawing.Size(128, 152);
			this.propertyTabPage.TabIndex = 11;
			this.dateCheck.AutoSize = true;
			this.dateCheck.ForeColor = global::System.Drawing.Color.FromArgb(0, 0, 192);
			this.dateCheck.Location = new global::System.Drawing.Point(3, 13);
			this.dateCheck.Name = "";
			this.dateCheck.Size = new global::System.Drawing.Size(53, 12);
			this.dateCheck.TabIndex = 11;
			this.dateCheck.Text = "";
			this.massCheck.AutoSize = true;
			this.massCheck.Checked = true;
			this.massCheck.Location = new global::System.Drawing.Point(4, 46);
			this.massCheck.Name = "";
			this.massCheck.Size = new global::System.Drawing.Size(83, 16);
			this.massCheck.TabIndex = 7;
			this.massCheck.TabStop = true;
			this.massCheck.Text = "";
			this.massCheck.UseVisualStyleBackColor = true;
			this.authorCheck.AutoSize = true;
			this.authorCheck.Location = new global::System.Drawing.Point(4, 112);
			this.authorCheck.Name = "";
			this.authorCheck.Size = new global::System.Drawing.Size(107, 16);
			this.authorCheck.TabIndex = 10;
			this.authorCheck.Text = "";
			this.authorCheck.UseVisualStyleBackColor = true;
			this.filter.AutoSize = true;
			this.filter.Location = new global::System.Drawing.Point(4, 79);
			this.filter.Name = "";
			this.filter.Size = new global::System.Drawing.Size(95, 16);
			this.filter.TabIndex = 8;
			this.filter.Text = "";
			this.filter.UseVisualStyleBackColor = true;
			this.configTabPage.Controls.Add(this.materialBox);
			this.configTabPage.Controls.Add(this.revisionCheck);
			this.configTabPage.Controls.Add(this.revisionBox);
			this.configTabPage.Location = new global::System.Drawing.Point(443, 18);
			this.configTabPage.Name = "";
			this.configTabPage.Size = new global::System.Drawing.Size(98, 152);
			this.configTabPage.TabIndex = 9;
			this.materialBox.AutoSize = true;
			this.materialBox.ForeColor = global::System.Drawing.Color.FromArgb(0, 0, 192);
			this.materialBox.Location = new global::System.Drawing.Point(1, 13);
			this.materialBox.Name = "";
			this.materialBox.Size = new global::System.Drawing.Size(89, 12);
			this.materialBox.TabIndex = 10;
			this.materialBox.Text = "";
			this.revisionCheck.AutoSize = true;
			this.revisionCheck.Checked = true;
			this.revisionCheck.Location = new global::System.Drawing.Point(4, 79);
			this.revisionCheck.Name = "";
			this.revisionCheck.Size = new global::System.Drawing.Size(47, 16);
			this.revisionCheck.TabIndex = 1;
			this.revisionCheck.TabStop = true;
			this.revisionCheck.Text = "";
			this.revisionCheck.UseVisualStyleBackColor = true;
			this.revisionBox.AutoSize = true;
			this.revisionBox.Location = new global::System.Drawing.Point(4, 46);
			this.revisionBox.Name = "";
			this.revisionBox.Size = new global::System.Drawing.Size(47, 16);
			this.revisionBox.TabIndex = 0;
			this.revisionBox.Text = "";
			this.revisionBox.UseVisualStyleBackColor = true;
			this.secondTabPage.BackColor = global::System.Drawing.Color.FromArgb(180, 250, 180);
			this.secondTabPage.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.secondTabPage.Location = new global::System.Drawing.Point(442, 176);
			this.secondTabPage.Name = "";
			this.secondTabPage.Size = new global::System.Drawing.Size(90, 32);
			this.secondTabPage.TabIndex = 4;
			this.secondTabPage.Text = "";
			this.secondTabPage.UseVisualStyleBackColor = false;
			this.dimensionBox.BackColor = global::System.Drawing.Color.FromArgb(250, 180, 180);
			this.dimensionBox.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.dimensionBox.Font = new global::System.Drawing.Font("", 9f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.dimensionBox.Location = new global::System.Drawing.Point(308, 176);
			this.dimensionBox.Name = "";
			this.dimensionBox.Size = new global::System.Drawing.Size(90, 32);
			this.dimensionBox.TabIndex = 3;
			this.dimensionBox.Text = "";
			this.dimensionBox.UseVisualStyleBackColor = false;
			this.firstTabPage.AllowUserToAddRows = false;
			this.firstTabPage.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
			this.firstTabPage.BackgroundColor = global::System.Drawing.Color.FromArgb(240, 249, 255);
			this.firstTabPage.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.firstTabPage.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.firstTabPage.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[]
			{
				this.logBox
			});
			this.firstTabPage.Location = new global::System.Drawing.Point(6, 13);
			this.firstTabPage.Name = "";
			this.firstTabPage.RowHeadersVisible = false;
			this.firstTabPage.RowTemplate.Height = 28;
			this.firstTabPage.Size = new global::System.Drawing.Size(218, 197);
			this.firstTabPage.TabIndex = 2;
			this.logBox.HeaderText = "";
			this.logBox.Name = "";
			this.logBox.Width = 200;
			this.weightBox.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.weightBox.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("");
			this.weightBox.Location = new global::System.Drawing.Point(404, 176);
			this.weightBox.Name = "";
			this.weightBox.Size = new global::System.Drawing.Size(32, 32);
			this.weightBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.weightBox.TabIndex = 6;
			this.weightBox.TabStop = false;
			this.weightBox.Tag = "";
			this.weightBox.Click += new global::System.EventHandler(this.WeightBoxClicked);
			this.progressBar2.BackColor = global::System.Drawing.Color.FromArgb(240, 249, 255);
			this.progressBar2.Controls.Add(this.footerCheck);
			this.progressBar2.Controls.Add(this.filterCheck);
			this.progressBar2.Controls.Add(this.dateTimePicker);
			this.progressBar2.Controls.Add(this.cellRows);
			this.progressBar2.Location = new global::System.Drawing.Point(4, 26);
			this.progressBar2.Name = "";
			this.progressBar2.Padding = new global::System.Windows.Forms.Padding(3);
			this.progressBar2.Size = new global::System.Drawing.Size(551, 213);
			this.progressBar2.TabIndex = 3;
			this.progressBar2.Text = "";
			this.footerCheck.AutoSize = true;
			this.footerCheck.Location = new global::System.Drawing.Point(392, 151);
			this.footerCheck.Name = "";
			this.footerCheck.Size = new global::System.Drawing.Size(101, 12);
			this.footerCheck.TabIndex = 8;
			this.footerCheck.Text = "";
			this.filterCheck.Font = new global::System.Drawing.Font("", 11f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
			this.filterCheck.FormattingEnabled = true;
			this.filterCheck.Items.AddRange(new object[]
			{
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				""
			});
			this.filterCheck.Location = new global::System.Drawing.Point(373, 174);
			this.filterCheck.Margin = new global::System.Windows.Forms.Padding(4);
			this.filterCheck.Name = "";
			this.filterCheck.Size = new global::System.Drawing.Size(171, 23);
			this.filterCheck.TabIndex = 7;
			this.dateTimePicker.AutoSize = true;
			this.dateTimePicker.Location = new global::System.Drawing.Point(392, 126);
			this.dateTimePicker.Name = "";
			this.dateTimePicker.Size = new global::System.Drawing.Size(101, 12);
			this.dateTimePicker.TabIndex = 6;
			this.dateTimePicker.Text = "";
			this.cellRows.AllowUserToAddRows = false;
			this.cellRows.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
			this.cellRows.BackgroundColor = global::System.Drawing.Color.FromArgb(240, 249, 255);
			this.cellRows.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.cellRows.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.cellRows.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[]
			{
				this.logCheck,
				this.reportBox
			});
			this.cellRows.Location = new global::System.Drawing.Point(5, 13);
			this.cellRows.Name = "";
			this.cellRows.RowHeadersVisible = false;
			this.cellRows.RowTemplate.Height = 28;
			this.cellRows.Size = new global::System.Drawing.Size(361, 203);
			this.cellRows.TabIndex = 5;
			this.logCheck.HeaderText = "";
			this.logCheck.Name = "";
			this.logCheck.Width = 170;
			this.reportBox.HeaderText = "";
			this.reportBox.Name = "";
			this.reportBox.Width = 170;
			this.assemblyCheck.BackColor = global::System.Drawing.Color.FromArgb(240, 249, 255);
			this.assemblyCheck.Location = new global::System.Drawing.Point(4, 26);
			this.assemblyCheck.Name = "";
			this.assemblyCheck.Padding = new global::System.Windows.Forms.Padding(3);
			this.assemblyCheck.Size = new global::System.Drawing.Size(551, 213);
			this.assemblyCheck.TabIndex = 4;
			this.assemblyCheck.Text = "";
			this.sheetCombo.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
			this.sheetCombo.BackColor = global::System.Drawing.Color.FromArgb(180, 250, 180);
			this.sheetCombo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.sheetCombo.Font = new global::System.Drawing.Font("", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
			this.sheetCombo.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("");
			this.sheetCombo.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.sheetCombo.Location = new global::System.Drawing.Point(579, 481);
			this.sheetCombo.Name = "";
			this.sheetCombo.Size = new global::System.Drawing.Size(95, 24);
			this.sheetCombo.TabIndex = 6;
			this.sheetCombo.Text = "";
			this.sheetCombo.UseVisualStyleBackColor = false;
			this.sheetCombo.Click += new global::System.EventHandler(this.PopulateMappings);
			this.sharedCache.Controls.Add(this.deleteTarget);
			this.sharedCache.Controls.Add(this.authorBox);
			this.sharedCache.Controls.Add(this.progressBar);
			this.sharedCache.Controls.Add(this.activeConfigCheck);
			this.sharedCache.Controls.Add(this.defaultConfigCheck);
			this.sharedCache.Controls.Add(this.includeConfigsCheck);
			this.sharedCache.Controls.Add(this.sheetCombo);
			this.sharedCache.Controls.Add(this.filterBox);
			this.sharedCache.Controls.Add(this.modeSource);
			this.sharedCache.Controls.Add(this.menuStrip);
			this.sharedCache.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.sharedCache.Location = new global::System.Drawing.Point(0, 0);
			this.sharedCache.Name = "";
			this.sharedCache.Size = new global::System.Drawing.Size(693, 516);
			this.sharedCache.TabIndex = 33;
			this.AllowDrop = true;
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.FromArgb(240, 249, 255);
			this.ClientSize = new global::System.Drawing.Size(693, 516);
			this.Controls.Add(this.sharedCache);
			this.DoubleBuffered = true;
			this.MainMenuStrip = this.menuStrip;
			this.Name = "";
			this.ShowIcon = false;
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "";
			this.Text = "";
			this.Load += new global::System.EventHandler(this.FormLoaded);
			this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.SaveSettingsOnClose);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.modeSource.ResumeLayout(false);
			this.outputBox.ResumeLayout(false);
			this.outputBox.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.gridView).EndInit();
			this.fileNameBox.ResumeLayout(false);
			this.fileNameBox.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.assemblyQuery).EndInit();
			this.optionsPage.ResumeLayout(false);
			this.optionsPage.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.bomQuery).EndInit();
			this.statusLabel.ResumeLayout(false);
			this.statusLabel.PerformLayout();
			this.propertyTabPage.ResumeLayout(false);
			this.propertyTabPage.PerformLayout();
			this.configTabPage.ResumeLayout(false);
			this.configTabPage.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.firstTabPage).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.weightBox).EndInit();
			this.progressBar2.ResumeLayout(false);
			this.progressBar2.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.cellRows).EndInit();
			this.sharedCache.ResumeLayout(false);
			this.sharedCache.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
