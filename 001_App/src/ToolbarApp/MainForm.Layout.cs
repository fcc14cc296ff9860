using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ToolbarApp
{
	// The toolbar options' layout (its constructor and InitializeComponent), written from the fields and handlers its code
	// uses: the setting boxes (optionsPanel), the feature boxes (highlightPanel), the option controls (radios where the
	// code reads them as radios, in pairs or the 05/06/07 triple; optionControl21 the one-letter title box), the name list
	// (selectedNamesTextBox in optionsGroupBox, with the name-list helper's apply button), the close button and four links.
	// The box captions are the names the name list keys on; the real captions are in no file.
	internal partial class MainForm
	{
		internal MainForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			optionsHelper = new cqTFSMG8pHySkTndbdx.aNnPL5GZcsbjXsstJ7I();
			FlowLayoutPanel settings = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 220, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
			FlowLayoutPanel features = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
			FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 150, AutoScroll = true };
			optionsPanel = settings;
			highlightPanel = features;
			for (int i = 1; i <= 23; i++) settings.Controls.Add(NewBox("settingCheckBox", i, new CheckBox()));
			for (int i = 1; i <= 54; i++) features.Controls.Add(NewBox("featureCheckBox", i, new CheckBox()));
			int[][] radioGroups = { new[] { 3, 4 }, new[] { 5, 6, 7 }, new[] { 13, 14 }, new[] { 15, 16 }, new[] { 18, 19 }, new[] { 22, 23 }, new[] { 24, 25 }, new[] { 27, 28 } };
			for (int i = 1; i <= 39; i++)
			{
				int[] group = Array.Find(radioGroups, g => Array.IndexOf(g, i) >= 0);
				if (i == 21) options.Controls.Add(NewBox("optionControl", i, new TextBox { Width = 40 }));
				else if (group == null) options.Controls.Add(NewBox("optionControl", i, new CheckBox()));
				else if (group[0] == i)
				{
					FlowLayoutPanel pair = new FlowLayoutPanel { AutoSize = true };
					foreach (int k in group) pair.Controls.Add(NewBox("optionControl", k, new RadioButton { Checked = k == i }));
					options.Controls.Add(pair);
				}
			}
			GroupBox group2 = new GroupBox { Dock = DockStyle.Right, Width = 220, Text = "Names" };
			optionsGroupBox = group2;
			TextBox names = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
			selectedNamesTextBox = names;
			group2.Controls.Add(names);
			FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30, FlowDirection = FlowDirection.RightToLeft };
			Button close = new Button { Text = "Close" };
			close.Click += CloseButton_Click;
			bottom.Controls.Add(close);
			bottom.Controls.Add(NewLink("Apply names", ProcessLink_LinkClicked));
			bottom.Controls.Add(NewLink("Reset", ResetLink_LinkClicked));
			bottom.Controls.Add(NewLink("Help", HelpLink_LinkClicked));
			bottom.Controls.Add(NewLink("Log", LogLink_LinkClicked));
			Controls.AddRange(new Control[] { features, settings, group2, options, bottom });
			ClientSize = new Size(900, 600);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Options";
			Load += MainForm_Load;
		}

		/// <summary>Names the control after its numbered field, gives it that name as caption and stores it in the field.</summary>
		private Control NewBox(string family, int number, Control control)
		{
			string name = family + number.ToString("00");
			control.Name = name;
			if (!(control is TextBox)) { control.Text = name; ((ButtonBase)control).AutoSize = true; }
			GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, control);
			return control;
		}

		private static LinkLabel NewLink(string text, LinkLabelLinkClickedEventHandler handler)
		{
			LinkLabel link = new LinkLabel { Text = text, AutoSize = true };
			link.LinkClicked += handler;
			return link;
		}

		/// <summary>The name-list helper's apply callback: every save step reads the boxes and the name list into the flags.</summary>
		private void ApplyOptions()
		{
			SaveOptions();
			SaveFeatureFlags();
			SavePatternFlags();
			SaveCutListOptions();
			SaveExtraFeatureFlags();
		}
	}
}
