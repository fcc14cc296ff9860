using System;
using System.Drawing;
using System.Windows.Forms;

namespace ToolbarSetup2
{
	// The setup page's layout (its InitializeLayout), LoadSettings and Load, written from the fields, handlers and the
	// read/write pairs of its save handler (each box is loaded from the entry its save writes), and from the thinner copy
	// ProgramOptions.OptionsForm: a tab control (the tracked control, whose page the int constructor picks) with an
	// options page (option boxes, step radios, distance and record boxes, save/open/lookup buttons) and a links page.
	// The texts are its looked-up texts in order (placeholders). HandleOpenRequest is inferred.
	internal partial class ToolbarSetupForm
	{
		private static void InitializeLayout(ToolbarSetupForm form) { form.BuildLayout(); }

		private void BuildLayout()
		{
			TabControl tabs = new TabControl { Dock = DockStyle.Fill, Name = "tabControl" };
			TabPage options = new TabPage((string)text01), links = new TabPage((string)text02);
			tabs.TabPages.AddRange(new[] { options, links });
			trackedControl = tabs;
			optionsCheckBox = Box(options, "optionsCheckBox", text03, 12, 10, optionsCheckBox_CheckedChanged);
			settingsCheckBox = Box(options, "settingsCheckBox", text04, 12, 34, settingsCheckBox_CheckedChanged);
			flagZeroCheckBox = Box(options, "flagZeroCheckBox", text05, 12, 58, null);
			flagOneCheckBox = Box(options, "flagOneCheckBox", text06, 12, 82, null);
			flagTwoCheckBox = Box(options, "flagTwoCheckBox", text07, 12, 106, null);
			flagEightCheckBox = Box(options, "flagEightCheckBox", text08, 12, 130, null);
			templateCheckBox = Box(options, "templateCheckBox", text09, 12, 154, null);
			GroupBox convert = new GroupBox { Name = "convertGroup", Text = (string)text10, Location = new Point(230, 10), Size = new Size(200, 70) };
			convertRadioButton = new RadioButton { Name = "convertRadioButton", Text = (string)text11, Location = new Point(8, 18), AutoSize = true };
			keepRadioButton = new RadioButton { Name = "keepRadioButton", Text = (string)text12, Location = new Point(8, 42), AutoSize = true, Checked = true };
			convert.Controls.AddRange(new[] { (Control)convertRadioButton, (Control)keepRadioButton });
			GroupBox steps = new GroupBox { Name = "stepGroup", Text = (string)text13, Location = new Point(230, 86), Size = new Size(200, 118) };
			stepTwoRadioButton = new RadioButton { Name = "stepTwoRadioButton", Text = (string)text14, Location = new Point(8, 18), AutoSize = true, Checked = true };
			stepThreeRadioButton = new RadioButton { Name = "stepThreeRadioButton", Text = (string)text15, Location = new Point(8, 42), AutoSize = true };
			stepFourRadioButton = new RadioButton { Name = "stepFourRadioButton", Text = (string)text16, Location = new Point(8, 66), AutoSize = true };
			stepFiveRadioButton = new RadioButton { Name = "stepFiveRadioButton", Text = (string)text17, Location = new Point(8, 90), AutoSize = true };
			steps.Controls.AddRange(new[] { (Control)stepTwoRadioButton, (Control)stepThreeRadioButton, (Control)stepFourRadioButton, (Control)stepFiveRadioButton });
			distanceLabel = new Label { Text = (string)text18, Location = new Point(12, 184), AutoSize = true };
			distanceTextBox = new TextBox { Name = "distanceTextBox", Location = new Point(120, 180), Size = new Size(80, 21) };
			recordLabel = new Label { Text = (string)text19, Location = new Point(12, 212), AutoSize = true };
			recordTextBox = new TextBox { Name = "recordTextBox", Location = new Point(120, 208), Size = new Size(310, 21) };
			options.Controls.AddRange(new[] { convert, steps, (Control)distanceLabel, (Control)distanceTextBox, (Control)recordLabel, (Control)recordTextBox,
				NewButton("saveButton", text20, 12, saveButton_Click), NewButton("openFolderButton", text21, 112, openFolderButton_Click),
				NewButton("formLookupButton", text22, 212, formLookupButton_Click), NewButton("openButton", text23, 312, openButton_Click) });
			LinkLabelLinkClickedEventHandler[] handlers = { settingsLink_LinkClicked, itemLink_LinkClicked, dataFileLink_LinkClicked, dataSourceLink_LinkClicked,
				aboutLink_LinkClicked, launcherLink_LinkClicked, optionsLink_LinkClicked };
			string[] names = { "settingsLink", "itemLink", "dataFileLink", "dataSourceLink", "aboutLink", "launcherLink", "optionsLink" };
			object[] texts = { text24, text25, text26, text27, text28, text29, text30 };
			for (int i = 0; i < handlers.Length; i++)
			{
				LinkLabel link = new LinkLabel { Name = names[i], Text = (string)texts[i], Location = new Point(12, 12 + 26 * i), AutoSize = true };
				link.LinkClicked += handlers[i];
				links.Controls.Add(link);
			}
			PictureBox picture = new PictureBox { Name = "pictureBox", Location = new Point(300, 12), Size = new Size(120, 120) };
			picture.Click += pictureBox_Click;
			links.Controls.Add(picture);
			Controls.Add(tabs);
			ClientSize = new Size(460, 300);
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = (string)text31;
			Load += ToolbarSetupForm_Load;
			FormClosing += ToolbarSetupForm_FormClosing;
		}

		private static CheckBox Box(Control parent, string name, object text, int left, int top, EventHandler handler)
		{
			CheckBox box = new CheckBox { Name = name, Text = (string)text, Location = new Point(left, top), AutoSize = true };
			if (handler != null) box.CheckedChanged += handler;
			parent.Controls.Add(box);
			return box;
		}

		private static Button NewButton(string name, object text, int left, EventHandler handler)
		{
			Button button = new Button { Name = name, Text = (string)text, Location = new Point(left, 240), Size = new Size(95, 25) };
			button.Click += handler;
			return button;
		}

		/// <summary>Fills each box from the entry the save handler writes for it (isLoading keeps the option dialogs shut).</summary>
		private void LoadSettings()
		{
			object settings = GetSettings();
			SetControlText(distanceTextBox, GetUpdateDistance(settings).ToString());
			SetCheckedState(templateCheckBox, GetSetKYTemplate(settings));
			SetControlText(recordTextBox, QueryStoredValue() ?? "");
			SetCheckedState(optionsCheckBox, QueryInstallFlag());
			SetCheckedState(flagEightCheckBox, QueryUpdateFlag());
			SetCheckedState(flagZeroCheckBox, QueryConvertFlag());
			SetCheckedState(settingsCheckBox, QueryBoolValue());
			SetCheckedState(flagTwoCheckBox, QueryFlag2());
			SetCheckedState(flagOneCheckBox, QueryFlag1());
			SetRadioChecked(convertRadioButton, QueryFlag9());
			int step = GetVersionNumber();
			SetRadioChecked(stepThreeRadioButton, step == 3);
			SetRadioChecked(stepFourRadioButton, step == 4);
			SetRadioChecked(stepFiveRadioButton, step == 5);
		}

		/// <summary>Restores the tracked tab under the closing key, then picks the requested tab and ends the loading guard.</summary>
		private void ToolbarSetupForm_Load(object sender, EventArgs e)
		{
			CompareValues(TrackedControls, closingKey);
			if (selectedTabIndex >= 0 && selectedTabIndex < GetTabPageCount(GetTabPages(trackedControl)))
				SetSelectedTabIndex(trackedControl, selectedTabIndex);
			isLoading = false;
		}

		/// <summary>Opens the program folder when a SolidWorks session is there, else says so (inferred).</summary>
		private void HandleOpenRequest(object sender, EventArgs e)
		{
			if (!HasSolidWorksApp())
			{
				ShowMessageBox(text32);
				return;
			}
			OpenFile(GetTitle());
		}
	}
}
