using System;
using System.Drawing;
using System.Windows.Forms;

namespace TreeViewEditor2
{
    /// <summary>
    /// The form's layout, written from the fields and handlers of TreeEditorForm.cs: a tool strip
    /// (search box and commands), the outline tree with its context menu on the left, and on the
    /// right the side panel with the output text and the saved options (font, template, spacing).
    /// </summary>
    internal partial class TreeEditorForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolStrip toolStrip = new ToolStrip();
            ToolStripButton searchButton = new ToolStripButton();
            ToolStripButton togglePanelButton = new ToolStripButton();
            ToolStripButton exportButton = new ToolStripButton();
            ToolStripButton cleanLinesButton = new ToolStripButton();
            ToolStripButton expandAllButton = new ToolStripButton();
            ToolStripButton collapseAllButton = new ToolStripButton();
            ToolStripSeparator toolSeparator = new ToolStripSeparator();
            ToolStripButton openTextButton = new ToolStripButton();
            ToolStripButton saveTextButton = new ToolStripButton();
            searchTextBox = new ToolStripTextBox();
            treeView = new TreeView();
            ImageList imageList = new ImageList(components);
            ContextMenuStrip treeMenu = new ContextMenuStrip(components);
            ToolStripMenuItem insertMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem insertChildrenMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem renameMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem deleteMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem moveUpMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem moveDownMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem outdentMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem indentMenuItem = new ToolStripMenuItem();
            ToolStripSeparator menuSeparator1 = new ToolStripSeparator();
            ToolStripSeparator menuSeparator2 = new ToolStripSeparator();
            Splitter splitter = new Splitter();
            Panel panel = new Panel();
            Panel optionsPanel = new Panel();
            OutputTextBox = new TextBox();
            measureLabel = new Label();
            TextBox prefixTextBox = new TextBox();
            TextBox template = new TextBox();
            TextBox suffixTextBox = new TextBox();
            TextBox separatorTextBox = new TextBox();
            TextBox sizeTextBox = new TextBox();
            TextBox fontName = new TextBox();
            doubleSpacingCheckBox = new CheckBox();
            CheckBox keepOpenCheckBox = new CheckBox();
            CheckBox leaderCheckBox = new CheckBox();
            Button fontButton = new Button();
            LinkLabel helpLink = new LinkLabel();
            DisplayTextBox = new TextBox();
            toolStrip.SuspendLayout();
            treeMenu.SuspendLayout();
            panel.SuspendLayout();
            optionsPanel.SuspendLayout();
            SuspendLayout();

            searchTextBox.Name = "searchTextBox";
            searchTextBox.KeyUp += SearchTextBox_KeyUp;
            Item(searchButton, "searchButton", snippet01, Search_Click);
            Item(togglePanelButton, "togglePanelButton", snippet02, TogglePanel_Click);
            Item(exportButton, "exportButton", snippet03, Export_Click);
            Item(cleanLinesButton, "cleanLinesButton", snippet04, CleanLines_Click);
            Item(expandAllButton, "expandAllButton", snippet05, ExpandAll_Click);
            Item(collapseAllButton, "collapseAllButton", snippet06, CollapseAll_Click);
            Item(openTextButton, "openTextButton", snippet26, OpenText_Click);
            Item(saveTextButton, "saveTextButton", snippet27, SaveText_Click);
            toolStrip.Items.AddRange(new ToolStripItem[] {
                searchTextBox, searchButton, toolSeparator, openTextButton, saveTextButton, togglePanelButton, exportButton, cleanLinesButton,
                expandAllButton, collapseAllButton });
            toolStrip.Name = "toolStrip";

            Item(insertMenuItem, "insertMenuItem", snippet07, InsertNode_Click);
            Item(insertChildrenMenuItem, "insertChildrenMenuItem", snippet08, InsertChildren_Click);
            Item(renameMenuItem, "renameMenuItem", snippet09, Rename_Click);
            Item(deleteMenuItem, "deleteMenuItem", snippet10, DeleteNode_Click);
            Item(moveUpMenuItem, "moveUpMenuItem", snippet11, MoveUp_Click);
            Item(moveDownMenuItem, "moveDownMenuItem", snippet12, MoveDown_Click);
            Item(outdentMenuItem, "outdentMenuItem", snippet13, Outdent_Click);
            Item(indentMenuItem, "indentMenuItem", snippet14, Indent_Click);
            treeMenu.Items.AddRange(new ToolStripItem[] {
                insertMenuItem, insertChildrenMenuItem, menuSeparator1, renameMenuItem, deleteMenuItem,
                menuSeparator2, moveUpMenuItem, moveDownMenuItem, outdentMenuItem, indentMenuItem });
            treeMenu.Name = "treeMenu";

            // Image 0 marks a node with children, image 1 a leaf.
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new Size(16, 16);
            imageList.Images.Add(swtoolbar.Properties.Resources.GroupIcon());
            imageList.Images.Add(swtoolbar.Properties.Resources.ItemIcon());

            treeView.ContextMenuStrip = treeMenu;
            treeView.Dock = DockStyle.Fill;
            treeView.HideSelection = false;
            treeView.ImageList = imageList;
            treeView.Name = "treeView";
            treeView.MouseDown += TreeView_MouseDown;
            treeView.MouseDoubleClick += TreeView_MouseDoubleClick;
            treeView.AfterLabelEdit += TreeView_AfterLabelEdit;
            treeView.KeyUp += TreeView_KeyUp;

            splitter.Dock = DockStyle.Right;
            splitter.Name = "splitter";

            OutputTextBox.Multiline = true;
            OutputTextBox.ScrollBars = ScrollBars.Vertical;
            OutputTextBox.Location = new Point(0, 0);
            OutputTextBox.Size = new Size(300, 250);
            OutputTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            OutputTextBox.Name = "OutputTextBox";

            Field(optionsPanel, new Label(), snippet15, prefixTextBox, "prefixTextBox", 0);
            Field(optionsPanel, new Label(), snippet16, template, "templateTextBox", 1);
            Field(optionsPanel, new Label(), snippet17, suffixTextBox, "suffixTextBox", 2);
            Field(optionsPanel, new Label(), snippet18, separatorTextBox, "separatorTextBox", 3);
            Field(optionsPanel, new Label(), snippet19, sizeTextBox, "sizeTextBox", 4);
            Field(optionsPanel, new Label(), snippet20, fontName, "fontNameBox", 5);
            fontButton.Name = "fontButton";
            fontButton.Text = snippet21;
            fontButton.Location = new Point(250, 4 + 5 * 24);
            fontButton.Size = new Size(40, 21);
            fontButton.Click += ChooseFont_Click;
            Check(optionsPanel, doubleSpacingCheckBox, "doubleSpacingCheckBox", snippet22, 6);
            Check(optionsPanel, keepOpenCheckBox, "keepOpenCheckBox", snippet23, 7);
            Check(optionsPanel, leaderCheckBox, "leaderCheckBox", snippet24, 8);
            DisplayTextBox.Name = "DisplayTextBox";
            DisplayTextBox.Location = new Point(4, 4 + 9 * 24);
            DisplayTextBox.Size = new Size(286, 21);
            DisplayTextBox.ReadOnly = true;
            helpLink.Name = "helpLink";
            helpLink.Text = snippet25;
            helpLink.Location = new Point(4, 4 + 10 * 24);
            helpLink.AutoSize = true;
            helpLink.LinkClicked += HelpLink_LinkClicked;
            measureLabel.Name = "measureLabel";
            measureLabel.Location = new Point(4, 4 + 11 * 24);
            measureLabel.Visible = false;
            optionsPanel.Controls.AddRange(new Control[] { fontButton, DisplayTextBox, helpLink, measureLabel });
            optionsPanel.Dock = DockStyle.Bottom;
            optionsPanel.Height = 4 + 12 * 24;
            optionsPanel.Name = "optionsPanel";

            panel.AutoScroll = true;
            panel.Controls.Add(OutputTextBox);
            panel.Controls.Add(optionsPanel);
            panel.Dock = DockStyle.Right;
            panel.Name = "sidePanel";
            panel.Width = 300;

            settingsControl1 = prefixTextBox;
            templateTextBox = template;
            settingsControl2 = suffixTextBox;
            settingsControl3 = separatorTextBox;
            settingsControl4 = sizeTextBox;
            fontNameBox = fontName;
            settingsControl5 = keepOpenCheckBox;
            settingsControl6 = leaderCheckBox;
            sidePanel = panel;
            uiElement01 = toolStrip;
            uiElement02 = imageList;
            uiElement03 = treeMenu;
            uiElement04 = splitter;
            uiElement05 = optionsPanel;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(640, 560);
            Controls.Add(treeView);
            Controls.Add(splitter);
            Controls.Add(panel);
            Controls.Add(toolStrip);
            Name = "TreeEditorForm";
            Text = snippet32;
            Load += TreeEditorForm_Load;
            FormClosing += TreeEditorForm_FormClosing;
            Resize += TreeEditorForm_Resize;
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            treeMenu.ResumeLayout(false);
            optionsPanel.ResumeLayout(false);
            optionsPanel.PerformLayout();
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private static void Item(ToolStripItem item, string name, string text, EventHandler click)
        {
            item.Name = name;
            item.Text = text;
            item.Click += click;
        }

        private static void Field(Control parent, Label label, string text, TextBox box, string name, int row)
        {
            label.Text = text;
            label.Location = new Point(4, 7 + row * 24);
            label.Size = new Size(90, 18);
            box.Name = name;
            box.Location = new Point(100, 4 + row * 24);
            box.Size = new Size(row == 5 ? 145 : 190, 21);
            parent.Controls.Add(label);
            parent.Controls.Add(box);
        }

        private static void Check(Control parent, CheckBox box, string name, string text, int row)
        {
            box.Name = name;
            box.Text = text;
            box.Location = new Point(4, 4 + row * 24);
            box.Size = new Size(286, 20);
            parent.Controls.Add(box);
        }
    }
}
