namespace DataGridTools
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    // The form's layout (its InitializeComponent), written from the fields, handlers and layout helpers the form's code
    // uses: the grid context menu that other tools borrow (contextMenuSource): column names, first row as headers,
    // select column, the column-settings item (visibleTarget, shown on request) and the grid report item (Slot44).
    internal partial class GridForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            ContextMenuStrip menu = new ContextMenuStrip((IContainer)components);
            contextMenuSource = menu;
            SuspendControl(menu);
            SuspendControlLayout(this);

            control1 = MenuItem("control1", text5, GetIconResource(), ShowColumnNamesMenuItem_Click);
            control2 = MenuItem("control2", text6, GetIconResourceA(), UseFirstRowAsHeadersMenuItem_Click);
            control3 = MenuItem("control3", text7, GetIconResourceB(), SelectColumnMenuItem_Click);
            visibleTarget = MenuItem("visibleTarget", text12, GetIconResourceC(), ShowReportMenuItem_Click);
            SetItemVisible(visibleTarget, false);
            Slot44 = MenuItem("Slot44", text13, GetIconResourceD(), ShowGridReportMenuItem_Click);
            AddToolStripItems(GetToolStripItems(menu), new ToolStripItem[] { (ToolStripItem)control1, (ToolStripItem)control2,
                (ToolStripItem)control3, (ToolStripItem)visibleTarget, (ToolStripItem)Slot44 });
            SetControlName(menu, "contextMenuSource");
            SetControlSize(menu, new Size(181, 114));
            AddOpenedHandler(menu, new EventHandler(ContextMenu_Opened));

            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(284, 61));
            SetName(this, "GridForm");
            SetText(this, text21);
            AddLoadHandler(this, new EventHandler(GridForm_Load));
            ResumeControl(menu, false);
            ResumeControlLayout(this, false);
        }

        private static ToolStripMenuItem MenuItem(string name, object text, object image, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            SetItemImage(item, image);
            SetItemName(item, name);
            SetItemSize(item, new Size(180, 22));
            SetItemText(item, text);
            AddClickHandler(item, click);
            return item;
        }
    }
}
