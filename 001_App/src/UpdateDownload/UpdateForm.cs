/*
 * Checks a remote XML descriptor for a newer version and downloads an update package on a
 * background worker, with a progress bar tracking it. CheckForUpdate loads the XML, compares its
 * version attributes against a reference value, and returns either the document markup, one of two
 * resource strings, or an empty string. OnStart either unpacks a package already on disk or hands
 * the URL and path to the worker. DoWork writes into a partial file and records the expected total
 * length in a side file, which lets an interrupted download continue. It streams the body in
 * chunks and moves the finished file into place, while ProgressChanged keeps the bar's range and
 * value in step. The static helpers at the end cast their object arguments to framework types and
 * forward the call, so a wrong argument type throws InvalidCastException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;


namespace UpdateDownload
{
    partial class UpdateForm : Form
    {
        private object designerField1;
        private object designerField2;
        private object designerField3;
        private object designerField4;
        private object designerField5;
        private object designerField6;
        private object designerField7;
        private object designerField8;
        private object designerField9;
        private object designerField10;
        private object designerField11;
        private object designerField12;
        private object designerField13;
        /// <summary>
        /// Download address. OnStart casts it to string and passes it as the worker's first
        /// argument.
        /// </summary>
        private object downloadUrl;
        /// <summary>
        /// Full path of the package file. OnStart checks for it, GetTargetDirectory cuts it at the
        /// last backslash, and the worker's partial and size file names are built by appending
        /// resource suffixes to it.
        /// </summary>
        private object packagePath;
        private object designerField14;
        private object designerField15;
        private object designerField16;
        private object designerField17;
        private object components;
        private object designerField18;
        private object designerField19;
        private object designerField20;

        internal object sharedHost;

        /// <summary>
        /// Cast to ProgressBar by the helpers. OnStart sets its range to 0..100000, and
        /// ProgressChanged later replaces the maximum with the total byte count, so the value is in
        /// bytes rather than percent.
        /// </summary>
        private object progressBar;
        /// <summary>
        /// BackgroundWorker that OnStart starts and CancelDownload_Click asks to stop. DoWork,
        /// ProgressChanged and the completion handler communicate only through its events.
        /// </summary>
        private object downloadWorker;

        /// <summary>
        /// Returns the descriptor's full markup when an update applies. Otherwise it returns one of
        /// two resource strings chosen by the alternate version attribute, or an empty string when
        /// the version attribute is missing or any step throws. It blocks the calling thread for at
        /// least two seconds because of the sleep below.
        /// </summary>
        internal static string CheckForUpdate()
        {
            try
            {
                var doc = new XmlDocument();
                // XmlDocument.Load accepts a file path or a URI, so the source can be local or
                // remote. A load failure is caught by the outer handler.
                LoadXmlFile(doc, GetXmlSource());

                SleepMilliseconds(2000);
                var root = (XmlElement)GetDocumentElement(doc);
                // GetAttribute returns an empty string rather than null when the attribute is
                // absent, which is what the length test below relies on.
                var versionText = ((string)GetXmlAttribute(root, GetStringResource(17324)));

                if (GetStringLength(versionText) == 0)
                {
                    return "";
                }
                // Parsed with the invariant culture, so "1.25" means 1.25 under any locale. Text
                // that is not a number throws FormatException, which the outer catch reports
                // before returning an empty string.
                Single remoteVersion = ParseVersion(versionText);
                var altVersion = 0.0f;

                // The alternate version is optional. A parse failure here is swallowed and leaves
                // it at 0, and 0 never beats the reference value in the checks below.
                try
                {
                    var altText = (string)GetXmlAttribute(root, GetStringResource(17342));
                    if (AlwaysTrue())
                    {
                        if (GetStringLength(altText) > 0)
                        {
                            altVersion = ParseVersion(altText);
                        }
                    }
                }
                catch
                {
                }

                // Both floats are converted to decimal so that the 0.01 threshold compares
                // exactly. Example: remote 1.25 and reference 1.23 give 0.02, which qualifies,
                // while remote 1.235 gives 0.005, which does not.
                var difference = (decimal)remoteVersion - (decimal)ijyCSMfyNEjOBAW5y3.VersionTolerance.XoUK0uS1DQ;

                if (remoteVersion > ijyCSMfyNEjOBAW5y3.VersionTolerance.XoUK0uS1DQ)
                {
                    // An update is reported when the settings flag is set, or when the remote
                    // version is ahead by at least 0.01. A smaller lead falls through to the
                    // alternate-version check.
                    if (Xa7VWcy4dcE6TIE1Cg4.UpdateSettings.E9KkXR2mUm || difference >= 0.01m)
                    {
                        // InnerXml of the document is the whole descriptor markup, so the caller
                        // gets the raw XML to parse itself.
                        return (string)GetInnerXml(doc);
                    }

                    // Same fallback as after the outer if: the alternate version decides between
                    // the two resource strings when the main version does not qualify.
                    if (altVersion > ijyCSMfyNEjOBAW5y3.VersionTolerance.XoUK0uS1DQ)
                    {
                        return (string)GetStringResource(17366);
                    }
                    return (string)GetStringResource(17386);
                }

                if (altVersion > ijyCSMfyNEjOBAW5y3.VersionTolerance.XoUK0uS1DQ)
                {
                    return (string)GetStringResource(17366);
                }
                return (string)GetStringResource(17386);

            }
            catch (System.Exception ex)
            {
                // The message is the resource prefix followed by the exception text. Callers only
                // see the empty return value.
                ReportError(ConcatStrings(GetStringResource(17402), GetExceptionMessage(ex)));
                return "";
            }
        }

        /// <summary>
        /// Returns the package path up to, but not including, the last backslash. For example,
        /// "C:\a\b\pkg.zip" gives "C:\a\b". A path with no backslash makes LastIndexOf return -1,
        /// and Remove(-1) then throws ArgumentOutOfRangeException.
        /// </summary>
        private string GetTargetDirectory()
        {
            return (string)RemoveFromIndex(packagePath, FindLastIndexOfChar(packagePath, '\\'));
        }

        /// <summary>
        /// Passes the containing form and true to the host's SetTopMost. FindForm returns null when
        /// this control is not placed on a form.
        /// </summary>
        private void EnableForm(object sender, EventArgs e)
        {
            SetFormEnabled(FindParentForm(this), true);
        }

        private void OnFormClosing(object sender,
            FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending. The worker notices it after writing its next
        /// chunk, so the form closes here without waiting for the download to stop.
        /// </summary>
        private void CancelDownload_Click(object sender, EventArgs e)
        {
            CancelWorker(downloadWorker);
            CloseForm(this);
        }

        /// <summary>
        /// If the package is already on disk, no download happens. Otherwise the progress bar is
        /// reset and the worker starts with the URL and path.
        /// </summary>
        private void OnStart(object sender,
            EventArgs e)
        {
            if (FileExists(packagePath))
            {
                // Strips the extension to get the folder the package unpacks into. For example,
                // "C:\x\pkg.zip" gives "C:\x\pkg". A path without a dot throws, because
                // LastIndexOf returns -1.
                string folder = (string)RemoveFromIndex(packagePath, FindLastIndexOfChar(packagePath, '.'));
                if (!DirectoryExists(folder))
                {
                    // Copying runs only when the unpacked folder is absent, so an existing folder
                    // is never overwritten.
                    CopyFolder(packagePath, GetTargetDirectory(), "", true, false);
                }
                JinAM2hgic();
                return;
            }

            string[] args = new string[2];
            args[0] = (string)downloadUrl;
            args[1] = (string)packagePath;

            SetProgressMinimum(progressBar, 0);
            SetProgressMaximum(progressBar, 100000);
            SetProgressValue(progressBar, 0);
            SetProgressStep(progressBar, 1);

            // RunWorkerAsync raises DoWork on a thread-pool thread. It throws
            // InvalidOperationException if the worker is still busy, for example after a second
            // start before the first finishes.
            RunWorkerAsync2(downloadWorker, args);
        }

        /// <summary>
        /// Runs on the worker thread. Progress goes back through ReportProgress, never by touching
        /// controls. The loop below settles whether to resume or restart before any bytes are
        /// copied.
        /// </summary>
        private void DownloadWorker_DoWork(object sender,
            DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            string[] args = (string[])GetWorkArgument(e);
            string url = args[0];
            string targetPath = args[1];
            // The partial file receives the bytes. The size file beside it stores the expected
            // total so a later run can tell whether the partial file belongs to the same download.
            string partPath = (string)ConcatStrings(targetPath, GetStringResource(19258));
            string sizePath = (string)ConcatStrings(targetPath, GetStringResource(19272));

            FileInfo partInfo = new FileInfo(partPath);
            FileInfo sizeInfo = new FileInfo(sizePath);

            FileStream output;
            int received;
            HttpWebRequest request;
            long totalLength;
            Formatting2.NumberFormatter store;

            // Each pass opens the partial file and asks the server for the bytes after what is
            // already there. It then either keeps that state (break) or deletes both files and
            // tries again from scratch.
            while (true)
            {
                if (FileInfoExists(partInfo) && FileInfoExists(sizeInfo))
                {
                    // Both files present means an earlier run was interrupted, so the stream
                    // appends after the existing bytes instead of truncating them.
                    output = new FileStream(partPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                }
                else
                {
                    output = new FileStream(partPath, FileMode.Create);
                }
                try
                {
                    // Bytes already on disk become the Range offset. Convert.ToInt32 throws
                    // OverflowException for a partial file larger than int.MaxValue bytes.
                    received = ToInt32Checked(GetStreamLength(output));

                    request = (HttpWebRequest)CreateWebRequest(url);
                    SetRequestTimeout(request, 10000);
                    SetRequestRange(request, received);

                    // When the server honours the range, ContentLength counts only the remaining
                    // bytes. If the header is absent it is -1.
                    totalLength = GetContentLength(GetWebResponse(request));
                }
                catch
                {
                    // Releases the file handle before the exception leaves DoWork.
                    // BackgroundWorker then reports the exception through RunWorkerCompleted's
                    // Error.
                    DisposeStream(output);
                    throw;
                }
                // Turns the remaining length into the full size. Example: 40000 bytes on disk and
                // a response of 60000 give 100000.
                totalLength += received;

                store = new Formatting2.NumberFormatter();

                // FileInfo caches Exists on its first read at the top of the loop, so this still
                // sees the state from before the stream was opened. A fresh download writes its
                // total and starts.
                if (!FileInfoExists(partInfo) || !FileInfoExists(sizeInfo))
                {
                    WriteFileText(store, sizePath, totalLength.ToString(), GetUtf8Encoding());
                    break;
                }

                var storedText = (string)TrimText(ReadFileValue(store, sizePath));
                // Convert.ToInt32 throws FormatException if the size file holds non-numeric text,
                // and overflows for totals above int.MaxValue.
                var storedLength = ParseInt(storedText);
                // A matching total means the partial file belongs to the same content, so
                // appending continues it.
                if (storedLength == totalLength)
                {
                    break;
                }

                // Mismatch: the stream is closed before deleting, because the open handle would
                // block File.Delete.
                CloseStream(output);
                DisposeStream(output);
                DeleteFile(partPath);
                DeleteFileInfo(sizeInfo);

                // New FileInfo objects are needed because the old ones keep their cached Exists
                // values. The next pass then sees both files gone and creates a new partial file.
                partInfo = new FileInfo(partPath);
                sizeInfo = new FileInfo(sizePath);
            }

            Stream input = (Stream)GetResponseStream(GetWebResponse(request));
            // Passes the byte count as the percentage and the total as user state. ProgressChanged
            // therefore sets the bar's maximum to the total before any chunk arrives. Example:
            // 40000 of 100000.
            ReportWorkerProgress(worker, received, totalLength);

            // Copies 2048 bytes at a time. Read returning 0 marks the end of the body.
            var bufferSize = 2048;
            byte[] buffer = new byte[bufferSize];
            int read = ReadStream(input, buffer, 0, bufferSize);
            received += read;

            while (read > 0)
            {
                WriteStream(output, buffer, 0, read);
                buffer = new byte[bufferSize];
                read = ReadStream(input, buffer, 0, bufferSize);
                received += read;

                // Checked after each written chunk. Setting e.Cancel makes RunWorkerCompleted
                // report Cancelled and skips the move below.
                if (IsCancellationPending(worker))
                {
                    SetCancelFlag(e, true);
                    break;
                }
                // Reported without user state, so ProgressChanged only moves the value and keeps
                // the total set earlier as maximum.
                ReportPercent(worker, received);
            }

            CloseStream(input);
            DisposeStream(input);
            CloseStream(output);
            DisposeStream(output);

            CollectGarbage();

            // Only a completed download is renamed to the package path and loses its size file. A
            // cancelled run leaves both files, so the next OnStart finds no package and resumes
            // with Append.
            if (!IsCancelRequested(e))
            {
                try
                {
                    // File.Move throws IOException if a file already exists at the target path.
                    // The error is shown in a message box instead of failing the worker.
                    MoveFile(partPath, targetPath);
                    DeleteFile(sizePath);
                }
                catch (Exception ex)
                {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }

            // Final report with the total as state, so the bar ends at received over total.
            ReportWorkerProgress(worker, received, totalLength);
            SetWorkResult(e, null);
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it when that thread has a
        /// synchronisation context, so the bar can be updated directly here.
        /// </summary>
        private void DownloadWorker_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {
            // Progress without user state only moves the value. The maximum from the last report
            // that carried the total stays in place.
            if (GetProgressUserState(e) == null)
            {
                SetProgressValue(progressBar, GetProgressPercentage(e));
                return;
            }

            SetProgressMinimum(progressBar, 0);
            // Maximum is set before Value so the new value lies inside the range.
            // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum.
            SetProgressMaximum(progressBar, ToInt32Object(GetProgressUserState(e)));
            SetProgressValue(progressBar, GetProgressPercentage(e));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once, before the first use of any UpdateForm member, so the library initialisation
        /// precedes CheckForUpdate and form construction.
        /// </summary>
        static UpdateForm()
        {
            InitializeLibrary();
        }

        internal static object GetXmlSource() { return ApplicationLocator.AppHost.oIhGxqO0bp(); }
        internal static void LoadXmlFile(object document, object path) { ((System.Xml.XmlDocument)document).Load((string)path); }
        internal static void SleepMilliseconds(int milliseconds) { System.Threading.Thread.Sleep(milliseconds); }
        internal static object GetDocumentElement(object document) { return ((System.Xml.XmlDocument)document).DocumentElement; }
        internal static object GetStringResource(int id) { return ResourceProvider.StringTable.GetString(id); }
        internal static object GetXmlAttribute(object element, object name) { return ((System.Xml.XmlElement)element).GetAttribute((string)name); }
        internal static int GetStringLength(object text) { return ((string)text).Length; }
        /// <summary>
        /// The invariant culture makes the decimal separator always a dot.
        /// </summary>
        internal static float ParseVersion(object text) { return System.Convert.ToSingle((string)text, System.Globalization.CultureInfo.InvariantCulture); }
        internal static object GetInnerXml(object node) { return ((System.Xml.XmlNode)node).InnerXml; }
        internal static object GetExceptionMessage(object exception) { return ((System.Exception)exception).Message; }
        internal static object ConcatStrings(object first, object second) { return string.Concat((string)first, (string)second); }
        internal static void ReportError(object message) { ComReleaseHelper.ComCleanup.Report(message); }
        internal static bool AlwaysTrue() { return true; }
        internal static bool AlwaysFalse() { return false; }
        internal static int FindLastIndexOfChar(object text, char value) { return ((string)text).LastIndexOf(value); }
        /// <summary>
        /// Remove(index) keeps characters before index. Combined with LastIndexOf, it cuts off the
        /// last separator and everything after it.
        /// </summary>
        internal static object RemoveFromIndex(object text, int index) { return ((string)text).Remove(index); }
        internal static void FlushErrorLog() { StartupHost.Bootstrapper.Initialize(); }
        internal static void LoadXmlText(object document, object xml) { ((System.Xml.XmlDocument)document).LoadXml((string)xml); }
        internal static System.Windows.Forms.DialogResult ShowMessage(object text) { return System.Windows.Forms.MessageBox.Show((string)text); }
        internal static object ToLowerText(object text) { return ((string)text).ToLower(); }
        internal static bool AreStringsEqual(object first, object second) { return (string)first == (string)second; }
        internal static object GetAppState() { return AddInHost.AppInstance.GetExecutableFolder(); }
        internal static bool TryDownloadFile(object store, object first, object second) { return ((Formatting2.NumberFormatter)store).ntwRGKJMZ3w((string)first, (string)second); }
        internal static object SelectSingleNode2(object node, object xpath) { return ((System.Xml.XmlNode)node).SelectSingleNode((string)xpath); }
        internal static object GetInnerText(object node) { return ((System.Xml.XmlNode)node).InnerText; }
        internal static void SetControlText(object control, object text) { ((System.Windows.Forms.Control)control).Text = (string)text; }
        internal static object GetAttributes(object node) { return ((System.Xml.XmlNode)node).Attributes; }
        internal static object GetAttributeByName(object attributes, object name) { return ((System.Xml.XmlAttributeCollection)attributes)[(string)name]; }
        internal static object GetNodeValue(object node) { return ((System.Xml.XmlNode)node).Value; }
        internal static object SubstringFrom(object text, int index) { return ((string)text).Substring(index); }
        internal static object ConcatThreeStrings(object first, object second, object third) { return string.Concat((string)first, (string)second, (string)third); }
        internal static object GetDirectoryName(object path) { return System.IO.Path.GetDirectoryName((string)path); }
        internal static bool DirectoryExists(object path) { return System.IO.Directory.Exists((string)path); }
        internal static object CreateDirectory(object path) { return System.IO.Directory.CreateDirectory((string)path); }
        internal static bool GetAfterUpdateFlag() { return AddInHost.AppInstance.bAfterUpdate; }
        internal static void SetAfterUpdateFlag(bool value) { AddInHost.AppInstance.bAfterUpdate = value; }
        internal static object GetFiles2(object directory, object pattern, System.IO.SearchOption option) { return ((System.IO.DirectoryInfo)directory).GetFiles((string)pattern, option); }
        internal static object GetExtension(object info) { return ((System.IO.FileSystemInfo)info).Extension; }
        internal static object GetFullName(object info) { return ((System.IO.FileSystemInfo)info).FullName; }
        internal static bool FileExists(object path) { return System.IO.File.Exists((string)path); }
        internal static System.DateTime GetLastWriteTime(object path) { return System.IO.File.GetLastWriteTime((string)path); }
        internal static bool IsEarlierThan(System.DateTime first, System.DateTime second) { return first < second; }
        internal static void SetControlEnabled(object control, bool value) { ((System.Windows.Forms.Control)control).Enabled = value; }
        internal static object GetControlText(object control) { return ((System.Windows.Forms.Control)control).Text; }
        internal static object GetConfigItemValue(object item) { return ((vghduHuDKVRbcWrq5R9.ConfigItemSource)item).s36mOpkvlXl(); }
        internal static object FindParentForm(object control) { return ((System.Windows.Forms.Control)control).FindForm(); }
        /// <summary>
        /// Despite its name, this calls the host's SetTopMost with the form and the flag.
        /// </summary>
        internal static void SetFormEnabled(object form, bool value) { ApplicationLocator.AppHost.SetTopMost(form, value); }
        internal static void CancelWorker(object worker) { ((System.ComponentModel.BackgroundWorker)worker).CancelAsync(); }
        internal static void CloseForm(object form) { ((System.Windows.Forms.Form)form).Close(); }
        internal static void CopyFolder(object source, object target, object filter, bool first, bool second) { GZlgfwqtjpvotU2FXKT.gABYCTqfDcGoeaCFEuK.rogmkcubVU9(source, target, filter, first, second); }
        internal static void SetProgressMinimum(object bar, int value) { ((System.Windows.Forms.ProgressBar)bar).Minimum = value; }
        internal static void SetProgressMaximum(object bar, int value) { ((System.Windows.Forms.ProgressBar)bar).Maximum = value; }
        internal static void SetProgressValue(object bar, int value) { ((System.Windows.Forms.ProgressBar)bar).Value = value; }
        internal static void SetProgressStep(object bar, int value) { ((System.Windows.Forms.ProgressBar)bar).Step = value; }
        internal static void RunWorkerAsync2(object worker, object argument) { ((System.ComponentModel.BackgroundWorker)worker).RunWorkerAsync(argument); }
        internal static object GetWorkArgument(object args) { return ((System.ComponentModel.DoWorkEventArgs)args).Argument; }
        internal static bool FileInfoExists(object info) { return ((System.IO.FileSystemInfo)info).Exists; }
        internal static long GetStreamLength(object stream) { return ((System.IO.Stream)stream).Length; }
        /// <summary>
        /// Convert.ToInt32(long) throws OverflowException instead of truncating.
        /// </summary>
        internal static int ToInt32Checked(long value) { return System.Convert.ToInt32(value); }
        internal static object CreateWebRequest(object url) { return System.Net.WebRequest.Create((string)url); }
        internal static void SetRequestTimeout(object request, int timeout) { ((System.Net.WebRequest)request).Timeout = timeout; }
        /// <summary>
        /// AddRange(int) sends a Range header of the form "bytes=from-", asking for everything from
        /// that offset to the end.
        /// </summary>
        internal static void SetRequestRange(object request, int from) { ((System.Net.HttpWebRequest)request).AddRange(from); }
        internal static object GetWebResponse(object request) { return ((System.Net.WebRequest)request).GetResponse(); }
        /// <summary>
        /// WebResponse.ContentLength is -1 when the server sends no length header.
        /// </summary>
        internal static long GetContentLength(object response) { return ((System.Net.WebResponse)response).ContentLength; }
        internal static object ReadFileValue(object store, object path) { return ((Formatting2.NumberFormatter)store).VgERG3CmIvZ((string)path); }
        internal static object TrimText(object text) { return ((string)text).Trim(); }
        /// <summary>
        /// Convert.ToInt32(string) returns 0 for null and throws FormatException for non-numeric
        /// text.
        /// </summary>
        internal static int ParseInt(object text) { return System.Convert.ToInt32((string)text); }
        internal static void CloseStream(object stream) { ((System.IO.Stream)stream).Close(); }
        internal static void DisposeStream(object stream) { ((System.IO.Stream)stream).Dispose(); }
        internal static void DeleteFile(object path) { System.IO.File.Delete((string)path); }
        internal static void DeleteFileInfo(object info) { ((System.IO.FileSystemInfo)info).Delete(); }
        internal static object GetUtf8Encoding() { return System.Text.Encoding.UTF8; }
        internal static bool WriteFileText(object store, object path, object text, object encoding) { return ((Formatting2.NumberFormatter)store).HffRGOcygDB((string)path, (string)text, (System.Text.Encoding)encoding); }
        internal static object GetResponseStream(object response) { return ((System.Net.WebResponse)response).GetResponseStream(); }
        /// <summary>
        /// Passes both a progress value and a user state, which ProgressChanged uses to reset the
        /// bar's range.
        /// </summary>
        internal static void ReportWorkerProgress(object worker, int percent, object state) { ((System.ComponentModel.BackgroundWorker)worker).ReportProgress(percent, state); }
        internal static int ReadStream(object stream, object buffer, int offset, int count) { return ((System.IO.Stream)stream).Read((byte[])buffer, offset, count); }
        internal static void WriteStream(object stream, object buffer, int offset, int count) { ((System.IO.Stream)stream).Write((byte[])buffer, offset, count); }
        internal static bool IsCancellationPending(object worker) { return ((System.ComponentModel.BackgroundWorker)worker).CancellationPending; }
        internal static void SetCancelFlag(object args, bool value) { ((System.ComponentModel.CancelEventArgs)args).Cancel = value; }
        /// <summary>
        /// Progress value only, with null user state, so ProgressChanged just sets the bar's value.
        /// </summary>
        internal static void ReportPercent(object worker, int percent) { ((System.ComponentModel.BackgroundWorker)worker).ReportProgress(percent); }
        internal static void CollectGarbage() { System.GC.Collect(); }
        internal static bool IsCancelRequested(object args) { return ((System.ComponentModel.CancelEventArgs)args).Cancel; }
        /// <summary>
        /// File.Move fails if the target file already exists.
        /// </summary>
        internal static void MoveFile(object source, object target) { System.IO.File.Move((string)source, (string)target); }
        internal static void SetWorkResult(object args, object result) { ((System.ComponentModel.DoWorkEventArgs)args).Result = result; }
        internal static object GetProgressUserState(object args) { return ((System.ComponentModel.ProgressChangedEventArgs)args).UserState; }
        /// <summary>
        /// Convert.ToInt32(object) throws OverflowException when a long total exceeds int.MaxValue.
        /// </summary>
        internal static int ToInt32Object(object value) { return System.Convert.ToInt32(value); }
        internal static int GetProgressPercentage(object args) { return ((System.ComponentModel.ProgressChangedEventArgs)args).ProgressPercentage; }
        internal static int GetProgressMaximum(object bar) { return ((System.Windows.Forms.ProgressBar)bar).Maximum; }
        internal static int GetProgressValue(object bar) { return ((System.Windows.Forms.ProgressBar)bar).Value; }
        internal static bool IsWorkerBusy(object worker) { return ((System.ComponentModel.BackgroundWorker)worker).IsBusy; }
        internal static bool IsCompletionCancelled(object args) { return ((System.ComponentModel.AsyncCompletedEventArgs)args).Cancelled; }
        internal static object GetCompletionError(object args) { return ((System.ComponentModel.AsyncCompletedEventArgs)args).Error; }
        internal static int IndexOfText(object text, object value) { return ((string)text).IndexOf((string)value); }
        internal static void ShowControl(object control) { ((System.Windows.Forms.Control)control).Show(); }
        internal static System.Windows.Forms.DialogResult ShowMessageWithOptions(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon) { return System.Windows.Forms.MessageBox.Show((string)text, (string)caption, buttons, icon); }
        internal static object GetCurrentProcess() { return System.Diagnostics.Process.GetCurrentProcess(); }
        internal static object GetMainModule(object process) { return ((System.Diagnostics.Process)process).MainModule; }
        internal static object GetModuleFileName(object module) { return ((System.Diagnostics.ProcessModule)module).FileName; }
        /// <summary>
        /// Reads the active document from the SolidWorks ISldWorks interface. It is null when no
        /// document is open.
        /// </summary>
        internal static object GetActiveDoc(object app) { return ((SolidWorks.Interop.sldworks.ISldWorks)app).ActiveDoc; }
        internal static System.Windows.Forms.DialogResult ShowMessageBox(object text, object caption) { return System.Windows.Forms.MessageBox.Show((string)text, (string)caption); }
        internal static object GetHostInstance() { return ApplicationLocator.AppHost.GetSldWorks(); }
        internal static void CopyFile(object source, object target) { System.IO.File.Copy((string)source, (string)target); }
        internal static object OpenFile(object path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share) { return System.IO.File.Open((string)path, mode, access, share); }
        internal static object GetDefaultEncoding() { return System.Text.Encoding.Default; }
        internal static void WriteLine2(object writer, object text) { ((System.IO.TextWriter)writer).WriteLine((string)text); }
        internal static object ConcatLines(object parts) { return string.Concat((string[])parts); }
        internal static void CloseWriter(object writer) { ((System.IO.TextWriter)writer).Close(); }
        internal static void DisposeWriter(object writer) { ((System.IO.TextWriter)writer).Dispose(); }
        internal static object StartProcess(object fileName) { return System.Diagnostics.Process.Start((string)fileName); }
        /// <summary>
        /// Asks the SolidWorks application through ISldWorks to exit.
        /// </summary>
        internal static void ExitApp2(object app) { ((SolidWorks.Interop.sldworks.ISldWorks)app).ExitApp(); }
        internal static void ExitApplication() { System.Windows.Forms.Application.Exit(); }
        internal static void DisposeObject(object value) { ((System.IDisposable)value).Dispose(); }
        /// <summary>
        /// Casts to UpdateForm so the protected Dispose override above runs.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing) { ((UpdateForm)form).Dispose(disposing); }
        internal static void SuspendControlLayout(object control) { ((System.Windows.Forms.Control)control).SuspendLayout(); }
        internal static void SetControlAnchor(object control, System.Windows.Forms.AnchorStyles anchor) { ((System.Windows.Forms.Control)control).Anchor = anchor; }
        internal static void SetControlLocation(object control, System.Drawing.Point location) { ((System.Windows.Forms.Control)control).Location = location; }
        internal static void SetControlName(object control, object name) { ((System.Windows.Forms.Control)control).Name = (string)name; }
        internal static void SetControlSize(object control, System.Drawing.Size size) { ((System.Windows.Forms.Control)control).Size = size; }
        internal static void SetControlTabIndex(object control, int index) { ((System.Windows.Forms.Control)control).TabIndex = index; }
        internal static void SetButtonVisualStyle(object button, bool value) { ((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value; }
        internal static void AddClickHandler(object control, object handler) { ((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler; }
        internal static void SetMultiline(object textBox, bool value) { ((System.Windows.Forms.TextBoxBase)textBox).Multiline = value; }
        internal static void SetScrollBars(object textBox, System.Windows.Forms.ScrollBars scrollBars) { ((System.Windows.Forms.TextBox)textBox).ScrollBars = scrollBars; }
        internal static void SetAutoSize(object control, bool value) { ((System.Windows.Forms.Control)control).AutoSize = value; }
        internal static void SetWorkerReportsProgress(object worker, bool value) { ((System.ComponentModel.BackgroundWorker)worker).WorkerReportsProgress = value; }
        internal static void SetWorkerSupportsCancellation(object worker, bool value) { ((System.ComponentModel.BackgroundWorker)worker).WorkerSupportsCancellation = value; }
        internal static void AddDoWorkHandler(object worker, object handler) { ((System.ComponentModel.BackgroundWorker)worker).DoWork += (System.ComponentModel.DoWorkEventHandler)handler; }
        internal static void AddRunWorkerCompletedHandler(object worker, object handler) { ((System.ComponentModel.BackgroundWorker)worker).RunWorkerCompleted += (System.ComponentModel.RunWorkerCompletedEventHandler)handler; }
        internal static void AddProgressChangedHandler(object worker, object handler) { ((System.ComponentModel.BackgroundWorker)worker).ProgressChanged += (System.ComponentModel.ProgressChangedEventHandler)handler; }
        internal static void SetAutoScaleDimensions(object container, System.Drawing.SizeF dimensions) { ((System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = dimensions; }
        internal static void SetAutoScaleMode(object container, System.Windows.Forms.AutoScaleMode mode) { ((System.Windows.Forms.ContainerControl)container).AutoScaleMode = mode; }
        internal static void SetClientSize(object form, System.Drawing.Size size) { ((System.Windows.Forms.Form)form).ClientSize = size; }
        internal static object GetControls(object control) { return ((System.Windows.Forms.Control)control).Controls; }
        internal static void AddControl(object collection, object control) { ((System.Windows.Forms.Control.ControlCollection)collection).Add((System.Windows.Forms.Control)control); }
        internal static void SetControlIdentifier(object control, object name) { ((System.Windows.Forms.Control)control).Name = (string)name; }
        internal static void AddLoadHandler(object form, object handler) { ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler; }
        internal static void AddFormClosingHandler(object form, object handler) { ((System.Windows.Forms.Form)form).FormClosing += (System.Windows.Forms.FormClosingEventHandler)handler; }
        /// <summary>
        /// ResumeLayout(false) defers layout. A later PerformLayout call applies it once for all
        /// changes made while layout was suspended.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout) { ((System.Windows.Forms.Control)control).ResumeLayout(performLayout); }
        internal static void PerformControlLayout(object control) { ((System.Windows.Forms.Control)control).PerformLayout(); }
        internal static void InitializeLibrary() { StaticInitializer.Bootstrapper.Initialize(); }
    }
}
