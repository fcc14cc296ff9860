/*
 * Static wrappers that each do one Windows Forms, data, SolidWorks interop, QR encoding, file
 * system or text-encoding operation on arguments typed as object, casting them to the concrete
 * type inside. A wrong argument type throws InvalidCastException at the cast, not at the caller.
 * The wrappers keep no state of their own. Several background-worker wrappers belong together:
 * RunWorkerAsync2 hands its argument to GetWorkerArgument, ReportWorkerProgress feeds
 * GetProgressPercentage and GetProgressUserState, and CancelBackgroundWork, SetCancelFlag and
 * SetWorkerResult decide what IsCompletionCancelled, GetCompletionError and GetWorkerResult later
 * see.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using ThoughtWorks.QRCode.Codec;
using DataTable = System.Data.DataTable;
using File = System.IO.File;
using Path = System.IO.Path;
using PictureBox = System.Windows.Forms.PictureBox;
using RadioButton = System.Windows.Forms.RadioButton;

#pragma warning disable CS1591

namespace App.Windows
{
    partial class DrawingExportForm : Form
    {
        internal static object GetHandCursor() => Cursors.Hand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object c, object d) => ((Control)c).Cursor = (Cursor)d;

        internal static object GetDefaultCursor() => Cursors.Default;

        /// <summary>
        /// GetData with a format name returns null when the data object holds nothing in that
        /// format, so callers must check for null.
        /// </summary>
        internal static object GetDataObjectData(object c, object d) => ((IDataObject)c).GetData((string)d);

        /// <summary>
        /// Returns the same call as GetHostDocument, so both names give the same value.
        /// </summary>
        internal static object GetHostSession() => CoreUtilities.ControlEnabler.GetSldWorks();

        internal static bool IsHostReady() => HostStatus.CheckProvider.IsFlagSet();

        internal static bool SetHostFlag(bool c) => DebugChecker.AppHolder.ConvertFlag(c);

        internal static bool IsLicenseValid() => Loader.StartupLoader.IsInitialized();

        internal static object GetControlText(object c) => ((Control)c).Text;

        /// <summary>
        /// The string == operator compares by value: two nulls give true, one null gives false.
        /// </summary>
        internal static bool AreStringsEqual(object c, object d) => (string)c == (string)d;

        internal static bool IsDocumentOpen() => ArgumentFactory.PathProvider.HasPendingChanges();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CancelBackgroundWork(object c) => ((BackgroundWorker)c).CancelAsync();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendControlToBack(object c) => ((Control)c).SendToBack();

        internal static double ReadDoubleValue(object c, int d) => ReadCounter((string)c, d);

        internal static void SetControlEnabled(object c, bool d) => ((Control)c).Enabled = d;

        internal static object GetTableColumns(object c) => ((DataTable)c).Columns;

        /// <summary>
        /// Creates, adds and returns the new column; adding a name that already exists in the table
        /// throws DuplicateNameException.
        /// </summary>
        internal static object AddTableColumn(object c, object d, Type e) => ((DataColumnCollection)c).Add((string)d, e);

        internal static object GetListItems(object c) => ((ListBox)c).Items;

        internal static void ClearListItems(object c) => ((ListBox.ObjectCollection)c).Clear();

        internal static DialogResult ShowMessageWithOptions(object c, object d, MessageBoxButtons e, MessageBoxIcon o) => MessageBox.Show((string)c, (string)d, e, o);

        internal static int GetListItemCount(object c) => ((ListBox.ObjectCollection)c).Count;

        internal static object GetHostDocument() => CoreUtilities.ControlEnabler.GetSldWorks();

        /// <summary>
        /// The cast makes this call the interop interface's GetType, which returns an int document
        /// type, not System.Object.GetType.
        /// </summary>
        internal static int GetModelDocType(object c) => ((IModelDoc2)c).GetType();

        internal static object GetModelPath(object c) => ((IModelDoc2)c).GetPathName();

        internal static int GetStringLength(object c) => ((string)c).Length;

        /// <summary>
        /// Returns the zero-based index at which the item was placed.
        /// </summary>
        internal static int AddListItem(object c, object d) => ((ListBox.ObjectCollection)c).Add(d);

        internal static DialogResult ShowMessage(object c, object d) => MessageBox.Show((string)c, (string)d);

        internal static object TrimText(object c) => ((string)c).Trim();

        internal static bool FocusControl(object c) => ((Control)c).Focus();

        /// <summary>
        /// Callers must call MoveEnumeratorNext and get true before GetEnumeratorCurrent; changing
        /// the list during the walk invalidates the enumerator.
        /// </summary>
        internal static object GetListItemsEnumerator(object c) => ((ListBox.ObjectCollection)c).GetEnumerator();

        internal static object GetEnumeratorCurrent(object c) => ((IEnumerator)c).Current;

        internal static bool MoveEnumeratorNext(object c) => ((IEnumerator)c).MoveNext();

        internal static int GetStringListCount(object c) => ((List<string>)c).Count;

        internal static void BringControlToFront(object c) => ((Control)c).BringToFront();

        /// <summary>
        /// ProgressBar rejects a Value outside Minimum..Maximum with ArgumentOutOfRangeException,
        /// so set the bounds first: with Maximum 10, a Value of 12 throws.
        /// </summary>
        internal static void SetProgressMinimum(object c, int d) => ((ProgressBar)c).Minimum = d;

        internal static void SetProgressMaximum(object c, int d) => ((ProgressBar)c).Maximum = d;

        internal static void SetProgressValue(object c, int d) => ((ProgressBar)c).Value = d;

        internal static void SetProgressStep(object c, int d) => ((ProgressBar)c).Step = d;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunWorkerAsync2(object c, object d) => ((BackgroundWorker)c).RunWorkerAsync(d);

        internal static object GetWorkerArgument(object c) => ((DoWorkEventArgs)c).Argument;

        /// <summary>
        /// ReportProgress throws InvalidOperationException unless the worker has
        /// WorkerReportsProgress set; d and e reach the ProgressChanged handler through
        /// GetProgressPercentage and GetProgressUserState.
        /// </summary>
        internal static void ReportWorkerProgress(object c, int d, object e) => ((BackgroundWorker)c).ReportProgress(d, e);

        /// <summary>
        /// Only becomes true after CancelAsync; the DoWork code must poll it and then call
        /// SetCancelFlag so that IsCompletionCancelled reports the stop.
        /// </summary>
        internal static bool IsCancellationPending(object c) => ((BackgroundWorker)c).CancellationPending;

        internal static void SetCancelFlag(object c, bool d) => ((CancelEventArgs)c).Cancel = d;

        internal static void SetWorkerResult(object c, object d) => ((DoWorkEventArgs)c).Result = d;

        internal static object GetProgressUserState(object c) => ((ProgressChangedEventArgs)c).UserState;

        /// <summary>
        /// Convert.ToInt32 gives 0 for null, rounds doubles half to even (2.5 becomes 2) and throws
        /// for text that is not a number.
        /// </summary>
        internal static int ConvertToInt32(object c) => Convert.ToInt32(c);

        internal static int GetProgressPercentage(object c) => ((ProgressChangedEventArgs)c).ProgressPercentage;

        internal static int GetProgressMaximum(object c) => ((ProgressBar)c).Maximum;

        internal static int GetProgressValue(object c) => ((ProgressBar)c).Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWorkerBusy(object c) => ((BackgroundWorker)c).IsBusy;

        internal static object GetTableRows(object c) => ((DataTable)c).Rows;

        internal static object NewTableRow(object c) => ((DataTable)c).NewRow();

        /// <summary>
        /// The row must come from NewTableRow on the same table; a row already in a table throws.
        /// </summary>
        internal static void AddTableRow(object c, object c1) => ((DataRowCollection)c).Add((DataRow)c1);

        internal static bool IsCompletionCancelled(object c) => ((AsyncCompletedEventArgs)c).Cancelled;

        /// <summary>
        /// d is a zero-based column position, and e must be convertible to that column's type.
        /// </summary>
        internal static void SetRowValue(object c, int d, object e) => ((DataRow)c)[d] = e;

        /// <summary>
        /// Result throws TargetInvocationException when the work raised an error and
        /// InvalidOperationException when it was cancelled, so test GetCompletionError and
        /// IsCompletionCancelled first.
        /// </summary>
        internal static object GetWorkerResult(object c) => ((RunWorkerCompletedEventArgs)c).Result;

        internal static object GetCompletionError(object c) => ((AsyncCompletedEventArgs)c).Error;

        internal static object GetExceptionMessage(object c) => ((Exception)c).Message;

        /// <summary>
        /// C# string concatenation treats null as empty: null plus "a" gives "a".
        /// </summary>
        internal static object ConcatStrings(object c, object d) => (string)c + (string)d;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c) => ((Control)c).Show();

        internal static object ConcatThreeStrings(object c, object d, object e) => (string)c + (string)d + (string)e;

        /// <summary>
        /// Null elements count as empty strings, but a null array throws ArgumentNullException.
        /// </summary>
        internal static object ConcatStringArray(object c) => string.Concat((string[])c);

        internal static void RefreshControl(object c) => ((Control)c).Refresh();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowNamedView(object c, object d, int e) => ((IModelDoc2)c).ShowNamedView2((string)d, e);

        internal static object GetSheetNames2(object c) => ((IDrawingDoc)c).GetSheetNames();

        internal static bool ActivateSheet2(object c, object d) => ((IDrawingDoc)c).ActivateSheet((string)d);

        internal static object GetCurrentSheet3(object c) => ((IDrawingDoc)c).GetCurrentSheet();

        internal static object GetSheetName(object c) => ((ISheet)c).GetName();

        internal static object GetSheetProperties(object c) => ((ISheet)c).GetProperties();

        /// <summary>
        /// The first argument is ignored; only the remaining five go to ResolvePropertyValue.
        /// </summary>
        internal static object GetCustomProperty(object c, object d, object e, object o, object @as, object be) => App.CustomProperties.CustomPropertyReader.ResolvePropertyValue(d, e, o, @as, be);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object d, object e) => ((string)c).Replace((string)d, (string)e);

        internal static object GetSketchManager(object c) => ((IModelDoc2)c).SketchManager;

        /// <summary>
        /// The returned picture is passed to SetPictureSize and SetPictureOrigin to place it on the
        /// sheet.
        /// </summary>
        internal static object InsertSketchPicture2(object c, object d) => ((ISketchManager)c).InsertSketchPicture((string)d);

        internal static bool SetPictureSize(object c, double d, double e, bool o) => ((ISketchPicture)c).SetSize(d, e, o);

        internal static bool SetPictureOrigin(object c, double d, double e) => ((ISketchPicture)c).SetOrigin(d, e);

        internal static bool EditRebuild(object c) => ((IModelDoc2)c).EditRebuild3();

        internal static void SaveDocument(object c) => ((IModelDoc2)c).Save();

        internal static void CloseDocument(object c, object d) => ((ISldWorks)c).CloseDoc((string)d);

        /// <summary>
        /// The encoder settings must be set before EncodeQrText, since encoding reads them at that
        /// time.
        /// </summary>
        internal static void SetEncodeMode(object c, QRCodeEncoder.ENCODE_MODE d) => ((QRCodeEncoder)c).QRCodeEncodeMode = d;

        internal static void SetQrScale(object c, int d) => ((QRCodeEncoder)c).QRCodeScale = d;

        internal static void SetQrVersion(object c, int d) => ((QRCodeEncoder)c).QRCodeVersion = d;

        internal static void SetQrErrorCorrection(object c, QRCodeEncoder.ERROR_CORRECTION d) => ((QRCodeEncoder)c).QRCodeErrorCorrect = d;

        /// <summary>
        /// Encode returns a Bitmap, which SaveImageWithFormat or SaveImage then writes to disk.
        /// </summary>
        internal static object EncodeQrText(object c, object d, object e) => ((QRCodeEncoder)c).Encode((string)d, (System.Text.Encoding)e);

        internal static object GetTempFolder() => Path.GetTempPath();

        internal static bool DirectoryExists(object c) => Directory.Exists((string)c);

        /// <summary>
        /// Creates every missing parent folder and does nothing if the folder exists; returns a
        /// DirectoryInfo.
        /// </summary>
        internal static object CreateDirectory(object c) => Directory.CreateDirectory((string)c);

        /// <summary>
        /// Local time, not UTC.
        /// </summary>
        internal static DateTime GetCurrentTime() => DateTime.Now;

        internal static object GetPngImageFormat() => ImageFormat.Png;

        /// <summary>
        /// Writes PNG bytes whatever extension the path has when given GetPngImageFormat.
        /// </summary>
        internal static void SaveImageWithFormat(object c, object d, object e) => ((Image)c).Save((string)d, (ImageFormat)e);

        internal static bool FileExists(object c) => File.Exists((string)c);

        internal static object GetHostActiveItem() => DialogService.ConnectionProvider.GetExecutableFolder();

        internal static object ConcatFourStrings(object c, object d, object e, object o) => (string)c + (string)d + (string)e + (string)o;

        /// <summary>
        /// Returns null for a root path such as a bare drive.
        /// </summary>
        internal static object GetDirectoryName(object c) => Path.GetDirectoryName((string)c);

        /// <summary>
        /// Without a format the image's own format is used, never one inferred from the file
        /// extension.
        /// </summary>
        internal static void SaveImage(object c, object d) => ((Image)c).Save((string)d);

        internal static bool IsRadioChecked(object c) => ((RadioButton)c).Checked;

        internal static decimal GetNumericValue(object c) => ((NumericUpDown)c).Value;

        /// <summary>
        /// A decimal can hold more significant digits than a double, so precision can be lost.
        /// </summary>
        internal static double DecimalToDouble(decimal c) => Convert.ToDouble(c);

        /// <summary>
        /// Throws DivideByZeroException when d is zero; 25.4 divided by 10 gives 2.54 exactly in
        /// decimal.
        /// </summary>
        internal static decimal DivideDecimal(decimal c, decimal d) => c / d;

        /// <summary>
        /// Rounds half to even (2.5 gives 2, 3.5 gives 4) and throws OverflowException outside
        /// -32768 to 32767.
        /// </summary>
        internal static short DecimalToInt16(decimal c) => Convert.ToInt16(c);

        internal static object GetUtf8Encoding() => System.Text.Encoding.UTF8;

        /// <summary>
        /// Unknown encoding names throw ArgumentException.
        /// </summary>
        internal static object GetEncodingByName(object c) => System.Text.Encoding.GetEncoding((string)c);

        /// <summary>
        /// ASCII encoding turns every character above 127 into a question mark.
        /// </summary>
        internal static object GetAsciiEncoding() => System.Text.Encoding.ASCII;

        internal static bool IsSessionActive() => PKaLKM6UcGibrsXgoRI.LicenseChecker.j3DjLxD2Ur();

        /// <summary>
        /// Reports true whatever CloseAllDocuments does; d is passed through unchanged.
        /// </summary>
        internal static bool CloseAllDocuments2(object c, bool d) { ((ISldWorks)c).CloseAllDocuments(d); return true; }

        internal static void ExitHostApp(object c) => ((ISldWorks)c).ExitApp();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitApplication()
        {
            // Application.Exit asks the message loops to end and closes the forms, then returns,
            // so code after the call still runs.
            Application.Exit();
        }

        /// <summary>
        /// Setting ImageLocation makes the PictureBox load the image from that path.
        /// </summary>
        internal static void SetPictureLocation(object c, object d) => ((PictureBox)c).ImageLocation = (string)d;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowSimpleMessage(object c) => MessageBox.Show((string)c);
    }
}
