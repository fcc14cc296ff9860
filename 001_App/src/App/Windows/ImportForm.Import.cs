/*
 * Runs a batch export of the files listed in the Queue control. ImportFiles passes a chain of
 * availability, license, environment and document checks, then copies the form's control values
 * into shared fields. It builds a fresh five-column ResultTable and the pendingFiles list. More
 * than two files go to the ErrorSink background worker, and fewer go through ProcessDrawings on
 * the calling thread. ProcessRows has the shape of a BackgroundWorker DoWork handler and reads
 * ResultTable and pendingFiles, so ImportFiles must fill both before it runs;
 * HandleProgressChanged turns its reports into progress bar updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace App.Windows
{
    internal partial class ImportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced on each ImportFiles call; ProcessRows adds one row per file, with the path in
        /// column index 1 and error text appended to column index 0.
        /// </summary>
        private DataTable ResultTable;
        /// <summary>
        /// Holds only the queue entries that contain a directory separator, in queue order, for the
        /// current run.
        /// </summary>
        private List<string> pendingFiles;

        /// <summary>
        /// Each guard returns early, so nothing is read from the form or started until every
        /// preceding check has passed.
        /// </summary>
        private void ImportFiles()
        {
            DocumentUtilities.ConfigurationPathResolver resolver;
            string nameText;
            double usageCount;

            if (GetApplication() == null)
            {
                MessageBox.Show("The application is not available.", "Error");
                return;
            }

            // The CheckLicense result decides below whether the elapsed-time limit applies and
            // whether the extended option fields or the usage counter limit are used.
            IsCancelled = CheckLicense();

            if (!CheckEnvironment())
            {
                return;
            }

            if (!CheckDocuments(true))
            {
                return;
            }

            // Applies only when the license check failed; for example, a value of 61 stops here,
            // while exactly 60 continues.
            if (!IsCancelled && ElapsedSource.Value > 60m)
            {
                StatusLabel.Text = "Limit reached";
                return;
            }

            // A second call while a run is active acts as a stop request: it asks the worker to
            // cancel and hides the bar instead of starting another run.
            if (StatusLabel.Text == "Running")
            {
                StatusLabel.Text = "Stopping";
                ErrorSink.CancelAsync();
                DrawingProgressBar.Refresh();
                DrawingProgressBar.Visible = false;
                return;
            }

            if (Queue.Items.Count == 0)
            {
                MessageBox.Show("The list is empty.", "Toolbar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // CheckLicense is called again here; without it the queue is cut from the end, so 14
            // entries lose the last 4.
            if (Queue.Items.Count > 10 && !CheckLicense())
            {
                MessageBox.Show("Only a limited number of files can be processed.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                while (Queue.Items.Count > 10)
                {
                    Queue.Items.RemoveAt(Queue.Items.Count - 1);
                }
            }

            BatchDrawingTool.BatchDrawingForm.AbortRequested = SizeSource.Checked;
            // Reset so the CancelPending check in ProcessRows does not end the new run at once
            // because of an earlier stop.
            BatchDrawingTool.BatchDrawingForm.CancelPending = false;

            ResultTable = new DataTable();
            ResultTable.Columns.Add("Column1", typeof(string));
            ResultTable.Columns.Add("Column2", typeof(string));
            ResultTable.Columns.Add("Column3", typeof(string));
            ResultTable.Columns.Add("Column4", typeof(string));
            ResultTable.Columns.Add("Column5", typeof(string));

            resolver = new DocumentUtilities.ConfigurationPathResolver();
            SelectedItems = resolver.GetConfigurationPaths(false);

            RowLimit = SourceQueue.Text;
            // An empty entry aborts after ResultTable and SelectedItems have already been
            // replaced.
            if (RowLimit.ToString().Length == 0)
            {
                MessageBox.Show("Please enter a value.", "Toolbar");
                SourceQueue.Focus();
                return;
            }

            LastRecord = RecordSource.Text;
            IsAutoRun = SkipFlag.Checked;

            // One tag per checked option, always in this fixed order.
            Messages = new List<string>();
            if (RetryFlag.Checked)
            {
                Messages.Add("Option1");
            }
            if (DoneFlag.Checked)
            {
                Messages.Add("Option2");
            }
            if (ValidFlag.Checked)
            {
                Messages.Add("Option3");
            }
            if (SaveFlag.Checked)
            {
                Messages.Add("Option4");
            }
            if (ResetFlag.Checked)
            {
                Messages.Add("Option5");
            }
            if (ReadyFlag.Checked)
            {
                Messages.Add("Option6");
            }

            IsReady = CancelFlag.Checked;
            // Later checks override earlier ones, so LoadFlag wins over PauseFlag, which wins over
            // ExitFlag; with none checked, Stage keeps its previous value.
            if (ExitFlag.Checked)
            {
                Stage = 1;
            }
            if (PauseFlag.Checked)
            {
                Stage = 3;
            }
            if (LoadFlag.Checked)
            {
                Stage = 2;
            }

            nameText = NameSource.Text;
            // Blank text gives Val 0; "12.7" gives 12.7, which Convert.ToInt32 rounds to 13; any
            // non-numeric text also ends as 0.
            if (nameText.Trim() == "" || Information.IsNumeric(nameText.Trim()))
            {
                RetryCount = Convert.ToInt32(Microsoft.VisualBasic.Conversion.Val(nameText));
            }
            else
            {
                RetryCount = 0;
            }

            IsEnabled = StartFlag.Checked;
            FailureCount = Convert.ToInt32(RawRows.Value);

            // Any count other than 1, including 0, asks for confirmation.
            if (FailureCount != 1)
            {
                if (MessageBox.Show(string.Concat("Process ", FailureCount.ToString(), " copies?"), "Toolbar", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            if (IsCancelled)
            {
                IsVisible = EnabledFlag.Checked;
                LoadGridRows();
                IsLocked = ModeFlag.Checked;
                NextValue = ValueSource.Font;
                PreviousValue = TitleSource.Text;
                CurrentItem = CurrentItemSource.Text;
                DefaultValue = FileSource.Text;
                SourceValue = ColumnSource.Text;
                TargetValue = RowSource.Text;
                ExtraValue = ItemSource.Text;
            }
            else
            {
                IsVisible = false;
                IsLocked = false;
                usageCount = ReadCounter("UsageCount", 1);
                // Stops the run and disables the status label once the counter read exceeds 50.
                if (usageCount > 50d)
                {
                    StatusLabel.Text = "Limit reached";
                    StatusLabel.Enabled = false;
                    return;
                }
            }

            pendingFiles = new List<string>();
            foreach (object fileFound in Queue.Items)
            {
                // Entries without a folder separator are dropped without notice, so only entries that
                // look like full paths are exported.
                if (fileFound.ToString().IndexOf(System.IO.Path.DirectorySeparatorChar) == -1)
                {
                    continue;
                }

                pendingFiles.Add(fileFound.ToString());
            }

            // With zero to two files, including a queue where every entry was filtered out, the
            // work runs synchronously.
            if (pendingFiles.Count > 2)
            {
                StatusLabel.Text = "Running";
                DrawingProgressBar.Visible = true;
                DrawingProgressBar.BringToFront();
                DrawingProgressBar.Minimum = 0;
                DrawingProgressBar.Maximum = pendingFiles.Count;
                DrawingProgressBar.Value = 0;
                DrawingProgressBar.Step = 1;
                ErrorSink.RunWorkerAsync(null);
                return;
            }

            ProcessDrawings();
        }

        private void ProcessRows(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            ProcessedCount = 0;
            TotalCount = pendingFiles.Count;
            worker.ReportProgress(ProcessedCount, TotalCount);

            foreach (string file in pendingFiles)
            {
                // Two stop paths: the static flag is checked before each file, and worker
                // cancellation is checked after each file, which also marks the result as
                // cancelled.
                if (BatchDrawingTool.BatchDrawingForm.CancelPending)
                {
                    break;
                }
                // The row is added before the export, so a failed file still leaves a row;
                // ExportDrawing receives it by reference.
                DataRow row = ResultTable.NewRow();
                row[1] = file;
                ResultTable.Rows.Add(row);
                try
                {
                    ExportDrawing(file, ref row);
                }
                catch (Exception ex)
                {
                    // An empty column 0 converts to an empty string, so a failure reads " -
                    // message".
                    row[0] = string.Concat(row[0].ToString(), " - ", ex.Message);
                }
                ProcessedCount++;
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    worker.ReportProgress(ProcessedCount, TotalCount);
                    break;
                }
                worker.ReportProgress(ProcessedCount, TotalCount);
            }

            if (GetApplication() == null)
            {
                MessageBox.Show("The application is not available.", "Error");
            }

            // Sends a final report after the loop so the bar shows the last count even after a
            // break.
            worker.ReportProgress(ProcessedCount, TotalCount);
            e.Result = null;
        }

        /// <summary>
        /// ProcessRows passes a file count, not a percentage, and TotalCount as the state; for
        /// example, 3 of 8 sets Maximum 8 and Value 3.
        /// </summary>
        private void HandleProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A report without state keeps the current range and only moves the value.
            if (e.UserState == null)
            {
                DrawingProgressBar.Value = e.ProgressPercentage;
                return;
            }

            DrawingProgressBar.Minimum = 0;
            DrawingProgressBar.Maximum = Convert.ToInt32(e.UserState);
            DrawingProgressBar.Value = e.ProgressPercentage;
        }
    }
}
