using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Automation
{
    // The form's layout, missing from the file: written from what its own code uses. Left, the library tree (treeView)
    // under the two root choices (selectedRadio: the library root, the other: the user-data root) and the path label
    // (treeNodes); its context menu carries the fourteen toolbar images and the tree commands. Right, the
    // configuration box (control06, Enter opens the selected model with that configuration; control08: create it
    // when missing; checkState: refresh), the files of the selected folder (gridSource, one row per file, its path in the row's Tag), their
    // picture files as thumbnails (control07) and the folder's table (dataSource).
    internal partial class ConfigurationForm : Form
    {
        private void InitializeLayout(object form)
        {
            control01 = new SplitContainer();
            control02 = new ContextMenuStrip();
            treeView = new TreeView();
            treeNodes = new Label();
            control03 = new Panel();
            selectedRadio = new RadioButton();
            control47 = new RadioButton();
            control05 = new Button();
            activeModelHolder = new Panel();
            control06 = new TextBox();
            checkState = new Button();
            control08 = new CheckBox();
            NodeBinder = new Label();
            currentValue = new TextBox();
            gridSource = new DataGridView();
            control07 = new FlowLayoutPanel();
            dataSource = new DataGridView();
            SuspendControlLayout(control01);
            SuspendLayoutFor(form);

            SetDock(control01, DockStyle.Fill);
            SetName(control01, "control01");
            SetSplitterDistance(control01, 260);

            // The tree commands, one toolbar image each.
            object[] images =
            {
                GetToolbarImage01(), GetToolbarImage02(), GetToolbarImage03(), GetToolbarImage04(), GetToolbarImage05(),
                GetToolbarImage06(), GetToolbarImage07(), GetToolbarImage08(), GetToolbarImage09(), GetToolbarImage10(),
                GetToolbarImage11(), GetToolbarImage12(), GetToolbarImage13(), GetToolbarImage14()
            };
            EventHandler[] handlers =
            {
                OnNodeExpandClick, OnNodeCollapseClick, OnConfirmClick, OnRefreshClick2, OnOpenDocumentClick,
                OnOpenMainFormClick, OnOpenFolderClick, OnCopySelectedItem, OnRemoveSelectedItem, OnLoadDataTableClick,
                OnTreeNodeRefresh, OnClearSelectionClick, OnRefreshRequested, OnShowDialogClick
            };
            object[] texts =
            {
                message31, message32, message33, message34, message35, message36, message37, message38, message39,
                message40, message41, message42, message43, message44
            };
            ToolStripItem[] items = new ToolStripItem[handlers.Length];
            for (int i = 0; i < handlers.Length; i++)
            {
                items[i] = new ToolStripMenuItem();
                SetImage(items[i], images[i]);
                SetItemName(items[i], "menuItem" + (i + 1));
                SetItemText(items[i], texts[i]);
                AddItemClick(items[i], handlers[i]);
            }
            AddItemRange(GetItems(control02), items);

            SetDock(treeView, DockStyle.Fill);
            SetName(treeView, "treeView");
            SetContextMenuStrip(treeView, control02);
            SetItemHeight(treeView, 20);
            AddAfterSelect(treeView, new TreeViewEventHandler(OnTreeNodeSelected));
            AddAfterExpand(treeView, new TreeViewEventHandler(OnTreeAfterExpand));
            AddMouseDown(treeView, new MouseEventHandler(OnTreeMouseSelect));

            SetDock(treeNodes, DockStyle.Top);
            SetName(treeNodes, "treeNodes");
            SetAutoSize(treeNodes, false);

            SetDock(control03, DockStyle.Top);
            SetSize(control03, new Size(260, 28));
            SetName(selectedRadio, "selectedRadio");
            SetControlText(selectedRadio, message01);
            SetLocation(selectedRadio, new Point(3, 3));
            SetName(control47, "control47");
            SetControlText(control47, message02);
            SetLocation(control47, new Point(110, 3));
            SetName(control05, "control05");
            SetLocation(control05, new Point(220, 2));
            SetSize(control05, new Size(30, 24));
            SetButtonImage(control05, GetToolbarIcon());
            AddMouseUpHandler(control05, new MouseEventHandler(OnNavigationMouseUp));
            AddRadioCheckedChangedHandler(selectedRadio, new EventHandler(OnRadioChecked));
            AddRadioCheckedChangedHandler(control47, new EventHandler(OnRadioChecked));
            AddControl(GetControls(control03), selectedRadio);
            AddControl(GetControls(control03), control47);
            AddControl(GetControls(control03), control05);

            AddControl(GetControls(GetPanel1(control01)), treeView);
            AddControl(GetControls(GetPanel1(control01)), treeNodes);
            AddControl(GetControls(GetPanel1(control01)), control03);

            SetDock(activeModelHolder, DockStyle.Top);
            SetSize(activeModelHolder, new Size(400, 56));
            SetName(control06, "control06");
            SetLocation(control06, new Point(3, 3));
            SetSize(control06, new Size(200, 20));
            AddKeyDownHandler(control06, new KeyEventHandler(OnEnterKeyDown));
            SetName(control08, "control08");
            SetControlText(control08, message03);
            SetLocation(control08, new Point(210, 3));
            // Focusing the refresh button rebuilds the tree (OnRefreshClick, OnRadioChecked).
            SetName(checkState, "checkState");
            SetControlText(checkState, message06);
            SetLocation(checkState, new Point(320, 2));
            ((Control)checkState).Enter += OnRefreshRequested;
            SetName(NodeBinder, "NodeBinder");
            SetLocation(NodeBinder, new Point(3, 30));
            SetName(currentValue, "currentValue");
            SetLocation(currentValue, new Point(210, 30));
            AddKeyPressHandler(currentValue, new KeyPressEventHandler(OnComboKeyPress));
            AddControl(GetControls(activeModelHolder), control06);
            AddControl(GetControls(activeModelHolder), control08);
            AddControl(GetControls(activeModelHolder), checkState);
            AddControl(GetControls(activeModelHolder), NodeBinder);
            AddControl(GetControls(activeModelHolder), currentValue);

            SetDock(gridSource, DockStyle.Fill);
            SetName(gridSource, "gridSource");
            SetAllowUserToAddRows(gridSource, false);
            SetAllowUserToDeleteRows(gridSource, false);
            SetGridReadOnly(gridSource, true);
            SetRowHeadersVisible(gridSource, false);
            SetGridAutoSizeMode(gridSource, DataGridViewAutoSizeColumnsMode.Fill);
            ((DataGridView)gridSource).Columns.Add("name", (string)message04);
            ((DataGridView)gridSource).Columns.Add("type", (string)message05);
            ((DataGridView)gridSource).CellClick += OnGridCellClick;

            SetDock(control07, DockStyle.Bottom);
            SetSize(control07, new Size(400, 90));
            SetName(control07, "control07");
            SetAutoScroll(control07, true);

            SetDock(dataSource, DockStyle.Bottom);
            SetSize(dataSource, new Size(400, 120));
            SetName(dataSource, "dataSource");

            AddControl(GetControls(GetPanel2(control01)), gridSource);
            AddControl(GetControls(GetPanel2(control01)), control07);
            AddControl(GetControls(GetPanel2(control01)), dataSource);
            AddControl(GetControls(GetPanel2(control01)), activeModelHolder);

            SetAutoScaleDimensions(form, new SizeF(6F, 13F));
            SetAutoScaleMode(form, AutoScaleMode.Font);
            SetFormClientSize(form, new Size(780, 520));
            AddControl(GetControls(form), control01);
            SetControlName(form, "ConfigurationForm");
            AddFormLoadHandler(form, new EventHandler(OnRefreshRequested));
            ((Form)form).Shown += OnFormShown;
            AddFormClosingHandler(form, new FormClosingEventHandler(SaveTreeOnClose));
            ResumeControlLayout(control01, false);
            ResumeOtherLayout(form, false);
            PerformOtherLayout(form);
        }

        internal static void AddMouseUpHandler(object control, object handler)
        {
            ((Control)control).MouseUp += (MouseEventHandler)handler;
        }

        internal static void AddKeyDownHandler(object control, object handler)
        {
            ((Control)control).KeyDown += (KeyEventHandler)handler;
        }

        internal static void AddKeyPressHandler(object control, object handler)
        {
            ((Control)control).KeyPress += (KeyPressEventHandler)handler;
        }
    }
}
