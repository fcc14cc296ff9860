/*
 * Defines part of the main form: a link-click handler that opens an exporter options dialog, the
 * form's Dispose override, a static constructor, and a large set of static internal helpers.
 * Almost every helper takes its arguments typed as object, casts them to one WinForms, BCL, data
 * or SolidWorks type, and forwards a single member access, so a wrong argument type throws
 * InvalidCastException and a null control throws NullReferenceException at the member access. Some
 * helpers work as pairs around shared state, such as the last selected path setting, or need a
 * call order, such as enumerator MoveNext before Current. Every member carries NoInlining, which
 * keeps the JIT from folding these one-line bodies into their callers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

using SolidWorks.Interop.sldworks;

using SolidWorks.Interop.swconst;

namespace ApiBridge
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Opens a modal exporter dialog and copies its value into Holder250 only when the dialog
		/// returns OK; on Cancel neither Holder250 nor Holder092 changes. After copying, Holder092
		/// is replaced by a fresh exporter instance rather than the one just shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            Options2.DrawingExporter exporter = new Options2.DrawingExporter();
            if (MainForm.ShowFormDialog(exporter) == DialogResult.OK)
            {
                MainForm.SetControlText(Holder250, MainForm.ReadOptionValue(exporter));
                Holder092 = new Options2.DrawingExporter();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the explicit Dispose path. During finalization
            // (disposing false) other managed objects may already be collected and must not be
            // touched.
            if (disposing && components != null)
            {
                MainForm.DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used; an
        /// exception thrown from StartApplication would surface as TypeInitializationException and
        /// leave the class unusable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MainForm()
		{
			MainForm.StartApplication();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			Startup3.StartupHelper.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemByIndex(int index)
		{
			// Forwards the index unchanged; any range checking belongs to the resource loader.
			return ResourceProvider.ResourceLoader.GetItem(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCurrentTime()
		{
			// Local time, not UTC, so values can jump at daylight-saving changes.
			return DateTime.Now;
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
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitString(object text, object separators)
		{
			// With separators ',' the text "a,b,,c" yields four elements, including an empty one
			// between the commas; a null or empty separator array splits on white space instead.
			return ((string)text).Split((char[])separators);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			// Control.ControlCollection derives from ArrangedElementCollection, which is why its
			// result can be passed to GetLayoutEnumerator.
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLayoutEnumerator(object collection)
		{
			// A fresh enumerator starts before the first element, so MoveNextItem must return true
			// before GetCurrentItem is read.
			return ((ArrangedElementCollection)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentItem(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlTag(object control)
		{
			return ((Control)control).Tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListItems(object listBox)
		{
			return ((ListBox)listBox).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetItemCount(object items)
		{
			return ((ListBox.ObjectCollection)items).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddListItem(object items, object item)
		{
			// Returns the zero-based index at which the item landed, for example 3 when the list
			// already held three items.
			return ((ListBox.ObjectCollection)items).Add(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentForm(object control)
		{
			// Returns null when the control is not hosted on a form, so callers must check before
			// using the result.
			return ((Control)control).FindForm();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinThreeStrings(object first, object second, object third)
		{
			// string.Concat treats null parts as empty, so ("a", null, "c") gives "ac" rather than
			// throwing.
			return string.Concat(new string[3]
			{
				(string)first,
				(string)second,
				(string)third
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}




		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveDocument(object application)
		{
			// ActiveDoc is null when no document is open in SolidWorks, and passing that null to
			// GetDocumentPath or GetDocumentType throws.
			return ((ISldWorks)application).ActiveDoc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDocumentPath(object document)
		{
			return ((IModelDoc2)document).GetPathName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDocumentType(object document)
		{
			// This is the SolidWorks IModelDoc2.GetType, not object.GetType; it returns the
			// document kind as an int, whose values the swconst document type constants enumerate.
			return ((IModelDoc2)document).GetType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToStringArray(object list)
		{
			return ((List<string>)list).ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeMethod(object first, object second, object third)
		{
			return WinFormsHelpers.UiHelpers.PickSingleFile((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowDropDownMenu(object item)
		{
			((ToolStripDropDownItem)item).ShowDropDown();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void HideDropDownMenu(object item)
		{
			((ToolStripDropDownItem)item).HideDropDown();
		}

		/// <summary>
		/// The cast is to OpenFileDialog, so a SaveFileDialog passed here throws even though the
		/// other dialog helpers accept any FileDialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiselect(object dialog, bool value)
		{
			((OpenFileDialog)dialog).Multiselect = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogTitle(object dialog, object title)
		{
			((FileDialog)dialog).Title = (string)title;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogFilter(object dialog, object filter)
		{
			((FileDialog)dialog).Filter = (string)filter;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLastSelectedPath()
		{
			// Together with SetLastSelectedPath this reads and writes one static setting, so every
			// dialog that uses them shares the same remembered folder.
			return Interop2.AppSettings.KY_LastSelPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetInitialDirectory(object dialog, object directory)
		{
			((FileDialog)dialog).InitialDirectory = (string)directory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFileDialog(object dialog)
		{
			// Blocks until the user closes the dialog; the file name getters are meaningful only
			// after an OK result.
			return ((CommonDialog)dialog).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileNames(object dialog)
		{
			// Holds one element when Multiselect is false and all chosen paths when it is true.
			return ((FileDialog)dialog).FileNames;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileName(object dialog)
		{
			return ((FileDialog)dialog).FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindLastIndexOf(object text, char value)
		{
			// Returns -1 when the character is absent. For "C:\dir\file.txt" and '\\' it returns
			// 6, and RemoveFromIndex(text, 6) then gives "C:\dir"; with -1 the Remove call throws
			// ArgumentOutOfRangeException.
			return ((string)text).LastIndexOf(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveFromIndex(object text, int startIndex)
		{
			return ((string)text).Remove(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLastSelectedPath(object path)
		{
			Interop2.AppSettings.KY_LastSelPath = (string)path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode(object args)
		{
			return ((KeyEventArgs)args).KeyCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDragData(object args)
		{
			return ((DragEventArgs)args).Data;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasDataFormat(object data, object format, bool autoConvert)
		{
			// With autoConvert true, the check also succeeds for data that can be converted to the
			// requested format.
			return ((IDataObject)data).GetDataPresent((string)format, autoConvert);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDragEffect(object args, DragDropEffects effect)
		{
			((DragEventArgs)args).Effect = effect;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHandCursor()
		{
			return Cursors.Hand;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCursor(object control, object cursor)
		{
			((Control)control).Cursor = (Cursor)cursor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataByFormat(object data, object format)
		{
			// Returns null when the format is not present, so HasDataFormat is normally checked
			// first.
			return ((IDataObject)data).GetData((string)format);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedPath(object dialog, object path)
		{
			((FolderBrowserDialog)dialog).SelectedPath = (string)path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDescription(object dialog, object description)
		{
			((FolderBrowserDialog)dialog).Description = (string)description;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedPath(object dialog)
		{
			return ((FolderBrowserDialog)dialog).SelectedPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinTwoStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMenuItemChecked(object menuItem, bool value)
		{
			((ToolStripMenuItem)menuItem).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool value)
		{
			((Control)control).Enabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolItemEnabled(object item, bool value)
		{
			((ToolStripItem)item).Enabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsMenuItemChecked(object menuItem)
		{
			return ((ToolStripMenuItem)menuItem).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDropDownItems(object item)
		{
			return ((ToolStripDropDownItem)item).DropDownItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolItemText(object item)
		{
			return ((ToolStripItem)item).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSubstring(object text, int startIndex, int length)
		{
			// Throws ArgumentOutOfRangeException when startIndex plus length exceeds the string
			// length; for "abcdef" with (2, 3) it returns "cde".
			return ((string)text).Substring(startIndex, length);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinFourStrings(object first, object second, object third, object fourth)
		{
			return string.Concat(new string[4]
			{
				(string)first,
				(string)second,
				(string)third,
				(string)fourth
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioButtonChecked(object radioButton)
		{
			return ((RadioButton)radioButton).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinStringArray(object parts)
		{
			// A null array throws, while null elements inside it count as empty strings.
			return string.Concat((string[])parts);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNewLine()
		{
			return System.Environment.NewLine;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			// A null oldValue throws ArgumentNullException and an empty one throws
			// ArgumentException; a null newValue deletes every match.
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show((string)text, (string)caption, buttons, icon);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object first, object second)
		{
			// Ordinal and case-sensitive, and null-safe: two nulls compare equal, while null and
			// "" do not.
			return (string)first == (string)second;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CancelBackgroundWork(object worker)
		{
			((BackgroundWorker)worker).CancelAsync();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SendControlToBack(object control)
		{
			((Control)control).SendToBack();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount2(object list)
		{
			return ((List<string>)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedTabIndex(object tabControl)
		{
			// Returns -1 when no tab is selected, for example when the control has no tabs.
			return ((TabControl)tabControl).SelectedIndex;
		}






		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumns(object table)
		{
			return ((DataTable)table).Columns;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type ResolveType(RuntimeTypeHandle handle)
		{
			// Turns a compile-time type handle into the Type object that AddColumn expects.
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddColumn(object columns, object name, Type type)
		{
			// Throws DuplicateNameException if the table already has a column with that name;
			// column names are compared case-insensitively by default.
			return ((DataColumnCollection)columns).Add((string)name, type);
		}


	}
}
