using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using View = SolidWorks.Interop.sldworks.View;

namespace DrawingLayers
{
	internal partial class LayerSettingsForm
	{
		/// <summary>
		/// The layout (InitializeComponent; its designer code is in no file), written from the fields and handlers the form uses:
		/// a tool strip (add file, remove, run, help menu), the drawing list (drag-drop, Delete key), the colour choice
		/// (random / from the colour grid, whose cells a double click sets), the rebuild / save / close boxes, the run
		/// and stop buttons, the progress bar, the status label and the background worker.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ToolStrip strip = new ToolStrip();
			this.MainToolStrip = strip;
			ToolStripButton add = new ToolStripButton(), remove = new ToolStripButton(), run = new ToolStripButton();
			ToolStripMenuItem help = new ToolStripMenuItem(), about = new ToolStripMenuItem();
			this.control02 = add; this.control04 = remove; this.control05 = run; this.control07 = help; this.control13 = about;
			object[] items = { add, remove, run, help };
			object[] texts = { this.text01, this.text02, this.text03, this.text04 };
			object[] images = { GetOpenImage(), GetDeleteImage(), GetRefreshImage(), GetHelpImage() };
			for (int i = 0; i < items.Length; i++)
			{
				SetToolStripText(items[i], texts[i]);
				SetToolTipText(items[i], texts[i]);
				SetToolStripImage(items[i], images[i]);
			}
			SetToolStripText(about, this.text05);
			AddToolStripClickHandler(add, new System.EventHandler(this.AddFileClick));
			AddToolStripClickHandler(remove, new System.EventHandler(this.RemoveSelectedDrawings));
			AddToolStripClickHandler(run, new System.EventHandler(this.ForwardToolClick));
			AddMouseEnterHandler(help, new System.EventHandler(this.ShowDropDownOnHover));
			AddToolStripClickHandler(about, new System.EventHandler(this.LockOwnerForm));
			help.DropDownItems.Add(about);
			AddToolStripItems(GetToolStripItems(strip), new ToolStripItem[] { add, remove, run, help });

			ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
			this.fileListBox = list;
			SetName(list, "fileListBox");
			SetAllowDrop(list, true);
			AddDragEnterHandler(list, new DragEventHandler(this.FileListDragEnter));
			AddDragDropHandler(list, new DragEventHandler(this.FileListDragDrop));
			AddKeyDownHandler(list, new KeyEventHandler(this.FileListKeyDown));

			FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 230, FlowDirection = FlowDirection.TopDown };
			this.control06 = new RadioButton { AutoSize = true, Checked = true };
			this.colorTableRadio = new RadioButton { AutoSize = true };
			SetControlText(this.control06, this.text06);
			SetControlText(this.colorTableRadio, this.text07);
			DataGridView grid = new DataGridView { Size = new Size(210, 150), RowHeadersVisible = false, AllowUserToAddRows = true };
			this.colorGrid = grid;
			SetName(grid, "colorGrid");
			grid.Columns.Add("color", (string)this.text08);
			grid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.ColorGridCellMouseDoubleClick);
			this.rebuildCheckBox = new CheckBox { AutoSize = true, Checked = true };
			this.saveCheckBox = new CheckBox { AutoSize = true, Checked = true };
			this.closeCheckBox = new CheckBox { AutoSize = true, Checked = true };
			SetControlText(this.rebuildCheckBox, this.text09);
			SetControlText(this.saveCheckBox, this.text10);
			SetControlText(this.closeCheckBox, this.text11);
			Button runButton = new Button { AutoSize = true }, stopButton = new Button { AutoSize = true, Enabled = false };
			this.control03 = runButton; this.control23 = stopButton; this.control18 = grid;
			SetName(runButton, "runButton");
			SetControlText(runButton, this.text12);
			AddClickHandler(runButton, new System.EventHandler(this.RunClick));
			SetControlText(stopButton, this.text13);
			AddClickHandler(stopButton, new System.EventHandler(this.StopClick));
			this.progressBar = new ProgressBar { Width = 210 };
			this.control10 = new Label { AutoSize = true };
			foreach (object control in new object[] { this.control06, this.colorTableRadio, grid, this.rebuildCheckBox, this.saveCheckBox, this.closeCheckBox, runButton, stopButton, this.progressBar, this.control10 })
			{
				options.Controls.Add((Control)control);
			}

			BackgroundWorker worker = new BackgroundWorker();
			this.layerWorker = worker;
			SetWorkerReportsProgress(worker, true);
			SetWorkerSupportsCancellation(worker, true);
			AddDoWorkHandler(worker, new DoWorkEventHandler(this.LayerWorkerDoWork));
			AddProgressChangedHandler(worker, new ProgressChangedEventHandler(this.WorkerProgressChanged));
			AddRunWorkerCompletedHandler(worker, new RunWorkerCompletedEventHandler(this.LayerWorkerCompleted));

			this.ClientSize = new Size(640, 420);
			this.Controls.Add(list);
			this.Controls.Add(options);
			this.Controls.Add(strip);
			SetName(this, "LayerSettingsForm");
			SetControlText(this, this.text14);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.FormClosing += new FormClosingEventHandler(this.LayerSettingsFormClosing);
		}

		/// <summary>The colour grid's rows from the settings file (a saved table, one colour "R,G,B" a row).</summary>
		private void LoadColorGrid()
		{
			try
			{
				if (FileExists(this.GetSettingsFilePath()))
				{
					DataTable table = new DataTable();
					table.ReadXml(this.GetSettingsFilePath());
					foreach (DataRow row in table.Rows)
					{
						AddGridRowValues(GetGridRows(this.colorGrid), new object[] { row[0] });
					}
				}
			}
			catch (System.Exception ex)
			{
				ReleaseComObject(ex);
			}
			SetLayerColors(null);
		}

		/// <summary>Puts back the option boxes' values saved when the form last closed.</summary>
		private void RestoreOptions()
		{
			CompareValues(this.GetToggleOptions(), GetSettingsKey());
		}

		private System.Windows.Forms.Control[] GetToggleOptions()
		{
			return new System.Windows.Forms.Control[] { (Control)this.control06, (Control)this.colorTableRadio, (Control)this.rebuildCheckBox, (Control)this.saveCheckBox, (Control)this.closeCheckBox };
		}

		private static object GetSettingsKey() { return GetStringResource(31078); }

		private static void AddGridRowValues(object rows, object[] values) { ((DataGridViewRowCollection)rows).Add(values); }

		/// <summary>The run button: behind the form's licence check (unlicensed, nothing runs), the batch starts.</summary>
		private void RunClick(object sender, System.EventArgs e)
		{
			if (CheckLicense())
			{
				StartLayerRun();
			}
		}

		/// <summary>The listed drawings go to the worker; the options are locked while it runs.</summary>
		private void StartLayerRun()
		{
			if (IsWorkerBusy(this.layerWorker) || GetItemCount(GetListItems(this.fileListBox)) == 0)
			{
				return;
			}
			List<string> files = new List<string>();
			foreach (object item in (ListBox.ObjectCollection)GetListItems(this.fileListBox))
			{
				files.Add((string)item);
			}
			SetLayerColors(null);
			this.EnableOptions(false);
			SetControlText(this.control10, "");
			RunWorkerAsync2(this.layerWorker, files);
		}

		private void StopClick(object sender, System.EventArgs e)
		{
			CancelWorker(this.layerWorker);
		}

		private void EnableOptions(bool enabled)
		{
			foreach (Control control in this.GetToggleControls())
			{
				SetControlEnabled(control, enabled);
			}
			SetControlEnabled(this.control03, enabled);
			SetControlEnabled(this.control23, !enabled);
		}

		/// <summary>Removes the selected drawings from the list (Delete key and the remove button).</summary>
		private void RemoveSelectedDrawings(object sender, System.EventArgs e)
		{
			ListBox list = (ListBox)this.fileListBox;
			for (int i = list.SelectedIndices.Count - 1; i >= 0; i--)
			{
				list.Items.RemoveAt(list.SelectedIndices[i]);
			}
		}

		/// <summary>Adds the dropped drawings (files with the drawing extension, once each) to the list.</summary>
		private void FileListDragDrop(object sender, DragEventArgs e)
		{
			SetCursor(this, Cursors.Default);
			string[] paths = GetDataObject(GetDragData(e), DataFormats.FileDrop) as string[];
			if (paths == null)
			{
				return;
			}
			foreach (string path in paths)
			{
				if (FileExists(path) && EndsWithText(ToLowerText(path), this.drawingExtension) && !ContainsListItem(GetListItems(this.fileListBox), path))
				{
					AddListItem(GetListItems(this.fileListBox), path);
				}
			}
		}

		/// <summary>
		/// The worker's run (in no file; written from the form's helpers): each drawing is opened, each view of each
		/// sheet gets one layer per shown component (CreateComponentLayers), the drawing is rebuilt and saved as the
		/// boxes say and closed; the result is the list of "name: message" lines of the drawings that failed.
		/// </summary>
		private void LayerWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			List<string> files = (List<string>)e.Argument;
			List<string> failed = new List<string>();
			ISldWorks app = BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
			bool rebuild = IsChecked(this.rebuildCheckBox), save = IsChecked(this.saveCheckBox), close = IsChecked(this.closeCheckBox);
			ReportWorkerProgress(this.layerWorker, 0, GetListCount(files));
			for (int i = 0; i < files.Count; i++)
			{
				if (IsCancellationPending(this.layerWorker))
				{
					SetCancel(e, true);
					break;
				}
				int errors = 0, warnings = 0;
				ModelDoc2 model = app == null ? null : app.OpenDoc6(files[i], (int)swDocumentTypes_e.swDocDRAWING, 1, "", ref errors, ref warnings);
				if (model == null || model.GetType() != (int)swDocumentTypes_e.swDocDRAWING)
				{
					failed.Add(Path.GetFileName(files[i]) + ": " + (string)this.text15);
				}
				else
				{
					DrawingDoc drawing = (DrawingDoc)model;
					List<string> createdLayers = new List<string>();
					string active = ((Sheet)drawing.GetCurrentSheet()).GetName();
					foreach (string sheetName in (string[])drawing.GetSheetNames())
					{
						drawing.ActivateSheet(sheetName);
						// The first view is the sheet itself; the model views follow it.
						for (View view = (View)((View)drawing.GetFirstView()).GetNextView(); view != null; view = (View)view.GetNextView())
						{
							if (view.RootDrawingComponent != null)
							{
								this.CreateComponentLayers(drawing, view.RootDrawingComponent, ref createdLayers);
							}
						}
					}
					drawing.ActivateSheet(active);
					if (rebuild)
					{
						RebuildModel(model);
					}
					if (save)
					{
						SaveModel(model);
					}
					if (close)
					{
						app.CloseDoc(model.GetTitle());
					}
				}
				ReportWorkerProgress(this.layerWorker, i + 1, null);
			}
			e.Result = failed;
		}

		private void LayerWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.EnableOptions(true);
			if (e.Error != null)
			{
				SetControlText(this.control10, GetExceptionMessage(e.Error));
			}
			else if (!e.Cancelled)
			{
				SetControlText(this.control10, string.Join("\r\n", (List<string>)e.Result));
			}
		}

		/// <summary>Saves the colour grid to the settings file and the option boxes under their key; a running batch is stopped.</summary>
		private void LayerSettingsFormClosing(object sender, FormClosingEventArgs e)
		{
			if (IsWorkerBusy(this.layerWorker))
			{
				CancelWorker(this.layerWorker);
			}
			try
			{
				DataTable table = new DataTable("colors");
				AddColumn(GetColumns(table), "color", typeof(string));
				foreach (DataGridViewRow row in ((DataGridView)this.colorGrid).Rows)
				{
					if (row.Cells[0].Value != null && GetStringLength(row.Cells[0].Value.ToString()) > 0)
					{
						DataRow item = (DataRow)NewDataRow(table);
						SetDataRowValue(item, 0, row.Cells[0].Value.ToString());
						AddDataRow(GetTableRows(table), item);
					}
				}
				table.WriteXml(this.GetSettingsFilePath(), XmlWriteMode.WriteSchema);
			}
			catch (System.Exception ex)
			{
				ReleaseComObject(ex);
			}
			AreEqualObjects(this.GetToggleOptions(), GetSettingsKey());
		}
	}
}
