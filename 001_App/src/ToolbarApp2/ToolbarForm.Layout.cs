using System;
using System.Drawing;
using System.Windows.Forms;

namespace ToolbarApp2
{
    // The file-list tool's layout and its list-action step, in no file of the first commit. Written from the form's
    // fields and handlers: a title, two tabs (the command buttons, the output box ToolbarTargetValue), one context menu
    // on each button (buttonMenu: the run / list-action / copy items act on the button it opened from). The commands run
    // on ownerForm, the file-list form SolidWorksToolbar.ToolbarForm, made here with this form's box as its output.
    internal partial class ToolbarForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            titleControl = new Label { Name = "titleControl", Text = (string)caption01, Dock = DockStyle.Top, Height = 20 };
            tabControl = new TabControl { Name = "tabControl", Dock = DockStyle.Fill };
            TabPage commands = new TabPage((string)caption02) { Name = "control01" };
            TabPage output = new TabPage((string)caption03) { Name = "control02" };
            control01 = commands;
            control02 = output;
            buttonMenu = new ContextMenuStrip(components) { Name = "buttonMenu" };
            buttonMenu.Opened += ButtonMenu_Opened;
            control16 = MenuItem("FilePathButton", caption04, FilePathButton_Click);
            control17 = MenuItem("RunSourceButton", caption05, RunSourceButton_Click);
            control18 = MenuItem("RunSourceButtonAll", caption06, RunSourceButtonAll_Click);
            control19 = MenuItem("ListActionButton", caption07, ListActionButton_Click);
            control20 = MenuItem("ListActionAllButton", caption08, ListActionAllButton_Click);
            control21 = MenuItem("CopyFilesButton", caption09, CopyFilesButton_Click);
            control22 = MenuItem("CopyFilesWithRelatedButton", caption10, CopyFilesWithRelatedButton_Click);
            control23 = MenuItem("CopyAllFilesButton", caption11, CopyAllFilesButton_Click);
            AddMenuItems();
            FlowLayoutPanel panel = new FlowLayoutPanel { Name = "control04", Dock = DockStyle.Fill };
            control04 = panel;
            control03 = AddButton(panel, "LoadPathsButton", caption12, LoadPathsButton_Click);
            control05 = AddButton(panel, "ReloadPathsButton", caption13, ReloadPathsButton_Click);
            control06 = AddButton(panel, "RecentListFirstButton", caption14, RecentListFirstButton_Click);
            control07 = AddButton(panel, "RecentListSecondButton", caption15, RecentListSecondButton_Click);
            control08 = AddButton(panel, "ComponentsLevelOneButton", caption16, ComponentsLevelOneButton_Click);
            control09 = AddButton(panel, "ComponentsLevelTwoButton", caption17, ComponentsLevelTwoButton_Click);
            control10 = AddButton(panel, "ComponentsLevelElevenButton", caption18, ComponentsLevelElevenButton_Click);
            control11 = AddButton(panel, "FilterFirstButton", caption19, FilterFirstButton_Click);
            control12 = AddButton(panel, "FilterSecondButton", caption20, FilterSecondButton_Click);
            control13 = AddButton(panel, "FilterBothButton", caption21, FilterBothButton_Click);
            control14 = AddButton(panel, "RunToolbarCommandButton", caption22, RunToolbarCommandButton_Click);
            control15 = AddButton(panel, "ActivateButton", caption23, ActivateButton_Click);
            control24 = AddButton(panel, "DeactivateButton", caption24, DeactivateButton_Click);
            commands.Controls.Add(panel);
            ToolbarTargetValue = new TextBox { Name = "ToolbarTargetValue", Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
            output.Controls.Add(ToolbarTargetValue);
            tabControl.TabPages.Add(commands);
            tabControl.TabPages.Add(output);
            savedControl1 = ToolbarTargetValue;
            savedControl2 = tabControl;
            Controls.Add(tabControl);
            Controls.Add(titleControl);
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(420, 300);
            Name = "ToolbarForm";
            Text = (string)caption01;
            FormClosing += ToolbarForm_FormClosing;
            TextBox box = ToolbarTargetValue;
            ownerForm = new SolidWorksToolbar.ToolbarForm(ref box, (string)defaultFilePath, "0");
            ResumeLayout(false);
        }

        private Button AddButton(Control parent, string name, object text, EventHandler handler)
        {
            Button button = new Button { Name = name, Text = (string)text, AutoSize = true, ContextMenuStrip = buttonMenu };
            button.Click += handler;
            parent.Controls.Add(button);
            return button;
        }

        private static ToolStripMenuItem MenuItem(string name, object text, EventHandler handler)
        {
            ToolStripMenuItem item = new ToolStripMenuItem((string)text) { Name = name };
            item.Click += handler;
            return item;
        }

        private ContextMenuStrip AddMenuItems()
        {
            buttonMenu.Items.AddRange(new ToolStripItem[] { (ToolStripItem)control16, (ToolStripItem)control17, (ToolStripItem)control18,
                (ToolStripItem)control19, (ToolStripItem)control20, (ToolStripItem)control21, (ToolStripItem)control22, (ToolStripItem)control23 });
            return buttonMenu;
        }

        /// <summary>Runs the source button with its output in ToolbarTargetValue (as RunSourceButton does), then opens
        /// the listed documents on the owner; includeAll makes the last one active (inferred).</summary>
        private void RunListAction(object sender, bool includeAll)
        {
            this.ToolbarTargetValue.Text = "";
            if (this.sourceBox != null)
            {
                this.ownerForm.PathLabel = this.ToolbarTargetValue;
                this.sourceButton.PerformClick();
                this.ownerForm.ProcessDocuments(includeAll);
                this.ownerForm.PathLabel = this.sourceBox;
            }
            else
            {
                this.sourceButton.PerformClick();
                this.ownerForm.ProcessDocuments(includeAll);
            }
        }
    }
}
