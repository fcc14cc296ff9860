/*
 * Runs a modal-style options dialog whose check boxes and text boxes are handed to a settings
 * manager under a key built from a resource string plus the constructor's number, and which
 * exposes a result string to callers. The constructor passes the setting controls to the manager,
 * and on Load each check box in the options group is ticked when its caption occurs in the
 * selection text box. Later mouse clicks append or remove that caption in the text. OK passes the
 * same controls and key to the manager again, refreshes resultText and closes, while Cancel only
 * closes. Most of the class is static one-call helpers that take object arguments, cast them, and
 * wrap WinForms, string and SolidWorks interop calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using SolidWorks.Interop.sldworks;

namespace WeldmentTools
{
	internal partial class WeldmentForm : Form
	{
		/// <summary>
		/// These resource strings are each looked up once in the constructor by a fixed id and then
		/// kept for the life of the form.
		/// </summary>
		private object resourceText01;
		private object resourceText02;
		private object resourceText03;
		private object resourceText04;
		private object resourceText05;
		private object resourceText06;
		private object resourceText07;
		private object resourceText08;
		private object resourceText09;
		private object resourceText10;
		private object resourceText11;
		private object resourceText12;
		private object resourceText13;
		private object resourceText14;
		/// <summary>
		/// Container for designer components; Dispose releases it only on the managed (disposing)
		/// path.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Button otherControl1;
		private Button otherControl2;
		private TextBox selectionTextBox;
		private CheckBox settingControl1;
		private CheckBox settingControl2;
		private CheckBox settingControl3;
		private LinkLabel otherControl3;
		private GroupBox optionsGroupBox;
		private Label extraControl1;
		private Label extraControl3;
		private Label extraControl4;
		private Label extraControl2;
		private Label extraControl5;
		private Label otherControl4;
		private Label otherControl5;
		private Label otherControl6;
		private TextBox settingControl5;
		private TextBox settingControl4;
		private Label otherControl7;
		private Label otherControl8;
		private object resourceText15;
		private object resourceText16;
		private object resourceText17;
		private object resourceText18;
		private object resourceText19;
		private object resourceText20;
		private object resourceText21;
		private object resourceText22;
		private object resourceText23;
		private object resourceText24;
		private object resourceText25;
		private object resourceText26;
		private object resourceText27;
		private object resourceText28;
		/// <summary>
		/// Holds resource string 2684 until the constructor overwrites it with number.ToString(),
		/// after which it is the tail of the settings key used in the constructor and in
		/// OkButton_Click.
		/// </summary>
		private object settingsSuffix;
		/// <summary>
		/// Created in the constructor before UpdateResultText runs, and is the helpers object that
		/// RunModelSearch casts to SheetMetalHelper.
		/// </summary>
		private object solidWorksHelpers;
		/// <summary>
		/// Starts as an empty string. It is exposed internally, and GetResultText returns it after
		/// calling UpdateResultText.
		/// </summary>
		internal object resultText;
		private List<string> itemNames;
		private bool flag1;
		private bool flag2;
		private bool flag3;
		private bool flag4;
		private bool flag5;
		private bool flag6;

		/// <summary>
		/// Standard dispose pattern: components are disposed only when called from Dispose(), not
		/// from the finalizer, and the base Form cleanup always runs afterwards.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				WeldmentForm.DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// number selects which stored settings entry the dialog uses, and a value of 2 also hides
		/// the five extra labels. Any other value leaves them as InitializeForm set them.
		/// </summary>
		internal WeldmentForm(int number)
		{
			resourceText01 = WeldmentForm.GetResourceString(302720);
			resourceText02 = WeldmentForm.GetResourceString(302812);
			resourceText03 = WeldmentForm.GetResourceString(302928);
			resourceText04 = WeldmentForm.GetResourceString(303044);
			resourceText05 = WeldmentForm.GetResourceString(303096);
			resourceText06 = WeldmentForm.GetResourceString(303148);
			resourceText07 = WeldmentForm.GetResourceString(303200);
			resourceText08 = WeldmentForm.GetResourceString(170936);
			resourceText09 = WeldmentForm.GetResourceString(303268);
			resourceText10 = WeldmentForm.GetResourceString(140984);
			resourceText11 = WeldmentForm.GetResourceString(141076);
			resourceText12 = WeldmentForm.GetResourceString(141144);
			resourceText13 = WeldmentForm.GetResourceString(22900);
			resourceText14 = WeldmentForm.GetResourceString(22928);
			resourceText15 = WeldmentForm.GetResourceString(303576);
			resourceText16 = WeldmentForm.GetResourceString(141788);
			resourceText17 = WeldmentForm.GetResourceString(303628);
			resourceText18 = WeldmentForm.GetResourceString(303760);
			resourceText19 = WeldmentForm.GetResourceString(303812);
			resourceText20 = WeldmentForm.GetResourceString(303864);
			resourceText21 = WeldmentForm.GetResourceString(30286);
			resourceText22 = WeldmentForm.GetResourceString(303916);
			resourceText23 = WeldmentForm.GetResourceString(303968);
			resourceText24 = WeldmentForm.GetResourceString(304020);
			resourceText25 = WeldmentForm.GetResourceString(27194);
			resourceText26 = WeldmentForm.GetResourceString(28402);
			resourceText27 = WeldmentForm.GetResourceString(304072);
			resourceText28 = WeldmentForm.GetResourceString(304164);
			// This value is only in effect during InitializeForm and InitializeOptions below,
			// because the suffix is replaced by number right after them.
			settingsSuffix = WeldmentForm.GetResourceString(2684);
			resultText = "";
			flag1 = true;
			// InitializeForm and InitializeOptions run before any use of the control fields, so
			// GetSettingControls and the visibility changes below act on whatever those calls set
			// up.
			WeldmentForm.InitializeForm(this);
			InitializeOptions();
			// For example, number 3 gives a settings key of resource string 302698 followed by
			// "3", so each number value maps to a separate entry.
			settingsSuffix = number.ToString();
			// Passes the six setting controls and the key to SettingsManager.CountMatchingItems,
			// and the returned count is discarded. OkButton_Click later uses the same array order
			// and the same key, so the two calls refer to one entry.
			WeldmentForm.CompareObjects(this.GetSettingControls(), WeldmentForm.ConcatStrings(WeldmentForm.GetResourceString(302698), settingsSuffix));
			// Only the literal value 2 triggers hiding, and the labels stay hidden for the life of
			// this form.
			if (number == 2)
			{
				WeldmentForm.SetVisible(extraControl1, false);
				WeldmentForm.SetVisible(extraControl2, false);
				WeldmentForm.SetVisible(extraControl3, false);
				WeldmentForm.SetVisible(extraControl4, false);
				WeldmentForm.SetVisible(extraControl5, false);
			}
			// Must exist before UpdateResultText runs and before any RunModelSearch call that is
			// given this field.
			solidWorksHelpers = new SheetMetalTools.SheetMetalHelper();
			// Fills resultText once at construction, so a caller gets a value even if the dialog
			// is cancelled.
			UpdateResultText();
		}

		/// <summary>
		/// Order matters here: the controls go to the settings manager first, then resultText is
		/// rebuilt from the current state, then the form closes.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			// Same controls array and key as in the constructor, but this time
			// SettingsManager.MatchesControlValue is called. Its boolean result is ignored.
			WeldmentForm.ObjectsEqual(this.GetSettingControls(), WeldmentForm.ConcatStrings(WeldmentForm.GetResourceString(302698), settingsSuffix));
			UpdateResultText();
			WeldmentForm.CloseForm(this);
		}

		/// <summary>
		/// Closes without calling the settings manager or UpdateResultText, so resultText keeps the
		/// value it had before the dialog was cancelled.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			WeldmentForm.CloseForm(this);
		}

		/// <summary>
		/// Builds a new array on each call with a fixed slot order: two check boxes, the selection
		/// text box, a check box, then two text boxes. Both settings calls depend on this order and
		/// count, so changing it changes which control pairs with which stored value.
		/// </summary>
		[SpecialName]
		private Control[] GetSettingControls()
		{
			Control[] controls = new Control[6];
			controls[0] = settingControl1;
			controls[1] = settingControl2;
			controls[2] = selectionTextBox;
			controls[3] = settingControl3;
			controls[4] = settingControl4;
			controls[5] = settingControl5;
			return controls;
		}

		/// <summary>
		/// Runs once when the form loads, after the constructor. It syncs the check boxes to the
		/// text and then wires their click handler.
		/// </summary>
		private void WeldmentForm_Load(object sender, EventArgs e)
		{
			// The selection text is read once before the loop, so every check box is tested
			// against the same snapshot.
			string s = (string)WeldmentForm.GetText(this.selectionTextBox);
			// Only direct children of optionsGroupBox are visited. Controls nested deeper, or
			// placed outside the group box, are not synced.
			IEnumerator enumerator = (IEnumerator)WeldmentForm.GetControlEnumerator(WeldmentForm.GetControls(this.optionsGroupBox));
			try
			{
				while (WeldmentForm.MoveNextItem(enumerator))
				{
					Control control = (Control)WeldmentForm.GetCurrentItem(enumerator);
					// The exact runtime type is compared, so a control derived from CheckBox is
					// skipped here as well as labels and text boxes.
					if (!WeldmentForm.TypesEqual(control.GetType(), typeof(CheckBox)))
					{
						continue;
					}
					CheckBox checkBox = (CheckBox)control;
					// A plain substring test (culture-sensitive IndexOf). For example, with
					// selection text "ABCD" a box captioned "BC" is ticked and one captioned "BD"
					// is not. A box with an empty caption counts as found, because IndexOf of an
					// empty string returns 0.
					WeldmentForm.SetChecked(checkBox, WeldmentForm.IndexOfText(s, WeldmentForm.GetText(checkBox)) != -1);
					// The handler is attached after the box's initial state is set, so that
					// initial setting does not edit the text box.
					WeldmentForm.AddMouseClickHandler(checkBox, new MouseEventHandler(this.OptionCheckBox_MouseClick));
				}
			}
			finally
			{
				// Releases the enumerator if it implements IDisposable, the same cleanup a foreach
				// would do.
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					WeldmentForm.DisposeObject(disposable);
				}
			}
		}

		/// <summary>
		/// Assumes the sender is a CheckBox, since only check boxes get this handler in
		/// WeldmentForm_Load. By the time MouseClick fires, the click has already toggled Checked,
		/// so the code acts on the new state.
		/// </summary>
		private void OptionCheckBox_MouseClick(object sender, MouseEventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			string optionText = (string)WeldmentForm.GetText(checkBox);
			// The caption is compared with the live text-box contents rather than the Load
			// snapshot, so edits the user typed by hand are respected.
			bool isListed = WeldmentForm.IndexOfText(WeldmentForm.GetText(this.selectionTextBox), optionText) != -1;
			// A newly ticked box appends its caption only if it is not already present, and a
			// newly cleared box removes it only if it is present. The other two combinations leave
			// the text unchanged.
			if (WeldmentForm.IsChecked(checkBox))
			{
				if (!isListed)
				{
					object control = this.selectionTextBox;
					// The caption is appended with no separator. For example, "AB" plus the option
					// "CD" gives "ABCD".
					WeldmentForm.SetText(control, WeldmentForm.ConcatStrings(WeldmentForm.GetText(control), optionText));
				}
			}
			else if (isListed)
			{
				// string.Replace removes every occurrence, not just the first. For example,
				// clearing "AB" from "ABxAB" leaves "x", and clearing "A" from "AB" also breaks up
				// a longer caption "AB" that contains it.
				WeldmentForm.SetText(this.selectionTextBox, WeldmentForm.ReplaceText(WeldmentForm.GetText(this.selectionTextBox), optionText, ""));
			}
		}

		/// <summary>
		/// The help path is the executable folder joined directly to a resource string. The dialog
		/// is opened with Show, so it is modeless and does not block this form.
		/// </summary>
		private void HelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			WeldmentForm.ShowControl(new DialogModels.HelpDialog((string)WeldmentForm.ConcatStrings(WeldmentForm.GetConfigPath(), WeldmentForm.GetResourceString(130424))));
		}

		/// <summary>
		/// Rebuilds the value before returning it, so callers get a result based on the current
		/// control state rather than the one cached at construction or OK time.
		/// </summary>
		internal string GetResultText()
		{
			UpdateResultText();
			return (string)this.resultText;
		}

		/// <summary>
		/// Takes the directory part of documentPath through FileTools.GetDirectoryOf and joins
		/// middle and suffix to it.
		/// </summary>
		internal string BuildPath(string documentPath, string middle, string suffix)
		{
			string directory = (string)WeldmentForm.ResolveDocument(documentPath);
			// Plain concatenation with no separator added here, so any path separator must already
			// be in the directory or in middle.
			return (string)WeldmentForm.ConcatThreeStrings(directory, middle, suffix);
		}

		/// <summary>
		/// Each static helper below makes one framework or library call on arguments typed as
		/// object. A wrong argument type fails with InvalidCastException at the cast rather than at
		/// compile time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		/// <summary>
		/// This helper and SuspendParentLayout have identical bodies, so either one can be used.
		/// Each call should be matched by one of the Resume helpers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendParentLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object control, AnchorStyles anchor)
		{
			((Control)control).Anchor = anchor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, System.Drawing.Color color)
		{
			((Control)control).BackColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object button, DialogResult result)
		{
			((Button)button).DialogResult = result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object button, FlatStyle style)
		{
			((ButtonBase)button).FlatStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, System.Drawing.Point location)
		{
			((Control)control).Location = location;
		}

		/// <summary>
		/// Every resource string in the constructor and handlers comes through here. It returns
		/// whatever ResourceLookup gives for the id, typed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int id)
		{
			return Resources.ResourceLookup.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object textBox, BorderStyle style)
		{
			((TextBoxBase)textBox).BorderStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiline(object textBox, bool value)
		{
			((TextBoxBase)textBox).Multiline = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetScrollBars(object textBox, System.Windows.Forms.ScrollBars scrollBars)
		{
			((TextBox)textBox).ScrollBars = scrollBars;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChecked(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckState(object checkBox, CheckState state)
		{
			((CheckBox)checkBox).CheckState = state;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetWhiteColor()
		{
			return System.Drawing.Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetBlueColor()
		{
			return System.Drawing.Color.Blue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object control, System.Drawing.Color color)
		{
			((Control)control).ForeColor = color;
		}

		/// <summary>
		/// This helper and GetControlsOf return the same live ControlCollection, not a copy, so
		/// adding through AddControl shows up in later enumerations.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGroupBoxTabStop(object groupBox, bool value)
		{
			((GroupBox)groupBox).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLinkLabelTabStop(object linkLabel, bool value)
		{
			((LinkLabel)linkLabel).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkClickedHandler(object linkLabel, object handler)
		{
			((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseClickHandler(object control, object handler)
		{
			((Control)control).MouseClick += (System.Windows.Forms.MouseEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object container, System.Drawing.SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlsOf(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object form, bool value)
		{
			((Form)form).MaximizeBox = value;
		}

		/// <summary>
		/// Sets Name exactly as SetControlName does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLabel(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowInTaskbar(object form, bool value)
		{
			((Form)form).ShowInTaskbar = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object form, FormStartPosition position)
		{
			((Form)form).StartPosition = position;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeParentLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformParentLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}

		/// <summary>
		/// string.Concat treats a null argument as empty, so this never produces null. For example,
		/// "ab" and null give "ab".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		/// <summary>
		/// The answer comes from SettingsManager.MatchesControlValue, not from comparing the two
		/// arguments directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ObjectsEqual(object first, object second)
		{
			return SettingsStore.SettingsManager.MatchesControlValue(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		/// <summary>
		/// Returns SettingsManager.CountMatchingItems for the two arguments. The constructor uses
		/// it with the setting controls and the settings key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareObjects(object first, object second)
		{
			return SettingsStore.SettingsManager.CountMatchingItems(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// String == compares by value, ordinally, and treats two nulls as equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		/// <summary>
		/// StartsWith(string) is culture-sensitive and throws if the prefix is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object text, object prefix)
		{
			return ((string)text).StartsWith((string)prefix);
		}

		/// <summary>
		/// Works only for collections derived from ArrangedElementCollection, which includes
		/// ControlCollection as returned by GetControls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlEnumerator(object collection)
		{
			return ((ArrangedElementCollection)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentItem(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Type equality is exact, so a base type and a derived type compare unequal.
		/// WeldmentForm_Load relies on this when it filters for CheckBox.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TypesEqual(Type first, Type second)
		{
			return first == second;
		}

		/// <summary>
		/// Culture-sensitive IndexOf that returns -1 when not found and 0 for an empty value.
		/// Callers test against -1 to decide whether text is listed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		/// <summary>
		/// Replaces all occurrences. With newValue "" this deletes them, as
		/// OptionCheckBox_MouseClick does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		/// <summary>
		/// The result is used as a bare prefix in HelpLinkLabel_LinkClicked, with the help file
		/// name appended directly after it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConfigPath()
		{
			return Factories.SettingsStore2.GetExecutableFolder();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		/// <summary>
		/// Returns FileTools.GetDirectoryOf for the path and is the first step of BuildPath.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveDocument(object path)
		{
			return FileUtilities.FileTools.GetDirectoryOf(path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		/// <summary>
		/// Requires an object that implements IModelDoc2. It returns the success flag of
		/// EditRebuild3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EditRebuild(object model)
		{
			return ((IModelDoc2)model).EditRebuild3();
		}

		/// <summary>
		/// Requires an IPartDoc, so passing an assembly or drawing document fails at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsWeldmentPart(object part)
		{
			return ((IPartDoc)part).IsWeldment();
		}

		/// <summary>
		/// Searches the model's features through the SheetMetalHelper held in solidWorksHelpers,
		/// looking for the given name. The result comes back untyped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RunModelSearch(object helpers, object model, object name)
		{
			return ((SheetMetalTools.SheetMetalHelper)helpers).FindFeatureInList((ModelDoc2)model, (string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		/// <summary>
		/// The behaviour of this and the following helpers is defined by the called members in
		/// ShellHelpers, FileTools and SessionCloser rather than by these helper names.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseComObject(object value)
		{
			ShellHelpers.ProcessLauncher.AddEntry(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComProperty(object value)
		{
			return FileUtilities.FileTools.ParseSearchPattern(value);
		}

		/// <summary>
		/// Throws if text is null, since the cast succeeds but .Length dereferences it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// Returns SessionCloser.CanCloseSession unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckLicense()
		{
			return Flags.SessionCloser.CanCloseSession();
		}

		/// <summary>
		/// Local time, not UTC, so results shift with the machine's time zone and daylight saving.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// Passes all three arguments unchanged to ProcessLauncher.AppendReplacedTwice and returns
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIndexedValue(object first, object second, object third)
		{
			ShellHelpers.ProcessLauncher.AppendReplacedTwice(first, second, third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComValue(object value)
		{
			return FileUtilities.FileTools.SanitizeFileName(value);
		}
	}
}
