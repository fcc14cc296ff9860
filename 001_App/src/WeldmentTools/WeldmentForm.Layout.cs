using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WeldmentTools
{
	// Layout, option list and result text of the weldment options dialog, written from its fields and handlers (no file
	// holds them): three option check boxes, the selection text (the ticked option labels, joined), the name middle and
	// suffix boxes of BuildPath, the option box group, five path captions hidden in mode 2, OK/Cancel and the help link.
	internal partial class WeldmentForm
	{
		internal static void InitializeForm(WeldmentForm form)
		{
			form.components = new System.ComponentModel.Container();
			form.SuspendLayout();
			form.settingControl1 = new CheckBox { AutoSize = true, Location = new Point(12, 12), Name = "settingControl1", Text = (string)form.resourceText01 };
			form.settingControl2 = new CheckBox { AutoSize = true, Location = new Point(12, 36), Name = "settingControl2", Text = (string)form.resourceText02 };
			form.settingControl3 = new CheckBox { AutoSize = true, Location = new Point(12, 60), Name = "settingControl3", Text = (string)form.resourceText03 };
			form.optionsGroupBox = new GroupBox { Location = new Point(12, 88), Name = "optionsGroupBox", Size = new Size(360, 120), Text = (string)form.resourceText04 };
			form.otherControl4 = new Label { AutoSize = true, Location = new Point(12, 216), Text = (string)form.resourceText05 };
			form.selectionTextBox = new TextBox { Location = new Point(12, 234), Multiline = true, Name = "selectionTextBox", ScrollBars = ScrollBars.Vertical, Size = new Size(360, 40) };
			form.otherControl5 = new Label { AutoSize = true, Location = new Point(12, 284), Text = (string)form.resourceText06 };
			form.settingControl4 = new TextBox { Location = new Point(120, 281), Name = "settingControl4", Size = new Size(252, 20) };
			form.otherControl6 = new Label { AutoSize = true, Location = new Point(12, 310), Text = (string)form.resourceText07 };
			form.settingControl5 = new TextBox { Location = new Point(120, 307), Name = "settingControl5", Size = new Size(252, 20) };
			Label[] captions = new Label[5];
			for (int i = 0; i < 5; i++)
			{
				captions[i] = new Label { AutoSize = true, ForeColor = Color.Blue, Location = new Point(12, 336 + 18 * i), Name = "extraControl" + (i + 1), Text = (string)new[] { form.resourceText08, form.resourceText09, form.resourceText10, form.resourceText11, form.resourceText12 }[i] };
			}
			form.extraControl1 = captions[0]; form.extraControl2 = captions[1]; form.extraControl3 = captions[2];
			form.extraControl4 = captions[3]; form.extraControl5 = captions[4];
			form.otherControl3 = new LinkLabel { AutoSize = true, Location = new Point(12, 438), Name = "otherControl3", Text = (string)form.resourceText13 };
			form.otherControl1 = new Button { DialogResult = DialogResult.OK, Location = new Point(216, 432), Name = "otherControl1", Size = new Size(75, 23), Text = (string)form.resourceText14 };
			form.otherControl2 = new Button { DialogResult = DialogResult.Cancel, Location = new Point(297, 432), Name = "otherControl2", Size = new Size(75, 23), Text = (string)form.resourceText15 };
			form.otherControl7 = new Label { AutoSize = true, Location = new Point(200, 12), Text = (string)form.resourceText16 };
			form.otherControl8 = new Label { AutoSize = true, Location = new Point(200, 36), Text = (string)form.resourceText17 };
			form.otherControl1.Click += form.OkButton_Click;
			form.otherControl2.Click += form.CancelButton_Click;
			form.otherControl3.LinkClicked += form.HelpLinkLabel_LinkClicked;
			form.Controls.AddRange(new Control[] { form.settingControl1, form.settingControl2, form.settingControl3, form.optionsGroupBox, form.otherControl4,
				form.selectionTextBox, form.otherControl5, form.settingControl4, form.otherControl6, form.settingControl5, form.otherControl3, form.otherControl1,
				form.otherControl2, form.otherControl7, form.otherControl8 });
			form.Controls.AddRange(captions);
			form.AcceptButton = form.otherControl1;
			form.CancelButton = form.otherControl2;
			form.ClientSize = new Size(384, 467);
			form.MaximizeBox = false;
			form.ShowIcon = false;
			form.ShowInTaskbar = false;
			form.StartPosition = FormStartPosition.CenterParent;
			form.Name = "WeldmentForm";
			form.Text = (string)form.resourceText18;
			form.Load += form.WeldmentForm_Load;
			form.ResumeLayout(false);
			form.PerformLayout();
		}

		/// <summary>One check box in the option group per option label (Load ticks those the selection text holds).</summary>
		private void InitializeOptions()
		{
			itemNames = new List<string>();
			foreach (object text in new[] { resourceText21, resourceText22, resourceText23, resourceText24, resourceText25, resourceText26, resourceText27, resourceText28 })
			{
				itemNames.Add((string)text);
			}
			for (int i = 0; i < itemNames.Count; i++)
			{
				optionsGroupBox.Controls.Add(new CheckBox { AutoSize = true, Location = new Point(8 + 176 * (i % 2), 18 + 24 * (i / 2)), Name = "option" + i, Text = itemNames[i] });
			}
		}

		/// <summary>
		/// Reads the dialog into its flags and result text: the three options, whether a selection and a name middle or
		/// suffix are given; the result text is the selection text (the ticked option labels).
		/// </summary>
		private void UpdateResultText()
		{
			flag2 = IsChecked(settingControl1);
			flag3 = IsChecked(settingControl2);
			flag4 = IsChecked(settingControl3);
			flag5 = GetStringLength(GetText(selectionTextBox)) > 0;
			flag6 = GetStringLength(GetText(settingControl4)) > 0 || GetStringLength(GetText(settingControl5)) > 0;
			resultText = GetText(selectionTextBox);
		}
	}
}
