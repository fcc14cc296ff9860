using System;
using System.Drawing;
using System.Windows.Forms;

namespace DraftingStandard
{
	// Layout of the form, written from the fields and helpers of DraftingStandardForm.cs (the designer part was missing).
	internal partial class DraftingStandardForm
	{
		private void InitializeComponent()
		{
			standardComboBox = new ComboBox();
			uiElement1 = new GroupBox();
			standardCheckBox = new CheckBox();
			uiElement2 = new Button();
			uiElement3 = new Button();
			uiElement4 = new GroupBox();
			unitSystemCheckBox = new CheckBox();
			unitOption1RadioButton = new RadioButton();
			unitOption2RadioButton = new RadioButton();
			unitOption3RadioButton = new RadioButton();
			unitOption4RadioButton = new RadioButton();
			unitOption5RadioButton = new RadioButton();
			uiElement5 = new GroupBox();
			loadStandardFileCheckBox = new CheckBox();
			standardFileTextBox = new TextBox();
			uiElement6 = new Button();
			SuspendControlLayout(this);

			SetFormattingEnabled(standardComboBox, true);
			AddItems(GetItems(standardComboBox), new object[] { LookupString(67378), LookupString(67386), LookupString(67396),
				LookupString(67408), LookupString(67418), LookupString(67428), LookupString(67438) });
			SetBounds(standardComboBox, 10, 45, 240, 21, 1);
			SetBounds(standardCheckBox, 10, 20, 240, 20, 0);
			SetText(standardCheckBox, resourceText2);
			AddControl(GetControls(uiElement1), standardCheckBox);
			AddControl(GetControls(uiElement1), standardComboBox);
			SetBounds(uiElement1, 12, 12, 260, 75, 0);
			SetText(uiElement1, resourceText3);

			SetBounds(loadStandardFileCheckBox, 10, 20, 240, 20, 0);
			SetText(loadStandardFileCheckBox, resourceText5);
			SetAllowDrop(standardFileTextBox, true);
			SetBorderStyle(standardFileTextBox, BorderStyle.FixedSingle);
			SetBounds(standardFileTextBox, 10, 45, 210, 20, 1);
			SetBounds(uiElement6, 225, 44, 25, 22, 2);
			SetText(uiElement6, "...");
			AddClickHandler(uiElement6, new EventHandler(BrowseButton_Click));
			AddControl(GetControls(uiElement5), loadStandardFileCheckBox);
			AddControl(GetControls(uiElement5), standardFileTextBox);
			AddControl(GetControls(uiElement5), uiElement6);
			SetBounds(uiElement5, 12, 93, 260, 75, 1);
			SetText(uiElement5, resourceText4);

			SetBounds(unitSystemCheckBox, 10, 20, 240, 20, 0);
			SetText(unitSystemCheckBox, resourceText7);
			object[] radios = { unitOption1RadioButton, unitOption2RadioButton, unitOption3RadioButton, unitOption4RadioButton, unitOption5RadioButton };
			for (int i = 0; i < radios.Length; i++)
			{
				SetBounds(radios[i], 20, 45 + i * 22, 230, 20, i + 1);
				SetText(radios[i], i == 0 ? resourceText8 : i == 1 ? resourceText9 : i == 2 ? resourceText10 : i == 3 ? resourceText11 : resourceText12);
				SetRadioTabStop(radios[i], true);
				AddControl(GetControls(uiElement4), radios[i]);
			}
			SetChecked(unitOption1RadioButton, true);
			AddControl(GetControls(uiElement4), unitSystemCheckBox);
			SetBounds(uiElement4, 12, 174, 260, 160, 2);
			SetText(uiElement4, resourceText6);

			SetBounds(uiElement2, 116, 342, 75, 25, 3);
			SetText(uiElement2, resourceText13);
			SetUseVisualStyleBackColor(uiElement2, true);
			AddClickHandler(uiElement2, new EventHandler(SaveSettings_Click));
			SetBounds(uiElement3, 197, 342, 75, 25, 4);
			SetText(uiElement3, resourceText14);
			SetUseVisualStyleBackColor(uiElement3, true);
			AddClickHandler(uiElement3, new EventHandler(CloseButton_Click));

			SetAutoScaleDimensions(this, new SizeF(6F, 13F));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetClientSize(this, new Size(284, 379));
			AddControl(GetControlCollection(this), uiElement1);
			AddControl(GetControlCollection(this), uiElement5);
			AddControl(GetControlCollection(this), uiElement4);
			AddControl(GetControlCollection(this), uiElement2);
			AddControl(GetControlCollection(this), uiElement3);
			SetMaximizeBox(this, false);
			SetFormName(this, "DraftingStandardForm");
			SetShowIcon(this, false);
			SetStartPosition(this, FormStartPosition.CenterScreen);
			SetText(this, resourceText1);
			AddLoadHandler(this, new EventHandler(DraftingStandardForm_Load));
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}

		private static void SetBounds(object control, int x, int y, int width, int height, int tabIndex)
		{
			SetLocation(control, new Point(x, y));
			SetSize(control, new Size(width, height));
			SetTabIndex(control, tabIndex);
		}

		// Picks the standard file; the folder is remembered in the settings' last selected path.
		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				SetMultiselect(dialog, false);
				SetDialogTitle(dialog, resourceText15);
				SetDialogFilter(dialog, resourceText16);
				SetInitialDirectory(dialog, GetLastSelectedPath(GetSettingsDefault()));
				if (ShowDialogResult(dialog) != DialogResult.OK)
					return;
				object path = GetFileName(dialog);
				SetText(standardFileTextBox, path);
				int slash = FindLastIndexOf(path, '\\');
				if (slash >= 0)
					((swtoolbar.Properties.Settings)GetSettingsDefault()).KY_LastSelPath = (string)RemoveFromIndex(path, slash);
			}
		}
	}
}
