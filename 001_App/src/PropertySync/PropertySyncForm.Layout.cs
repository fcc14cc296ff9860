namespace PropertySync
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Drawing;
	using global::System.Windows.Forms;
	using global::SolidWorks.Interop.sldworks;

	/// <summary>
	/// The layout and the run handler of the batch property edit (written from the form's fields, its
	/// options and its steps): two tab pages, "replace" (values by the mapping grid, or text in names/values) and
	/// "add/delete" (the grid rows as property sets, or delete keeping listed/unlisted ones); the option panel moves to
	/// the selected page. The run works on the active document, for the configuration names the options give, and
	/// saves it when anything changed.
	/// </summary>
	internal partial class PropertySyncForm
	{
		internal static void ApplyFormStyle(object form)
		{
			((Form)form).Font = SystemFonts.MessageBoxFont;
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			tabControl = new TabControl { Dock = DockStyle.Top, Height = 240 };
			firstTabPage = new TabPage((string)caption01);
			secondTabPage = new TabPage((string)caption02);
			sharedPanel = new Panel { Dock = DockStyle.Bottom, Height = 110 };
			DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToResizeRows = false, RowHeadersVisible = false,
				ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize };
			grid.Columns.Add("colName", (string)caption03);
			grid.Columns.Add("colValue", (string)caption04);
			control01 = grid;
			// The step radios: two on each page.
			control02 = MakeRadio(firstTabPage, caption05, 0, true);
			control03 = MakeRadio(firstTabPage, caption06, 1, false);
			control04 = MakeRadio(secondTabPage, caption07, 0, true);
			control05 = MakeRadio(secondTabPage, caption08, 1, false);
			// The options, each kept in its field.
			control10 = MakeOption(caption09, 0, 0, useActiveConfiguration, v => useActiveConfiguration = v);
			control11 = MakeOption(caption10, 0, 1, useAllConfigurations, v => useAllConfigurations = v);
			control12 = MakeOption(caption11, 0, 2, includeDocumentLevel, v => includeDocumentLevel = v);
			control13 = MakeOption(caption12, 0, 3, overwriteExisting, v => overwriteExisting = v);
			control14 = MakeOption(caption13, 1, 0, replaceInValues, v => replaceInValues = v);
			control15 = MakeOption(caption14, 1, 1, replaceInNames, v => replaceInNames = v);
			control16 = MakeOption(caption15, 1, 2, replaceLinkedValues, v => replaceLinkedValues = v);
			control17 = MakeOption(caption17, 1, 3, skipLinked, v => skipLinked = v);
			control18 = MakeOption(caption18, 2, 0, skipUnlinked, v => skipUnlinked = v);
			control19 = MakeOption(caption19, 2, 1, keepListedProperties, v => keepListedProperties = v);
			control20 = MakeOption(caption20, 2, 2, keepUnlistedProperties, v => keepUnlistedProperties = v);
			Button run = new Button { Text = (string)caption16, Dock = DockStyle.Bottom, Height = 28 };
			run.Click += RunButton_Click;
			control06 = run;
			Label status = new Label { Dock = DockStyle.Bottom, Height = 20 };
			control07 = status;
			((TabControl)tabControl).TabPages.Add((TabPage)firstTabPage);
			((TabControl)tabControl).TabPages.Add((TabPage)secondTabPage);
			((TabPage)firstTabPage).Controls.Add((Control)sharedPanel);
			((TabControl)tabControl).SelectedIndexChanged += TabControlSelectedIndexChanged;
			Controls.Add(grid);
			Controls.Add((Control)tabControl);
			Controls.Add(run);
			Controls.Add(status);
			Text = (string)caption21;
			ClientSize = new Size(620, 520);
			StartPosition = FormStartPosition.CenterScreen;
		}

		private RadioButton MakeRadio(object page, object text, int row, bool isChecked)
		{
			RadioButton radio = new RadioButton { Text = (string)text, Checked = isChecked, AutoSize = true, Location = new Point(8, 8 + row * 24) };
			((Control)page).Controls.Add(radio);
			return radio;
		}

		private CheckBox MakeOption(object text, int column, int row, bool isChecked, Action<bool> store)
		{
			CheckBox box = new CheckBox { Text = (string)text, Checked = isChecked, AutoSize = true, Location = new Point(8 + column * 200, 4 + row * 24) };
			box.CheckedChanged += (s, e) => store(box.Checked);
			((Control)sharedPanel).Controls.Add(box);
			return box;
		}

		/// <summary>
		/// Runs the selected step on the active document for each configuration name, counts the properties changed,
		/// saves the document when any was, and shows the count.
		/// </summary>
		private void RunButton_Click(object sender, EventArgs e)
		{
			ModelDoc2 doc = BinderServices.SolidWorksSessionManager.GetActiveDocument();
			if (doc == null)
			{
				ShowMessage(message01, Text);
				return;
			}
			SaveMappingFromGrid((DataGridView)control01);
			int count = 0;
			List<PageEntry> entries = new List<PageEntry>();
			foreach (KeyValuePair<string, string> pair in propertyMap) entries.Add(new PageEntry(pair.Key, pair.Value));
			foreach (string configName in GetConfigurationNames(doc, doc.GetType()))
			{
				if (GetTabSelectedIndex(tabControl) == 0)
				{
					if (IsRadioChecked(control02)) ReplaceMatchingValues(doc, configName, ref count);
					else ReplaceInNamesAndValues(doc, configName, ref count);
				}
				else if (IsRadioChecked(control04))
				{
					if (GetStringLength(configName) > 0) AddPropertiesToConfiguration(doc, configName, ref count, entries);
					else AddPropertiesToDocument(doc, ref count, entries);
				}
				else DeleteProperties(doc, configName, ref count);
			}
			if (count > 0) SaveModelDocument(doc);
			SetControlText(control07, ConcatStrings(message02, count.ToString()));
		}
	}
}
