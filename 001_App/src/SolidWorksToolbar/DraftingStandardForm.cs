/*
 * Hosts a WinForms dialog that collects drafting-standard choices and applies them to a SolidWorks
 * model document. The constructor loads localized strings and builds the controls. It then hands
 * the control array from GetStoredControls to the settings helper, and StoreStateHandler later
 * hands the same array back under the same key. ApplyDraftingStandard takes a ModelDoc2 from its
 * caller and reads the checkboxes, combo box, radio buttons and path text box. It then makes up to
 * three independent calls on the model's extension, logging any failure instead of throwing. The
 * long run of static one-line wrappers casts object arguments to concrete WinForms, SolidWorks or
 * System types and forwards a single call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SolidWorksToolbar
{
	internal partial class DraftingStandardForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The typed CheckBox, ComboBox, RadioButton and TextBox fields are the controls read by
		/// ApplyDraftingStandard and listed by GetStoredControls. The resourceText fields hold
		/// strings fetched once in the constructor.
		/// </summary>
		private object resourceText1; private object resourceText2; private Boolean isLoading; private object resourceText3; private object resourceText4; private object resourceText5; private object resourceText6; private object resourceText7; private object resourceText8; private object resourceText9; private object resourceText10; private object resourceText11; private object resourceText12; private object resourceText13; private object resourceText14; private object resourceText15; private object resourceText16; private System.ComponentModel.IContainer components; private System.Windows.Forms.ComboBox standardComboBox; private object extraControl1; private System.Windows.Forms.CheckBox applyStandardCheckBox; private object extraControl2; private object extraControl3; private object extraControl4; private System.Windows.Forms.CheckBox applyOptionCheckBox; private System.Windows.Forms.RadioButton option2RadioButton; private System.Windows.Forms.RadioButton option1RadioButton; private System.Windows.Forms.RadioButton option5RadioButton; private System.Windows.Forms.RadioButton option3RadioButton; private System.Windows.Forms.RadioButton option4RadioButton; private object extraControl5; private System.Windows.Forms.CheckBox loadFileCheckBox; private System.Windows.Forms.TextBox standardFileTextBox; private object extraControl6;

		internal DraftingStandardForm()
			: base()
		{
			// By the time this runs, the static constructor has already called
			// InitializeLibraries, because the runtime runs a static constructor before the first
			// instance is created.
			InitializeAddIn();
			// Each id goes through ResourceProvider.ResourceLoader.GetString, and the result is
			// kept as a plain object.
			resourceText1 = GetResourceString(92980);
			resourceText2 = GetResourceString(93160);
			resourceText3 = GetResourceString(211288);
			resourceText4 = GetResourceString(211404);
			resourceText5 = GetResourceString(211496);
			resourceText6 = GetResourceString(69022);
			resourceText7 = GetResourceString(209162);
			resourceText8 = GetResourceString(209254);
			resourceText9 = GetResourceString(209346);
			resourceText10 = GetResourceString(209438);
			resourceText11 = GetResourceString(209686);
			resourceText12 = GetResourceString(113110);
			resourceText13 = GetResourceString(17366);
			resourceText14 = GetResourceString(75288);
			resourceText15 = GetResourceString(211628);
			resourceText16 = GetResourceString(52988);
			PrepareForm(this);
			// The control fields are assigned only inside InitializeComponent, so the call below
			// must come after it. Run any earlier, GetStoredControls would fill its array with
			// nulls.
			InitializeComponent();
			// isLoading is true only while the call below runs.
			isLoading = true;
			// Passes the control array and the key string from resource 211784 to
			// AppSettings.VN91WZc4Mun. StoreStateHandler uses the same key and the same array
			// layout with SaveControlStates.
			CompareValues(GetStoredControls(), GetResourceString(211784));
			isLoading = false;
		}

		/// <summary>
		/// Sends the current controls to AppSettings.SaveControlStates under the key the
		/// constructor used, so GetStoredControls is the one place that fixes which controls both
		/// calls see and in what order.
		/// </summary>
		private void StoreStateHandler(object sender, EventArgs e)
		{ResetControlState(GetStoredControls(), GetResourceString(211784));}

		private void CloseHandler(object sender, EventArgs e)
		{Close();}

		/// <summary>
		/// Builds a new ten-element array on every call. Index order is checkboxes 0–2, combo 3,
		/// the five radio buttons 4–8, then the path box at 9. Both the constructor and
		/// StoreStateHandler receive exactly this order, so adding a control means enlarging the
		/// array as well as assigning its slot.
		/// </summary>
		private System.Windows.Forms.Control[] GetStoredControls()
		{System.Windows.Forms.Control[] controls = new System.Windows.Forms.Control[10]; controls[0] = applyStandardCheckBox; controls[1] = loadFileCheckBox; controls[2] = applyOptionCheckBox; controls[3] = standardComboBox; controls[4] = option1RadioButton; controls[5] = option4RadioButton; controls[6] = option3RadioButton; controls[7] = option2RadioButton; controls[8] = option5RadioButton; controls[9] = standardFileTextBox; return controls;}

		private void EmptyHandler(object sender, EventArgs e)
		{}

		/// <summary>
		/// Works through three independent blocks, each gated by its own checkbox. Each API call
		/// sits in its own try, so a failure in one block is logged and the later blocks still run.
		/// Nothing is returned, and the caller learns of failures only through LogError.
		/// </summary>
		internal void ApplyDraftingStandard(SolidWorks.Interop.sldworks.ModelDoc2 model)
		{
			String standardName; Int32 standard; Int32 option;
			// The combo text is compared against seven resource strings. Each match maps to an
			// integer from 1 to 7, and -1 means no match.
			if (applyStandardCheckBox.Checked)
			{
				// Example: if the combo text equals GetResourceString(211820), standard becomes 2
				// and the call below is SetUserPreferenceInteger(13, 0, 2). AreEqual is an exact,
				// case-sensitive comparison, so text typed with different casing stays -1.
				standardName = standardComboBox.Text; standard = -1;
				if (AreEqual(standardName, GetResourceString(211812)))
				{standard = 7;}
				else if (AreEqual(standardName, GetResourceString(211820)))
				{standard = 2;}
				else if (AreEqual(standardName, GetResourceString(211830)))
				{standard = 1;}
				else if (AreEqual(standardName, GetResourceString(211842)))
				{standard = 3;}
				else if (AreEqual(standardName, GetResourceString(211852)))
				{standard = 4;}
				else if (AreEqual(standardName, GetResourceString(211862)))
				{standard = 5;}
				else if (AreEqual(standardName, GetResourceString(211872)))
				{standard = 6;}
				// An unmatched or empty combo text leaves standard at -1, and the preference is
				// then not touched at all.
				if (standard != -1)
				{
					try
					{model.Extension.SetUserPreferenceInteger(13, 0, standard);} catch (Exception ex)
					{LogError(GetResourceString(211884) + ex.Message);}
				}
			}
			if (loadFileCheckBox.Checked)
			{
				try
				{
					// File.Exists returns false for an empty, invalid or missing path, so such a
					// path is skipped without any log entry. Only exceptions thrown by
					// LoadDraftingStandard reach the catch.
					if (FileExists(standardFileTextBox.Text))
					{model.Extension.LoadDraftingStandard(standardFileTextBox.Text);}
				} catch (Exception ex)
				{LogError(GetResourceString(211908) + ex.Message);}
			}
			if (applyOptionCheckBox.Checked)
			{
				option = -1;
				// Radio buttons are tested in the order 2, 1, 5, 3, 4, and the first checked one
				// wins.
				if (option2RadioButton.Checked) {option = 2;}
				else if (option1RadioButton.Checked) {option = 1;}
				else if (option5RadioButton.Checked) {option = 5;}
				else if (option3RadioButton.Checked) {option = 3;}
				else if (option4RadioButton.Checked) {option = 4;}
				// With no radio button checked, option stays -1 and preference 263 is left
				// unchanged.
				if (option != -1)
				{
					try
					{model.Extension.SetUserPreferenceInteger(263, 0, option);} catch (Exception ex)
					{LogError(GetResourceString(211932) + ex.Message);}
				}
			}
		}

		/// <summary>
		/// The designer container is released only on an explicit dispose (disposing true).
		/// base.Dispose runs in both cases so the form's own handle and child controls are cleaned
		/// up.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				if (components != null)
				{components.Dispose();}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Runs once per app domain, before the first instance or static member is used, so
		/// Bootstrap2.StaticInitializer.Initialize precedes every other call in this class.
		/// </summary>
		static DraftingStandardForm()
		{InitializeLibraries();}

		internal static void InitializeAddIn()
		{
			Startup3.StartupHelper.wyRleUtzVsyjD();
		}

		/// <summary>
		/// Each wrapper below casts its object arguments to the concrete type it needs and makes
		/// one call. A wrong type throws InvalidCastException at the cast rather than inside the
		/// forwarded member.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int c) {return ResourceProvider.ResourceLoader.GetString(c);}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareValues(object c, object d) {return Interop2.AppSettings.VN91WZc4Mun(c, d);}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ResetControlState(object c, object d) {return Interop2.AppSettings.SaveControlStates(c, d);}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object c) {((System.Windows.Forms.Form)c).Close();}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiselect(object c, bool d) {((System.Windows.Forms.OpenFileDialog)c).Multiselect = (bool)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogTitle(object c, object d) {((System.Windows.Forms.FileDialog)c).Title = (string)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogFilter(object c, object d) {((System.Windows.Forms.FileDialog)c).Filter = (string)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettings() {return swtoolbar.Properties.Settings.Default;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLastSelectedPath(object c) {return ((swtoolbar.Properties.Settings)c).KY_LastSelPath;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetInitialDirectory(object c, object d) {((System.Windows.Forms.FileDialog)c).InitialDirectory = (string)d;}
		/// <summary>
		/// Blocks until the user closes the dialog. The result distinguishes OK from Cancel, and
		/// FileName is meaningful only after OK.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.DialogResult ShowFileDialog(object c) {return ((System.Windows.Forms.CommonDialog)c).ShowDialog();}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedFileName(object c) {return ((System.Windows.Forms.FileDialog)c).FileName;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object c, object d) {((System.Windows.Forms.Control)c).Text = (string)d;}
		/// <summary>
		/// Returns -1 when the character is absent. Example: "C:\dir\a.std" with '\' gives 6.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindLastIndex(object c, char d) {return ((string)c).LastIndexOf(d);}
		/// <summary>
		/// Keeps only the characters before the index. With the example above, Remove(6) yields
		/// "C:\dir". An index of -1 from FindLastIndex makes Remove throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimFromIndex(object c, int d) {return ((string)c).Remove((int)d);}
		/// <summary>
		/// Writes to Interop2.AppSettings.KY_LastSelPath, whereas GetLastSelectedPath reads the
		/// property of the same name from swtoolbar.Properties.Settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLastSelectedPath(object c) {Interop2.AppSettings.KY_LastSelPath = (object)c;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object c) {return ((System.Windows.Forms.CheckBox)c).Checked;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object c) {return ((System.Windows.Forms.Control)c).Text;}
		/// <summary>
		/// Uses string ==, which compares ordinally and case-sensitively. Two nulls compare equal,
		/// and null against any string is false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreEqual(object c, object d) {return (bool)(((string)c == (string)d));}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExtension(object c) {return ((SolidWorks.Interop.sldworks.IModelDoc2)c).Extension;}
		/// <summary>
		/// Forwards SolidWorks' own boolean result. ApplyDraftingStandard calls the extension
		/// directly and ignores that value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetUserPreference(object c, int d, int e, int o) {return ((SolidWorks.Interop.sldworks.IModelDocExtension)c).SetUserPreferenceInteger((int)d, (int)e, (int)o);}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object c) {return ((System.Exception)c).Message;}
		/// <summary>
		/// C# string concatenation treats null as empty, so a null prefix plus "x" gives "x" and
		/// never throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d) {return (string)((string)c + (string)d);}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogError(object c) {Listing.ObjectReleaser.wTmbKpeSNLL(c);}
		/// <summary>
		/// File.Exists never throws. It returns false for null, empty, malformed or inaccessible
		/// paths as well as missing files.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c) {return (bool)(System.IO.File.Exists((string)c));}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool LoadStandard(object c, object d) {return ((SolidWorks.Interop.sldworks.IModelDocExtension)c).LoadDraftingStandard((string)d);}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioChecked(object c) {return ((System.Windows.Forms.RadioButton)c).Checked;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object c) {((System.IDisposable)c).Dispose();}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object c) {((System.Windows.Forms.Control)c).SuspendLayout();}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendPanelLayout(object c) {((System.Windows.Forms.Control)c).SuspendLayout();}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object c, bool d) {((System.Windows.Forms.ListControl)c).FormattingEnabled = (bool)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItems(object c) {return ((System.Windows.Forms.ComboBox)c).Items;}
		/// <summary>
		/// AddRange needs an object array, so a single item or a different collection type fails at
		/// the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddComboItems(object c, object d) {((System.Windows.Forms.ComboBox.ObjectCollection)c).AddRange((object[])d);}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object c, System.Drawing.Point d) {((System.Windows.Forms.Control)c).Location = (System.Drawing.Point)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object d) {((System.Windows.Forms.Control)c).Name = (string)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object c, System.Drawing.Size d) {((System.Windows.Forms.Control)c).Size = (System.Drawing.Size)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object c, int d) {((System.Windows.Forms.Control)c).TabIndex = (int)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object c) {return ((System.Windows.Forms.Control)c).Controls;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddChildControl(object c, object d) {((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGroupBoxTabStop(object c, bool d) {((System.Windows.Forms.GroupBox)c).TabStop = (bool)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object c, bool d) {((System.Windows.Forms.Control)c).AutoSize = (bool)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisualStyleBackColor(object c, bool d) {((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = (bool)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object c, System.Windows.Forms.AnchorStyles d) {((System.Windows.Forms.Control)c).Anchor = (System.Windows.Forms.AnchorStyles)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object c, System.Drawing.Color d) {((System.Windows.Forms.Control)c).BackColor = (System.Drawing.Color)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object c, System.Windows.Forms.FlatStyle d) {((System.Windows.Forms.ButtonBase)c).FlatStyle = (System.Windows.Forms.FlatStyle)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object c, object d) {((System.Windows.Forms.Control)c).Click += (System.EventHandler)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked(object c, bool d) {((System.Windows.Forms.RadioButton)c).Checked = (bool)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioTabStop(object c, bool d) {((System.Windows.Forms.RadioButton)c).TabStop = (bool)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowDrop(object c, bool d) {((System.Windows.Forms.Control)c).AllowDrop = (bool)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object c, System.Windows.Forms.BorderStyle d) {((System.Windows.Forms.TextBoxBase)c).BorderStyle = (System.Windows.Forms.BorderStyle)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object c, object d) {((System.Windows.Forms.Control)c).Tag = d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object c, object d) {((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTabStop(object c, bool d) {((System.Windows.Forms.Label)c).TabStop = (bool)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkClickedHandler(object c, object d) {((System.Windows.Forms.LinkLabel)c).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler)d;}
		/// <summary>
		/// AutoScaleDimensions is interpreted together with AutoScaleMode; the pair decides how the
		/// form rescales on a different DPI or font.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d) {((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = (System.Drawing.SizeF)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d) {((System.Windows.Forms.ContainerControl)c).AutoScaleMode = (System.Windows.Forms.AutoScaleMode)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object c, System.Drawing.Size d) {((System.Windows.Forms.Form)c).ClientSize = (System.Drawing.Size)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object c) {return ((System.Windows.Forms.Control)c).Controls;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object c, bool d) {((System.Windows.Forms.Form)c).MaximizeBox = (bool)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlIdentifier(object c, object d) {((System.Windows.Forms.Control)c).Name = (string)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object c, bool d) {((System.Windows.Forms.Form)c).ShowIcon = (bool)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition d) {((System.Windows.Forms.Form)c).StartPosition = (System.Windows.Forms.FormStartPosition)d;}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object c, object d) {((System.Windows.Forms.Form)c).Load += (System.EventHandler)d;}
		/// <summary>
		/// The flag chooses whether pending layout is performed immediately. Passing false defers
		/// it to a later PerformLayout, such as PerformControlLayout below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object c, bool d) {((System.Windows.Forms.Control)c).ResumeLayout((bool)d);}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object c) {((System.Windows.Forms.Control)c).PerformLayout();}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumePanelLayout(object c, bool d) {((System.Windows.Forms.Control)c).ResumeLayout((bool)d);}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeLibraries() {Bootstrap2.StaticInitializer.Initialize();}
	}
}
