/*
 * Shows a dialog with one radio button per option string, labelled with the option minus a leading
 * prefix length, and records the picked option in selectedValue. The constructor stores the
 * options and prefix, the Load handler builds the buttons inside optionsPanel, and the OK handler
 * reads them back through their Tag values. The static rememberChoice holds the "remember"
 * checkbox state across instances: each new dialog starts from it, and FormClosing writes it back.
 * Most of the small static methods cast an object argument to a control or string type and set or
 * read one member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace OptionDialog
{
	internal partial class OptionDialogForm : Form
	{
		/// <summary>
		/// Runs once before the first instance is made; rememberChoice is set to true here so the
		/// first dialog opens with the checkbox ticked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static OptionDialogForm()
		{
			InitializeLicensing();
			InitializeStartup();
			OptionDialogForm.rememberChoice = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Only disposes the component container on an explicit Dispose, not from the finalizer
			// path where disposing is false.
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal OptionDialogForm(List<string> options, string prefix)
		{
			Bootstrap4.EntryStub.DoNothing();
			// The resource strings and the "" defaults for prefix and selectedValue are assigned
			// before InitializeComponent, so no string field is null when the designer code runs.
			this.resourceText1 = Resources.ResourceLookup.GetString(126938);
			this.resourceText2 = Resources.ResourceLookup.GetString(127094);
			this.resourceText3 = Resources.ResourceLookup.GetString(127210);
			this.resourceText4 = Resources.ResourceLookup.GetString(127278);
			this.resourceText5 = Resources.ResourceLookup.GetString(127410);
			this.resourceText6 = Resources.ResourceLookup.GetString(127462);
			this.resourceText7 = Resources.ResourceLookup.GetString(127514);
			this.prefix = "";
			this.selectedValue = "";
			this.InitializeComponent();
			// The prefix is both shown in the label and kept for trimming button text in the Load
			// handler; a null prefix would make GetStringLength throw there.
			this.options = options;
			string text;
			((Control)this.prefixLabel).Text = (text = prefix);
			this.prefix = text;
			((CheckBox)this.rememberCheckBox).Checked = OptionDialogForm.rememberChoice;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OptionDialogForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on every close path (OK, Cancel or the title bar), so the next dialog instance
			// starts with whatever the user last left in the checkbox.
			OptionDialogForm.rememberChoice = IsChecked(this.rememberCheckBox);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OptionDialogForm_Load(object sender, EventArgs e)
		{
			// Buttons are stacked in one column at x 16, starting at y 16 and moving down 32 per
			// option, so the third option lands at y 80.
			int x = 16;
			int y = 16;
			int step = 32;
			bool firstChecked = false;
			foreach (string option in this.options)
			{
				RadioButton radioButton = new RadioButton();
				SetAutoSize(radioButton, true);
				SetLocation(radioButton, new Point(x, y));
				SetTabStop(radioButton, true);
				// Drops as many leading characters as the prefix has, without checking that the
				// option actually starts with it: prefix "opt_" turns "opt_fast" into "fast". An
				// option shorter than the prefix makes Substring throw.
				SetText(radioButton, GetSubstring(option, GetStringLength(this.prefix)));
				// The Tag keeps the full untrimmed option, which is what okButton_Click returns as
				// the selection.
				SetTag(radioButton, option);
				SetUseVisualStyleBackColor(radioButton, true);
				// Only the first button is checked, so the dialog always opens with a default
				// choice when the list is not empty.
				if (!firstChecked)
				{
					SetRadioChecked(radioButton, true);
					firstChecked = true;
				}
				AddControl(GetChildControls(this.optionsPanel), radioButton);
				y += step;
			}
			// FindForm on the form itself returns the same form, so this passes this dialog and
			// true to ShellHelper.SetTopMost.
			SetFormVisibility(GetParentForm(this), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void okButton_Click(object sender, EventArgs e)
		{
			// Remembers the Tag of the first button so there is a fallback when none is checked.
			string firstValue = "";
			IEnumerator enumerator = (IEnumerator)GetArrangedEnumerator(GetChildControls(this.optionsPanel));
			try
			{
				while (AdvanceEnumerator(enumerator))
				{
					Control control = (Control)GetEnumeratorCurrent(enumerator);
					// Every child of optionsPanel must be a RadioButton; any other control would
					// throw InvalidCastException here.
					RadioButton radioButton = (RadioButton)control;
					if (IsRadioChecked(radioButton))
					{
						// selectedValue is not cleared first, so a value set by an earlier click
						// stays unless a checked button overwrites it.
						this.selectedValue = GetTag(radioButton).ToString();
					}
					if (GetStringLength(firstValue) == 0)
					{
						firstValue = GetTag(radioButton).ToString();
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
			// Falls back to the first option only when nothing set selectedValue; with an empty
			// options list it stays "".
			if (GetStringLength(this.selectedValue) == 0)
			{
				this.selectedValue = firstValue;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cancelButton_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Throws InvalidCastException if the argument is not IDisposable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object c)
		{
			((IDisposable)c).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object c)
		{
			((Control)c).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object c, AnchorStyles d)
		{
			((Control)c).Anchor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object c, Color d)
		{
			((Control)c).BackColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object c, DialogResult d)
		{
			((Button)c).DialogResult = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object c, FlatStyle d)
		{
			((ButtonBase)c).FlatStyle = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object c, Point d)
		{
			((Control)c).Location = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupResource(int c)
		{
			return Resources.ResourceLookup.GetString(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object c, Size d)
		{
			((Control)c).Size = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object c, int d)
		{
			((Control)c).TabIndex = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object c, object d)
		{
			((Control)c).Text = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object c, bool d)
		{
			((ButtonBase)c).UseVisualStyleBackColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object c, object d)
		{
			((Control)c).Click += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScroll(object c, bool d)
		{
			((ScrollableControl)c).AutoScroll = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object c, BorderStyle d)
		{
			((Panel)c).BorderStyle = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object c, bool d)
		{
			((Control)c).AutoSize = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChecked(object c, bool d)
		{
			((CheckBox)c).Checked = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckState(object c, CheckState d)
		{
			((CheckBox)c).CheckState = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseClickHandler(object c, object d)
		{
			((Control)c).MouseClick += (MouseEventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object c, SizeF d)
		{
			((ContainerControl)c).AutoScaleDimensions = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object c, AutoScaleMode d)
		{
			((ContainerControl)c).AutoScaleMode = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object c, Size d)
		{
			((Form)c).ClientSize = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object c)
		{
			return ((Control)c).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object c, object d)
		{
			((Control.ControlCollection)c).Add((Control)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object c, bool d)
		{
			((Form)c).MaximizeBox = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlIdentifier(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object c, bool d)
		{
			((Form)c).ShowIcon = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowInTaskbar(object c, bool d)
		{
			((Form)c).ShowInTaskbar = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object c, FormStartPosition d)
		{
			((Form)c).StartPosition = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosingHandler(object c, object d)
		{
			((Form)c).FormClosing += (FormClosingEventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object c, object d)
		{
			((Form)c).Load += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object c)
		{
			return ((CheckBox)c).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object c, bool d)
		{
			((RadioButton)c).TabStop = d;
		}

		/// <summary>
		/// Throws NullReferenceException on a null string, which is why prefix and selectedValue
		/// default to "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object c)
		{
			return ((string)c).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSubstring(object c, int d)
		{
			// Substring from index d; d greater than the length throws
			// ArgumentOutOfRangeException.
			return ((string)c).Substring(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object c, object d)
		{
			((Control)c).Tag = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked(object c, bool d)
		{
			((RadioButton)c).Checked = d;
		}

		/// <summary>
		/// Same result as GetControls; both return the control's child collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object c)
		{
			return ((Control)c).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object c)
		{
			return ((Control)c).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormVisibility(object c, bool d)
		{
			// Despite its name, this forwards to ShellHelper.SetTopMost rather than setting the
			// Visible property.
			AppHelpers.ShellHelper.SetTopMost(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetArrangedEnumerator(object c)
		{
			// The enumerator comes from ArrangedElementCollection, so the collection passed in
			// must be a ControlCollection or another ArrangedElementCollection.
			return ((ArrangedElementCollection)c).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object c)
		{
			return ((IEnumerator)c).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioChecked(object c)
		{
			return ((RadioButton)c).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTag(object c)
		{
			return ((Control)c).Tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AdvanceEnumerator(object c)
		{
			return ((IEnumerator)c).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object c)
		{
			return MessageBox.Show((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeLicensing()
		{
			// Called first from the static constructor, before any instance field or control
			// exists.
			Startup5.StaticInitializer.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStartup()
		{
			Bootstrap4.EntryStub.DoNothing();
		}

		private object resourceText1;

		private object resourceText2;

		private object resourceText3;

		private object resourceText4;

		private object resourceText5;

		private object resourceText6;

		/// <summary>
		/// Disposed in Dispose; typed as object, so it must hold an IDisposable when not null.
		/// </summary>
		private object components;

		private object okButton;

		private object cancelButton;

		/// <summary>
		/// Holds the generated radio buttons; okButton_Click relies on it containing nothing else.
		/// </summary>
		private object optionsPanel;

		private object buttonPanel;

		private object prefixLabel;

		private object rememberCheckBox;

		private object resourceText7;

		/// <summary>
		/// Shared by all instances; read in the constructor and written in FormClosing, so it
		/// carries the checkbox state from one dialog to the next.
		/// </summary>
		internal static bool rememberChoice;

		/// <summary>
		/// Holds the prefix string from the constructor; only its length is used, to trim each
		/// option's display text.
		/// </summary>
		private object prefix;

		private List<string> options;

		/// <summary>
		/// Holds the full option string chosen on OK, or "" if no option was ever picked; readable
		/// by other code in the assembly once the dialog has closed.
		/// </summary>
		internal object selectedValue;
	}
}
