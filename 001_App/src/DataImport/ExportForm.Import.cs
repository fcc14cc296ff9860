/*
 * Runs one conversion per entry in items and records each outcome in the shared DataTable held in
 * placeholderValue. The item goes in column 1 and the result or a message goes in column 0. Items
 * whose conversion returns an empty string are also added to names. ImportInBackground,
 * ReportImportProgress and FinishImport serve as a BackgroundWorker's DoWork, ProgressChanged and
 * RunWorkerCompleted handlers, while StartImport does the same work on the calling thread. Both
 * paths add summary rows, add names.Count to instanceCounter and show the table in a GridMenuForm.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AssemblyTools;
using GridMenuApp;
using Microsoft.VisualBasic.CompilerServices;

namespace DataImport
{
    internal partial class ExportForm : Form
    {
        private void ImportInBackground(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            DataTable table = placeholderValue;
            int done = 0;
            int total = items.Count;
            // The first report carries total as UserState so the bar's Maximum is set before any
            // value arrives; with 4 items the bar becomes 0 of 4.
            worker.ReportProgress(done, total);

            foreach (string item in items)
            {
                // The row is added before converting, so an item whose converter throws still
                // appears with its name.
                DataRow row = table.NewRow();
                row[1] = item;
                table.Rows.Add(row);
                try
                {
                    string result = "";
                    // An importMode outside 0 to 5 matches no case, leaving result empty, so the
                    // item is handled like a failed conversion.
                    switch (importMode)
                    {
                        case 0:
                            result = BuildExportReport(item);
                            break;
                        case 1:
                            result += ConvertModeOne(item);
                            break;
                        case 2:
                            result += ConvertModeTwo(item);
                            break;
                        case 3:
                            result += ConvertModeThree(item);
                            break;
                        case 4:
                            result += ConvertModeFour(item);
                            break;
                        case 5:
                            result += ConvertModeFive(item);
                            break;
                    }
                    // A null or empty result gets a fixed message and is counted in names, which
                    // the summary row reports later.
                    if (!string.IsNullOrEmpty(result))
                    {
                        row[0] = result;
                    }
                    else
                    {
                        row[0] = GetText(3616);
                        names.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    row[0] = GetText(3624) + ex.Message;
                }

                done++;
                // Cancellation is checked only after an item finishes, and progress is reported
                // before breaking so the bar shows that last item.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    worker.ReportProgress(done, total);
                    break;
                }
                worker.ReportProgress(done, total);
            }

            // The message box appears only when names is empty and ActiveForm is null.
            if (names.Count == 0 && Form.ActiveForm == null)
            {
                MessageBox.Show(GetText(3648), GetText(3736));
            }
            worker.ReportProgress(done, total);
        }

        private void ReportImportProgress(object sender, ProgressChangedEventArgs e)
        {
            ProgressBar bar = progressBar;
            // Every report here passes total, so the range is reset each time; ProgressPercentage
            // carries the count of finished items, not a percentage, which fits because Maximum
            // equals total.
            if (e.UserState != null)
            {
                bar.Minimum = 0;
                bar.Maximum = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(e.UserState);
            }
            bar.Value = e.ProgressPercentage;
        }

        private void FinishImport(object sender, RunWorkerCompletedEventArgs e)
        {
            DataTable table = placeholderValue;
            ProgressBar bar = progressBar;

            // Blank rows surround the summary to set it apart from the item rows; the two summary
            // texts differ only in their prefix.
            table.Rows.Add(table.NewRow());
            DataRow summary = table.NewRow();
            if (e.Cancelled)
            {
                summary[0] = GetText(3748) + names.Count.ToString() + GetText(3780);
            }
            else
            {
                summary[0] = GetText(3794) + names.Count.ToString() + GetText(3780);
            }
            table.Rows.Add(summary);
            table.Rows.Add(table.NewRow());

            // Exceptions inside the loop are caught per item, so Error is set only by a failure
            // outside that catch.
            if (e.Error != null)
            {
                DataRow errorRow = table.NewRow();
                errorRow[0] = GetText(3810) + e.Error.Message;
                table.Rows.Add(errorRow);
            }

            sheetCombo.Text = GetText(3454);
            bar.Update();
            bar.Visible = false;

            // instanceCounter accumulates across runs: runs of 10 and then 7 give 17, which hides
            // sheetCombo when IsLicensed returns false.
            instanceCounter += names.Count;
            if (instanceCounter > 15 && !IsLicensed())
            {
                ((Control)sheetCombo).Visible = false;
            }

            // The grid receives the same table instance the rows were written to.
            GridMenuForm grid = new GridMenuForm(table, null);
            grid.Text = GetText(3846);
            grid.Show();
        }

        /// <summary>
        /// Runs on the caller's thread, so progress is shown through filterBox text rather than the
        /// progress bar.
        /// </summary>
        private void StartImport()
        {
            DataTable table = placeholderValue;
            Control status = filterBox;
            int done = 0;
            int total = items.Count;
            status.Text = GetText(3876) + total.ToString() + GetText(3882);
            status.Visible = true;
            new ConfigurationWalker();

            foreach (string item in items)
            {
                DataRow row = table.NewRow();
                row[1] = item;
                table.Rows.Add(row);
                try
                {
                    string result = "";
                    switch (importMode)
                    {
                        case 0:
                            result = BuildExportReport(item);
                            break;
                        case 1:
                            result += ConvertModeOne(item);
                            break;
                        case 2:
                            result += ConvertModeTwo(item);
                            break;
                        case 3:
                            result += ConvertModeThree(item);
                            break;
                        case 4:
                            result += ConvertModeFour(item);
                            break;
                        case 5:
                            result += ConvertModeFive(item);
                            break;
                    }
                    if (!string.IsNullOrEmpty(result))
                    {
                        row[0] = result;
                    }
                    else
                    {
                        row[0] = GetText(3616);
                        names.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    row[0] = GetText(3624) + ex.Message;
                }

                done++;
                status.Text = GetText(3876) + total.ToString() + GetText(3882) + done.ToString() + GetText(3888);
                // Both Refresh calls repaint immediately, because the loop keeps the message loop
                // from painting until it ends.
                status.Refresh();
                Refresh();
            }

            status.Visible = false;
            instanceCounter += names.Count;
            if (instanceCounter > 15 && !IsLicensed())
            {
                ((Control)sheetCombo).Visible = false;
            }

            table.Rows.Add(table.NewRow());
            DataRow summary = table.NewRow();
            // This path has no cancellation or error rows, only one summary prefix.
            summary[0] = GetText(3894) + names.Count.ToString() + GetText(3780);
            table.Rows.Add(summary);

            GridMenuForm grid = new GridMenuForm(table, null);
            grid.Text = GetText(3906);
            grid.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // components is checked for null because a form with no designer components has none
            // to release.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
