using System.Windows.Forms;

namespace DimensionTool;

// Layout of DimensionForm, written from the fields and handlers its code uses (the original layout code is missing).
internal partial class DimensionForm
{
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		TabControl tabs = new TabControl { Name = "tabControl", Dock = DockStyle.Top, Height = 230 };
		TabPage page1 = new TabPage((string)text01) { Name = "tabPage1" };
		TabPage page2 = new TabPage((string)text02) { Name = "tabPage2" };
		tabs.TabPages.Add(page1);
		tabs.TabPages.Add(page2);
		tabControl = tabs;
		offsetInput = new NumericUpDown { Name = "offsetInput", Maximum = 1000, Value = 15, Left = 120, Top = 10 };
		layerInput = new TextBox { Name = "layerInput", Left = 120, Top = 40 };
		colorCombo1 = new ComboBox { Name = "colorCombo1", Left = 120, Top = 70 };
		colorButton1 = new Button { Name = "colorButton1", Left = 250, Top = 70, Width = 30 };
		spacingInput = new NumericUpDown { Name = "spacingInput", Maximum = 1000, Value = 5, Left = 120, Top = 100 };
		settingControl1 = new CheckBox { Name = "settingControl1", Left = 10, Top = 130, Text = (string)text03 };
		selectedRadio = new RadioButton { Name = "selectedRadio", Left = 10, Top = 160, Checked = true, Text = (string)text04 };
		RadioButton allRadio = new RadioButton { Name = "allRadio", Left = 150, Top = 160, Text = (string)text05 };
		page1.Controls.AddRange(new Control[] { (Control)offsetInput, (Control)layerInput, (Control)colorCombo1, (Control)colorButton1, (Control)spacingInput, (Control)settingControl1, (Control)selectedRadio, allRadio });
		colorCombo2 = new ComboBox { Name = "colorCombo2", Left = 120, Top = 10 };
		colorButton2 = new Button { Name = "colorButton2", Left = 250, Top = 10, Width = 30 };
		colorCombo3 = new ComboBox { Name = "colorCombo3", Left = 120, Top = 40 };
		colorButton3 = new Button { Name = "colorButton3", Left = 250, Top = 40, Width = 30 };
		optionCheck = new CheckBox { Name = "optionCheck", Left = 10, Top = 70, Checked = true, Text = (string)text06 };
		dimensionsCheck = new CheckBox { Name = "dimensionsCheck", Left = 10, Top = 95, Checked = true, Text = (string)text07 };
		labelsCheck = new CheckBox { Name = "labelsCheck", Left = 10, Top = 120, Text = (string)text08 };
		unitRadio0 = new RadioButton { Name = "unitRadio0", Left = 10, Top = 150, Text = (string)text09 };
		unitRadio1 = new RadioButton { Name = "unitRadio1", Left = 90, Top = 150, Checked = true, Text = (string)text10 };
		unitRadio4 = new RadioButton { Name = "unitRadio4", Left = 170, Top = 150, Text = (string)text11 };
		Panel unitPanel = new Panel { Name = "unitPanel", Top = 0, Height = 180, Width = 300 };
		settingControl2 = new CheckBox { Name = "settingControl2", Left = 10, Top = 180, Text = (string)text12 };
		namesRadio = new RadioButton { Name = "namesRadio", Left = 150, Top = 180, Text = (string)text13 };
		page2.Controls.AddRange(new Control[] { (Control)colorCombo2, (Control)colorButton2, (Control)colorCombo3, (Control)colorButton3, (Control)optionCheck, (Control)dimensionsCheck, (Control)labelsCheck, (Control)settingControl2, (Control)namesRadio });
		unitPanel.Controls.AddRange(new Control[] { (Control)unitRadio0, (Control)unitRadio1, (Control)unitRadio4 });
		page2.Controls.Add(unitPanel);
		Button okButton = new Button { Name = "okButton", Text = (string)text14, Left = 120, Top = 240, DialogResult = DialogResult.OK };
		Button cancelButton = new Button { Name = "cancelButton", Text = (string)text15, Left = 210, Top = 240 };
		okButton.Click += OkButton_Click;
		cancelButton.Click += CancelButton_Click;
		((ComboBox)colorCombo1).TextChanged += UpdateColorPreview;
		((ComboBox)colorCombo2).TextChanged += UpdateColorPreview;
		((ComboBox)colorCombo3).TextChanged += UpdateColorPreview;
		((Button)colorButton1).Click += ColorButton_Click;
		((Button)colorButton2).Click += ColorButton_Click;
		((Button)colorButton3).Click += ColorButton_Click;
		tabs.SelectedIndexChanged += RefreshColorPreviews;
		Controls.Add(tabs);
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		AcceptButton = okButton;
		CancelButton = cancelButton;
		ClientSize = new System.Drawing.Size(320, 280);
		Name = "DimensionForm";
		Text = (string)text16;
		Load += DimensionForm_Load;
	}
}
