using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolidWorksReport
{
	// The form's layout (its InitializeComponent), written from the fields and handlers the form's code uses: the five
	// option radios and the option boxes in optionsPanel (the radios switch the panel through OnOptionRadioClick), the
	// settings groups whose states are kept under settingsKey, and progressHost, into which Load moves the progress panel.
	internal partial class MainForm
	{
		private void InitializeComponent()
		{
			components = new Container();
			Panel options = new Panel { Dock = DockStyle.Fill };
			optionsPanel = options;
			RadioButton[] radios = new RadioButton[5];
			object[] radioTexts = { text02, text03, text04, text05, text06 };
			for (int i = 0; i < 5; i++)
			{
				radios[i] = new RadioButton { Text = (string)radioTexts[i], Location = new Point(14 + 112 * i, 14), Size = new Size(108, 20), Checked = i == 0 };
				radios[i].CheckedChanged += OnOptionRadioClick;
			}
			firstRadio = radios[0];
			secondRadio = radios[1];
			thirdRadio = radios[2];
			fourthRadio = radios[3];
			fifthRadio = radios[4];
			radioGroup = new GroupBox { Location = new Point(6, 0), Size = new Size(572, 40) };
			CheckBox[] boxes = new CheckBox[9];
			object[] boxTexts = { text07, text08, text09, text10, text11, text12, text13, text14, text15 };
			for (int i = 0; i < 9; i++)
			{
				boxes[i] = new CheckBox { Text = (string)boxTexts[i], Location = new Point(14 + 190 * (i % 3), 50 + 26 * (i / 3)), Size = new Size(184, 20) };
			}
			checkBox1 = boxes[0];
			checkBox2 = boxes[1];
			checkBox3 = boxes[2];
			checkBox4 = boxes[3];
			checkBox5 = boxes[4];
			checkBox6 = boxes[5];
			checkBox7 = boxes[6];
			checkBox8 = boxes[7];
			checkBox9 = boxes[8];
			element01 = new Label { Text = (string)text16, Location = new Point(14, 136), AutoSize = true };
			ComboBox combo1 = new ComboBox { Location = new Point(120, 132), Size = new Size(150, 21), DropDownStyle = ComboBoxStyle.DropDownList };
			combo1.Items.AddRange(new object[] { text23, text24, text25 });
			comboBox1 = combo1;
			element02 = new Label { Text = (string)text17, Location = new Point(290, 136), AutoSize = true };
			ComboBox combo2 = new ComboBox { Location = new Point(400, 132), Size = new Size(150, 21), DropDownStyle = ComboBoxStyle.DropDownList };
			combo2.Items.AddRange(new object[] { text37, text38, text39, text40, text41, text42, text43, text44 });
			comboBox2 = combo2;
			element03 = new Label { Text = (string)text18, Location = new Point(14, 166), AutoSize = true };
			comboBox3 = new ComboBox { Location = new Point(120, 162), Size = new Size(150, 21) };
			element04 = new Label { Text = (string)text19, Location = new Point(290, 166), AutoSize = true };
			extraControl = new TextBox { Location = new Point(400, 162), Size = new Size(150, 21) };
			options.Controls.AddRange(radios);
			options.Controls.AddRange(boxes);
			options.Controls.AddRange(new Control[] { (Control)element01, combo1, (Control)element02, combo2, (Control)element03,
				(Control)comboBox3, (Control)element04, (Control)extraControl, (Control)radioGroup });
			GroupBox optionBox = new GroupBox { Text = (string)text20, Dock = DockStyle.Top, Height = 216 };
			optionBox.Controls.Add(options);
			optionGroup = optionBox;
			Panel host = new Panel { Dock = DockStyle.Fill };
			progressHost = host;
			GroupBox settingsBox = new GroupBox { Text = (string)text21, Dock = DockStyle.Fill };
			settingsBox.Controls.Add(host);
			settingsGroup = settingsBox;
			Panel content = new Panel { Dock = DockStyle.Fill };
			content.Controls.Add(settingsBox);
			content.Controls.Add(optionBox);
			ContentPanel = content;
			Controls.Add(content);
			ClientSize = new Size(600, 520);
			StartPosition = FormStartPosition.CenterScreen;
			Text = (string)text01;
			Load += OnReportFormLoad;
			FormClosing += OnMainFormClosing;
		}
	}
}
