/*
 * A selection dialog whose constructor loads seventeen resource strings, builds its controls and
 * keeps the caller's item array for the load handler. On load the array fills a combo box, and the
 * first entry becomes the combo box text. Radio buttons in an option panel are matched to numbers
 * by the last character of their names. SelectRadioByIndex uses that number to check buttons, and
 * the OK handler reads it back into SelectedIndex. The many static one-line helpers cast an object
 * to a WinForms type and read, set or call a single member, throwing InvalidCastException on the
 * wrong type.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace RadioSelectionDialogs
{
	internal partial class RadioSelectionForm : Form
	{
		internal object ItemData;
		
		/// <summary>
		/// Starts at 1 and is only overwritten when OK is clicked with a radio button checked, so
		/// it can be read after the dialog closes in either case.
		/// </summary>
		internal int SelectedIndex;

		private object text1;

		private object text2;

		private object text3;

		private object text4;

		private object text5;

		private object text6;

		private object text7;

		private object text8;

		private object text9;

		private object text10;

		private object text11;

		private object text12;

		private object text13;

		private object text14;

		private object text15;

		private object text16;

		private object text17;

		private object components;

		private object button1;

		private object button2;

		internal object comboBox;

		internal object optionPanel;

		private object radioButton1;

		private object radioButton2;

		private object radioButton3;

		private object radioButton4;

		private object radioButton5;

		private object radioButton6;

		internal RadioSelectionForm(string[] items)
		{
			// Runs before any resource string is loaded, then the strings are fetched before
			// InitializeComponent builds the controls.
			ConfigureLibrary();
			SelectedIndex = 1;
			text1 = LoadResourceString(371316);
			text2 = LoadResourceString(371368);
			text3 = LoadResourceString(371420);
			text4 = LoadResourceString(371488);
			text5 = LoadResourceString(371556);
			text6 = LoadResourceString(371608);
			text7 = LoadResourceString(371660);
			text8 = LoadResourceString(371712);
			text9 = LoadResourceString(371764);
			text10 = LoadResourceString(28650);
			text11 = LoadResourceString(371816);
			text12 = LoadResourceString(359208);
			text13 = LoadResourceString(371868);
			text14 = LoadResourceString(359312);
			text15 = LoadResourceString(359340);
			text16 = LoadResourceString(17220);
			text17 = LoadResourceString(17248);
			InitializeComponent();
			// Kept as object and read only at Load time, so it is stored after the controls exist;
			// a string[] later casts to object[] through array covariance.
			ItemData = items;
		}

		
		private void OnFormLoad(object sender, EventArgs e)
		{
			// Adds every entry in order; a null ItemData makes the object[] cast yield null, which
			// AddRange rejects.
			AddComboItems(GetComboItems(comboBox), ItemData);
			// Needs at least one item: an empty array throws IndexOutOfRangeException here, and a
			// non-string entry fails the string cast in SetControlText.
			SetControlText(comboBox, ((object[])ItemData)[0]);
		}
		
		/// <summary>
		/// Checks each radio button whose name-suffix number equals index, for example index 3
		/// checks "radioButton3"; with no match, no button changes.
		/// </summary>
		internal void SelectRadioByIndex(int index)
		{
			System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetEnumerator2(GetControls(optionPanel));
			try
			{
				while (MoveNext2(enumerator))
				{
					Control control = (Control)GetCurrent(enumerator);
					// Exact type test, so a control whose class merely derives from RadioButton is
					// skipped too.
					if (control.GetType() != (object)typeof(RadioButton))
					{
						continue;
					}
					string name = (string)GetControlName((object)control as RadioButton);
					// Only the final character is parsed: for "radioButton4" the length is 12,
					// Substring(11) gives "4", and 4 results; a non-digit last character makes
					// Convert.ToInt16 throw FormatException.
					int number = ToInt16(Substring2(name, GetLength(name) - 1));
					if (number == index)
					{
						SetChecked((object)control as RadioButton, true);
					}
				}
			}
			finally
			{
				// Enumerators that implement IDisposable are released even when parsing throws
				// inside the loop.
				IDisposable disposable = (object)enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
		}
		
		/// <summary>
		/// Scans all buttons without stopping, so if several were checked the last one in the
		/// panel's Controls order sets SelectedIndex; with none checked, the earlier value stays.
		/// </summary>
		private void OnOkButtonClick(object sender, EventArgs e)
		{
			System.Collections.IEnumerator enumerator = (System.Collections.IEnumerator)GetEnumerator2(GetControls(optionPanel));
			try
			{
				while (MoveNext2(enumerator))
				{
					Control control = (Control)GetCurrent(enumerator);
					if (control.GetType() != (object)typeof(RadioButton))
					{
						continue;
					}
					if (!IsChecked((object)control as RadioButton))
					{
						continue;
					}
					string name = (string)GetControlName((object)control as RadioButton);
					// Same suffix rule as SelectRadioByIndex, so "radioButton2" stores 2.
					SelectedIndex = ToInt16(Substring2(name, GetLength(name) - 1));
				}
			}
			finally
			{
				IDisposable disposable = (object)enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
		}
		
		private void OnCancelButtonClick(object sender, EventArgs e)
		{
		}
		
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit dispose, not when called from
			// finalization with disposing false.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The runtime runs this once, before the first instance constructor or static member of
		/// the class is used.
		/// </summary>
		static RadioSelectionForm()
		{
			InitializeStaticResources();
		}
		
		internal static void ConfigureLibrary()
		{
			StartupHost.Bootstrapper.Initialize();
		}
		
		internal static object LoadResourceString(int id)
		{
			return ResourceProvider.StringTable.GetString(id);
		}
		
		internal static object GetComboItems(object target)
		{
			return ((ComboBox)target).Items;
		}
		
		internal static void AddComboItems(object target, object value)
		{
			((ComboBox.ObjectCollection)target).AddRange((object[])value);
		}
		
		internal static void SetControlText(object target, object value)
		{
			((Control)target).Text = (string)value;
		}
		
		internal static object GetControls(object target)
		{
			return ((Control)target).Controls;
		}
		
		internal static object GetEnumerator2(object target)
		{
			// Control.ControlCollection derives from ArrangedElementCollection, so passing the
			// result of GetControls succeeds here.
			return ((System.Windows.Forms.Layout.ArrangedElementCollection)target).GetEnumerator();
		}
		
		internal static object GetCurrent(object target)
		{
			return ((System.Collections.IEnumerator)target).Current;
		}
		
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}
		
		internal static bool IsChecked(object target)
		{
			return ((RadioButton)target).Checked;
		}
		
		internal static object GetControlName(object target)
		{
			return ((Control)target).Name;
		}
		
		internal static int GetLength(object target)
		{
			return ((string)target).Length;
		}
		
		internal static object Substring2(object target, int value)
		{
			// Returns the tail starting at value; value equal to the length gives an empty string,
			// and a negative value throws ArgumentOutOfRangeException.
			return ((string)target).Substring(value);
		}
		
		internal static short ToInt16(object target)
		{
			// Accepts only text in the Int16 range, so parsing one digit always fits.
			return System.Convert.ToInt16((string)target);
		}
		
		internal static void SetChecked(object target, bool value)
		{
			((RadioButton)target).Checked = value;
		}
		
		internal static bool MoveNext2(object target)
		{
			return ((System.Collections.IEnumerator)target).MoveNext();
		}
		
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}
		
		internal static void SuspendControlLayout(object target)
		{
			((Control)target).SuspendLayout();
		}
		
		internal static void SuspendChildLayout(object target)
		{
			((Control)target).SuspendLayout();
		}
		
		/// <summary>
		/// A button with a DialogResult other than None closes a modally shown form with that
		/// result when clicked.
		/// </summary>
		internal static void SetDialogResult(object target, DialogResult value)
		{
			((Button)target).DialogResult = value;
		}
		
		internal static void SetLocation(object target, Point value)
		{
			((Control)target).Location = value;
		}
		
		internal static void SetControlName(object target, object value)
		{
			((Control)target).Name = (string)value;
		}
		
		internal static void SetSize(object target, Size value)
		{
			((Control)target).Size = value;
		}
		
		internal static void SetTabIndex(object target, int value)
		{
			((Control)target).TabIndex = value;
		}
		
		internal static void SetUseVisualStyleBackColor(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}
		
		internal static void AddClickHandler(object target, object value)
		{
			((Control)target).Click += (EventHandler)value;
		}
		
		internal static void SetFormattingEnabled(object target, bool value)
		{
			((ListControl)target).FormattingEnabled = value;
		}
		
		internal static void AddControl(object target, object value)
		{
			((Control.ControlCollection)target).Add((Control)value);
		}
		
		internal static void SetGroupTabStop(object target, bool value)
		{
			((GroupBox)target).TabStop = value;
		}
		
		internal static void SetAutoSize(object target, bool value)
		{
			((Control)target).AutoSize = value;
		}
		
		internal static void SetRadioTabStop(object target, bool value)
		{
			((RadioButton)target).TabStop = value;
		}
		
		internal static void SetAutoScaleDimensions(object target, SizeF value)
		{
			((ContainerControl)target).AutoScaleDimensions = value;
		}
		
		internal static void SetAutoScaleMode(object target, AutoScaleMode value)
		{
			((ContainerControl)target).AutoScaleMode = value;
		}
		
		internal static void SetClientSize(object target, Size value)
		{
			((Form)target).ClientSize = value;
		}
		
		internal static object GetFormControls(object target)
		{
			return ((Control)target).Controls;
		}
		
		internal static void SetFormName(object target, object value)
		{
			((Control)target).Name = (string)value;
		}
		
		internal static void SetShowIcon(object target, bool value)
		{
			((Form)target).ShowIcon = value;
		}
		
		internal static void SetStartPosition(object target, FormStartPosition value)
		{
			((Form)target).StartPosition = value;
		}
		
		internal static void AddLoadHandler(object target, object value)
		{
			((Form)target).Load += (EventHandler)value;
		}
		
		/// <summary>
		/// Passing true applies layout requests held since the matching SuspendLayout; each suspend
		/// must be paired with one resume.
		/// </summary>
		internal static void ResumeControlLayout(object target, bool value)
		{
			((Control)target).ResumeLayout(value);
		}
		
		internal static void ApplyLayout(object target)
		{
			((Control)target).PerformLayout();
		}
		
		internal static void ResumeFormLayout(object target, bool value)
		{
			((Control)target).ResumeLayout(value);
		}
		
		internal static void InitializeStaticResources()
		{
			StaticInitializer.Bootstrapper.Initialize();
		}
	}
}
