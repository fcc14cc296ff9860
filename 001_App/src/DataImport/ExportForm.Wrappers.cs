/*
 * A static constructor runs two startup routines before any member of the export form is first
 * used. The static helpers each take loosely typed arguments, cast them to one concrete type and
 * forward a single call to WinForms, DataSet, string, ArrayList or SolidWorks interop members,
 * returning the result as object or a value type. A few helpers read or write state held outside
 * the form, such as the stored last-selected path and values on AppState.ControlFlagHelper. None
 * of the helpers checks types, so a wrong argument type throws InvalidCastException at the call.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DataImport
{
	internal partial class ExportForm : Form
	{
		/// <summary>
		/// Runs once, before the first static member access or instance creation. RunStartup2 is
		/// called before RunStartup, and an exception from either surfaces as
		/// TypeInitializationException and leaves the form type unusable.
		/// </summary>
		static ExportForm()
		{
			RunStartup2();
			RunStartup();
		}

		internal static void RunStartup()
		{
			Startup.AppStartup.Initialize();
		}

		/// <summary>
		/// Passes the integer key straight to ResourceStrings.GetString; callers cast the result
		/// back.
		/// </summary>
		internal static object LookupByIndex(int c)
		{
			return ResourceAccess.ResourceStrings.GetString(c);
		}

		/// <summary>
		/// Returns a constant, so a branch on it always takes the same path, as does IsAlwaysFalse.
		/// </summary>
		internal static bool IsAlwaysTrue()
		{
			return true;
		}

		internal static bool IsAlwaysFalse()
		{
			return false;
		}


		internal static object GetStoredSelection()
		{
			return DOaGNsxwvtWEcqWXSv0.AppState.iokAswUSdn();
		}

		/// <summary>
		/// The casts come before concatenation, so a non-string argument throws rather than being
		/// formatted, while a null string counts as empty: ("a", null) gives "a".
		/// </summary>
		internal static object JoinTwoStrings(object c, object d)
		{
			return string.Concat((string)c, (string)d);
		}


		internal static object GetDataSetTables(object c)
		{
			return ((DataSet)c).Tables;
		}

		internal static bool HasTableNamed(object c, object d)
		{
			return ((DataTableCollection)c).Contains((string)d);
		}

		/// <summary>
		/// The name indexer returns null for a missing table instead of throwing, which is why
		/// HasTableNamed is there to test first.
		/// </summary>
		internal static object GetTableByName(object c, object d)
		{
			return ((DataTableCollection)c)[(string)d];
		}

		internal static object GetErrorMessage(object c)
		{
			return ((Exception)c).Message;
		}

		internal static void ReportError(object c)
		{
			TextFileUtilities.FileTextHelpers.ShowDebugMessage(c);
		}

		internal static object GetGridRows(object c)
		{
			return ((DataGridView)c).Rows;
		}

		/// <summary>
		/// Appends one row built from the grid's row template and returns its index; this throws
		/// InvalidOperationException on a data-bound grid.
		/// </summary>
		internal static int AddGridRow(object c)
		{
			return ((DataGridViewRowCollection)c).Add();
		}

		/// <summary>
		/// FindForm returns null when the control is not on a form.
		/// </summary>
		internal static object GetParentForm(object c)
		{
			return ((Control)c).FindForm();
		}

		internal static void SetControlFlag(object c, bool d)
		{
			AppState.ControlFlagHelper.SetTopMost(c, d);
		}



		internal static void SetTableName(object c, object d)
		{
			((DataTable)c).TableName = (string)d;
		}

		/// <summary>
		/// Set the name with SetTableName before adding: a name already in the collection throws
		/// DuplicateNameException.
		/// </summary>
		internal static void AddTable(object c, object d)
		{
			((DataTableCollection)c).Add((DataTable)d);
		}


		internal static void OpenDropDown(object c)
		{
			((ToolStripDropDownItem)c).ShowDropDown();
		}

		internal static void CloseDropDown(object c)
		{
			((ToolStripDropDownItem)c).HideDropDown();
		}

		/// <summary>
		/// With true, GetSelectedFileNames returns every pick; otherwise it holds a single name.
		/// </summary>
		internal static void SetMultiselect(object c, bool d)
		{
			((OpenFileDialog)c).Multiselect = d;
		}

		internal static void SetDialogTitle(object c, object d)
		{
			((FileDialog)c).Title = (string)d;
		}

		internal static void SetDialogFilter(object c, object d)
		{
			((FileDialog)c).Filter = (string)d;
		}

		internal static object GetLastSelectedPath()
		{
			return Factories.SettingsStore2.KY_LastSelPath;
		}

		internal static void SetInitialDirectory(object c, object d)
		{
			((FileDialog)c).InitialDirectory = (string)d;
		}

		/// <summary>
		/// Blocks until the user closes the dialog and returns the button result.
		/// </summary>
		internal static DialogResult ShowFileDialog(object c)
		{
			return ((CommonDialog)c).ShowDialog();
		}

		internal static object GetSelectedFileNames(object c)
		{
			return ((FileDialog)c).FileNames;
		}

		internal static object GetSelectedFileName(object c)
		{
			return ((FileDialog)c).FileName;
		}

		/// <summary>
		/// Returns -1 when the character is absent. RemoveFromIndex then throws on -1. For
		/// "C:\data\a.csv" and '\' this gives 7, and RemoveFromIndex(…, 7) yields "C:\data".
		/// </summary>
		internal static int FindLastChar(object c, char d)
		{
			return ((string)c).LastIndexOf(d);
		}

		internal static object RemoveFromIndex(object c, int d)
		{
			return ((string)c).Remove(d);
		}

		/// <summary>
		/// Writes the shared setting that GetLastSelectedPath reads back for the next dialog's
		/// start folder.
		/// </summary>
		internal static void SetLastSelectedPath(object c)
		{
			Factories.SettingsStore2.KY_LastSelPath = (string)c;
		}

		internal static Keys GetPressedKey(object c)
		{
			return ((KeyEventArgs)c).KeyCode;
		}

		internal static DialogResult ShowMessage(object c, object d, MessageBoxButtons e, MessageBoxIcon o)
		{
			return MessageBox.Show((string)c, (string)d, e, o);
		}

		internal static object GetListItems(object c)
		{
			return ((ListBox)c).Items;
		}

		internal static void ClearListItems(object c)
		{
			((ListBox.ObjectCollection)c).Clear();
		}

		internal static void HandleIndex(int c)
		{
			AppState.ControlFlagHelper.OcMJWIXrpnD(c);
		}

		internal static object GetDragData(object c)
		{
			return ((DragEventArgs)c).Data;
		}

		/// <summary>
		/// The flag lets data be converted to the requested format when it is stored in another.
		/// </summary>
		internal static bool HasDragDataFormat(object c, object d, bool e)
		{
			return ((IDataObject)c).GetDataPresent((string)d, e);
		}

		/// <summary>
		/// DragDropEffects.None refuses the drop and shows the no-drop cursor.
		/// </summary>
		internal static void SetDragEffect(object c, DragDropEffects d)
		{
			((DragEventArgs)c).Effect = d;
		}

		internal static object GetHandCursor()
		{
			return Cursors.Hand;
		}

		internal static void SetCursor(object c, object d)
		{
			((Control)c).Cursor = (Cursor)d;
		}

		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}

		/// <summary>
		/// Returns null when the format is not present.
		/// </summary>
		internal static object GetDragDataFormat(object c, object d)
		{
			return ((IDataObject)c).GetData((string)d);
		}

		/// <summary>
		/// Is -1 when no tab is selected; passing that to GetTabPageAt throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static int GetSelectedTabIndex(object c)
		{
			return ((TabControl)c).SelectedIndex;
		}

		internal static object GetTabPages(object c)
		{
			return ((TabControl)c).TabPages;
		}

		internal static object GetTabPageAt(object c, int d)
		{
			return ((TabControl.TabPageCollection)c)[d];
		}

		internal static object GetChildControls(object c)
		{
			return ((Control)c).Controls;
		}

		internal static bool ContainsControl(object c, object d)
		{
			return ((Control.ControlCollection)c).Contains((Control)d);
		}

		/// <summary>
		/// Adding a control that already has a parent removes it from that parent's collection
		/// first, as setting Parent does.
		/// </summary>
		internal static void AddControl(object c, object d)
		{
			((Control.ControlCollection)c).Add((Control)d);
		}

		internal static void SetVisible(object c, bool d)
		{
			((Control)c).Visible = d;
		}

		internal static void SetParentControl(object c, object d)
		{
			((Control)c).Parent = (Control)d;
		}

		/// <summary>
		/// An index equal to the length gives an empty string; a larger one throws.
		/// </summary>
		internal static object SubstringFrom(object c, int d)
		{
			return ((string)c).Substring(d);
		}

		/// <summary>
		/// Lowers case by the current culture, while TextEquals compares ordinally and
		/// case-sensitively, and two nulls count as equal.
		/// </summary>
		internal static object ToLowerText(object c)
		{
			return ((string)c).ToLower();
		}

		internal static bool TextEquals(object c, object d)
		{
			return (string)c == (string)d;
		}

		/// <summary>
		/// Returns the SwApp value held on AppState.ControlFlagHelper, so every caller shares one
		/// object.
		/// </summary>
		internal static object GetActiveDocument()
		{
			return AppState.ControlFlagHelper.SwApp;
		}

		internal static bool IsPartMirrored(object c)
		{
			return ((SolidWorks.Interop.sldworks.IPartDoc)c).IsMirrored();
		}

		internal static object GetDocumentTitle(object c)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)c).GetTitle();
		}

		internal static void CloseDocumentByName(object c, object d)
		{
			((SolidWorks.Interop.sldworks.ISldWorks)c).CloseDoc((string)d);
		}

		internal static void SaveDocument(object c)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)c).Save();
		}

		internal static object JoinFourStrings(object c, object d, object e, object o)
		{
			return string.Concat((string)c, (string)d, (string)e, (string)o);
		}

		internal static object GetDocumentExtension(object c)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)c).Extension;
		}

		/// <summary>
		/// The string picks the configuration whose property set is returned.
		/// </summary>
		internal static object GetCustomPropertyManager(object c, object d)
		{
			return ((SolidWorks.Interop.sldworks.IModelDocExtension)c).get_CustomPropertyManager((string)d);
		}

		/// <summary>
		/// GetNames can return null when there are no properties, and passing that to AppendToList
		/// makes AddRange throw ArgumentNullException.
		/// </summary>
		internal static object GetPropertyNames(object c)
		{
			return ((SolidWorks.Interop.sldworks.ICustomPropertyManager)c).GetNames();
		}

		internal static void AppendToList(object c, object d)
		{
			((ArrayList)c).AddRange((ICollection)d);
		}

		/// <summary>
		/// Matching uses Equals on each element, so strings compare by value and case-sensitively.
		/// </summary>
		internal static bool ListContains(object c, object d)
		{
			return ((ArrayList)c).Contains(d);
		}

		internal static int GetTextLength(object c)
		{
			return ((string)c).Length;
		}

		internal static int DeleteCustomProperty(object c, object d)
		{
			return ((SolidWorks.Interop.sldworks.ICustomPropertyManager)c).Delete((string)d);
		}


		internal static int GetPropertyType(object c, object d)
		{
			return ((SolidWorks.Interop.sldworks.ICustomPropertyManager)c).GetType2((string)d);
		}

		internal static object GetPropertyValue(object c, object d)
		{
			return ((SolidWorks.Interop.sldworks.ICustomPropertyManager)c).Get((string)d);
		}

		/// <summary>
		/// Arguments are the property name, a numeric type code and the value text, passed
		/// unchanged to Add2.
		/// </summary>
		internal static int AddCustomProperty(object c, object d, int e, object o)
		{
			return ((SolidWorks.Interop.sldworks.ICustomPropertyManager)c).Add2((string)d, e, (string)o);
		}


		internal static bool IsChecked(object c)
		{
			return ((CheckBox)c).Checked;
		}

		internal static int IndexOfText(object c, object d)
		{
			return ((string)c).IndexOf((string)d);
		}

		/// <summary>
		/// Replaces every occurrence; an empty search string throws ArgumentException.
		/// </summary>
		internal static object ReplaceText(object c, object d, object e)
		{
			return ((string)c).Replace((string)d, (string)e);
		}

		internal static bool StartsWithText(object c, object d)
		{
			return ((string)c).StartsWith((string)d);
		}

		internal static int GetLeft(object c)
		{
			return ((Control)c).Left;
		}

		/// <summary>
		/// Used with MaxOf to clamp, e.g. MaxOf(0, MinOf(300, 350)) gives 300.
		/// </summary>
		internal static int MinOf(int c, int d)
		{
			return Math.Min(c, d);
		}

		internal static int MaxOf(int c, int d)
		{
			return Math.Max(c, d);
		}

		internal static object GetTag(object c)
		{
			return ((Control)c).Tag;
		}

		internal static void SetLeft(object c, int d)
		{
			((Control)c).Left = d;
		}

		internal static void SetTag(object c, object d)
		{
			((Control)c).Tag = d;
		}

		/// <summary>
		/// Returns false when the control cannot take focus, such as when hidden or disabled.
		/// </summary>
		internal static bool FocusControl(object c)
		{
			return ((Control)c).Focus();
		}

		internal static bool EndsWithText(object c, object d)
		{
			return ((string)c).EndsWith((string)d);
		}

		internal static object GetConfigurationManager(object c)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)c).ConfigurationManager;
		}

		internal static object GetActiveConfiguration(object c)
		{
			return ((SolidWorks.Interop.sldworks.IConfigurationManager)c).ActiveConfiguration;
		}

		/// <summary>
		/// Returns an array of names, unlike GetActiveConfiguration, which returns one
		/// configuration object.
		/// </summary>
		internal static object ListConfigurationNames(object c)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)c).GetConfigurationNames();
		}

		internal static object GetConfigurationName(object c)
		{
			return ((SolidWorks.Interop.sldworks.IConfiguration)c).Name;
		}

		internal static int IndexOfChar(object c, char d)
		{
			return ((string)c).IndexOf(d);
		}


		internal static bool IsRadioChecked(object c)
		{
			return ((RadioButton)c).Checked;
		}

		internal static object GetListEnumerator(object c)
		{
			return ((ArrayList)c).GetEnumerator();
		}

		/// <summary>
		/// Valid only after MoveToNextItem has returned true. Changing the ArrayList during the
		/// walk makes the next MoveNext throw InvalidOperationException.
		/// </summary>
		internal static object GetCurrentItem(object c)
		{
			return ((IEnumerator)c).Current;
		}

		internal static bool MoveToNextItem(object c)
		{
			return ((IEnumerator)c).MoveNext();
		}

		/// <summary>
		/// Throws InvalidCastException when the object does not implement IDisposable.
		/// </summary>
		internal static void DisposeResource(object c)
		{
			((IDisposable)c).Dispose();
		}



		internal static object GetControlText(object c)
		{
			return ((Control)c).Text;
		}


		internal static void SetControlText(object c, object d)
		{
			((Control)c).Text = (string)d;
		}

		/// <summary>
		/// Throws InvalidOperationException unless the worker supports cancellation; otherwise it
		/// only sets CancellationPending, which the work loop must poll.
		/// </summary>
		internal static void CancelBackgroundWork(object c)
		{
			((BackgroundWorker)c).CancelAsync();
		}

		/// <summary>
		/// Moves the control to the back of its parent's z-order, so sibling controls draw over it.
		/// </summary>
		internal static void SendControlToBack(object c)
		{
			((Control)c).SendToBack();
		}
	}
}
