using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataGridViewer
{
    // The form's layout (SetupComponents, its InitializeComponent), written from the fields, handlers and layout helpers
    // the form's code uses: a menu strip with a header item and a refresh item (their handlers are in no file), the grid
    // filling the window with its context menu, and the load/closing handlers.
    internal partial class DataGridViewerForm
    {
        private void SetupComponents()
        {
            components = new System.ComponentModel.Container();
            uiElement1 = new MenuStrip();
            uiElement2 = new ToolStripMenuItem();
            uiElement3 = new ToolStripMenuItem();
            dataGridView = new DataGridView();
            uiElement4 = new ContextMenuStrip((System.ComponentModel.IContainer)components);
            SuspendToolLayout(uiElement1);
            BeginComponentInit(dataGridView);
            SuspendControlLayout(this);

            AddToolItems(GetToolItems(uiElement1), new ToolStripItem[] { (ToolStripItem)uiElement2, (ToolStripItem)uiElement3 });
            SetLocation(uiElement1, new Point(0, 0));
            SetControlName(uiElement1, "uiElement1");
            SetSize(uiElement1, new Size(600, 25));
            SetTabIndex(uiElement1, 0);
            SetControlText(uiElement1, text2);
            SetItemImage(uiElement2, GetHeaderIcon());
            SetItemName(uiElement2, "uiElement2");
            SetItemSize(uiElement2, new Size(60, 21));
            SetItemText(uiElement2, text3);
            SetItemImage(uiElement3, GetRefreshIcon());
            SetItemName(uiElement3, "uiElement3");
            SetItemSize(uiElement3, new Size(60, 21));
            SetItemText(uiElement3, text4);

            SetControlName(uiElement4, "uiElement4");
            SetColumnHeadersHeightMode(dataGridView, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            SetContextMenu(dataGridView, uiElement4);
            SetDock(dataGridView, DockStyle.Fill);
            SetControlName(dataGridView, "dataGridView");
            SetRowHeight(GetRowTemplate(dataGridView), 23);
            SetTabIndex(dataGridView, 1);

            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(600, 400));
            AddControl(GetControls(this), dataGridView);
            AddControl(GetControls(this), uiElement1);
            SetMainMenu(this, uiElement1);
            SetFormName(this, "DataGridViewerForm");
            SetShowIcon(this, false);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetFormTag(this, "");
            SetControlText(this, text1);
            AddFormClosingHandler(this, new FormClosingEventHandler(DataGridViewerForm_FormClosing));
            AddLoadHandler(this, new EventHandler(DataGridViewerForm_Load));
            ResumeToolLayout(uiElement1, false);
            PerformToolLayout(uiElement1);
            EndComponentInit(dataGridView);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }
    }
}
