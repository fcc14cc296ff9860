// The layout of DownloadForm (DownloadForm.cs, the copy that is built) and the two handlers its
// layout wires that the first commit lacks: the action button that starts or cancels the download,
// and the worker's completion, which unpacks the downloaded archive when a folder is given.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FileDownloader
{
    internal partial class DownloadForm
    {
        private void InitializeComponent()
        {
            Button button = new Button();
            ProgressBar bar = new ProgressBar();
            BackgroundWorker worker = new BackgroundWorker();
            actionButton = button;
            progressBar = bar;
            backgroundWorker = worker;
            SuspendControlLayout(this);
            SetAnchor(bar, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(bar, new Point(12, 16));
            SetControlName(bar, "progressBar");
            SetSize(bar, new Size(360, 20));
            SetTabIndex(bar, 0);
            SetAnchor(button, AnchorStyles.Top | AnchorStyles.Right);
            SetFlatStyle(button, FlatStyle.Flat);
            SetBackColor(button, SystemColors.Control);
            SetLocation(button, new Point(378, 14));
            SetControlName(button, "actionButton");
            SetSize(button, new Size(75, 24));
            SetTabIndex(button, 1);
            SetControlText(button, resourceText1);
            SetUseVisualStyleBackColor(button, true);
            AddClickHandler(button, new EventHandler(ActionButton_Click));
            SetWorkerReportsProgress(worker, true);
            SetWorkerSupportsCancellation(worker, true);
            AddDoWorkHandler(worker, new DoWorkEventHandler(BackgroundWorker_DoWork));
            AddProgressChangedHandler(worker, new ProgressChangedEventHandler(BackgroundWorker_ProgressChanged));
            AddRunWorkerCompletedHandler(worker, new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted));
            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(465, 52));
            AddControl(GetControls(this), bar);
            AddControl(GetControls(this), button);
            SetControlCaption(this, "DownloadForm");
            SetShowIcon(this, false);
            SetControlText(this, resourceText2);
            AddFormClosingHandler(this, new FormClosingEventHandler(DownloadForm_FormClosing));
            AddLoadHandler(this, new EventHandler(DownloadForm_Load));
            ResumeControlLayout(this, false);
        }

        /// <summary>Starts the download of the first argument (the address) to the second (the file); a second click cancels it.</summary>
        private void ActionButton_Click(object sender, EventArgs e)
        {
            if (IsWorkerBusy(backgroundWorker))
            {
                CancelWorker(backgroundWorker);
                return;
            }
            SetProgressMinimum(progressBar, 0);
            SetProgressMaximum(progressBar, 100000);
            SetProgressValue(progressBar, 0);
            SetProgressStep(progressBar, 1);
            RunWorkerAsync3(backgroundWorker, new string[] { (string)firstArgument, (string)secondArgument });
        }

        /// <summary>
        /// Shows a failed download's error; after a finished one, unpacks the file into the folder
        /// of the third argument when one is given, and closes the form. A cancelled one keeps its
        /// part file for the next start.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (GetAsyncError(e) != null)
            {
                ShowMessage(GetExceptionMessage(GetAsyncError(e)));
                return;
            }
            if (IsAsyncCancelled(e))
            {
                return;
            }
            if (((string)thirdArgument).Length > 0 && FileExists(secondArgument))
            {
                StartDownload(zipUtility, secondArgument, thirdArgument, "", true, false);
            }
            CloseForm(this);
        }
    }
}
