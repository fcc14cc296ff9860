/*
 * Thin static helpers for DataImportForm: each takes its arguments typed as object, casts them to
 * the concrete WinForms, System.Data, BackgroundWorker or SolidWorks interop type, and forwards
 * one property access or call, while a few take no object and pass through to other classes.
 * NoInlining keeps each helper a separate call frame instead of being folded into its caller by
 * the JIT. The helpers share no state, so the call order comes from the wrapped APIs: enumerators
 * need MoveEnumeratorNext before GetEnumeratorCurrent, and background work flows from
 * StartBackgroundWork through the DoWork helpers to the completion checks. A wrong argument type
 * fails the cast with InvalidCastException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Microsoft.Win32;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using ThoughtWorks.QRCode;
using ThoughtWorks.QRCode.Codec;
using ThoughtWorks.QRCode.Codec.Data;

namespace App.Shell
{
	internal partial class DataImportForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListBoxItemCount(object items)
		{
			// A null argument passes the reference cast and then throws NullReferenceException
			// when Count is read.
			return ((System.Windows.Forms.ListBox.ObjectCollection)items).Count;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// Blocks until the box closes and returns the button pressed, e.g. DialogResult.Yes or
			// DialogResult.No when buttons is YesNo.
			return MessageBox.Show((string)text, (string)caption, buttons, icon);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsServiceAvailable()
		{
			return Loader.StartupLoader.IsInitialized();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemsEnumerator(object items)
		{
			// The enumerator starts before the first item, so MoveEnumeratorNext must return true
			// before GetEnumeratorCurrent gives a valid item.
			return ((System.Windows.Forms.ListBox.ObjectCollection)items).GetEnumerator();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object enumerator)
		{
			// Current is not valid before the first MoveNext or after MoveNext has returned false.
			return ((System.Collections.IEnumerator)enumerator).Current;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringListCount(object list)
		{
			return ((System.Collections.Generic.List<string>)list).Count;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			// A null string joins as empty, so ("a", null) gives "a"; a non-string argument fails
			// the cast instead of being converted with ToString.
			return (string)first + (string)second;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveEnumeratorNext(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableColumns(object table)
		{
			return ((System.Data.DataTable)table).Columns;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddTableColumn(object columns, object name, Type type)
		{
			// Add throws DuplicateNameException when the collection already holds a column with
			// that name; the new DataColumn is returned as object.
			return ((System.Data.DataColumnCollection)columns).Add((string)name, type);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BringControlToFront(object control)
		{
			((System.Windows.Forms.Control)control).BringToFront();
		}
		/// <summary>
		/// Raising Minimum above the current Maximum also raises Maximum to match, so set the range
		/// before the value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressMinimum(object progressBar, int value)
		{
			((System.Windows.Forms.ProgressBar)progressBar).Minimum = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressMaximum(object progressBar, int value)
		{
			((System.Windows.Forms.ProgressBar)progressBar).Maximum = value;
		}
		/// <summary>
		/// A value outside Minimum..Maximum throws ArgumentOutOfRangeException, e.g. 101 when
		/// Maximum is 100.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressValue(object progressBar, int value)
		{
			((System.Windows.Forms.ProgressBar)progressBar).Value = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressStep(object progressBar, int value)
		{
			((System.Windows.Forms.ProgressBar)progressBar).Step = value;
		}
		/// <summary>
		/// RunWorkerAsync throws InvalidOperationException while the worker is still busy, so check
		/// IsWorkerBusy first; the argument reaches the DoWork handler through GetWorkArgument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartBackgroundWork(object worker, object argument)
		{
			((System.ComponentModel.BackgroundWorker)worker).RunWorkerAsync(argument);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWorkArgument(object args)
		{
			return ((System.ComponentModel.DoWorkEventArgs)args).Argument;
		}
		/// <summary>
		/// Throws InvalidOperationException unless the worker has WorkerReportsProgress set; the
		/// values arrive in ProgressChanged and are read back by GetProgressPercentage and
		/// GetProgressUserState.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportWorkerProgress(object worker, int percentProgress, object userState)
		{
			((System.ComponentModel.BackgroundWorker)worker).ReportProgress(percentProgress, userState);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCancellationPending(object worker)
		{
			// Becomes true only after CancelAsync has been called, and DoWork must poll it,
			// because nothing stops the work on its own.
			return ((System.ComponentModel.BackgroundWorker)worker).CancellationPending;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCancelRequested(object args, bool cancel)
		{
			((System.ComponentModel.CancelEventArgs)args).Cancel = cancel;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object caption)
		{
			return MessageBox.Show((string)text, (string)caption);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProgressUserState(object args)
		{
			return ((System.ComponentModel.ProgressChangedEventArgs)args).UserState;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt32Value(object value)
		{
			// Fractions round to the nearest even number, so 2.5 gives 2 and 3.5 gives 4; null
			// gives 0, and non-numeric text throws FormatException.
			return System.Convert.ToInt32(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProgressPercentage(object args)
		{
			return ((System.ComponentModel.ProgressChangedEventArgs)args).ProgressPercentage;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProgressMaximum(object progressBar)
		{
			return ((System.Windows.Forms.ProgressBar)progressBar).Maximum;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProgressValue(object progressBar)
		{
			return ((System.Windows.Forms.ProgressBar)progressBar).Value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsWorkerBusy(object worker)
		{
			// Stays true from RunWorkerAsync until the background work has finished.
			return ((System.ComponentModel.BackgroundWorker)worker).IsBusy;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableRows(object table)
		{
			return ((System.Data.DataTable)table).Rows;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateTableRow(object table)
		{
			// The new row has the table's columns but is not yet in Rows; fill it with
			// SetRowValue, then pass it to AddTableRow once, because adding the same row again
			// throws.
			return ((System.Data.DataTable)table).NewRow();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTableRow(object rows, object row)
		{
			((System.Data.DataRowCollection)rows).Add((System.Data.DataRow)row);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAsyncCancelled(object args)
		{
			// Check this before using any result; GetAsyncError holds the exception thrown in
			// DoWork, or null on success, and GetExceptionMessage throws NullReferenceException on
			// that null.
			return ((System.ComponentModel.AsyncCompletedEventArgs)args).Cancelled;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowValue(object row, int columnIndex, object value)
		{
			((System.Data.DataRow)row)[columnIndex] = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAsyncError(object args)
		{
			return ((System.ComponentModel.AsyncCompletedEventArgs)args).Error;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object control)
		{
			((System.Windows.Forms.Control)control).Show();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object checkBox)
		{
			return ((System.Windows.Forms.CheckBox)checkBox).Checked;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioButtonChecked(object radioButton)
		{
			return ((System.Windows.Forms.RadioButton)radioButton).Checked;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object text)
		{
			// ToLower uses the current culture; lowering first lets a lowercase suffix match any
			// input case, e.g. "PART.SLDPRT" becomes "part.sldprt", which ends with ".sldprt".
			return ((string)text).ToLower();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEndsWith(object text, object suffix)
		{
			// EndsWith(string) compares with the current culture, not ordinally.
			return ((string)text).EndsWith((string)suffix);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModelExtension(object model)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)model).Extension;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetUserPreferenceInt(object extension, int preference, int option, int value)
		{
			// The integer preference, option and value are passed through unchanged, and
			// SolidWorks' boolean result is returned.
			return ((SolidWorks.Interop.sldworks.IModelDocExtension)extension).SetUserPreferenceInteger(preference, option, value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return (string)first + (string)second + (string)third;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStringArray(object values)
		{
			// Null elements join as empty, but a null array throws ArgumentNullException.
			return string.Concat((string[])values);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			// Replaces every occurrence, e.g. "a-b-c" with "-" to "_" gives "a_b_c"; an empty
			// oldValue throws ArgumentException.
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveModelDoc(object model)
		{
			((SolidWorks.Interop.sldworks.IModelDoc2)model).Save();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModelTitle(object model)
		{
			return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetTitle();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseDocument(object swApp, object name)
		{
			((SolidWorks.Interop.sldworks.ISldWorks)swApp).CloseDoc((string)name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsProductActivated()
		{
			return PKaLKM6UcGibrsXgoRI.LicenseChecker.j3DjLxD2Ur();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCurrentTime()
		{
			// Local time, not UTC, so values can jump at daylight-saving changes.
			return System.DateTime.Now;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CloseAllDocuments5(object swApp, bool includeUnsaved)
		{
			((SolidWorks.Interop.sldworks.ISldWorks)swApp).CloseAllDocuments(includeUnsaved);
			// The result of CloseAllDocuments is discarded, so this returns true whatever
			// happened.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExitSolidWorks(object swApp)
		{
			((SolidWorks.Interop.sldworks.ISldWorks)swApp).ExitApp();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExitApplication()
		{
			// Asks every message loop to end and closes the windows, but returns to the caller, so
			// code after it still runs.
			Application.Exit();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshControl(object control)
		{
			((System.Windows.Forms.Control)control).Refresh();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SleepFor(int milliseconds)
		{
			DebugChecker.AppHolder.YpvJrfsSeWD(milliseconds);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLayoutEnumerator(object controls)
		{
			// ArrangedElementCollection is the base of Control.ControlCollection, so a form's
			// Controls can be passed here; MoveEnumeratorNext must still come before
			// GetEnumeratorCurrent.
			return ((System.Windows.Forms.Layout.ArrangedElementCollection)controls).GetEnumerator();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool enabled)
		{
			((System.Windows.Forms.Control)control).Enabled = enabled;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeServices()
		{
			NativeHost.StaticInitializer.Initialize();
		}
	}
}
