// Layout of the options dialog (absent from the first commit), written from the fields and handlers the form's code uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OptionsUi2
{
    internal partial class OptionsForm
    {
        private void InitializeComponent()
        {
            ComboBox combo = new ComboBox { Name = "OptionsComboBox", Location = new Point(12, 12), Size = new Size(200, 20), FormattingEnabled = true };
            Button fill = new Button { Name = "fillButton", Location = new Point(218, 10), Size = new Size(60, 24), Text = (string)secondaryComboBox };
            GroupBox group = new GroupBox { Name = "ContainerPanel", Location = new Point(12, 44), Size = new Size(266, 160), Text = (string)optionsGroupBox };
            object[] captions = { optionRadio1, optionRadio2, optionRadio3, optionRadio4, optionRadio5 };
            for (int i = 0; i < captions.Length; i++)
            {
                group.Controls.Add(new RadioButton { Name = "radioButton" + (i + 1), AutoSize = true, Location = new Point(16, 22 + 26 * i), Text = (string)captions[i], TabIndex = i, Checked = i == 0 });
            }
            Button ok = new Button { Name = "acceptButton", Location = new Point(122, 214), Size = new Size(75, 26), Text = (string)acceptButton, DialogResult = DialogResult.OK };
            Button cancel = new Button { Name = "cancelButton", Location = new Point(203, 214), Size = new Size(75, 26), Text = (string)cancelButton, DialogResult = DialogResult.Cancel };
            fill.Click += FillOptionsButton_Click;
            ok.Click += ConfirmButton_Click;
            SuspendLayout();
            Controls.Add(combo);
            Controls.Add(fill);
            Controls.Add(group);
            Controls.Add(ok);
            Controls.Add(cancel);
            OptionsComboBox = combo;
            ContainerPanel = group;
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(290, 252);
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = (string)mainContainer;
            Load += OptionsForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
