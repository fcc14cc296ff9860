using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace CustomPropertyEditor
{
	// The form's layout (InitializeForm, its renamed InitializeComponent, and InitializeTexts), the option handlers and the
	// run handler are in no file; they are written here from the fields and members PropertyEditorForm.cs uses: the tab
	// control whose SelectedIndexChanged moves sharedControl (the name/value grid that LoadReplacements reads) between the
	// two pages, the scope and pass options its passes read, and the passes themselves (per configuration from
	// CollectConfigurationNames: ReplaceMatchingValues / ReplaceTextInProperties on the first page, AddProperties /
	// DeleteProperties on the second). The control texts are hidden; each control shows its own name.
	internal partial class PropertyEditorForm
	{
		private CheckBox activeConfigurationBox;
		private CheckBox allConfigurationsBox;
		private CheckBox includeFilePropertiesBox;
		private RadioButton wholeValueRadio;
		private RadioButton textRadio;
		private CheckBox replaceInValuesBox;
		private CheckBox replaceInNamesBox;
		private CheckBox allowMarkedValuesBox;
		private RadioButton addRadio;
		private RadioButton deleteRadio;
		private CheckBox overwriteExistingBox;
		private CheckBox keepListedBox;
		private CheckBox keepUnlistedBox;
		private Button runButton;
		private Label statusLabel;

		private void InitializeForm(PropertyEditorForm form)
		{
			this.mainTabControl = new TabControl();
			this.firstTabPage = new TabPage();
			this.secondTabPage = new TabPage();
			DataGridView grid = new DataGridView();
			this.sharedControl = grid;
			SuspendControlLayout(form);

			DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn valueColumn = new DataGridViewTextBoxColumn();
			SetColumnName(nameColumn, "nameColumn");
			SetColumnHeaderText(nameColumn, "nameColumn");
			SetColumnName(valueColumn, "valueColumn");
			SetColumnHeaderText(valueColumn, "valueColumn");
			SetColumnAutoSizeMode(valueColumn, DataGridViewAutoSizeColumnMode.Fill);
			SetAllowUserToResizeRows(grid, false);
			SetGridBackColor(grid, SystemColors.Window);
			SetColumnHeadersHeightSizeMode(grid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
			AddGridColumns(GetGridColumns(grid), new DataGridViewColumn[] { nameColumn, valueColumn });
			SetRowHeadersVisible(grid, false);
			SetLocation(grid, new Point(6, 56));
			SetSize(grid, new Size(420, 180));
			SetAnchor(grid, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			SetControlName(grid, "sharedControl");

			this.wholeValueRadio = Radio("wholeValueRadio", 6, 6, true);
			this.textRadio = Radio("textRadio", 6, 28, false);
			this.replaceInValuesBox = Option("replaceInValuesBox", 150, 6, this.replaceInValues);
			this.replaceInNamesBox = Option("replaceInNamesBox", 150, 28, this.replaceInNames);
			this.allowMarkedValuesBox = Option("allowMarkedValuesBox", 300, 6, this.allowMarkedValues);
			this.addRadio = Radio("addRadio", 6, 6, true);
			this.deleteRadio = Radio("deleteRadio", 6, 28, false);
			this.overwriteExistingBox = Option("overwriteExistingBox", 150, 6, this.overwriteExisting);
			this.keepListedBox = Option("keepListedBox", 150, 28, this.keepListedProperties);
			this.keepUnlistedBox = Option("keepUnlistedBox", 300, 28, this.keepUnlistedProperties);
			this.activeConfigurationBox = Option("activeConfigurationBox", 8, 280, this.activeConfiguration);
			this.allConfigurationsBox = Option("allConfigurationsBox", 150, 280, this.allConfigurations);
			this.includeFilePropertiesBox = Option("includeFilePropertiesBox", 300, 280, this.includeFileProperties);

			object firstControls = GetControls(this.firstTabPage);
			foreach (object control in new object[] { this.wholeValueRadio, this.textRadio, this.replaceInValuesBox, this.replaceInNamesBox, this.allowMarkedValuesBox, grid })
			{
				AddControl(firstControls, control);
			}
			object secondControls = GetControls(this.secondTabPage);
			foreach (object control in new object[] { this.addRadio, this.deleteRadio, this.overwriteExistingBox, this.keepListedBox, this.keepUnlistedBox })
			{
				AddControl(secondControls, control);
			}
			SetControlName(this.firstTabPage, "firstTabPage");
			SetText(this.firstTabPage, "firstTabPage");
			SetControlName(this.secondTabPage, "secondTabPage");
			SetText(this.secondTabPage, "secondTabPage");
			AddControl(GetControls(this.mainTabControl), this.firstTabPage);
			AddControl(GetControls(this.mainTabControl), this.secondTabPage);
			SetLocation(this.mainTabControl, new Point(4, 4));
			SetSize(this.mainTabControl, new Size(440, 270));
			SetAnchor(this.mainTabControl, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			SetControlName(this.mainTabControl, "mainTabControl");
			SetSelectedTabIndex(this.mainTabControl, 0);
			AddTabSelectedHandler(this.mainTabControl, new EventHandler(this.MainTabControl_SelectedIndexChanged));

			this.runButton = new Button();
			SetControlName(this.runButton, "runButton");
			SetText(this.runButton, "runButton");
			SetLocation(this.runButton, new Point(364, 306));
			SetSize(this.runButton, new Size(75, 25));
			SetAnchor(this.runButton, AnchorStyles.Bottom | AnchorStyles.Right);
			SetUseVisualStyle(this.runButton, true);
			AddClickHandler(this.runButton, new EventHandler(this.RunButton_Click));
			this.statusLabel = new Label();
			SetControlName(this.statusLabel, "statusLabel");
			SetAutoSize(this.statusLabel, true);
			SetLocation(this.statusLabel, new Point(8, 310));
			SetAnchor(this.statusLabel, AnchorStyles.Bottom | AnchorStyles.Left);

			SetAutoScaleDimensions(form, new SizeF(6F, 13F));
			SetAutoScaleMode(form, AutoScaleMode.Font);
			SetClientSize(form, new Size(448, 338));
			object controls = GetFormControls(form);
			foreach (object control in new object[] { this.mainTabControl, this.activeConfigurationBox, this.allConfigurationsBox, this.includeFilePropertiesBox, this.statusLabel, this.runButton })
			{
				AddControl(controls, control);
			}
			SetControlNameAlt(form, "PropertyEditorForm");
			SetShowIcon(form, false);
			SetStartPosition(form, FormStartPosition.CenterScreen);
			ResumeControlLayout(form, false);
			PerformControlLayout(form);
		}

		private void InitializeTexts()
		{
			SetText(this, this.BuildCaption());
		}

		private CheckBox Option(string name, int x, int y, bool value)
		{
			CheckBox box = new CheckBox();
			SetControlName(box, name);
			SetText(box, name);
			SetAutoSize(box, true);
			SetLocation(box, new Point(x, y));
			SetChecked(box, value);
			AddCheckedChangedHandler(box, new EventHandler(this.Option_CheckedChanged));
			return box;
		}

		private RadioButton Radio(string name, int x, int y, bool value)
		{
			RadioButton radio = new RadioButton();
			SetControlName(radio, name);
			SetText(radio, name);
			SetAutoSize(radio, true);
			SetLocation(radio, new Point(x, y));
			SetRadioChecked(radio, value);
			SetRadioTabStop(radio, true);
			return radio;
		}

		/// <summary>Keeps each option field the passes read in step with its box.</summary>
		private void Option_CheckedChanged(object sender, EventArgs e)
		{
			this.activeConfiguration = IsCheckBoxChecked(this.activeConfigurationBox);
			this.allConfigurations = IsCheckBoxChecked(this.allConfigurationsBox);
			this.includeFileProperties = IsCheckBoxChecked(this.includeFilePropertiesBox);
			this.replaceInValues = IsCheckBoxChecked(this.replaceInValuesBox);
			this.replaceInNames = IsCheckBoxChecked(this.replaceInNamesBox);
			this.allowMarkedValues = IsCheckBoxChecked(this.allowMarkedValuesBox);
			this.overwriteExisting = IsCheckBoxChecked(this.overwriteExistingBox);
			this.keepListedProperties = IsCheckBoxChecked(this.keepListedBox);
			this.keepUnlistedProperties = IsCheckBoxChecked(this.keepUnlistedBox);
		}

		/// <summary>
		/// Runs the pass of the open page on the active document, for each configuration in scope, with the grid's rows
		/// (name -> value) as the replacement table or the properties to add/delete; saves the document and shows how
		/// many properties were written or deleted. With no active document nothing runs.
		/// </summary>
		private void RunButton_Click(object sender, EventArgs e)
		{
			ModelDoc2 doc = ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveDocument();
			if (doc == null)
			{
				return;
			}
			this.replacements = new Dictionary<string, string>();
			this.LoadReplacements((DataGridView)this.sharedControl);
			List<Settings.SettingEntry> entries = new List<Settings.SettingEntry>();
			foreach (KeyValuePair<string, string> pair in this.replacements)
			{
				Settings.SettingEntry entry = new Settings.SettingEntry(new App.Config2.ConfigHolder(pair.Key));
				entry.ProtectedValue = pair.Value;
				entries.Add(entry);
			}
			int count = 0;
			bool replacePage = GetSelectedTab(this.mainTabControl) == this.firstTabPage;
			foreach (string configuration in this.CollectConfigurationNames(doc, doc.GetType()))
			{
				if (replacePage && IsRadioChecked(this.wholeValueRadio))
				{
					this.ReplaceMatchingValues(doc, configuration, ref count);
				}
				else if (replacePage)
				{
					this.ReplaceTextInProperties(doc, configuration, ref count);
				}
				else if (IsRadioChecked(this.addRadio))
				{
					this.AddProperties(doc, configuration, ref count, entries);
				}
				else
				{
					this.DeleteProperties(doc, configuration, ref count);
				}
			}
			SaveDocument(doc);
			SetText(this.statusLabel, count.ToString());
		}
	}
}
