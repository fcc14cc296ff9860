/*
 * Shows a small dialog where the user picks a named entry or types a number, and writes the
 * resulting number under a per-slot key to a settings file. The constructor runs the startup
 * routine and builds the label, combo box and button. Load reads a UTF-8 text file, fills a
 * name-to-id table and the combo list from it, and passes the form and a key to FormStateStore.
 * OkButton_Click turns the combo text into a number, saves it and closes the form; closing hands
 * the form to FormStateStore again under the same key. Most members are one-line static wrappers
 * that cast object arguments to WinForms, string or Hashtable types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using App.Configuration;
using FileIO;
using FormStateStorage;
using Logging;
using PathSettings;
using ResourceHost;
using StartupHelpers;

namespace SettingsApp
{
	internal partial class SettingsForm : Form
	{
		/// <summary>
		/// Disposed in Dispose when it is not null.
		/// </summary>
		private object components;
		private object label;
		private object comboBox;
		private object okButton;
		/// <summary>
		/// Suffix of SettingKey. It holds 1 while InitializeComponent runs and the constructor's
		/// argument afterwards.
		/// </summary>
		private int slotIndex;
		/// <summary>
		/// Hashtable from trimmed entry name to its boxed int id. It is created in Load and read in
		/// OkButton_Click, so it is null until Load has run.
		/// </summary>
		private object entries;

		/// <summary>
		/// Disposes components only on an explicit dispose, then lets the base Form release its own
		/// resources.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended first, resumed without a pass and then run once with PerformLayout,
		/// so the property changes in between trigger one layout instead of many.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			label = new Label();
			comboBox = new ComboBox();
			okButton = new Button();
			SuspendControlLayout(this);
			SetAutoSize(label, true);
			SetLocation(label, new Point(44, 36));
			SetControlName(label, GetResourceText(756));
			SetSize(label, new Size(185, 12));
			SetTabIndex(label, 0);
			SetControlText(label, GetResourceText(772));
			SetFormattingEnabled(comboBox, true);
			SetLocation(comboBox, new Point(46, 83));
			SetControlName(comboBox, GetResourceText(808));
			SetSize(comboBox, new Size(287, 20));
			SetTabIndex(comboBox, 1);
			SetLocation(okButton, new Point(143, 169));
			SetControlName(okButton, GetResourceText(822));
			SetSize(okButton, new Size(75, 23));
			SetTabIndex(okButton, 2);
			SetControlText(okButton, GetResourceText(836));
			SetUseVisualStyleBackColor(okButton, true);
			AddClickHandler(okButton, new EventHandler(OkButton_Click));
			SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetClientSize(this, new Size(368, 223));
			AddControl(GetControls(this), okButton);
			AddControl(GetControls(this), comboBox);
			AddControl(GetControls(this), label);
			SetMaximizeBox(this, false);
			SetMinimizeBox(this, false);
			SetFormName(this, GetResourceText(844));
			SetShowIcon(this, false);
			SetStartPosition(this, FormStartPosition.CenterParent);
			SetControlText(this, GetResourceText(858));
			AddFormClosingHandler(this, new FormClosingEventHandler(SettingsForm_FormClosing));
			AddLoadHandler(this, new EventHandler(SettingsForm_Load));
			ResumeControlLayout(this, false);
			PerformLayout2(this);
		}

		/// <summary>
		/// SettingKey is read only when OK is clicked, after the assignment below, so it always
		/// uses the passed index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SettingsForm(int index)
		{
			RunStartupCheck();
			slotIndex = 1;
			InitializeComponent();
			slotIndex = index;
		}

		/// <summary>
		/// Resource text followed by the slot number; slot 3 gives the prefix plus "3", and a
		/// negative slot keeps its minus sign.
		/// </summary>
		private string SettingKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (string)ConcatStrings(GetResourceText(876), slotIndex.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SettingsForm_Load(object sender, EventArgs e)
		{
			// Path is the store directory string joined directly to a resource file name, with no
			// separator added here.
			string path = (string)ConcatStrings(GetSettingsStore(), GetResourceText(886));
			List<string> lines = FileTextHelper.ReadLines(path, GetUtf8Encoding(), false);
			entries = new Hashtable();
			foreach (string line in lines)
			{
				// Lines with no '=' cannot give a name and id, so they are skipped.
				if (IndexOfChar(line, '=') == -1)
				{
					continue;
				}
				// Lines starting with the resource prefix are skipped even when they contain '='.
				if (StartsWithText(line, GetResourceText(924)))
				{
					continue;
				}
				// For "x=12=Name" the parts are "x", "12" and "Name"; anything after a third '='
				// is ignored.
				string[] parts = (string[])SplitText(line, new char[] { '=' });
				if (parts.Length < 3)
				{
					continue;
				}
				// A second field that is not an integer makes Convert.ToInt32 throw, and no
				// handler here catches it.
				int id = ToInt(TrimText(parts[1]));
				string name = (string)TrimText(parts[2]);
				// Ids of 200 or more never reach the table or the list.
				if (id >= 200)
				{
					continue;
				}
				// For a repeated name the first line wins; the check also keeps Hashtable.Add from
				// throwing on a duplicate key.
				if (ContainsKey2(entries, name))
				{
					continue;
				}
				AddEntry(entries, name, id);
				AddComboItem(GetComboItems(comboBox), name);
			}
			RegisterForm(FindParentForm(this), GetResourceText(932));
		}

		/// <summary>
		/// Uses the same resource key as Load, so both calls refer to one saved entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveFormEntry(FindParentForm(this), GetResourceText(932), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OkButton_Click(object sender, EventArgs e)
		{
			// -2 marks "no value resolved"; both branches below leave it in place on failure.
			int value = -2;
			string text = (string)TrimText(GetControlText(comboBox));
			// Text that passes IsEmptyValue (every character a number, or empty) is converted
			// directly as a number. Any other text is treated as an entry name and looked up in the
			// table built in Load.
			if (IsEmptyValue(text))
			{
				// Empty text or a number beyond int throws; value stays at -2.
				try
				{
					value = ToInt(text);
				}
				catch
				{
				}
			}
			else
			{
				// A name not in the table gives null, whose unboxing throws; the exception is
				// swallowed and value stays at -2.
				try
				{
					value = ToInt32Value(GetEntry(entries, text));
				}
				catch
				{
				}
			}
			// After logging, the method goes on: -2 is still written under SettingKey and the form
			// still closes.
			if (value == -2)
			{
				ShowError(GetResourceText(948));
			}
			// This path comes from ResolveDataFolder, not the directory Load reads from.
			string path = (string)ConcatStrings(CreateDefaultStore(), GetResourceText(974));
			SettingsFile settings = new SettingsFile(path);
			SaveEntry(settings, SettingKey, value.ToString());
			CloseForm(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		/// <summary>
		/// Every name, caption and key in this form comes from StringTable by numeric id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceText(int id)
		{
			return StringTable.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object listControl, bool value)
		{
			((ListControl)listControl).FormattingEnabled = value;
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
		internal static void SetAutoScaleDimensions(object o, SizeF value)
		{
			((ContainerControl)o).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object o, AutoScaleMode value)
		{
			((ContainerControl)o).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object form, bool value)
		{
			((Form)form).MaximizeBox = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimizeBox(object form, bool value)
		{
			((Form)form).MinimizeBox = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object form, FormStartPosition t)
		{
			((Form)form).StartPosition = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosingHandler(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool t)
		{
			((Control)control).ResumeLayout(t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformLayout2(object control)
		{
			((Control)control).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartupCheck()
		{
			AppStarter.Initialize();
		}

		/// <summary>
		/// string.Concat treats a null argument as an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object o, object t)
		{
			return string.Concat((string)o, (string)t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettingsStore()
		{
			return PathSettings.SettingsStore.GetAssemblyDirectory();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object text, char t)
		{
			return ((string)text).IndexOf(t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object o, object t)
		{
			return ((string)o).StartsWith((string)t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitText(object text, object t)
		{
			return ((string)text).Split((char[])t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}

		/// <summary>
		/// Convert.ToInt32 returns 0 for a null string and throws on empty, non-numeric or
		/// out-of-range text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt(object text)
		{
			return Convert.ToInt32((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ContainsKey2(object table, object t)
		{
			return ((Hashtable)table).ContainsKey(t);
		}

		/// <summary>
		/// Hashtable.Add throws if the key already exists; Load checks ContainsKey2 first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddEntry(object o, object t, object value)
		{
			((Hashtable)o).Add(t, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		/// <summary>
		/// Returns the index of the new item; Load ignores it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddComboItem(object items, object t)
		{
			return ((ComboBox.ObjectCollection)items).Add(t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindParentForm(object control)
		{
			return ((Control)control).FindForm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RegisterForm(object o, object t)
		{
			FormStateStore.ApplyWindowLocation(o, t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveFormEntry(object o, object t, bool value)
		{
			FormStateStore.StoreControlLocation(o, t, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEmptyValue(object o)
		{
			return FileTextHelper.ContainsDigit(o);
		}

		/// <summary>
		/// The Hashtable indexer returns null for a missing key instead of throwing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntry(object table, object t)
		{
			return ((Hashtable)table)[t];
		}

		/// <summary>
		/// Unboxing null throws NullReferenceException, and a boxed non-int throws
		/// InvalidCastException; OkButton_Click catches both.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt32Value(object o)
		{
			return (int)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowError(object o)
		{
			WindowLogger.LogMessage(o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDefaultStore()
		{
			return PathSettings.SettingsStore.ResolveDataFolder();
		}

		/// <summary>
		/// The bool from SetValue is returned, but OkButton_Click discards it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SaveEntry(object o, object t, object value)
		{
			return ((SettingsFile)o).SetValue((string)t, (string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}
	}
}
