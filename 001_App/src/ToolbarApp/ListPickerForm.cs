/*
 * Shows a small dialog with a list box from which the user picks one entry, and reports that
 * entry's text. The constructor loads several strings from the resource string table before
 * building the controls. When the form closes, it passes itself and one of those strings to the
 * settings-persistence layer. The select button closes the dialog only when an entry is selected.
 * The remaining static members each cast their object arguments to a WinForms, DataTable or file
 * type and forward to one member of it, so a wrong argument type throws InvalidCastException.
 */
using swtoolbar.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ToolbarApp
{
	internal partial class ListPickerForm : Form
	{
		private object textValue1;
		private object textValue2;
		private object textValue3;
		/// <summary>
		/// Resource string handed to the settings-persistence call when the form closes; it is set
		/// in the constructor, so it is never read before it is loaded.
		/// </summary>
		private object windowSettingsKey;
		private object textValue4;
		private object textValue5;
		private object textValue6;
		/// <summary>
		/// Stays null unless the designer code assigns it; Dispose checks for that before disposing
		/// it.
		/// </summary>
		private object components;
		private object firstControl;
		private object secondControl;
		private object thirdControl;
		/// <summary>
		/// Held as object, so every access goes through helpers that cast it to ListBox or
		/// ListControl.
		/// </summary>
		private object itemListBox;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ListPickerForm()
		{
			// Every string is loaded before InitializeComponent runs, so anything it reads from
			// these fields is already set.
			textValue1 = GetResourceString(226972);
			textValue2 = GetResourceString(227064);
			textValue3 = GetResourceString(227132);
			windowSettingsKey = GetResourceString(227224);
			textValue4 = GetResourceString(227236);
			textValue5 = GetResourceString(14138);
			textValue6 = GetResourceString(4046);
			InitializeComponent();
		}

		/// <summary>
		/// FindForm called on a Form returns that form itself, so the persisted window is this
		/// dialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			ConfirmAction(GetParentForm(this), windowSettingsKey, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal string DataFolderPath()
		{
			// Joins the folder returned by UserDataStore.GetExecutableFolder with a resource
			// string; ConcatStrings adds no separator between them.
			return (string)ConcatStrings(GetApplicationDirectory(), GetResourceString(227328));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal string ConfigFilePath()
		{
			// Same join as DataFolderPath, but the base comes from UserDataStore.GetDataFilePath.
			return (string)ConcatStrings(GetUserDirectory(), GetResourceString(227372));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal string GetSelectedItemText()
		{
			// A ListBox reports -1 when nothing is selected, which takes the empty-string branch
			// below.
			if (GetSelectedIndex(itemListBox) >= 0)
			{
				// The selected index is read a second time rather than cached; the item's ToString
				// gives the displayed value.
				return GetItemAt(GetListItems(itemListBox), GetSelectedIndex(itemListBox)).ToString();
			}
			return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SelectButton_Click(object sender, EventArgs e)
		{
			// Nothing selected gives "", length 0, so the click is ignored and the dialog stays
			// open.
			if (GetLength(GetSelectedItemText()) > 0)
			{
				// Closing raises FormClosing, which reaches MainForm_FormClosing if that handler
				// was attached through AddFormClosingHandler.
				CloseForm(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseButton_Click(object sender, EventArgs e)
		{
			CloseForm(this);
		}

		/// <summary>
		/// A true argument means an explicit Dispose call, where managed members may be released;
		/// with false only the base cleanup runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool c)
		{
			if (c && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(c);
		}

		/// <summary>
		/// Runs once, before the first instance or any static member is used, so the embedded
		/// resources are ready before GetResourceString is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ListPickerForm()
		{
			InitializeStatics();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListItems(object c)
		{
			return ((ListBox)c).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToStringArray(object c)
		{
			return ((List<string>)c).ToArray();
		}

		/// <summary>
		/// d must be an object[]; the string[] from ToStringArray qualifies because arrays are
		/// covariant.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItems(object c, object d)
		{
			((ListBox.ObjectCollection)c).AddRange((object[])d);
		}

		/// <summary>
		/// Returns the index at which the item was placed, which differs from the end of the list
		/// when the list box is sorted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddItem(object c, object d)
		{
			return ((ListBox.ObjectCollection)c).Add(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object c)
		{
			return ((Control)c).FindForm();
		}

		/// <summary>
		/// Forwards both arguments unchanged to SettingsManager.ApplyWindowBounds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BindControlEvent(object c, object d)
		{
			SettingsPersistence.SettingsManager.ApplyWindowBounds(c, d);
		}

		/// <summary>
		/// Forwards the form, the key and the flag unchanged to
		/// SettingsManager.BuildWindowStateString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ConfirmAction(object c, object d, bool e)
		{
			SettingsPersistence.SettingsManager.BuildWindowStateString(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetApplicationDirectory()
		{
			return AppStorage.UserDataStore.GetExecutableFolder();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d)
		{
			// c is an object, so c + d concatenates strings: a null c contributes nothing, and a
			// non-string c contributes its ToString result.
			return c + (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserDirectory()
		{
			return AppStorage.UserDataStore.GetDataFilePath();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedIndex(object c)
		{
			return ((ListControl)c).SelectedIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemAt(object c, int d)
		{
			return ((ListBox.ObjectCollection)c)[d];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRows(object c)
		{
			return ((DataTable)c).Rows;
		}

		/// <summary>
		/// The cast works for both DataRowCollection and DataColumnCollection, since both derive
		/// from InternalDataCollectionBase.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCount(object c)
		{
			return ((InternalDataCollectionBase)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object c, int d)
		{
			return ((DataRowCollection)c)[d];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowValue(object c, int d)
		{
			return ((DataRow)c)[d];
		}

		/// <summary>
		/// Throws NullReferenceException on a null string, so callers pass non-null text such as
		/// the result of GetSelectedItemText.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object c)
		{
			return ((string)c).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumns(object c)
		{
			return ((DataTable)c).Columns;
		}

		/// <summary>
		/// RemoveAt takes the row out of the collection at once, rather than marking it deleted for
		/// a later AcceptChanges.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveRowAt(object c, int d)
		{
			((DataRowCollection)c).RemoveAt(d);
		}

		/// <summary>
		/// string.Concat treats a null argument as empty, so ("a", null, "b") gives "ab".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object c, object d, object e)
		{
			return string.Concat((string)c, (string)d, (string)e);
		}

		/// <summary>
		/// File.Exists returns false, rather than throwing, for a null or empty path and when the
		/// file is missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c)
		{
			return File.Exists((string)c);
		}

		/// <summary>
		/// This is an ordinal value comparison, not a reference comparison, so two separately built
		/// equal strings give false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDifferent(object c, object d)
		{
			return (string)c != (string)d;
		}

		/// <summary>
		/// Null elements count as empty, so {"x", null, "y"} gives "xy".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatAll(object c)
		{
			return string.Concat((string[])c);
		}

		/// <summary>
		/// File.Delete does not throw when the file is already missing, but it does throw for an
		/// invalid path or when access is denied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object c)
		{
			File.Delete((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveItemAt(object c, int d)
		{
			((ListBox.ObjectCollection)c).RemoveAt(d);
		}

		/// <summary>
		/// The single-argument overload shows only an OK button, so the result is normally
		/// DialogResult.OK.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object c)
		{
			return MessageBox.Show((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object c)
		{
			((Form)c).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object c)
		{
			((IDisposable)c).Dispose();
		}

		/// <summary>
		/// Pair each call with ResumeControlLayout on the same control so that layout is not left
		/// suspended.
		/// </summary>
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
		internal static void SetName(object c, object d)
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
		internal static void SetImage(object c, object d)
		{
			((ButtonBase)c).Image = (Image)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object c, bool d)
		{
			((ListControl)c).FormattingEnabled = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemHeight(object c, int d)
		{
			((ListBox)c).ItemHeight = d;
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

		/// <summary>
		/// d must be a Control; a control added here is taken out of any collection it belonged to
		/// before.
		/// </summary>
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
		internal static void SetMinimizeBox(object c, bool d)
		{
			((Form)c).MinimizeBox = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object d)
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

		/// <summary>
		/// Passing true performs any layout that was deferred while layout was suspended.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		/// <summary>
		/// Called only from the static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}

}
