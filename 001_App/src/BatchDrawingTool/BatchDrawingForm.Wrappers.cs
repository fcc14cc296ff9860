/*
 * Static forwarders for the rest of BatchDrawingForm, plus the type's static initializer. Most
 * take and return plain object, cast the argument to a concrete WinForms, base-library or
 * SolidWorks interop type, and touch one member, so a wrongly typed argument fails with
 * InvalidCastException at the cast, not further on. The helpers cover tool strip and list box
 * items, file and folder dialogs, drag and drop, cursors, message boxes, string and path work, and
 * walking SolidWorks features, components and drawing views. The only shared state touched here is
 * the flags set at type load and the last-selected path kept on ArgumentFactory.PathProvider.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace BatchDrawingTool
{
	internal partial class BatchDrawingForm : Form
	{
		/// <summary>
		/// Runs once per AppDomain, before the first use of any BatchDrawingForm member. If a call in
		/// here throws, every later access to the type throws TypeInitializationException.
		/// NoInlining keeps each helper below as its own call instead of being merged into its
		/// caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static BatchDrawingForm()
		{
			// AlwaysTrue returns true, so this block runs on every type load; the flag assignments
			// inside it happen after Initialize returns.
			if (AlwaysTrue())
			{
				Initialize();
				AbortRequested = true;
				CancelPending = false;
			}
			// Set outside the if, so it is reset to zero whichever way the condition goes.
			instanceCount = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToObject(int index)
		{
			// Result is typed object even though it comes from GetString; callers cast it back to
			// string before using it as text.
			return StringTable.ResourceStrings.GetString(index);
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
		internal static void SetItemVisible(object item, bool visible)
		{
			((ToolStripItem)item).Visible = visible;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object text)
		{
			// Convert.ToInt32 on a null string returns 0, but non-numeric text throws
			// FormatException and values outside the int range throw OverflowException, so raw
			// control text passed here must already be a whole number such as "12".
			return Convert.ToInt32((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMenuItemChecked(object item, bool isChecked)
		{
			((ToolStripMenuItem)item).Checked = isChecked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TraceObject(object value)
		{
			// Passes the value straight through to SXVJljulRxE without inspecting it.
			ErrorReporter.ErrorReporter.SXVJljulRxE(value);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			// A null string gets through the cast but then throws NullReferenceException on
			// Length.
			return ((string)text).Length;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			// string.Concat treats a null argument as empty, so ConcatStrings(null, "x") yields
			// "x".
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDropDownItems(object item)
		{
			return ((ToolStripDropDownItem)item).DropDownItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetElementEnumerator(object collection)
		{
			// Works on DropDownItems because ToolStripItemCollection derives from
			// ArrangedElementCollection; pair it with MoveNextItem and GetCurrentItem to walk a
			// menu.
			return ((ArrangedElementCollection)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentItem(object enumerator)
		{
			// Current is only valid after MoveNextItem has returned true; reading it before the
			// first move or after the end throws InvalidOperationException.
			return ((System.Collections.IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemTag(object item)
		{
			return ((ToolStripItem)item).Tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object first, object second)
		{
			// Ordinal comparison through the string operator; two nulls compare equal and null
			// never equals an empty string.
			return (string)first == (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetErrorColor()
		{
			return Color.Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemForeColor(object item, Color color)
		{
			((ToolStripItem)item).ForeColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object enumerator)
		{
			// Returns false once the last element has been passed, which is the loop's stop
			// condition.
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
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
			return ((System.Collections.ICollection)items).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddListItem(object items, object item)
		{
			// Returns the index the item ended up at, which for a sorted ListBox may not be the
			// last position.
			return ((ListBox.ObjectCollection)items).Add(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindParentForm(object control)
		{
			// Returns null if the control is not yet placed on a form.
			return ((Control)control).FindForm();
		}




		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveDocument(object application)
		{
			// Null when no document is open in the SolidWorks session.
			return ((SolidWorks.Interop.sldworks.ISldWorks)application).ActiveDoc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDocumentPath(object document)
		{
			// For a document that has never been saved the path is empty, so callers cannot rely
			// on it to locate the file.
			return ((SolidWorks.Interop.sldworks.IModelDoc2)document).GetPathName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDocumentTypeCode(object document)
		{
			// This is the interop member returning the swDocumentTypes_e code, not object.GetType,
			// because the call goes through IModelDoc2.
			return ((SolidWorks.Interop.sldworks.IModelDoc2)document).GetType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object checkBox)
		{
			return ((System.Windows.Forms.CheckBox)checkBox).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToStringArray(object list)
		{
			// Copies the list into a new string[] typed as object; later changes to the list do
			// not affect the array.
			return ((System.Collections.Generic.List<string>)list).ToArray();
		}



		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComponentPath(object component)
		{
			return ((SolidWorks.Interop.sldworks.IComponent2)component).GetPathName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveConfiguration2(object document)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)document).GetActiveConfiguration();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRootComponent(object configuration, bool resolve)
		{
			// The flag is passed through as the resolve argument; for a document that is not an
			// assembly the root component is null.
			return ((SolidWorks.Interop.sldworks.IConfiguration)configuration).GetRootComponent3(resolve);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildComponents(object component)
		{
			// Gives back an object array of child components, only one level deep; walking a whole
			// assembly means calling this again on each child.
			return ((SolidWorks.Interop.sldworks.IComponent2)component).GetChildren();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object list)
		{
			// Counts elements of a List<string> only; any other list type fails the cast.
			return ((System.Collections.Generic.List<string>)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstFeature(object document)
		{
			// Starts the feature walk; GetNextFeature2 continues it until it returns null.
			return ((SolidWorks.Interop.sldworks.IModelDoc2)document).FirstFeature();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFeatureTypeName(object feature)
		{
			return ((SolidWorks.Interop.sldworks.IFeature)feature).GetTypeName2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFeatureName(object feature)
		{
			return ((SolidWorks.Interop.sldworks.IFeature)feature).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSpecificFeature(object feature)
		{
			// Returns the type-specific feature interface, so the caller must know from
			// GetFeatureTypeName which interface to cast to.
			return ((SolidWorks.Interop.sldworks.IFeature)feature).GetSpecificFeature2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDocumentTitle(object document)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)document).GetTitle();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseDocument(object application, object name)
		{
			((SolidWorks.Interop.sldworks.ISldWorks)application).CloseDoc((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNextFeature2(object feature)
		{
			return ((SolidWorks.Interop.sldworks.IFeature)feature).GetNextFeature();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void HideDropDownMenu(object item)
		{
			((ToolStripDropDownItem)item).HideDropDown();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiselect(object dialog, bool multiselect)
		{
			((System.Windows.Forms.OpenFileDialog)dialog).Multiselect = multiselect;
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
			return ArgumentFactory.PathProvider.KY_LastSelPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetInitialDirectory(object dialog, object directory)
		{
			((FileDialog)dialog).InitialDirectory = (string)directory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFileDialog(object dialog)
		{
			// Blocks until the dialog closes; OK means a selection was made.
			return ((CommonDialog)dialog).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedFileNames(object dialog)
		{
			// Holds every chosen file when Multiselect is on; GetSelectedFileName gives only the
			// first.
			return ((FileDialog)dialog).FileNames;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedFileName(object dialog)
		{
			return ((FileDialog)dialog).FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindLastIndexOfChar(object text, char value)
		{
			// Returns -1 when the character is absent, which RemoveFromIndex rejects with
			// ArgumentOutOfRangeException.
			return ((string)text).LastIndexOf(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveFromIndex(object text, int startIndex)
		{
			// Keeps everything before startIndex: with "C:\a\b.slddrw" and a backslash search
			// giving 4, the result is "C:\a".
			return ((string)text).Remove(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLastSelectedPath(object path)
		{
			// Stores the value without checking that the folder exists; the next
			// GetLastSelectedPath reads it back.
			ArgumentFactory.PathProvider.KY_LastSelPath = path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowDropDownMenu(object item)
		{
			((ToolStripDropDownItem)item).ShowDropDown();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDragData(object args)
		{
			return ((System.Windows.Forms.DragEventArgs)args).Data;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDataPresent(object data, object format, bool autoConvert)
		{
			// With autoConvert true, data that can be converted to the format also counts as
			// present.
			return ((System.Windows.Forms.IDataObject)data).GetDataPresent((string)format, autoConvert);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDragEffect(object args, DragDropEffects effect)
		{
			((System.Windows.Forms.DragEventArgs)args).Effect = effect;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHandCursor()
		{
			return Cursors.Hand;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlCursor(object control, object cursor)
		{
			((Control)control).Cursor = (Cursor)cursor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDragDataValue(object data, object format)
		{
			// Returns null if the format is missing, so check IsDataPresent first.
			return ((System.Windows.Forms.IDataObject)data).GetData((string)format);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode(object args)
		{
			return ((KeyEventArgs)args).KeyCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedIndex(object listControl)
		{
			return ((ListControl)listControl).SelectedIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemAt(object items, int index)
		{
			// An index of -1, as GetSelectedIndex gives with nothing selected, throws
			// ArgumentOutOfRangeException here.
			return ((ListBox.ObjectCollection)items)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object text, object prefix)
		{
			// StartsWith(string) uses the current culture; a null prefix throws
			// ArgumentNullException.
			return ((string)text).StartsWith((string)prefix);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object text, int startIndex)
		{
			// A start index equal to the length returns an empty string; a larger one throws.
			return ((string)text).Substring(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemAt(object items, int index, object item)
		{
			((ListBox.ObjectCollection)items)[index] = item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show((string)text, (string)caption, buttons, icon);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object checkBox, bool isChecked)
		{
			((System.Windows.Forms.CheckBox)checkBox).Checked = isChecked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioButtonChecked(object radioButton)
		{
			return ((RadioButton)radioButton).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text)
		{
			return MessageBox.Show((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageWithTitle(object text, object caption)
		{
			return MessageBox.Show((string)text, (string)caption);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlTag(object control)
		{
			return ((Control)control).Tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			// Returns false rather than throwing for null, empty or malformed paths and for paths
			// that cannot be accessed.
			return File.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryPath(object path)
		{
			// Returns null for a root path such as "C:\", so results need a null check before
			// further string calls.
			return Path.GetDirectoryName((string)path);
		}



		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerCase(object text)
		{
			// Lowercases by the current culture, so comparisons of lowered text can differ between
			// machines with different culture settings.
			return ((string)text).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsDifferent(object first, object second)
		{
			// Same null rules as AreStringsEqual, inverted.
			return (string)first != (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object path)
		{
			// Like FileExists, reports false instead of throwing on a bad path.
			return Directory.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedPath(object dialog, object path)
		{
			((System.Windows.Forms.FolderBrowserDialog)dialog).SelectedPath = (string)path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogDescription(object dialog, object description)
		{
			((System.Windows.Forms.FolderBrowserDialog)dialog).Description = (string)description;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedPath(object dialog)
		{
			return ((System.Windows.Forms.FolderBrowserDialog)dialog).SelectedPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ConvertToInt(object value)
		{
			// Convert.ToInt32 on a null object returns 0; a string must parse as a whole number
			// and a double is rounded to the nearest even integer at .5.
			return Convert.ToInt32(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstView3(object drawing)
		{
			// The first IView returned is the sheet itself; GetNextView3 then steps through the
			// drawing views until it returns null.
			return ((SolidWorks.Interop.sldworks.IDrawingDoc)drawing).GetFirstView();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNextView3(object view)
		{
			return ((SolidWorks.Interop.sldworks.IView)view).GetNextView();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetViewDisplayMode(object view, bool useParent, int mode, bool facetted, bool edges)
		{
			// Arguments pass straight through to SetDisplayMode3 in the order given; the bool
			// reports whether SolidWorks accepted the change.
			return ((SolidWorks.Interop.sldworks.IView)view).SetDisplayMode3(useParent, mode, facetted, edges);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsFeatureAvailable()
		{
			// Returns whatever j3DjLxD2Ur returns, unchanged.
			return PKaLKM6UcGibrsXgoRI.LicenseChecker.j3DjLxD2Ur();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCurrentDateTime()
		{
			// Local time, not UTC.
			return DateTime.Now;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExitApplication(object application)
		{
			((SolidWorks.Interop.sldworks.ISldWorks)application).ExitApp();
		}
	}
}
