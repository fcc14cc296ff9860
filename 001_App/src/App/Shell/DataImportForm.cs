using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Shell
{
    internal partial class DataImportForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataImportForm()
        {
            this.lastErrorMessage = GetString(27436);
            this.retryCount = 2;
            this.orientationMode = 3;
            this.stepIndex = 2;
            this.maxRetries = 3;
            this.fontSize = 2;
            this.closeAfterExport = true;
            this.isDirty = true;
            // Default field values are set first so the layout code sees them when it builds the
            // controls.
            this.BuildMainLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnFormShown(object sender, EventArgs e)
        {
            // The same key is used here and on closing, so control states saved on close are
            // restored the next time the form is shown.
            CompareItems(this.GetAllControls(), GetString(36536));
            SetControlEnabled2(FindParentForm(this), true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            AreEquivalentItems(this.GetAllControls(), GetString(36536));
        }

        // Controls whose state is saved and restored with the form.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Control[] GetAllControls()
        {
            return new Control[]
            {
                (Control)this.sheetComboBox,
                (Control)this.delimiterBox,
                (Control)this.fileText,
                (Control)this.fileNameBox,
                (Control)this.browseButton,
                (Control)this.saveOption,
                (Control)this.columnMapBox,
                (Control)this.paperSizeText,
                (Control)this.cancelButton,
                (Control)this.backButton,
                (Control)this.importButton,
                (Control)this.nextButton,
                (Control)this.encodingComboBox,
                (Control)this.formatText,
                (Control)this.dateFormatBox,
                (Control)this.orientationText,
                (Control)this.rebuildFlag,
                (Control)this.depthText,
                (Control)this.errorListBox
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeleteKeyPressed(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Pressing Delete has the same effect as the remove command, which is called
                // without a sender or event args.
                this.RemoveSelectedFiles(null, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFileDragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                // The drop effect and style are set only when the payload carries file paths, and
                // other data is left alone.
                e.Effect = DragDropEffects.All;
                SetControlCursor(this, GetHandCursor());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunImport(object sender, EventArgs e)
        {
            // Each of these checks ends the run quietly before any control or list is changed.
            if (LoadExternalSettings() == null)
            {
                return;
            }
            if (!IsExternalFlagSet())
            {
                return;
            }
            if (!ConvertFlag(true))
            {
                return;
            }

            Control status = (Control)this.statusLabel2;
            ProgressBar pb = (ProgressBar)this.progressBar;
            BackgroundWorker bw = (BackgroundWorker)this.backgroundWorker;

            // A second click while running stops the worker.
            if (status.Text == GetString(5132) && !HasPendingChanges())
            {
                status.Text = GetString(5140);
                bw.CancelAsync();
                pb.Refresh();
                pb.Visible = false;
                return;
            }

            if (bw.IsBusy)
            {
                return;
            }

            ListBox lb = (ListBox)this.sourceRows;
            if (lb.Items.Count == 0)
            {
                MessageBox.Show(GetString(27986), GetString(3584), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            bool fullVersion = IsServiceAvailable();
            string message = "";
            // A new list is built on every run, and the worker reads this field, so it must be
            // filled before RunWorkerAsync is called.
            this.fileNames = new List<string>();
            foreach (object item in lb.Items)
            {
                this.fileNames.Add(item.ToString());
                // Without the full version, the list is cut off right after the tenth file is
                // added, so it holds at most ten entries and the notice is added only once.
                if (!fullVersion && this.fileNames.Count >= 10)
                {
                    message = message + GetString(5172);
                    break;
                }
            }

            if (message.Length > 0)
            {
                MessageBox.Show(message, GetString(5244), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            this.RunExportWorkflow();
            // The results table is replaced before any file is processed, and column 0 holds the
            // cancel and error messages added on completion.
            DataTable dt = new DataTable();
            this.dataTable = dt;
            dt.Columns.Add(GetString(3584), typeof(string));
            dt.Columns.Add(GetString(5292), typeof(string));

            // Two files or fewer, or silent mode, run on the calling thread without the progress
            // bar or the worker, so cancellation is not possible for them.
            if (HasPendingChanges() || this.fileNames.Count <= 2)
            {
                this.ExportAllFiles();
                return;
            }

            status.Text = GetString(5132);
            pb.Visible = true;
            pb.BringToFront();
            pb.Minimum = 0;
            // With Maximum equal to the file count, each reported step stands for one processed
            // file.
            pb.Maximum = this.fileNames.Count;
            pb.Value = 0;
            pb.Step = 1;
            bw.RunWorkerAsync(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessRows(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            int progress = 0;
            int total = this.fileNames.Count;
            // The first report passes the total as user state so the progress handler resets
            // Maximum before any file is counted.
            worker.ReportProgress(progress, total);

            foreach (var fileName in this.fileNames)
            {
                this.ApplySettingsToFile(fileName);
                progress++;
                // Cancellation is checked only after a file finishes, so the current file is
                // always processed completely and is included in the progress count.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    worker.ReportProgress(progress, total);
                    break;
                }
                worker.ReportProgress(progress, total);
            }

            if (LoadExternalSettings() == null)
            {
                MessageBox.Show(GetString(5302), GetString(5390));
            }
            worker.ReportProgress(progress, total);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnImportProgress(object sender, ProgressChangedEventArgs e)
        {
            ProgressBar pb = (ProgressBar)this.progressBar;
            // Without a total in the user state, only the value changes and the current range is
            // kept.
            if (e.UserState == null)
            {
                pb.Value = e.ProgressPercentage;
                return;
            }
            pb.Minimum = 0;
            pb.Maximum = Convert.ToInt32(e.UserState);
            pb.Value = e.ProgressPercentage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnImportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DataTable dt = (DataTable)this.dataTable;
            // Blank rows separate the run's output from the cancel and error lines that follow.
            dt.Rows.Add(dt.NewRow());
            if (e.Cancelled)
            {
                DataRow cancelRow = dt.NewRow();
                cancelRow[0] = GetString(36674);
                dt.Rows.Add(cancelRow);
            }
            dt.Rows.Add(dt.NewRow());
            if (e.Error != null)
            {
                DataRow errorRow = dt.NewRow();
                errorRow[0] = GetString(5464) + e.Error.Message;
                dt.Rows.Add(errorRow);
            }

            ((Control)this.statusLabel2).Text = GetString(5140);
            ((BackgroundWorker)this.backgroundWorker).CancelAsync();
            ProgressBar pb = (ProgressBar)this.progressBar;
            pb.Refresh();
            pb.Visible = false;

            ImportHelper.ColumnMapper mapper = new ImportHelper.ColumnMapper(dt, null);
            mapper.Text = GetString(36692);
            // The results window is shown non-modally, so this handler returns while the window
            // stays open.
            mapper.Show();
        }
    }
}
