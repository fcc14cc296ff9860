using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace FileDownloader {
    internal partial class DownloadForm : Form {
        private string resourceText1 = (string)GetResourceString(122228);
        private string resourceText2 = (string)GetResourceString(121128);
        private string resourceText3 = (string)GetResourceString(121180);
        private string resourceText4 = (string)GetResourceString(120388);
        private string resourceText5 = (string)GetResourceString(122424);
        private string resourceText6 = (string)GetResourceString(122452);
        internal bool isLoaded = true;
        private string displayName = "";
        private string filePath = "";
        private string downloadUrl = "";
        private string resourceText7 = (string)GetResourceString(122504);
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button startButton;
        internal object owner;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.BackgroundWorker backgroundWorker;

        internal DownloadForm(string name, string path, string url) {
            InitializeComponent();
            displayName = name;
            filePath = path;
            downloadUrl = url;
        }

        private void DownloadForm_Load(object sender, EventArgs e) {
            Shown += delegate { ClickButton(startButton); };
            // FindForm on a form returns that form, so this acts on the dialog itself.
            SetFormActive(GetParentForm(this), true);
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending. The worker stops at its next check in the
        /// copy loop, and closing does not wait for it.
        /// </summary>
        private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (IsWorkerBusy(backgroundWorker)) {
                CancelWorker(backgroundWorker);
            }
        }

        /// <summary>
        /// Runs on the worker thread. The argument is a string array holding the URL and then the
        /// target path. The body is written to the target path plus one suffix, the expected total
        /// to the target path plus another. Only a finished, uncancelled download is moved onto the
        /// target path.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            BackgroundWorker worker = sender as BackgroundWorker;
            string[] args = (string[])GetWorkArgument(e);
            string url = args[0];
            string targetPath = args[1];
            string tempFile = (string)ConcatStrings(targetPath, GetResourceString(9108));
            string sizeFile = (string)ConcatStrings(targetPath, GetResourceString(9260));

            FileStream outfile;
            HttpWebRequest request;
            long downloaded;
            long totalBytes;

            // When the deletes succeed there are at most two passes. A resume whose total
            // disagrees with the recorded size deletes both files, and the next pass finds
            // neither, starts from byte 0 and records a new size.
            while (true) {
                FileInfo tempInfo = new FileInfo(tempFile);
                FileInfo sizeInfo = new FileInfo(sizeFile);
                // FileStream does not create missing folders, so the temp file's folder is made
                // first.
                string directory = (string)GetDirectoryPath(tempFile);
                if (!DirectoryExists(directory)) {
                    CreateDirectory(directory);
                }

                if (FileInfoExists(tempInfo) && FileInfoExists(sizeInfo)) {
                    // Append puts the position at the end, so Length below is the count of bytes
                    // already saved and the range request resumes there.
                    outfile = new FileStream(tempFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                } else {
                    outfile = new FileStream(tempFile, FileMode.Create);
                }

                try {
                    // The length of the partial file is the count of bytes already saved.
                    downloaded = GetStreamLength(outfile);
                    request = (HttpWebRequest)CreateWebRequest(url);
                    SetRequestTimeout(request, 10000);
                    // AddRange with one offset asks for that byte through the end; an offset of 0
                    // asks for the whole file.
                    AddRangeHeader(request, downloaded);
                    totalBytes = GetContentLength(GetWebResponse(request));
                } catch {
                    CloseStream(outfile);
                    DisposeStream(outfile);
                    throw;
                }
                // With a Range header the server's length counts only the bytes still to come. For
                // example, 4,000 bytes on disk and 6,000 announced give 10,000. If the server
                // ignores the range and resends all 10,000, the total becomes 14,000, disagrees
                // with the recorded size and forces a fresh start.
                totalBytes += downloaded;

                // tempInfo and sizeInfo read the disk on their first Exists check above and keep
                // that answer. So this still sees the temp file as missing after FileMode.Create
                // made it, and the branch is taken exactly on a fresh start, where the new total
                // is recorded and no comparison is needed.
                if (!FileInfoExists(tempInfo) || !FileInfoExists(sizeInfo)) {
                    AppendText(sizeFile, totalBytes.ToString(), GetUtf8Encoding());
                    break;
                }

                // Convert.ToInt64 gives 0 for a null string and throws FormatException for
                // non-numeric text. An exception here leaves DoWork and reaches RunWorkerCompleted
                // as its Error.
                long savedSize = ParseInt(TrimText(ProcessText(sizeFile)));
                if (savedSize == totalBytes) {
                    break;
                }

                CloseStream(outfile);
                DisposeStream(outfile);
                DeleteFile(tempFile);
                DeleteFileInfo(sizeInfo);
            }

            // This reads the body of the request left by the last loop pass, the one whose total
            // was accepted.
            Stream responseStream = null;
            try {
                responseStream = (Stream)GetResponseStream2(GetWebResponse(request));
                // The byte count, scaled so the total fits in an int, travels as the progress
                // percentage and the scaled total as user state, which the handler turns into the
                // bar's maximum.
                ReportProgressWithState(worker, ScaleToInt(downloaded, totalBytes), ScaleToInt(totalBytes, totalBytes));

                int bufsize = 2048;
                byte[] buf = new byte[bufsize];
                int count = ReadBytes(responseStream, buf, 0, bufsize);
                downloaded += count;
                // Read returns 0 at the end of the body, which ends the copy. Cancellation is
                // checked once per buffer, so it is not seen while the request above is still
                // waiting.
                while (count > 0) {
                    WriteBytes(outfile, buf, 0, count);
                    buf = new byte[bufsize];
                    count = ReadBytes(responseStream, buf, 0, bufsize);
                    downloaded += count;
                    if (IsCancellationPending(worker)) {
                        // A cancelled run skips the move below, leaving the partial and size files
                        // on disk so a later run resumes from them.
                        SetCancel(e, true);
                        break;
                    }
                    ReportProgress2(worker, ScaleToInt(downloaded, totalBytes));
                }
            } finally {
                // The temp file was opened without FileShare.Delete, so File.Move below would fail
                // while this stream is still open; the streams must close first.
                if (responseStream != null) {
                    CloseStream(responseStream);
                    DisposeStream(responseStream);
                }
                CloseStream(outfile);
                DisposeStream(outfile);
            }
            CollectGarbage();

            if (!IsCancelled(e)) {
                try {
                    // The size file goes only after the move succeeds, so a failed move leaves
                    // both files in place for the next run.
                    MoveFile(tempFile, targetPath);
                    DeleteFile(sizeFile);
                } catch (Exception ex) {
                    ShowMessage(GetExceptionMessage(ex));
                }
            }

            ReportProgressWithState(worker, ScaleToInt(downloaded, totalBytes), ScaleToInt(totalBytes, totalBytes));
            SetWorkResult(e, null);
        }

        /// <summary>
        /// Runs on the UI thread. Only reports that carry a state reset the range to 0 through the
        /// total. Setting Value outside Minimum to Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            if (GetUserState(e) != null) {
                SetProgressMinimum(progressBar, 0);
                // Convert.ToInt32 throws OverflowException for a total beyond int.MaxValue.
                SetProgressMaximum(progressBar, Math.Max(ToInt32(GetUserState(e)), GetProgressPercentage(e)));
            }
            SetProgressValue(progressBar, Math.Min(GetProgressPercentage(e), GetProgressMaximum(progressBar)));
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    DisposeObject(components);
                }
            }
            base.Dispose(disposing);
        }

        internal static object GetResourceString(int id) {
            return Resources.ResourceLookup.GetString(id);
        }

        internal static void ClickButton(object button) {
            ((Button)button).PerformClick();
        }

        internal static object GetParentForm(object control) {
            return ((Control)control).FindForm();
        }

        internal static void SetFormActive(object form, bool active) {
            AppHelpers.ShellHelper.SetTopMost(form, active);
        }

        internal static bool IsWorkerBusy(object worker) {
            return ((BackgroundWorker)worker).IsBusy;
        }

        internal static void CancelWorker(object worker) {
            ((BackgroundWorker)worker).CancelAsync();
        }

        internal static object GetTag(object control) {
            return ((Control)control).Tag;
        }

        /// <summary>
        /// Compares by string value. Two nulls are equal, and an argument that is not a string
        /// throws InvalidCastException.
        /// </summary>
        internal static bool AreEqual(object left, object right) {
            return (string)left == (string)right;
        }

        internal static void SetTag(object control, object tag) {
            ((Control)control).Tag = tag;
        }

        internal static void SetText(object control, object text) {
            ((Control)control).Text = (string)text;
        }

        internal static bool FileExists(object path) {
            return File.Exists((string)path);
        }

        internal static void RunExternalOperation(object source, object target, object option, bool flag1, bool flag2) {
            ZipArchiving.ZipArchiveHelper.ExtractZipArchive(source, target, option, flag1, flag2);
        }

        internal static void SetProgressMinimum(object progress, int value) {
            ((ProgressBar)progress).Minimum = value;
        }

        internal static void SetProgressMaximum(object progress, int value) {
            ((ProgressBar)progress).Maximum = value;
        }

        internal static void SetProgressValue(object progress, int value) {
            ((ProgressBar)progress).Value = value;
        }

        internal static void SetProgressStep(object progress, int value) {
            ((ProgressBar)progress).Step = value;
        }

        internal static void StartWorker(object worker, object argument) {
            ((BackgroundWorker)worker).RunWorkerAsync(argument);
        }

        internal static object GetExceptionMessage(object exception) {
            return ((Exception)exception).Message;
        }

        internal static int IndexOfText(object text, object value) {
            return ((string)text).IndexOf((string)value);
        }

        internal static DialogResult ShowAsDialog(object form) {
            return ((Form)form).ShowDialog();
        }

        internal static object ConcatStrings(object first, object second) {
            return string.Concat((string)first, (string)second);
        }

        internal static DialogResult ShowMessage(object text) {
            return MessageBox.Show((string)text);
        }

        internal static void CloseForm(object form) {
            ((Form)form).Close();
        }

        internal static object GetWorkArgument(object args) {
            return ((DoWorkEventArgs)args).Argument;
        }

        internal static object GetDirectoryPath(object path) {
            return Path.GetDirectoryName((string)path);
        }

        internal static bool DirectoryExists(object path) {
            return Directory.Exists((string)path);
        }

        internal static object CreateDirectory(object path) {
            return Directory.CreateDirectory((string)path);
        }

        /// <summary>
        /// Exists is read from disk on first access and then cached until Refresh is called.
        /// </summary>
        internal static bool FileInfoExists(object info) {
            return ((FileSystemInfo)info).Exists;
        }

        internal static long GetStreamLength(object stream) {
            return ((Stream)stream).Length;
        }

        /// <summary>
        /// Divides a byte count by the smallest whole factor that keeps the total within int range.
        /// </summary>
        internal static int ScaleToInt(long value, long total) {
            return (int)(value / (total / int.MaxValue + 1));
        }

        internal static object CreateWebRequest(object url) {
            return WebRequest.Create((string)url);
        }

        internal static void SetRequestTimeout(object request, int timeout) {
            ((WebRequest)request).Timeout = timeout;
        }

        internal static void AddRangeHeader(object request, long from) {
            ((HttpWebRequest)request).AddRange(from);
        }

        internal static object GetWebResponse(object request) {
            return ((WebRequest)request).GetResponse();
        }

        /// <summary>
        /// ContentLength is -1 when the response carries no length.
        /// </summary>
        internal static long GetContentLength(object response) {
            return ((WebResponse)response).ContentLength;
        }

        internal static object ProcessText(object path) {
            return ValueComparison.TextFileHelper.ReadTextFile(path);
        }

        internal static object TrimText(object text) {
            return ((string)text).Trim();
        }

        /// <summary>
        /// A null string gives 0; text that is not a whole number throws FormatException.
        /// </summary>
        internal static long ParseInt(object text) {
            return Convert.ToInt64((string)text);
        }

        internal static void CloseStream(object stream) {
            ((Stream)stream).Close();
        }

        internal static void DisposeStream(object stream) {
            ((Stream)stream).Dispose();
        }

        internal static void DeleteFile(object path) {
            File.Delete((string)path);
        }

        internal static void DeleteFileInfo(object info) {
            ((FileSystemInfo)info).Delete();
        }

        internal static object GetUtf8Encoding() {
            return Encoding.UTF8;
        }

        internal static bool AppendText(object path, object text, object encoding) {
            return ValueComparison.TextFileHelper.WriteTextWithEncoding(path, text, encoding);
        }

        internal static object GetResponseStream2(object response) {
            return ((WebResponse)response).GetResponseStream();
        }

        /// <summary>
        /// BackgroundWorker does not range-check the percentage, so a byte count can pass through.
        /// It throws InvalidOperationException if WorkerReportsProgress is false.
        /// </summary>
        internal static void ReportProgressWithState(object worker, int progress, object state) {
            ((BackgroundWorker)worker).ReportProgress(progress, state);
        }

        internal static int ReadBytes(object stream, object buffer, int offset, int count) {
            return ((Stream)stream).Read((byte[])buffer, offset, count);
        }

        internal static void WriteBytes(object stream, object buffer, int offset, int count) {
            ((Stream)stream).Write((byte[])buffer, offset, count);
        }

        internal static bool IsCancellationPending(object worker) {
            return ((BackgroundWorker)worker).CancellationPending;
        }

        internal static void SetCancel(object args, bool cancel) {
            ((CancelEventArgs)args).Cancel = cancel;
        }

        internal static void ReportProgress2(object worker, int progress) {
            ((BackgroundWorker)worker).ReportProgress(progress);
        }

        internal static void CollectGarbage() {
            GC.Collect();
        }

        internal static bool IsCancelled(object args) {
            return ((CancelEventArgs)args).Cancel;
        }

        /// <summary>
        /// File.Move throws IOException when the target file already exists.
        /// </summary>
        internal static void MoveFile(object source, object target) {
            File.Move((string)source, (string)target);
        }

        internal static void SetWorkResult(object args, object result) {
            ((DoWorkEventArgs)args).Result = result;
        }

        internal static object GetUserState(object args) {
            return ((ProgressChangedEventArgs)args).UserState;
        }

        internal static int ToInt32(object value) {
            return Convert.ToInt32(value);
        }

        internal static int GetProgressPercentage(object args) {
            return ((ProgressChangedEventArgs)args).ProgressPercentage;
        }

        internal static int GetProgressMaximum(object progress) {
            return ((ProgressBar)progress).Maximum;
        }

        internal static int GetProgressValue(object progress) {
            return ((ProgressBar)progress).Value;
        }

        internal static object GetCompletionError(object args) {
            return ((AsyncCompletedEventArgs)args).Error;
        }

        internal static void ShowControl(object control) {
            ((Control)control).Show();
        }

        internal static bool IsCompletionCancelled(object args) {
            return ((AsyncCompletedEventArgs)args).Cancelled;
        }

        internal static void ReleaseResource(object value) {
            ErrorReporting.ErrorLogger.ReportNoStack(value);
        }

        internal static void DisposeObject(object value) {
            ((IDisposable)value).Dispose();
        }

        internal static void SuspendControlLayout(object control) {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAnchor(object control, AnchorStyles anchor) {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetBackColor(object control, Color color) {
            ((Control)control).BackColor = color;
        }

        internal static void SetFlatStyle(object button, FlatStyle style) {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static void SetLocation(object control, Point location) {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name) {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size size) {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int index) {
            ((Control)control).TabIndex = index;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value) {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddClickHandler(object control, object handler) {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetMultiline(object textBox, bool value) {
            ((TextBoxBase)textBox).Multiline = value;
        }

        internal static void SetScrollBars(object textBox, ScrollBars scrollBars) {
            ((TextBox)textBox).ScrollBars = scrollBars;
        }

        internal static void SetWorkerReportsProgress(object worker, bool value) {
            ((BackgroundWorker)worker).WorkerReportsProgress = value;
        }

        internal static void SetWorkerSupportsCancellation(object worker, bool value) {
            ((BackgroundWorker)worker).WorkerSupportsCancellation = value;
        }

        internal static void AddDoWorkHandler(object worker, object handler) {
            ((BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;
        }

        internal static void AddProgressChangedHandler(object worker, object handler) {
            ((BackgroundWorker)worker).ProgressChanged += (ProgressChangedEventHandler)handler;
        }

        internal static void AddRunWorkerCompletedHandler(object worker, object handler) {
            ((BackgroundWorker)worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler)handler;
        }

        internal static void SetAutoScaleDimensions(object container, SizeF dimensions) {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode) {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size) {
            ((Form)form).ClientSize = size;
        }

        internal static object GetControls(object control) {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object controls, object control) {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetName(object control, object name) {
            ((Control)control).Name = (string)name;
        }

        internal static void SetShowIcon(object form, bool value) {
            ((Form)form).ShowIcon = value;
        }

        internal static void AddFormClosingHandler(object form, object handler) {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddLoadHandler(object form, object handler) {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout) {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control) {
            ((Control)control).PerformLayout();
        }
    }
}
