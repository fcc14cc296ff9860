/*
 * Builds the main window: a full-size panel holding a ten-column grid with a context menu, a side
 * panel, links and buttons, each wired to its handler.
 */
namespace DataExportTool
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout is suspended before any setup and resumed only at the end, so new control
        /// settings belong between those calls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle sidebarCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dialogHostCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            pageList = new System.Windows.Forms.Panel();
            iconButton = new System.Windows.Forms.Button();
            activeSelection = new System.Windows.Forms.CheckBox();
            columnSource = new System.Windows.Forms.RadioButton();
            enabledFlag = new System.Windows.Forms.RadioButton();
            displayColumn = new System.Windows.Forms.TextBox();
            dataGrid = new System.Windows.Forms.DataGridView();
            imageList = new System.Windows.Forms.DataGridViewImageColumn();
            footerLabel = new System.Windows.Forms.DataGridViewImageColumn();
            headerPanel = new System.Windows.Forms.DataGridViewImageColumn();
            sidebarPanel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            toolbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dialogHost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            errorLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            zoomTrackBar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            pageSetup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            printDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dateFilter = new System.Windows.Forms.ContextMenuStrip(components);
            firstMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            columnHeaders = new System.Windows.Forms.ToolStripMenuItem();
            sortOrder = new System.Windows.Forms.ToolStripSeparator();
            exportPath = new System.Windows.Forms.ToolStripMenuItem();
            userName = new System.Windows.Forms.ToolStripMenuItem();
            rowCount = new System.Windows.Forms.ToolStripSeparator();
            selectedRow = new System.Windows.Forms.ToolStripMenuItem();
            exportCheckBox = new System.Windows.Forms.Button();
            contextMenu = new System.Windows.Forms.LinkLabel();
            filterCombo = new System.Windows.Forms.LinkLabel();
            pathTextBox = new System.Windows.Forms.LinkLabel();
            reportToggle = new System.Windows.Forms.Button();
            menuBar = new System.Windows.Forms.Panel();
            connectionInfo = new System.Windows.Forms.LinkLabel();
            filterList = new System.Windows.Forms.PictureBox();
            historyStack = new System.Windows.Forms.LinkLabel();
            previewPane = new System.Windows.Forms.Button();
            selectAllCheckBox = new System.Windows.Forms.CheckBox();
            searchBox = new System.Windows.Forms.Button();
            exitButton = new System.Windows.Forms.TextBox();
            valueTextBox = new System.Windows.Forms.TextBox();
            toolTip = new System.Windows.Forms.Label();
            loadButton = new System.Windows.Forms.Label();
            treeView = new System.Windows.Forms.Label();
            detailPanel = new System.Windows.Forms.ImageList(components);
            SuspendControlLayout(pageList);
            BeginInitialize(dataGrid);
            SuspendControlLayout(dateFilter);
            SuspendControlLayout(menuBar);
            BeginInitialize(filterList);
            SuspendContainerLayout(this);

            SetBackColor(pageList, GetAliceBlueColor());
            AddControl(GetControls(pageList), iconButton);
            AddControl(GetControls(pageList), activeSelection);
            AddControl(GetControls(pageList), columnSource);
            AddControl(GetControls(pageList), enabledFlag);
            AddControl(GetControls(pageList), displayColumn);
            AddControl(GetControls(pageList), dataGrid);
            AddControl(GetControls(pageList), exportCheckBox);
            AddControl(GetControls(pageList), contextMenu);
            AddControl(GetControls(pageList), filterCombo);
            AddControl(GetControls(pageList), pathTextBox);
            AddControl(GetControls(pageList), reportToggle);
            AddControl(GetControls(pageList), menuBar);
            AddControl(GetControls(pageList), treeView);
            SetDock(pageList, System.Windows.Forms.DockStyle.Fill);
            SetLocation(pageList, new System.Drawing.Point(0, 0));
            SetName(pageList, GetLocalizedString(588));
            SetSize(pageList, new System.Drawing.Size(799, 511));
            SetTabIndex(pageList, 0);

            SetAnchor(iconButton, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            SetBackColor(iconButton, MakeColor(180, 240, 90));
            SetBackgroundImage(iconButton, GetResourceObject());
            SetBackgroundImageLayout(iconButton, System.Windows.Forms.ImageLayout.Center);
            SetFlatStyle(iconButton, System.Windows.Forms.FlatStyle.Flat);
            SetFont(iconButton, new System.Drawing.Font(GetLocalizedString(640), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134));
            SetForeColor(iconButton, GetBlackColor());
            SetLocation(iconButton, new System.Drawing.Point(484, 15));
            SetName(iconButton, GetLocalizedString(87232));
            SetSize(iconButton, new System.Drawing.Size(24, 23));
            SetTabIndex(iconButton, 70);
            SetTag(iconButton, GetLocalizedString(920));
            SetUseVisualStyleBackColor(iconButton, false);
            AddClickHandler(iconButton, new System.EventHandler(OnIconButtonClick));

            SetAnchor(activeSelection, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            SetAutoSize(activeSelection, true);
            SetLocation(activeSelection, new System.Drawing.Point(663, 449));
            SetName(activeSelection, GetLocalizedString(87260));
            SetSize(activeSelection, new System.Drawing.Size(108, 16));
            SetTabIndex(activeSelection, 67);
            SetText(activeSelection, GetLocalizedString(87292));
            SetUseVisualStyleBackColor(activeSelection, true);
            AddCheckedChangedHandler(activeSelection, new System.EventHandler(OnSelectionChanged));

            SetAnchor(columnSource, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            SetAutoSize(columnSource, true);
            SetLocation(columnSource, new System.Drawing.Point(663, 412));
            SetName(columnSource, GetLocalizedString(87310));
            SetSize(columnSource, new System.Drawing.Size(107, 16));
            SetTabIndex(columnSource, 66);
            SetText(columnSource, GetLocalizedString(87336));
            SetUseVisualStyleBackColor(columnSource, true);
            AddRadioCheckedChangedHandler(columnSource, new System.EventHandler(OnColumnSourceCheckedChanged));

            SetAnchor(enabledFlag, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            SetAutoSize(enabledFlag, true);
            SetChecked(enabledFlag, true);
            SetLocation(enabledFlag, new System.Drawing.Point(663, 380));
            SetName(enabledFlag, GetLocalizedString(87354));
            SetSize(enabledFlag, new System.Drawing.Size(83, 16));
            SetTabIndex(enabledFlag, 65);
            SetTabStop(enabledFlag, true);
            SetText(enabledFlag, GetLocalizedString(87380));
            SetUseVisualStyleBackColor(enabledFlag, true);

            SetAllowDrop(displayColumn, true);
            SetAnchor(displayColumn, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            SetTextBoxBorderStyle(displayColumn, System.Windows.Forms.BorderStyle.FixedSingle);
            SetLocation(displayColumn, new System.Drawing.Point(3, 16));
            SetName(displayColumn, GetLocalizedString(59298));
            SetSize(displayColumn, new System.Drawing.Size(314, 21));
            SetTabIndex(displayColumn, 32);

            SetAllowUserToAddRows(dataGrid, false);
            SetAllowUserToDeleteRows(dataGrid, false);
            SetAllowUserToResizeRows(dataGrid, false);
            SetAnchor(dataGrid, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            SetBackgroundColor(dataGrid, GetGridBackgroundColor());
            SetCellBorderStyle(dataGrid, System.Windows.Forms.DataGridViewCellBorderStyle.Raised);
            SetColumnHeadersBorderStyle(dataGrid, System.Windows.Forms.DataGridViewHeaderBorderStyle.None);
            SetAlignment(columnHeadersCellStyle, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            SetStyleBackColor(columnHeadersCellStyle, GetHeaderBackColor());
            SetStyleFont(columnHeadersCellStyle, new System.Drawing.Font(GetLocalizedString(640), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134));
            SetStyleForeColor(columnHeadersCellStyle, GetHeaderForeColor());
            SetPadding(columnHeadersCellStyle, new System.Windows.Forms.Padding(6, 0, 6, 0));
            SetSelectionBackColor(columnHeadersCellStyle, GetSelectionBackColor());
            SetSelectionForeColor(columnHeadersCellStyle, GetSelectionForeColor());
            SetWrapMode(columnHeadersCellStyle, System.Windows.Forms.DataGridViewTriState.True);
            SetColumnHeadersDefaultCellStyle(dataGrid, columnHeadersCellStyle);
            SetColumnHeadersHeight(dataGrid, 30);
            SetColumnHeadersHeightSizeMode(dataGrid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing);
            AddColumnRange(GetColumns(dataGrid), new System.Windows.Forms.DataGridViewColumn[] {
                        imageList,
                        footerLabel,
                        headerPanel,
                        sidebarPanel,
                        toolbar,
                        dialogHost,
                        errorLabel,
                        zoomTrackBar,
                        pageSetup,
                        printDocument});
            SetContextMenuStrip(dataGrid, dateFilter);
            SetCursor(dataGrid, GetGridCursor());
            SetAlignment(defaultCellStyle, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            SetStyleBackColor(defaultCellStyle, GetCellBackColor());
            SetStyleFont(defaultCellStyle, new System.Drawing.Font(GetLocalizedString(640), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134));
            SetStyleForeColor(defaultCellStyle, GetCellForeColor());
            SetPadding(defaultCellStyle, new System.Windows.Forms.Padding(6, 0, 6, 0));
            SetSelectionBackColor(defaultCellStyle, GetSelectionBackColor());
            SetSelectionForeColor(defaultCellStyle, GetSelectionForeColor());
            SetWrapMode(defaultCellStyle, System.Windows.Forms.DataGridViewTriState.False);
            SetDefaultCellStyle(dataGrid, defaultCellStyle);
            SetEditMode(dataGrid, System.Windows.Forms.DataGridViewEditMode.EditOnEnter);
            SetGridColor(dataGrid, MakeColor(192, 192, 255));
            SetLocation(dataGrid, new System.Drawing.Point(3, 54));
            SetMargin(dataGrid, new System.Windows.Forms.Padding(0));
            SetName(dataGrid, GetLocalizedString(10000));
            SetRowHeadersBorderStyle(dataGrid, System.Windows.Forms.DataGridViewHeaderBorderStyle.None);
            SetAlignment(rowHeadersCellStyle, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            SetStyleBackColor(rowHeadersCellStyle, MakeColor(192, 192, 255));
            SetStyleFont(rowHeadersCellStyle, new System.Drawing.Font(GetLocalizedString(640), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134));
            SetStyleForeColor(rowHeadersCellStyle, GetHeaderForeColor());
            SetSelectionBackColor(rowHeadersCellStyle, GetSelectionBackColor());
            SetSelectionForeColor(rowHeadersCellStyle, GetSelectionForeColor());
            SetWrapMode(rowHeadersCellStyle, System.Windows.Forms.DataGridViewTriState.True);
            SetRowHeadersDefaultCellStyle(dataGrid, rowHeadersCellStyle);
            SetRowHeadersVisible(dataGrid, false);
            SetRowHeadersWidth(dataGrid, 30);
            SetHeight(GetRowTemplate(dataGrid), 30);
            SetScrollBars(dataGrid, System.Windows.Forms.ScrollBars.Vertical);
            SetSize(dataGrid, new System.Drawing.Size(633, 454));
            SetTabIndex(dataGrid, 58);
            AddCellMouseHandler(dataGrid, new System.Windows.Forms.DataGridViewCellMouseEventHandler(OnDataGridCellMouse));

            SetHeaderText(imageList, GetLocalizedString(2470));
            SetColumnName(imageList, GetLocalizedString(87394));
            SetReadOnly(imageList, true);
            SetToolTipText(imageList, GetLocalizedString(87412));
            SetWidth(imageList, 30);

            SetHeaderText(footerLabel, "");
            SetColumnName(footerLabel, GetLocalizedString(87426));
            SetReadOnly(footerLabel, true);
            SetToolTipText(footerLabel, GetLocalizedString(87444));
            SetWidth(footerLabel, 30);

            SetHeaderText(headerPanel, GetLocalizedString(87456));
            SetColumnName(headerPanel, GetLocalizedString(87462));
            SetReadOnly(headerPanel, true);
            SetToolTipText(headerPanel, GetLocalizedString(87478));
            SetWidth(headerPanel, 30);

            SetAutoSizeMode(sidebarPanel, System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill);
            SetStyleBackColor(sidebarCellStyle, MakeColor(255, 222, 255));
            SetColumnDefaultCellStyle(sidebarPanel, sidebarCellStyle);
            SetFillWeight(sidebarPanel, 80f);
            SetHeaderText(sidebarPanel, GetLocalizedString(87498));
            SetColumnName(sidebarPanel, GetLocalizedString(87510));
            SetReadOnly(sidebarPanel, true);
            SetSortMode(sidebarPanel, System.Windows.Forms.DataGridViewColumnSortMode.NotSortable);
            SetToolTipText(sidebarPanel, GetLocalizedString(67530));

            SetAutoSizeMode(toolbar, System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill);
            SetHeaderText(toolbar, GetLocalizedString(87528));
            SetColumnName(toolbar, GetLocalizedString(87548));
            SetSortMode(toolbar, System.Windows.Forms.DataGridViewColumnSortMode.NotSortable);

            SetAutoSizeMode(dialogHost, System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill);
            SetStyleBackColor(dialogHostCellStyle, MakeColor(255, 222, 255));
            SetColumnDefaultCellStyle(dialogHost, dialogHostCellStyle);
            SetFillWeight(dialogHost, 30f);
            SetHeaderText(dialogHost, GetLocalizedString(18566));
            SetColumnName(dialogHost, GetLocalizedString(66924));
            SetReadOnly(dialogHost, true);
            SetSortMode(dialogHost, System.Windows.Forms.DataGridViewColumnSortMode.NotSortable);

            SetHeaderText(errorLabel, GetLocalizedString(87566));
            SetColumnName(errorLabel, GetLocalizedString(87566));
            SetReadOnly(errorLabel, true);
            SetVisible(errorLabel, false);

            SetHeaderText(zoomTrackBar, GetLocalizedString(87574));
            SetColumnName(zoomTrackBar, GetLocalizedString(87574));
            SetReadOnly(zoomTrackBar, true);
            SetVisible(zoomTrackBar, false);

            SetHeaderText(pageSetup, GetLocalizedString(66784));
            SetColumnName(pageSetup, GetLocalizedString(66784));
            SetReadOnly(pageSetup, true);
            SetVisible(pageSetup, false);

            SetHeaderText(printDocument, GetLocalizedString(66772));
            SetColumnName(printDocument, GetLocalizedString(66772));
            SetReadOnly(printDocument, true);
            SetToolTipText(printDocument, GetLocalizedString(87584));
            SetVisible(printDocument, false);

            AddItemRange(GetItems(dateFilter), new System.Windows.Forms.ToolStripItem[] {
                        firstMenuItem,
                        columnHeaders,
                        sortOrder,
                        exportPath,
                        userName,
                        rowCount,
                        selectedRow});
            SetName(dateFilter, GetLocalizedString(11722));
            SetSize(dateFilter, new System.Drawing.Size(125, 126));

            SetItemName(firstMenuItem, GetLocalizedString(32304));
            SetItemSize(firstMenuItem, new System.Drawing.Size(124, 22));
            SetItemText(firstMenuItem, GetLocalizedString(32350));
            AddItemClickHandler(firstMenuItem, new System.EventHandler(OnFirstMenuItemClick));

            SetItemImage(columnHeaders, GetColumnHeadersImage());
            SetItemName(columnHeaders, GetLocalizedString(69534));
            SetItemSize(columnHeaders, new System.Drawing.Size(124, 22));
            SetItemText(columnHeaders, GetLocalizedString(69580));
            AddItemClickHandler(columnHeaders, new System.EventHandler(OnColumnHeadersClick));

            SetItemName(sortOrder, GetLocalizedString(4210));
            SetItemSize(sortOrder, new System.Drawing.Size(121, 6));

            SetItemImage(exportPath, GetExportPathImage());
            SetItemName(exportPath, GetLocalizedString(67850));
            SetItemSize(exportPath, new System.Drawing.Size(124, 22));
            SetItemText(exportPath, GetLocalizedString(87620));
            AddItemClickHandler(exportPath, new System.EventHandler(BuildTableFromGrid));

            SetItemImage(userName, GetUserNameImage());
            SetItemName(userName, GetLocalizedString(87632));
            SetItemSize(userName, new System.Drawing.Size(124, 22));
            SetItemText(userName, GetLocalizedString(87678));
            AddItemClickHandler(userName, new System.EventHandler(ImportFromFile));

            SetItemName(rowCount, GetLocalizedString(4398));
            SetItemSize(rowCount, new System.Drawing.Size(121, 6));

            SetItemName(selectedRow, GetLocalizedString(67546));
            SetItemSize(selectedRow, new System.Drawing.Size(124, 22));
            SetItemText(selectedRow, GetLocalizedString(87690));
            AddItemClickHandler(selectedRow, new System.EventHandler(HideBlankRows));

            SetAnchor(exportCheckBox, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            SetBackColor(exportCheckBox, MakeColor(180, 240, 90));
            SetFlatStyle(exportCheckBox, System.Windows.Forms.FlatStyle.Flat);
            SetFont(exportCheckBox, new System.Drawing.Font(GetLocalizedString(640), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134));
            SetForeColor(exportCheckBox, GetBlackColor());
            SetLocation(exportCheckBox, new System.Drawing.Point(323, 15));
            SetName(exportCheckBox, GetLocalizedString(13108));
            SetSize(exportCheckBox, new System.Drawing.Size(125, 23));
            SetTabIndex(exportCheckBox, 31);
            SetTag(exportCheckBox, GetLocalizedString(920));
            SetText(exportCheckBox, GetLocalizedString(87702));
            SetUseVisualStyleBackColor(exportCheckBox, false);
            AddClickHandler(exportCheckBox, new System.EventHandler(BrowseForFolder));

            SetAnchor(contextMenu, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            SetAutoSize(contextMenu, true);
            SetFont(contextMenu, new System.Drawing.Font(GetLocalizedString(640), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134));
            SetLocation(contextMenu, new System.Drawing.Point(696, 19));
            SetName(contextMenu, GetLocalizedString(24800));
            SetSize(contextMenu, new System.Drawing.Size(91, 14));
            SetTabIndex(contextMenu, 61);
            SetLinkTabStop(contextMenu, true);
            SetText(contextMenu, GetLocalizedString(87724));
            AddClickHandler(contextMenu, new System.EventHandler(OnSettingsClick));

            SetAnchor(filterCombo, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            SetAutoSize(filterCombo, true);
            SetFont(filterCombo, new System.Drawing.Font(GetLocalizedString(640), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134));
            SetLocation(filterCombo, new System.Drawing.Point(625, 19));
            SetName(filterCombo, GetLocalizedString(87740));
            SetSize(filterCombo, new System.Drawing.Size(63, 14));
            SetTabIndex(filterCombo, 62);
            SetLinkTabStop(filterCombo, true);
            SetText(filterCombo, GetLocalizedString(4918));
            AddClickHandler(filterCombo, new System.EventHandler(OnFilterComboClick));

            SetAnchor(pathTextBox, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            SetAutoSize(pathTextBox, true);
            SetFont(pathTextBox, new System.Drawing.Font(GetLocalizedString(640), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134));
            SetLocation(pathTextBox, new System.Drawing.Point(553, 19));
            SetName(pathTextBox, GetLocalizedString(25316));
            SetSize(pathTextBox, new System.Drawing.Size(63, 14));
            SetTabIndex(pathTextBox, 63);
            SetLinkTabStop(pathTextBox, true);
            SetText(pathTextBox, GetLocalizedString(67296));
            AddClickHandler(pathTextBox, new System.EventHandler(BuildSummary));

            SetAnchor(reportToggle, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            SetBackColor(reportToggle, MakeColor(180, 240, 90));
            SetBackgroundImage(reportToggle, GetReportToggleImage());
            SetBackgroundImageLayout(reportToggle, System.Windows.Forms.ImageLayout.Center);
            SetFlatStyle(reportToggle, System.Windows.Forms.FlatStyle.Flat);
            SetFont(reportToggle, new System.Drawing.Font(GetLocalizedString(640), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134));
            SetForeColor(reportToggle, GetBlackColor());
            SetLocation(reportToggle, new System.Drawing.Point(454, 15));
            SetName(reportToggle, GetLocalizedString(896));
            SetSize(reportToggle, new System.Drawing.Size(24, 23));
            SetTabIndex(reportToggle, 64);
            SetTag(reportToggle, GetLocalizedString(920));
            SetUseVisualStyleBackColor(reportToggle, false);
            AddClickHandler(reportToggle, new System.EventHandler(OnRefreshClicked));

            SetAnchor(menuBar, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            SetBackColor(menuBar, MakeColor(240, 248, 254));
            SetPanelBorderStyle(menuBar, System.Windows.Forms.BorderStyle.FixedSingle);
            AddControl(GetControls(menuBar), connectionInfo);
            AddControl(GetControls(menuBar), filterList);
            AddControl(GetControls(menuBar), historyStack);
            AddControl(GetControls(menuBar), previewPane);
            AddControl(GetControls(menuBar), selectAllCheckBox);
            AddControl(GetControls(menuBar), searchBox);
            AddControl(GetControls(menuBar), exitButton);
            AddControl(GetControls(menuBar), valueTextBox);
            AddControl(GetControls(menuBar), toolTip);
            AddControl(GetControls(menuBar), loadButton);
            SetLocation(menuBar, new System.Drawing.Point(639, 54));
            SetName(menuBar, GetLocalizedString(15356));
            SetSize(menuBar, new System.Drawing.Size(157, 302));
            SetTabIndex(menuBar, 59);

            SetAnchor(connectionInfo, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            SetAutoSize(connectionInfo, true);
            SetFont(connectionInfo, new System.Drawing.Font(GetLocalizedString(640), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134));
            SetLocation(connectionInfo, new System.Drawing.Point(19, 270));
            SetName(connectionInfo, GetLocalizedString(87770));
            SetSize(connectionInfo, new System.Drawing.Size(119, 14));
            SetTabIndex(connectionInfo, 71);
            SetLinkTabStop(connectionInfo, true);
            SetText(connectionInfo, GetLocalizedString(87800));
            AddClickHandler(connectionInfo, new System.EventHandler(OnExportClick));

            SetPictureImage(filterList, GetPictureImage());
            SetLocation(filterList, new System.Drawing.Point(136, 3));
            SetName(filterList, GetLocalizedString(17924));
            SetSize(filterList, new System.Drawing.Size(16, 16));
            SetSizeMode(filterList, System.Windows.Forms.PictureBoxSizeMode.AutoSize);
            SetPictureTabIndex(filterList, 68);
            SetPictureTabStop(filterList, false);

            SetAnchor(historyStack, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            SetAutoSize(historyStack, true);
            SetFont(historyStack, new System.Drawing.Font(GetLocalizedString(640), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134));
            SetLocation(historyStack, new System.Drawing.Point(19, 239));
            SetName(historyStack, GetLocalizedString(87820));
            SetSize(historyStack, new System.Drawing.Size(119, 14));
            SetTabIndex(historyStack, 70);
            SetLinkTabStop(historyStack, true);
            SetText(historyStack, GetLocalizedString(87860));
            AddClickHandler(historyStack, new System.EventHandler(ShiftRowValuesDown));

            SetBackColor(previewPane, MakeColor(180, 240, 90));
            SetFlatStyle(previewPane, System.Windows.Forms.FlatStyle.Flat);
            SetFont(previewPane, new System.Drawing.Font(GetLocalizedString(640), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134));
            SetForeColor(previewPane, GetBlackColor());
            SetLocation(previewPane, new System.Drawing.Point(16, 196));
            SetName(previewPane, GetLocalizedString(87880));
            SetSize(previewPane, new System.Drawing.Size(121, 22));
            SetTabIndex(previewPane, 67);
            SetTag(previewPane, GetLocalizedString(920));
            SetText(previewPane, GetLocalizedString(87902));
            SetUseVisualStyleBackColor(previewPane, false);
            AddClickHandler(previewPane, new System.EventHandler(HideEmptyRows));

            SetAutoSize(selectAllCheckBox, true);
            SetLocation(selectAllCheckBox, new System.Drawing.Point(18, 118));
            SetName(selectAllCheckBox, GetLocalizedString(62838));
            SetSize(selectAllCheckBox, new System.Drawing.Size(96, 16));
            SetTabIndex(selectAllCheckBox, 66);
            SetText(selectAllCheckBox, GetLocalizedString(87920));
            SetUseVisualStyleBackColor(selectAllCheckBox, true);
            AddCheckedChangedHandler(selectAllCheckBox, new System.EventHandler(OnSelectAllCheckedChanged));

            SetBackColor(searchBox, MakeColor(180, 240, 90));
            SetFlatStyle(searchBox, System.Windows.Forms.FlatStyle.Flat);
            SetFont(searchBox, new System.Drawing.Font(GetLocalizedString(640), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134));
            SetForeColor(searchBox, GetBlackColor());
            SetLocation(searchBox, new System.Drawing.Point(16, 155));
            SetName(searchBox, GetLocalizedString(87936));
            SetSize(searchBox, new System.Drawing.Size(121, 22));
            SetTabIndex(searchBox, 64);
            SetTag(searchBox, GetLocalizedString(920));
            SetText(searchBox, GetLocalizedString(87970));
            SetUseVisualStyleBackColor(searchBox, false);
            AddClickHandler(searchBox, new System.EventHandler(CopyRowsToClipboard));

            SetTextBoxBorderStyle(exitButton, System.Windows.Forms.BorderStyle.FixedSingle);
            SetLocation(exitButton, new System.Drawing.Point(16, 86));
            SetName(exitButton, GetLocalizedString(62550));
            SetSize(exitButton, new System.Drawing.Size(121, 21));
            SetTabIndex(exitButton, 61);

            SetTextBoxBorderStyle(valueTextBox, System.Windows.Forms.BorderStyle.FixedSingle);
            SetLocation(valueTextBox, new System.Drawing.Point(16, 37));
            SetName(valueTextBox, GetLocalizedString(62528));
            SetSize(valueTextBox, new System.Drawing.Size(121, 21));
            SetTabIndex(valueTextBox, 63);

            SetAutoSize(toolTip, true);
            SetLocation(toolTip, new System.Drawing.Point(16, 20));
            SetName(toolTip, GetLocalizedString(1342));
            SetSize(toolTip, new System.Drawing.Size(77, 12));
            SetTabIndex(toolTip, 65);
            SetText(toolTip, GetLocalizedString(87988));

            SetAutoSize(loadButton, true);
            SetLocation(loadButton, new System.Drawing.Point(16, 69));
            SetName(loadButton, GetLocalizedString(70));
            SetSize(loadButton, new System.Drawing.Size(53, 12));
            SetTabIndex(loadButton, 62);
            SetText(loadButton, GetLocalizedString(88004));

            SetAnchor(treeView, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            SetAutoSize(treeView, true);
            SetForeColor(treeView, GetStatusForeColor());
            SetLocation(treeView, new System.Drawing.Point(656, 491));
            SetName(treeView, GetLocalizedString(502));
            SetSize(treeView, new System.Drawing.Size(125, 12));
            SetTabIndex(treeView, 69);
            SetText(treeView, GetLocalizedString(88016));

            SetImageStream(detailPanel, ((System.Windows.Forms.ImageListStreamer)(GetObjectFromResources(resources, GetLocalizedString(23952)))));
            SetTransparentColor(detailPanel, GetTransparentColor());
            SetImageKeyName(GetImages(detailPanel), 0, GetLocalizedString(67944));
            SetImageKeyName(GetImages(detailPanel), 1, GetLocalizedString(67964));
            SetImageKeyName(GetImages(detailPanel), 2, GetLocalizedString(67976));
            SetImageKeyName(GetImages(detailPanel), 3, GetLocalizedString(67992));
            SetImageKeyName(GetImages(detailPanel), 4, GetLocalizedString(68016));
            SetImageKeyName(GetImages(detailPanel), 5, GetLocalizedString(68038));

            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 12f));
            SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            SetClientSize(this, new System.Drawing.Size(799, 511));
            AddControl(GetFormControls(this), pageList);
            SetFormName(this, GetLocalizedString(88040));
            SetText(this, GetLocalizedString(88060));
            AddLoadHandler(this, new System.EventHandler(InitializeControls));
            AddFormClosingHandler(this, new System.Windows.Forms.FormClosingEventHandler(SaveSettingsOnClose));
            ResumeControlLayout(pageList, false);
            PerformControlLayout(pageList);
            EndInitialize(dataGrid);
            ResumeControlLayout(dateFilter, false);
            ResumeControlLayout(menuBar, false);
            PerformControlLayout(menuBar);
            EndInitialize(filterList);
            ResumeFormLayout(this, false);
        }
    }
}
