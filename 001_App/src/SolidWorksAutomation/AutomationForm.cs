/*
 * Builds a dialog that collects option values from text boxes, radio groups and a check box, and
 * drives a grid, a preview picture and SolidWorks model calls through helpers. The constructor
 * loads display text by numeric resource id into fields, creates a table processor, a grid helper
 * and a model report, and builds the controls. It then points the preview at an image in the
 * executable folder and limits options when the settings version is old. Event handlers keep
 * paired controls consistent, and a data table next to the executable loads lazily on first use.
 * Most members are static one-line wrappers that take object and cast to the concrete WinForms,
 * ADO.NET or SolidWorks type, so a wrong argument type throws InvalidCastException.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SolidWorksAutomation
{
	internal partial class AutomationForm : Form
	{
		/// <summary>
		/// Each textResource field holds the string the constructor looked up by numeric id. The
		/// field is typed object, so callers cast it back to string.
		/// </summary>
		object textResource01;
		object textResource02;
		object textResource03;
		object textResource04;
		object textResource05;
		object textResource06;
		object textResource07;
		object textResource08;
		object textResource09;
		object textResource10;
		object textResource11;
		object textResource12;
		object textResource13;
		object textResource14;
		object textResource15;
		object textResource16;
		object textResource17;
		object textResource18;
		object textResource19;
		object textResource20;
		object textResource21;
		object textResource22;
		object textResource23;
		object textResource24;
		object textResource25;
		object textResource26;
		object textResource27;
		object textResource28;
		object textResource29;
		object textResource30;
		object textResource31;
		object textResource32;
		object textResource33;
		object textResource34;
		object textResource35;
		object textResource36;
		object textResource37;
		object textResource38;
		object textResource39;
		object textResource40;
		object textResource41;
		object textResource42;
		object textResource43;
		object textResource44;
		object textResource45;
		object textResource46;
		object textResource47;
		object textResource48;
		object textResource49;
		object textResource50;
		object textResource51;
		object textResource52;
		object textResource53;
		object textResource54;
		object textResource55;
		object textResource56;
		/// <summary>
		/// Created once in the constructor. It is passed as the first argument to
		/// QueryDataTableValue, which casts it back to DataTableProcessor.
		/// </summary>
		object tableProcessor;
		/// <summary>
		/// Shared by the Invoke* grid wrappers, which each cast it back to GridHelper before
		/// calling it.
		/// </summary>
		object gridHelper;
		/// <summary>
		/// Passed to InvokeModelAction, which casts it to ModelReport and applies an equation to a
		/// model document.
		/// </summary>
		object modelReport;
		/// <summary>
		/// Stays null until dt0 is first read. dt0 is the only code here that assigns it, so once a
		/// table loads it is reused for the form's lifetime.
		/// </summary>
		object cachedDataTable;
		/// <summary>
		/// These doubles start at 0.0, the default for a double field, until something assigns
		/// them.
		/// </summary>
		double numericValue01;
		double numericValue02;
		double numericValue03;
		double numericValue04;
		double numericValue05;
		double numericValue06;
		double numericValue07;
		double numericValue08;
		double numericValue09;
		double numericValue10;
		double numericValue11;
		object textResource57;
		object textResource58;
		object textResource59;
		object textResource60;
		object textResource61;
		object textResource62;
		object textResource63;
		object textResource64;
		object textResource65;
		object textResource66;
		object textResource67;
		object textResource68;
		object textResource69;
		object textResource70;
		object textResource71;
		object textResource72;
		object textResource73;
		object textResource74;
		object textResource75;
		object textResource76;
		object textResource77;
		object textResource78;
		object textResource79;
		object textResource80;
		object textResource81;
		object textResource82;
		object textResource83;
		object textResource84;
		object textResource85;
		object textResource86;
		object textResource87;
		object textResource88;
		object textResource89;
		/// <summary>
		/// Disposed by Dispose only when it is non-null and disposal is explicit.
		/// </summary>
		object components;
		/// <summary>
		/// Controls typed as object are reached only through the static setters, which cast them to
		/// Control or a subclass.
		/// </summary>
		object control01;
		object control02;
		TextBox inputControl3;
		object control03;
		/// <summary>
		/// Disabled by ApplyVersionRestrictions when the settings version is below 2012.
		/// </summary>
		Button newerVersionControl;
		/// <summary>
		/// Its ImageLocation is set in the constructor and again whenever a style radio changes.
		/// </summary>
		PictureBox previewPicture;
		object control04;
		TextBox inputControl4;
		object control05;
		TextBox inputControl1;
		object control06;
		TextBox inputControl2;
		object control07;
		TextBox inputControl5;
		object control08;
		object control09;
		object control10;
		object control11;
		object control12;
		object control13;
		object control14;
		/// <summary>
		/// Internal, so other types in the assembly can read and fill this grid directly.
		/// </summary>
		internal DataGridView control15;
		object control16;
		object control17;
		object control18;
		/// <summary>
		/// Read-only exactly when readOnlyToggleCheckBox is unchecked, the opposite of
		/// firstValueTextBox.
		/// </summary>
		TextBox secondValueTextBox;
		TextBox inputControl8;
		object control19;
		object control20;
		object control21;
		/// <summary>
		/// Read-only exactly when readOnlyToggleCheckBox is checked.
		/// </summary>
		TextBox firstValueTextBox;
		object control22;
		TextBox inputControl6;
		object control23;
		object control24;
		object control25;
		object control26;
		object control27;
		object control28;
		object control29;
		object control30;
		object control31;
		object control32;
		object control33;
		object control34;
		object control35;
		object control36;
		object control37;
		object control38;
		object control39;
		object control40;
		object control41;
		object control42;
		object control43;
		object control44;
		object control45;
		object control46;
		object control47;
		object control48;
		object control49;
		object control50;
		object control51;
		object control52;
		object control53;
		object control54;
		object control55;
		object control56;
		object control57;
		object control58;
		object control59;
		object control60;
		object control61;
		object control62;
		object control63;
		object control64;
		object control65;
		object control66;
		object control67;
		object control68;
		object control69;
		object control70;
		object control71;
		object control72;
		object control73;
		TextBox inputControl7;
		CheckBox readOnlyToggleCheckBox;
		/// <summary>
		/// FirstGroupSelection reads this pair. On old settings versions only the second radio
		/// stays enabled and checked.
		/// </summary>
		RadioButton firstGroupRadio1;
		RadioButton firstGroupRadio2;
		/// <summary>
		/// SecondGroupSelection reads this pair the same way as the first group.
		/// </summary>
		RadioButton secondGroupRadio1;
		RadioButton secondGroupRadio2;
		/// <summary>
		/// Each style radio maps to its own preview image in OnStyleRadioCheckedChanged. On old
		/// versions only styleRadio3 is left enabled.
		/// </summary>
		RadioButton styleRadio1;
		RadioButton styleRadio2;
		RadioButton styleRadio3;
		object control74;
		object control75;
		object control76;
		object control77;
		object control78;
		object control79;
		object control80;
		object control81;
		object control82;
		object control83;
		/// <summary>
		/// Each mode radio enables the text box with the matching number, modeControl1 or
		/// modeControl2.
		/// </summary>
		RadioButton modeRadio2;
		RadioButton modeRadio1;
		TextBox modeControl1;
		TextBox modeControl2;
		TextBox initialFocusControl;
		TextBox inputControl9;
		/// <summary>
		/// Made visible only by ApplyVersionRestrictions, when the settings version is below 2012.
		/// </summary>
		Label legacyVersionNotice;
		object control84;

		/// <summary>
		/// The resource fields are filled before InitializeComponent runs. The image path and the
		/// version limits come after it, because previewPicture and the radios are not assigned
		/// before that call, and the setters would throw NullReferenceException on a null control.
		/// </summary>
		internal AutomationForm()
		{
			textResource01 = GetResourceValue(88944);
			textResource02 = GetResourceValue(89036);
			textResource03 = GetResourceValue(89064);
			textResource04 = GetResourceValue(89116);
			textResource05 = GetResourceValue(89168);
			textResource06 = GetResourceValue(89220);
			textResource07 = GetResourceValue(89272);
			textResource08 = GetResourceValue(89300);
			textResource09 = GetResourceValue(89352);
			textResource10 = GetResourceValue(89404);
			textResource11 = GetResourceValue(89432);
			textResource12 = GetResourceValue(89484);
			textResource13 = GetResourceValue(89536);
			textResource14 = GetResourceValue(89564);
			textResource15 = GetResourceValue(89616);
			textResource16 = GetResourceValue(89668);
			textResource17 = GetResourceValue(89720);
			textResource18 = GetResourceValue(89772);
			textResource19 = GetResourceValue(89800);
			textResource20 = GetResourceValue(89852);
			textResource21 = GetResourceValue(89880);
			textResource22 = GetResourceValue(89908);
			textResource23 = GetResourceValue(89936);
			textResource24 = GetResourceValue(90004);
			textResource25 = GetResourceValue(90032);
			textResource26 = GetResourceValue(90060);
			textResource27 = GetResourceValue(90112);
			textResource28 = GetResourceValue(90164);
			textResource29 = GetResourceValue(90192);
			textResource30 = GetResourceValue(90220);
			textResource31 = GetResourceValue(90248);
			textResource32 = GetResourceValue(90276);
			textResource33 = GetResourceValue(90328);
			textResource34 = GetResourceValue(90380);
			textResource35 = GetResourceValue(90432);
			textResource36 = GetResourceValue(90564);
			textResource37 = GetResourceValue(90616);
			textResource38 = GetResourceValue(90668);
			textResource39 = GetResourceValue(90696);
			textResource40 = GetResourceValue(90748);
			textResource41 = GetResourceValue(90776);
			textResource42 = GetResourceValue(90804);
			textResource43 = GetResourceValue(90856);
			textResource44 = GetResourceValue(90948);
			textResource45 = GetResourceValue(91040);
			textResource46 = GetResourceValue(91132);
			textResource47 = GetResourceValue(91224);
			textResource48 = GetResourceValue(91276);
			textResource49 = GetResourceValue(91368);
			textResource50 = GetResourceValue(91460);
			textResource51 = GetResourceValue(91512);
			textResource52 = GetResourceValue(91564);
			textResource53 = GetResourceValue(91616);
			textResource54 = GetResourceValue(91668);
			textResource55 = GetResourceValue(91720);
			textResource56 = GetResourceValue(91772);
			tableProcessor = (new TableTools.DataTableProcessor());
			gridHelper = (new App.GridHelpers.GridHelper());
			modelReport = (new FeatureReport.ModelReport());
			textResource57 = GetResourceValue(91840);
			textResource58 = GetResourceValue(91892);
			textResource59 = GetResourceValue(91944);
			textResource60 = GetResourceValue(91996);
			textResource61 = GetResourceValue(92048);
			textResource62 = GetResourceValue(92100);
			textResource63 = GetResourceValue(92168);
			textResource64 = GetResourceValue(92220);
			textResource65 = GetResourceValue(92312);
			textResource66 = GetResourceValue(92404);
			textResource67 = GetResourceValue(92496);
			textResource68 = GetResourceValue(92612);
			textResource69 = GetResourceValue(92680);
			// This id is out of sequence with its neighbours, so keep it exactly as written when
			// reordering these lines.
			textResource70 = GetResourceValue(38822);
			textResource71 = GetResourceValue(92748);
			textResource72 = GetResourceValue(92800);
			textResource73 = GetResourceValue(92852);
			textResource74 = GetResourceValue(92920);
			textResource75 = GetResourceValue(92948);
			textResource76 = GetResourceValue(92976);
			textResource77 = GetResourceValue(93004);
			textResource78 = GetResourceValue(93056);
			textResource79 = GetResourceValue(93108);
			textResource80 = GetResourceValue(93160);
			textResource81 = GetResourceValue(93212);
			textResource82 = GetResourceValue(93264);
			textResource83 = GetResourceValue(93316);
			textResource84 = GetResourceValue(93368);
			textResource85 = GetResourceValue(93396);
			textResource86 = GetResourceValue(93448);
			textResource87 = GetResourceValue(93500);
			textResource88 = GetResourceValue(93592);
			textResource89 = GetResourceValue(93660);
			InitializeComponent();
			// Resource 93752 is the same path OnStyleRadioCheckedChanged uses for styleRadio3, so
			// the first image matches the style that old versions force. GetBaseLocation and the
			// resource text are joined with no separator added.
			SetImageLocation(previewPicture, ConcatStrings(GetBaseLocation(), GetResourceValue(93752)));
			// Runs last, so its forced selections override whatever InitializeComponent set.
			// Setting RadioButton.Checked raises CheckedChanged when the value changes, so any
			// handlers attached to those radios run from here.
			ApplyVersionRestrictions();
		}

		/// <summary>
		/// Deliberately empty: attaching it to an event causes no action.
		/// </summary>
		void OnNoOpEvent(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// For a settingsVersion of 2011 the branch runs, and each radio group is left with a
		/// single enabled, checked choice. The newer-version button is disabled and the notice is
		/// shown. For 2012 or later nothing is touched, and the designer state stands.
		/// </summary>
		void ApplyVersionRestrictions()
		{
			if (PptAuthorAddin.PptAddinSettings.settingsVersion < 2012)
			{
				// Disabling alone would leave a disabled radio possibly still checked. Each group
				// therefore also checks its remaining option so the selection lands on an enabled
				// control.
				SetControlEnabled(styleRadio1, false);
				SetControlEnabled(styleRadio2, false);
				SetRadioChecked(styleRadio3, true);
				SetControlEnabled(secondGroupRadio1, false);
				SetRadioChecked(secondGroupRadio2, true);
				SetControlEnabled(firstGroupRadio1, false);
				SetRadioChecked(firstGroupRadio2, true);
				SetControlEnabled(newerVersionControl, false);
				SetControlVisible(legacyVersionNotice, true);
			}
		}

		/// <summary>
		/// Builds a new 17-element array on every read. Positions are fixed: 0 is modeRadio1, 1 to
		/// 8 are inputControl1 to inputControl8, 9 and 10 are the value boxes, 11 is the check box,
		/// 12 to 15 are radios, and 16 is inputControl9. Code that reads by index depends on this
		/// order. Only the radios ApplyVersionRestrictions leaves enabled, plus styleRadio2 and
		/// modeRadio1, are included.
		/// </summary>
		System.Windows.Forms.Control[] InputControls
		{
			get
			{
				System.Windows.Forms.Control[] controls = (new System.Windows.Forms.Control[17]);
				controls[0] = (System.Windows.Forms.Control)(modeRadio1);
				controls[1] = (System.Windows.Forms.Control)(inputControl1);
				controls[2] = (System.Windows.Forms.Control)(inputControl2);
				controls[3] = (System.Windows.Forms.Control)(inputControl3);
				controls[4] = (System.Windows.Forms.Control)(inputControl4);
				controls[5] = (System.Windows.Forms.Control)(inputControl5);
				controls[6] = (System.Windows.Forms.Control)(inputControl6);
				controls[7] = (System.Windows.Forms.Control)(inputControl7);
				controls[8] = (System.Windows.Forms.Control)(inputControl8);
				controls[9] = (System.Windows.Forms.Control)(firstValueTextBox);
				controls[10] = (System.Windows.Forms.Control)(secondValueTextBox);
				controls[11] = (System.Windows.Forms.Control)(readOnlyToggleCheckBox);
				controls[12] = (System.Windows.Forms.Control)(styleRadio3);
				controls[13] = (System.Windows.Forms.Control)(styleRadio2);
				controls[14] = (System.Windows.Forms.Control)(secondGroupRadio2);
				controls[15] = (System.Windows.Forms.Control)(firstGroupRadio2);
				controls[16] = (System.Windows.Forms.Control)(inputControl9);
				return controls;
			}
		}

		string FirstGroupSelection
		{
			get
			{
				// The text of firstGroupRadio2 is returned when it is checked. In every other
				// case, including when neither radio is checked, the text of firstGroupRadio1 is
				// returned.
				if (GetRadioChecked(firstGroupRadio2))
				{
					return (string)(GetControlText(firstGroupRadio2));
				}
				return (string)(GetControlText(firstGroupRadio1));
			}
		}

		string SecondGroupSelection
		{
			get
			{
				// Same rule as FirstGroupSelection: when neither radio is checked the result falls
				// back to secondGroupRadio1's text.
				if (GetRadioChecked(secondGroupRadio2))
				{
					return (string)(GetControlText(secondGroupRadio2));
				}
				return (string)(GetControlText(secondGroupRadio1));
			}
		}

		/// <summary>
		/// Both radios are read on every call, so one handler can serve both and its result does
		/// not depend on the sender. If both radios are unchecked, both text boxes end up disabled.
		/// </summary>
		void OnModeRadioCheckedChanged(object sender, System.EventArgs e)
		{
			SetControlEnabled(modeControl1, GetRadioChecked(modeRadio1));
			SetControlEnabled(modeControl2, GetRadioChecked(modeRadio2));
		}

		/// <summary>
		/// Loads lazily. The path is the executable folder joined directly to resource 93806. If
		/// LoadTable returns null the cache stays null, and the next read tries the load again.
		/// </summary>
		System.Data.DataTable dt0
		{
			get
			{
				if (cachedDataTable == null)
				{
					string path = (string)(ConcatStrings(GetBaseLocation(), GetResourceValue(93806)));
					cachedDataTable = LoadDataTable(path, false);
				}
				return (System.Data.DataTable)(cachedDataTable);
			}
		}

		void OnReadOnlyToggleCheckedChanged(object sender, System.EventArgs e)
		{
			// Both boxes read the same check state, so after this runs exactly one of them is
			// read-only. Checked makes firstValueTextBox read-only and secondValueTextBox
			// editable.
			SetTextReadOnly(firstValueTextBox, IsCheckBoxChecked(readOnlyToggleCheckBox));
			SetTextReadOnly(secondValueTextBox, !IsCheckBoxChecked(readOnlyToggleCheckBox));
		}

		void OnFocusInitialControl(object sender, System.EventArgs e)
		{
			// FocusControl returns false when the control cannot take focus, and that result is
			// ignored here.
			FocusControl(initialFocusControl);
		}

		void OnPanelMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Fires for every MouseMove event, so UpdatePreview(false) repeats as often as the
			// pointer moves over the control.
			UpdatePreview(false);
		}

		void OnStyleRadioCheckedChanged(object sender, System.EventArgs e)
		{
			// The branches are tested in the order styleRadio3, styleRadio2, styleRadio1, and the
			// first checked radio picks the image. If none is checked, the current image is kept.
			if (GetRadioChecked(styleRadio3))
			{
				SetImageLocation(previewPicture, ConcatStrings(GetBaseLocation(), GetResourceValue(93752)));
			}
			else if (GetRadioChecked(styleRadio2))
			{
				SetImageLocation(previewPicture, ConcatStrings(GetBaseLocation(), GetResourceValue(94362)));
			}
			else if (GetRadioChecked(styleRadio1))
			{
				SetImageLocation(previewPicture, ConcatStrings(GetBaseLocation(), GetResourceValue(94416)));
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit Dispose, when disposing is true.
			// The base class is disposed in both cases.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The runtime runs this once, before the first instance is built or any static member is
		/// used. InitializeHelpers therefore completes before the constructor's first
		/// GetResourceValue call.
		/// </summary>
		static AutomationForm()
		{
			InitializeHelpers();
		}

		/// <summary>
		/// Returns the looked-up text typed as object, and callers cast it to string where needed.
		/// </summary>
		internal static object GetResourceValue(int id)
		{
			return (Resources.ResourceLookup.GetString(id));
		}

		/// <summary>
		/// The folder comes from SettingsStore2 and is returned as object. Callers join it to
		/// resource text with ConcatStrings.
		/// </summary>
		internal static object GetBaseLocation()
		{
			return (Factories.SettingsStore2.GetExecutableFolder());
		}

		/// <summary>
		/// Both arguments are cast to string, so a non-string object throws InvalidCastException. A
		/// null counts as empty: "ab" joined with null gives "ab". No path separator is inserted
		/// between the parts.
		/// </summary>
		internal static object ConcatStrings(object first, object second)
		{
			return (string.Concat((string)(first), (string)(second)));
		}

		internal static void SetImageLocation(object picture, object location)
		{
			((System.Windows.Forms.PictureBox)(picture)).ImageLocation = (string)(location);
		}

		/// <summary>
		/// Works for any Control. ApplyVersionRestrictions uses it on radios and on a button alike.
		/// </summary>
		internal static void SetControlEnabled(object control, bool value)
		{
			((System.Windows.Forms.Control)(control)).Enabled = (value);
		}

		internal static void SetRadioChecked(object radio, bool value)
		{
			((System.Windows.Forms.RadioButton)(radio)).Checked = (value);
		}

		internal static void SetControlVisible(object control, bool value)
		{
			((System.Windows.Forms.Control)(control)).Visible = (value);
		}

		/// <summary>
		/// Casts to RadioButton, so passing a CheckBox throws even though both have Checked.
		/// </summary>
		internal static bool GetRadioChecked(object radio)
		{
			return (((System.Windows.Forms.RadioButton)(radio)).Checked);
		}

		/// <summary>
		/// Returns Control.Text typed as object. The selection properties cast it back to string.
		/// </summary>
		internal static object GetControlText(object control)
		{
			return (((System.Windows.Forms.Control)(control)).Text);
		}

		/// <summary>
		/// The path and the flag are passed through unchanged to TreeXmlBridge.LoadTable, and dt0
		/// passes false.
		/// </summary>
		internal static object LoadDataTable(object path, bool flag)
		{
			return (TreeXmlSync.TreeXmlBridge.LoadTable(path, flag));
		}

		/// <summary>
		/// Passes value to SettingsManager.SerializeControls and returns its result as object.
		/// </summary>
		internal static object WrapObject(object value)
		{
			return (SettingsStore.SettingsManager.SerializeControls(value));
		}

		internal static object GetControlTag(object control)
		{
			return (((System.Windows.Forms.Control)(control)).Tag);
		}

		/// <summary>
		/// Uses string ==, which compares by value with exact case. Two nulls are equal, and null
		/// never equals "".
		/// </summary>
		internal static bool StringEquals(object first, object second)
		{
			return ((string)(first) == (string)(second));
		}

		internal static object GetGridRows(object grid)
		{
			return (((System.Windows.Forms.DataGridView)(grid)).Rows);
		}

		/// <summary>
		/// Removes every row in the collection at once.
		/// </summary>
		internal static void ClearGridRows(object rows)
		{
			((System.Windows.Forms.DataGridViewRowCollection)(rows)).Clear();
		}

		internal static void SetControlTag(object control, object tag)
		{
			((System.Windows.Forms.Control)(control)).Tag = (tag);
		}

		internal static double ToDoubleFromString(object text)
		{
			return (System.Convert.ToDouble((string)(text)));
		}

		internal static bool IsTextReadOnly(object textBox)
		{
			return (((System.Windows.Forms.TextBoxBase)(textBox)).ReadOnly);
		}

		/// <summary>
		/// Casts each argument and asks DataTableProcessor.FindClosestRow for the row matching
		/// value in the named column.
		/// </summary>
		internal static object QueryDataTableValue(object processor, object table, object columnName, double value)
		{
			return (((TableTools.DataTableProcessor)(processor)).FindClosestRow((System.Data.DataTable)(table), (string)(columnName), value));
		}

		/// <summary>
		/// The DataRow indexer throws ArgumentException if the column name is not in the row's
		/// table.
		/// </summary>
		internal static object GetRowValueByName(object row, object columnName)
		{
			return (((System.Data.DataRow)(row))[(string)(columnName)]);
		}

		internal static double ToDouble(object value)
		{
			return (System.Convert.ToDouble(value));
		}

		/// <summary>
		/// Rounds up toward positive infinity: 2.1 gives 3 and -2.1 gives -2.
		/// </summary>
		internal static double CeilingValue(double value)
		{
			return (System.Math.Ceiling(value));
		}

		/// <summary>
		/// The result is in radians, between -π/2 and π/2. For example, 1 gives about 0.7854.
		/// </summary>
		internal static double ArcTangent(double value)
		{
			return (System.Math.Atan(value));
		}

		internal static void SetControlText(object control, object text)
		{
			((System.Windows.Forms.Control)(control)).Text = (string)(text);
		}

		/// <summary>
		/// values must be an object[]. A string[] passes through array covariance, but an int[]
		/// throws InvalidCastException.
		/// </summary>
		internal static object InvokeGridAction(object helper, object values, object grid)
		{
			return (((App.GridHelpers.GridHelper)(helper)).BuildRowText((object[])(values), (System.Windows.Forms.DataGridView)(grid)));
		}

		internal static object InvokeGridActionWithIndex(object helper, object values, object grid, int index)
		{
			return (((App.GridHelpers.GridHelper)(helper)).BuildCellText((object[])(values), (System.Windows.Forms.DataGridView)(grid), index));
		}

		/// <summary>
		/// Returns the int from MeasureGridHeight. SetControlHeight can apply such a value to a
		/// control.
		/// </summary>
		internal static int InvokeGridIndexLookup(object helper, object grid, int first, int second)
		{
			return (((App.GridHelpers.GridHelper)(helper)).MeasureGridHeight((System.Windows.Forms.DataGridView)(grid), first, second));
		}

		internal static void SetControlHeight(object control, int height)
		{
			((System.Windows.Forms.Control)(control)).Height = (height);
		}

		/// <summary>
		/// Use with MoveNextEnumerator and GetEnumeratorCurrent. Current is only meaningful after
		/// MoveNextEnumerator has returned true.
		/// </summary>
		internal static object GetEnumeratorOf(object sequence)
		{
			return (((System.Collections.IEnumerable)(sequence)).GetEnumerator());
		}

		internal static object GetEnumeratorCurrent(object enumerator)
		{
			return (((System.Collections.IEnumerator)(enumerator)).Current);
		}

		internal static object GetRowCells(object row)
		{
			return (((System.Windows.Forms.DataGridViewRow)(row)).Cells);
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when index is outside the row's cells.
		/// </summary>
		internal static object GetCellAt(object cells, int index)
		{
			return (((System.Windows.Forms.DataGridViewCellCollection)(cells))[index]);
		}

		/// <summary>
		/// amount is passed unchanged to GridHelper.AddToCellNumber for the given cell.
		/// </summary>
		internal static void InvokeCellAction(object helper, object cell, int amount)
		{
			((App.GridHelpers.GridHelper)(helper)).AddToCellNumber((System.Windows.Forms.DataGridViewCell)(cell), amount);
		}

		internal static bool MoveNextEnumerator(object enumerator)
		{
			return (((System.Collections.IEnumerator)(enumerator)).MoveNext());
		}

		/// <summary>
		/// A null value throws NullReferenceException, which is why Dispose checks components
		/// first. A value that is not IDisposable throws InvalidCastException.
		/// </summary>
		internal static void DisposeObject(object value)
		{
			((System.IDisposable)(value)).Dispose();
		}

		/// <summary>
		/// Throws NullReferenceException for a null string.
		/// </summary>
		internal static int GetStringLength(object text)
		{
			return (((string)(text)).Length);
		}


		internal static object GetApplicationInstance()
		{
			// Returns whatever SolidWorksSessionManager.s5ck040Qxm2 returns, typed as object.
			return (BinderServices.SolidWorksSessionManager.s5ck040Qxm2());
		}

		internal static object GetObjectHandle(object value)
		{
			// Passes value to SolidWorksSessionManager.GetActiveDocumentOf and returns its result
			// as object.
			return (BinderServices.SolidWorksSessionManager.GetActiveDocumentOf(value));
		}

		/// <summary>
		/// The model must be an IModelDoc2. The call changes only the view, not the geometry.
		/// </summary>
		internal static void ZoomToFit(object model)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)(model)).ViewZoomtofit2();
		}

		internal static bool InvokeModelAction(object report, object model, object name, bool flag, int option)
		{
			// Casts report and model and returns the bool result of ModelReport.ApplyEquation.
			// flag and option pass through unchanged.
			return (((FeatureReport.ModelReport)(report)).ApplyEquation((SolidWorks.Interop.sldworks.IModelDoc2)(model), (string)(name), flag, option));
		}


		internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
		{
			return (System.Type.GetTypeFromHandle(handle));
		}

		/// <summary>
		/// Builds a C# runtime binder for a dynamic conversion to type, resolved as if written
		/// inside context.
		/// </summary>
		internal static object ConvertWithBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, System.Type type, System.Type context)
		{
			return (Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context));
		}

		/// <summary>
		/// Returns the bool from IModelDoc2.InsertCompositeCurve, which builds the curve from the
		/// model's current selection.
		/// </summary>
		internal static bool InsertCompositeCurveFeature(object model)
		{
			return (((SolidWorks.Interop.sldworks.IModelDoc2)(model)).InsertCompositeCurve());
		}

		/// <summary>
		/// Calls IModelDoc2.BlankSketch, which hides the selected sketch and does not create a new
		/// one.
		/// </summary>
		internal static void CreateBlankSketch(object model)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)(model)).BlankSketch();
		}

		/// <summary>
		/// IModelDoc2.BlankRefGeom hides the reference geometry that is currently selected in the
		/// model.
		/// </summary>
		internal static void HideReferenceGeometry(object model)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)(model)).BlankRefGeom();
		}

		/// <summary>
		/// A negative input gives NaN rather than throwing.
		/// </summary>
		internal static double SquareRoot(double value)
		{
			return (System.Math.Sqrt(value));
		}

		/// <summary>
		/// Rounds to the nearest value with ties going to even, so 2.5 gives 2 and 3.5 gives 4.
		/// Values outside -32768 to 32767 throw OverflowException.
		/// </summary>
		internal static short ToInt16Value(double value)
		{
			return (System.Convert.ToInt16(value));
		}

		/// <summary>
		/// The input is in radians, so Tangent(π/4) is about 1.
		/// </summary>
		internal static double Tangent(double value)
		{
			return (System.Math.Tan(value));
		}

		internal static bool CanCloseSession()
		{
			return (Flags.SessionCloser.CanCloseSession());
		}


		/// <summary>
		/// Returns the bool from IModelDoc2.EditRebuild3 for the given document.
		/// </summary>
		internal static bool RebuildModel(object model)
		{
			return (((SolidWorks.Interop.sldworks.IModelDoc2)(model)).EditRebuild3());
		}

		/// <summary>
		/// Converts the grid's contents to a DataTable through GridHelper. GetDataColumns and
		/// SetColumnName can then rename its columns.
		/// </summary>
		internal static object InvokeGridHandler(object helper, object grid)
		{
			return (((App.GridHelpers.GridHelper)(helper)).GridToDataTable((System.Windows.Forms.DataGridView)(grid)));
		}

		internal static object GetDataColumns(object table)
		{
			return (((System.Data.DataTable)(table)).Columns);
		}

		/// <summary>
		/// Throws IndexOutOfRangeException for an index outside the table's columns.
		/// </summary>
		internal static object GetColumnAt(object columns, int index)
		{
			return (((System.Data.DataColumnCollection)(columns))[index]);
		}

		/// <summary>
		/// Giving a column a name already used in the same table throws DuplicateNameException.
		/// </summary>
		internal static void SetColumnName(object column, object name)
		{
			((System.Data.DataColumn)(column)).ColumnName = (string)(name);
		}

		internal static object InvokeGridLookup(object helper, object grid)
		{
			return (((App.GridHelpers.GridHelper)(helper)).FormatGridAsText((System.Windows.Forms.DataGridView)(grid)));
		}

		internal static object GetUtf8Encoding()
		{
			return (System.Text.Encoding.UTF8);
		}

		/// <summary>
		/// Despite its name, this calls TextFileHelper.WriteTextWithEncoding with the three
		/// arguments and returns its bool.
		/// </summary>
		internal static bool CompareObjects(object first, object second, object third)
		{
			return (ValueComparison.TextFileHelper.WriteTextWithEncoding(first, second, third));
		}

		internal static void ShowControl(object control)
		{
			((System.Windows.Forms.Control)(control)).Show();
		}

		internal static bool IsCheckBoxChecked(object checkBox)
		{
			return (((System.Windows.Forms.CheckBox)(checkBox)).Checked);
		}

		internal static void SetTextReadOnly(object textBox, bool value)
		{
			((System.Windows.Forms.TextBoxBase)(textBox)).ReadOnly = (value);
		}

		/// <summary>
		/// Returns false when the control cannot take focus, for example while it is hidden or
		/// disabled.
		/// </summary>
		internal static bool FocusControl(object control)
		{
			return (((System.Windows.Forms.Control)(control)).Focus());
		}

		/// <summary>
		/// Identical to SuspendLayoutOfControl. Each suspend call must be matched by a ResumeLayout
		/// call, because suspension nests and layout stays off until every suspend is resumed.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((System.Windows.Forms.Control)(control)).SuspendLayout();
		}

		/// <summary>
		/// Must be paired with EndInitObject on the same object, or the component stays in its
		/// initializing state.
		/// </summary>
		internal static void BeginInitObject(object value)
		{
			((System.ComponentModel.ISupportInitialize)(value)).BeginInit();
		}

		internal static void SuspendLayoutOfControl(object control)
		{
			((System.Windows.Forms.Control)(control)).SuspendLayout();
		}

		internal static void SetAutoSize(object control, bool value)
		{
			((System.Windows.Forms.Control)(control)).AutoSize = (value);
		}

		internal static void SetControlLocation(object control, System.Drawing.Point location)
		{
			((System.Windows.Forms.Control)(control)).Location = (location);
		}

		internal static void SetControlName(object control, object name)
		{
			((System.Windows.Forms.Control)(control)).Name = (string)(name);
		}

		internal static void SetControlSize(object control, System.Drawing.Size size)
		{
			((System.Windows.Forms.Control)(control)).Size = (size);
		}

		internal static void SetTabIndex(object control, int index)
		{
			((System.Windows.Forms.Control)(control)).TabIndex = (index);
		}

		internal static object GetControls(object control)
		{
			return (((System.Windows.Forms.Control)(control)).Controls);
		}

		internal static void AddControlToCollection(object collection, object control)
		{
			((System.Windows.Forms.Control.ControlCollection)(collection)).Add((System.Windows.Forms.Control)(control));
		}

		internal static void SetBackgroundImageLayout(object control, System.Windows.Forms.ImageLayout layout)
		{
			((System.Windows.Forms.Control)(control)).BackgroundImageLayout = (layout);
		}

		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((System.Windows.Forms.ButtonBase)(button)).UseVisualStyleBackColor = (value);
		}

		internal static void SetRadioTabStop(object radio, bool value)
		{
			((System.Windows.Forms.RadioButton)(radio)).TabStop = (value);
		}

		/// <summary>
		/// Adds the handler without replacing earlier ones, so attaching it twice runs it twice.
		/// The handler must be an EventHandler, or the cast throws.
		/// </summary>
		internal static void AddRadioCheckedChanged(object radio, object handler)
		{
			((System.Windows.Forms.RadioButton)(radio)).CheckedChanged += (System.EventHandler)(handler);
		}

		internal static void SetBackColor(object control, System.Drawing.Color color)
		{
			((System.Windows.Forms.Control)(control)).BackColor = (color);
		}

		internal static void SetFlatStyle(object button, System.Windows.Forms.FlatStyle style)
		{
			((System.Windows.Forms.ButtonBase)(button)).FlatStyle = (style);
		}

		internal static void AddControlClick(object control, object handler)
		{
			((System.Windows.Forms.Control)(control)).Click += (System.EventHandler)(handler);
		}

		internal static void AddCheckBoxCheckedChanged(object checkBox, object handler)
		{
			((System.Windows.Forms.CheckBox)(checkBox)).CheckedChanged += (System.EventHandler)(handler);
		}

		internal static void SetFormattingEnabled(object listControl, bool value)
		{
			((System.Windows.Forms.ListControl)(listControl)).FormattingEnabled = (value);
		}

		internal static object GetComboItems(object comboBox)
		{
			return (((System.Windows.Forms.ComboBox)(comboBox)).Items);
		}

		internal static void AddComboItems(object items, object values)
		{
			((System.Windows.Forms.ComboBox.ObjectCollection)(items)).AddRange((object[])(values));
		}

		internal static void SetPictureSizeMode(object picture, System.Windows.Forms.PictureBoxSizeMode mode)
		{
			((System.Windows.Forms.PictureBox)(picture)).SizeMode = (mode);
		}

		internal static void SetPictureTabIndex(object picture, int index)
		{
			((System.Windows.Forms.PictureBox)(picture)).TabIndex = (index);
		}

		internal static void SetPictureTabStop(object picture, bool value)
		{
			((System.Windows.Forms.PictureBox)(picture)).TabStop = (value);
		}

		internal static void SetAutoScroll(object control, bool value)
		{
			((System.Windows.Forms.ScrollableControl)(control)).AutoScroll = (value);
		}

		internal static void SetDock(object control, System.Windows.Forms.DockStyle dock)
		{
			((System.Windows.Forms.Control)(control)).Dock = (dock);
		}

		/// <summary>
		/// Needs a MouseEventHandler. A plain EventHandler such as OnNoOpEvent would fail this
		/// cast.
		/// </summary>
		internal static void AddMouseMoveHandler(object control, object handler)
		{
			((System.Windows.Forms.Control)(control)).MouseMove += (System.Windows.Forms.MouseEventHandler)(handler);
		}

		internal static System.Drawing.Color GetRedColor()
		{
			return (System.Drawing.Color.Red);
		}

		internal static void SetForeColor(object control, System.Drawing.Color color)
		{
			((System.Windows.Forms.Control)(control)).ForeColor = (color);
		}

		internal static System.Drawing.Color GetBlueColor()
		{
			return (System.Drawing.Color.Blue);
		}

		internal static void SetAllowUserToAddRows(object grid, bool value)
		{
			((System.Windows.Forms.DataGridView)(grid)).AllowUserToAddRows = (value);
		}

		internal static void SetAllowUserToDeleteRows(object grid, bool value)
		{
			((System.Windows.Forms.DataGridView)(grid)).AllowUserToDeleteRows = (value);
		}

		internal static void SetAllowUserToResizeRows(object grid, bool value)
		{
			((System.Windows.Forms.DataGridView)(grid)).AllowUserToResizeRows = (value);
		}

		/// <summary>
		/// Alpha is fixed at 255. Each component must be between 0 and 255, or ArgumentException is
		/// thrown.
		/// </summary>
		internal static System.Drawing.Color ColorFromArgb(int red, int green, int blue)
		{
			return (System.Drawing.Color.FromArgb(red, green, blue));
		}

		internal static void SetGridBackgroundColor(object grid, System.Drawing.Color color)
		{
			((System.Windows.Forms.DataGridView)(grid)).BackgroundColor = (color);
		}

		internal static void SetGridBorderStyle(object grid, System.Windows.Forms.BorderStyle style)
		{
			((System.Windows.Forms.DataGridView)(grid)).BorderStyle = (style);
		}

		internal static void SetColumnHeadersBorderStyle(object grid, System.Windows.Forms.DataGridViewHeaderBorderStyle style)
		{
			((System.Windows.Forms.DataGridView)(grid)).ColumnHeadersBorderStyle = (style);
		}

		internal static void SetCellAlignment(object style, System.Windows.Forms.DataGridViewContentAlignment alignment)
		{
			((System.Windows.Forms.DataGridViewCellStyle)(style)).Alignment = (alignment);
		}

		internal static System.Drawing.Color GetControlColor()
		{
			return (System.Drawing.SystemColors.Control);
		}

		internal static void SetCellBackColor(object style, System.Drawing.Color color)
		{
			((System.Windows.Forms.DataGridViewCellStyle)(style)).BackColor = (color);
		}

		internal static void SetCellFont(object style, object font)
		{
			((System.Windows.Forms.DataGridViewCellStyle)(style)).Font = (System.Drawing.Font)(font);
		}

		internal static System.Drawing.Color GetWindowTextColor()
		{
			return (System.Drawing.SystemColors.WindowText);
		}

		internal static void SetCellForeColor(object style, System.Drawing.Color color)
		{
			((System.Windows.Forms.DataGridViewCellStyle)(style)).ForeColor = (color);
		}

		internal static void SetCellPadding(object style, System.Windows.Forms.Padding padding)
		{
			((System.Windows.Forms.DataGridViewCellStyle)(style)).Padding = (padding);
		}

		internal static System.Drawing.Color GetHighlightColor()
		{
			return (System.Drawing.SystemColors.Highlight);
		}

		internal static void SetSelectionBackColor(object style, System.Drawing.Color color)
		{
			((System.Windows.Forms.DataGridViewCellStyle)(style)).SelectionBackColor = (color);
		}

		internal static System.Drawing.Color GetHighlightTextColor()
		{
			return (System.Drawing.SystemColors.HighlightText);
		}

		internal static void SetSelectionForeColor(object style, System.Drawing.Color color)
		{
			((System.Windows.Forms.DataGridViewCellStyle)(style)).SelectionForeColor = (color);
		}

		internal static void SetCellWrapMode(object style, System.Windows.Forms.DataGridViewTriState mode)
		{
			((System.Windows.Forms.DataGridViewCellStyle)(style)).WrapMode = (mode);
		}

		internal static void SetColumnHeadersDefaultStyle(object grid, object style)
		{
			((System.Windows.Forms.DataGridView)(grid)).ColumnHeadersDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)(style);
		}

		internal static void SetColumnHeadersHeight(object grid, int height)
		{
			((System.Windows.Forms.DataGridView)(grid)).ColumnHeadersHeight = (height);
		}

		internal static void SetColumnHeadersHeightSizeMode(object grid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode mode)
		{
			((System.Windows.Forms.DataGridView)(grid)).ColumnHeadersHeightSizeMode = (mode);
		}

		internal static object GetGridColumns(object grid)
		{
			return (((System.Windows.Forms.DataGridView)(grid)).Columns);
		}

		internal static void AddGridColumns(object columns, object newColumns)
		{
			((System.Windows.Forms.DataGridViewColumnCollection)(columns)).AddRange((System.Windows.Forms.DataGridViewColumn[])(newColumns));
		}

		internal static object GetDefaultCursor()
		{
			return (System.Windows.Forms.Cursors.Default);
		}

		internal static void SetControlCursor(object control, object cursor)
		{
			((System.Windows.Forms.Control)(control)).Cursor = (System.Windows.Forms.Cursor)(cursor);
		}

		internal static System.Drawing.Color GetWindowColor()
		{
			return (System.Drawing.SystemColors.Window);
		}

		internal static System.Drawing.Color GetControlTextColor()
		{
			return (System.Drawing.SystemColors.ControlText);
		}

		internal static void SetDefaultCellStyle(object grid, object style)
		{
			((System.Windows.Forms.DataGridView)(grid)).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)(style);
		}

		internal static void SetGridColor(object grid, System.Drawing.Color color)
		{
			((System.Windows.Forms.DataGridView)(grid)).GridColor = (color);
		}

		internal static void SetControlMargin(object control, System.Windows.Forms.Padding margin)
		{
			((System.Windows.Forms.Control)(control)).Margin = (margin);
		}

		internal static void SetMultiSelect(object grid, bool value)
		{
			((System.Windows.Forms.DataGridView)(grid)).MultiSelect = (value);
		}

		internal static void SetRowHeadersBorderStyle(object grid, System.Windows.Forms.DataGridViewHeaderBorderStyle style)
		{
			((System.Windows.Forms.DataGridView)(grid)).RowHeadersBorderStyle = (style);
		}

		internal static void SetRowHeadersVisible(object grid, bool value)
		{
			((System.Windows.Forms.DataGridView)(grid)).RowHeadersVisible = (value);
		}

		internal static void SetRowHeadersWidth(object grid, int width)
		{
			((System.Windows.Forms.DataGridView)(grid)).RowHeadersWidth = (width);
		}

		internal static System.Drawing.Color GetAliceBlueColor()
		{
			return (System.Drawing.Color.AliceBlue);
		}

		internal static void SetRowsDefaultStyle(object grid, object style)
		{
			((System.Windows.Forms.DataGridView)(grid)).RowsDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)(style);
		}

		internal static object GetRowTemplate(object grid)
		{
			return (((System.Windows.Forms.DataGridView)(grid)).RowTemplate);
		}

		/// <summary>
		/// Applied to the grid's RowTemplate, the height sets the starting height of rows the grid
		/// adds later.
		/// </summary>
		internal static void SetRowHeight(object row, int height)
		{
			((System.Windows.Forms.DataGridViewRow)(row)).Height = (height);
		}

		internal static void SetScrollBars(object grid, System.Windows.Forms.ScrollBars scrollBars)
		{
			((System.Windows.Forms.DataGridView)(grid)).ScrollBars = (scrollBars);
		}

		internal static void SetColumnAutoSizeMode(object column, System.Windows.Forms.DataGridViewAutoSizeColumnMode mode)
		{
			((System.Windows.Forms.DataGridViewColumn)(column)).AutoSizeMode = (mode);
		}

		internal static void SetColumnFillWeight(object column, float weight)
		{
			((System.Windows.Forms.DataGridViewColumn)(column)).FillWeight = (weight);
		}

		internal static void SetHeaderText(object column, object text)
		{
			((System.Windows.Forms.DataGridViewColumn)(column)).HeaderText = (string)(text);
		}

		internal static void SetGridColumnName(object column, object name)
		{
			((System.Windows.Forms.DataGridViewColumn)(column)).Name = (string)(name);
		}

		/// <summary>
		/// Casts to DataGridViewTextBoxColumn, so any other column type throws
		/// InvalidCastException.
		/// </summary>
		internal static void SetSortMode(object column, System.Windows.Forms.DataGridViewColumnSortMode mode)
		{
			((System.Windows.Forms.DataGridViewTextBoxColumn)(column)).SortMode = (mode);
		}

		internal static void SetAutoScaleDimensions(object control, System.Drawing.SizeF dimensions)
		{
			((System.Windows.Forms.ContainerControl)(control)).AutoScaleDimensions = (dimensions);
		}

		internal static void SetAutoScaleMode(object control, System.Windows.Forms.AutoScaleMode mode)
		{
			((System.Windows.Forms.ContainerControl)(control)).AutoScaleMode = (mode);
		}

		internal static void SetClientSize(object form, System.Drawing.Size size)
		{
			((System.Windows.Forms.Form)(form)).ClientSize = (size);
		}

		internal static object GetContainerControls(object control)
		{
			return (((System.Windows.Forms.Control)(control)).Controls);
		}

		internal static void SetControlNameText(object control, object name)
		{
			((System.Windows.Forms.Control)(control)).Name = (string)(name);
		}

		internal static void AddLoadHandler(object form, object handler)
		{
			((System.Windows.Forms.Form)(form)).Load += (System.EventHandler)(handler);
		}

		/// <summary>
		/// Ends one SuspendLayout level. With performLayout true, pending layout runs at once when
		/// no suspension remains.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((System.Windows.Forms.Control)(control)).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object control)
		{
			((System.Windows.Forms.Control)(control)).PerformLayout();
		}

		internal static void EndInitObject(object value)
		{
			((System.ComponentModel.ISupportInitialize)(value)).EndInit();
		}

		internal static void ResumeLayoutAfterInit(object control, bool performLayout)
		{
			((System.Windows.Forms.Control)(control)).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Called only from the static constructor, so it runs once before any other member of this
		/// class.
		/// </summary>
		internal static void InitializeHelpers()
		{
			Startup5.StaticInitializer.Initialize();
		}
	}
}
