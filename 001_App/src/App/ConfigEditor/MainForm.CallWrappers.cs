/*
 * Groups thin static forwarding methods for the MainForm partial class. Each takes its arguments
 * (mostly typed as object), casts them to a concrete WinForms, ADO.NET, Hashtable, SolidWorks
 * interop or application-helper type, and makes one call or property access, returning any result
 * unchanged. Every method is marked NoInlining, so the JIT keeps each one as a separate call frame
 * instead of folding it into its callers. The file declares no fields, so the methods share no
 * state and can be called in any order. A wrong argument type makes the cast throw
 * InvalidCastException.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Reflection;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace App.ConfigEditor
{
    partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns TextHelpers2.IsAllLatin1Text's answer for the value exactly as given; no cast or
        /// null check happens here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDbNullValue(object text)
        {
            return TextFileTools.TextHelpers2.IsAllLatin1Text(text);
        }
        /// <summary>
        /// Hands back whatever SolidWorksLauncher.GetApplication returns, typed as object, so
        /// callers cast it to the SolidWorks interface they need.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSharedInstance()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
        }
        /// <summary>
        /// Raises the item's Click event through PerformClick, so the handlers attached to that
        /// item run as they would for a user click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClickToolStripItem(object item)
        {
            ((ToolStripItem)item).PerformClick();
        }
        /// <summary>
        /// Forwards the item to PresentationAddin.IsAssembly and returns its answer untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsTrackedItem(object item)
        {
            return PptAuthorTools.PresentationAddin.IsAssembly(item);
        }
        /// <summary>
        /// Yields the directory part of a path; for example, C:\Work\part.sldprt gives C:\Work. A
        /// root path such as C:\ gives null, and so does a null path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParentFolder(object path)
        {
            return System.IO.Path.GetDirectoryName((string)path);
        }
        /// <summary>
        /// This is IModelDoc2.GetType, the SolidWorks document-kind query that returns an int code,
        /// not Object.GetType; compare the result with swDocumentTypes_e values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDocumentType(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetType();
        }
        /// <summary>
        /// Sets the text shown in the file dialog's title bar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object dialog, object title)
        {
            ((System.Windows.Forms.FileDialog)dialog).Title = (string)title;
        }
        /// <summary>
        /// Sets the folder the dialog opens in; call it before ShowFileDialog for it to take
        /// effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInitialFolder(object dialog, object folder)
        {
            ((System.Windows.Forms.FileDialog)dialog).InitialDirectory = (string)folder;
        }
        /// <summary>
        /// Controls whether the dialog appends DefaultExt to a typed file name that has no
        /// extension.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAddExtension(object dialog, bool addExtension)
        {
            ((System.Windows.Forms.FileDialog)dialog).AddExtension = addExtension;
        }
        /// <summary>
        /// Sets the extension added when AddExtension is on; for example, with DefaultExt xml, a
        /// typed name report comes back as report.xml.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDefaultExtension(object dialog, object extension)
        {
            ((System.Windows.Forms.FileDialog)dialog).DefaultExt = (string)extension;
        }
        /// <summary>
        /// Pre-fills the file name box; after the dialog closes with OK, the same property holds
        /// the chosen path, which GetFileName reads back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileName(object dialog, object fileName)
        {
            ((System.Windows.Forms.FileDialog)dialog).FileName = (string)fileName;
        }
        /// <summary>
        /// Shows the dialog modally and blocks until it closes. The cast is only to CommonDialog,
        /// while the setters here need a FileDialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFileDialog(object dialog)
        {
            return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
        }
        /// <summary>
        /// Reads the path chosen in the dialog; check ShowFileDialog's result first, since a
        /// cancelled dialog still leaves whatever name was there before.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFileName(object dialog)
        {
            return ((System.Windows.Forms.FileDialog)dialog).FileName;
        }
        /// <summary>
        /// Passes the document and target path to SolidWorksDocumentHelper.SaveDocumentAs and
        /// returns that call's bool result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreValuesEqual(object document, object path)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveDocumentAs(document, path);
        }
        /// <summary>
        /// Shows a modal message box with the given text and caption and the default single OK
        /// button.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object text, object caption)
        {
            return System.Windows.Forms.MessageBox.Show((string)text, (string)caption);
        }
        /// <summary>
        /// Asks the IItemState instance whether its state is valid and returns that answer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStateValid(object state)
        {
            return ((ItemCreation.IItemState)state).IsStateValid();
        }
        /// <summary>
        /// Returns ToolbarController.cOFbs7a2fyf's result; no arguments go in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsReadyState()
        {
            return Toolbar.Support.ToolbarController.cOFbs7a2fyf();
        }
        /// <summary>
        /// Passes the flag to SolidWorksLauncher.IsApplicationReady and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ValidateFlag(bool flag)
        {
            return SolidWorksAutomation2.SolidWorksLauncher.IsApplicationReady(flag);
        }
        /// <summary>
        /// Returns PresentationAddin.AreEmptyStringsEqual's result; no arguments go in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAvailable()
        {
            return PptAuthorTools.PresentationAddin.AreEmptyStringsEqual();
        }
        /// <summary>
        /// Commits the cell edit in progress. EndEdit returns false when the commit does not go
        /// through, for example when cell validation cancels it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CommitGridEdit(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).EndEdit();
        }
        /// <summary>
        /// Returns the IItemState's own HasSelectedItems answer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasSelectedItems(object state)
        {
            return ((ItemCreation.IItemState)state).HasSelectedItems();
        }
        /// <summary>
        /// Passes the value to DiagnosticLogger.ReportSilently; that call is the method's only
        /// work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseHandle(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportSilently(value);
        }
        /// <summary>
        /// Reads the column at index from a DataRow. An index outside the table's columns throws
        /// IndexOutOfRangeException, and a database null comes back as DBNull.Value, not null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, int index)
        {
            return ((System.Data.DataRow)row)[index];
        }
        /// <summary>
        /// Hands the four arguments, in the same order, to CustomPropertyReader.GetPropertyText and
        /// returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FetchRecord(object first, object second, object third, object fourth)
        {
            return App.CustomProperties.CustomPropertyReader.GetPropertyText(first, second, third, fourth);
        }
        /// <summary>
        /// Hands the five arguments, in the same order, to
        /// CustomPropertyReader.ResolvePropertyValue and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FetchRecordWithOptions(object first, object second, object third, object fourth, object fifth)
        {
            return App.CustomProperties.CustomPropertyReader.ResolvePropertyValue(first, second, third, fourth, fifth);
        }
        /// <summary>
        /// Compares by string value, ordinal and case-sensitive: Part and part count as different,
        /// two nulls count as equal, and null against an empty string counts as different.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(object first, object second)
        {
            return (string)first != (string)second;
        }
        /// <summary>
        /// Returns the IItemState's pQ4NRG4Y7Es result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentItems(object state)
        {
            return ((ItemCreation.IItemState)state).pQ4NRG4Y7Es();
        }
        /// <summary>
        /// Indexes the selected-rows collection; index must run from 0 to Count minus 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedRow(object rows, int index)
        {
            return ((System.Windows.Forms.DataGridViewSelectedRowCollection)rows)[index];
        }
        /// <summary>
        /// Returns the grid's SelectedCells collection, which callers index through
        /// GetSelectedCell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedCells(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).SelectedCells;
        }
        /// <summary>
        /// Indexes the selected-cells collection; index must run from 0 to Count minus 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedCell(object cells, int index)
        {
            return ((System.Windows.Forms.DataGridViewSelectedCellCollection)cells)[index];
        }
        /// <summary>
        /// Gives the cell's row position, which is -1 for a cell not yet in a grid or in a shared
        /// row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).RowIndex;
        }
        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so either kind can be tested
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).Visible;
        }
        /// <summary>
        /// Compares Type objects with the == operator; one runtime type maps to one Type instance,
        /// so the same type compares true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreTypesEqual(System.Type first, System.Type second)
        {
            return first == second;
        }
        /// <summary>
        /// Tests the name as a file path with File.Exists. That call returns false instead of
        /// throwing for null, empty, invalid or inaccessible paths, and also returns false for a
        /// directory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasNamedItem(object launcher, object name)
        {
            return System.IO.File.Exists((string)name);
        }
        /// <summary>
        /// Passes the value to SolidWorksLauncher.GetActiveDocumentOf and returns that result as
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLinkedObject(object value)
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetActiveDocumentOf(value);
        }
        /// <summary>
        /// Zooms the model's active view so the whole model fits the window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ZoomToFitView(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomtofit2();
        }
        /// <summary>
        /// Rebuilds the features that need it in the active configuration; the bool tells whether
        /// the rebuild succeeded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool RebuildModel(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
        }
        /// <summary>
        /// Passes the value to DiagnosticLogger.ReportIfEnabled; that call is the method's only
        /// work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseResource(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportIfEnabled(value);
        }
        /// <summary>
        /// Builds a C# runtime-binder conversion to type, using context as the type whose
        /// accessibility applies, for use in a dynamic call site.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertValue(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, System.Type type, System.Type context)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }
        /// <summary>
        /// The Hashtable indexer returns null for a missing key instead of throwing, so a stored
        /// null and an absent key look the same; HasTableKey tells the two apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableValue(object table, object key)
        {
            return ((System.Collections.Hashtable)table)[key];
        }
        /// <summary>
        /// Indexes the DataRowCollection; an index outside 0 to Count minus 1 throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((System.Data.DataRowCollection)rows)[index];
        }
        /// <summary>
        /// Reports whether the key is present, even if the value stored for it is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasTableKey(object table, object key)
        {
            return ((System.Collections.Hashtable)table).ContainsKey(key);
        }
        /// <summary>
        /// Suppresses the features currently selected in the model. The selection must be made
        /// beforehand, and the bool reports success.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SuppressFeatures(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditSuppress2();
        }
        /// <summary>
        /// Unsuppresses the features currently selected in the model; it pairs with
        /// SuppressFeatures and also depends on a prior selection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool UnsuppressFeatures(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditUnsuppress2();
        }
        /// <summary>
        /// This is IDimension.GetType, the SolidWorks dimension-kind query that returns an int
        /// code, not Object.GetType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDimensionType(object dimension)
        {
            return ((SolidWorks.Interop.sldworks.IDimension)dimension).GetType();
        }
        /// <summary>
        /// Parses using the current culture, so 1.5 reads as one and a half under en-US but not
        /// under a culture that uses a decimal comma. A null string gives 0, and non-numeric text
        /// throws FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object text)
        {
            return System.Convert.ToDouble((string)text);
        }
        /// <summary>
        /// Rounds half to even, so 0.125 at 2 digits becomes 0.12, not 0.13; digits must be from 0
        /// to 15 or ArgumentOutOfRangeException follows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value, int digits)
        {
            return System.Math.Round(value, digits);
        }
        /// <summary>
        /// Gives the magnitude of the value; for example, -3.5 becomes 3.5, and NaN stays NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double AbsoluteValue(double value)
        {
            return System.Math.Abs(value);
        }
        /// <summary>
        /// Returns the platform line break, which is carriage return plus line feed on Windows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }
        /// <summary>
        /// Joins the parts with no separator, treating null elements as empty; for example, a, null
        /// and b give ab. A null array throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object parts)
        {
            return string.Concat((string[])parts);
        }
        /// <summary>
        /// Calls SolidWorksSession.RunCleanup; no arguments go in and nothing comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetSession()
        {
            SessionCleanup.SolidWorksSession.RunCleanup();
        }
        /// <summary>
        /// Passes the model, cast to the ModelDoc2 class, to the DraftingStandardForm's
        /// ApplyDraftingPreferences.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachModel(object form, object model)
        {
            ((DraftingStandard.DraftingStandardForm)form).ApplyDraftingPreferences((SolidWorks.Interop.sldworks.ModelDoc2)model);
        }
        /// <summary>
        /// Hashtable.Add throws ArgumentException when the key already exists and
        /// ArgumentNullException for a null key; SetTableValue overwrites instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTableEntry(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table).Add(key, value);
        }
        /// <summary>
        /// Indexes the DataColumnCollection by position; an index outside the table's columns
        /// throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object columns, int index)
        {
            return ((System.Data.DataColumnCollection)columns)[index];
        }
        /// <summary>
        /// Adds the key or overwrites it, so setting key A twice keeps only the second value; a
        /// null key throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableValue(object table, object key, object value)
        {
            ((System.Collections.Hashtable)table)[key] = value;
        }
        /// <summary>
        /// Returns the local date and time, not UTC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime GetCurrentTime()
        {
            return System.DateTime.Now;
        }
        /// <summary>
        /// Creates the directory together with any missing parents; an existing directory is not an
        /// error. The DirectoryInfo comes back as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object EnsureDirectory(object path)
        {
            return System.IO.Directory.CreateDirectory((string)path);
        }
        /// <summary>
        /// Passes both arguments to FileHelper.ResolveDirectory and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveValue(object first, object second)
        {
            return FileTools.FileHelper.ResolveDirectory(first, second);
        }
        /// <summary>
        /// Replaces every occurrence and returns a new string; for example, a/b/c with / to \ gives
        /// a\b\c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceChar(object text, char oldChar, char newChar)
        {
            return ((string)text).Replace(oldChar, newChar);
        }
        /// <summary>
        /// Deselects every cell, row and column in the grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearGridSelection(object grid)
        {
            ((System.Windows.Forms.DataGridView)grid).ClearSelection();
        }
        /// <summary>
        /// Saves the document to its current path; this overload reports no result, so failures are
        /// not visible here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveModel(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).Save();
        }
        /// <summary>
        /// Resolves a well-known folder, such as the user's documents folder, for the current user.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSpecialFolderPath(Environment.SpecialFolder folder)
        {
            return System.Environment.GetFolderPath(folder);
        }
        /// <summary>
        /// The filter uses description and pattern pairs separated by |, for example Excel
        /// files|*.xlsx|All files|*.*; an odd number of parts throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }
        /// <summary>
        /// Disposes the component, releasing its resources; it should not be used afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object component)
        {
            ((System.ComponentModel.Component)component).Dispose();
        }
        /// <summary>
        /// Calls IModelDoc2.DeleteAllRelations on the model; nothing comes back here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveAllRelations(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).DeleteAllRelations();
        }
        /// <summary>
        /// Passes three arguments, in order, to SecureTextCodec.O9dgT1sGIuE and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeTransform(object first, object second, object third)
        {
            return SecureText.SecureTextCodec.O9dgT1sGIuE(first, second, third);
        }
        /// <summary>
        /// Copies without overwriting, so an existing destination file makes File.Copy throw
        /// IOException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyFile(object source, object destination)
        {
            System.IO.File.Copy((string)source, (string)destination);
        }
        /// <summary>
        /// Fills the already allocated array from the static data identified by the field handle;
        /// the array's element type and length must match that data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeArrayData(object array, System.RuntimeFieldHandle fieldHandle)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, fieldHandle);
        }
        /// <summary>
        /// Deleting a missing file does not throw, but a read-only file throws
        /// UnauthorizedAccessException, so clear the attribute with SetFileAttributes first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete((string)path);
        }
        /// <summary>
        /// minValue is inclusive and maxValue is exclusive, so 1 and 7 give a die roll from 1 to 6;
        /// minValue above maxValue throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRandomNumber(object random, int minValue, int maxValue)
        {
            return ((Random)random).Next(minValue, maxValue);
        }
        /// <summary>
        /// Replaces the whole attribute set instead of adding to it; for example, passing Normal
        /// clears ReadOnly, so DeleteFile can then succeed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileAttributes(object path, System.IO.FileAttributes attributes)
        {
            System.IO.File.SetAttributes((string)path, attributes);
        }
        /// <summary>
        /// Returns the current user's temporary folder, ending with a directory separator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTempFolder()
        {
            return System.IO.Path.GetTempPath();
        }
        /// <summary>
        /// Collapses the tree node so its children are hidden in the TreeView.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CollapseNode(object node)
        {
            ((System.Windows.Forms.TreeNode)node).Collapse();
        }
        /// <summary>
        /// Passes the value to FileHelper.ReportSilently; that call is the method's only work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object value)
        {
            FileTools.FileHelper.ReportSilently(value);
        }
        /// <summary>
        /// Passes the document and flag to SolidWorksDocumentHelper.GetDocumentPath and returns its
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadFlagValue(object document, bool flag)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentPath(document, flag);
        }
        /// <summary>
        /// Returns SolidWorksLauncher.GetMajorVersion's result as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCurrentCount()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetMajorVersion();
        }
        /// <summary>
        /// Passes the input to DialogHelper.ValidateInput and returns its bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckItemState(object input)
        {
            return StartupDialogs.DialogHelper.ValidateInput(input);
        }
        /// <summary>
        /// Passes both objects and the flag to TreeExportHelper.SaveDataSet and returns its bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ApplyOption(object first, object second, bool flag)
        {
            return TreeXmlExport.TreeExportHelper.SaveDataSet(first, second, flag);
        }
        /// <summary>
        /// Passes the text to TextHelpers2.ApplyVariables and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStoredValue(object text)
        {
            return TextFileTools.TextHelpers2.ApplyVariables(text);
        }
        /// <summary>
        /// Numeric values round half to even, so 2.5 gives 2. Values outside -32768 to 32767, such
        /// as 40000, throw OverflowException, and null gives 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ConvertToShort(object value)
        {
            return System.Convert.ToInt16(value);
        }
        /// <summary>
        /// char.IsNumber is broader than IsDigit; it also accepts fraction and superscript
        /// characters. An index outside the string throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNumericCharAt(object text, int index)
        {
            return char.IsNumber((string)text, index);
        }
        /// <summary>
        /// Reads one character; an index outside 0 to Length minus 1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char GetCharAt(object text, int index)
        {
            return ((string)text)[index];
        }
        /// <summary>
        /// Strips leading characters found in the set until a character outside it appears; for
        /// example, 00120 with 0 gives 120. A null or empty set trims leading whitespace instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimLeadingChars(object text, object trimChars)
        {
            return ((string)text).TrimStart((char[])trimChars);
        }
        /// <summary>
        /// NewRow builds a row with the table's schema and default values but does not add it; call
        /// AddRow afterwards for it to appear in Rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateNewRow(object table)
        {
            return ((System.Data.DataTable)table).NewRow();
        }
        /// <summary>
        /// Appends a row made by CreateNewRow; adding a row that already belongs to a table throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRow(object rows, object row)
        {
            ((System.Data.DataRowCollection)rows).Add((System.Data.DataRow)row);
        }
        /// <summary>
        /// Reads the equation manager's Status code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetEquationStatus(object equationManager)
        {
            return ((SolidWorks.Interop.sldworks.IEquationMgr)equationManager).Status;
        }
        /// <summary>
        /// Returns how many equations the equation manager holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetEquationCount(object equationManager)
        {
            return ((SolidWorks.Interop.sldworks.IEquationMgr)equationManager).GetCount();
        }
        /// <summary>
        /// Hashtable.Keys reflects the table as it is, so changing the table while looping over
        /// these keys throws InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableKeys(object table)
        {
            return ((System.Collections.Hashtable)table).Keys;
        }
        /// <summary>
        /// Returns a fresh enumerator positioned before the first item; call MoveNext before
        /// reading Current.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemEnumerator(object items)
        {
            return ((System.Collections.IEnumerable)items).GetEnumerator();
        }
        /// <summary>
        /// Deletes whatever is currently selected in the model, so the selection must be made
        /// first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteSelection(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditDelete();
        }
        /// <summary>
        /// Removes the model's design table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveDesignTable(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).DeleteDesignTable();
        }
        /// <summary>
        /// Returns the number of configurations in the model.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetConfigCount(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetConfigurationCount();
        }
        /// <summary>
        /// Passes the document and flag to SolidWorksDocumentHelper.SaveAndCloseDocument and
        /// returns its bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ApplyFlag(object document, bool flag)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveAndCloseDocument(document, flag);
        }
        /// <summary>
        /// Sets the file's modified time, taken as local time, for example a value from
        /// GetCurrentTime; a missing file throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLastWriteTime(object path, System.DateTime time)
        {
            System.IO.File.SetLastWriteTime((string)path, time);
        }
        /// <summary>
        /// Passes the text to TextHelpers2.StripTrailingMarks and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNormalizedValue(object text)
        {
            return TextFileTools.TextHelpers2.StripTrailingMarks(text);
        }
        /// <summary>
        /// Passes the text to TextHelpers2.StripPattern and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDisplayValue(object text)
        {
            return TextFileTools.TextHelpers2.StripPattern(text);
        }
    }
}
