/*
 * Drives a batch import from the form's list of paths: a click handler checks preconditions,
 * snapshots the form's options into shared fields, and either starts a background worker or calls
 * ProcessSourceNames directly. The worker handler walks pendingPaths, writes one result row per
 * path into dataTable, and collects failures in failedPaths. The click handler must run first,
 * because it creates dataTable, pendingPaths and failedPaths. A second click while the busy status
 * text is shown cancels the running worker instead of starting another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ClientUi
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Bails out silently if there is no host application, the form is not ready, or
        /// EnsureDocument fails, before any option state is touched.
        /// </summary>
        private void OnImportClick(object sender, EventArgs e)
        {
            if (GetHostApplication() == null)
                return;
            if (!IsReady())
                return;
            if (!EnsureDocument(true))
                return;

            documentService = new SketchGeometry.RecordReader();

            // The status label holds this text only while the worker runs, as set further down, so
            // a click in that state cancels the worker and hides the progress bar.
            if (statusLabel.Text == GetString(3808))
            {
                statusLabel.Text = GetString(102982);
                pendingOperation.CancelAsync();
                progressBar.Refresh();
                progressBar.Visible = false;
                return;
            }

            double usage = ReadMetric(GetString(102994), 1);
            // A metric reading above 50 disables the status label and stops the import.
            if (usage > 50d)
            {
                statusLabel.Text = GetString(24118);
                statusLabel.Enabled = false;
                return;
            }

            ListBox.ObjectCollection items = outputSheet.Items;
            if (items.Count == 0)
            {
                MessageBox.Show(
                    GetString(103008),
                    GetString(2718),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            // Trims the list itself, not a copy, down to its first 10 entries by removing from the
            // end.
            if (items.Count > 10)
            {
                MessageBox.Show(
                    GetString(103032),
                    GetString(3920),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                while (items.Count > 10)
                    items.RemoveAt(items.Count - 1);
            }

            List<string> openDocuments = ((SketchGeometry.RecordReader) documentService).GetOpenDocumentPaths(
                    true,
                    false);
            if (openDocuments.Count > 0)
            {
                string message = GetString(103086);
                message = message + Environment.NewLine + Environment.NewLine;
                message = message + GetString(103128);
                message = message + Environment.NewLine + Environment.NewLine;
                message = message + GetString(103206);
                // Answering Yes abandons the import. No and closing the box both continue.
                if (MessageBox.Show(
                        message,
                        GetString(103274),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    return;
            }

            // Column 0 receives the export result and column 1 the source path, as filled by
            // OnImportDoWork.
            dataTable = new DataTable();
            dataTable.Columns.Add(GetString(2718), typeof(string));
            dataTable.Columns.Add(GetString(3968), typeof(string));
            dataTable.Columns.Add(GetString(103300), typeof(string));

            if (flagSource.Checked)
                dialogTitle = GetString(103308);
            else if (addTagButton.Checked)
                dialogTitle = GetString(102046);

            continueOnError = saveButton.Checked;
            CollectCheckedTags();
            failedPaths = new List<string>();
            pendingPaths = new List<string>();
            foreach (object item in items)
                pendingPaths.Add(item.ToString());

            // With a non-empty template path, output goes to the folder common to all pending
            // paths. Otherwise outputFolder is empty.
            if (((string)templatePath).Length > 0)
                outputFolder = DrawingTables.CurveFileHelper.GetCommonFolder(pendingPaths);
            else
                outputFolder = "";

            isEnabled = GetHostVersion() >= 22;
            dialogSource.Enabled = isEnabled;
            baseName = browseButton.Text;
            fileNames = DrawingTables.CurveFileHelper.SplitNames(browseButton.Text);
            hasChanges = ((CheckBox)changesSource).Checked;
            isEnabled2 = selectAllButton.Checked;
            canSave = lineSource.Checked;
            if (canSave)
                MessageBox.Show(GetString(103320), GetString(2718));
            if (((string)baseName).IndexOf(GetString(102260)) != -1)
                MessageBox.Show(GetString(103384), GetString(2718));

            hideTangentEdges = colorPicker.Checked;
            isLoaded = cancelToken.Checked;
            emptyValue = closeButton.Text;
            closeAfterExport = enabledSource.Checked;
            emptyValue = GetString(103454);

            // Sums the integer Tag values of the menu items that are checked, enabled and tagged.
            // Unchecked, untagged or disabled items add nothing.
            int tagTotal = 0;
            foreach (ToolStripMenuItem menuItem in menuSource.DropDownItems)
            {
                if (!menuItem.Checked)
                    continue;
                if (menuItem.Tag == null)
                    continue;
                if (!menuItem.Enabled)
                    continue;
                tagTotal += Convert.ToInt32(menuItem.Tag);
            }

            if (isEnabled)
            {
                // A total of 0 falls back to 2049. For example, no qualifying items gives 2049.
                bufferSize = tagTotal > 0 ? tagTotal : 2049;
            }
            else
            {
                // Without isEnabled, a total above 2047 drops 2048. For example, 2060 becomes 12,
                // and 2048 becomes 0, which then falls back to 65.
                if (tagTotal > 2047)
                    tagTotal -= 2048;
                bufferSize = tagTotal > 0 ? tagTotal : 65;
            }

            // More than two paths run on the background worker with a step-1 progress bar sized to
            // the path count. Two or fewer go straight to ProcessSourceNames on the UI thread.
            if (pendingPaths.Count > 2)
            {
                statusLabel.Text = GetString(3808);
                ProgressBar bar = progressBar;
                bar.Visible = true;
                bar.BringToFront();
                bar.Minimum = 0;
                bar.Maximum = pendingPaths.Count;
                bar.Value = 0;
                bar.Step = 1;
                pendingOperation.RunWorkerAsync(null);
                return;
            }

            ProcessSourceNames();
        }

        private void OnImportDoWork(
            object sender,
            DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            int processed = 0;
            // The total is passed as the user state with every progress report, so the receiver
            // can show processed out of total.
            int total = pendingPaths.Count;
            worker.ReportProgress(processed, total);
            foreach (string path in pendingPaths)
            {
                // The row is added before the export is tried, so each processed path keeps a row
                // even when an exception is caught.
                DataRow row = dataTable.NewRow();
                row[1] = path;
                dataTable.Rows.Add(row);
                try
                {
                    string exportName = BuildExportFileName(path);
                    string marker = GetString(3646);
                    // An empty name, or one containing the marker string, counts as a failure. The
                    // marker is stripped before the name is stored.
                    if (exportName.Length == 0 || exportName.Contains(marker))
                    {
                        row[0] = exportName.Replace(marker, "");
                        failedPaths.Add(path);
                    }
                    else
                    {
                        row[0] = exportName;
                    }
                }
                catch (Exception ex)
                {
                    // An exception stores the prefixed message in the row but does not add the
                    // path to failedPaths.
                    row[0] = GetString(3656) + ex.Message;
                }

                processed++;
                // Cancellation is checked only after a path is finished, so the path in progress
                // always completes before the loop stops.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    worker.ReportProgress(processed, total);
                    break;
                }

                worker.ReportProgress(processed, total);
            }

            if (failedPaths.Count == 0 && GetHostApplication() == null)
                MessageBox.Show(GetString(3978), GetString(4066));

            worker.ReportProgress(processed, total);
        }
    }
}
