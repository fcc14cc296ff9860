using System;
using System.Drawing;
using System.Windows.Forms;
using AssemblyAutomation;
using SolidWorks.Interop.sldworks;

namespace SolidWorksToolbar
{
	// The numbering page's layout (its InitializeComponent), written from the fields and handlers its code uses: two tabs
	// (numbering: number/step, alternate number/step, counter, configuration and reference radios; references: suffix and
	// option boxes), a shared panel and button moved between the tabs, links and buttons of its handlers; the texts are
	// its looked-up texts in order (placeholders). RunNumbering, RunReferenceUpdate, SplitNumberName and PrepareComponent
	// are written from their callers and the helpers only they would use (inferred).
	internal partial class MainForm
	{
		private void InitializeComponent()
		{
			TabControl tabs = new TabControl { Name = "tabControl", Dock = DockStyle.Fill };
			TabPage first = new TabPage((string)text01) { Name = "firstTabPage" }, second = new TabPage((string)text02) { Name = "secondTabPage" };
			tabs.TabPages.AddRange(new[] { first, second });
			tabControl = tabs; firstTabPage = first; secondTabPage = second;
			numberTextBox = Add(first, new TextBox { Name = "numberTextBox", Text = "1", Location = new Point(12, 12), Size = new Size(120, 21) });
			numberStepNumeric = Add(first, new NumericUpDown { Name = "numberStepNumeric", Minimum = 1, Value = 1, Location = new Point(140, 12), Size = new Size(50, 21) });
			useAlternateCheckBox = Add(first, new CheckBox { Name = "useAlternateCheckBox", Text = (string)text03, Location = new Point(12, 40), AutoSize = true });
			alternateNumberTextBox = Add(first, new TextBox { Name = "alternateNumberTextBox", Text = "1", Location = new Point(12, 64), Size = new Size(120, 21) });
			alternateStepNumeric = Add(first, new NumericUpDown { Name = "alternateStepNumeric", Minimum = 1, Value = 1, Location = new Point(140, 64), Size = new Size(50, 21) });
			useReferencedConfigurationRadio = Add(first, new RadioButton { Name = "useReferencedConfigurationRadio", Text = (string)text04, Location = new Point(12, 92), AutoSize = true, Checked = true });
			control09 = Add(first, new RadioButton { Name = "activeConfigurationRadio", Text = (string)text05, Location = new Point(200, 92), AutoSize = true });
			control08 = Add(first, new CheckBox { Name = "control08", Text = (string)text06, Location = new Point(12, 116), AutoSize = true });
			control11 = Add(first, new CheckBox { Name = "control11", Text = (string)text07, Location = new Point(200, 116), AutoSize = true });
			control13 = Add(first, new CheckBox { Name = "control13", Text = (string)text08, Location = new Point(12, 140), AutoSize = true });
			control14 = Add(first, new CheckBox { Name = "control14", Text = (string)text09, Location = new Point(200, 140), AutoSize = true });
			counterNumeric = Add(first, new NumericUpDown { Name = "counterNumeric", Maximum = 100000000m, Visible = false });
			showHelpCheckBox = Add(first, new CheckBox { Name = "showHelpCheckBox", Text = (string)text10, Location = new Point(12, 164), AutoSize = true });
			((CheckBox)showHelpCheckBox).CheckedChanged += showHelpCheckBox_CheckedChanged;
			((CheckBox)useAlternateCheckBox).CheckedChanged += useAlternateCheckBox_CheckedChanged;
			Link(first, text11, 12, 190, numberLink_LinkClicked);
			Button(first, "numberButton", text12, 200, 186, numberButton_Click);
			suffixTextBox = Add(second, new TextBox { Name = "suffixTextBox", Location = new Point(12, 12), Size = new Size(120, 21) });
			referenceKeyRadio = Add(second, new RadioButton { Name = "referenceKeyRadio", Text = (string)text13, Location = new Point(12, 40), AutoSize = true, Checked = true });
			control20 = Add(second, new RadioButton { Name = "control20", Text = (string)text14, Location = new Point(200, 40), AutoSize = true });
			enableOptionsCheckBox = Add(second, new CheckBox { Name = "enableOptionsCheckBox", Text = (string)text15, Location = new Point(12, 64), AutoSize = true });
			((CheckBox)enableOptionsCheckBox).CheckedChanged += enableOptionsCheckBox_CheckedChanged;
			optionControl1 = Add(second, new RadioButton { Name = "optionControl1", Text = (string)text16, Location = new Point(30, 88), AutoSize = true, Checked = true });
			optionControl2 = Add(second, new RadioButton { Name = "optionControl2", Text = (string)text17, Location = new Point(200, 88), AutoSize = true });
			object[] boxes = new object[6];
			for (int i = 0; i < boxes.Length; i++)
				boxes[i] = Add(second, new CheckBox { Name = "option" + i, Text = (string)text18, Location = new Point(12 + 188 * (i % 2), 112 + 24 * (i / 2)), AutoSize = true });
			control16 = boxes[0]; control36 = boxes[1]; control31 = boxes[2]; control44 = boxes[3]; control32 = boxes[4]; control38 = boxes[5];
			control41 = Add(second, new CheckBox { Name = "control41", Text = (string)text19, Location = new Point(12, 184), AutoSize = true });
			Link(second, text20, 12, 210, referenceLink_LinkClicked);
			Button(second, "referenceButton", text21, 200, 206, referenceButton_Click);
			Panel panel = new Panel { Name = "sharedPanel", Location = new Point(0, 236), Size = new Size(420, 40) };
			sharedPanel = panel;
			selectionLabel = Add(panel, new Label { Name = "selectionLabel", Location = new Point(12, 4), AutoSize = true });
			Link(panel, text22, 12, 22, helpLink_LinkClicked);
			Button(panel, "settingsButton", text23, 200, 10, settingsButton_Click);
			sharedControl = Button(panel, "showFormButton", text24, 300, 10, showFormButton_Click);
			first.Controls.Add(panel);
			tabs.SelectedIndexChanged += tabControl_SelectedIndexChanged;
			Controls.Add(tabs);
			ClientSize = new Size(430, 310);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = (string)text25;
			Load += MainForm_Load;
			FormClosing += MainForm_FormClosing;
		}

		private static Control Add(Control parent, Control control) { parent.Controls.Add(control); return control; }

		private static void Link(Control parent, object text, int left, int top, LinkLabelLinkClickedEventHandler handler)
		{
			LinkLabel link = new LinkLabel { Text = (string)text, Location = new Point(left, top), AutoSize = true };
			link.LinkClicked += handler;
			parent.Controls.Add(link);
		}

		private static Button Button(Control parent, string name, object text, int left, int top, EventHandler handler)
		{
			Button button = new Button { Name = name, Text = (string)text, Location = new Point(left, top), Size = new Size(90, 25) };
			button.Click += handler;
			parent.Controls.Add(button);
			return button;
		}

		/// <summary>Reads the active assembly and numbers its components from the (alternate) number box, then steps that box.</summary>
		private void RunNumbering(bool useAlternate)
		{
			if (!ConnectSolidWorks(true)) return;
			SetSelectAll(controller, IsRadioChecked(useReferencedConfigurationRadio));
			ModelDoc2 document = ((AssemblyInspector)controller).ActiveModel as ModelDoc2;
			if (document == null) return;
			string number = GetCleanNumberText(useAlternate);
			NumberComponents(document, "", number, number);
			IncrementNumberText(useAlternate);
			SetControlText(selectionLabel, GetSelectedPages(((AssemblyInspector)controller).Exporter, true));
		}

		/// <summary>Reads the active assembly and walks its components for the reference update.</summary>
		private void RunReferenceUpdate(bool useActiveConfiguration)
		{
			if (!ConnectSolidWorks(true)) return;
			SetSelectAll(controller, useActiveConfiguration);
			UpdateReferences(((AssemblyInspector)controller).ActiveModel as ModelDoc2);
		}

		/// <summary>Splits a name after its last digit: the part ending in the number, and the rest ("A12-x" gives "A12", "-x").</summary>
		private static string[] SplitNumberName(string name)
		{
			int last = name.Length - 1;
			while (last >= 0 && !char.IsDigit(name[last])) last--;
			if (last < 0) return new[] { name, "" };
			return new[] { name.Substring(0, last + 1), name.Substring(last + 1) };
		}

		/// <summary>Shows the component being handled in the selection label.</summary>
		private void PrepareComponent(Component2 component)
		{
			SetControlText(selectionLabel, component.Name2);
		}
	}
}
