// ExportForm's layout (InitializeFormLayout) and first option states (ApplyInitialSettings), in no file of the first
// commit: written from the form's fields, the casts its code makes of them and its handlers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DocumentExport
{
    internal partial class ExportForm
    {
        private void InitializeFormLayout(Form form)
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            Panel topPanel = new Panel { Dock = DockStyle.Top, Height = 30 };
            uiElement1 = topPanel;
            builtInCheckBox = new CheckBox { Name = "builtInCheckBox", Text = (string)text01, AutoSize = true, Location = new Point(4, 6) };
            userCheckBox = new CheckBox { Name = "userCheckBox", Text = (string)text02, AutoSize = true, Location = new Point(90, 6) };
            extraFilterCheckBox = new CheckBox { Name = "extraFilterCheckBox", Text = (string)text03, AutoSize = true, Location = new Point(176, 6) };
            PictureBox refresh = new PictureBox { Name = "refreshBox", Size = new Size(22, 22), Location = new Point(262, 4), Cursor = Cursors.Hand };
            refresh.MouseClick += HandleRefreshMouseClick;
            uiElement3 = refresh;
            LinkLabel folderLink = new LinkLabel { Name = "folderLink", Text = (string)text04, AutoSize = true, Location = new Point(290, 8), TabStop = true };
            folderLink.LinkClicked += HandleFolderLinkClicked;
            uiElement2 = folderLink;
            topPanel.Controls.AddRange(new Control[] { builtInCheckBox, userCheckBox, extraFilterCheckBox, refresh, folderLink });
            Panel bottomPanel = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            uiElement4 = bottomPanel;
            optionControl1 = new RadioButton { Name = "optionControl1", Text = (string)text05, AutoSize = true, Location = new Point(4, 8), Checked = true };
            optionControl2 = new RadioButton { Name = "optionControl2", Text = (string)text06, AutoSize = true, Location = new Point(90, 8) };
            exportOptionRadio = new RadioButton { Name = "exportOptionRadio", Text = (string)text07, AutoSize = true, Location = new Point(176, 8) };
            Button export = new Button { Name = "exportButton", Text = (string)text08, Size = new Size(90, 24), Location = new Point(262, 4), UseVisualStyleBackColor = true };
            export.Click += HandleExportClick;
            uiElement7 = export;
            dropDownAnchor = new Button { Name = "menuButton", Text = (string)text09, Size = new Size(60, 24), Location = new Point(356, 4), FlatStyle = FlatStyle.Flat };
            dropDownAnchor.Click += HandleMenuButtonClick;
            Label menuLabel = new Label { Name = "menuLabel", Text = (string)text10, AutoSize = true, Location = new Point(420, 9) };
            menuLabel.Click += HandleMenuLabelClick;
            uiElement8 = menuLabel;
            bottomPanel.Controls.AddRange(new Control[] { optionControl1, optionControl2, exportOptionRadio, export, dropDownAnchor, menuLabel });
            templateContainer = new FlowLayoutPanel { Name = "templateContainer", Dock = DockStyle.Fill, AutoScroll = true };
            templateMenu = new ContextMenuStrip(components) { Name = "templateMenu" };
            ToolStripMenuItem openItem = new ToolStripMenuItem((string)text11);
            openItem.Click += (s, e) => { if (selectedPanel != null) HandlePanelClick(selectedPanel, e); };
            uiElement5 = openItem;
            ToolStripMenuItem refreshItem = new ToolStripMenuItem((string)text12);
            refreshItem.Click += (s, e) => LoadTemplates();
            uiElement6 = refreshItem;
            templateMenu.Items.AddRange(new ToolStripItem[] { openItem, refreshItem });
            dropDownMenu = new ContextMenuStrip(components) { Name = "dropDownMenu" };
            ToolStripMenuItem exportItem = new ToolStripMenuItem((string)text13, (Image)GetMenuImage1());
            exportItem.Click += HandleExportClick;
            uiElement9 = exportItem;
            ToolStripMenuItem hideItem = new ToolStripMenuItem((string)text14);
            hideItem.Click += HandleMenuHide;
            uiElement10 = hideItem;
            dropDownMenu.Items.AddRange(new ToolStripItem[] { exportItem, hideItem });
            form.Controls.Add(templateContainer);
            form.Controls.Add(topPanel);
            form.Controls.Add(bottomPanel);
            form.Name = "ExportForm";
            form.Text = (string)text15;
            form.ClientSize = new Size(700, 480);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Load += HandleFormLoad;
            form.FormClosing += HandleFormClosing;
            ResumeLayout(false);
        }

        private void ApplyInitialSettings()
        {
            builtInCheckBox.Checked = true;
            userCheckBox.Checked = true;
            extraFilterCheckBox.Checked = false;
        }
    }
}
