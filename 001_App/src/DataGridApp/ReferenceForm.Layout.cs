using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataGridApp
{
    // The layout of ReferenceForm.cs's reference-table window (ReferenceForm: DataGridApp.MainForm is the other
    // table window of MainForm.cs), written from its fields and handlers: the grid over a bottom panel with the refresh
    // button (actionButton) and the close button (layoutState). ApplyFormSettings, in no file, restores the window
    // position under the key its close button saves it with (inferred).
    internal partial class ReferenceForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGrid = new DataGridView();
            this.containerPanel = new Panel();
            this.actionButton = new Button();
            this.layoutState = new Button();
            ((System.ComponentModel.ISupportInitialize)this.dataGrid).BeginInit();
            this.containerPanel.SuspendLayout();
            this.SuspendLayout();
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Dock = DockStyle.Fill;
            this.actionButton.Name = "actionButton";
            this.actionButton.Text = (string)this.resourceText2;
            this.actionButton.Location = new Point(8, 6);
            this.actionButton.Size = new Size(100, 26);
            this.actionButton.Click += new EventHandler(this.RefreshButtonClick);
            this.layoutState.Name = "closeButton";
            this.layoutState.Text = (string)this.resourceText3;
            this.layoutState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.layoutState.Location = new Point(492, 6);
            this.layoutState.Size = new Size(100, 26);
            this.layoutState.Click += new EventHandler(this.CloseButtonClick);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Dock = DockStyle.Bottom;
            this.containerPanel.Height = 38;
            this.containerPanel.Controls.Add(this.actionButton);
            this.containerPanel.Controls.Add(this.layoutState);
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.containerPanel);
            this.Name = "ReferenceForm";
            this.Text = (string)this.resourceText1;
            ((System.ComponentModel.ISupportInitialize)this.dataGrid).EndInit();
            this.containerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static void ApplyFormSettings(Form form)
        {
            SettingsPersistence.SettingsManager.RestoreWindowPosition(form, StringResources.StringTable.GetString(186314));
        }
    }
}
