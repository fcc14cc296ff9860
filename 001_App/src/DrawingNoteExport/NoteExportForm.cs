/*
 * Batch-edits notes in SolidWorks drawings and reports what changed. It takes a list of drawing
 * files and a grid of find/replace pairs. A run reads the pairs and options from the controls into
 * fields and builds the shared resultTable. Each drawing then goes through ProcessDrawing, either
 * on the UI thread via ProcessAllDrawings or on the BackgroundWorker with a progress bar.
 * ProcessDrawing opens the drawing silently, rewrites matching note text and property-linked text
 * sheet by sheet, saves only if something changed, and appends rows to resultTable, which a
 * SheetWriter window then shows. On closing, the non-empty grid rows are written to a file under
 * the executable folder.
 */
using Hosting;
using Localization;
using Reporting;
using RXgV1bC6KsQItIw2IK5;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DrawingNoteExport
{
    using StringTable = Localization.StringTable;

    internal partial class NoteExportForm : Form
    {
        private IContainer components;
        private ListBox fileListBox;
        private Button runButton;
        private ProgressBar progressBar;
        private BackgroundWorker worker;
        private MenuStrip menuStrip;
        private ToolStripMenuItem selectFilesMenuItem;
        private ToolStripMenuItem clearMenuItem;
        private ToolStripMenuItem removeMenuItem;
        private ToolStripMenuItem settingsMenuItem;
        private Label infoLabel;
        private Label statusLabel;
        private DataGridView replaceGrid;
        private DataGridViewTextBoxColumn findColumn;
        private DataGridViewTextBoxColumn replaceColumn;
        private CheckBox includeSheetCheckBox;
        private CheckBox includeTemplateCheckBox;
        private RadioButton exactMatchRadioButton;
        private RadioButton partialMatchRadioButton;
        private ToolStripMenuItem selectFolderMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private string presetText;
        /// <summary>
        /// Report table shared by all drawings of one run: rebuilt on each click, filled by
        /// ProcessDrawing, and given trailing status rows by the worker's completion handler.
        /// </summary>
        private DataTable resultTable;
        /// <summary>
        /// Copy of the list box items taken at run time, so the worker loop iterates this list
        /// rather than the control.
        /// </summary>
        private List<string> drawingFiles;
        /// <summary>
        /// Find text to replacement text, refilled from the grid on every run.
        /// </summary>
        private Dictionary<string, string> replacements;
        /// <summary>
        /// The constructor defaults of these three flags are overwritten from the check boxes and
        /// radio button at the start of every run.
        /// </summary>
        private bool includeSheetNotes;
        private bool includeTemplateNotes;
        private bool matchWholeText;

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Control names, captions and fonts come from StringTable. The grid holds
        /// the find and replace columns. Partial matching and both note kinds are selected by
        /// default. The worker reports progress and supports cancellation.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources;
            resources = new ComponentResourceManager(typeof(NoteExportForm));
            fileListBox = new ListBox();
            runButton = new Button();
            progressBar = new ProgressBar();
            worker = new BackgroundWorker();
            menuStrip = new MenuStrip();
            selectFilesMenuItem = new ToolStripMenuItem();
            selectFolderMenuItem = new ToolStripMenuItem();
            clearMenuItem = new ToolStripMenuItem();
            removeMenuItem = new ToolStripMenuItem();
            settingsMenuItem = new ToolStripMenuItem();
            helpMenuItem = new ToolStripMenuItem();
            infoLabel = new Label();
            statusLabel = new Label();
            replaceGrid = new DataGridView();
            findColumn = new DataGridViewTextBoxColumn();
            replaceColumn = new DataGridViewTextBoxColumn();
            includeSheetCheckBox = new CheckBox();
            includeTemplateCheckBox = new CheckBox();
            exactMatchRadioButton = new RadioButton();
            partialMatchRadioButton = new RadioButton();
            menuStrip.SuspendLayout();
            ((ISupportInitialize)replaceGrid).BeginInit();
            SuspendLayout();
            fileListBox.AllowDrop = true;
            fileListBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            fileListBox.FormattingEnabled = true;
            fileListBox.ItemHeight = 12;
            fileListBox.Location = new Point(3, 28);
            fileListBox.Name = StringTable.GetString(4266);
            fileListBox.SelectionMode = SelectionMode.MultiSimple;
            fileListBox.Size = new Size(573, 220);
            fileListBox.TabIndex = 1;
            fileListBox.DragDrop += new DragEventHandler(fileListBox_DragDrop);
            fileListBox.DragEnter += new DragEventHandler(fileListBox_DragEnter);
            fileListBox.KeyDown += new KeyEventHandler(fileListBox_KeyDown);
            runButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            runButton.BackColor = Color.FromArgb(180, 240, 90);
            runButton.BackgroundImageLayout = ImageLayout.Center;
            runButton.FlatStyle = FlatStyle.Flat;
            runButton.Image = swtoolbar.Properties.Resources.kcXHtrxHIoP();
            runButton.ImageAlign = ContentAlignment.MiddleLeft;
            runButton.Location = new Point(470, 412);
            runButton.Name = StringTable.GetString(40698);
            runButton.Size = new Size(100, 26);
            runButton.TabIndex = 4;
            runButton.Text = StringTable.GetString(40724);
            runButton.UseVisualStyleBackColor = false;
            runButton.Click += new EventHandler(runButton_Click);
            progressBar.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            progressBar.Location = new Point(2, 253);
            progressBar.Name = StringTable.GetString(4294);
            progressBar.Size = new Size(574, 19);
            progressBar.TabIndex = 21;
            progressBar.Visible = false;
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            menuStrip.Font = new Font(StringTable.GetString(4322), 9f);
            menuStrip.GripMargin = new Padding(2, 4, 0, 4);
            menuStrip.Items.AddRange(new ToolStripItem[]
            {
                selectFilesMenuItem,
                clearMenuItem,
                removeMenuItem,
                settingsMenuItem,
                helpMenuItem
            });
            menuStrip.Location = new Point(0, 0);
            menuStrip.Name = StringTable.GetString(4334);
            menuStrip.Size = new Size(580, 25);
            menuStrip.TabIndex = 23;
            menuStrip.Text = StringTable.GetString(4334);
            selectFilesMenuItem.AutoToolTip = true;
            selectFilesMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                selectFolderMenuItem
            });
            selectFilesMenuItem.Image = swtoolbar.Properties.Resources.PJxHtsO43Th();
            selectFilesMenuItem.Name = StringTable.GetString(4358);
            selectFilesMenuItem.Size = new Size(84, 21);
            selectFilesMenuItem.Text = StringTable.GetString(4384);
            selectFilesMenuItem.ToolTipText = StringTable.GetString(4396);
            selectFilesMenuItem.Click += new EventHandler(selectFilesMenuItem_Click);
            selectFolderMenuItem.Image = swtoolbar.Properties.Resources.CeiHt2yaat5();
            selectFolderMenuItem.Name = StringTable.GetString(40736);
            selectFolderMenuItem.Size = new Size(167, 22);
            selectFolderMenuItem.Text = StringTable.GetString(40784);
            selectFolderMenuItem.Click += new EventHandler(selectFolderMenuItem_Click);
            clearMenuItem.AutoToolTip = true;
            clearMenuItem.Image = (Image)resources.GetObject(StringTable.GetString(22550));
            clearMenuItem.Name = StringTable.GetString(22588);
            clearMenuItem.Size = new Size(84, 21);
            clearMenuItem.Text = StringTable.GetString(22614);
            clearMenuItem.ToolTipText = StringTable.GetString(22626);
            clearMenuItem.Click += new EventHandler(clearMenuItem_Click);
            removeMenuItem.AutoToolTip = true;
            removeMenuItem.Image = (Image)resources.GetObject(StringTable.GetString(5014));
            removeMenuItem.Name = StringTable.GetString(5058);
            removeMenuItem.Size = new Size(72, 21);
            removeMenuItem.Text = StringTable.GetString(5090);
            removeMenuItem.ToolTipText = StringTable.GetString(5100);
            removeMenuItem.Click += new EventHandler(removeMenuItem_Click);
            settingsMenuItem.Image = swtoolbar.Properties.Resources.mGZHOgPyTsU();
            settingsMenuItem.Name = StringTable.GetString(5114);
            settingsMenuItem.Size = new Size(72, 21);
            settingsMenuItem.Text = StringTable.GetString(5146);
            settingsMenuItem.Click += new EventHandler(settingsMenuItem_Click);
            helpMenuItem.Image = swtoolbar.Properties.Resources.yuiHO4aptOv();
            helpMenuItem.Name = StringTable.GetString(5202);
            helpMenuItem.Size = new Size(84, 21);
            helpMenuItem.Text = StringTable.GetString(5248);
            helpMenuItem.Click += new EventHandler(helpMenuItem_Click);
            infoLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            infoLabel.AutoSize = true;
            infoLabel.Font = new Font(StringTable.GetString(490), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            infoLabel.Location = new Point(1, 257);
            infoLabel.Name = StringTable.GetString(2080);
            infoLabel.Size = new Size(545, 12);
            infoLabel.TabIndex = 25;
            infoLabel.Text = StringTable.GetString(40804);
            statusLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            statusLabel.AutoSize = true;
            statusLabel.ForeColor = Color.Blue;
            statusLabel.Location = new Point(500, 397);
            statusLabel.Name = StringTable.GetString(5260);
            statusLabel.Size = new Size(41, 12);
            statusLabel.TabIndex = 48;
            statusLabel.Text = StringTable.GetString(22686);
            statusLabel.Visible = false;
            replaceGrid.AllowUserToResizeRows = false;
            replaceGrid.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            replaceGrid.BackgroundColor = Color.FromArgb(240, 249, 255);
            replaceGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            replaceGrid.Columns.AddRange(new DataGridViewColumn[]
            {
                findColumn,
                replaceColumn
            });
            replaceGrid.Location = new Point(3, 278);
            replaceGrid.Name = StringTable.GetString(10160);
            replaceGrid.RowHeadersVisible = false;
            replaceGrid.RowTemplate.Height = 28;
            replaceGrid.Size = new Size(453, 165);
            replaceGrid.TabIndex = 49;
            findColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            findColumn.HeaderText = StringTable.GetString(6120);
            findColumn.Name = StringTable.GetString(40936);
            replaceColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            replaceColumn.HeaderText = StringTable.GetString(6154);
            replaceColumn.Name = StringTable.GetString(40992);
            includeSheetCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            includeSheetCheckBox.AutoSize = true;
            includeSheetCheckBox.Checked = true;
            includeSheetCheckBox.CheckState = CheckState.Checked;
            includeSheetCheckBox.Location = new Point(483, 284);
            includeSheetCheckBox.Name = StringTable.GetString(41048);
            includeSheetCheckBox.Size = new Size(84, 16);
            includeSheetCheckBox.TabIndex = 50;
            includeSheetCheckBox.Text = StringTable.GetString(41082);
            includeSheetCheckBox.UseVisualStyleBackColor = true;
            includeTemplateCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            includeTemplateCheckBox.AutoSize = true;
            includeTemplateCheckBox.Checked = true;
            includeTemplateCheckBox.CheckState = CheckState.Checked;
            includeTemplateCheckBox.Location = new Point(483, 315);
            includeTemplateCheckBox.Name = StringTable.GetString(41096);
            includeTemplateCheckBox.Size = new Size(84, 16);
            includeTemplateCheckBox.TabIndex = 51;
            includeTemplateCheckBox.Text = StringTable.GetString(41132);
            includeTemplateCheckBox.UseVisualStyleBackColor = true;
            exactMatchRadioButton.AutoSize = true;
            exactMatchRadioButton.Location = new Point(483, 346);
            exactMatchRadioButton.Name = StringTable.GetString(41146);
            exactMatchRadioButton.Size = new Size(71, 16);
            exactMatchRadioButton.TabIndex = 52;
            exactMatchRadioButton.Text = StringTable.GetString(41168);
            exactMatchRadioButton.UseVisualStyleBackColor = true;
            exactMatchRadioButton.CheckedChanged += new EventHandler(exactMatchRadioButton_CheckedChanged);
            partialMatchRadioButton.AutoSize = true;
            partialMatchRadioButton.Checked = true;
            partialMatchRadioButton.Location = new Point(483, 377);
            partialMatchRadioButton.Name = StringTable.GetString(41180);
            partialMatchRadioButton.Size = new Size(71, 16);
            partialMatchRadioButton.TabIndex = 53;
            partialMatchRadioButton.TabStop = true;
            partialMatchRadioButton.Text = StringTable.GetString(41202);
            partialMatchRadioButton.UseVisualStyleBackColor = true;
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 249, 255);
            ClientSize = new Size(580, 446);
            Controls.Add(partialMatchRadioButton);
            Controls.Add(exactMatchRadioButton);
            Controls.Add(includeTemplateCheckBox);
            Controls.Add(includeSheetCheckBox);
            Controls.Add(replaceGrid);
            Controls.Add(statusLabel);
            Controls.Add(runButton);
            Controls.Add(infoLabel);
            Controls.Add(menuStrip);
            Controls.Add(fileListBox);
            Controls.Add(progressBar);
            KeyPreview = true;
            Name = StringTable.GetString(41214);
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Tag = StringTable.GetString(7796);
            Text = StringTable.GetString(41248);
            Load += new EventHandler(NoteExportForm_Load);
            FormClosing += new FormClosingEventHandler(NoteExportForm_FormClosing);
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            ((ISupportInitialize)replaceGrid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// The list may be null, which leaves the list box empty.
        /// </summary>
        internal NoteExportForm(List<string> files)
        {
            presetText = StringTable.GetString(41276);
            replacements = new Dictionary<string, string>();
            includeSheetNotes = true;
            includeTemplateNotes = true;
            matchWholeText = true;
            // Must run before the loop below, because it creates fileListBox.
            InitializeComponent();
            if (files == null)
            {
                return;
            }
            foreach (string file in files)
            {
                fileListBox.Items.Add(file);
            }
        }

        /// <summary>
        /// Errors are passed to ShowError and do not cancel the close.
        /// </summary>
        private void NoteExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string settingsPath;
                // The settings file path is a StringTable entry appended to the executable folder.
                settingsPath = (string)GetAppContext() + StringTable.GetString(41310);
                QueryCommand query;
                query = new QueryCommand();
                DataTable table;
                table = (DataTable)query.fSpHGsrb1VE(replaceGrid);
                DataTableTools.TableUtilities link;
                link = new DataTableTools.TableUtilities();
                table = link.RemoveEmptyRows(table);
                // An empty grid writes nothing, so any file saved earlier stays as it was.
                if (table.Rows.Count > 0)
                {
                    TreeXmlExport.TreeExportHelper.SaveTable(settingsPath, table, false);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        private void fileListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete reuses the remove handler with null sender and arguments.
            if (e.KeyCode == Keys.Delete)
            {
                removeMenuItem_Click(null, null);
            }
        }

        /// <summary>
        /// Only file drops get an effect; anything else keeps the default effect, so the drop is
        /// refused.
        /// </summary>
        private void fileListBox_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
                this.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// The guards run in order; failing any one ends the click with no change to the run state.
        /// </summary>
        private void runButton_Click(object sender, EventArgs e)
        {
            if (GetSolidWorksApp() == null)
            {
                return;
            }
            if (!CheckAccess())
            {
                return;
            }
            if (!ConfirmAction(true))
            {
                return;
            }
            if (!CheckStatus())
            {
                MessageBox.Show(StringTable.GetString(41544));
                return;
            }
            // While a background run is active, the button shows the running caption set below, so
            // a second click cancels the worker instead of starting a new run; this branch is
            // skipped when IsAppReady is true.
            if (runButton.Text == StringTable.GetString(3808) && !IsAppReady())
            {
                runButton.Text = StringTable.GetString(40724);
                worker.CancelAsync();
                progressBar.SendToBack();
                progressBar.Visible = false;
                return;
            }
            if (worker.IsBusy)
            {
                return;
            }
            if (fileListBox.Items.Count == 0)
            {
                MessageBox.Show(StringTable.GetString(3824), StringTable.GetString(2718), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            includeTemplateNotes = includeTemplateCheckBox.Checked;
            includeSheetNotes = includeSheetCheckBox.Checked;
            // Exact matching only when its radio button is checked; otherwise matching is partial.
            matchWholeText = exactMatchRadioButton.Checked;
            replacements.Clear();
            // Rows with an empty find cell are skipped, and a null replace cell counts as "".
            // Example: rows ("A","B"), ("A","C"), ("X","X") leave only A→B.
            foreach (DataGridViewRow row in replaceGrid.Rows)
            {
                if (row == null)
                {
                    continue;
                }
                if (row.Cells[0].Value == null)
                {
                    continue;
                }
                if (row.Cells[0].Value.ToString().Length == 0)
                {
                    continue;
                }
                string key;
                key = row.Cells[0].Value.ToString();
                string value;
                if (row.Cells[1].Value != null)
                {
                    value = row.Cells[1].Value.ToString();
                }
                else
                {
                    value = "";
                }
                // The first row for a given find text wins; later duplicates are ignored, and a
                // pair whose replacement equals its find text is skipped since it would change
                // nothing. The dictionary is cleared before the grid is read, so only the current
                // pairs take effect on each click.
                if (!replacements.ContainsKey(key) && key != value)
                {
                    replacements.Add(key, value);
                }
            }
            // Two fixed columns hold the file name and sheet name, plus one column per find key
            // after two StringTable substrings are removed from it. Keys that strip to the same
            // name share a column, and keys that strip to empty get none.
            resultTable = new DataTable();
            resultTable.Columns.Add(StringTable.GetString(3968), typeof(string));
            resultTable.Columns.Add(StringTable.GetString(24138), typeof(string));
            foreach (string key in replacements.Keys)
            {
                string columnName;
                columnName = key.Replace(StringTable.GetString(18020), "").Replace(StringTable.GetString(9676), "");
                if (columnName.Length == 0)
                {
                    continue;
                }
                if (!resultTable.Columns.Contains(columnName))
                {
                    resultTable.Columns.Add(columnName, typeof(string));
                }
            }
            drawingFiles = new List<string>();
            foreach (object item in fileListBox.Items)
            {
                drawingFiles.Add(item.ToString());
            }
            // Small batches, or any batch when IsAppReady is true, run on the UI thread. Example:
            // three files with IsAppReady false take the worker path with Maximum 3.
            if (IsAppReady() || drawingFiles.Count <= 2)
            {
                ProcessAllDrawings();
                return;
            }
            runButton.Text = StringTable.GetString(3808);
            progressBar.Visible = true;
            progressBar.BringToFront();
            progressBar.Minimum = 0;
            progressBar.Maximum = drawingFiles.Count;
            progressBar.Value = 0;
            progressBar.Step = 1;
            worker.RunWorkerAsync(null);
        }

        /// <summary>
        /// Runs on the worker thread. Cancellation is checked only after a drawing is finished, so
        /// the current file always completes first. The total travels as UserState so the bar's
        /// range can be reset.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker;
            backgroundWorker = sender as BackgroundWorker;
            int done;
            done = 0;
            int total;
            total = drawingFiles.Count;
            backgroundWorker.ReportProgress(done, total);
            foreach (string file in drawingFiles)
            {
                ProcessDrawing(file);
                done++;
                if (backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    backgroundWorker.ReportProgress(done, total);
                    break;
                }
                backgroundWorker.ReportProgress(done, total);
            }
            // Checked once after the loop, not per file.
            if (GetSolidWorksApp() == null)
            {
                MessageBox.Show(StringTable.GetString(3978), StringTable.GetString(4066));
            }
            backgroundWorker.ReportProgress(done, total);
            e.Result = null;
        }

        /// <summary>
        /// ProgressPercentage carries the count of finished files, not a percentage. Example: done
        /// 2 with UserState 5 gives Maximum 5 and Value 2.
        /// </summary>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState == null)
            {
                progressBar.Value = e.ProgressPercentage;
                return;
            }
            progressBar.Minimum = 0;
            progressBar.Maximum = Convert.ToInt32(e.UserState);
            progressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Only the worker path ends here; the synchronous path shows its own report in
        /// ProcessAllDrawings.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A blank separator row, then a cancel row and/or an error row, followed by resetting
            // the button and bar.
            resultTable.Rows.Add(resultTable.NewRow());
            if (e.Cancelled)
            {
                DataRow cancelRow;
                cancelRow = resultTable.NewRow();
                cancelRow[0] = StringTable.GetString(24394);
                resultTable.Rows.Add(cancelRow);
            }
            if (e.Error != null)
            {
                resultTable.Rows.Add(resultTable.NewRow());
                DataRow errorRow;
                errorRow = resultTable.NewRow();
                errorRow[0] = StringTable.GetString(4140) + e.Error.Message;
                resultTable.Rows.Add(errorRow);
            }
            runButton.Text = StringTable.GetString(40724);
            worker.CancelAsync();
            progressBar.SendToBack();
            progressBar.Visible = false;
            SheetWriter report;
            report = new SheetWriter(resultTable, null);
            report.Text = StringTable.GetString(41570);
            report.Show();
        }

        /// <summary>
        /// Returns true in every path; a failure is recorded as a row in resultTable instead.
        /// </summary>
        private bool ProcessDrawing(string path)
        {
            new CLpLJwl8MjCjAOMVm80.h8dgMJlrBXjmJ3fafdE();
            try
            {
                int errors = 0;
                int warnings = 0;
                SolidWorks.Interop.sldworks.ModelDoc2 model;
                // Opens the drawing silently. A failed open surfaces as an exception from the
                // following calls and is caught below.
                model = ((SolidWorks.Interop.sldworks.ISldWorks)GetSolidWorksApp()).OpenDoc6(path, (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocDRAWING, (int)SolidWorks.Interop.swconst.swOpenDocOptions_e.swOpenDocOptions_Silent, string.Empty, ref errors, ref warnings);
                model.ShowNamedView2(StringTable.GetString(24478), 0);
                SolidWorks.Interop.sldworks.DrawingDoc drawing;
                drawing = (SolidWorks.Interop.sldworks.DrawingDoc)model;
                string[] sheetNames;
                sheetNames = (string[])drawing.GetSheetNames();
                bool modified;
                modified = false;
                // Each sheet is activated before it is read and gets one report row.
                for (int i = 0; i < sheetNames.Length; i++)
                {
                    string sheetName;
                    sheetName = sheetNames[i];
                    drawing.ActivateSheet(sheetName);
                    SolidWorks.Interop.sldworks.Sheet sheet;
                    sheet = (SolidWorks.Interop.sldworks.Sheet)drawing.GetCurrentSheet();
                    DataRow row;
                    row = resultTable.NewRow();
                    if (i == 0)
                    {
                        // Only the first sheet's row names the file, taking the text after the
                        // last backslash: "C:\x\a.SLDDRW" gives "a.SLDDRW".
                        row[0] = path.Substring(path.LastIndexOf('\\') + 1);
                    }
                    row[1] = sheet.GetName();
                    resultTable.Rows.Add(row);
                    if (includeTemplateNotes)
                    {
                        // Template editing is entered per sheet and left by EditSheet at the end
                        // of the same iteration.
                        drawing.EditTemplate();
                    }
                    SolidWorks.Interop.sldworks.View view;
                    // Only notes reached from the view returned by GetFirstView are walked,
                    // following GetNext until it returns null.
                    view = (SolidWorks.Interop.sldworks.View)drawing.GetFirstView();
                    SolidWorks.Interop.sldworks.Note note;
                    for (note = (SolidWorks.Interop.sldworks.Note)view.GetFirstNote(); note != null; note = (SolidWorks.Interop.sldworks.Note)note.GetNext())
                    {
                        string text, linkedText;
                        text = note.GetText();
                        linkedText = note.PropertyLinkedText;
                        SolidWorks.Interop.sldworks.Annotation annotation;
                        annotation = (SolidWorks.Interop.sldworks.Annotation)note.GetAnnotation();
                        bool isTemplateNote;
                        // The annotation owner type decides whether a note counts as a template
                        // note and is filtered by the matching flag.
                        isTemplateNote = (annotation.OwnerType == 2);
                        if (isTemplateNote && !includeTemplateNotes)
                        {
                            continue;
                        }
                        if (!isTemplateNote && !includeSheetNotes)
                        {
                            continue;
                        }
                        foreach (string key in replacements.Keys)
                        {
                            string replacement;
                            replacement = replacements[key];
                            bool changed;
                            changed = false;
                            // Exact mode compares the whole note text and the linked text
                            // separately. If both match, changed reflects only the linked-text
                            // result. The text is not updated, so later keys still compare against
                            // the original.
                            if (matchWholeText)
                            {
                                if (text == key)
                                {
                                    changed = note.SetText(replacement);
                                }
                                if (linkedText == key)
                                {
                                    note.PropertyLinkedText = replacement;
                                    changed = (note.PropertyLinkedText == replacement);
                                }
                            }
                            else
                            {
                                // Each key is tested against the text as left by the earlier keys,
                                // so replacements from several keys in one note accumulate.
                                if (text.IndexOf(key) != -1)
                                {
                                    string newText;
                                    // Example of the accumulation: "AB-01" with "AB"→"CD" then
                                    // "01"→"02" becomes "CD-01", then "CD-02".
                                    newText = text.Replace(key, replacement);
                                    changed = note.SetText(newText);
                                    text = changed ? newText : text;
                                }
                                if (linkedText.IndexOf(key) != -1)
                                {
                                    string newLinkedText;
                                    newLinkedText = linkedText.Replace(key, replacement);
                                    note.PropertyLinkedText = newLinkedText;
                                    // Success is judged by reading the property back, and the
                                    // read-back value becomes the base for the next key.
                                    changed = (note.PropertyLinkedText == newLinkedText);
                                    linkedText = note.PropertyLinkedText;
                                }
                            }
                            // Each successful key marks the drawing for saving and puts a
                            // StringTable marker in that key's column of the current sheet's row.
                            if (!changed)
                            {
                                continue;
                            }
                            modified = true;
                            string columnName;
                            columnName = key.Replace(StringTable.GetString(18020), "").Replace(StringTable.GetString(9676), "");
                            row[columnName] = StringTable.GetString(25730);
                        }
                    }
                    if (includeTemplateNotes)
                    {
                        drawing.EditSheet();
                    }
                }
                // Unchanged drawings are closed without saving; every opened drawing is closed by
                // its path.
                if (modified)
                {
                    model.Save();
                }
                ((SolidWorks.Interop.sldworks.ISldWorks)GetSolidWorksApp()).CloseDoc(model.GetPathName());
            }
            catch (Exception ex)
            {
                // The row holds the full path rather than the file name, and the run continues
                // with the next file.
                DataRow errorRow;
                errorRow = resultTable.NewRow();
                errorRow[0] = path;
                errorRow[1] = StringTable.GetString(3656) + ex.Message;
                resultTable.Rows.Add(errorRow);
            }
            return true;
        }

        /// <summary>
        /// Runs on the UI thread with no cancellation. Refresh repaints the status label between
        /// drawings, since the message loop is blocked until the loop ends.
        /// </summary>
        private void ProcessAllDrawings()
        {
            int done;
            done = 0;
            int total;
            total = drawingFiles.Count;
            // The status text is built from StringTable pieces around the total, and later also
            // the done count.
            statusLabel.Text = StringTable.GetString(4206) + total + StringTable.GetString(4212);
            statusLabel.Visible = true;
            foreach (string file in drawingFiles)
            {
                ProcessDrawing(file);
                done++;
                statusLabel.Text = StringTable.GetString(4206) + total + StringTable.GetString(4212) + done + StringTable.GetString(4218);
                statusLabel.Refresh();
                Refresh();
            }
            statusLabel.Visible = false;
            SheetWriter report;
            report = new SheetWriter(resultTable, null);
            report.Text = StringTable.GetString(41606);
            report.Show();
        }

        private void exactMatchRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Shows a message each time exact matching becomes selected, but not when it is
            // deselected.
            if (exactMatchRadioButton.Checked)
            {
                MessageBox.Show(StringTable.GetString(41642));
            }
        }

        private void helpMenuItem_Click(object sender, EventArgs e)
        {
            // Passes 47 to ShowErrorCode, which hands it to HostExtensions.OpenForm.
            ShowErrorCode(47);
        }

        /// <summary>
        /// Returns the host application object that ProcessDrawing casts to ISldWorks; a null
        /// result stops a run before it starts.
        /// </summary>
        internal static object GetSolidWorksApp()
        {
            return HostExtensions.GetApplication();
        }

        /// <summary>
        /// Returns the settings' IsDebugMode result. When true, every batch runs synchronously and
        /// the cancel branch in runButton_Click is skipped.
        /// </summary>
        internal static bool IsAppReady()
        {
            return AppSettings.kq4eEI93m07p0XkyIdY.IsDebugMode();
        }

        internal static bool CheckAccess()
        {
            return e7cDeM0jx2VBXgliw9b.BDgPTv0euAjG9BQwhb3.GdGHJSIx74A();
        }

        internal static bool ConfirmAction(bool value)
        {
            return HostExtensions.QX7HXqoIWA8(value);
        }

        internal static bool CheckStatus()
        {
            return vbf8rQ96JirJlJJDlmm.yqCcdI9ImIjS7WMXa9O.OONYpnOZwC();
        }

        /// <summary>
        /// The executable folder, used as the base of the settings file path on closing.
        /// </summary>
        internal static object GetAppContext()
        {
            return AppSettings.kq4eEI93m07p0XkyIdY.GetExecutableFolder();
        }

        /// <summary>
        /// Hands the message to CurveFileHelper.ReportSilently.
        /// </summary>
        internal static void ShowError(string message)
        {
            DrawingTables.CurveFileHelper.ReportSilently(message);
        }

        internal static void ShowErrorCode(int code)
        {
            HostExtensions.OpenForm(code);
        }
    }
}
