/*
 * Runs a dialog that exports a list of drawing files through SolidWorks. The constructor fills the
 * parts list and passes a control array to PathProvider.Compare, and closing the form passes the
 * same array to AreEquivalent. CollectDrawingData checks the preconditions, builds a four-column
 * result table and copies the list paths into inputSegments. It then either calls RunExport
 * directly or starts exportWorker, whose handlers export each path, move the progress bar and
 * finally show the table. Both exportTable and inputSegments are set before the worker starts, and
 * the worker handlers read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace App.Windows
{
    internal partial class DrawingExportForm : Form
    {
        /// <summary>
        /// A null list is accepted and leaves the parts list empty.
        /// </summary>
        internal DrawingExportForm(List<string> c)
        {
            InitializeComponent();
            if (c != null)
            {
                foreach (string d in c)
                {
                    partsListBox.Items.Add(d);
                }
            }
            // HandleFormClosing uses the same control array and resource key.
            ArgumentFactory.PathProvider.Compare(CollectControls(), global::Resources.ResourceLookup.GetString(20206));
        }

        /// <summary>
        /// Builds a new array on every call. Adding, removing or reordering controls here changes
        /// what both the constructor and HandleFormClosing pass.
        /// </summary>
        private Control[] CollectControls()
        {
            return new Control[] {
                this.rotationLabel,
                this.keepPrefixInput,
                this.historyList,
                this.offsetXInput,
                this.offsetYInput,
                this.prefixTextBox,
                this.outputPathTextBox,
                this.alignInput,
                this.contextMenu,
                this.anchorInput,
                this.aboutMenuItem,
                this.countInput,
                this.matchModeCombo,
                this.browseButton2,
                this.filterTextBox,
                this.folderInput
                };
        }

        /// <summary>
        /// Hides the horizontal scroll bar and clears the colorLabel check on every call.
        /// </summary>
        private void UpdateControlStates(object sender, System.EventArgs e)
        {
            this.HorizontalScroll.Visible = false;
            this.colorLabel.Checked = false;
        }

        private void HandleFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            ArgumentFactory.PathProvider.AreEquivalent(CollectControls(), global::Resources.ResourceLookup.GetString(20206));
        }

        private void HandleListKeyPress(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The Delete key reuses RemoveSelectedItem and passes null for both its sender and its
            // event arguments.
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                RemoveSelectedItem(null, null);
            }
        }

        private void HandleFileDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The effect is set only when file-drop data is present; otherwise it stays as it was.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The same handler also cancels a run: once a background export has set the button text to
        /// resource 3808, the next click stops the worker instead of starting a new run.
        /// </summary>
        private void CollectDrawingData(object sender, System.EventArgs e)
        {
            if (SwApp == null)
            {
                return;
            }
            if (!CheckPrerequisites())
            {
                return;
            }
            if (!CheckDocuments(true))
            {
                return;
            }
            // The result of IsFullVersion decides both the counter limit and whether the list is
            // cleared below.
            this.hasPendingChanges = IsFullVersion();

            if (saveDialog.Text == global::Resources.ResourceLookup.GetString(3808) && !IsSynchronousMode())
            {
                saveDialog.Text = global::Resources.ResourceLookup.GetString(18718);
                exportWorker.CancelAsync();
                logoImage.Refresh();
                logoImage.Visible = false;
                return;
            }

            if (exportWorker.IsBusy)
            {
                return;
            }

            if (!this.hasPendingChanges)
            {
                // Without the full version, a counter above 150 (read with a default of 1)
                // disables the button for good in this dialog.
                double counter = ReadCounter(global::Resources.ResourceLookup.GetString(20372), 1);
                if (counter > 150)
                {
                    saveDialog.Text = global::Resources.ResourceLookup.GetString(20388);
                    saveDialog.Enabled = false;
                    return;
                }
            }

            // A fresh table is made on each run, and OnExportCompleted appends its summary rows to
            // this same instance.
            this.exportTable = new DataTable();
            DataTable table = this.exportTable;
            table.Columns.Add(global::Resources.ResourceLookup.GetString(20400), typeof(string));
            table.Columns.Add(global::Resources.ResourceLookup.GetString(3968), typeof(string));
            table.Columns.Add(global::Resources.ResourceLookup.GetString(20408), typeof(string));
            table.Columns.Add(global::Resources.ResourceLookup.GetString(20418), typeof(string));

            ListBox list = partsListBox;
            // Without the full version the user's list is discarded, so only the active drawing
            // can be exported.
            if (!this.hasPendingChanges)
            {
                list.Items.Clear();
                MessageBox.Show(global::Resources.ResourceLookup.GetString(20432), global::Resources.ResourceLookup.GetString(3920), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            if (list.Items.Count == 0)
            {
                // Falls back to the active document only when it is a drawing that has been saved,
                // meaning its path is not empty.
                ModelDoc2 o = (ModelDoc2)GetActiveModel();
                if (o != null && o.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
                {
                    if (o.GetPathName().Length <= 0)
                    {
                        MessageBox.Show(global::Resources.ResourceLookup.GetString(20512), global::Resources.ResourceLookup.GetString(2718));
                        return;
                    }
                    list.Items.Add(o.GetPathName());
                }
            }

            if (list.Items.Count == 0)
            {
                MessageBox.Show(global::Resources.ResourceLookup.GetString(3824), global::Resources.ResourceLookup.GetString(2718), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (folderInput.Text.Trim().Length == 0)
            {
                MessageBox.Show(global::Resources.ResourceLookup.GetString(20556), global::Resources.ResourceLookup.GetString(2718));
                folderInput.Focus();
                return;
            }

            // Copies the paths into a plain list so the worker thread reads a snapshot instead of
            // the list box.
            this.inputSegments = new List<string>();
            foreach (object item in list.Items)
            {
                this.inputSegments.Add(item.ToString());
            }
            try
            {
                // An ArgumentException from reading the settings shows its message and stops
                // before any export starts.
                ReadSettings();
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // For example, two paths are exported inline, while three go to the background worker
            // unless synchronous mode is on.
            if (IsSynchronousMode() || this.inputSegments.Count <= 2)
            {
                RunExport();
                return;
            }

            saveDialog.Text = global::Resources.ResourceLookup.GetString(3808);
            ProgressBar progress = logoImage;
            progress.Visible = true;
            progress.BringToFront();
            progress.Minimum = 0;
            // The bar counts files, not percent: five paths give a range of 0 to 5.
            progress.Maximum = this.inputSegments.Count;
            progress.Value = 0;
            progress.Step = 1;
            exportWorker.RunWorkerAsync(null);
        }

        /// <summary>
        /// Cancellation is checked only after the current drawing finishes exporting, so a file is
        /// never interrupted midway. Each report carries the total as its user state.
        /// </summary>
        private void RunExportInBackground(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            int done = 0;
            int count = this.inputSegments.Count;
            worker.ReportProgress(done, count);

            // ExportDrawing gets null as its second argument here.
            foreach (string path in this.inputSegments)
            {
                ExportDrawing(path, null);
                done++;
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    worker.ReportProgress(done, count);
                    break;
                }
                worker.ReportProgress(done, count);
            }

            // Checked once after the loop, so a lost SolidWorks connection is reported a single
            // time rather than per file.
            if (SwApp == null)
            {
                MessageBox.Show(global::Resources.ResourceLookup.GetString(20580), global::Resources.ResourceLookup.GetString(4066));
            }
            // Repeats the last position so the bar ends on the final count, including after a
            // break.
            worker.ReportProgress(done, count);
            e.Result = null;
        }

        private void ReportExportProgress(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            ProgressBar progress = logoImage;
            // The worker always passes the count, so the branch that resets the range is the one
            // it normally takes.
            if (e.UserState == null)
            {
                progress.Value = e.ProgressPercentage;
                return;
            }
            progress.Minimum = 0;
            progress.Maximum = Convert.ToInt32(e.UserState);
            progress.Value = e.ProgressPercentage;
        }

        private void OnExportCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            DataTable table = this.exportTable;
            // A blank row separates the export rows from the cancel and error notes that follow.
            table.Rows.Add(table.NewRow());

            if (e.Cancelled)
            {
                DataRow cancelRow = table.NewRow();
                cancelRow[0] = global::Resources.ResourceLookup.GetString(20664);
                table.Rows.Add(cancelRow);
            }

            if (e.Error != null)
            {
                table.Rows.Add(table.NewRow());
                DataRow errorRow = table.NewRow();
                // The worker's exception message is inserted into resource format 4140.
                errorRow[0] = string.Format(global::Resources.ResourceLookup.GetString(4140), e.Error.Message);
                table.Rows.Add(errorRow);
            }

            // Restores the same button and progress state as the cancel branch in
            // CollectDrawingData.
            saveDialog.Text = global::Resources.ResourceLookup.GetString(18718);
            exportWorker.CancelAsync();
            logoImage.Refresh();
            logoImage.Visible = false;

            // The table is shown in a non-modal window titled with resource 20684, so the dialog
            // stays usable.
            ImportHelper.ColumnMapper exporter = new ImportHelper.ColumnMapper(table, null);
            exporter.Text = global::Resources.ResourceLookup.GetString(20684);
            exporter.Show();
        }
    }
}
