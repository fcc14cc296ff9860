// Layout of the setup dialog (absent from the first commit), written from the fields and handlers the form's code uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SetupDialogs
{
    internal partial class SetupForm
    {
        private void FinishInitialization()
        {
            CheckBox setting = new CheckBox { Name = "settingCheckBox", AutoSize = true, Location = new Point(16, 16), Text = (string)resourceText3, TabIndex = 0 };
            CheckBox accepted = new CheckBox { Name = "acceptedCheckBox", AutoSize = true, Location = new Point(16, 44), Text = (string)resourceText4, TabIndex = 1 };
            LinkLabel link = new LinkLabel { Name = "linkLabel", AutoSize = true, Location = new Point(16, 76), Text = (string)resourceText5, TabIndex = 2 };
            Button ok = new Button { Name = "okButton", Location = new Point(120, 104), Size = new Size(75, 26), Text = (string)resourceText7, TabIndex = 3 };
            Button cancel = new Button { Name = "cancelButton", Location = new Point(201, 104), Size = new Size(75, 26), Text = (string)resourceText8, TabIndex = 4 };
            link.LinkClicked += LinkLabel_LinkClicked;
            ok.Click += OkButton_Click;
            cancel.Click += CancelButton_Click;
            SuspendLayout();
            Controls.Add(setting);
            Controls.Add(accepted);
            Controls.Add(link);
            Controls.Add(ok);
            Controls.Add(cancel);
            settingCheckBox = setting;
            acceptedCheckBox = accepted;
            control3 = link;
            control1 = ok;
            control2 = cancel;
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(288, 142);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = (string)resourceText1;
            Load += SetupForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
