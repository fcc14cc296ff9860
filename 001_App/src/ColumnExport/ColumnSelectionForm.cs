/*
 * Builds a dialog that lists the visible columns of a DataGridView in a combo box and passes a
 * column name to ApplyColumnSelection, first the one given to the constructor and then the combo
 * box text whenever OnColumnSelected runs. Each constructor runs ReloadSettings and
 * InitializeComponent before it stores the grid and column name, so both are set before the Load
 * handler reads them. On load, the states of a fixed array of setting controls are restored
 * through AddInHost.AppInstance. On closing they are saved back under the same resource key, so
 * GetSettingControls must give the same array both times. Six controls are disabled unless two
 * host checks both pass, and the static one-line helpers below forward casts and property or
 * method calls to WinForms, string, Regex and Convert members or to host services.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
namespace ColumnExport
{
	internal partial class ColumnSelectionForm : Form
	{
		/// <summary>
		/// These text fields are filled by GetResourceString when the instance is created, before
		/// any constructor body runs. Because GetResourceString is static, calling it first
		/// triggers the static constructor, so InitializeLibrary has already run when the first
		/// lookup happens.
		/// </summary>
		private object text176636 = GetResourceString(176636);
		private object text176688 = GetResourceString(176688);
		private object text176740 = GetResourceString(176740);
		private object text176792 = GetResourceString(176792);
		private object text176844 = GetResourceString(176844);
		private object text176960 = GetResourceString(176960);
		private object text12980 = GetResourceString(12980);
		private object text177028 = GetResourceString(177028);
		private object text3382 = GetResourceString(3382);
		private object text162642 = GetResourceString(162642);
		private object text177208 = GetResourceString(177208);
		private object text177276 = GetResourceString(177276);
		private object text177368 = GetResourceString(177368);
		private object text177420 = GetResourceString(177420);
		private object text177472 = GetResourceString(177472);
		private object text14692 = GetResourceString(14692);
		private object text132724 = GetResourceString(132724);
		private object text177540 = GetResourceString(177540);
		private object text177592 = GetResourceString(177592);
		/// <summary>
		/// Holds the DataGridView passed to the constructor. The Load handler enumerates its
		/// columns, so it must be set before the form is shown.
		/// </summary>
		private object grid;
		/// <summary>
		/// Column name handed to ApplyColumnSelection on load. The constructors overwrite it, so
		/// the empty default is only the value before construction finishes.
		/// </summary>
		private object initialColumn = "";
		/// <summary>
		/// The two-argument constructor leaves this at true. Only the overloads with an extended
		/// parameter change it.
		/// </summary>
		private bool extendedMode = true;
		private object text177644 = GetResourceString(177644);
		private object text177736 = GetResourceString(177736);
		private object text177828 = GetResourceString(177828);
		private object text17192 = GetResourceString(17192);
		private object text177856 = GetResourceString(177856);
		private object text177924 = GetResourceString(177924);
		private object text177952 = GetResourceString(177952);
		private object text178004 = GetResourceString(178004);
		private object text178288 = GetResourceString(178288);
		private object text178356 = GetResourceString(178356);
		private object text178424 = GetResourceString(178424);
		private object text178476 = GetResourceString(178476);
		private object text178528 = GetResourceString(178528);
		private object text178580 = GetResourceString(178580);
		private object text178672 = GetResourceString(178672);
		private object text178764 = GetResourceString(178764);
		private object text178832 = GetResourceString(178832);
		private object text178884 = GetResourceString(178884);
		private object text178936 = GetResourceString(178936);
		private object text179068 = GetResourceString(179068);
		private object text179120 = GetResourceString(179120);
		private object text179172 = GetResourceString(179172);
		private object text179264 = GetResourceString(179264);
		private object text179292 = GetResourceString(179292);
		private object text179408 = GetResourceString(179408);
		private object text179476 = GetResourceString(179476);
		private object text179504 = GetResourceString(179504);
		private object text179572 = GetResourceString(179572);
		private object text179624 = GetResourceString(179624);
		private object text179884 = GetResourceString(179884);
		private object text180000 = GetResourceString(180000);
		private object text180052 = GetResourceString(180052);
		private object text180104 = GetResourceString(180104);
		private object text180156 = GetResourceString(180156);
		private object text180208 = GetResourceString(180208);
		private object text180260 = GetResourceString(180260);
		private object text180312 = GetResourceString(180312);
		private object text180380 = GetResourceString(180380);
		private object text180448 = GetResourceString(180448);
		private object text180580 = GetResourceString(180580);
		private object text180736 = GetResourceString(180736);
		private object text180804 = GetResourceString(180804);
		private object text180896 = GetResourceString(180896);
		private object text181012 = GetResourceString(181012);
		private object text181128 = GetResourceString(181128);
		private object text181244 = GetResourceString(181244);
		private object text181336 = GetResourceString(181336);
		private object text181388 = GetResourceString(181388);
		private object text181480 = GetResourceString(181480);
		private object text69204 = GetResourceString(69204);
		private object text181508 = GetResourceString(181508);
		private object text181536 = GetResourceString(181536);
		private object text181564 = GetResourceString(181564);
		private object text181616 = GetResourceString(181616);
		private object text181668 = GetResourceString(181668);
		private object text181720 = GetResourceString(181720);
		private object text181772 = GetResourceString(181772);
		private object text181824 = GetResourceString(181824);
		private object text181876 = GetResourceString(181876);
		private object text181928 = GetResourceString(181928);
		private object text181980 = GetResourceString(181980);
		private object text182072 = GetResourceString(182072);
		private object text1722 = GetResourceString(1722);
		/// <summary>
		/// Disposed in Dispose(bool) only when disposing is true and the field is not null.
		/// </summary>
		private object components;
		/// <summary>
		/// This and restrictedControl1 to restrictedControl5 are the six controls that
		/// UpdateRestrictedControls disables.
		/// </summary>
		private object restrictedControl6;
		private object control01;
		private object control02;
		/// <summary>
		/// Internal, and the fourth entry of the array that GetSettingControls builds, so its state
		/// is restored on load and saved on closing.
		/// </summary>
		internal object SharedTag;
		private object settingControl5;
		private object control03;
		private object settingControl9;
		private object settingControl8;
		private object settingControl7;
		private object restrictedControl4;
		private object restrictedControl5;
		private object settingControl6;
		/// <summary>
		/// The four-argument constructor sets this check box. It is also the second entry of the
		/// settings array, so a restored state saved earlier can replace the value the constructor
		/// set, because restoring happens later, in the Load handler.
		/// </summary>
		private object optionCheckBox;
		private object settingControl0;
		private object control04;
		private object control05;
		private object control06;
		private object control07;
		/// <summary>
		/// Its Visible value is copied from columnComboBox on load, so the label shows only when
		/// the combo box does.
		/// </summary>
		private object columnLabel;
		private object control08;
		private object control09;
		private object restrictedControl3;
		private object settingControl11;
		private object settingControl10;
		private object control10;
		private object control11;
		private object control12;
		private object control13;
		private object control14;
		private object control15;
		private object control16;
		private object settingControl12;
		private object settingControl15;
		private object settingControl14;
		private object settingControl13;
		private object restrictedControl2;
		private object control17;
		/// <summary>
		/// Internal, and the fifth entry of the settings array.
		/// </summary>
		internal object ParentGrid;
		/// <summary>
		/// The Load handler clears its items and refills it with the Name of each visible grid
		/// column. Its Text is what OnColumnSelected passes on.
		/// </summary>
		internal object columnComboBox;
		private object control18;
		private object control19;
		private object control20;
		private object control21;
		private object control22;
		private object settingControl17;
		private object settingControl16;
		private object settingControl2;
		private object control23;
		internal object SecondarySortCombo;
		private object control24;
		private object restrictedControl1;
		private object control25;
		private object settingControl18;
		private object control26;
		private object control27;
		
		/// <summary>
		/// ReloadSettings comes first, then InitializeComponent. The fields are assigned only after
		/// both have run.
		/// </summary>
		internal ColumnSelectionForm(DataGridView grid, string columnName) {
			ReloadSettings();
			InitializeComponent();
			this.grid=grid;
			initialColumn=columnName;
		}
		
		/// <summary>
		/// Same sequence as the two-argument constructor, and it also stores the extended flag.
		/// </summary>
		internal ColumnSelectionForm(DataGridView grid, string columnName, bool extended) {
			ReloadSettings();
			InitializeComponent();
			this.grid=grid;
			initialColumn=columnName;
			extendedMode=extended;
		}
		
		/// <summary>
		/// The check box is set after InitializeComponent, so optionCheckBox is read only once that
		/// call has run.
		/// </summary>
		internal ColumnSelectionForm(DataGridView grid, string columnName, bool extended, bool optionChecked) {
			ReloadSettings();
			InitializeComponent();
			this.grid=grid;
			initialColumn=columnName;
			extendedMode=extended;
			SetCheckBoxChecked(optionCheckBox,optionChecked);
		}
		
		/// <summary>
		/// Runs the load sequence in order. It fills the combo box, restores the saved control
		/// states, applies the initial column, registers the form with the host, mirrors the
		/// label's visibility, makes the form topmost through the host, and last applies the host
		/// checks to the restricted controls.
		/// </summary>
		private void ColumnSelectionForm_Load(object sender, EventArgs e) {
			// Any exception while the combo box is being filled is caught here. Loading then
			// continues with whatever items were already added.
			try {
				ClearComboItems(GetComboItems(columnComboBox));
				IEnumerator enumerator=(IEnumerator)GetCollectionEnumerator(GetGridColumns(grid));
				try {
					while(MoveNextItem(enumerator)){
						DataGridViewColumn column=(DataGridViewColumn)GetEnumeratorCurrent(enumerator);
						// Hidden columns are skipped. For example, a grid with columns A, B
						// (hidden) and C fills the list with A and C, in column order.
						if(IsBandVisible(column)){
							AddComboItem(GetComboItems(columnComboBox),GetColumnName(column));
						}
					}
				} finally {
					// The enumerator is disposed only if it implements IDisposable. This mirrors
					// what a foreach loop does with a non-generic IEnumerator.
					IDisposable disposable=enumerator as IDisposable;
					if(disposable!=null){
						DisposeObject(disposable);
					}
				}
			} catch {
			}
			// Restores the states of the controls in GetSettingControls under the key from
			// resource 182124. The closing handler saves them under the same key.
			AppendSetting(GetSettingControls(),GetResourceString(182124));
			// Applies the constructor's column name after the list is filled, so the name can
			// refer to an item that is now present.
			ApplyColumnSelection((string)initialColumn);
			new AuditTrace();
			// Passes the parent form and resource 182152 to the host. The closing handler passes
			// the same form and key to rc6mUaAMSfD.
			RegisterControl(GetParentForm(this),GetResourceString(182152));
			SetVisible(columnLabel,IsVisible(columnComboBox));
			SetFormEnabled(GetParentForm(this),true);
			// Runs last, so the host checks decide the final Enabled state of the six controls
			// after all other load steps.
			UpdateRestrictedControls();
		}
		
		/// <summary>
		/// Saves the setting controls under the same key that the Load handler restored from. Then
		/// it calls the host with the parent form, key 182152 and false.
		/// </summary>
		private void ColumnSelectionForm_FormClosing(object sender, FormClosingEventArgs e) {
			ConfirmDiscard(GetSettingControls(),GetResourceString(182124));
			SaveSettingValue(GetParentForm(this),GetResourceString(182152),false);
		}
		
		/// <summary>
		/// Returns a new array of 19 controls in a fixed order, and this same method supplies both
		/// the restore on load and the save on closing. Adding, removing or reordering entries
		/// changes what both host calls receive.
		/// </summary>
		private object[] GetSettingControls() {
			return new object[]{
				settingControl0,optionCheckBox,settingControl2,SharedTag,ParentGrid,settingControl5,settingControl6,settingControl7,
				settingControl8,settingControl9,settingControl10,settingControl11,settingControl12,settingControl13,settingControl14,settingControl15,
				settingControl16,settingControl17,settingControl18
			};
		}
		
		private void OnColumnSelected(object sender, EventArgs e) {
			ApplyColumnSelection((string)GetText(columnComboBox));
		}
		
		/// <summary>
		/// The six controls are left as they are only when both checks return true. Otherwise all
		/// six are disabled. The &amp;&amp; operator skips HasPendingChanges when IsFeatureEnabled
		/// is false, and nothing here ever enables them again.
		/// </summary>
		private void UpdateRestrictedControls() {
			if(IsFeatureEnabled()&&HasPendingChanges()){
				return;
			}
			SetEnabled(restrictedControl1,false);
			SetEnabled(restrictedControl2,false);
			SetEnabled(restrictedControl3,false);
			SetEnabled(restrictedControl4,false);
			SetEnabled(restrictedControl5,false);
			SetEnabled(restrictedControl6,false);
		}
		
		/// <summary>
		/// Removes every occurrence of the string from resource 7252, then every occurrence from
		/// resource 7258, from the text. The second removal works on the result of the first.
		/// </summary>
		private string StripMarkers(string text) {
			return (string)ReplaceText(ReplaceText(text,GetResourceString(7252),""),GetResourceString(7258),"");
		}
		
		private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Passes 1001 to ExitApplication, which forwards it to AppHost.ShowHelpTopic.
			ExitApplication(1001);
		}
		
		/// <summary>
		/// Standard dispose pattern. Managed components are released only on an explicit dispose,
		/// and the base Form is always disposed.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing&&components!=null){
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Runs once per application domain, before the first instance is created or any static
		/// member is used.
		/// </summary>
		static ColumnSelectionForm() {
			InitializeLibrary();
		}
		
		/// <summary>
		/// Called at the start of every constructor, so it runs once for each form instance
		/// created.
		/// </summary>
		internal static void ReloadSettings() {
			StartupHost.Bootstrapper.Initialize();
		}
		
		/// <summary>
		/// Looks up a string by integer id in ResourceProvider.StringTable and returns it as
		/// object. Callers cast it as needed.
		/// </summary>
		internal static object GetResourceString(int id) {
			return ResourceProvider.StringTable.GetString(id);
		}
		
		internal static void SetCheckBoxChecked(object c, bool d) {
			((CheckBox)c).Checked=d;
		}
		
		/// <summary>
		/// Returns the live item collection, so changes made through it show up in the combo box at
		/// once.
		/// </summary>
		internal static object GetComboItems(object c) {
			return ((ComboBox)c).Items;
		}
		
		internal static void ClearComboItems(object c) {
			((ComboBox.ObjectCollection)c).Clear();
		}
		
		internal static object GetGridColumns(object c) {
			return ((DataGridView)c).Columns;
		}
		
		/// <summary>
		/// The cast to BaseCollection works for DataGridViewColumnCollection, which derives from
		/// it. Other collection types that don't derive from it throw InvalidCastException.
		/// </summary>
		internal static object GetCollectionEnumerator(object c) {
			return ((BaseCollection)c).GetEnumerator();
		}
		
		internal static object GetEnumeratorCurrent(object c) {
			return ((IEnumerator)c).Current;
		}
		
		internal static bool IsBandVisible(object c) {
			return ((DataGridViewBand)c).Visible;
		}
		
		internal static object GetColumnName(object c) {
			return ((DataGridViewColumn)c).Name;
		}
		
		/// <summary>
		/// Returns the zero-based index of the new item in the collection.
		/// </summary>
		internal static int AddComboItem(object c, object d) {
			return ((ComboBox.ObjectCollection)c).Add(d);
		}
		
		internal static bool MoveNextItem(object c) {
			return ((IEnumerator)c).MoveNext();
		}
		
		internal static void DisposeObject(object c) {
			((IDisposable)c).Dispose();
		}
		
		/// <summary>
		/// Despite its name, this forwards to AddInHost.AppInstance.RestoreControlStates and
		/// returns its int result.
		/// </summary>
		internal static int AppendSetting(object c, object d) {
			return AddInHost.AppInstance.RestoreControlStates(c,d);
		}
		
		/// <summary>
		/// Returns the form that contains the control, or null if it sits on no form. Callers pass
		/// that result straight on without a null check.
		/// </summary>
		internal static object GetParentForm(object c) {
			return ((Control)c).FindForm();
		}
		
		internal static void RegisterControl(object c, object d) {
			AddInHost.AppInstance.I5rmUYBm4ms(c,d);
		}
		
		internal static bool IsVisible(object c) {
			return ((Control)c).Visible;
		}
		
		internal static void SetVisible(object c, bool d) {
			((Control)c).Visible=d;
		}
		
		/// <summary>
		/// Forwards to ApplicationLocator.AppHost.SetTopMost, with the form and the flag.
		/// </summary>
		internal static void SetFormEnabled(object c, bool d) {
			ApplicationLocator.AppHost.SetTopMost(c,d);
		}
		
		/// <summary>
		/// Forwards to AddInHost.AppInstance.SaveControlStates, so it is the saving half of the
		/// pair that AppendSetting restores.
		/// </summary>
		internal static bool ConfirmDiscard(object c, object d) {
			return AddInHost.AppInstance.SaveControlStates(c,d);
		}
		
		internal static void SaveSettingValue(object c, object d, bool e) {
			AddInHost.AppInstance.rc6mUaAMSfD(c,d,e);
		}
		
		internal static object GetText(object c) {
			return ((Control)c).Text;
		}
		
		internal static void SetText(object c, object d) {
			((Control)c).Text=(string)d;
		}
		
		/// <summary>
		/// Looks up a column by its Name, not its HeaderText.
		/// </summary>
		internal static bool ColumnExists(object c, object d) {
			return ((DataGridViewColumnCollection)c).Contains((string)d);
		}
		
		internal static object GetColumnByName(object c, object d) {
			return ((DataGridViewColumnCollection)c)[(string)d];
		}
		
		internal static object GetHeaderText(object c) {
			return ((DataGridViewColumn)c).HeaderText;
		}
		
		/// <summary>
		/// string.Concat treats a null argument as an empty string. For example, "a", null and "c"
		/// give "ac".
		/// </summary>
		internal static object ConcatThree(object c, object d, object e) {
			return string.Concat((string)c,(string)d,(string)e);
		}
		
		/// <summary>
		/// Forwards to SessionStatus.EnvironmentChecker.XD7RaeiitFE. It is the first of the two
		/// checks in UpdateRestrictedControls.
		/// </summary>
		internal static bool IsFeatureEnabled() {
			return SessionStatus.EnvironmentChecker.XD7RaeiitFE();
		}
		
		/// <summary>
		/// Forwards to LicenseServices.LicenseChecker.UKnPmaf3ps, the second check, which runs only
		/// when the first returns true.
		/// </summary>
		internal static bool HasPendingChanges() {
			return LicenseServices.LicenseChecker.UKnPmaf3ps();
		}
		
		internal static void SetEnabled(object c, bool d) {
			((Control)c).Enabled=d;
		}
		
		/// <summary>
		/// Casts both sides to string, so == compares the characters ordinally rather than by
		/// reference. Two nulls count as equal.
		/// </summary>
		internal static bool StringsEqual(object c, object d) {
			return (string)c==(string)d;
		}
		
		/// <summary>
		/// The first argument is the message text and the second is the caption.
		/// </summary>
		internal static DialogResult ShowMessageBox(object c, object d) {
			return MessageBox.Show((string)c,(string)d);
		}
		
		internal static object GetGridRows(object c) {
			return ((DataGridView)c).Rows;
		}
		
		/// <summary>
		/// An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
		/// </summary>
		internal static object GetRowAt(object c, int d) {
			return ((DataGridViewRowCollection)c)[d];
		}
		
		internal static object GetRowCells(object c) {
			return ((DataGridViewRow)c).Cells;
		}
		
		internal static object GetCellByName(object c, object d) {
			return ((DataGridViewCellCollection)c)[(string)d];
		}
		
		internal static object GetCellValue(object c) {
			return ((DataGridViewCell)c).Value;
		}
		
		/// <summary>
		/// Replaces every occurrence. It is what StripMarkers uses to remove its two marker
		/// strings.
		/// </summary>
		internal static object ReplaceText(object c, object d, object e) {
			return ((string)c).Replace((string)d,(string)e);
		}
		
		internal static object GetCellToolTip(object c) {
			return ((DataGridViewCell)c).ToolTipText;
		}
		
		internal static void SetCellToolTip(object c, object d) {
			((DataGridViewCell)c).ToolTipText=(string)d;
		}
		
		/// <summary>
		/// Shows the form modally and returns only after it closes.
		/// </summary>
		internal static DialogResult ShowAsDialog(object c) {
			return ((Form)c).ShowDialog();
		}
		
		internal static bool IsRegexMatch(object c, object d) {
			return ((Regex)c).IsMatch((string)d);
		}
		
		internal static decimal GetNumericValue(object c) {
			return ((NumericUpDown)c).Value;
		}
		
		/// <summary>
		/// Convert.ToInt32 rounds decimals to the nearest integer, with ties going to the even
		/// number. For example, 2.5 becomes 2 and 3.5 becomes 4. Values outside the Int32 range
		/// throw OverflowException.
		/// </summary>
		internal static int ToInt(decimal c) {
			return Convert.ToInt32(c);
		}
		
		/// <summary>
		/// Replaces at most count matches, scanning from character position startAt. For example,
		/// count 1 and startAt 3 on "a-b-c" with pattern "-" and replacement "+" gives "a-b+c". A
		/// count of -1 replaces all matches.
		/// </summary>
		internal static object RegexReplaceWithLimit(object c, object d, object e, int count, int startAt) {
			return ((Regex)c).Replace((string)d,(string)e,count,startAt);
		}
		
		internal static int GetLength(object c) {
			return ((string)c).Length;
		}
		
		internal static DialogResult ShowMessageWithIcon(object c, object d, MessageBoxButtons e, MessageBoxIcon o) {
			return MessageBox.Show((string)c,(string)d,e,o);
		}
		
		/// <summary>
		/// Returns -1 when the text is not found. The comparison is culture-sensitive.
		/// </summary>
		internal static int IndexOfText(object c, object d) {
			return ((string)c).IndexOf((string)d);
		}
		
		/// <summary>
		/// Returns -1 when the character is absent. Passing that result to RemoveFromIndex or
		/// SubstringFrom throws ArgumentOutOfRangeException.
		/// </summary>
		internal static int IndexOfChar(object c, char d) {
			return ((string)c).IndexOf(d);
		}
		
		/// <summary>
		/// Keeps only the characters before the index. For example, "ab:cd" with index 2 gives
		/// "ab".
		/// </summary>
		internal static object RemoveFromIndex(object c, int d) {
			return ((string)c).Remove(d);
		}
		
		/// <summary>
		/// A null string gives 0, non-numeric text throws FormatException, and values outside
		/// -32768 to 32767 throw OverflowException.
		/// </summary>
		internal static short ParseShort(object c) {
			return Convert.ToInt16((string)c);
		}
		
		/// <summary>
		/// An index equal to the length gives an empty string. A larger index throws.
		/// </summary>
		internal static object SubstringFrom(object c, int d) {
			return ((string)c).Substring(d);
		}
		
		internal static bool IsRadioChecked(object c) {
			return ((RadioButton)c).Checked;
		}
		
		internal static int MinOfInts(int c, int d) {
			return Math.Min(c,d);
		}
		
		internal static bool IsCheckBoxChecked(object c) {
			return ((CheckBox)c).Checked;
		}
		
		internal static object ConcatTwo(object c, object d) {
			return string.Concat((string)c,(string)d);
		}
		
		/// <summary>
		/// Forwards to ApplicationLocator.AppHost.eFFGURF2kJ and returns its result unchanged.
		/// </summary>
		internal static object LoadCurrentProfile() {
			return ApplicationLocator.AppHost.eFFGURF2kJ();
		}
		
		/// <summary>
		/// Forwards both arguments to ComReleaseHelper.ComCleanup.xs8ET0Q5hAK.
		/// </summary>
		internal static void AssignValue(object c, object d) {
			ComReleaseHelper.ComCleanup.xs8ET0Q5hAK(c,d);
		}
		
		/// <summary>
		/// Forwards to Formatting2.NumberFormatter.BqVRG8aYdcc with the object and the index.
		/// </summary>
		internal static object FetchListItem(object c, int d) {
			return Formatting2.NumberFormatter.BqVRG8aYdcc(c,d);
		}
		
		internal static object TrimText(object c) {
			return ((string)c).Trim();
		}
		
		/// <summary>
		/// Throws InvalidCastException unless the argument is a List&lt;string&gt;.
		/// </summary>
		internal static int GetListCount(object c) {
			return ((List<string>)c).Count;
		}
		
		/// <summary>
		/// Rounds the same way as ToInt, but throws OverflowException outside -32768 to 32767.
		/// </summary>
		internal static short ToInt16(decimal c) {
			return Convert.ToInt16(c);
		}
		
		internal static object ConcatFour(object c, object d, object e, object o) {
			return string.Concat((string)c,(string)d,(string)e,(string)o);
		}
		
		/// <summary>
		/// Casts to ProfileStore and calls Vb5rd9IAKC with the key cast to string.
		/// </summary>
		internal static object FindSettingEntry(object c, object d) {
			return ((ProfileStore)c).Vb5rd9IAKC((string)d);
		}
		
		internal static int GetBandIndex(object c) {
			return ((DataGridViewBand)c).Index;
		}
		
		internal static object GetCellByIndex(object c, int d) {
			return ((DataGridViewCellCollection)c)[d];
		}
		
		internal static double ToDoubleValue(object c) {
			return Convert.ToDouble(c);
		}
		
		/// <summary>
		/// Casts to NumberFormatter and calls FormatWithDigits with the value and the digit count.
		/// </summary>
		internal static object ComputeItemSize(object c, double d, int e) {
			return ((Formatting2.NumberFormatter)c).FormatWithDigits(d,e);
		}
		
		/// <summary>
		/// Despite its name, this only forwards the number to
		/// ApplicationLocator.AppHost.ShowHelpTopic.
		/// </summary>
		internal static void ExitApplication(int c) {
			ApplicationLocator.AppHost.ShowHelpTopic(c);
		}
		
		/// <summary>
		/// Each SuspendLayout must be matched by a ResumeLayout call. Until then, layout of the
		/// control stays deferred.
		/// </summary>
		internal static void SuspendControlLayout(object c) {
			((Control)c).SuspendLayout();
		}
		
		/// <summary>
		/// Must be paired with EndControlInit on the same object, which ends the batched
		/// initialisation.
		/// </summary>
		internal static void BeginControlInit(object c) {
			((System.ComponentModel.ISupportInitialize)c).BeginInit();
		}
		
		/// <summary>
		/// Does the same as SuspendControlLayout.
		/// </summary>
		internal static void SuspendControlUpdates(object c) {
			((Control)c).SuspendLayout();
		}
		
		/// <summary>
		/// Builds a fully opaque color from red, green and blue. Each component must be between 0
		/// and 255, or ArgumentException is thrown.
		/// </summary>
		internal static Color MakeColor(int c, int d, int e) {
			return Color.FromArgb(c,d,e);
		}
		
		internal static void SetBackColor(object c, Color d) {
			((Control)c).BackColor=d;
		}
		
		internal static void SetButtonFlatStyle(object c, FlatStyle d) {
			((ButtonBase)c).FlatStyle=d;
		}
		
		internal static void SetControlLocation(object c, Point d) {
			((Control)c).Location=d;
		}
		
		internal static void SetControlName(object c, object d) {
			((Control)c).Name=(string)d;
		}
		
		internal static void SetControlSize(object c, Size d) {
			((Control)c).Size=d;
		}
		
		internal static void SetControlTabIndex(object c, int d) {
			((Control)c).TabIndex=d;
		}
		
		internal static void SetUseVisualStyleBack(object c, bool d) {
			((ButtonBase)c).UseVisualStyleBackColor=d;
		}
		
		/// <summary>
		/// Each call adds one more subscription. Adding the same handler twice makes it run twice
		/// per click.
		/// </summary>
		internal static void AddClickHandler(object c, object d) {
			((Control)c).Click+=(EventHandler)d;
		}
		
		internal static void SetAutoSize(object c, bool d) {
			((Control)c).AutoSize=d;
		}
		
		internal static void SetDropDownWidth(object c, int d) {
			((ComboBox)c).DropDownWidth=d;
		}
		
		internal static void SetFormattingEnabled(object c, bool d) {
			((ListControl)c).FormattingEnabled=d;
		}
		
		/// <summary>
		/// The argument must be an object array, and its items are appended in array order.
		/// </summary>
		internal static void AddComboItems(object c, object d) {
			((ComboBox.ObjectCollection)c).AddRange((object[])d);
		}
		
		internal static void SetCheckState(object c, CheckState d) {
			((CheckBox)c).CheckState=d;
		}
		
		internal static void SetRadioTabStop(object c, bool d) {
			((RadioButton)c).TabStop=d;
		}
		
		internal static void SetAnchorStyle(object c, AnchorStyles d) {
			((Control)c).Anchor=d;
		}
		
		internal static object GetControlCollection(object c) {
			return ((Control)c).Controls;
		}
		
		internal static void AddControlToCollection(object c, object d) {
			((Control.ControlCollection)c).Add((Control)d);
		}
		
		internal static void SetTabItemSize(object c, Size d) {
			((TabControl)c).ItemSize=d;
		}
		
		internal static void SetTabPadding(object c, Point d) {
			((TabControl)c).Padding=d;
		}
		
		internal static void SetTabSelectedIndex(object c, int d) {
			((TabControl)c).SelectedIndex=d;
		}
		
		internal static void SetTabPageLocation(object c, Point d) {
			((TabPage)c).Location=d;
		}
		
		internal static void SetControlPadding(object c, Padding d) {
			((Control)c).Padding=d;
		}
		
		internal static void SetTabPageIndex(object c, int d) {
			((TabPage)c).TabIndex=d;
		}
		
		internal static void SetTabPageVisualStyle(object c, bool d) {
			((TabPage)c).UseVisualStyleBackColor=d;
		}
		
		internal static Color BlueColor() {
			return Color.Blue;
		}
		
		internal static void SetForeColor(object c, Color d) {
			((Control)c).ForeColor=d;
		}
		
		internal static void SetGroupTabStop(object c, bool d) {
			((GroupBox)c).TabStop=d;
		}
		
		/// <summary>
		/// The value must lie between Minimum and Maximum, or ArgumentOutOfRangeException is
		/// thrown. Set the range with SetNumericMinimum and SetNumericMaximum first.
		/// </summary>
		internal static void SetNumericValue(object c, decimal d) {
			((NumericUpDown)c).Value=d;
		}
		
		internal static void SetTextBorderStyle(object c, BorderStyle d) {
			((TextBoxBase)c).BorderStyle=d;
		}
		
		internal static void SetTextMultiline(object c, bool d) {
			((TextBoxBase)c).Multiline=d;
		}
		
		internal static Color GetWhite() {
			return Color.White;
		}
		
		internal static void SetTextReadOnly(object c, bool d) {
			((TextBoxBase)c).ReadOnly=d;
		}
		
		/// <summary>
		/// Raising Minimum above the current Value also raises Value to the new minimum.
		/// </summary>
		internal static void SetNumericMinimum(object c, decimal d) {
			((NumericUpDown)c).Minimum=d;
		}
		
		internal static void SetImageAlign(object c, ContentAlignment d) {
			((ButtonBase)c).ImageAlign=d;
		}
		
		internal static void SetRadioChecked(object c, bool d) {
			((RadioButton)c).Checked=d;
		}
		
		/// <summary>
		/// Lowering Maximum below the current Value also lowers Value to the new maximum.
		/// </summary>
		internal static void SetNumericMaximum(object c, decimal d) {
			((NumericUpDown)c).Maximum=d;
		}
		
		internal static Color RedColor() {
			return Color.Red;
		}
		
		internal static void SetComboDropDownStyle(object c, ComboBoxStyle d) {
			((ComboBox)c).DropDownStyle=d;
		}
		
		/// <summary>
		/// Like AddClickHandler, repeated calls stack up the handler.
		/// </summary>
		internal static void AddTextChangedHandler(object c, object d) {
			((Control)c).TextChanged+=(EventHandler)d;
		}
		
		internal static void SetControlFont(object c, object d) {
			((Control)c).Font=(Font)d;
		}
		
		internal static void SetLabelTabStop(object c, bool d) {
			((Label)c).TabStop=d;
		}
		
		internal static void AddLinkClickedHandler(object c, object d) {
			((LinkLabel)c).LinkClicked+=(LinkLabelLinkClickedEventHandler)d;
		}
		
		internal static void SetAutoScaleDimensions(object c, SizeF d) {
			((ContainerControl)c).AutoScaleDimensions=d;
		}
		
		internal static void SetAutoScaleMode(object c, AutoScaleMode d) {
			((ContainerControl)c).AutoScaleMode=d;
		}
		
		internal static Color GetAliceBlue() {
			return Color.AliceBlue;
		}
		
		internal static void SetFormClientSize(object c, Size d) {
			((Form)c).ClientSize=d;
		}
		
		/// <summary>
		/// Returns the same collection as GetControlCollection.
		/// </summary>
		internal static object GetChildControls(object c) {
			return ((Control)c).Controls;
		}
		
		internal static void SetFormBorderStyle(object c, FormBorderStyle d) {
			((Form)c).FormBorderStyle=d;
		}
		
		internal static void SetMaximizeBox(object c, bool d) {
			((Form)c).MaximizeBox=d;
		}
		
		internal static void SetMinimizeBox(object c, bool d) {
			((Form)c).MinimizeBox=d;
		}
		
		/// <summary>
		/// Sets the same Name property as SetControlName.
		/// </summary>
		internal static void SetControlIdentifier(object c, object d) {
			((Control)c).Name=(string)d;
		}
		
		internal static void SetShowIcon(object c, bool d) {
			((Form)c).ShowIcon=d;
		}
		
		internal static void SetStartPosition(object c, FormStartPosition d) {
			((Form)c).StartPosition=d;
		}
		
		internal static void SetControlTag(object c, object d) {
			((Control)c).Tag=d;
		}
		
		internal static void SetTopMost(object c, bool d) {
			((Form)c).TopMost=d;
		}
		
		/// <summary>
		/// The closing handler added here is what saves the control states when the form closes.
		/// </summary>
		internal static void AddFormClosingHandler(object c, object d) {
			((Form)c).FormClosing+=(FormClosingEventHandler)d;
		}
		
		/// <summary>
		/// Subscribes a handler to the form's Load event, which fires once, just before the form is
		/// first shown.
		/// </summary>
		internal static void AddLoadHandler(object c, object d) {
			((Form)c).Load+=(EventHandler)d;
		}
		
		/// <summary>
		/// Passing false resumes without running pending layout. That is why ApplyLayout or
		/// RefreshControlLayout is called separately.
		/// </summary>
		internal static void ResumeControlLayout(object c, bool d) {
			((Control)c).ResumeLayout(d);
		}
		
		/// <summary>
		/// Forces an immediate layout pass. It is needed after ResumeLayout(false) for the pending
		/// layout to take effect.
		/// </summary>
		internal static void ApplyLayout(object c) {
			((Control)c).PerformLayout();
		}
		
		internal static void EndControlInit(object c) {
			((System.ComponentModel.ISupportInitialize)c).EndInit();
		}
		
		/// <summary>
		/// Does the same as ResumeControlLayout.
		/// </summary>
		internal static void ResumeControlUpdates(object c, bool d) {
			((Control)c).ResumeLayout(d);
		}
		
		internal static void RefreshControlLayout(object c) {
			((Control)c).PerformLayout();
		}
		
		/// <summary>
		/// Called only from the static constructor, so it runs before any resource string lookup or
		/// instance code.
		/// </summary>
		internal static void InitializeLibrary() {
			StaticInitializer.Bootstrapper.Initialize();
		}
	}
}
