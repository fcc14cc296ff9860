// Layout of the radio selection dialog (absent from the first commit), written from the fields and handlers the form's code uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioSelectionDialogs
{
	internal partial class RadioSelectionForm
	{
		private void InitializeComponent()
		{
			ComboBox combo = new ComboBox { Name = "comboBox", Location = new Point(12, 12), Size = new Size(260, 20), FormattingEnabled = true };
			GroupBox group = new GroupBox { Name = "optionPanel", Location = new Point(12, 44), Size = new Size(260, 186), Text = (string)text2 };
			object[] captions = { text3, text4, text5, text6, text7, text8 };
			RadioButton[] radios = new RadioButton[captions.Length];
			for (int i = 0; i < radios.Length; i++)
			{
				radios[i] = new RadioButton { Name = "radioButton" + (i + 1), AutoSize = true, Location = new Point(16, 22 + 26 * i), Text = (string)captions[i], TabIndex = i };
				group.Controls.Add(radios[i]);
			}
			radios[0].Checked = true;
			Button ok = new Button { Name = "button1", Location = new Point(116, 240), Size = new Size(75, 26), Text = (string)text16, DialogResult = DialogResult.OK };
			Button cancel = new Button { Name = "button2", Location = new Point(197, 240), Size = new Size(75, 26), Text = (string)text17, DialogResult = DialogResult.Cancel };
			ok.Click += OnOkButtonClick;
			cancel.Click += OnCancelButtonClick;
			SuspendLayout();
			Controls.Add(combo);
			Controls.Add(group);
			Controls.Add(ok);
			Controls.Add(cancel);
			comboBox = combo; optionPanel = group;
			radioButton1 = radios[0]; radioButton2 = radios[1]; radioButton3 = radios[2];
			radioButton4 = radios[3]; radioButton5 = radios[4]; radioButton6 = radios[5];
			button1 = ok; button2 = cancel;
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new Size(284, 278);
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = (string)text1;
			Load += OnFormLoad;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
