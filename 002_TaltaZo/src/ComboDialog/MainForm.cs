/*
 * Shows a small dialog that fills a combo box from a text file in the executable's directory and
 * stores the user's choice as a number in a per-user settings file. On Load, lines of that file
 * are parsed into a Hashtable mapping each name to its number, and the names are added to the
 * combo box. The OK click turns the typed or chosen text back into a number through that same
 * table, writes it under a key built from the constructor's index, and closes the form. Form
 * position is restored on Load and saved on closing under one shared resource key. Most static
 * helpers below wrap a single framework or library call, casting Object arguments to the concrete
 * type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;
using SolidWorksTools;
using SolidWorksTools.File;

namespace ComboDialog {
	partial class MainForm: Form {
		/// <summary>
		/// Suffix for the settings key; ends up holding the constructor's settingIndex.
		/// </summary>
		Int32 index;
		/// <summary>
		/// Hashtable from name to Int32, filled only in MainForm_Load and read in okButton_Click.
		/// </summary>
		Object entries;
		Object components;
		/// <summary>
		/// Typed as Object, so every use goes through a helper that casts to Label, ComboBox or
		/// Button.
		/// </summary>
		Object label, comboBox, okButton;

		internal MainForm(Int32 settingIndex) {
			ShowHelp();
			index=1;
			// Must run before Load fires, because it creates comboBox and wires the Load and
			// FormClosing handlers.
			InitializeComponent();
			index=settingIndex;
		}

		string GetSettingKey() {
			// Appends the decimal index to a fixed resource prefix, so index 3 gives that prefix
			// followed by "3".
			return (String)ConcatStrings(GetResourceString(2120), index.ToString());
		}

		void MainForm_Load(object sender, EventArgs e) {
			String path;
			List<String> lines;
			String[] parts;
			Int32 number;
			String key;

			path=(String)ConcatStrings(GetSourceText(),
				GetResourceString(2130));
			lines=TextFileUtilities
				.TextUtilities
				.ReadLines(path,
				GetUtf8Encoding(),
				false);
			// Rebuilt on every Load, so a second Load starts from an empty table.
			entries=new Hashtable();
			foreach(String line in lines) {
				// Lines without '=' are skipped, and so are lines starting with the resource
				// prefix checked below.
				if(IndexOfChar(line, '=')==-1)
					continue;

				if(StartsWithText(line, GetResourceString(2168)))
					continue;

				// A line "a = 12 = Steel" splits into "a ", " 12 ", " Steel", giving number 12 and
				// key "Steel"; fields after the third are ignored.
				parts=(String[])SplitByChars(line, new char[] { '=' });
				if(parts.Length<3)
					continue;

				number=ParseInt(TrimText(parts[1]));
				key=(String)TrimText(parts[2]);
				// Only numbers below 200 are offered, so a line with 250 is dropped.
				if(number>=200)
					continue;

				// The first line for a name wins; later duplicates are skipped, which also keeps
				// Hashtable.Add from throwing.
				if(HasKey(entries, key))
					continue;

				AddEntry(entries, key, number);
				AddItem(GetItems(comboBox), key);
			}

			// Restores the saved form location under the same key that MainForm_FormClosing saves
			// to.
			SaveSetting(FindParentForm(this), GetResourceString(2176));
		}

		void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			SaveSettingFlag(FindParentForm(this), GetResourceString(2176), true);
		}

		void okButton_Click(object sender, EventArgs e) {
			Int32 value;
			String text, path;
			KeyValueFileStore.SettingsFile settings;

			// -2 marks "no number found"; it survives when parsing fails or the name is not in the
			// table.
			value=-2;
			text=(String)TrimText(GetControlText(comboBox));
			// Any text containing a digit is parsed directly as the number, so typing "150" stores
			// 150 without looking it up. Text that mixes digits and letters leaves the value at -2.
			if(IsValid(text)) {
				try {
					value=ParseInt(text);
				} catch(FormatException) { }
			} else {
				try {
					if(HasKey(entries, text))
						value=ToInt(GetEntry(entries, text));
				} catch { }
			}

			// Only a message is passed on; the -2 is still written to the settings file below and
			// the form still closes.
			if(value==-2)
				ShowError(GetResourceString(2192));

			// The target file is the personal settings path plus a resource file name, and the key
			// comes from GetSettingKey.
			path=(String)ConcatStrings(GetSelectedValue(),
				GetResourceString(2218));
			settings=new KeyValueFileStore.SettingsFile(path);
			TryAddRecord(settings, GetSettingKey(), value.ToString());
			CloseForm(this);
		}

		protected override void Dispose(bool disposing) {
			// Disposes components only on an explicit Dispose and only when it is non-null, then
			// always lets the base Form clean up.
			if(disposing) {
				if(components!=null)
					DisposeObject(components);
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended while the three controls are positioned, then resumed without an
		/// immediate layout and laid out once with PerformLayout.
		/// </summary>
		void InitializeComponent() {
			label=new Label();
			comboBox=new ComboBox();
			okButton=new Button();
			SuspendControlLayout(this);

			SetAutoSize(label, true);
			SetLocation(label, new Point(44, 36));
			SetControlName(label, GetResourceString(1770));
			SetSize(label, new Size(185, 12));
			SetTabIndex(label, 0);
			SetControlText(label, GetResourceString(2242));

			SetFormattingEnabled(comboBox, true);
			SetLocation(comboBox, new Point(46, 83));
			SetControlName(comboBox,
				GetResourceString(2278));
			SetSize(comboBox, new Size(287, 20));
			SetTabIndex(comboBox, 1);

			SetLocation(okButton,
				new Point(143, 169));
			SetControlName(okButton,
				GetResourceString(2292));
			SetSize(okButton, new Size(75, 23));
			SetTabIndex(okButton, 2);
			SetControlText(okButton, GetResourceString(1762));
			SetUseVisualStyleBackColor(okButton, true);
			AddClickHandler(okButton, new EventHandler(okButton_Click));

			SetAutoScaleDimensions(this, new SizeF(6F, 12F));
			SetAutoScaleMode(this,
				AutoScaleMode.Font);
			SetClientSize(this, new Size(368, 223));
			AddControl(GetControls(this), okButton);
			AddControl(GetControls(this), comboBox);
			AddControl(GetControls(this), label);
			SetMaximizeBox(this, false);
			SetMinimizeBox(this, false);
			SetFormName(this, GetResourceString(2306));
			SetShowIcon(this, false);
			SetStartPosition(this,
				FormStartPosition.CenterParent);
			SetControlText(this, GetResourceString(2320));
			AddFormClosingHandler(this,
				new FormClosingEventHandler(MainForm_FormClosing));
			AddLoadHandler(this, new EventHandler(MainForm_Load));
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}

		internal static void ShowHelp() {
			StartupHelper
				.StartupHelper
				.Initialize();
		}

		internal static Object GetResourceString(int id) {
			return Localization
			.ResourceLookup
			.GetString(id);
		}

		internal static Object ConcatStrings(Object first, Object second) {
			// Both arguments must be strings or null; other types make the cast throw
			// InvalidCastException.
			return String.Concat((String)first, (String)second);
		}

		internal static Object GetSourceText() {
			return WindowLayoutTools
			.SettingsStore
			.GetExecutableDirectory();
		}

		internal static Object GetUtf8Encoding() {
			return System.Text.Encoding.UTF8;
		}

		internal static Int32 IndexOfChar(Object text, char value) {
			return ((String)(text)).IndexOf(value);
		}

		internal static bool StartsWithText(Object text, Object prefix) {
			return ((((String)(text)).StartsWith((String)prefix)));
		}

		internal static Object SplitByChars(Object text, Object separators) {
			return ((String)(text)).Split((Char[])separators);
		}

		internal static Object TrimText(Object text) {
			return ((String)(text)).Trim();
		}

		internal static Int32 ParseInt(Object text) {
			// Convert.ToInt32 on a string returns 0 for null and throws FormatException for
			// non-numeric text.
			return Convert.ToInt32((String)text);
		}

		internal static bool HasKey(Object table, Object key) {
			return ((((Hashtable)(table)).ContainsKey(key)));
		}

		internal static Object GetItems(Object comboBox) {
			return ((ComboBox)(comboBox)).Items;
		}

		internal static Object FindParentForm(Object control) {
			return ((Control)(control)).FindForm();
		}

		internal static Object GetControlText(Object control) {
			return ((Control)(control)).Text;
		}

		internal static bool IsValid(Object text) {
			// Delegates to TextUtilities.ContainsDigit; this decides whether okButton_Click parses
			// the text or looks it up by name.
			return ((TextFileUtilities
			.TextUtilities
			.ContainsDigit(text)));
		}

		internal static Object GetEntry(Object table, Object key) {
			// The Hashtable indexer returns null for a missing key, which is why callers test
			// HasKey first.
			return ((Hashtable)(table))[key];
		}

		internal static Int32 ToInt(Object value) {
			// Unboxes the Int32 stored by AddEntry; a null value would give 0.
			return Convert.ToInt32(value);
		}

		internal static Object GetSelectedValue() {
			return WindowLayoutTools
			.SettingsStore
			.GetPersonalSettingsPath();
		}

		internal static bool TryAddRecord(Object file, Object key, Object value) {
			return ((((KeyValueFileStore.SettingsFile)(file))
			.SetSetting((String)key, (String)value)));
		}

		internal static void SaveSettingFlag(Object form, Object key, bool flag) {
			WindowLayoutTools
			.SettingsStore
			.SaveFormLocation(form, key, flag);
		}

		internal static void AddEntry(Object table, Object key, Object value) {
			((Hashtable)(table)).Add(key, value);
		}

		internal static int AddItem(Object items, Object item) {
			// Returns the new item's position in the combo box list.
			return ((ComboBox.ObjectCollection)(items)).Add(item);
		}

		internal static void SuspendControlLayout(Object control) {
			((Control)(control)).SuspendLayout();
		}

		internal static void SetAutoSize(Object control, bool value) {
			((Control)(control)).AutoSize=value;
		}

		internal static void SetLocation(Object control, Point value) {
			((Control)(control)).Location=value;
		}

		internal static void SetSize(Object control, Size value) {
			((Control)(control)).Size=value;
		}

		internal static void SetTabIndex(Object control, int value) {
			((Control)(control)).TabIndex=value;
		}

		internal static void SetControlText(Object control, Object value) {
			((Control)(control)).Text=(String)value;
		}

		internal static void SetFormattingEnabled(Object control, bool value) {
			((ListControl)(control)).FormattingEnabled=value;
		}

		internal static void SetUseVisualStyleBackColor(Object control, bool value) {
			((ButtonBase)(control)).UseVisualStyleBackColor=value;
		}

		internal static void SaveSetting(Object form, Object key) {
			WindowLayoutTools
			.SettingsStore
			.RestoreFormLocation(form, key);
		}

		internal static void AddClickHandler(Object control, Object handler) {
			((Control)(control)).Click+=(EventHandler)handler;
		}

		internal static void ShowError(Object message) {
			WindowTools
			.WindowHelper
			.LogTimestamp(message);
		}

		internal static void CloseForm(Object form) {
			((Form)(form)).Close();
		}

		internal static void SetAutoScaleDimensions(Object control, SizeF value) {
			((ContainerControl)(control)).AutoScaleDimensions=value;
		}

		internal static void SetAutoScaleMode(Object control, AutoScaleMode value) {
			((ContainerControl)(control)).AutoScaleMode=value;
		}

		internal static void SetClientSize(Object form, Size value) {
			((Form)(form)).ClientSize=value;
		}

		internal static object GetControls(Object control) {
			return ((Control)(control)).Controls;
		}

		internal static void AddControl(Object controls, Object control) {
			((Control.ControlCollection)(controls)).Add((Control)control);
		}

		internal static void SetMaximizeBox(Object form, bool value) {
			((Form)(form)).MaximizeBox=value;
		}

		internal static void SetMinimizeBox(Object form, bool value) {
			((Form)(form)).MinimizeBox=value;
		}

		internal static void SetFormName(Object control, Object name) {
			((Control)(control)).Name=(String)name;
		}

		internal static void SetShowIcon(Object form, bool value) {
			((Form)(form)).ShowIcon=value;
		}

		internal static void SetControlName(Object control, Object name) {
			((Control)(control)).Name=(String)name;
		}

		internal static void SetStartPosition(Object form, FormStartPosition value) {
			((Form)(form)).StartPosition=value;
		}

		internal static void AddFormClosingHandler(Object form, Object handler) {
			((Form)(form)).FormClosing+=(FormClosingEventHandler)handler;
		}

		internal static void AddLoadHandler(Object form, Object handler) {
			((Form)(form)).Load+=(EventHandler)handler;
		}

		internal static void ResumeControlLayout(Object control, bool performLayout) {
			((Control)(control)).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(Object control) {
			((Control)(control)).PerformLayout();
		}

		internal static void DisposeObject(Object value) {
			((IDisposable)(value)).Dispose();
		}
	}
}
