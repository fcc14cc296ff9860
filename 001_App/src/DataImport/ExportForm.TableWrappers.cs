/*
 * Static helpers for the export form. Most take a WinForms control, an ADO.NET table object, a
 * BackgroundWorker or an event-args instance as a plain object, cast it to its concrete type, and
 * then make one call, one property read or write, or one event subscription. No helper keeps
 * state, so the only order of calls they need is the order the wrapped APIs need, such as turning
 * on progress reporting before reporting, or creating a row before adding it. Every method is
 * marked NoInlining, so the JIT keeps each one as its own call. An argument of the wrong type
 * throws InvalidCastException at the cast, and a null argument throws when a member is reached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.swconst;
using swtoolbar.Properties;

namespace DataImport
{
    internal partial class ExportForm : Form
    {
        /// <summary>
        /// Reads Count from a ListBox item collection. Valid indexes for RemoveListItemAt run from
        /// 0 to Count − 1, so a list with 3 items accepts 0, 1 and 2, and an empty list accepts
        /// none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListItemCount(object c)
        {
            return ((ListBox.ObjectCollection)c).Count;
        }
        /// <summary>
        /// Removes one item by index and moves later items down by one place. An index below 0, or
        /// not below Count, throws ArgumentOutOfRangeException. A removal loop that walks upward
        /// skips items: removing index 1 of [a,b,c] moves c into index 1, so the next step at index
        /// 2 misses it. Walking from Count − 1 down to 0 reaches each item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveListItemAt(object c, int d)
        {
            ((ListBox.ObjectCollection)c).RemoveAt(d);
        }
        /// <summary>
        /// Shows a modal message box with text and an OK button, and blocks the calling thread
        /// until the user closes it. The argument must be a string or null, because anything else
        /// fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object c)
        {
            return MessageBox.Show((string)c);
        }
        /// <summary>
        /// Returns the table's column collection as object so it can be passed to AddTableColumn,
        /// which casts it back to DataColumnCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object c)
        {
            return ((DataTable)c).Columns;
        }
        /// <summary>
        /// Resolves a runtime type handle, such as one taken from typeof, to its Type object. A
        /// Type is what AddTableColumn takes as a column's data type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type ToRuntimeType(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }
        /// <summary>
        /// Adds a column with the given name and data type and returns the new DataColumn. A name
        /// already used in the same collection throws DuplicateNameException. Rows already in the
        /// table hold DBNull.Value in the new column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddTableColumn(object c, object d, Type e)
        {
            return ((DataColumnCollection)c).Add((string)d, e);
        }
        /// <summary>
        /// Returns the enumerator of the ListBox items as object. Changing the collection while
        /// this enumerator is in use, for example through RemoveListItemAt, makes its next MoveNext
        /// throw InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetListItemEnumerator(object c)
        {
            return ((ListBox.ObjectCollection)c).GetEnumerator();
        }
        /// <summary>
        /// Works like GetListItemEnumerator but accepts any IEnumerable, such as the collections
        /// from GetTableColumns or GetTableRows. Arrays and strings also pass the cast, so a string
        /// argument enumerates its characters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object c)
        {
            return ((IEnumerable)c).GetEnumerator();
        }
        /// <summary>
        /// Returns the cell collection of a grid row. GetRowCell takes this collection and a column
        /// position to reach one cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object c)
        {
            return ((DataGridViewRow)c).Cells;
        }
        /// <summary>
        /// Indexes a row's cells by position, starting at 0 in the order of the grid's columns. An
        /// index outside the cell count throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowCell(object c, int d)
        {
            return ((DataGridViewCellCollection)c)[d];
        }
        /// <summary>
        /// Returns the cell's raw Value, which can be null. Callers that cast it to string, or pass
        /// it to ToInt32Value, have to allow for that.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object c)
        {
            return ((DataGridViewCell)c).Value;
        }
        /// <summary>
        /// Compares two strings by value, using ordinal, case-sensitive rules. Both arguments are
        /// cast to string first, so a non-string argument throws. Two nulls count as equal and give
        /// false. Null against an empty string gives true, and "A" against "a" also gives true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDifferentText(object c, object d)
        {
            return (string)c != (string)d;
        }
        /// <summary>
        /// Counts the entries in a List&lt;string&gt;. The argument must be exactly that list type,
        /// so an array or any other IEnumerable fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object c)
        {
            return ((List<string>)c).Count;
        }
        /// <summary>
        /// Moves the control to the top of its parent's z-order, so it is drawn over any siblings
        /// it overlaps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BringControlToFront(object c)
        {
            ((Control)c).BringToFront();
        }
        /// <summary>
        /// Sets the lowest value the bar accepts. Set Minimum and Maximum before Value, because a
        /// Value outside that range throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgressMinimum(object c, int d)
        {
            ((ProgressBar)c).Minimum = d;
        }
        /// <summary>
        /// Sets the highest value the bar accepts. Together with the minimum it decides how much of
        /// the bar is filled: Minimum 0, Maximum 200 and Value 50 fill a quarter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgressMaximum(object c, int d)
        {
            ((ProgressBar)c).Maximum = d;
        }
        /// <summary>
        /// Sets the current position. A value below Minimum or above Maximum throws
        /// ArgumentOutOfRangeException, so a counter that runs past the end, such as 201 on a bar
        /// with Maximum 200, has to be clamped before this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgressValue(object c, int d)
        {
            ((ProgressBar)c).Value = d;
        }
        /// <summary>
        /// Sets the amount that ProgressBar.PerformStep adds. Setting it does not change Value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgressStep(object c, int d)
        {
            ((ProgressBar)c).Step = d;
        }
        /// <summary>
        /// Runs the worker's DoWork handler on a thread-pool thread and passes the argument through
        /// as DoWorkEventArgs.Argument. Calling it while IsWorkerBusy returns true throws
        /// InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StartBackgroundWork(object c, object d)
        {
            ((System.ComponentModel.BackgroundWorker)c).RunWorkerAsync(d);
        }
        /// <summary>
        /// Raises ProgressChanged with a percentage and a state object. The handler runs through
        /// the synchronization context captured at start, which is the UI thread when the worker
        /// was started from the form. Throws InvalidOperationException unless
        /// SetWorkerReportsProgress(true) ran first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReportWorkerProgress(object c, int d, object e)
        {
            ((System.ComponentModel.BackgroundWorker)c).ReportProgress(d, e);
        }
        /// <summary>
        /// Creates a detached row that has the table's columns. The row is not part of the table
        /// until AddTableRow adds it to the collection that GetTableRows returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateTableRow(object c)
        {
            return ((DataTable)c).NewRow();
        }
        /// <summary>
        /// Writes a value by column ordinal. A value that cannot be stored in the column's type
        /// raises ArgumentException. An ordinal at or beyond the column count throws
        /// IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object c, int d, object e)
        {
            ((DataRow)c)[d] = e;
        }
        /// <summary>
        /// Returns the table's row collection, which is the target AddTableRow needs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object c)
        {
            return ((DataTable)c).Rows;
        }
        /// <summary>
        /// Adds a row from CreateTableRow to the collection. A row that already belongs to this
        /// table or another one throws ArgumentException, so each new row is added once: create it,
        /// fill it with SetRowValue, then add it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTableRow(object c, object d)
        {
            ((DataRowCollection)c).Add((DataRow)d);
        }
        /// <summary>
        /// Reports whether cancellation was requested on the worker. The DoWork code has to poll
        /// this itself, because a request does not stop a handler that is running.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCancellationPending(object c)
        {
            return ((System.ComponentModel.BackgroundWorker)c).CancellationPending;
        }
        /// <summary>
        /// Sets Cancel on any CancelEventArgs. When the target is the DoWorkEventArgs of a worker's
        /// handler, setting it to true makes WasWorkCancelled return true in the completed handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCancelRequested(object c, bool d)
        {
            ((System.ComponentModel.CancelEventArgs)c).Cancel = d;
        }
        /// <summary>
        /// Shows a message box with text and a title bar caption. Both arguments must be strings or
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithCaption(object c, object d)
        {
            return MessageBox.Show((string)c, (string)d);
        }
        /// <summary>
        /// Returns the object passed as the second argument of ReportWorkerProgress, or null if
        /// none was given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProgressUserState(object c)
        {
            return ((System.ComponentModel.ProgressChangedEventArgs)c).UserState;
        }
        /// <summary>
        /// Converts with Convert.ToInt32. Null gives 0, numeric strings are parsed in the current
        /// culture, and fractional numbers round to the nearest even integer, so 2.5 becomes 2 and
        /// 3.5 becomes 4. Values outside the Int32 range throw OverflowException, and text that is
        /// not a number throws FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt32Value(object c)
        {
            return Convert.ToInt32(c);
        }
        /// <summary>
        /// Returns the first argument given to ReportWorkerProgress, exactly as the worker passed
        /// it on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetProgressPercentage(object c)
        {
            return ((System.ComponentModel.ProgressChangedEventArgs)c).ProgressPercentage;
        }
        /// <summary>
        /// Reads the bar's current Maximum, for example to check a new value against it before
        /// SetProgressValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetProgressMaximum(object c)
        {
            return ((ProgressBar)c).Maximum;
        }
        /// <summary>
        /// Reads the bar's current position. It stays between Minimum and Maximum, because setting
        /// it outside that range throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetProgressValue(object c)
        {
            return ((ProgressBar)c).Value;
        }
        /// <summary>
        /// Reports whether the worker is still running. It turns false just before the completed
        /// handler runs, and from then on StartBackgroundWork can be called again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsWorkerBusy(object c)
        {
            return ((System.ComponentModel.BackgroundWorker)c).IsBusy;
        }
        /// <summary>
        /// Returns true when the work ended because Cancel was set in the DoWork handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool WasWorkCancelled(object c)
        {
            return ((System.ComponentModel.AsyncCompletedEventArgs)c).Cancelled;
        }
        /// <summary>
        /// Joins three strings, treating a null argument as empty, so ("a", null, "c") gives "ac".
        /// Each argument must be a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return String.Concat((string)c, (string)d, (string)e);
        }
        /// <summary>
        /// Returns the exception thrown inside the DoWork handler, or null when the work finished
        /// without one. The worker catches that exception and passes it on here instead of letting
        /// it escape.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorkError(object c)
        {
            return ((System.ComponentModel.AsyncCompletedEventArgs)c).Error;
        }
        /// <summary>
        /// Makes the control visible, which is the same as setting Visible to true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((Control)c).Show();
        }
        /// <summary>
        /// Joins the elements of a string array in order, treating null elements as empty, so ["x",
        /// null, "y"] gives "xy". A null array throws ArgumentNullException, and a
        /// List&lt;string&gt; fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object c)
        {
            return String.Concat((string[])c);
        }
        /// <summary>
        /// Invalidates the control and its children and repaints them immediately, instead of
        /// waiting for the message loop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object c)
        {
            ((Control)c).Refresh();
        }
        /// <summary>
        /// Calls the form's own Dispose(bool), where true releases managed components as well as
        /// unmanaged resources. The protected overload can be called here only because this helper
        /// sits inside ExportForm.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object c, bool d)
        {
            ((ExportForm)c).Dispose(d);
        }
        /// <summary>
        /// Pauses layout on the control until a matching ResumeLayout is called. Calls nest, so
        /// layout runs again only after each suspend has its own resume.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }
        /// <summary>
        /// Starts batch initialization on a component such as a grid. The component defers work
        /// until EndInit is called on the same object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginComponentInit(object c)
        {
            ((System.ComponentModel.ISupportInitialize)c).BeginInit();
        }
        /// <summary>
        /// Does the same thing as SuspendControlLayout and follows the same nesting rule.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }
        /// <summary>
        /// Lets the control accept drag-and-drop. The DragEnter and DragDrop handlers attached by
        /// the helpers below are raised only while this is true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(object c, bool d)
        {
            ((Control)c).AllowDrop = d;
        }
        /// <summary>
        /// Sets which edges of the parent the control keeps a fixed distance from when the parent
        /// resizes. Top | Bottom | Left | Right stretches the control in both directions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchorStyle(object c, System.Windows.Forms.AnchorStyles d)
        {
            ((Control)c).Anchor = d;
        }
        /// <summary>
        /// Turns on formatting of the displayed item text. The argument must derive from
        /// ListControl, such as a ListBox or ComboBox.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object c, bool d)
        {
            ((ListControl)c).FormattingEnabled = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListItemHeight(object c, int d)
        {
            ((ListBox)c).ItemHeight = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object c, System.Drawing.Point d)
        {
            ((Control)c).Location = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }
        /// <summary>
        /// Sets how many items a user may select, from None and One up to MultiSimple and
        /// MultiExtended.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListSelectionMode(object c, System.Windows.Forms.SelectionMode d)
        {
            ((ListBox)c).SelectionMode = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object c, System.Drawing.Size d)
        {
            ((Control)c).Size = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object c, int d)
        {
            ((Control)c).TabIndex = d;
        }
        /// <summary>
        /// Subscribes a DragEventHandler. Each call adds another subscription, so attaching the
        /// same handler twice runs it twice on each drop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachDragDropHandler(object c, object d)
        {
            ((Control)c).DragDrop += (System.Windows.Forms.DragEventHandler)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachDragEnterHandler(object c, object d)
        {
            ((Control)c).DragEnter += (System.Windows.Forms.DragEventHandler)d;
        }
        /// <summary>
        /// Subscribes a handler that runs when a key goes down while the control has focus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachKeyDownHandler(object c, object d)
        {
            ((Control)c).KeyDown += (System.Windows.Forms.KeyEventHandler)d;
        }
        /// <summary>
        /// Must be set to true before the first ReportWorkerProgress call, which otherwise throws
        /// InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWorkerReportsProgress(object c, bool d)
        {
            ((System.ComponentModel.BackgroundWorker)c).WorkerReportsProgress = d;
        }
        /// <summary>
        /// Allows CancelAsync on the worker. While this is false, CancelAsync throws
        /// InvalidOperationException and IsCancellationPending stays false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWorkerSupportsCancellation(object c, bool d)
        {
            ((System.ComponentModel.BackgroundWorker)c).WorkerSupportsCancellation = d;
        }
        /// <summary>
        /// Subscribes the handler that StartBackgroundWork runs off the UI thread. Updates to
        /// controls belong in the ProgressChanged handler instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachDoWorkHandler(object c, object d)
        {
            ((System.ComponentModel.BackgroundWorker)c).DoWork += (System.ComponentModel.DoWorkEventHandler)d;
        }
        /// <summary>
        /// Subscribes the handler that is raised once DoWork returns or throws. It receives the
        /// flags that WasWorkCancelled and GetWorkError read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachWorkerCompletedHandler(object c, object d)
        {
            ((System.ComponentModel.BackgroundWorker)c).RunWorkerCompleted += (System.ComponentModel.RunWorkerCompletedEventHandler)d;
        }
        /// <summary>
        /// Subscribes the handler that receives each ReportWorkerProgress call.
        /// GetProgressPercentage and GetProgressUserState read the percentage and the state it
        /// carries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachProgressChangedHandler(object c, object d)
        {
            ((System.ComponentModel.BackgroundWorker)c).ProgressChanged += (System.ComponentModel.ProgressChangedEventHandler)d;
        }
        /// <summary>
        /// Builds an opaque color from red, green and blue, with alpha fixed at 255. Each component
        /// must be between 0 and 255, or ArgumentException is thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color CreateColorFromRgb(int c, int d, int e)
        {
            return System.Drawing.Color.FromArgb(c, d, e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object c, System.Drawing.Color d)
        {
            ((System.Windows.Forms.ToolStrip)c).BackColor = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripGripMargin(object c, System.Windows.Forms.Padding d)
        {
            ((System.Windows.Forms.ToolStrip)c).GripMargin = d;
        }
        /// <summary>
        /// Returns the strip's item collection, which is the target AddToolStripItems expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object c)
        {
            return ((System.Windows.Forms.ToolStrip)c).Items;
        }
        /// <summary>
        /// Adds items in array order. The argument must be a ToolStripItem[], not a list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItemCollection)c).AddRange((System.Windows.Forms.ToolStripItem[])d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAutoToolTip(object c, bool d)
        {
            ((System.Windows.Forms.ToolStripItem)c).AutoToolTip = d;
        }
        /// <summary>
        /// Returns the submenu items of a drop-down item. The result is a ToolStripItemCollection,
        /// so AddToolStripItems accepts it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object c)
        {
            return ((System.Windows.Forms.ToolStripDropDownItem)c).DropDownItems;
        }
        /// <summary>
        /// Returns the value of the named accessor on the generated Resources class as object.
        /// SetToolStripItemImage casts values like this to Image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolbarResource1()
        {
            return swtoolbar.Properties.Resources.KshJmn4HvBn();
        }
        /// <summary>
        /// The value must be an Image or null, and null removes the picture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Image = (System.Drawing.Image)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Name = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Size = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Text = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemToolTip(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).ToolTipText = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachToolStripMouseEnterHandler(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).MouseEnter += (System.EventHandler)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachToolStripClickHandler(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Click += (System.EventHandler)d;
        }
        /// <summary>
        /// Returns the named accessor's value as object, in the same way as GetToolbarResource1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolbarResource5() { return swtoolbar.Properties.Resources.bjSJsTlJPc6(); }
        /// <summary>
        /// Looks up an entry by name in the given ResourceManager. A name that is not found gives
        /// null rather than an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObjectByName(object c, object d) { return ((System.Resources.ResourceManager)c).GetObject((string)d); }
        /// <summary>
        /// Returns the named accessor's value as object, in the same way as GetToolbarResource1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolbarResource8() { return swtoolbar.Properties.Resources.L8VJshjeLR5(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object c, bool d)
        {
            ((Control)c).AutoSize = d;
        }
        /// <summary>
        /// Returns the predefined blue color, for example to pass to SetControlForeColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor() { return Color.Blue; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object c, Color d) { ((Control)c).ForeColor = d; }

        /// <summary>
        /// Accepts only button-based controls such as buttons, check boxes and radio buttons. When
        /// true, the background is drawn with the current visual style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool d) { ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d; }
        /// <summary>
        /// Setting Checked also sets CheckState to Checked or Unchecked to match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object c, bool d) { ((System.Windows.Forms.CheckBox)c).Checked = d; }
        /// <summary>
        /// Setting Indeterminate here leaves Checked reading true. Only Unchecked makes it false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxCheckState(object c, CheckState d) { ((System.Windows.Forms.CheckBox)c).CheckState = d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabControlItemSize(object c, Size d) { ((System.Windows.Forms.TabControl)c).ItemSize = d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object c, Padding d) { ((System.Windows.Forms.Control)c).Margin = d; }
        /// <summary>
        /// Changing the index raises SelectedIndexChanged, so a handler attached earlier with the
        /// helper below runs on this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabControlSelectedIndex(object c, int d) { ((System.Windows.Forms.TabControl)c).SelectedIndex = d; }
        /// <summary>
        /// Each call adds another subscription to the tab-change event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachTabSelectedIndexChangedHandler(object c, object d) { ((System.Windows.Forms.TabControl)c).SelectedIndexChanged += (System.EventHandler)d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object c, Color d) { ((System.Windows.Forms.Control)c).BackColor = d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object c, Point d) { ((System.Windows.Forms.TabPage)c).Location = d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object c, Padding d) { ((System.Windows.Forms.Control)c).Padding = d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageTabIndex(object c, int d) { ((System.Windows.Forms.TabPage)c).TabIndex = d; }
        /// <summary>
        /// With false, users cannot change row heights by dragging.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAllowRowResize(object c, bool d) { ((System.Windows.Forms.DataGridView)c).AllowUserToResizeRows = d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridBackgroundColor(object c, Color d) { ((System.Windows.Forms.DataGridView)c).BackgroundColor = d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridBorderStyle(object c, BorderStyle d) { ((System.Windows.Forms.DataGridView)c).BorderStyle = d; }
        /// <summary>
        /// With AutoSize, the header height follows its content and any manual height is ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightSizeMode(object c, DataGridViewColumnHeadersHeightSizeMode d) { ((System.Windows.Forms.DataGridView)c).ColumnHeadersHeightSizeMode = d; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object c) { return ((System.Windows.Forms.DataGridView)c).Columns; }
        /// <summary>
        /// Adds columns in array order. A column that already belongs to a grid throws
        /// InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object c, object d) { ((System.Windows.Forms.DataGridViewColumnCollection)c).AddRange((System.Windows.Forms.DataGridViewColumn[])d); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersVisible(object c, bool d) { ((System.Windows.Forms.DataGridView)c).RowHeadersVisible = d; }

        /// <summary>
        /// Returns the row used as the pattern for new rows. Changes to its height or style affect
        /// rows added afterwards, not rows that already exist.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRowTemplate(object c) { return ((System.Windows.Forms.DataGridView)c).RowTemplate; }

    }
}
