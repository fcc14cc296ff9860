using System.Drawing;
using System.Windows.Forms;

namespace swtoolbar
{
    // The form's layout is not in the first commit: written from its fields and handlers (a tab with the progress
    // panel, four option buttons whose choice is kept, an action button and two links).
    internal partial class SettingsForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new TabControl();
            this.contentPage = new TabPage();
            this.optionRadio1 = new RadioButton();
            this.optionRadio2 = new RadioButton();
            this.optionRadio3 = new RadioButton();
            this.optionRadio4 = new RadioButton();
            this.actionButton = new Button();
            this.helpLink = new LinkLabel();
            this.infoLink = new LinkLabel();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            this.tabControl.Controls.Add(this.contentPage);
            this.tabControl.Location = new Point(12, 12);
            this.tabControl.Size = new Size(360, 170);
            this.contentPage.Padding = new Padding(3);
            RadioButton[] options = { this.optionRadio1, this.optionRadio2, this.optionRadio3, this.optionRadio4 };
            for (int i = 0; i < options.Length; i++)
            {
                options[i].AutoSize = true;
                options[i].Location = new Point(12 + (i % 2) * 170, 190 + (i / 2) * 24);
                options[i].Name = "optionRadio" + (i + 1);
                this.Controls.Add(options[i]);
            }
            this.optionRadio1.Checked = true;
            this.actionButton.Location = new Point(292, 244);
            this.actionButton.Size = new Size(80, 26);
            this.helpLink.AutoSize = true;
            this.helpLink.Location = new Point(12, 250);
            this.infoLink.AutoSize = true;
            this.infoLink.Location = new Point(120, 250);
            this.ClientSize = new Size(384, 282);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.actionButton);
            this.Controls.Add(this.helpLink);
            this.Controls.Add(this.infoLink);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.SettingsForm_FormClosing);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>Puts the form's texts on its controls.</summary>
        private void ApplySettings()
        {
            this.Text = text01;
            this.contentPage.Text = text02;
            this.actionButton.Text = text03;
            this.helpLink.Text = text04;
            this.infoLink.Text = text05;
            this.optionRadio1.Text = label01;
            this.optionRadio2.Text = label02;
            this.optionRadio3.Text = label03;
            this.optionRadio4.Text = label04;
        }
    }
}
