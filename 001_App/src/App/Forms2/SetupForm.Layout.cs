using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Forms2
{
    // The layout the constructors call (InitializeLayout, finished by RestoreState), in no piece: the seven
    // saved option controls of GetSavedControls, the scale link, OK/Cancel, and the closing handler that saves.
    internal partial class SetupForm : System.Windows.Forms.Form
    {
        private void InitializeLayout(SetupForm form)
        {
            form.SuspendLayout();
            control16 = new CheckBox { Text = (string)text01, AutoSize = true, Location = new Point(12, 12) };
            control06 = new CheckBox { Text = (string)text02, AutoSize = true, Location = new Point(12, 38) };
            control07 = new CheckBox { Text = (string)text03, AutoSize = true, Location = new Point(12, 64) };
            control15 = new RadioButton { Text = (string)text04, AutoSize = true, Location = new Point(12, 90), Checked = true };
            control14 = new RadioButton { Text = (string)text05, AutoSize = true, Location = new Point(12, 116) };
            control05 = new TextBox { Location = new Point(12, 142), Width = 200 };
            control02 = new ComboBox { Location = new Point(12, 168), Width = 200 };
            LinkLabel link = new LinkLabel { Text = (string)text06, AutoSize = true, Location = new Point(12, 198) };
            link.LinkClicked += ScaleLink_LinkClicked;
            control01 = link;
            control03 = new Button { Text = (string)text07, DialogResult = DialogResult.OK, Location = new Point(60, 228) };
            control04 = new Button { Text = (string)text08, DialogResult = DialogResult.Cancel, Location = new Point(150, 228) };
            foreach (object control in new object[] { control16, control06, control07, control15, control14, control05,
                control02, control01, control03, control04 })
                form.Controls.Add((Control)control);
            form.AcceptButton = (IButtonControl)control03;
            form.CancelButton = (IButtonControl)control04;
            form.ClientSize = new Size(250, 262);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.FormClosing += SetupForm_FormClosing;
        }

        private void RestoreState()
        {
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
