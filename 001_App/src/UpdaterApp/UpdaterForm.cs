/*
 * Drives an update dialog. A static check compares a version attribute in an XML manifest with the
 * running product version. The form then downloads a package over HTTP on a BackgroundWorker and
 * unpacks it. The start button either extracts a target file that is already present or passes the
 * URL and target path to the worker. The worker's DoWork handler resumes a partial download using
 * a companion file that records the expected total size, and renames the partial file into place
 * only when the transfer ends without cancellation. Progress comes back through ReportProgress: a
 * report carrying the total as user state resets the bar's maximum, and later reports only move
 * its value. Most of the class is one-line static wrappers that cast object arguments to the real
 * framework types and forward one call, so a wrong argument type surfaces as an
 * InvalidCastException inside the wrapper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace UpdaterApp
{
    internal partial class UpdaterForm : System.Windows.Forms.Form
    {
        private object field1;
        private object field2;
        private object field3;
        private object field4;
        /// <summary>
        /// Holds the designer container; Dispose casts it to IDisposable, so it must be null or
        /// disposable.
        /// </summary>
        private object components;
        private object field5;
        private object field6;
        private object field7;
        internal object StatusBox;
        /// <summary>
        /// Cast to ProgressBar by every progress helper; its maximum is set to 100000 on start and
        /// replaced by the byte total from the worker's first report.
        /// </summary>
        private object progressBar;
        /// <summary>
        /// Must hold a BackgroundWorker. The cancel click calls CancelAsync on it, which needs
        /// WorkerSupportsCancellation, and the worker's reports need WorkerReportsProgress.
        /// </summary>
        private object updateWorker;
        private object field8;
        private object field9;
        private object field10;
        private object field11;
        private object field12;
        private object field13;
        private object field14;
        private object field15;
        private object field16;
        private object field17;
        private object field18;
        /// <summary>
        /// Passed to the worker as argument 0 and used as the HTTP request URL; it must hold a
        /// string because it is cast when the argument array is built.
        /// </summary>
        private object downloadUrl;
        /// <summary>
        /// Final location of the downloaded file. The partial and size-record paths are built by
        /// appending resource strings to it, and TargetFolder and the extraction check cut it at
        /// its last backslash and last dot.
        /// </summary>
        private object targetFilePath;
        /// <summary>
        /// Disposes the designer components only on an explicit Dispose (disposing true), not from
        /// finalization, then lets the base Form release its handle and child controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Returns one of four results: an empty string when the manifest cannot be read or has no
        /// version attribute; the document's full XML when an update is to be offered; resource
        /// text 120156 when the running version is below the manifest minimum; otherwise resource
        /// text 120176. It loads the manifest and sleeps synchronously, so calling it on the UI
        /// thread freezes the window for at least two seconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CheckForUpdate()
        {
            try
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, DTDs and external entities referenced by the manifest are not
                // fetched while loading.
                document.XmlResolver = null;
                // XmlDocument.Load treats the string from CreateManifestSource as a file path or
                // URI; malformed XML or an unreachable source throws into the outer catch, giving
                // an empty result.
                LoadXmlFile(document, CreateManifestSource());
                // Blocks the calling thread for two seconds before the attributes are read.
                SleepThread(2000);
                XmlElement root = (XmlElement)GetDocumentElement(document);
                // GetAttribute returns an empty string rather than null when the attribute is
                // absent, which the length check below relies on.
                string versionText = (string)GetAttribute2(root, GetLocalizedText(120114));
                if (GetStringLength(versionText) == 0)
                {
                    return "";
                }
                // Parsed with the invariant culture, so the manifest must use a dot as decimal
                // separator: "2.15" gives 2.15 on any locale. Text that is not a number throws
                // into the outer catch.
                float remoteVersion = ParseFloat(versionText);
                // Stays 0 when the minimum attribute is missing or cannot be parsed, so the
                // minimum checks below then compare 0 with the product version.
                float minimumVersion = 0f;
                // A bad minimum value is swallowed here so it cannot stop the newer-version check;
                // only the main version attribute is mandatory.
                try
                {
                    string minimumText = (string)GetAttribute2(root, GetLocalizedText(120132));
                    if (GetStringLength(minimumText) > 0)
                    {
                        minimumVersion = ParseFloat(minimumText);
                    }
                }
                catch
                {
                }
                // Positive only when the manifest is newer; it is used to ignore increments below
                // one hundredth unless the StatusHost flag is set.
                float difference = remoteVersion - AppContextLib.AppContext.ProductVersion;
                if (remoteVersion > AppContextLib.AppContext.ProductVersion)
                {
                    // Example: installed 2.10 with manifest 2.20 gives a difference of about 0.10,
                    // so the whole manifest is returned. Manifest 2.105 gives about 0.005, so
                    // without the flag the code falls through to the minimum-version test even
                    // though the manifest is newer.
                    if (StatusHost.VUgCYQaXaENlg3EGJ7u.cvGQkINN3Qd || difference >= 0.01)
                    {
                        return (string)GetInnerXml(document);
                    }
                    // A newer manifest that is too small a step still yields 120156 when the
                    // installed version is below the manifest minimum, the same answer as when no
                    // newer version exists.
                    if (minimumVersion > AppContextLib.AppContext.ProductVersion)
                    {
                        return (string)GetLocalizedText(120156);
                    }
                    return (string)GetLocalizedText(120176);
                }
                // Reached when the manifest is not newer; the outcome then depends only on the
                // minimum version, exactly as in the small-step branch above.
                if (minimumVersion > AppContextLib.AppContext.ProductVersion)
                {
                    return (string)GetLocalizedText(120156);
                }
                return (string)GetLocalizedText(120176);
            }
            catch (System.Exception ex)
            {
                // Any failure, whether in loading, casting or parsing, is logged as resource text
                // 120192 followed by the exception message. The caller then gets an empty string,
                // the same as for a missing version.
                LogError(ConcatStrings(GetLocalizedText(120192), GetExceptionMessage(ex)));
                return "";
            }
        }
        /// <summary>
        /// Directory part of targetFilePath, found by cutting at the last backslash:
        /// C:\Data\pkg.zip gives C:\Data. A path without a backslash makes LastIndexOf return -1,
        /// and String.Remove(-1) then throws ArgumentOutOfRangeException.
        /// </summary>
        private string TargetFolder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)RemoveFromIndex(targetFilePath, LastIndexOfChar(targetFilePath, '\\'));
            }
        }
        /// <summary>
        /// FindForm called on a form returns that form, so this hands the dialog itself to
        /// ShellHelper.SetTopMost with true each time it loads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFormLoad(object sender, System.EventArgs e)
        {
            SetFormFlag(FindParentForm(this), true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// CancelAsync only raises a request that DoWork checks between reads, so the download may
        /// still be running when Close runs. A cancelled run leaves the partial and size-record
        /// files in place for a later resume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleCancelClick(object sender, System.EventArgs e)
        {
            CancelWorker(updateWorker);
            CloseForm(this);
        }
        /// <summary>
        /// Chooses between unpacking an existing target file and downloading it, based solely on
        /// whether targetFilePath exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleStartClick(object sender, System.EventArgs e)
        {
            if (FileExists(targetFilePath))
            {
                // The extraction folder is the target path cut at its last dot: C:\Data\pkg.zip
                // gives C:\Data\pkg. If that folder already exists, extraction is skipped.
                string extractFolder = (string)RemoveFromIndex(targetFilePath, LastIndexOfChar(targetFilePath, '.'));
                if (!DirectoryExists(extractFolder))
                {
                    // Forwards to ZipArchiveHelper.ExtractZipArchive with the target file, its
                    // folder, an empty string and the flags true and false.
                    ReportStatus(targetFilePath, TargetFolder, "", true, false);
                }
                // Runs whether or not extraction happened, and the method then returns without
                // starting the worker.
                QyA97ENs8qy();
                return;
            }
            // DoWork reads index 0 as the URL and index 1 as the target path, so the order here
            // must match.
            string[] arguments = new string[2];
            arguments[0] = (string)downloadUrl;
            arguments[1] = (string)targetFilePath;
            // Placeholder range until the worker's first report, which carries the real byte total
            // and resets the maximum.
            SetProgressMinimum(progressBar, 0);
            SetProgressMaximum(progressBar, 100000);
            SetProgressValue(progressBar, 0);
            SetProgressStep(progressBar, 1);
            // RunWorkerAsync throws InvalidOperationException if the worker is still busy, so a
            // second click during a download fails instead of starting a parallel transfer.
            RunWorkerAsync3(updateWorker, arguments);
        }
        /// <summary>
        /// Runs on a worker thread and downloads the URL into a partial file next to the target.
        /// When both the partial file and a size-record file exist, it resumes with an HTTP Range
        /// request. The size record holds the full length seen on the first attempt. A resume is
        /// accepted only if the bytes on disk plus the server's remaining Content-Length equal that
        /// record; otherwise both files are deleted and the loop restarts from zero. On normal
        /// completion the partial file is renamed to the target and the size record removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleDownloadDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            string[] arguments = (string[])GetWorkerArgument(e);
            string url = arguments[0];
            string targetPath = arguments[1];
            // Both companion paths are the target path plus a resource suffix, so they sit beside
            // the target and a later run finds them again.
            string partialPath = (string)ConcatStrings(targetPath, GetLocalizedText(9108));
            string sizePath = (string)ConcatStrings(targetPath, GetLocalizedText(9260));
            System.IO.FileStream fileStream;
            System.Net.HttpWebRequest request;
            int downloaded;
            long total;
            // Repeats only after a size mismatch has deleted both companion files, so the second
            // pass always creates a fresh file and leaves through the first break below.
            while (true)
            {
                System.IO.FileInfo partialFile = new System.IO.FileInfo(partialPath);
                System.IO.FileInfo sizeFile = new System.IO.FileInfo(sizePath);
                // Append is chosen only when both files exist; a partial file without its size
                // record is truncated by FileMode.Create because its intended total is unknown.
                if (Exists(partialFile) && Exists(sizeFile))
                {
                    fileStream = new System.IO.FileStream(partialPath, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                }
                else
                {
                    fileStream = new System.IO.FileStream(partialPath, System.IO.FileMode.Create);
                }
                try
                {
                    // The existing partial length becomes the resume offset; Convert.ToInt32
                    // throws OverflowException once the partial file passes int.MaxValue bytes.
                    downloaded = ToInt32FromLong(GetStreamLength(fileStream));
                    request = (System.Net.HttpWebRequest)CreateWebRequest(url);
                    SetRequestTimeout(request, 10000);
                    // AddRange with an offset asks for bytes from that offset to the end; with
                    // offset 0 that is the whole file.
                    AddRequestRange(request, downloaded);
                    // ContentLength is the length of the requested range, not of the full file, so
                    // the offset is added back below.
                    total = GetContentLength(GetResponse2(request));
                }
                catch
                {
                    // Releases the partial file's handle before rethrowing, so a failed request
                    // does not leave it locked. The exception ends DoWork and reaches
                    // RunWorkerCompleted as its Error.
                    DisposeStream(fileStream);
                    throw;
                }
                // Example: 4000 bytes on disk and a response of 6000 bytes give a total of 10000.
                total += downloaded;
                // FileInfo caches Exists from its first read above, so this is true exactly when
                // the fresh-file branch ran; only then is the full total recorded for future
                // resumes.
                if (!Exists(partialFile) || !Exists(sizeFile))
                {
                    // Stored as UTF-8 text of the decimal total, for example "10000", which the
                    // resume path parses back.
                    WriteTextFile(sizePath, total.ToString(), GetUtf8Encoding());
                    break;
                }
                // Convert.ToInt32 throws FormatException for text that is not a whole number,
                // which ends the download with an error.
                int expectedTotal = ParseInt(TrimText(ResolveFileName(sizePath)));
                // A match means the server's remaining range fits the recorded file: recorded
                // 10000 with 4000 on disk and 6000 returned. A server that ignores Range and sends
                // all 10000 bytes gives 14000 and forces a restart.
                if (expectedTotal == total)
                {
                    break;
                }
                // On a mismatch the partial data is discarded; the stream is closed first so the
                // delete is not blocked by the method's own handle.
                CloseStream(fileStream);
                DisposeStream(fileStream);
                DeleteFile(partialPath);
                DeleteFileInfo(sizeFile);
            }
            System.IO.Stream responseStream = (System.IO.Stream)GetResponseStream(GetResponse2(request));
            // The first report carries the total as user state, which the ProgressChanged handler
            // uses to set the bar's maximum before showing the bytes already on disk.
            ReportWorkerProgress(worker, downloaded, (object)total);
            // Copies in 2048-byte chunks; the loop ends when Read returns 0 at the end of the
            // stream.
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
                // Cancellation is checked after a chunk is read and counted but before it is
                // written. That chunk is therefore dropped, and the partial file ends exactly at
                // its last written byte for the next resume.
                if (IsCancellationPending(worker))
                {
                    SetCancel(e, true);
                    break;
                }
                // Passes the byte count through the percentage argument. With no user state the
                // handler only moves the bar's value, so the count is measured against the total
                // set earlier, not against 100.
                ReportWorkerPercent(worker, downloaded);
            }
            CloseStream(responseStream);
            DisposeStream(responseStream);
            CloseStream(fileStream);
            DisposeStream(fileStream);
            CollectGarbage();
            // Only a completed, uncancelled transfer is moved into place; after a cancel the
            // partial and size files stay so the next run can resume.
            if (!IsCancelRequested(e))
            {
                try
                {
                    // File.Move fails if the target already exists; HandleStartClick starts the
                    // worker only when it does not. If the move or the delete throws, the message
                    // is shown and the size record can remain.
                    MoveFile(partialPath, targetPath);
                    DeleteFile(sizePath);
                }
                catch (System.Exception ex)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }
            // Final report carries the total again, so the bar's maximum is reset and its value
            // shows the bytes counted.
            ReportWorkerProgress(worker, downloaded, (object)total);
            SetWorkerResult(e, null);
        }
        /// <summary>
        /// Treats ProgressPercentage as a byte count rather than a percent. A report with user
        /// state carries the total in bytes: the range becomes 0 to total before the value is set,
        /// so the value is checked against the new maximum. A report without state only sets the
        /// value. Example: state 10000 with percentage 4000 fills the bar to 40 percent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleDownloadProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (GetUserState(e) == null)
            {
                SetProgressValue(progressBar, GetProgressPercentage(e));
                return;
            }
            SetProgressMinimum(progressBar, 0);
            // The total arrives as a boxed long; Convert.ToInt32 converts it and throws
            // OverflowException above int.MaxValue.
            SetProgressMaximum(progressBar, ToInt32FromObject(GetUserState(e)));
            SetProgressValue(progressBar, GetProgressPercentage(e));
        }
        /// <summary>
        /// Casts to IDisposable, so the argument must be non-null and disposable; Dispose checks
        /// for null before calling it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((System.IDisposable)c).Dispose();
        }
        /// <summary>
        /// Layout changes made by the setters that follow are deferred while layout is suspended,
        /// until ResumeControlLayout or PerformControlLayout runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, System.Windows.Forms.AnchorStyles d)
        {
            ((System.Windows.Forms.Control)c).Anchor = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.Control)c).Location = d;
        }
        /// <summary>
        /// All dialog and attribute text comes from Resources.ResourceLookup by integer id; the ids
        /// used in this class must match entries there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocalizedText(int c)
        {
            return Resources.ResourceLookup.GetString(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Control)c).Size = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d)
        {
            ((System.Windows.Forms.Control)c).TabIndex = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Text = (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool d)
        {
            ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
        }
        /// <summary>
        /// The delegate argument must be an EventHandler; a different delegate type throws
        /// InvalidCastException when subscribing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Click += (System.EventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object c, bool d)
        {
            ((System.Windows.Forms.TextBoxBase)c).Multiline = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBars(object c, System.Windows.Forms.ScrollBars d)
        {
            ((System.Windows.Forms.TextBox)c).ScrollBars = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).AutoSize = d;
        }
        /// <summary>
        /// Must be true before DoWork reports, because ReportProgress throws
        /// InvalidOperationException otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerReportsProgress(object c, bool d)
        {
            ((System.ComponentModel.BackgroundWorker)c).WorkerReportsProgress = d;
        }
        /// <summary>
        /// Must be true for the CancelAsync call in HandleCancelClick not to throw
        /// InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerSupportsCancellation(object c, bool d)
        {
            ((System.ComponentModel.BackgroundWorker)c).WorkerSupportsCancellation = d;
        }
        /// <summary>
        /// DoWork handlers run on a thread-pool thread, so HandleDownloadDoWork does not touch
        /// controls directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDoWorkHandler(object c, object d)
        {
            ((System.ComponentModel.BackgroundWorker)c).DoWork += (System.ComponentModel.DoWorkEventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRunWorkerCompletedHandler(object c, object d)
        {
            ((System.ComponentModel.BackgroundWorker)c).RunWorkerCompleted += (System.ComponentModel.RunWorkerCompletedEventHandler)d;
        }
        /// <summary>
        /// ProgressChanged and RunWorkerCompleted are raised on the thread that called
        /// RunWorkerAsync when it has a WinForms synchronization context, which is why the progress
        /// handler can set the bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddProgressChangedHandler(object c, object d)
        {
            ((System.ComponentModel.BackgroundWorker)c).ProgressChanged += (System.ComponentModel.ProgressChangedEventHandler)d;
        }
        /// <summary>
        /// Together with SetAutoScaleMode this sets the baseline the form scales from under other
        /// DPI or font settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Form)c).ClientSize = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d)
        {
            ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);
        }
        /// <summary>
        /// Performs the same assignment as SetControlName: both set Control.Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d)
        {
            ((System.Windows.Forms.Form)c).Load += (System.EventHandler)d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object c, object d)
        {
            ((System.Windows.Forms.Form)c).FormClosing += (System.Windows.Forms.FormClosingEventHandler)d;
        }
        /// <summary>
        /// Passing true applies pending layout immediately; false leaves it for
        /// PerformControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).PerformLayout();
        }
        /// <summary>
        /// Returns whatever ShellHelper.nfDtn1jvab gives; CheckForUpdate casts it to string and
        /// loads it as the manifest location.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateManifestSource()
        {
            return AppHelpers.ShellHelper.nfDtn1jvab();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadXmlFile(object c, object d)
        {
            ((System.Xml.XmlDocument)c).Load((string)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SleepThread(int c)
        {
            System.Threading.Thread.Sleep(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentElement(object c)
        {
            return ((System.Xml.XmlDocument)c).DocumentElement;
        }
        /// <summary>
        /// Returns an empty string when the attribute is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAttribute2(object c, object d)
        {
            return ((System.Xml.XmlElement)c).GetAttribute((string)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }
        /// <summary>
        /// Uses the invariant culture, so the decimal separator is a dot on every locale; null
        /// converts to 0 and bad text throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float ParseFloat(object c)
        {
            return System.Convert.ToSingle((string)c, System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// For an XmlDocument this is the markup of all its child nodes, that is, the whole
        /// manifest as text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInnerXml(object c)
        {
            return ((System.Xml.XmlNode)c).InnerXml;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((System.Exception)c).Message;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }
        /// <summary>
        /// Forwards the message to ErrorReporting.ErrorLogger.Report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(object c)
        {
            ErrorReporting.ErrorLogger.Report(c);
        }
        /// <summary>
        /// Returns -1 when the character is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object c, char d)
        {
            return ((string)c).LastIndexOf(d);
        }
        /// <summary>
        /// Keeps the characters before the index and drops the rest; an index of -1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFromIndex(object c, int d)
        {
            return ((string)c).Remove(d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadXmlText(object c, object d)
        {
            ((System.Xml.XmlDocument)c).LoadXml((string)d);
        }
        /// <summary>
        /// Shows a modal box with no owner window and blocks until it is dismissed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object c)
        {
            return System.Windows.Forms.MessageBox.Show((string)c);
        }
        /// <summary>
        /// Uses the current culture's casing rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c)
        {
            return ((string)c).ToLower();
        }
        /// <summary>
        /// Ordinal, case-sensitive comparison that treats two nulls as equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object d)
        {
            return (string)c == (string)d;
        }
        /// <summary>
        /// Returns the value of SettingsStore2.GetExecutableFolder().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveContext()
        {
            return Factories.SettingsStore2.GetExecutableFolder();
        }
        /// <summary>
        /// Returns the bool from TextFileHelper.WriteText called with both arguments; no comparison
        /// is made here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreObjectsEqual(object c, object d)
        {
            return ValueComparison.TextFileHelper.WriteText(c, d);
        }
        /// <summary>
        /// XPath query that returns null when nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectSingleNode3(object c, object d)
        {
            return ((System.Xml.XmlNode)c).SelectSingleNode((string)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInnerText(object c)
        {
            return ((System.Xml.XmlNode)c).InnerText;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAttributes(object c)
        {
            return ((System.Xml.XmlNode)c).Attributes;
        }
        /// <summary>
        /// The indexer returns null when no attribute has that name; Attributes itself is null for
        /// nodes other than elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAttributeByName(object c, object d)
        {
            return ((System.Xml.XmlAttributeCollection)c)[(string)d];
        }
        /// <summary>
        /// Null for element nodes; for attribute and text nodes it is their text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeValue(object c)
        {
            return ((System.Xml.XmlNode)c).Value;
        }
        /// <summary>
        /// Throws ArgumentOutOfRangeException when the index exceeds the length; an index equal to
        /// the length yields an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int d)
        {
            return ((string)c).Substring(d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }
        /// <summary>
        /// Returns null for a root path or null input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentDirectory(object c)
        {
            return System.IO.Path.GetDirectoryName((string)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object c)
        {
            return System.IO.Directory.Exists((string)c);
        }
        /// <summary>
        /// Does nothing if the directory exists, and creates missing parent folders as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectory(object c)
        {
            return System.IO.Directory.CreateDirectory((string)c);
        }
        /// <summary>
        /// This getter and the setter below read and write static state on SettingsStore2, shared
        /// with every other user of that flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAfterUpdateFlag()
        {
            return Factories.SettingsStore2.bAfterUpdate;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAfterUpdateFlag(bool c)
        {
            Factories.SettingsStore2.bAfterUpdate = c;
        }
        /// <summary>
        /// With SearchOption.AllDirectories the search recurses into subfolders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFiles7(object c, object d, System.IO.SearchOption e)
        {
            return ((System.IO.DirectoryInfo)c).GetFiles((string)d, e);
        }
        /// <summary>
        /// Extension includes the leading dot, for example ".zip", and is empty when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExtension(object c)
        {
            return ((System.IO.FileSystemInfo)c).Extension;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullName(object c)
        {
            return ((System.IO.FileSystemInfo)c).FullName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return System.IO.File.Exists((string)c);
        }
        /// <summary>
        /// For a missing file this does not throw but returns a fixed early timestamp, which
        /// IsBefore treats as older than any real file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetLastWriteTime(object c)
        {
            return System.IO.File.GetLastWriteTime((string)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBefore(System.DateTime c, System.DateTime d)
        {
            return c < d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).Enabled = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(object c)
        {
            return ((System.Windows.Forms.Control)c).Text;
        }
        /// <summary>
        /// Casts to UFbZYxCHySl3aPA2xnD and returns the result of its Vvik5aYmVv4 method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRemoteVersion(object c)
        {
            return ((qvDpI4CUvOCitivD5FI.UFbZYxCHySl3aPA2xnD)c).Vvik5aYmVv4();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object c)
        {
            return ((System.Windows.Forms.Control)c).FindForm();
        }
        /// <summary>
        /// Forwards to ShellHelper.SetTopMost.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormFlag(object c, bool d)
        {
            AppHelpers.ShellHelper.SetTopMost(c, d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CancelWorker(object c)
        {
            ((System.ComponentModel.BackgroundWorker)c).CancelAsync();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object c)
        {
            ((System.Windows.Forms.Form)c).Close();
        }
        /// <summary>
        /// Forwards all five arguments unchanged to ZipArchiveHelper.ExtractZipArchive;
        /// HandleStartClick relies on it to unpack the package.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportStatus(object c, object d, object e, bool o, bool @as)
        {
            ZipArchiving.ZipArchiveHelper.ExtractZipArchive(c, d, e, o, @as);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressMinimum(object c, int d)
        {
            ((System.Windows.Forms.ProgressBar)c).Minimum = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressMaximum(object c, int d)
        {
            ((System.Windows.Forms.ProgressBar)c).Maximum = d;
        }
        /// <summary>
        /// Throws ArgumentOutOfRangeException when the value lies outside Minimum to Maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressValue(object c, int d)
        {
            ((System.Windows.Forms.ProgressBar)c).Value = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressStep(object c, int d)
        {
            ((System.Windows.Forms.ProgressBar)c).Step = d;
        }
        /// <summary>
        /// Throws InvalidOperationException while the worker is busy; the argument reaches DoWork
        /// as DoWorkEventArgs.Argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunWorkerAsync3(object c, object d)
        {
            ((System.ComponentModel.BackgroundWorker)c).RunWorkerAsync(d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorkerArgument(object c)
        {
            return ((System.ComponentModel.DoWorkEventArgs)c).Argument;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool Exists(object c)
        {
            return ((System.IO.FileSystemInfo)c).Exists;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetStreamLength(object c)
        {
            return ((System.IO.Stream)c).Length;
        }
        /// <summary>
        /// Throws OverflowException above int.MaxValue instead of truncating.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32FromLong(long c)
        {
            return System.Convert.ToInt32(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateWebRequest(object c)
        {
            return System.Net.WebRequest.Create((string)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestTimeout(object c, int d)
        {
            ((System.Net.WebRequest)c).Timeout = d;
        }
        /// <summary>
        /// Adds a Range header from the given byte offset to the end of the resource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRequestRange(object c, int d)
        {
            ((System.Net.HttpWebRequest)c).AddRange(d);
        }
        /// <summary>
        /// Sends the request, honouring Timeout, and throws WebException on timeout or an error
        /// status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponse2(object c)
        {
            return ((System.Net.WebRequest)c).GetResponse();
        }
        /// <summary>
        /// Returns -1 when the server sends no Content-Length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetContentLength(object c)
        {
            return ((System.Net.WebResponse)c).ContentLength;
        }
        /// <summary>
        /// Returns the text read by TextFileHelper.ReadTextFile for the given path; DoWork uses it
        /// to read the size record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveFileName(object c)
        {
            return ValueComparison.TextFileHelper.ReadTextFile(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object c)
        {
            return ((string)c).Trim();
        }
        /// <summary>
        /// Null converts to 0; text that is not a whole number throws FormatException; the current
        /// culture is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object c)
        {
            return System.Convert.ToInt32((string)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object c)
        {
            ((System.IO.Stream)c).Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeStream(object c)
        {
            ((System.IO.Stream)c).Dispose();
        }
        /// <summary>
        /// No exception when the file is absent; throws IOException if another handle blocks
        /// deletion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object c)
        {
            System.IO.File.Delete((string)c);
        }
        /// <summary>
        /// Does nothing if the file does not exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFileInfo(object c)
        {
            ((System.IO.FileSystemInfo)c).Delete();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }
        /// <summary>
        /// Returns the bool from TextFileHelper.WriteTextWithEncoding; DoWork ignores it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool WriteTextFile(object c, object d, object e)
        {
            return ValueComparison.TextFileHelper.WriteTextWithEncoding(c, d, e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponseStream(object c)
        {
            return ((System.Net.WebResponse)c).GetResponseStream();
        }
        /// <summary>
        /// The int travels in ProgressPercentage and the object in UserState of the ProgressChanged
        /// event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportWorkerProgress(object c, int d, object e)
        {
            ((System.ComponentModel.BackgroundWorker)c).ReportProgress(d, e);
        }
        /// <summary>
        /// Returns the count actually read, which may be less than requested; 0 means the end of
        /// the stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadStream(object c, object d, int e, int o)
        {
            return ((System.IO.Stream)c).Read((byte[])d, e, o);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteStream(object c, object d, int e, int o)
        {
            ((System.IO.Stream)c).Write((byte[])d, e, o);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCancellationPending(object c)
        {
            return ((System.ComponentModel.BackgroundWorker)c).CancellationPending;
        }
        /// <summary>
        /// Setting Cancel on DoWorkEventArgs makes RunWorkerCompletedEventArgs.Cancelled true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancel(object c, bool d)
        {
            ((System.ComponentModel.CancelEventArgs)c).Cancel = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportWorkerPercent(object c, int d)
        {
            ((System.ComponentModel.BackgroundWorker)c).ReportProgress(d);
        }
        /// <summary>
        /// Forces a full, blocking collection of all generations.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CollectGarbage()
        {
            System.GC.Collect();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCancelRequested(object c)
        {
            return ((System.ComponentModel.CancelEventArgs)c).Cancel;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFile(object c, object d)
        {
            System.IO.File.Move((string)c, (string)d);
        }
        /// <summary>
        /// Reading Result in RunWorkerCompleted throws when Error is set or the run was cancelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerResult(object c, object d)
        {
            ((System.ComponentModel.DoWorkEventArgs)c).Result = d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserState(object c)
        {
            return ((System.ComponentModel.ProgressChangedEventArgs)c).UserState;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32FromObject(object c)
        {
            return System.Convert.ToInt32(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgressPercentage(object c)
        {
            return ((System.ComponentModel.ProgressChangedEventArgs)c).ProgressPercentage;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgressMaximum(object c)
        {
            return ((System.Windows.Forms.ProgressBar)c).Maximum;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgressValue(object c)
        {
            return ((System.Windows.Forms.ProgressBar)c).Value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWorkerBusy(object c)
        {
            return ((System.ComponentModel.BackgroundWorker)c).IsBusy;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCancelled(object c)
        {
            return ((System.ComponentModel.AsyncCompletedEventArgs)c).Cancelled;
        }
        /// <summary>
        /// Exceptions thrown inside DoWork arrive here instead of propagating to the caller of
        /// RunWorkerAsync.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetError(object c)
        {
            return ((System.ComponentModel.AsyncCompletedEventArgs)c).Error;
        }
        /// <summary>
        /// Culture-sensitive search that returns -1 when absent and 0 for an empty search string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((System.Windows.Forms.Control)c).Show();
        }
        /// <summary>
        /// Returns CheckProvider.tTG1din7vP's result for the argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidHandle(object c)
        {
            return CheckHost.CheckProvider.tTG1din7vP(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentProcess()
        {
            return System.Diagnostics.Process.GetCurrentProcess();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMainModule(object c)
        {
            return ((System.Diagnostics.Process)c).MainModule;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModuleFileName(object c)
        {
            return ((System.Diagnostics.ProcessModule)c).FileName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle c)
        {
            return System.Type.GetTypeFromHandle(c);
        }
        /// <summary>
        /// Builds argument metadata for the C# runtime binder used by dynamic calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateArgumentInfo(Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags c, object d)
        {
            return Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(c, (string)d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageWithCaption(object c, object d)
        {
            return System.Windows.Forms.MessageBox.Show((string)c, (string)d);
        }
        /// <summary>
        /// Returns the result of SolidWorksDocumentHelper.WO0VsN1hCv().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetApplicationContext()
        {
            return ActiveDocHost.SolidWorksDocumentHelper.WO0VsN1hCv();
        }
        /// <summary>
        /// Forwards the argument to CheckProvider.m5T1nSPOqW.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object c)
        {
            CheckHost.CheckProvider.m5T1nSPOqW(c);
        }
        /// <summary>
        /// Returns the result of VUgCYQaXaENlg3EGJ7u.f1LQkTMBhOu().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultSettings()
        {
            return StatusHost.VUgCYQaXaENlg3EGJ7u.f1LQkTMBhOu();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenFile(object c, System.IO.FileMode d, System.IO.FileAccess e, System.IO.FileShare o)
        {
            return System.IO.File.Open((string)c, d, e, o);
        }
        /// <summary>
        /// On .NET Framework this is the system ANSI code page, so text written with it depends on
        /// the machine's locale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultEncoding()
        {
            return System.Text.Encoding.Default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLine4(object c, object d)
        {
            ((System.IO.TextWriter)c).WriteLine((string)d);
        }
        /// <summary>
        /// Null elements are treated as empty strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object c)
        {
            return string.Concat((string[])c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseWriter(object c)
        {
            ((System.IO.TextWriter)c).Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeWriter(object c)
        {
            ((System.IO.TextWriter)c).Dispose();
        }
        /// <summary>
        /// Forwards the argument to Workspace2.Open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object c)
        {
            Toolkit.Reporting.Workspace2.Open(c);
        }
        /// <summary>
        /// Asks the ISldWorks application object to exit through its interop interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitSolidWorksApp(object c)
        {
            ((SolidWorks.Interop.sldworks.ISldWorks)c).ExitApp();
        }
        /// <summary>
        /// Closes all application windows and ends the message loops once they return; it does not
        /// stop the process immediately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitWinFormsApp()
        {
            System.Windows.Forms.Application.Exit();
        }
    }
}
