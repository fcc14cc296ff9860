/*
 * A Windows Forms dialog collects three drafting choices for a SolidWorks model, and a check box
 * enables each one: a standard picked from a combo box, a standard file path, and a unit option
 * chosen with radio buttons. The constructor passes the ten setting controls and a shared key to
 * SettingsManager.IndexOfKey, with isLoading set to true only during that call. The save handler
 * passes the same controls and key to MatchesControlText. ApplyDraftingPreferences later reads the
 * controls and writes the chosen values into a model's extension. Most of the other members are
 * static one-line wrappers that cast an object argument to one control or framework type and then
 * read or set a single member.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace DraftingStandard
{
	internal partial class DraftingStandardForm : Form
	{
		/// <summary>
		/// Preference identifier passed to SetUserPreferenceInteger when the standard check box is
		/// ticked and the combo text matches a known entry.
		/// </summary>
		private const int DimensionStandardPreference = 13;

		/// <summary>
		/// Preference identifier passed to SetUserPreferenceInteger when the unit check box is
		/// ticked and a radio button is selected.
		/// </summary>
		private const int UnitSystemPreference = 263;

		/// <summary>
		/// Each of these text fields is assigned from the string table before InitializeComponent
		/// is called.
		/// </summary>
		private object resourceText1;
		private object resourceText2;
		private object resourceText3;
		private object resourceText4;
		private object resourceText5;
		private object resourceText6;
		private object resourceText7;
		private object resourceText8;
		private object resourceText9;
		private object resourceText10;
		private object resourceText11;
		private object resourceText12;
		private object resourceText13;
		private object resourceText14;
		/// <summary>
		/// Disposed through DisposeObject only when it is non-null and Dispose is called with
		/// disposing set to true.
		/// </summary>
		private object components;
		private object standardComboBox;
		private object uiElement1;
		private object standardCheckBox;
		private object uiElement2;
		private object uiElement3;
		private object uiElement4;
		private object unitSystemCheckBox;
		private object unitOption2RadioButton;
		private object unitOption1RadioButton;
		private object unitOption5RadioButton;
		private object unitOption3RadioButton;
		private object unitOption4RadioButton;
		private object uiElement5;
		private object loadStandardFileCheckBox;
		private object standardFileTextBox;
		private object uiElement6;
		private object resourceText15;
		private object resourceText16;

		/// <summary>
		/// Set to true only for the duration of the CompareValues call in the constructor.
		/// </summary>
		private bool isLoading;

		protected override void Dispose(bool disposing)
		{
			// When disposing is false, the components are left alone, but the base class is still
			// disposed.
			if (disposing && components != null)
				DisposeObject(components);
			base.Dispose(disposing);
		}

		internal DraftingStandardForm()
		{
			// The static constructor has already called InitializeStatics before this line runs,
			// so the string table lookups happen after EnsureInitialized.
			resourceText1 = LookupString(67722);
			resourceText2 = LookupString(67838);
			resourceText3 = LookupString(67930);
			resourceText4 = LookupString(23452);
			resourceText5 = LookupString(68062);
			resourceText6 = LookupString(68154);
			resourceText7 = LookupString(68246);
			resourceText8 = LookupString(68338);
			resourceText9 = LookupString(68430);
			resourceText10 = LookupString(4018);
			resourceText11 = LookupString(14138);
			resourceText12 = LookupString(13334);
			resourceText13 = LookupString(68498);
			resourceText14 = LookupString(68654);
			resourceText15 = LookupString(68682);
			resourceText16 = LookupString(68862);
			InitializeComponent();
			isLoading = true;
			// The controls must exist before this call, so it runs after InitializeComponent. It
			// uses the same key as SaveSettings_Click, which pairs the two calls.
			CompareValues(GetSettingControls(), LookupString(68954));
			isLoading = false;
		}

		private void SaveSettings_Click(object sender, EventArgs e)
		{
			// Builds a fresh array with the same layout and the same key as the constructor call.
			MatchesValue(GetSettingControls(), LookupString(68954));
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			CloseForm(this);
		}

		private Control[] GetSettingControls()
		{
			// The positions are fixed: check boxes at 0–2, the combo at 3, radio buttons at 4–8
			// and the text box at 9. Both persistence calls receive this layout, so reordering or
			// adding entries changes what each of them sees at every index.
			Control[] controls = new Control[10];
			controls[0] = (Control)standardCheckBox;
			controls[1] = (Control)loadStandardFileCheckBox;
			controls[2] = (Control)unitSystemCheckBox;
			controls[3] = (Control)standardComboBox;
			controls[4] = (Control)unitOption1RadioButton;
			controls[5] = (Control)unitOption4RadioButton;
			controls[6] = (Control)unitOption3RadioButton;
			controls[7] = (Control)unitOption2RadioButton;
			controls[8] = (Control)unitOption5RadioButton;
			controls[9] = (Control)standardFileTextBox;
			return controls;
		}

		private void DraftingStandardForm_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The three sections are independent and run in order. Each has its own try/catch, so a
		/// failure in one is logged and the later sections still run.
		/// </summary>
		internal void ApplyDraftingPreferences(ModelDoc2 model)
		{
			if (IsChecked(standardCheckBox))
			{
				// The combo text is compared against string table entries with ordinal,
				// case-sensitive equality, and the first match wins. For example, text equal to
				// entry 67396 gives the value 1, which leads to SetUserPreferenceInteger(13, 0,
				// 1).
				string standard = (string)GetText(standardComboBox);
				int standardValue = -1;
				if (EqualsText(standard, LookupString(67378)))
					standardValue = 7;
				else if (EqualsText(standard, LookupString(67386)))
					standardValue = 2;
				else if (EqualsText(standard, LookupString(67396)))
					standardValue = 1;
				else if (EqualsText(standard, LookupString(67408)))
					standardValue = 3;
				else if (EqualsText(standard, LookupString(67418)))
					standardValue = 4;
				else if (EqualsText(standard, LookupString(67428)))
					standardValue = 5;
				else if (EqualsText(standard, LookupString(67438)))
					standardValue = 6;

				// If the text matched no entry, standardValue stays -1 and the model is not
				// changed.
				if (standardValue != -1)
				{
					try
					{
						model.Extension.SetUserPreferenceInteger(DimensionStandardPreference, 0, standardValue);
					}
					catch (Exception ex)
					{
						LogError(ConcatStrings(LookupString(68982), GetExceptionMessage(ex)));
					}
				}
			}

			if (IsChecked(loadStandardFileCheckBox))
			{
				try
				{
					// If the path is empty or the file does not exist, loading is skipped without
					// any log entry.
					if (FileExists(GetText(standardFileTextBox)))
					{
						model.Extension.LoadDraftingStandard((string)GetText(standardFileTextBox));
					}
				}
				catch (Exception ex)
				{
					LogError(ConcatStrings(LookupString(69006), GetExceptionMessage(ex)));
				}
			}

			if (IsChecked(unitSystemCheckBox))
			{
				int unitSystem = -1;
				// The buttons are tested in the order 2, 1, 5, 3, 4, and the first checked button
				// decides the value. If none is checked, unitSystem stays -1 and nothing is
				// written.
				if (IsRadioChecked(unitOption2RadioButton))
					unitSystem = 2;
				else if (IsRadioChecked(unitOption1RadioButton))
					unitSystem = 1;
				else if (IsRadioChecked(unitOption5RadioButton))
					unitSystem = 5;
				else if (IsRadioChecked(unitOption3RadioButton))
					unitSystem = 3;
				else if (IsRadioChecked(unitOption4RadioButton))
					unitSystem = 4;

				if (unitSystem != -1)
				{
					try
					{
						model.Extension.SetUserPreferenceInteger(UnitSystemPreference, 0, unitSystem);
					}
					catch (Exception ex)
					{
						LogError(ConcatStrings(LookupString(69030), GetExceptionMessage(ex)));
					}
				}
			}
		}

		/// <summary>
		/// Runs once, before the first instance is created or any static member is used, so the
		/// embedded resources are ready before LookupString is called.
		/// </summary>
		static DraftingStandardForm()
		{
			InitializeStatics();
		}

		/// <summary>
		/// Throws InvalidCastException if the target does not implement IDisposable.
		/// </summary>
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SuspendLayoutCore(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SetFormattingEnabled(object control, bool value)
		{
			((ListControl)control).FormattingEnabled = value;
		}

		internal static object GetItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		/// <summary>
		/// Every text in this form, including the comparison strings and the settings key, comes
		/// through this lookup.
		/// </summary>
		internal static object LookupString(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		/// <summary>
		/// The values must be an actual object array, or the cast throws.
		/// </summary>
		internal static void AddItems(object items, object values)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])values);
		}

		internal static void SetLocation(object control, System.Drawing.Point value)
		{
			((Control)control).Location = value;
		}

		internal static void SetControlName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		internal static void SetSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		internal static void SetText(object control, object value)
		{
			((Control)control).Text = (string)value;
		}

		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddControl(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		internal static void SetGroupTabStop(object groupBox, bool value)
		{
			((GroupBox)groupBox).TabStop = value;
		}

		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static void SetAnchor(object control, AnchorStyles value)
		{
			((Control)control).Anchor = value;
		}

		internal static void SetBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}

		internal static void SetFlatStyle(object button, FlatStyle value)
		{
			((ButtonBase)button).FlatStyle = value;
		}

		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static void SetChecked(object radioButton, bool value)
		{
			((RadioButton)radioButton).Checked = value;
		}

		internal static void SetRadioTabStop(object radioButton, bool value)
		{
			((RadioButton)radioButton).TabStop = value;
		}

		internal static void SetAllowDrop(object control, bool value)
		{
			((Control)control).AllowDrop = value;
		}

		internal static void SetBorderStyle(object textBox, BorderStyle value)
		{
			((TextBoxBase)textBox).BorderStyle = value;
		}

		internal static void SetTag(object control, object value)
		{
			((Control)control).Tag = value;
		}

		internal static void SetFont(object control, object value)
		{
			((Control)control).Font = (System.Drawing.Font)value;
		}

		internal static void SetLinkTabStop(object linkLabel, bool value)
		{
			((LinkLabel)linkLabel).TabStop = value;
		}

		internal static void AddLinkClickedHandler(object linkLabel, object handler)
		{
			((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		internal static void SetAutoScaleDimensions(object control, System.Drawing.SizeF value)
		{
			((ContainerControl)control).AutoScaleDimensions = value;
		}

		internal static void SetAutoScaleMode(object control, AutoScaleMode value)
		{
			((ContainerControl)control).AutoScaleMode = value;
		}

		internal static void SetClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		internal static object GetControlCollection(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void SetMaximizeBox(object form, bool value)
		{
			((Form)form).MaximizeBox = value;
		}

		internal static void SetFormName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		internal static void SetStartPosition(object form, System.Windows.Forms.FormStartPosition value)
		{
			((Form)form).StartPosition = value;
		}

		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		internal static void ResumeLayoutCore2(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Despite its name, this helper only forwards to IndexOfKey and returns its integer
		/// result, which the constructor ignores.
		/// </summary>
		internal static int CompareValues(object controls, object key)
		{
			return SettingsPersistence.SettingsManager.IndexOfKey(controls, key);
		}

		/// <summary>
		/// Forwards to MatchesControlText; the save handler ignores the returned bool.
		/// </summary>
		internal static bool MatchesValue(object controls, object key)
		{
			return SettingsPersistence.SettingsManager.MatchesControlText(controls, key);
		}

		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		internal static void SetMultiselect(object dialog, bool value)
		{
			((OpenFileDialog)dialog).Multiselect = value;
		}

		internal static void SetDialogTitle(object dialog, object value)
		{
			((FileDialog)dialog).Title = (string)value;
		}

		internal static void SetDialogFilter(object dialog, object value)
		{
			((FileDialog)dialog).Filter = (string)value;
		}

		internal static object GetSettingsDefault()
		{
			return swtoolbar.Properties.Settings.Default;
		}

		internal static object GetLastSelectedPath(object settings)
		{
			return ((swtoolbar.Properties.Settings)settings).KY_LastSelPath;
		}

		internal static void SetInitialDirectory(object dialog, object value)
		{
			((FileDialog)dialog).InitialDirectory = (string)value;
		}

		/// <summary>
		/// Blocks until the user closes the dialog, then returns how it was closed.
		/// </summary>
		internal static DialogResult ShowDialogResult(object dialog)
		{
			return ((CommonDialog)dialog).ShowDialog();
		}

		internal static object GetFileName(object dialog)
		{
			return ((FileDialog)dialog).FileName;
		}

		/// <summary>
		/// Returns -1 when the character is absent. For example, with "C:\a\b.txt" and '\\', the
		/// result is 4.
		/// </summary>
		internal static int FindLastIndexOf(object text, char value)
		{
			return ((string)text).LastIndexOf(value);
		}

		/// <summary>
		/// Keeps the characters before startIndex, so "C:\a\b.txt" with 4 gives "C:\a". A
		/// startIndex of -1 throws ArgumentOutOfRangeException.
		/// </summary>
		internal static object RemoveFromIndex(object text, int startIndex)
		{
			return ((string)text).Remove(startIndex);
		}

		internal static bool IsChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		internal static object GetText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// String == compares values ordinally, so two null values count as equal and a null never
		/// equals a non-null string.
		/// </summary>
		internal static bool EqualsText(object left, object right)
		{
			return (string)left == (string)right;
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		internal static object ConcatStrings(object first, object second)
		{
			// string.Concat treats a null part as empty, so a null message still produces the
			// prefix text.
			return string.Concat((string)first, (string)second);
		}

		internal static void LogError(object message)
		{
			DiagnosticsLogging.DiagnosticLogger.Log(message);
		}

		internal static bool FileExists(object path)
		{
			// Returns false for a null, empty or invalid path instead of throwing.
			return System.IO.File.Exists((string)path);
		}

		internal static bool IsRadioChecked(object radioButton)
		{
			return ((RadioButton)radioButton).Checked;
		}

		internal static void InitializeStatics()
		{
			// Called only from the static constructor.
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
