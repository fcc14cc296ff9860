// The form's layout code (InitializeComponent) was missing; written from the fields,
// handlers and layout helpers the form's own code holds.
using System.Drawing;
using System.Windows.Forms;

namespace SolidWorksFileBrowser
{
    partial class FileBrowserForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            folderTree = new TreeView();
            contextMenu = new ContextMenuStrip((System.ComponentModel.IContainer)components);
            menuItem = new ToolStripMenuItem();
            imageList = new ImageList((System.ComponentModel.IContainer)components);
            pathTextBox = new TextBox();
            button1 = new Button();
            button2 = new Button();
            SuspendControlLayout(contextMenu);
            SuspendPanelLayout(this);
            SetAnchor(folderTree, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetBackColor(folderTree, SystemColors.Window);
            SetTreeBorderStyle(folderTree, BorderStyle.FixedSingle);
            SetContextMenu(folderTree, contextMenu);
            SetTreeImageIndex(folderTree, 0);
            SetTreeImageList(folderTree, imageList);
            SetItemHeight(folderTree, 18);
            SetLocation(folderTree, new Point(8, 8));
            SetControlName(folderTree, "folderTree");
            SetSelectedImageIndex(folderTree, 0);
            SetSize(folderTree, new Size(384, 352));
            SetTabIndex(folderTree, 0);
            ((TreeView)folderTree).ShowNodeToolTips = true;
            BindAfterSelect(folderTree, new TreeViewEventHandler(OnTreeAfterSelect));
            BindMouseDown(folderTree, new MouseEventHandler(OnTreeMouseDown));
            AddToolStripItems(GetToolStripItems(contextMenu), new ToolStripItem[] { (ToolStripItem)menuItem });
            ((Control)contextMenu).Name = "contextMenu";
            SetItemName(menuItem, "menuItem");
            SetItemSize(menuItem, new Size(160, 22));
            SetItemText(menuItem, text4);
            BindItemClick(menuItem, new System.EventHandler(OnOpenClick));
            SetColorDepth(imageList, ColorDepth.Depth32Bit);
            SetImageSize(imageList, new Size(16, 16));
            SetTransparentColor(imageList, GetTransparentColor());
            SetAnchor(pathTextBox, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetTextBoxBorderStyle(pathTextBox, BorderStyle.FixedSingle);
            SetLocation(pathTextBox, new Point(8, 368));
            SetControlName(pathTextBox, "pathTextBox");
            SetSize(pathTextBox, new Size(384, 20));
            SetTabIndex(pathTextBox, 1);
            SetAnchor(button1, AnchorStyles.Bottom | AnchorStyles.Right);
            SetDialogResult(button1, DialogResult.OK);
            SetFlatStyle(button1, FlatStyle.System);
            SetLocation(button1, new Point(232, 396));
            SetControlName(button1, "button1");
            SetSize(button1, new Size(76, 24));
            SetTabIndex(button1, 2);
            SetText(button1, text2);
            SetUseVisualStyleBackColor(button1, true);
            BindClick(button1, new System.EventHandler(OnAcceptClick));
            SetAnchor(button2, AnchorStyles.Bottom | AnchorStyles.Right);
            SetDialogResult(button2, DialogResult.Cancel);
            SetFlatStyle(button2, FlatStyle.System);
            SetLocation(button2, new Point(316, 396));
            SetControlName(button2, "button2");
            SetSize(button2, new Size(76, 24));
            SetTabIndex(button2, 3);
            SetText(button2, text3);
            SetUseVisualStyleBackColor(button2, true);
            BindClick(button2, new System.EventHandler(OnCancelClick));
            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(400, 428));
            AddControl(GetControls(this), button2);
            AddControl(GetControls(this), button1);
            AddControl(GetControls(this), pathTextBox);
            AddControl(GetControls(this), folderTree);
            SetFormName(this, "FileBrowserForm");
            SetShowIcon(this, false);
            SetShowInTaskbar(this, false);
            SetText(this, text1);
            BindFormClosing(this, new FormClosingEventHandler(OnFormClosing));
            BindLoad(this, new System.EventHandler(OnFormLoad));
            ResumeControlLayout(contextMenu, false);
            ResumeLayoutWithParents(this, false);
            PerformLayoutOf(this);
        }
    }
}
