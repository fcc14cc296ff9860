/*
 * Gives ImportForm a set of static one-line helpers, each taking most of its arguments as object,
 * casting them to a concrete WinForms, data, collection or string type, and making one member
 * access or call. Nothing here holds state of its own. The helpers act on the values they are
 * handed, or forward to members reached through ArgumentFactory.PathProvider,
 * DiagnosticsLogging.DiagnosticLogger, DebugChecker.AppHolder, Loader.StartupLoader and
 * HostStatus.CheckProvider. Every method carries MethodImplOptions.NoInlining, so each stays a
 * separate call frame rather than being folded into its caller. The casts are explicit, so an
 * argument of the wrong type throws InvalidCastException, and a null receiver throws
 * NullReferenceException when its member is used.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace App.Windows
{
    internal partial class ImportForm : Form
    {

/// <summary>
/// Returns the int from ArgumentFactory.PathProvider.CompareValues unchanged. The ordering rule it
/// applies is decided there, not here.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int CompareObjects(object first, object second)
{ return ArgumentFactory.PathProvider.CompareValues(first, second); }

/// <summary>
/// Text comes back boxed as object, so callers cast it back to string before using string members,
/// for example through GetStringLength or SplitString.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetControlText(object control)
{ return ((System.Windows.Forms.Control)control).Text; }

/// <summary>
/// A null text throws NullReferenceException on Length rather than yielding zero.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetStringLength(object text)
{ return ((string)text).Length; }

/// <summary>
/// Split keeps empty entries between adjacent separators, so "1,,2" split on ',' gives three parts:
/// "1", "" and "2". A null or empty separator array makes Split break on white space instead.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object SplitString(object text, object separators)
{ return ((string)text).Split((char[])separators); }

/// <summary>
/// Convert.ToSingle parses with the current culture. "1,5" becomes 1.5 where the comma is the
/// decimal separator, but 15 under en-US, where the comma is read as a group separator. A null
/// string returns 0, and text that is not a number throws FormatException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static float ParseFloat(object text)
{ return System.Convert.ToSingle((string)text); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlFont(object control, object font)
{ ((System.Windows.Forms.Control)control).Font = (System.Drawing.Font)font; }

/// <summary>
/// Returns the swtoolbar application-settings singleton as object, and callers cast it back to
/// reach individual settings.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetSettings()
{ return swtoolbar.Properties.Settings.Default; }

/// <summary>
/// NumericUpDown keeps Value within its Minimum to Maximum range, so the result always lies inside
/// that range.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static decimal GetNumericValue(object numeric)
{ return ((System.Windows.Forms.NumericUpDown)numeric).Value; }

/// <summary>
/// The implicit int-to-decimal conversion is exact for every int, so 7 becomes 7m.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static decimal IntToDecimal(int value)
{ return value; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static decimal MaxDecimal(decimal first, decimal second)
{ return System.Math.Max(first,second); }

/// <summary>
/// The Value setter throws ArgumentOutOfRangeException when the value is below Minimum or above
/// Maximum, so the value must already lie within that range. MaxDecimal and IsGreaterThan can bring
/// it there.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetNumericValue(object numeric, decimal value)
{ ((System.Windows.Forms.NumericUpDown)numeric).Value = value; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetExceptionMessage(object exception)
{ return ((System.Exception)exception).Message; }

/// <summary>
/// string.Concat treats a null operand as empty, so ConcatStrings(null, "x") returns "x". Only a
/// non-string argument fails, at its cast.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConcatStrings(object first, object second)
{ return string.Concat((string)first,(string)second); }

/// <summary>
/// Hands the object straight to DiagnosticsLogging.DiagnosticLogger.Report, whatever the method's
/// name suggests, and does nothing else.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ProcessItem(object error)
{ DiagnosticsLogging.DiagnosticLogger.Report(error); }

/// <summary>
/// File.Exists does not throw. It returns false for a null, empty or malformed path, for a
/// directory, and when the caller lacks permission.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool FileExists(object path)
{ return System.IO.File.Exists((string)path); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetGridRows(object grid)
{ return ((System.Windows.Forms.DataGridView)grid).Rows; }

/// <summary>
/// Add(params object[]) builds one row whose cells take the array elements in column order and
/// returns the new row's index. It throws InvalidOperationException when the grid is data-bound.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int AddGridRow(object rows, object values)
{ return ((System.Windows.Forms.DataGridViewRowCollection)rows).Add((object[])values); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetDataSetTables(object dataSet)
{ return ((System.Data.DataSet)dataSet).Tables; }

/// <summary>
/// Check this before GetTableByName: the string indexer there returns null for an absent table
/// name, and this check tells a missing table apart from a real one.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool HasTable(object tables, object name)
{ return ((System.Data.DataTableCollection)tables).Contains((string)name); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetTableByName(object tables, object name)
{ return ((System.Data.DataTableCollection)tables)[(string)name]; }

/// <summary>
/// FindForm walks up the parent chain and returns null when the control is not placed on a form.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetParentForm(object control)
{ return ((System.Windows.Forms.Control)control).FindForm(); }

/// <summary>
/// The increment changes only the copy passed in, so the caller's variable stays the same.
/// IncrementDecimal(4m) returns 5m.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static decimal IncrementDecimal(decimal value)
{ return ++value; }

/// <summary>
/// Convert.ToInt16 rounds a fractional decimal to the nearest whole number, sending halves to the
/// even neighbour: 2.5 gives 2 and 3.5 gives 4. Values outside -32768 to 32767 throw
/// OverflowException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static short DecimalToShort(decimal value)
{ return System.Convert.ToInt16(value); }

/// <summary>
/// Returns whatever ArgumentFactory.PathProvider.SameValue reports. The equality rule lives there.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool CheckSameValue(object first, object second)
{ return ArgumentFactory.PathProvider.SameValue(first,second); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetControlTag(object control)
{ return ((System.Windows.Forms.Control)control).Tag; }

/// <summary>
/// Both arguments are cast to string, so the string == overload applies. It compares content
/// ordinally and with case, treats two nulls as equal, and never matches null with a non-null
/// string. A non-string argument throws InvalidCastException instead of comparing references.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool StringsEqual(object first, object second)
{ return (string)first == (string)second; }

/// <summary>
/// This setter and the PrintDialog setters below it, down to SetUseExDialog, each change one dialog
/// option. They are read when ShowCommonDialog displays the dialog, so they must be applied before
/// that call.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetPrintDocument(object dialog, object document)
{ ((System.Windows.Forms.PrintDialog)dialog).Document = (System.Drawing.Printing.PrintDocument)document; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAllowCurrentPage(object dialog, bool value)
{ ((System.Windows.Forms.PrintDialog)dialog).AllowCurrentPage = value; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAllowPrintToFile(object dialog, bool value)
{ ((System.Windows.Forms.PrintDialog)dialog).AllowPrintToFile = value; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAllowSelection(object dialog, bool value)
{ ((System.Windows.Forms.PrintDialog)dialog).AllowSelection = value; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAllowSomePages(object dialog, bool value)
{ ((System.Windows.Forms.PrintDialog)dialog).AllowSomePages = value; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetShowNetwork(object dialog, bool value)
{ ((System.Windows.Forms.PrintDialog)dialog).ShowNetwork = value; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetUseExDialog(object dialog, bool value)
{ ((System.Windows.Forms.PrintDialog)dialog).UseEXDialog = value; }

/// <summary>
/// Overwrites Tag with any object, null included. GetControlTag reads it back as stored.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlTag2(object control, object tag)
{ ((System.Windows.Forms.Control)control).Tag = tag; }

/// <summary>
/// ShowDialog is modal. It blocks until the user closes the dialog, and its DialogResult is what
/// callers test before reading FileName, FileNames or PrinterSettings.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Windows.Forms.DialogResult ShowCommonDialog(object dialog)
{ return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog(); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetPrinterSettings(object dialog)
{ return ((System.Windows.Forms.PrintDialog)dialog).PrinterSettings; }

/// <summary>
/// PrinterName is read from the settings returned by GetPrinterSettings, so that call comes first.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetPrinterName(object settings)
{ return ((System.Drawing.Printing.PrinterSettings)settings).PrinterName; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlText(object control, object text)
{ ((System.Windows.Forms.Control)control).Text = (string)text; }

/// <summary>
/// ShowDropDown opens the item's drop-down at once, the same as if the user had clicked it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ShowDropDownItem(object item)
{ ((System.Windows.Forms.ToolStripDropDownItem)item).ShowDropDown(); }

/// <summary>
/// With Multiselect true, FileNames holds every chosen path while FileName holds only the first.
/// With it false, FileNames has a single entry.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetMultiselect(object dialog, bool value)
{ ((System.Windows.Forms.OpenFileDialog)dialog).Multiselect = value; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetFileDialogTitle(object dialog, object title)
{ ((System.Windows.Forms.FileDialog)dialog).Title = (string)title; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetFileDialogFilter(object dialog, object filter)
{ ((System.Windows.Forms.FileDialog)dialog).Filter = (string)filter; }

/// <summary>
/// KY_LastSelPath is read as object. SetInitialDirectory casts it to string, so there it must hold
/// a string or null.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetLastSelectedPath()
{ return ArgumentFactory.PathProvider.KY_LastSelPath; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetInitialDirectory(object dialog, object directory)
{ ((System.Windows.Forms.FileDialog)dialog).InitialDirectory = (string)directory; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFileNames(object dialog)
{ return ((System.Windows.Forms.FileDialog)dialog).FileNames; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFileName(object dialog)
{ return ((System.Windows.Forms.FileDialog)dialog).FileName; }

/// <summary>
/// LastIndexOf returns -1 when the character does not occur.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int LastIndexOfChar(object text, char character)
{ return ((string)text).LastIndexOf(character); }

/// <summary>
/// Remove(startIndex) keeps only the characters before startIndex, so with LastIndexOfChar it cuts
/// a path at its last separator. In "C:\dir\file.dxf" the last '\' is at index 6, and Remove(6)
/// gives "C:\dir". The -1 returned for a text with no separator makes Remove throw
/// ArgumentOutOfRangeException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object RemoveFrom(object text, int startIndex)
{ return ((string)text).Remove(startIndex); }

/// <summary>
/// Stores the object as given in ArgumentFactory.PathProvider.KY_LastSelPath, where
/// GetLastSelectedPath later reads it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetLastSelectedPath(object path)
{ ArgumentFactory.PathProvider.KY_LastSelPath = path; }

/// <summary>
/// ToLower and EndsWith(string) both use the current culture. The suffix is compared ignoring case, so a
/// lowered text still matches its hidden suffix: "A.DXF" becomes "a.dxf", which ends with ".dxf".
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ToLowerCase(object text)
{ return ((string)text).ToLower(); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool EndsWithText(object text, object suffix)
{ return ((string)text).EndsWith((string)suffix, System.StringComparison.CurrentCultureIgnoreCase); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetListItems(object listBox)
{ return ((System.Windows.Forms.ListBox)listBox).Items; }

/// <summary>
/// Contains matches items through Equals, so two distinct string objects with the same text count
/// as a match. Checking this before AddListItem keeps duplicates out of the list.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ListContainsItem(object items, object item)
{ return ((System.Windows.Forms.ListBox.ObjectCollection)items).Contains(item); }

/// <summary>
/// Add returns the new item's index, which is its sorted position when the ListBox is Sorted. A
/// null item throws ArgumentNullException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int AddListItem(object items, object item)
{ return ((System.Windows.Forms.ListBox.ObjectCollection)items).Add(item); }

/// <summary>
/// The box shows only an OK button and no caption. ShowMessageWithTitle adds a caption, and
/// ShowMessageWithButtons also chooses the buttons and icon.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Windows.Forms.DialogResult ShowMessage(object text)
{ return System.Windows.Forms.MessageBox.Show((string)text); }

/// <summary>
/// Show sets Visible to true. For a Form it opens the form modelessly and returns at once.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ShowControl(object control)
{ ((System.Windows.Forms.Control)control).Show(); }

/// <summary>
/// KeyCode carries the key alone, without Shift, Ctrl or Alt, which KeyEventArgs reports
/// separately.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static Keys GetKeyCode(object args)
{ return ((KeyEventArgs)args).KeyCode; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetDragData(object args)
{ return ((DragEventArgs)args).Data; }

/// <summary>
/// With autoConvert true, GetDataPresent also reports formats the stored data can be converted
/// into, not only the format actually stored.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool HasDataPresent(object data, object format, bool autoConvert)
{ return ((IDataObject)data).GetDataPresent((string)format,autoConvert); }

/// <summary>
/// The effect set during DragEnter or DragOver decides whether a drop is accepted.
/// DragDropEffects.None refuses it, and DragDrop then does not fire.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDragEffect(object args, DragDropEffects effect)
{ ((DragEventArgs)args).Effect = effect; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetHandCursor()
{ return Cursors.Hand; }

/// <summary>
/// The cursor applies only while the pointer is over this control. GetHandCursor and
/// GetDefaultCursor supply the shared Cursors instances used to switch it back and forth.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlCursor(object control, object cursor)
{ ((Control)control).Cursor = (Cursor)cursor; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetDefaultCursor()
{ return Cursors.Default; }

/// <summary>
/// GetData returns null when nothing is held in the requested format, so HasDataPresent is the
/// check to make first.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetDataByFormat(object data, object format)
{ return ((IDataObject)data).GetData((string)format); }

/// <summary>
/// The enumerator helpers follow the IEnumerator protocol. MoveNextItem must return true before
/// GetCurrentItem is read, and many collections throw InvalidOperationException if Current is read
/// before the first MoveNext or after it returned false.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetItemEnumerator(object items)
{ return ((IEnumerable)items).GetEnumerator(); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCurrentItem(object enumerator)
{ return ((IEnumerator)enumerator).Current; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetRowCells(object row)
{ return ((DataGridViewRow)row).Cells; }

/// <summary>
/// The index must lie between 0 and the cell count minus one. Otherwise the collection throws
/// ArgumentOutOfRangeException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCellAt(object cells, int index)
{ return ((DataGridViewCellCollection)cells)[index]; }

/// <summary>
/// Value is null for a cell that was never given a value, such as those in a grid's new-row
/// placeholder.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCellValue(object cell)
{ return ((DataGridViewCell)cell).Value; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool HasHashKey(object table, object key)
{ return ((Hashtable)table).ContainsKey(key); }

/// <summary>
/// Hashtable.Add throws ArgumentException on a duplicate key and ArgumentNullException on a null
/// key, so HasHashKey guards it. Both helpers find keys through the key's GetHashCode and Equals.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddHashEntry(object table, object key, object value)
{ ((Hashtable)table).Add(key,value); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetGridColumns(object grid)
{ return ((DataGridView)grid).Columns; }

/// <summary>
/// The cast accepts only collections derived from System.Windows.Forms.BaseCollection, such as
/// DataGridView's column and cell collections. ListBox items use GetListItemCount, because their
/// collection does not derive from it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetCollectionCount(object collection)
{ return ((System.Windows.Forms.BaseCollection)collection).Count; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool MoveNextItem(object enumerator)
{ return ((IEnumerator)enumerator).MoveNext(); }

/// <summary>
/// The object must implement IDisposable or the cast throws. A non-generic enumerator is disposable
/// only if its class implements the interface.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void DisposeObject(object disposable)
{ ((IDisposable)disposable).Dispose(); }

/// <summary>
/// Returns DebugChecker.AppHolder.GetValue() as is. What the value means is decided there.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetHelperValue()
{ return DebugChecker.AppHolder.GetValue(); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Windows.Forms.DialogResult ShowMessageWithTitle(object text, object caption)
{ return System.Windows.Forms.MessageBox.Show((string)text,(string)caption); }

/// <summary>
/// Returns Loader.StartupLoader.IsInitialized() unchanged. The name of this helper does not change
/// what that call checks.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool CheckFlagEnabled()
{ return Loader.StartupLoader.IsInitialized(); }

/// <summary>
/// Returns HostStatus.CheckProvider.IsReady() unchanged.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsStatusReady()
{ return HostStatus.CheckProvider.IsReady(); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsGreaterThan(decimal first, decimal second)
{ return first > second; }

/// <summary>
/// CancelAsync only sets CancellationPending, and the DoWork handler must check that flag to stop.
/// The call throws InvalidOperationException unless WorkerSupportsCancellation is true.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void CancelBackgroundWork(object worker)
{ ((BackgroundWorker)worker).CancelAsync(); }

/// <summary>
/// SendToBack moves the control to the end of its parent's z-order, so its siblings draw over it
/// where they overlap.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SendControlToBack(object control)
{ ((Control)control).SendToBack(); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlVisible(object control, bool visible)
{ ((Control)control).Visible = visible; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetListItemCount(object items)
{ return ((ListBox.ObjectCollection)items).Count; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static DialogResult ShowMessageWithButtons(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
{ return MessageBox.Show((string)text,(string)caption,buttons,icon); }

/// <summary>
/// RemoveAt shifts every later item down one place. When several items are removed by index, going
/// from the highest index down keeps the remaining indices valid.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void RemoveListItemAt(object items, int index)
{ ((ListBox.ObjectCollection)items).RemoveAt(index); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsChecked(object checkBox)
{ return ((CheckBox)checkBox).Checked; }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetTableColumns(object table)
{ return ((DataTable)table).Columns; }

/// <summary>
/// Turns a handle such as typeof(string).TypeHandle into its Type, the form AddDataColumn expects.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
{ return Type.GetTypeFromHandle(handle); }

/// <summary>
/// DataColumnCollection.Add(name, type) creates and returns the new DataColumn. It throws
/// DuplicateNameException when the table already has a column of that name.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object AddDataColumn(object columns, object name, Type type)
{ return ((DataColumnCollection)columns).Add((string)name,type); }

/// <summary>
/// Focus returns false when the control cannot take focus, for example while it is hidden or
/// disabled.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool FocusControl(object control)
{ return ((Control)control).Focus(); }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsRadioChecked(object radioButton)
{ return ((RadioButton)radioButton).Checked; }

/// <summary>
/// Trim strips only leading and trailing white space, so "  a b  " becomes "a b".
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object TrimString(object text)
{ return ((string)text).Trim(); }

}
}
