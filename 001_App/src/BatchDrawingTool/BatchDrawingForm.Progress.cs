/*
 * Runs a batch over the listed drawing files and reports progress and results into a result table.
 * RunBatch adds one row per file, passes shared model and drawing references to
 * ProcessDrawingFile, and records failures in that row. The worker handlers update the progress
 * bar and add cancel or error rows; BuildSummaryTable then appends summary rows and shows the
 * table in a ColumnMapper window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BatchDrawingTool;
using SolidWorks.Interop.sldworks;

namespace BatchDrawingTool
{
    internal partial class BatchDrawingForm : Form
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A non-null UserState carries a new maximum; Value is zeroed first because setting
			// Value outside Minimum..Maximum throws.
			if (e.UserState == null)
			{
				this.runProgressBar.Value = e.ProgressPercentage;
				return;
			}
			this.runProgressBar.Value = 0;
			this.runProgressBar.Maximum = Convert.ToInt32(e.UserState);
			this.runProgressBar.Value = e.ProgressPercentage;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Blank rows set the cancel and error markers apart from the per-file rows.
			this.resultTable.Rows.Add(this.resultTable.NewRow());
			if (e.Cancelled)
			{
				DataRow cancelRow = this.resultTable.NewRow();
				cancelRow[0] = "ERROR";
				this.resultTable.Rows.Add(cancelRow);
			}
			this.resultTable.Rows.Add(this.resultTable.NewRow());
			if (e.Error != null)
			{
				DataRow errorRow = this.resultTable.NewRow();
				errorRow[0] = "ERROR Line:" + e.Error.Message;
				this.resultTable.Rows.Add(errorRow);
			}
			this.runButton.Text = "Finished";
			this.runProgressBar.Update();
			this.runProgressBar.Visible = false;
			this.BuildSummaryTable();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void RunBatch()
		{
			string progressPrefix = "" + this.fileListBox.Items.Count.ToString() + "";
			this.statusLabel.Text = progressPrefix;
			this.statusLabel.Visible = true;
			ModelDoc2 model = null;
			DrawingDoc drawing = null;
			int processed = 0;
			foreach (string fileName in this.fileNames)
			{
				DataRow row = this.resultTable.NewRow();
				row[1] = fileName;
				this.resultTable.Rows.Add(row);
				try
				{
					// The ref arguments let documents assigned while handling one file carry into
					// the next iteration.
					this.ProcessDrawingFile(fileName, ref row, ref model, ref drawing);
				}
				catch (Exception ex)
				{
					// The message is appended to whatever column 0 already holds, and the loop
					// continues with the next file.
					row[0] = row[0].ToString() + "" + ex.Message + "" + this.errorContext;
				}
				processed++;
				this.statusLabel.Text = progressPrefix + processed.ToString() + "";
				this.statusLabel.Refresh();
				this.Refresh();
				// Cancellation is checked only after the current file's row and counter are
				// updated.
				if (BatchDrawingForm.CancelPending)
				{
					break;
				}
			}
			this.statusLabel.Visible = false;
			this.BuildSummaryTable();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildSummaryTable()
		{
			foreach (string item in this.failedItems)
			{
				this.fileListBox.Items.Add(item);
				this.fileListBox.Items.Add("" + item);
				this.fileListBox.Items.Add("" + item);
			}
			// instanceCount is static, so failures add up across runs; for example 10 then 6
			// failures gives 16, which exceeds 15 and disables Run unless IsLicensed returns true.
			BatchDrawingForm.instanceCount += this.failedItems.Count;
			if (BatchDrawingForm.instanceCount > 15 && !this.IsLicensed())
			{
				this.runButton.Enabled = false;
			}
			if (!this.IsFullVersion())
			{
				this.resultTable.Columns.Add("");
			}
			this.resultTable.Rows.Add(this.resultTable.NewRow());
			DataRow dataRow = this.resultTable.NewRow();
			dataRow[0] = "" + this.failedItems.Count.ToString() + "";
			dataRow[1] = "";
			this.resultTable.Rows.Add(dataRow);
			ImportHelper.ColumnMapper mapper = new ImportHelper.ColumnMapper(this.resultTable, null);
			mapper.Text = "";
			mapper.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private string ResolveOutputPath()
		{
			string text = "";
			this.defaultLayout = this.activeDocument.DOpJRZtLwgm(this.defaultTemplate, null, true, this.IsPrintable, ref text);
			// The third template is compared only with the second, so it reuses the second layout
			// rather than the default. Because text is passed by ref, the value returned comes
			// from the last call made.
			if (this.secondTemplate.ToLower() == this.defaultTemplate.ToLower())
			{
				this.secondLayout = this.defaultLayout;
			}
			else
			{
				this.secondLayout = this.activeDocument.DOpJRZtLwgm(this.secondTemplate, null, true, this.IsPrintable, ref text);
			}
			if (this.thirdTemplate.ToLower() == this.secondTemplate.ToLower())
			{
				this.thirdLayout = this.secondLayout;
			}
			else
			{
				this.thirdLayout = this.activeDocument.DOpJRZtLwgm(this.thirdTemplate, null, true, this.IsPrintable, ref text);
			}
			return text;
		}
    }
}
