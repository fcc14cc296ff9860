/*
 * Static helpers that each take loosely typed object arguments, cast them to a concrete WinForms,
 * System.Data, collection, file-system or SolidWorks interop type, and perform one operation on
 * it. Casts run before any work, so a wrong type throws InvalidCastException at once, while a null
 * reference passes the cast and fails only when a member is used. The helpers share no state of
 * their own; the only data passed between calls is what callers hand back in, such as the row
 * collection obtained from one grid call and passed to the next. Some groups have a required
 * order: configure a dialog before showing it, create a DataTable row before adding it, call
 * MoveToNextItem before GetCurrentItem, and save settings after writing them.
 * MethodImplOptions.NoInlining keeps every helper as its own stack frame instead of being merged
 * into its caller by the JIT.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic.Devices;
using System.Media;
using swtoolbar;
using AppState;
using AssemblyTools;
using ImportModels;
namespace DataExportTool
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Passes the argument unchanged to FileTextHelpers.ShowDebugMessage and returns nothing;
        /// whatever happens to the object is decided inside that call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object target)
        {
            TextFileUtilities.FileTextHelpers.ShowDebugMessage(target);
        }



        /// <summary>
        /// Any WinForms control type is accepted because the cast is to the Control base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((System.Windows.Forms.Control)control).Enabled = enabled;
        }

        /// <summary>
        /// Control.Text is returned as object; the string helpers in this class accept that
        /// directly because they cast internally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        /// <summary>
        /// string.Concat treats null parts as empty, so ("C:\out", null, ".xlsx") yields
        /// "C:\out.xlsx" rather than throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Checked is also true when a three-state box is Indeterminate, so this cannot tell
        /// Indeterminate from Checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((System.Windows.Forms.CheckBox)checkBox).Checked;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsRadioButtonChecked(object radioButton)
        {
            return ((System.Windows.Forms.RadioButton)radioButton).Checked;
        }



        /// <summary>
        /// Persists the current values of the settings object; a value written with
        /// SetLastSelectedPath stays in memory only until Save runs on the settings instance it was
        /// written to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveSettings(object settings)
        {
            ((System.Configuration.SettingsBase)settings).Save();
        }

        /// <summary>
        /// Returns -1 when the character is absent; for a\b\c.sldprt and '\' it returns 3, which
        /// RemoveCharsFrom can take to cut off the file name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FindLastCharIndex(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        /// <summary>
        /// Keeps only the characters before startIndex: (a\b\c.sldprt, 3) gives a\b. A startIndex
        /// of -1, the not-found result of the index helpers, throws ArgumentOutOfRangeException, so
        /// callers must check that result first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveCharsFrom(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        /// <summary>
        /// Same null handling as ConcatThreeStrings: a null part counts as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// File.Exists returns false rather than throwing for null, empty, malformed or
        /// inaccessible paths, and also for a path naming a directory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// A null text passes the cast and then throws NullReferenceException on Length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// EndsWith(string) compares case-sensitively using the current culture, so "A.SLDPRT" does
        /// not end with ".sldprt"; lower-casing with ToLowerText first avoids that mismatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEndsWith(object text, object value)
        {
            return ((string)text).EndsWith((string)value);
        }

        /// <summary>
        /// Returns from startIndex to the end: ("part.sldasm", 4) gives ".sldasm"; startIndex equal
        /// to the length gives an empty result and anything larger throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        /// <summary>
        /// First occurrence only, or -1 when the character is absent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FindCharIndex(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        /// <summary>
        /// ToLower uses the current culture, so the result can differ between machine locales.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Returns whatever FileTextHelpers.NormalizePathPrefix returns for the path, unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveValue(object path)
        {
            return TextFileUtilities.FileTextHelpers.NormalizePathPrefix(path);
        }

        /// <summary>
        /// C:\out\a.sldprt gives C:\out; a root such as C:\ gives null, and passing that on to
        /// DirectoryExists then returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParentDirectory(object path)
        {
            return Path.GetDirectoryName((string)path);
        }

        /// <summary>
        /// Returns false for null, for paths that cannot be accessed, and for a path naming a file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        /// <summary>
        /// Creates every missing folder along the path and does nothing if it already exists; the
        /// DirectoryInfo result is returned as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDirectoryPath(object path)
        {
            return Directory.CreateDirectory((string)path);
        }

        /// <summary>
        /// File.Move will not overwrite: an existing target throws IOException and a missing source
        /// throws FileNotFoundException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MoveFile(object sourcePath, object targetPath)
        {
            File.Move((string)sourcePath, (string)targetPath);
        }

        /// <summary>
        /// The two-argument File.Copy never overwrites, so an existing target throws IOException;
        /// checking with FileExists first avoids that.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyFile(object sourcePath, object targetPath)
        {
            File.Copy((string)sourcePath, (string)targetPath);
        }

        /// <summary>
        /// Returns ControlFlagHelper.GetValue() unchanged as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStoredValue()
        {
            return ControlFlagHelper.GetValue();
        }

        /// <summary>
        /// The cast to IModelDoc2 binds GetType() to the interface's int-returning document type
        /// method from the SolidWorks API, not to System.Object.GetType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDocumentType(object document)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)document).GetType();
        }

        /// <summary>
        /// Returns the document's path from the SolidWorks API as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentPath(object document)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)document).GetPathName();
        }

        /// <summary>
        /// Sets the text shown in the folder dialog; call it before ShowFolderDialog so it is
        /// visible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBrowseDescription(object dialog, object description)
        {
            ((System.Windows.Forms.FolderBrowserDialog)dialog).Description = (string)description;
        }

        /// <summary>
        /// Reads KY_LastSelPath from the swtoolbar settings object passed in; any other settings
        /// type fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLastSelectedPath(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).KY_LastSelPath;
        }

        /// <summary>
        /// Sets the folder the dialog opens on; if the user cancels, SelectedPath keeps this value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedFolderPath(object dialog, object path)
        {
            ((System.Windows.Forms.FolderBrowserDialog)dialog).SelectedPath = (string)path;
        }

        /// <summary>
        /// Works for any CommonDialog, including the file dialogs, despite its name; it blocks
        /// until the dialog closes and returns OK or Cancel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFolderDialog(object dialog)
        {
            return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
        }

        /// <summary>
        /// Meaningful only after ShowFolderDialog has returned OK; on Cancel it still holds the
        /// path set before showing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedFolderPath(object dialog)
        {
            return ((System.Windows.Forms.FolderBrowserDialog)dialog).SelectedPath;
        }

        /// <summary>
        /// Writes to Factories.SettingsStore2 rather than to a passed-in object; the value is only
        /// kept after SaveSettings runs on that store.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLastSelectedPath(object path)
        {
            Factories.SettingsStore2.KY_LastSelPath = (string)path;
        }


        /// <summary>
        /// Modal: the caller waits until the user dismisses the box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object text)
        {
            return System.Windows.Forms.MessageBox.Show((string)text);
        }

        /// <summary>
        /// ActiveDoc is null when no document is active, so callers must test the result before
        /// GetDocumentType or GetDocumentPath.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveDocument(object application)
        {
            return ((SolidWorks.Interop.sldworks.ISldWorks)application).ActiveDoc;
        }

        /// <summary>
        /// Returns the platform line break, "\r\n" on Windows, for building multi-line message
        /// text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        /// <summary>
        /// Returns the button the user pressed, for example Yes or No when buttons is YesNo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageWithOptions(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        {
            return System.Windows.Forms.MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// The includeUnsaved flag is passed straight to CloseAllDocuments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CloseAllDocs(object application, bool includeUnsaved)
        {
            ((SolidWorks.Interop.sldworks.ISldWorks)application).CloseAllDocuments(includeUnsaved);
            // The API's own result is not passed on, so a caller cannot learn from this value
            // whether any document was closed.
            return true;
        }

        /// <summary>
        /// Same as ShowMessage but with a window caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageWithCaption(object text, object caption)
        {
            return System.Windows.Forms.MessageBox.Show((string)text, (string)caption);
        }

        /// <summary>
        /// The cast is to List&lt;string&gt; only; a List&lt;int&gt; must go through
        /// GetIntListCount or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((System.Collections.Generic.List<string>)list).Count;
        }

        /// <summary>
        /// Removal matches by delegate target and method, and does nothing if that handler was not
        /// subscribed; pair with AddCellValueChangedHandler around programmatic edits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveCellValueChangedHandler(object grid, object handler)
        {
            ((System.Windows.Forms.DataGridView)grid).CellValueChanged -= (System.Windows.Forms.DataGridViewCellEventHandler)handler;
        }

        /// <summary>
        /// The preference id and value go straight to SolidWorks, and its bool success result is
        /// returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetPreferenceString(object application, int preference, object value)
        {
            return ((SolidWorks.Interop.sldworks.ISldWorks)application).SetUserPreferenceStringValue(preference, (string)value);
        }

        /// <summary>
        /// Returns the row collection that AddGridRow, GetGridRowAt, ClearGridRows and
        /// GetGridRowCount expect as their argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Rows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearGridRows(object rows)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)rows).Clear();
        }

        /// <summary>
        /// Appends one row built from the grid's RowTemplate and returns its index, 0 on an empty
        /// grid and 1 next; GetGridRowAt takes that index to reach the new row. A data-bound grid
        /// throws InvalidOperationException instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddGridRow(object rows)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Add();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object rows, int index)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((System.Windows.Forms.DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// Typical chain: GetGridRows, then GetGridRowAt, then GetRowCells, then GetCellByName,
        /// then SetCellValue. An unknown column name throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object columnName)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[(string)columnName];
        }

        /// <summary>
        /// Assigning Value raises CellValueChanged, so a subscribed handler also runs for writes
        /// made from code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).Value = value;
        }

        /// <summary>
        /// The last three flags are passed through unchanged; the result comes back as object for
        /// the caller to cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentDependencyList(object application, object documentPath, bool traverse, bool searchFlag, bool addReadOnlyInfo)
        {
            return ((SolidWorks.Interop.sldworks.ISldWorks)application).GetDocumentDependencies2((string)documentPath, traverse, searchFlag, addReadOnlyInfo);
        }

        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so this returns either a row or a
        /// column index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).Index;
        }

        /// <summary>
        /// Like StringEndsWith, this is a case-sensitive comparison using the current culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringStartsWith(object text, object value)
        {
            return ((string)text).StartsWith((string)value);
        }

        /// <summary>
        /// Replaces the cell's style object with the one passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyle(object cell, object style)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).Style = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        /// <summary>
        /// Each call adds another subscription, so adding twice makes the handler run twice per
        /// change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCellValueChangedHandler(object grid, object handler)
        {
            ((System.Windows.Forms.DataGridView)grid).CellValueChanged += (System.Windows.Forms.DataGridViewCellEventHandler)handler;
        }

        /// <summary>
        /// Positional counterpart of GetCellByName; an index outside the cell count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object cells, int index)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[index];
        }

        /// <summary>
        /// The grid ignores Tag; GetCellTag later returns the same object for lookups.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellTag(object cell, object tag)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).Tag = tag;
        }

        /// <summary>
        /// ColumnIndex is -1 when the click lands on a row header.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMouseColumnIndex(object args)
        {
            return ((System.Windows.Forms.DataGridViewCellMouseEventArgs)args).ColumnIndex;
        }

        /// <summary>
        /// RowIndex is -1 when the click lands on a column header, so callers must exclude it
        /// before using it as a row index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMouseRowIndex(object args)
        {
            return ((System.Windows.Forms.DataGridViewCellMouseEventArgs)args).RowIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellTag(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).Tag;
        }

        /// <summary>
        /// String == compares ordinally and case-sensitively; two nulls are equal, null and a
        /// string are not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// When AllowUserToAddRows is on, the count includes the empty new-row placeholder at the
        /// end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGridRowCount(object rows)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// Repaints the control right away instead of waiting for the next paint message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object control)
        {
            ((System.Windows.Forms.Control)control).Refresh();
        }

        /// <summary>
        /// Column index of the cell that raised the event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCellEventColumn(object args)
        {
            return ((System.Windows.Forms.DataGridViewCellEventArgs)args).ColumnIndex;
        }

        /// <summary>
        /// Row index of the cell that raised the event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCellEventRow(object args)
        {
            return ((System.Windows.Forms.DataGridViewCellEventArgs)args).RowIndex;
        }

        /// <summary>
        /// Start of the loop GetEnumeratorOf, MoveToNextItem, GetCurrentItem: the enumerator starts
        /// before the first item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object collection)
        {
            return ((System.Collections.IEnumerable)collection).GetEnumerator();
        }

        /// <summary>
        /// Read only after MoveToNextItem has returned true; before the first move or after the end
        /// there is no valid current item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Negation of AreStringsEqual, with the same ordinal and null rules.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(object left, object right)
        {
            return (string)left != (string)right;
        }

        /// <summary>
        /// "42" gives 42 and a null string gives 0, while "12a" throws FormatException and values
        /// outside Int32 throw OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text)
        {
            return Convert.ToInt32((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveToNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// The three paths are passed to SolidWorks, and its bool success result is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReplaceDocumentReference(object application, object referencingDocument, object oldReference, object newReference)
        {
            return ((SolidWorks.Interop.sldworks.ISldWorks)application).ReplaceReferencedDocument((string)referencingDocument, (string)oldReference, (string)newReference);
        }

        /// <summary>
        /// Returns the column collection that AddTableColumn and HasTableColumn expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }

        /// <summary>
        /// Columns must exist before CreateTableRow, because NewRow takes its layout from the
        /// table's current columns; a duplicate name throws DuplicateNameException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddTableColumn(object columns, object columnName, System.Type columnType)
        {
            return ((System.Data.DataColumnCollection)columns).Add((string)columnName, columnType);
        }

        /// <summary>
        /// Works for rows and columns alike through the shared band base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).Visible;
        }

        /// <summary>
        /// The new row is detached: it gets values through SetRowValue but belongs to the table
        /// only after AddTableRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateTableRow(object table)
        {
            return ((System.Data.DataTable)table).NewRow();
        }

        /// <summary>
        /// An unknown column name throws ArgumentException, and a value that cannot be converted to
        /// the column's type also throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object row, object columnName, object value)
        {
            ((System.Data.DataRow)row)[(string)columnName] = value;
        }

        /// <summary>
        /// Returns the row collection that AddTableRow and GetCollectionEnumerator take.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        /// <summary>
        /// Attaches a row from CreateTableRow; adding the same row a second time throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTableRow(object rows, object row)
        {
            ((System.Data.DataRowCollection)rows).Add((System.Data.DataRow)row);
        }


        /// <summary>
        /// The filter is description|pattern pairs, for example "Excel|*.xlsx"; a malformed string
        /// throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileDialogFilter(object dialog, object filter)
        {
            ((System.Windows.Forms.FileDialog)dialog).Filter = (string)filter;
        }

        /// <summary>
        /// Sets the dialog's title bar text; call before ShowFolderDialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileDialogTitle(object dialog, object title)
        {
            ((System.Windows.Forms.FileDialog)dialog).Title = (string)title;
        }

        /// <summary>
        /// Read after the dialog returns OK to get the chosen path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedFileName(object dialog)
        {
            return ((System.Windows.Forms.FileDialog)dialog).FileName;
        }


        /// <summary>
        /// Lets callers check a column before reading or adding it, since GetRowValue and
        /// AddTableColumn throw on a missing or duplicate name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasTableColumn(object columns, object columnName)
        {
            return ((System.Data.DataColumnCollection)columns).Contains((string)columnName);
        }

        /// <summary>
        /// InternalDataCollectionBase is the base of DataRowCollection and DataColumnCollection, so
        /// both GetTableRows and GetTableColumns results can be enumerated here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// An unset field returns DBNull.Value, not null, and a missing column throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, object columnName)
        {
            return ((System.Data.DataRow)row)[(string)columnName];
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException on a duplicate key and ArgumentNullException on a
        /// null key; call HasHashKey first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddHashEntry(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table).Add(key, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasHashKey(object table, object key)
        {
            return ((System.Collections.Hashtable)table).ContainsKey(key);
        }

        /// <summary>
        /// A missing key returns null, which cannot be told apart from a stored null without
        /// HasHashKey.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHashValue(object table, object key)
        {
            return ((System.Collections.Hashtable)table)[key];
        }

        /// <summary>
        /// Shows the control by making it visible; for a Form it opens without blocking, unlike
        /// ShowFormDialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisplayControl(object control)
        {
            ((System.Windows.Forms.Control)control).Show();
        }

        /// <summary>
        /// Counterpart of GetListCount for List&lt;int&gt;.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetIntListCount(object list)
        {
            return ((System.Collections.Generic.List<int>)list).Count;
        }

        /// <summary>
        /// Replaces every ordinal match: ("a.sldprt", ".sldprt", ".step") gives "a.step"; an empty
        /// oldValue throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Null elements count as empty, but a null array throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object parts)
        {
            return string.Concat((string[])parts);
        }

        /// <summary>
        /// Blocks until the form closes and returns its DialogResult.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object form)
        {
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }


        /// <summary>
        /// The document is cast to the ModelDoc2 class, and ConfigurationWalker.ProcessDocument's
        /// result is returned unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ProcessDocument(object walker, object name, object document, object value)
        {
            return ((ConfigurationWalker)walker).ProcessDocument((string)name, (SolidWorks.Interop.sldworks.ModelDoc2)document, (string)value);
        }

        /// <summary>
        /// Changes the selection state of one cell only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellSelected(object cell, bool selected)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).Selected = selected;
        }

        /// <summary>
        /// Scrolls so the given row is the top visible one; an out-of-range index throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFirstVisibleRow(object grid, int rowIndex)
        {
            ((System.Windows.Forms.DataGridView)grid).FirstDisplayedScrollingRowIndex = rowIndex;
        }


    }
}
