/*
 * Gives the form a set of static one-step helpers that take loosely typed object arguments, cast
 * them to a concrete WinForms, BackgroundWorker, DataTable, string or SolidWorks interop type, and
 * make a single call or property access on it. Every method carries NoInlining, so the JIT keeps
 * each as its own call frame instead of folding it into the caller. A wrong argument type fails
 * with InvalidCastException inside the helper rather than at compile time. A null argument passes
 * the cast and fails only when a member is used on it. The helpers share no state: related ones,
 * such as the BackgroundWorker, ProgressBar or DataTable groups, work together only through the
 * objects callers pass in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ClientUi {
    internal partial class MainForm : System.Windows.Forms.Form {
/// <summary>
/// With no buttons argument the box shows a single OK button, and the call blocks until the user
/// closes it. Text and caption are cast to string, so passing any other type throws
/// InvalidCastException.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Windows.Forms.DialogResult ShowMessageBox(object text, object caption) {
return System.Windows.Forms.MessageBox.Show ((string) text, (string) caption);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object CreateNewDocument(object application, object templateName, int paperSize, double width, double height) {
// The new document comes back as object. Casting a COM object to another interop interface queries
// it for that interface, so the same object can be passed to the IDrawingDoc helpers
// (GetCurrentSheet2, CreateFlatPatternView) and the IModelDoc2 helpers (SaveDocumentAs,
// GetDocumentTitle).
return ((global::SolidWorks.Interop.sldworks.ISldWorks) application).INewDocument2 ((string) templateName, paperSize, width, height);
}
/// <summary>
/// The returned sheet is the object GetSheetProperties expects, so the two are called in that
/// order.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCurrentSheet2(object drawing) {
return ((global::SolidWorks.Interop.sldworks.IDrawingDoc) drawing).GetCurrentSheet ();
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetSheetProperties(object sheet) {
// The properties come back as a plain object, and the caller must cast them to whatever shape it
// reads.
return ((global::SolidWorks.Interop.sldworks.ISheet) sheet).GetProperties ();
}
/// <summary>
/// The x, y, z position and the two flags go through unchanged, in the order hideBendLines then
/// flipView. Both flags are bool, so swapping them at a call site still compiles.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object CreateFlatPatternView(object drawing, object modelName, object viewName, double x, double y, double z, bool hideBendLines, bool flipView) {
return ((global::SolidWorks.Interop.sldworks.IDrawingDoc) drawing).CreateFlatPatternViewFromModelView3 ((string) modelName, (string) viewName, x, y, z, hideBendLines, flipView);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool SaveDocumentAs(object model, object fileName) {
// The bool from SaveAs is passed back as is. This helper does not check it, so any reaction to a
// failed save happens in the caller.
return ((global::SolidWorks.Interop.sldworks.IModelDoc2) model).SaveAs ((string) fileName);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetDocumentTitle(object model) {
return ((global::SolidWorks.Interop.sldworks.IModelDoc2) model).GetTitle ();
}
/// <summary>
/// String.Replace compares ordinally and replaces every occurrence. ("A_B_C", "_", "-") gives
/// "A-B-C". A null newValue deletes the matches, an empty oldValue throws ArgumentException, and a
/// null text throws NullReferenceException.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ReplaceText(object text, object oldValue, object newValue) {
return ((string) text).Replace ((string) oldValue, (string) newValue);
}
/// <summary>
/// Both operands are cast to string, so C# picks the string == overload, an ordinal, case-sensitive
/// value comparison, instead of reference equality on object. ("a", "a") is true, ("a", "A") is
/// false, and two nulls compare equal.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool AreStringsEqual(object left, object right) {
return (string) left == (string) right;
}
/// <summary>
/// startIndex plus length must not pass the end of the text. ("ABCDEF", 2, 3) gives "CDE", while
/// ("ABC", 2, 3) throws ArgumentOutOfRangeException.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetSubstring(object text, int startIndex, int length) {
return ((string) text).Substring (startIndex, length);
}
/// <summary>
/// CancelAsync only sets CancellationPending; it does not stop the work. The DoWork handler must
/// poll IsCancellationPending and stop itself. It throws InvalidOperationException unless
/// WorkerSupportsCancellation was set true first (SetWorkerSupportsCancellation).
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void CancelBackgroundWork(object worker) {
((global::System.ComponentModel.BackgroundWorker) worker).CancelAsync ();
}
/// <summary>
/// Changes only the control's z-order among its siblings in the parent's Controls collection.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SendControlToBack(object control) {
((global::System.Windows.Forms.Control) control).SendToBack ();
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlVisible(object control, bool value) {
((global::System.Windows.Forms.Control) control).Visible = value;
}
/// <summary>
/// Disabling a container control also disables the controls inside it.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlEnabled(object control, bool value) {
((global::System.Windows.Forms.Control) control).Enabled = value;
}
/// <summary>
/// The count is read from the ListBox's item collection, not from its selection.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetItemCount(object items) {
return ((global::System.Windows.Forms.ListBox.ObjectCollection) items).Count;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Windows.Forms.DialogResult ShowMessageBoxWithOptions(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon) {
return System.Windows.Forms.MessageBox.Show ((string) text, (string) caption, buttons, icon);
}
/// <summary>
/// Valid indexes run from 0 to Count - 1; anything else throws ArgumentOutOfRangeException. Later
/// items shift down one place after each removal, so removing several items by index works from the
/// highest index down.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void RemoveItemAt(object items, int index) {
((global::System.Windows.Forms.ListBox.ObjectCollection) items).RemoveAt (index);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetNewLineText() {
// This is the platform line break, "\r\n" on Windows.
return global::System.Environment.NewLine;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetTableColumns(object table) {
// Returns the table's DataColumnCollection, which is the columns argument AddDataColumn expects.
return ((global::System.Data.DataTable) table).Columns;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Type ConvertHandleToType(System.RuntimeTypeHandle handle) {
// Turns a handle, as produced by typeof, into the Type that AddDataColumn takes as the column
// type.
return global::System.Type.GetTypeFromHandle (handle);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object AddDataColumn(object columns, object columnName, global::System.Type columnType) {
// Adds the column and returns the new DataColumn as object. A name already present in the table
// throws DuplicateNameException.
return ((global::System.Data.DataColumnCollection) columns).Add ((string) columnName, columnType);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsRadioChecked(object radioButton) {
return ((global::System.Windows.Forms.RadioButton) radioButton).Checked;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetItemEnumerator(object items) {
// The enumerator is returned as object, so the caller must cast it to IEnumerator before
// iterating.
return ((global::System.Windows.Forms.ListBox.ObjectCollection) items).GetEnumerator ();
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsCheckBoxChecked(object checkBox) {
return ((global::System.Windows.Forms.CheckBox) checkBox).Checked;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsToolItemEnabled(object item) {
return ((global::System.Windows.Forms.ToolStripItem) item).Enabled;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int ConvertToInt(object value) {
// Convert.ToInt32 maps null to 0, rounds halves to even (2.5 gives 2, 3.5 gives 4), parses numeric
// strings ("12" gives 12), throws FormatException on non-numeric text and OverflowException
// outside the Int32 range.
return global::System.Convert.ToInt32 (value);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void BringControlToFront(object control) {
((global::System.Windows.Forms.Control) control).BringToFront ();
}
/// <summary>
/// Setting Minimum above the current Maximum raises Maximum to match, and a negative value throws
/// ArgumentOutOfRangeException. Set Minimum and Maximum before Value.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetProgressMinimum(object progressBar, int value) {
((global::System.Windows.Forms.ProgressBar) progressBar).Minimum = value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetProgressMaximum(object progressBar, int value) {
((global::System.Windows.Forms.ProgressBar) progressBar).Maximum = value;
}
/// <summary>
/// Value must lie within Minimum to Maximum. With 0 and 100, assigning 150 throws
/// ArgumentOutOfRangeException.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetProgressValue(object progressBar, int value) {
((global::System.Windows.Forms.ProgressBar) progressBar).Value = value;
}
/// <summary>
/// Step is the amount PerformStep adds. It does not change Value directly.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetProgressStep(object progressBar, int value) {
((global::System.Windows.Forms.ProgressBar) progressBar).Step = value;
}
/// <summary>
/// The argument becomes DoWorkEventArgs.Argument in the DoWork handler. Starting a worker that is
/// still running throws InvalidOperationException, which IsBackgroundWorkerBusy can check
/// beforehand.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void StartBackgroundWork(object worker, object argument) {
((global::System.ComponentModel.BackgroundWorker) worker).RunWorkerAsync (argument);
}
/// <summary>
/// Throws InvalidOperationException unless WorkerReportsProgress is true. The percentage and state
/// reach ProgressChanged handlers and are read back with GetProgressPercentage and
/// GetProgressUserState. The percentage is not range-checked here, so a value of 120 fails only
/// when it is put on a bar whose Maximum is 100.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ReportBackgroundProgress(object worker, int percentProgress, object userState) {
((global::System.ComponentModel.BackgroundWorker) worker).ReportProgress (percentProgress, userState);
}
/// <summary>
/// NewRow builds a detached row with the table's columns. The row is not part of the table until
/// AddTableRow adds it to the same table's Rows.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object CreateTableRow(object table) {
return ((global::System.Data.DataTable) table).NewRow ();
}
/// <summary>
/// Adding a row that belongs to another table, or one already in this collection, throws
/// ArgumentException.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddTableRow(object rows, object row) {
((global::System.Data.DataRowCollection) rows).Add ((global::System.Data.DataRow) row);
}
/// <summary>
/// The single-string StartsWith overload compares with the current culture. An empty prefix returns
/// true and a null prefix throws ArgumentNullException.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool StringStartsWith(object text, object prefix) {
return ((string) text).StartsWith ((string) prefix);
}
/// <summary>
/// Becomes true after CancelAsync (CancelBackgroundWork). DoWork code polls it to know when to
/// stop.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsCancellationPending(object worker) {
return ((global::System.ComponentModel.BackgroundWorker) worker).CancellationPending;
}
/// <summary>
/// DoWorkEventArgs derives from CancelEventArgs. Setting Cancel to true inside DoWork is what makes
/// IsOperationCancelled report true when the worker completes.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCancelFlag(object eventArgs, bool value) {
((global::System.ComponentModel.CancelEventArgs) eventArgs).Cancel = value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetProgressUserState(object eventArgs) {
// This is the same object passed as userState to ReportBackgroundProgress, and it may be null.
return ((global::System.ComponentModel.ProgressChangedEventArgs) eventArgs).UserState;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetProgressPercentage(object eventArgs) {
return ((global::System.ComponentModel.ProgressChangedEventArgs) eventArgs).ProgressPercentage;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetProgressMaximum(object progressBar) {
return ((global::System.Windows.Forms.ProgressBar) progressBar).Maximum;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetProgressValue(object progressBar) {
return ((global::System.Windows.Forms.ProgressBar) progressBar).Value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsBackgroundWorkerBusy(object worker) {
// True from RunWorkerAsync until the completion handlers have run.
return ((global::System.ComponentModel.BackgroundWorker) worker).IsBusy;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsOperationCancelled(object eventArgs) {
// RunWorkerCompletedEventArgs derives from AsyncCompletedEventArgs, so this reads the flag set
// through SetCancelFlag in DoWork.
return ((global::System.ComponentModel.AsyncCompletedEventArgs) eventArgs).Cancelled;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetOperationError(object eventArgs) {
// An exception thrown in DoWork is caught by the worker and appears here instead of propagating.
// It is null when the work finished normally.
return ((global::System.ComponentModel.AsyncCompletedEventArgs) eventArgs).Error;
}
/// <summary>
/// Refresh invalidates the control and its children and repaints them at once, instead of waiting
/// for the next paint message.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void RefreshControl(object control) {
((global::System.Windows.Forms.Control) control).Refresh ();
}
/// <summary>
/// Removes the first item that equals the given one. If none matches, nothing happens.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void RemoveItem(object items, object item) {
((global::System.Windows.Forms.ListBox.ObjectCollection) items).Remove (item);
}
/// <summary>
/// Show sets Visible to true, the same effect as SetControlVisible(control, true).
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ShowControl(object control) {
((global::System.Windows.Forms.Control) control).Show ();
}
/// <summary>
/// Dispose(bool) is protected, and it is reachable only because this helper is a member of
/// MainForm. Passing true also releases managed resources.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void DisposeForm(object form, bool disposing) {
((global::ClientUi.MainForm) form).Dispose (disposing);
}
/// <summary>
/// SuspendLayout nests. Layout stays suspended until ResumeLayout has been called as many times as
/// SuspendLayout.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SuspendControlLayout(object control) {
((global::System.Windows.Forms.Control) control).SuspendLayout ();
}
/// <summary>
/// Makes exactly the same call as SuspendControlLayout, so each use adds to the same suspend count.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void BeginLayoutSuspend(object control) {
((global::System.Windows.Forms.Control) control).SuspendLayout ();
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlAnchor(object control, System.Windows.Forms.AnchorStyles value) {
((global::System.Windows.Forms.Control) control).Anchor = value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Drawing.Color CreateColorFromRgb(int red, int green, int blue) {
// The color is fully opaque (alpha 255). Each component must be 0 to 255, or ArgumentException is
// thrown, so (0, 120, 215) works but (0, 256, 0) fails.
return global::System.Drawing.Color.FromArgb (red, green, blue);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlBackColor(object control, System.Drawing.Color value) {
((global::System.Windows.Forms.Control) control).BackColor = value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetButtonFlatStyle(object button, System.Windows.Forms.FlatStyle value) {
((global::System.Windows.Forms.ButtonBase) button).FlatStyle = value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlFont(object control, object font) {
((global::System.Windows.Forms.Control) control).Font = (global::System.Drawing.Font) font;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetButtonImageAlign(object button, System.Drawing.ContentAlignment value) {
((global::System.Windows.Forms.ButtonBase) button).ImageAlign = value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlLocation(object control, System.Drawing.Point value) {
((global::System.Windows.Forms.Control) control).Location = value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlName(object control, object name) {
((global::System.Windows.Forms.Control) control).Name = (string) name;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlSize(object control, System.Drawing.Size value) {
((global::System.Windows.Forms.Control) control).Size = value;
}
/// <summary>
/// A negative TabIndex throws ArgumentOutOfRangeException.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlTabIndex(object control, int value) {
((global::System.Windows.Forms.Control) control).TabIndex = value;
}
/// <summary>
/// When true, the button draws its visual-style background instead of the BackColor set through
/// SetControlBackColor.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetUseVisualStyleBackColor(object button, bool value) {
((global::System.Windows.Forms.ButtonBase) button).UseVisualStyleBackColor = value;
}
/// <summary>
/// The handler is cast to EventHandler and added with +=. Adding the same handler twice makes it
/// run twice per click.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddControlClickHandler(object control, object handler) {
((global::System.Windows.Forms.Control) control).Click += ((global::System.EventHandler) handler);
}
/// <summary>
/// DragEnter and DragDrop handlers added through the helpers below fire only when AllowDrop is
/// true.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlAllowDrop(object control, bool value) {
((global::System.Windows.Forms.Control) control).AllowDrop = value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetListFormattingEnabled(object listControl, bool value) {
((global::System.Windows.Forms.ListControl) listControl).FormattingEnabled = value;
}
/// <summary>
/// ListBox rejects item heights below 1 or above 255 with ArgumentOutOfRangeException.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetListItemHeight(object listBox, int value) {
((global::System.Windows.Forms.ListBox) listBox).ItemHeight = value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetListSelectionMode(object listBox, System.Windows.Forms.SelectionMode value) {
((global::System.Windows.Forms.ListBox) listBox).SelectionMode = value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddControlDragDropHandler(object control, object handler) {
((global::System.Windows.Forms.Control) control).DragDrop += ((global::System.Windows.Forms.DragEventHandler) handler);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddControlDragEnterHandler(object control, object handler) {
((global::System.Windows.Forms.Control) control).DragEnter += ((global::System.Windows.Forms.DragEventHandler) handler);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddControlKeyDownHandler(object control, object handler) {
((global::System.Windows.Forms.Control) control).KeyDown += ((global::System.Windows.Forms.KeyEventHandler) handler);
}
/// <summary>
/// Must be true before ReportBackgroundProgress is called on this worker.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetWorkerReportsProgress(object worker, bool value) {
((global::System.ComponentModel.BackgroundWorker) worker).WorkerReportsProgress = value;
}
/// <summary>
/// Must be true before CancelBackgroundWork is called on this worker.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetWorkerSupportsCancellation(object worker, bool value) {
((global::System.ComponentModel.BackgroundWorker) worker).WorkerSupportsCancellation = value;
}
/// <summary>
/// DoWork handlers run on a thread-pool thread, so they must not touch controls directly. Progress
/// goes through ReportBackgroundProgress instead.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddDoWorkHandler(object worker, object handler) {
((global::System.ComponentModel.BackgroundWorker) worker).DoWork += ((global::System.ComponentModel.DoWorkEventHandler) handler);
}
/// <summary>
/// When started from the UI thread, completion and progress handlers are raised back on that
/// thread, where controls may be updated.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddRunWorkerCompletedHandler(object worker, object handler) {
((global::System.ComponentModel.BackgroundWorker) worker).RunWorkerCompleted += ((global::System.ComponentModel.RunWorkerCompletedEventHandler) handler);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddProgressChangedHandler(object worker, object handler) {
((global::System.ComponentModel.BackgroundWorker) worker).ProgressChanged += ((global::System.ComponentModel.ProgressChangedEventHandler) handler);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripBackColor(object toolStrip, System.Drawing.Color value) {
((global::System.Windows.Forms.ToolStrip) toolStrip).BackColor = value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripGripMargin(object toolStrip, System.Windows.Forms.Padding value) {
((global::System.Windows.Forms.ToolStrip) toolStrip).GripMargin = value;
}
/// <summary>
/// Returns the ToolStripItemCollection that AddToolStripItems expects.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetToolStripItems(object toolStrip) {
return ((global::System.Windows.Forms.ToolStrip) toolStrip).Items;
}
/// <summary>
/// Array covariance lets a ToolStripButton[] pass the ToolStripItem[] cast. An object[] holding
/// tool items would throw InvalidCastException.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddToolStripItems(object items, object newItems) {
((global::System.Windows.Forms.ToolStripItemCollection) items).AddRange ((global::System.Windows.Forms.ToolStripItem[]) newItems);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlMargin(object control, System.Windows.Forms.Padding value) {
((global::System.Windows.Forms.Control) control).Margin = value;
}
/// <summary>
/// When true, the item shows its text as a tooltip without ToolTipText being set.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolItemAutoToolTip(object item, bool value) {
((global::System.Windows.Forms.ToolStripItem) item).AutoToolTip = value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolItemImage(object item, object image) {
((global::System.Windows.Forms.ToolStripItem) item).Image = (global::System.Drawing.Image) image;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolItemName(object item, object name) {
((global::System.Windows.Forms.ToolStripItem) item).Name = (string) name;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolItemSize(object item, System.Drawing.Size value) {
((global::System.Windows.Forms.ToolStripItem) item).Size = value;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolItemText(object item, object text) {
((global::System.Windows.Forms.ToolStripItem) item).Text = (string) text;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolItemToolTipText(object item, object text) {
((global::System.Windows.Forms.ToolStripItem) item).ToolTipText = (string) text;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddToolItemMouseEnterHandler(object item, object handler) {
((global::System.Windows.Forms.ToolStripItem) item).MouseEnter += ((global::System.EventHandler) handler);
}
/// <summary>
/// The handler is added with +=, so each call adds another subscription to the item's Click event.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddToolItemClickHandler(object item, object handler) {
((global::System.Windows.Forms.ToolStripItem) item).Click += ((global::System.EventHandler) handler);
}
    }
}
