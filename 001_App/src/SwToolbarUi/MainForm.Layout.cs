using System;
using System.Drawing;
using System.Windows.Forms;

namespace SwToolbarUi
{
	// The renaming page's layout (its InitializeComponent) and UpdatePreview, written from the fields its code uses: a tab
	// control (saved with the others under the form's key) whose first page holds the base name, the two find/replace
	// pairs and the read-only preview built by GetPreviewText; the second page holds the option radios/checks, the usage
	// counter and the help/setup links, options and form buttons. The texts are its looked-up texts in order (placeholders).
	internal partial class MainForm
	{
		private void InitializeComponent()
		{
			TabControl tabs = new TabControl { Name = "tabControl", Dock = DockStyle.Fill };
			TabPage rename = new TabPage((string)text01), options = new TabPage((string)text02);
			tabs.TabPages.AddRange(new[] { rename, options });
			tabs.SelectedIndexChanged += TabControl_SelectedIndexChanged;
			tabControl = tabs;
			BaseLabel = new Label { Name = "BaseLabel", Text = (string)text03, Location = new Point(12, 12), AutoSize = true };
			findBox1 = Input(rename, "findBox1", text17, 12, 40);
			replaceBox1 = Input(rename, "replaceBox1", text18, 200, 40);
			findBox2 = Input(rename, "findBox2", text19, 12, 68);
			replaceBox2 = Input(rename, "replaceBox2", text20, 200, 68);
			control13 = new TextBox { Name = "previewBox", Location = new Point(12, 100), Size = new Size(370, 60), Multiline = true, ReadOnly = true };
			SearchBox = new TextBox { Name = "SearchBox", Location = new Point(12, 168), Size = new Size(370, 21) };
			rename.Controls.AddRange(new[] { (Control)BaseLabel, (Control)control13, (Control)SearchBox });
			optionControl1 = new RadioButton { Name = "optionControl1", Text = (string)text04, Location = new Point(12, 12), AutoSize = true, Checked = true };
			optionControl2 = new RadioButton { Name = "optionControl2", Text = (string)text05, Location = new Point(12, 36), AutoSize = true };
			optionControl3 = new CheckBox { Name = "optionControl3", Text = (string)text06, Location = new Point(12, 60), AutoSize = true };
			optionControl4 = new CheckBox { Name = "optionControl4", Text = (string)text07, Location = new Point(12, 84), AutoSize = true };
			optionControl5 = new CheckBox { Name = "optionControl5", Text = (string)text08, Location = new Point(200, 12), AutoSize = true };
			optionControl6 = new CheckBox { Name = "optionControl6", Text = (string)text09, Location = new Point(200, 36), AutoSize = true };
			optionControl7 = new CheckBox { Name = "optionControl7", Text = (string)text10, Location = new Point(200, 60), AutoSize = true };
			optionControl8 = new CheckBox { Name = "optionControl8", Text = (string)text11, Location = new Point(200, 84), AutoSize = true };
			usageCounter = new NumericUpDown { Name = "usageCounter", Location = new Point(12, 112), Size = new Size(80, 21), Maximum = 1000000m, Visible = false };
			LinkLabel help = new LinkLabel { Name = "helpLink", Text = (string)text12, Location = new Point(12, 144), AutoSize = true };
			help.LinkClicked += HelpLink_LinkClicked;
			LinkLabel setup = new LinkLabel { Name = "setupLink", Text = (string)text13, Location = new Point(120, 144), AutoSize = true };
			setup.LinkClicked += SetupLink_LinkClicked;
			Button optionsButton = new Button { Name = "optionsButton", Text = (string)text14, Location = new Point(12, 172), Size = new Size(95, 25) };
			optionsButton.Click += OptionsButton_Click;
			Button formButton = new Button { Name = "formButton", Text = (string)text15, Location = new Point(120, 172), Size = new Size(95, 25) };
			formButton.Click += FormButton_Click;
			options.Controls.AddRange(new[] { (Control)optionControl1, (Control)optionControl2, (Control)optionControl3, (Control)optionControl4, (Control)optionControl5,
				(Control)optionControl6, (Control)optionControl7, (Control)optionControl8, (Control)usageCounter, help, setup, optionsButton, formButton });
			Controls.Add(tabs);
			ClientSize = new Size(400, 240);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = (string)text16;
			Load += MainForm_Load;
			FormClosing += MainForm_FormClosing;
		}

		private TextBox Input(Control parent, string name, object text, int left, int top)
		{
			// The find boxes start with the designer's texts.
			TextBox box = new TextBox { Name = name, Text = (string)text, Location = new Point(left, top), Size = new Size(180, 21) };
			box.TextChanged += InputText_TextChanged;
			parent.Controls.Add(box);
			return box;
		}

		/// <summary>Shows the base name with both find/replace pairs applied in the preview box.</summary>
		private void UpdatePreview()
		{
			SetControlText(control13, GetPreviewText());
		}
	}
}
