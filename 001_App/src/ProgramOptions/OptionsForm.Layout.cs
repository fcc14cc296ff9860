using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramOptions
{
	// The options page's layout (its InitializeComponent), written from the fields and handlers its code uses: a tab
	// control (the one persisted control, whose page the int constructor picks) with the two option boxes that open
	// their dialogs and the buttons and links of its handlers; the texts are its looked-up texts in order. Its Load
	// (restore the persisted tab, pick the start tab, end the setup guard) and the save handler are written from the
	// closing handler they mirror (inferred).
	internal partial class OptionsForm
	{
		private void InitializeComponent()
		{
			TabControl tabs = new TabControl { Dock = DockStyle.Fill, Name = "tabControl" };
			TabPage options = new TabPage((string)text01);
			TabPage tools = new TabPage((string)text02);
			tabs.TabPages.AddRange(new[] { options, tools });
			persistedControl = tabs;
			CheckBox first = new CheckBox { Name = "dialogCheckBox1", Text = (string)text03, Location = new Point(12, 12), AutoSize = true };
			first.CheckedChanged += DialogCheckBox1_CheckedChanged;
			dialogCheckBox1 = first;
			CheckBox second = new CheckBox { Name = "dialogCheckBox2", Text = (string)text04, Location = new Point(12, 38), AutoSize = true };
			second.CheckedChanged += DialogCheckBox2_CheckedChanged;
			dialogCheckBox2 = second;
			options.Controls.AddRange(new Control[] { first, second,
				NewButton("openFolderButton", text05, 70, OpenProgramFolder_Click), NewButton("openFormButton", text06, 100, OpenFormByIndex_Click),
				NewButton("launcherButton", text07, 130, LauncherButton_Click), NewButton("saveButton", text08, 160, SaveButton_Click) });
			LinkLabelLinkClickedEventHandler[] handlers = { ToolbarLink_LinkClicked, RowFilterLink_LinkClicked, StoredLink_LinkClicked, LogLink_LinkClicked,
				ToolOptionsLink_LinkClicked, SetupLink_LinkClicked, AboutLink_LinkClicked, MainWindowLink_LinkClicked };
			string[] names = { "toolbarLink", "rowFilterLink", "storedLink", "logLink", "toolOptionsLink", "setupLink", "aboutLink", "mainWindowLink" };
			object[] texts = { text09, text10, text11, text12, text13, text14, text15, text16 };
			for (int i = 0; i < handlers.Length; i++)
			{
				LinkLabel link = new LinkLabel { Name = names[i], Text = (string)texts[i], Location = new Point(12, 12 + 26 * i), AutoSize = true };
				link.LinkClicked += handlers[i];
				tools.Controls.Add(link);
			}
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.Add((string)text17, null, SaveShortcut_Click);
			ContextMenuStrip = menu;
			Controls.Add(tabs);
			ClientSize = new Size(360, 260);
			StartPosition = FormStartPosition.CenterScreen;
			Text = (string)text18;
			Load += OptionsForm_Load;
			FormClosing += OptionsForm_FormClosing;
		}

		private static Button NewButton(string name, object text, int top, EventHandler handler)
		{
			Button button = new Button { Name = name, Text = (string)text, Location = new Point(12, top), Size = new Size(200, 25) };
			button.Click += handler;
			return button;
		}

		/// <summary>Restores the persisted tab under the closing handler's key, then picks the start tab and ends the setup guard.</summary>
		private void OptionsForm_Load(object sender, EventArgs e)
		{
			CountMatchingItems(PersistedControls, settingsKey);
			if (startTabIndex >= 0 && startTabIndex < ((TabControl)persistedControl).TabCount)
				((TabControl)persistedControl).SelectedIndex = startTabIndex;
			isInitializing = false;
		}

		/// <summary>Saves the persisted controls under the form's key and the program settings.</summary>
		private void SaveButton_Click(object sender, EventArgs e)
		{
			MatchesControlValue(PersistedControls, settingsKey);
			SaveSettingsBase(global::swtoolbar.Properties.Settings.Default);
		}
	}

	// The four dialogs the options page opens that no file holds and no line describes: plain windows (inferred).
	internal class OptionDetailsForm : Form { internal OptionDetailsForm() { Text = GetType().Name; } }
	internal class ExtraOptionsForm : Form { internal ExtraOptionsForm() { Text = GetType().Name; } }
	internal class IRowFilterState : Form { internal IRowFilterState() { Text = GetType().Name; } }
	internal class ToolOptionsForm : Form { internal ToolOptionsForm() { Text = GetType().Name; } }
}

namespace App.MainWindow
{
	// The options page's main-window link target, in no file: a plain window (inferred).
	internal class MainForm : Form { internal MainForm() { Text = GetType().FullName; } }
}
