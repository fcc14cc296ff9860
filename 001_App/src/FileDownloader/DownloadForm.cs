/*
 * Downloads a URL to a file on a background thread, resuming a partial download when it can, and
 * drives a progress bar from the byte counts. The work method keeps a temporary file and a size
 * record next to the target, both named by adding string-table suffixes to the target path. A
 * matching size lets the download append to the partial file, and a mismatch deletes both files
 * and starts over. Progress reports carry a byte count scaled into int range, and the first and
 * last reports also carry the total as user state. Loading the form clicks the action button, and
 * closing it asks a busy worker to cancel. Most remaining members are small static wrappers that
 * cast an object argument and make one framework or library call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Text;
using TextFileTools;
using DiagnosticsLogging;
using ProcessMonitor.Utilities;
using StringResources;
using Bootstrap2;
using ZipTasks;
using EmbeddedResources;
using System.Runtime.CompilerServices;

namespace FileDownloader
{
    internal partial class DownloadForm : Form
    {
        /// <summary>
        /// resourceText1 through resourceText7 are each filled once in the constructor from the
        /// string table by numeric id.
        /// </summary>
        private object resourceText1;

        private object resourceText2;

        private object resourceText3;

        private object resourceText4;

        private object resourceText5;

        private object resourceText6;

        internal bool AutoStart;

        /// <summary>
        /// The three constructor arguments start as empty strings and are replaced after the layout
        /// is built, so they are null only if the caller passes null.
        /// </summary>
        private object firstArgument;

        private object secondArgument;

        private object thirdArgument;

        private object zipUtility;

        private object resourceText7;

        /// <summary>
        /// Released by Dispose, and only when it is non-null and disposing is true.
        /// </summary>
        private object components;

        /// <summary>
        /// Clicked from code as soon as the form loads.
        /// </summary>
        private object actionButton;

        internal object Owner;

        /// <summary>
        /// Its range and value are set from the worker's progress reports.
        /// </summary>
        private object progressBar;

        /// <summary>
        /// Checked for a running job and cancelled when the form closes.
        /// </summary>
        private object backgroundWorker;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DownloadForm(string first, string second, string third)
        {
            // PrepareRuntime runs before the first string-table lookup and before any control is
            // created.
            PrepareRuntime();
            resourceText1 = GetResourceString(5784);
            resourceText2 = GetResourceString(5980);
            resourceText3 = GetResourceString(6032);
            resourceText4 = GetResourceString(6084);
            resourceText5 = GetResourceString(6136);
            resourceText6 = GetResourceString(6164);
            AutoStart = true;
            // The argument fields get the caller's values only after InitializeComponent, so
            // anything that reads them during InitializeComponent sees empty strings.
            firstArgument = "";
            secondArgument = "";
            thirdArgument = "";
            zipUtility = new ZipUtility();
            resourceText7 = GetResourceString(6216);
            InitializeComponent();
            firstArgument = first;
            secondArgument = second;
            thirdArgument = third;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DownloadForm_Load(object sender, EventArgs e)
        {
            // PerformClick raises the action button's Click event as if the user had pressed it,
            // so its handler runs as soon as the form loads, with no user input.
            ClickControl(actionButton);
            // FindForm walks up the parent chain to the first Form, and for a form that is the
            // form itself, so AppMonitor.SetFormEnabled receives this form with true.
            SetControlEnabled(GetParentForm(this), true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CancelAsync only sets CancellationPending, and the form keeps closing while the work
            // method sees the flag after its next read. CancelAsync throws
            // InvalidOperationException unless WorkerSupportsCancellation is true.
            if (IsWorkerBusy(backgroundWorker))
            {
                CancelWorker(backgroundWorker);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker is the sender. The argument must be a string array with the URL at index
            // 0 and the final target path at index 1, or the cast or the indexing throws.
            BackgroundWorker worker = sender as BackgroundWorker;
            string[] arguments = (string[])GetWorkerArgument(e);
            string url = arguments[0];
            string targetPath = arguments[1];
            // The partial download and its size record sit beside the target, named by appending
            // two string-table suffixes to the target path.
            string tempPath = (string)ConcatStrings(targetPath, GetResourceString(6366));
            string infoPath = (string)ConcatStrings(targetPath, GetResourceString(6380));
            FileStream fileStream;
            HttpWebRequest request;
            long downloaded;
            long total;
            // Each pass opens the temporary file, asks the server for the bytes after those on
            // disk, then either keeps going or deletes both files and loops. The loop runs at most
            // twice, because after the deletion the next pass takes the fresh-start path and
            // breaks.
            while (true)
            {
                // New FileInfo objects are made on every pass. FileSystemInfo caches Exists on
                // first access, so the later check after the file is opened still sees the state
                // from before FileMode.Create made the file.
                FileInfo tempInfo = new FileInfo(tempPath);
                FileInfo infoFile = new FileInfo(infoPath);
                string directory = (string)GetDirectoryName(tempPath);
                // Missing parent folders of the target are created before the file is opened.
                if (!DirectoryExists(directory))
                {
                    CreateDirectory(directory);
                }
                // Appending is chosen only when both the partial file and its size record exist. A
                // partial file without a record is truncated by FileMode.Create and downloaded
                // again from zero.
                if (FileInfoExists(tempInfo) && FileInfoExists(infoFile))
                {
                    // FileMode.Append starts writing at the end and needs write-only access.
                    // FileShare.ReadWrite lets other handles open the file while it is being
                    // written.
                    fileStream = new FileStream(tempPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                }
                else
                {
                    fileStream = new FileStream(tempPath, FileMode.Create);
                }
                try
                {
                    // The bytes already on disk become the resume offset.
                    downloaded = GetStreamLength(fileStream);
                    // The request has a 10-second timeout and a Range header starting at the
                    // resume offset. With an offset of 0 it asks for the whole file.
                    request = (HttpWebRequest)CreateWebRequest(url);
                    SetRequestTimeout(request, 10000);
                    AddRequestRange(request, downloaded);
                    // For a ranged reply, ContentLength counts only the remaining bytes, so the
                    // offset is added back to get the full size. Example: 400 bytes on disk and a
                    // reply of 600 gives a total of 1000. ContentLength is -1 when no length is
                    // sent; total then stays -1 and no progress is reported.
                    total = GetContentLength(GetResponse3(request));
                    if (total >= 0)
                    {
                        total += downloaded;
                    }
                }
                catch
                {
                    // A failed request closes the file handle before rethrowing, so the partial
                    // file is not left open. BackgroundWorker passes the exception to its
                    // completed handler as Error.
                    CloseStream(fileStream);
                    DisposeStream(fileStream);
                    throw;
                }
                new TextHelpers2();
                // For a fresh start, a known total is saved as the size record and the loop
                // ends. The size record is only written on this path, so a later resume can check
                // it.
                if (!FileInfoExists(tempInfo) || !FileInfoExists(infoFile))
                {
                    // With a total of -1 no record is written, so a later run finds the partial
                    // file without a record and starts from zero again.
                    if (total >= 0)
                    {
                        AppendText(infoPath, total.ToString(), GetUtf8Encoding());
                    }
                    break;
                }
                // The size record is read back as text and trimmed of surrounding whitespace
                // before it is parsed.
                string savedText = (string)TrimString(ParseSpec(infoPath));
                // Convert.ToInt64 throws on text that is not a whole number, so a damaged size
                // record ends the work method with an exception instead of restarting.
                long savedTotal = ParseInt(savedText);
                // A matching size means the server still reports the same full length, so
                // appending goes on with the stream already open. Example: record 1000, 400 bytes
                // on disk and a reply of 600 gives 1000, and the loop ends.
                if (savedTotal == total)
                {
                    break;
                }
                // A mismatch, such as a record of 1000 against 400 on disk plus a reply of 900,
                // closes the handle, deletes both files and loops. The next pass then opens a new
                // file with FileMode.Create.
                CloseStream(fileStream);
                DisposeStream(fileStream);
                DeleteFile(tempPath);
                DeleteFileInfo(infoFile);
            }
            // GetResponse3 is called again on the request from the last pass of the loop, and its
            // body stream is read.
            Stream responseStream = (Stream)GetResponseStream4(GetResponse3(request));
            // The progress value passed here is a byte count (divided down when the total passes
            // int.MaxValue), not a percentage. The total travels as the user state, and the
            // progress handler uses it as the bar maximum. For example, 300 of 1000 bytes sets
            // Maximum to 1000 and Value to 300.
            try
            {
                // The first report passes the scaled total as user state, so the progress handler
                // sets the bar range before any value-only report arrives.
                if (total >= 0)
                {
                    ReportProgress2(worker, ScaleToInt(downloaded, total), ScaleToInt(total, total));
                }
                // Data is copied in chunks of 2048 bytes. Read returns 0 at the end of the body,
                // which ends the loop. It may return fewer bytes than asked, so only the bytes
                // read are written.
                int bufferSize = 2048;
                byte[] buffer = new byte[bufferSize];
                int read = ReadStream(responseStream, buffer, 0, bufferSize);
                downloaded += read;
                while (read > 0)
                {
                    WriteStream(fileStream, buffer, 0, read);
                    buffer = new byte[bufferSize];
                    read = ReadStream(responseStream, buffer, 0, bufferSize);
                    downloaded += read;
                    // Cancellation is checked after each read. Setting e.Cancel leaves the partial
                    // file and the size record on disk, so a later run can resume from them.
                    if (IsCancellationPending(worker))
                    {
                        SetCancel(e, true);
                        break;
                    }
                    if (total >= 0)
                    {
                        // Later reports carry no user state, so the handler only moves the bar
                        // value inside the range set by the first report.
                        ReportPercent(worker, ScaleToInt(downloaded, total));
                    }
                }
            }
            catch
            {
                // On any read or write failure both streams are closed before the exception is
                // rethrown. The temporary file and its record stay on disk.
                CloseStream(responseStream);
                DisposeStream(responseStream);
                CloseStream(fileStream);
                DisposeStream(fileStream);
                throw;
            }
            // Both streams are closed before the move, so this process no longer holds the
            // temporary file open when File.Move runs.
            CloseStream(responseStream);
            DisposeStream(responseStream);
            CloseStream(fileStream);
            DisposeStream(fileStream);
            CollectGarbage();
            // The target is written only if the download was not cancelled. If File.Move throws,
            // for example because the target already exists, the message is shown from the worker
            // thread instead of failing the work method, and the record delete is skipped.
            if (!IsCancelRequested(e))
            {
                try
                {
                    MoveFile(tempPath, targetPath);
                    DeleteFile(infoPath);
                }
                catch (Exception ex)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }
            // The last report repeats the total as user state, so the bar ends with both its range
            // and its value set, also after a cancel.
            if (total >= 0)
            {
                ReportProgress2(worker, ScaleToInt(downloaded, total), ScaleToInt(total, total));
            }
            // The result is null in every case, so callers learn about a cancel or an error from
            // the completed event arguments.
            SetWorkerResult(e, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only reports that carry a user state set the range. The state holds the total byte
            // count, scaled like the value so that it fits in an int. Reports without a state only
            // move the value.
            if (GetUserState(e) != null)
            {
                // Minimum and Maximum are set before Value because ProgressBar.Value throws
                // ArgumentOutOfRangeException outside that range.
                SetProgressMinimum(progressBar, 0);
                SetProgressMaximum(progressBar, ToInt(GetUserState(e)));
                SetProgressValue(progressBar, GetProgressPercentage(e));
            }
            else
            {
                // A value-only report relies on the range from an earlier report. A value above
                // the current Maximum would throw here.
                SetProgressValue(progressBar, GetProgressPercentage(e));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not from a finalizer, while
            // base.Dispose runs in both cases.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DownloadForm()
        {
            // The static constructor runs once, before the first instance is built, so
            // InitializeLibrary finishes before the constructor's string-table lookups.
            InitializeLibrary();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareRuntime()
        {
            Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
        {
            // Returns the table entry for a numeric id as object, and callers cast it to string
            // where needed.
            return StringResources.StringTable.GetString(id);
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
        internal static void ClickControl(object button)
        {
            ((Button)button).PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object control)
        {
            // Returns the nearest containing Form, or the control itself if it is a Form. A
            // control not placed on any form gives null.
            return ((Control)control).FindForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool enabled)
        {
            AppMonitor.SetFormEnabled(control, enabled);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWorkerBusy(object worker)
        {
            return ((BackgroundWorker)worker).IsBusy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CancelWorker(object worker)
        {
            ((BackgroundWorker)worker).CancelAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        {
            // Both sides are cast to string, so == compares the text and not the references. Two
            // nulls are equal, and a non-string argument throws InvalidCastException.
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object control, object value)
        {
            ((Control)control).Tag = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object value)
        {
            ((Control)control).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            // Returns false instead of throwing for a null, empty or invalid path, or for one the
            // caller cannot read.
            return File.Exists((string)path);
        }

        /// <summary>
        /// Passes the three strings and the two flags, in this order, to ZipUtility.ExtractArchive
        /// on the given utility object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartDownload(object utility, object first, object second, object third, bool firstFlag, bool secondFlag)
        {
            ((ZipUtility)utility).ExtractArchive((string)first, (string)second, (string)third, firstFlag, secondFlag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressMinimum(object bar, int value)
        {
            ((ProgressBar)bar).Minimum = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressMaximum(object bar, int value)
        {
            ((ProgressBar)bar).Maximum = value;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException if the value lies outside the bar's Minimum to
        /// Maximum range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressValue(object bar, int value)
        {
            ((ProgressBar)bar).Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressStep(object bar, int value)
        {
            ((ProgressBar)bar).Step = value;
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while the worker is busy, so one worker
        /// runs one job at a time. The argument reaches DoWork as e.Argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunWorkerAsync3(object worker, object argument)
        {
            ((BackgroundWorker)worker).RunWorkerAsync(argument);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogForm(object form)
        {
            return ((Form)form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object left, object right)
        {
            // In C#, a null operand joins as an empty string, so the result is never null.
            return (string)left + (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorkerArgument(object args)
        {
            return ((DoWorkEventArgs)args).Argument;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryName(object path)
        {
            // Returns null for a root path or a null input, and CreateDirectory throws when it is
            // given null.
            return Path.GetDirectoryName((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectory(object path)
        {
            // Creates every missing folder on the path and leaves folders that already exist
            // alone.
            return Directory.CreateDirectory((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileInfoExists(object info)
        {
            return ((FileSystemInfo)info).Exists;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetStreamLength(object stream)
        {
            // After a FileMode.Create open the length is 0, so a fresh download requests its range
            // from byte 0.
            return ((Stream)stream).Length;
        }

        /// <summary>
        /// Divides a byte count by the smallest whole factor that keeps the total within int range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ScaleToInt(long value, long total)
        {
            // Example: a total of 5,000,000,000 divided by 2,147,483,647 is 2, plus 1 gives a
            // divisor of 3. The total becomes 1,666,666,666, and a value of 3,000,000,000 becomes
            // 1,000,000,000. Any total up to int.MaxValue gives a divisor of 1. Scaling the value
            // and the total by the same divisor keeps their ratio.
            return (int)(value / (total / int.MaxValue + 1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateWebRequest(object url)
        {
            // WebRequest.Create picks the request type from the URL scheme. The work method casts
            // the result to HttpWebRequest, so a non-HTTP URL fails there with
            // InvalidCastException.
            return WebRequest.Create((string)url);
        }

        /// <summary>
        /// Timeout is in milliseconds and covers GetResponse, not the reads from the response
        /// stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestTimeout(object request, int timeout)
        {
            ((WebRequest)request).Timeout = timeout;
        }

        /// <summary>
        /// AddRange with one value asks for everything from that byte offset to the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRequestRange(object request, long from)
        {
            ((HttpWebRequest)request).AddRange(from);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponse3(object request)
        {
            return ((WebRequest)request).GetResponse();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetContentLength(object response)
        {
            // Returns -1 when the response carries no Content-Length header.
            return ((WebResponse)response).ContentLength;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ParseSpec(object path)
        {
            // Returns the size record's full text as read by TextHelpers2.ReadTextFile.
            return TextHelpers2.ReadTextFile(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Throws FormatException on non-numeric text and OverflowException past long.MaxValue. A
        /// null string gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long ParseInt(object text)
        {
            return Convert.ToInt64((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((Stream)stream).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeStream(object stream)
        {
            ((Stream)stream).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            // File.Delete does not throw when the file is already missing.
            File.Delete((string)path);
        }

        /// <summary>
        /// FileInfo.Delete does nothing if the file no longer exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFileInfo(object info)
        {
            ((FileSystemInfo)info).Delete();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AppendText(object path, object text, object encoding)
        {
            return TextHelpers2.WriteTextWithEncoding(path, text, encoding);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseStream4(object response)
        {
            return ((WebResponse)response).GetResponseStream();
        }

        /// <summary>
        /// ReportProgress throws InvalidOperationException unless WorkerReportsProgress is true.
        /// The state is the boxed scaled total.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportProgress2(object worker, int percent, object state)
        {
            ((BackgroundWorker)worker).ReportProgress(percent, state);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadStream(object stream, object buffer, int offset, int count)
        {
            return ((Stream)stream).Read((byte[])buffer, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteStream(object stream, object buffer, int offset, int count)
        {
            ((Stream)stream).Write((byte[])buffer, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCancellationPending(object worker)
        {
            return ((BackgroundWorker)worker).CancellationPending;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancel(object args, bool cancel)
        {
            ((CancelEventArgs)args).Cancel = cancel;
        }

        /// <summary>
        /// Same as ReportProgress2 but without a user state, so the handler only updates Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportPercent(object worker, int percent)
        {
            ((BackgroundWorker)worker).ReportProgress(percent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CollectGarbage()
        {
            GC.Collect();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCancelRequested(object args)
        {
            // Reads back the Cancel flag that the download loop sets when a cancel is pending.
            return ((CancelEventArgs)args).Cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFile(object source, object destination)
        {
            File.Move((string)source, (string)destination);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerResult(object args, object result)
        {
            ((DoWorkEventArgs)args).Result = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserState(object args)
        {
            return ((ProgressChangedEventArgs)args).UserState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(object value)
        {
            // Convert.ToInt32 turns the boxed int state back into an int, and null gives 0.
            return Convert.ToInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgressPercentage(object args)
        {
            return ((ProgressChangedEventArgs)args).ProgressPercentage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgressMaximum(object bar)
        {
            return ((ProgressBar)bar).Maximum;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgressValue(object bar)
        {
            return ((ProgressBar)bar).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAsyncError(object args)
        {
            // Error holds the exception thrown by the work method, or null if the method returned
            // normally.
            return ((AsyncCompletedEventArgs)args).Error;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAsyncCancelled(object args)
        {
            // Cancelled is true when the work method set e.Cancel, as the download loop does on a
            // pending cancel.
            return ((AsyncCompletedEventArgs)args).Cancelled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseResource(object value)
        {
            // Forwards the value to DiagnosticLogger.ReportNoStack.
            DiagnosticLogger.ReportNoStack(value);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the value does not implement IDisposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        /// <summary>
        /// Layout stays suspended until ResumeControlLayout is called on the same control, so each
        /// call needs a matching resume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBars(object textBox, ScrollBars scrollBars)
        {
            ((TextBox)textBox).ScrollBars = scrollBars;
        }

        /// <summary>
        /// Must be set to true before ReportProgress2 or ReportPercent is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerReportsProgress(object worker, bool value)
        {
            ((BackgroundWorker)worker).WorkerReportsProgress = value;
        }

        /// <summary>
        /// Must be set to true before CancelWorker, or CancelAsync throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerSupportsCancellation(object worker, bool value)
        {
            ((BackgroundWorker)worker).WorkerSupportsCancellation = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDoWorkHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddProgressChangedHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).ProgressChanged += (ProgressChangedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRunWorkerCompletedHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        /// <summary>
        /// Sets Name, the same property that SetControlName sets, and not the displayed Text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCaption(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// With performLayout true, pending layout is applied at once; with false it waits for
        /// PerformControlLayout or a later layout event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeLibrary()
        {
            // Called from the static constructor, so it runs once per application domain.
            EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
