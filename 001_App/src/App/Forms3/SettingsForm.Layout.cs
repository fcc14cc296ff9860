// SettingsForm's layout (MwuLnK7BHyN, the renamed InitializeComponent), in no file of the first commit: written from the
// fields the form's code reads (eight setting controls kept under settingsKey, settingControl6's text for the editor, the
// host panel the progress panel moves into) and the stored options the constructor reads.
using System.Drawing;
using System.Windows.Forms;

namespace App.Forms3
{
	internal partial class SettingsForm
	{
		private void MwuLnK7BHyN()
		{
			components = new System.ComponentModel.Container();
			SuspendLayout();
			FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 104, FlowDirection = FlowDirection.TopDown, WrapContents = true };
			CheckBox[] boxes = new CheckBox[5];
			object[] captions = { text1, text2, text3, text4, text5 };
			bool[] states = { option1, option2, afterUpdate, option3, option4 };
			for (int i = 0; i < boxes.Length; i++)
			{
				boxes[i] = new CheckBox { Name = "settingControl" + (i + 1), Text = (string)captions[i], AutoSize = true, Checked = states[i] };
				options.Controls.Add(boxes[i]);
			}
			settingControl1 = boxes[0];
			settingControl2 = boxes[1];
			settingControl3 = boxes[2];
			settingControl4 = boxes[3];
			settingControl5 = boxes[4];
			settingControl6 = new TextBox { Name = "settingControl6", Text = (string)optionText, Width = 200 };
			ComboBox combo = new ComboBox { Name = "settingControl7", DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true, Width = 120 };
			combo.Items.AddRange(new object[] { text6, text7, text8 });
			combo.SelectedIndex = 0;
			settingControl7 = combo;
			settingControl8 = new CheckBox { Name = "settingControl8", Text = (string)text9, AutoSize = true, Checked = option5 };
			options.Controls.AddRange(new Control[] { (Control)settingControl6, combo, (Control)settingControl8 });
			hostPanel = new Panel { Name = "hostPanel", Dock = DockStyle.Fill };
			Controls.Add((Control)hostPanel);
			Controls.Add(options);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(480, 420);
			KeyPreview = true;
			Name = "SettingsForm";
			Text = (string)text14;
			FormClosing += OnFormClosing;
			Load += OnFormLoad;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
