/*
 * Shows a resizable message dialog with a multiline text box, an OK button, two option check boxes
 * and a delay combo box. Window bounds and the state of the auto-close check box and delay combo
 * box are restored on Load and saved on closing through FormStateStorage.FormStateStore, under a
 * key read from the string table. When auto-close is checked, a one-second timer counts
 * secondsLeft down, shows it on the OK button and closes the form at zero. Nearly every control
 * access goes through small static wrappers that cast object fields to their WinForms types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Settings.Dialog
{
	internal partial class SettingsForm : Form
	{
		/// <summary>
		/// True while the constructor builds controls and while Load applies saved state; the
		/// change handlers return early then, so programmatic changes do not start timers or rewrap
		/// text.
		/// </summary>
		private bool loading;
		private object settingsKey;
		/// <summary>
		/// Tracks whether closeTimer was started here, so the start and stop calls stay paired
		/// across Load, the auto-close toggle and closing.
		/// </summary>
		private bool timerRunning;
		/// <summary>
		/// Countdown in seconds; Load falls back to 5 when the delay text cannot be parsed or is
		/// not positive.
		/// </summary>
		private int secondsLeft;
		/// <summary>
		/// Controls are held as object and cast by the static helpers; a field holding the wrong
		/// type fails only at run time with InvalidCastException.
		/// </summary>
		private object components;
		private object messageTextBox;
		private object okButton;
		private object closeTimer;
		private object wrapCheckBox;
		private object autoCloseCheckBox;
		private object delayComboBox;
		private object optionCheckBox;

		internal SettingsForm()
		{
			// AppStarter.Initialize runs before the first string-table lookup that reads
			// settingsKey.
			PrepareEnvironment();
			this.settingsKey = GetResourceString(6750);
			this.loading = true;
			this.InitializeComponent();
			this.loading = false;
		}

		/// <summary>
		/// Restores saved bounds, then saved control state, so the auto-close check and the delay
		/// text read below are the restored values. Example: restored delay "0" parses to 0 and is
		/// reset to 5, and text that does not parse also gives 5.
		/// </summary>
		private void SettingsForm_Load(object sender, EventArgs e)
		{
			this.loading = true;
			RegisterPopup(GetParentForm(this), this.settingsKey);
			// The returned count is ignored here.
			CompareValues(this.GetStateControls(), this.settingsKey);
			SetEnabled(this.delayComboBox, IsChecked(this.autoCloseCheckBox));
			this.secondsLeft = 5;
			if (IsChecked(this.autoCloseCheckBox))
			{
				try
				{
					this.secondsLeft = ToInt(Deserialize(GetText(this.delayComboBox)));
				}
				catch
				{
					this.secondsLeft = 5;
				}
				if (this.secondsLeft <= 0)
				{
					this.secondsLeft = 5;
				}
				if (!this.timerRunning)
				{
					StartTimer(this.closeTimer);
					this.timerRunning = true;
				}
			}
			this.loading = false;
		}

		/// <summary>
		/// The timer is stopped before state is saved, so no tick can call Close again while the
		/// form is already closing.
		/// </summary>
		private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.timerRunning)
			{
				StopTimer(this.closeTimer);
				this.timerRunning = false;
			}
			ShowHint(GetParentForm(this), this.settingsKey, false);
			// Stores the text of the same controls under the same key that Load restored from; the
			// result is ignored.
			ConfirmClose(this.GetStateControls(), this.settingsKey);
		}

		/// <summary>
		/// Load and closing both use this array, so the two controls are always saved and restored
		/// together in this order.
		/// </summary>
		private Control[] GetStateControls()
		{
			Control[] controls = new Control[2];
			controls[0] = (Control)this.autoCloseCheckBox;
			controls[1] = (Control)this.delayComboBox;
			return controls;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			CloseForm(this);
		}

		/// <summary>
		/// An empty string returns early because string.Replace throws ArgumentException on an
		/// empty oldValue; a null argument fails in GetLength instead. Every occurrence is removed,
		/// not just the first.
		/// </summary>
		internal void RemoveText(string text)
		{
			if (GetLength(text) == 0)
			{
				return;
			}
			SetText(this.messageTextBox, ReplaceText(GetText(this.messageTextBox), text, ""));
		}

		/// <summary>
		/// A blank line separates the new text from the old: with existing "B", PrependLine("A")
		/// gives "A", two newlines, then "B".
		/// </summary>
		internal void PrependLine(string text)
		{
			SetText(this.messageTextBox, ConcatLines(text, GetNewLine(), GetNewLine(), GetText(this.messageTextBox)));
		}

		internal void SetPageText(string text)
		{
			SetText(this.messageTextBox, text);
		}

		/// <summary>
		/// Only checking rewraps, splitting the current text with width 100 and writing it back as
		/// Lines; unchecking leaves the split lines in place.
		/// </summary>
		private void wrapCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.loading)
			{
				return;
			}
			string text = (string)GetText(this.messageTextBox);
			if (IsChecked(this.wrapCheckBox))
			{
				SetLines(this.messageTextBox, ToStringArray(FileIO.FileTextHelper.SplitByWidth(text, 100)));
			}
		}

		/// <summary>
		/// When checked, forwards 2 to Wait and then calls IsReady, discarding its result.
		/// </summary>
		private void optionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.loading)
			{
				return;
			}
			if (IsChecked(this.optionCheckBox))
			{
				Wait(2);
				IsReady();
			}
		}

		/// <summary>
		/// Unchecking stops the countdown but keeps the current secondsLeft and whatever countdown
		/// text the OK button last showed.
		/// </summary>
		private void autoCloseCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.loading)
			{
				return;
			}
			SetEnabled(this.delayComboBox, IsChecked(this.autoCloseCheckBox));
			if (IsChecked(this.autoCloseCheckBox))
			{
				if (!this.timerRunning)
				{
					StartTimer(this.closeTimer);
					this.timerRunning = true;
				}
			}
			else if (this.timerRunning)
			{
				StopTimer(this.closeTimer);
				this.timerRunning = false;
			}
		}

		/// <summary>
		/// Each activation re-reads the delay text, so bringing the form back to the front resets
		/// the countdown to the selected delay. The null arguments are unused by the handler.
		/// </summary>
		private void SettingsForm_Activated(object sender, EventArgs e)
		{
			this.delayComboBox_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Unlike Load, a parsed 0 or negative value is kept: with "0" the next tick makes it -1
		/// and closes the form. Text that fails to parse leaves secondsLeft unchanged.
		/// </summary>
		private void delayComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.loading)
			{
				return;
			}
			try
			{
				string value = (string)Deserialize(GetText(this.delayComboBox));
				this.secondsLeft = ToInt(value);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The decrement comes first, so from 5 the button shows 4 after one second and the form
		/// closes on the fifth tick. The button text is the number between two string-table
		/// entries.
		/// </summary>
		private void closeTimer_Tick(object sender, EventArgs e)
		{
			this.secondsLeft--;
			SetText(this.okButton, ConcatText(GetResourceString(6764), this.secondsLeft.ToString(), GetResourceString(6774)));
			RefreshControl(this.okButton);
			if (this.secondsLeft <= 0)
			{
				CloseForm(this);
			}
		}

		/// <summary>
		/// components owns closeTimer, since the timer was created with that container, so
		/// disposing it also disposes the timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places the controls with layout suspended. The timer interval is 1000 ms, and
		/// okButton carries DialogResult.OK, so clicking it under ShowDialog both closes the form
		/// and sets that result. Load, Activated and FormClosing handlers are attached here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.messageTextBox = new TextBox();
			this.okButton = new Button();
			this.closeTimer = new Timer((IContainer)this.components);
			this.wrapCheckBox = new CheckBox();
			this.autoCloseCheckBox = new CheckBox();
			this.delayComboBox = new ComboBox();
			this.optionCheckBox = new CheckBox();
			SuspendControlLayout(this);
			SetAnchor(this.messageTextBox, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			SetLocation(this.messageTextBox, new Point(1, 1));
			SetMultiline(this.messageTextBox, true);
			SetName(this.messageTextBox, GetResourceString(6782));
			SetScrollBars(this.messageTextBox, ScrollBars.Both);
			SetSize(this.messageTextBox, new Size(509, 230));
			SetTabIndex(this.messageTextBox, 208);
			SetWordWrap(this.messageTextBox, false);
			SetAnchor(this.okButton, AnchorStyles.Bottom | AnchorStyles.Right);
			SetBackColor(this.okButton, MakeColor(180, 250, 180));
			SetDialogResult(this.okButton, DialogResult.OK);
			SetFlatStyle(this.okButton, FlatStyle.Flat);
			SetLocation(this.okButton, new Point(428, 231));
			SetName(this.okButton, GetResourceString(6798));
			SetSize(this.okButton, new Size(82, 24));
			SetTabIndex(this.okButton, 235);
			SetText(this.okButton, GetResourceString(1230));
			SetUseVisualStyleBackColor(this.okButton, false);
			AddClickHandler(this.okButton, new EventHandler(this.okButton_Click));
			SetInterval(this.closeTimer, 1000);
			AddTickHandler(this.closeTimer, new EventHandler(this.closeTimer_Tick));
			SetAnchor(this.wrapCheckBox, AnchorStyles.Bottom | AnchorStyles.Left);
			SetAutoSize(this.wrapCheckBox, true);
			SetLocation(this.wrapCheckBox, new Point(7, 235));
			SetName(this.wrapCheckBox, GetResourceString(6818));
			SetSize(this.wrapCheckBox, new Size(72, 16));
			SetTabIndex(this.wrapCheckBox, 236);
			SetText(this.wrapCheckBox, GetResourceString(6838));
			SetUseVisualStyleBackColor(this.wrapCheckBox, true);
			AddCheckedChangedHandler(this.wrapCheckBox, new EventHandler(this.wrapCheckBox_CheckedChanged));
			SetAnchor(this.autoCloseCheckBox, AnchorStyles.Bottom | AnchorStyles.Right);
			SetAutoSize(this.autoCloseCheckBox, true);
			SetLocation(this.autoCloseCheckBox, new Point(296, 235));
			SetName(this.autoCloseCheckBox, GetResourceString(6850));
			SetSize(this.autoCloseCheckBox, new Size(72, 16));
			SetTabIndex(this.autoCloseCheckBox, 237);
			SetText(this.autoCloseCheckBox, GetResourceString(6878));
			SetUseVisualStyleBackColor(this.autoCloseCheckBox, true);
			AddCheckedChangedHandler(this.autoCloseCheckBox, new EventHandler(this.autoCloseCheckBox_CheckedChanged));
			SetAnchor(this.delayComboBox, AnchorStyles.Bottom | AnchorStyles.Right);
			SetFormattingEnabled(this.delayComboBox, true);
			AddItems(GetItems(this.delayComboBox), new object[]
			{
				GetResourceString(6890),
				GetResourceString(6898)
			});
			SetLocation(this.delayComboBox, new Point(370, 233));
			SetName(this.delayComboBox, GetResourceString(6908));
			SetSize(this.delayComboBox, new Size(52, 20));
			SetTabIndex(this.delayComboBox, 238);
			AddSelectedIndexChangedHandler(this.delayComboBox, new EventHandler(this.delayComboBox_SelectedIndexChanged));
			SetAnchor(this.optionCheckBox, AnchorStyles.Bottom | AnchorStyles.Left);
			SetAutoSize(this.optionCheckBox, true);
			SetLocation(this.optionCheckBox, new Point(85, 235));
			SetName(this.optionCheckBox, GetResourceString(6930));
			SetSize(this.optionCheckBox, new Size(120, 16));
			SetTabIndex(this.optionCheckBox, 239);
			SetText(this.optionCheckBox, GetResourceString(6956));
			SetUseVisualStyleBackColor(this.optionCheckBox, true);
			AddCheckedChangedHandler(this.optionCheckBox, new EventHandler(this.optionCheckBox_CheckedChanged));
			SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetClientSize(this, new Size(511, 255));
			AddControl(GetControls(this), this.okButton);
			AddControl(GetControls(this), this.optionCheckBox);
			AddControl(GetControls(this), this.delayComboBox);
			AddControl(GetControls(this), this.wrapCheckBox);
			AddControl(GetControls(this), this.messageTextBox);
			AddControl(GetControls(this), this.autoCloseCheckBox);
			SetControlName(this, GetResourceString(6976));
			SetShowIcon(this, false);
			SetText(this, GetResourceString(6994));
			AddActivatedHandler(this, new EventHandler(this.SettingsForm_Activated));
			AddFormClosingHandler(this, new FormClosingEventHandler(this.SettingsForm_FormClosing));
			AddLoadHandler(this, new EventHandler(this.SettingsForm_Load));
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}

		internal static void PrepareEnvironment()
		{
			StartupHelpers.AppStarter.Initialize();
		}

		/// <summary>
		/// Returns object, so callers pass it on to helpers that cast it to string.
		/// </summary>
		internal static object GetResourceString(int id)
		{
			return ResourceHost.StringTable.GetString(id);
		}

		internal static object GetParentForm(object control)
		{
			return ((Control)control).FindForm();
		}

		internal static void RegisterPopup(object form, object key)
		{
			FormStateStorage.FormStateStore.ApplyWindowBounds(form, key);
		}

		internal static int CompareValues(object controls, object key)
		{
			return FormStateStorage.FormStateStore.CountMatchingItems(controls, key);
		}

		internal static bool IsChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		internal static void SetEnabled(object control, bool value)
		{
			((Control)control).Enabled = value;
		}

		internal static object GetText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// Passes the value to FileTextHelper.SanitizeFileName and returns what it gives back.
		/// </summary>
		internal static object Deserialize(object value)
		{
			return FileIO.FileTextHelper.SanitizeFileName(value);
		}

		/// <summary>
		/// Convert.ToInt32 returns 0 for null, throws FormatException on non-numeric text and
		/// OverflowException outside the Int32 range; Load and the combo handler catch these.
		/// </summary>
		internal static int ToInt(object value)
		{
			return Convert.ToInt32((string)value);
		}

		internal static void StartTimer(object timer)
		{
			((Timer)timer).Start();
		}

		internal static void StopTimer(object timer)
		{
			((Timer)timer).Stop();
		}

		internal static void ShowHint(object form, object key, bool flag)
		{
			FormStateStorage.FormStateStore.StoreControlBounds(form, key, flag);
		}

		internal static bool ConfirmClose(object controls, object key)
		{
			return FormStateStorage.FormStateStore.StoreControlText(controls, key);
		}

		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		internal static int GetLength(object text)
		{
			return ((string)text).Length;
		}

		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		internal static void SetText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		internal static object ConcatLines(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		/// <summary>
		/// Requires a List&lt;string&gt;; any other type throws InvalidCastException.
		/// </summary>
		internal static object ToStringArray(object list)
		{
			return ((List<string>)list).ToArray();
		}

		internal static void SetLines(object textBox, object lines)
		{
			((TextBoxBase)textBox).Lines = (string[])lines;
		}

		/// <summary>
		/// Forwards count to SettingsStore.WriteCountLine.
		/// </summary>
		internal static void Wait(int count)
		{
			PathSettings.SettingsStore.WriteCountLine(count);
		}

		internal static bool IsReady()
		{
			return FormStateStorage.FormStateStore.IsReady();
		}

		internal static object ConcatText(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		internal static void RefreshControl(object control)
		{
			((Control)control).Refresh();
		}

		/// <summary>
		/// Requires an IDisposable; Dispose calls it only when components is not null.
		/// </summary>
		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SetAnchor(object control, AnchorStyles value)
		{
			((Control)control).Anchor = value;
		}

		internal static void SetLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		internal static void SetMultiline(object textBox, bool value)
		{
			((TextBoxBase)textBox).Multiline = value;
		}

		internal static void SetName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetScrollBars(object textBox, ScrollBars value)
		{
			((TextBox)textBox).ScrollBars = value;
		}

		internal static void SetSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		internal static void SetWordWrap(object textBox, bool value)
		{
			((TextBoxBase)textBox).WordWrap = value;
		}

		internal static Color MakeColor(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		internal static void SetBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}

		internal static void SetDialogResult(object button, DialogResult value)
		{
			((Button)button).DialogResult = value;
		}

		internal static void SetFlatStyle(object button, FlatStyle value)
		{
			((ButtonBase)button).FlatStyle = value;
		}

		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static void SetInterval(object timer, int value)
		{
			((Timer)timer).Interval = value;
		}

		internal static void AddTickHandler(object timer, object handler)
		{
			((Timer)timer).Tick += (EventHandler)handler;
		}

		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		internal static void AddCheckedChangedHandler(object checkBox, object handler)
		{
			((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
		}

		internal static void SetFormattingEnabled(object listControl, bool value)
		{
			((ListControl)listControl).FormattingEnabled = value;
		}

		internal static object GetItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		internal static void AddItems(object items, object values)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])values);
		}

		internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
		{
			((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
		}

		internal static void SetAutoScaleDimensions(object control, SizeF value)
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

		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		/// <summary>
		/// Adds the control to the given collection, which sets the control's parent to the
		/// collection's owner.
		/// </summary>
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		internal static void AddActivatedHandler(object form, object handler)
		{
			((Form)form).Activated += (EventHandler)handler;
		}

		internal static void AddFormClosingHandler(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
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
	}
}
