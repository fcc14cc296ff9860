/*
 * Reports the outcome of processing a list of paths, either from a background worker or from a
 * loop that runs in place. Worker progress events resize and advance the progress bar. When the
 * worker completes, or the loop ends, blank, summary and error rows are appended to dataTable.
 * WriteProcessedRows is called last on both paths: it copies the names gathered in IcaHRiodpLb
 * into outputSheet and shows the table in a SheetWriter dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Reporting;

namespace ClientUi
{
	internal partial class MainForm : Form
	{
		private void OnWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A null UserState only moves the bar. Otherwise UserState becomes the new Maximum
			// before Value is set, so a report of 40 with state 200 is checked against 0–200
			// rather than the old range.
			if (e.UserState == null)
			{
				progressBar.Value = e.ProgressPercentage;
				return;
			}
			progressBar.Minimum = 0;
			progressBar.Maximum = Convert.ToInt32(e.UserState);
			progressBar.Value = e.ProgressPercentage;
		}

		private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Blank rows frame the summary row so it stands apart from the per-path rows.
			dataTable.Rows.Add(dataTable.NewRow());
			DataRow summaryRow = dataTable.NewRow();
			if (e.Cancelled)
			{
				summaryRow[0] = string.Concat("", IcaHRiodpLb.Count.ToString(), "");
			}
			else
			{
				summaryRow[0] = string.Concat("", IcaHRiodpLb.Count.ToString(), "");
			}
			summaryRow[1] = "";
			dataTable.Rows.Add(summaryRow);
			dataTable.Rows.Add(dataTable.NewRow());
			// A worker error adds one extra row with its message in the second column.
			if (e.Error != null)
			{
				DataRow errorRow = dataTable.NewRow();
				errorRow[0] = "";
				errorRow[1] = e.Error.Message;
				dataTable.Rows.Add(errorRow);
			}
			statusLabel.Text = "";
			// pendingOperation is disposed before the dialog opens, so it can't be used after
			// completion.
			pendingOperation.Dispose();
			progressBar.Update();
			progressBar.Visible = false;
			WriteProcessedRows();
		}

		private void ProcessSourceNames()
		{
			string header = string.Concat("", outputSheet.Items.Count.ToString(), "");
			previewLabel.Text = header;
			previewLabel.Visible = true;
			int processed = 0;
			foreach (string path in pendingPaths)
			{
				// The row is added before the name is built, so a path that throws still appears,
				// with the exception message in column 0.
				DataRow row = dataTable.NewRow();
				row[1] = path;
				dataTable.Rows.Add(row);
				try
				{
					string exportName = BuildExportFileName(path);
					// An empty name, or one containing the marker string, has the marker stripped
					// and its path recorded in IcaHRiodpLb, which drives the summary count.
					if (exportName.Length == 0 || exportName.Contains(GetString(3646)))
					{
						row[0] = exportName.Replace(GetString(3646), "");
						IcaHRiodpLb.Add(path);
					}
					else
					{
						row[0] = exportName;
					}
				}
				catch (Exception ex)
				{
					row[0] = ex.Message;
				}
				processed++;
				previewLabel.Text = string.Concat(header, processed.ToString(), "");
				previewLabel.Refresh();
				// Repainting after each path lets the counter update while the loop runs.
				Refresh();
			}
			previewLabel.Visible = false;
			dataTable.Rows.Add(dataTable.NewRow());
			DataRow summaryRow = dataTable.NewRow();
			summaryRow[0] = string.Concat("", IcaHRiodpLb.Count.ToString(), "");
			summaryRow[1] = "";
			dataTable.Rows.Add(summaryRow);
			WriteProcessedRows();
		}

		private void WriteProcessedRows()
		{
			// Names are appended without clearing outputSheet, so entries from earlier runs
			// remain.
			foreach (string name in IcaHRiodpLb)
			{
				outputSheet.Items.Add(name);
			}
			SheetWriter writer = new SheetWriter(dataTable, null);
			writer.Text = "";
			writer.ShowDialog();
		}

		private void OnRefreshRequested(object sender, EventArgs e)
		{
			RunCommand(7);
		}

		private void OnLoadClicked(object sender, EventArgs e)
		{
			// Nothing is shown while a refresh runs or when cancelToken is unchecked.
			if (IsRefreshing)
			{
				return;
			}
			if (!cancelToken.Checked)
			{
				return;
			}
			string message = string.Concat("", Environment.NewLine, Environment.NewLine);
			message = message + "";
			message = string.Concat(message, Environment.NewLine, Environment.NewLine);
			message = message + "";
			message = string.Concat(message, Environment.NewLine, Environment.NewLine);
			message = message + "";
			message = string.Concat(message, Environment.NewLine, Environment.NewLine);
			message = message + "";
			message = string.Concat(message, Environment.NewLine, Environment.NewLine);
			message = message + "";
			MessageBox.Show(message, "");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
