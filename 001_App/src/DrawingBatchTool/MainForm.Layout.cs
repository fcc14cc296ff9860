// Layout of DrawingBatchTool.MainForm (no file held it), written from the fields' uses and the handlers: the file list
// with drag-drop and Delete, the run button, progress bar and status text, the sixteen saved option controls (index 10
// the layout text filled from DimensionLayoutForm), the items/layout links and the help menu; then the members its code
// calls that no file holds (the run and remove handlers, the two per-file tasks, the control gate, the record check).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using View = SolidWorks.Interop.sldworks.View;

namespace DrawingBatchTool
{
    internal partial class MainForm
    {
        private MenuStrip _menu;
        private Button _removeButton;
        private LinkLabel _itemsLink, _layoutLink;
        private DataGridView _resultGrid;

        private static string T(int id) { return (string)LookupString(id); }

        private void InitializeComponent()
        {
            components = new Container();
            _filePaths = new List<string>(); _failedFiles = new List<string>();
            _resultTable = new DataTable();
            _resultTable.Columns.Add(T(40230), typeof(string)); _resultTable.Columns.Add(T(40232), typeof(string));
            _menu = new MenuStrip();
            ToolStripMenuItem help = new ToolStripMenuItem(T(3592));
            help.MouseEnter += MenuItem_MouseEnter;
            ToolStripMenuItem topic = new ToolStripMenuItem(T(21296)) { Tag = "1" };
            topic.Click += HelpMenuItem_Click;
            help.DropDownItems.Add(topic);
            _menu.Items.Add(help);
            _fileListBox = new ListBox { Location = new Point(8, 30), Size = new Size(380, 160), AllowDrop = true, SelectionMode = SelectionMode.MultiExtended, HorizontalScrollbar = true };
            _fileListBox.DoubleClick += FileList_DoubleClick;
            _fileListBox.KeyDown += FileList_KeyDown;
            _fileListBox.DragEnter += FileList_DragEnter;
            _fileListBox.DragDrop += FileList_DragDrop;
            _fileListBox.DragLeave += delegate { Cursor = Cursors.Default; };
            _processButton = new Button { Text = T(292668), Location = new Point(396, 30), Size = new Size(110, 26) };
            _processButton.Click += ProcessButton_Click;
            _removeButton = new Button { Text = T(126146), Location = new Point(396, 60), Size = new Size(110, 26) };
            _removeButton.Click += RemoveButton_Click;
            _progressBar = new ProgressBar { Location = new Point(8, 196), Size = new Size(498, 16) };
            _statusLabel = new Label { Location = new Point(8, 216), Size = new Size(498, 18), Visible = false };
            _backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };
            _backgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
            Control[] options = new Control[16];
            for (int i = 0; i < 16; i++)
            {
                options[i] = i == 10 ? new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Size = new Size(240, 60) }
                    : new CheckBox { Text = T(292760 + 52 * i), AutoSize = true };
                options[i].Location = i == 10 ? new Point(8, 240 + 22 * 8) : new Point(8 + 250 * (i / 8), 240 + 22 * (i % 8));
            }
            _settingControl01 = options[0]; _settingControl02 = options[1]; _settingControl03 = options[2]; _settingControl04 = options[3];
            _settingControl05 = options[4]; _settingControl06 = options[5]; _settingControl07 = options[6]; _settingControl08 = options[7];
            _settingControl09 = options[8]; _settingControl10 = options[9]; _layoutTextBox = options[10]; _settingControl12 = options[11];
            _settingControl13 = options[12]; _settingControl14 = options[13]; _settingControl15 = options[14]; _settingControl16 = options[15];
            _itemsLink = new LinkLabel { Text = T(293200), Location = new Point(396, 96), AutoSize = true };
            _itemsLink.LinkClicked += ItemsLink_LinkClicked;
            _layoutLink = new LinkLabel { Text = T(200136), Location = new Point(260, 240 + 22 * 8), AutoSize = true };
            _layoutLink.LinkClicked += LayoutLink_LinkClicked;
            _resultGrid = new DataGridView { Location = new Point(8, 480), Size = new Size(498, 120), ReadOnly = true, AllowUserToAddRows = false, DataSource = _resultTable };
            Controls.AddRange(new Control[] { _fileListBox, _processButton, _removeButton, _progressBar, _statusLabel, _itemsLink, _layoutLink, _resultGrid });
            Controls.AddRange(options);
            Controls.Add(_menu);
            MainMenuStrip = _menu;
            ClientSize = new Size(516, 608);
            Text = T(25592);
            FormClosing += MainForm_FormClosing;
            Load += delegate { SettingsStore.SettingsManager.CountMatchingItems(SettingControls, LookupString(297108)); };
        }

        private void FileList_DragDrop(object sender, DragEventArgs e)
        {
            Cursor = Cursors.Default;
            foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop, false))
            {
                if (File.Exists(path) && !_fileListBox.Items.Contains(path))
                {
                    _fileListBox.Items.Add(path);
                }
            }
        }

        /// <summary>Runs the chosen task over every listed file (mode from the first option: checked = the layout task).</summary>
        private void ProcessButton_Click(object sender, EventArgs e)
        {
            if (_fileListBox.Items.Count == 0)
            {
                return;
            }
            SetControlsEnabled(false);
            _processingMode = ((CheckBox)_settingControl01).Checked ? 1 : 0;
            _filePaths.Clear(); _failedFiles.Clear(); _resultTable.Rows.Clear();
            foreach (object item in _fileListBox.Items)
            {
                _filePaths.Add(item.ToString());
            }
            ProcessFileList();
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            for (int i = _fileListBox.SelectedIndices.Count - 1; i >= 0; i--)
            {
                _fileListBox.Items.RemoveAt(_fileListBox.SelectedIndices[i]);
            }
        }

        private void SetControlsEnabled(bool enabled)
        {
            _processButton.Enabled = enabled; _removeButton.Enabled = enabled; _fileListBox.Enabled = enabled;
            _itemsLink.Enabled = enabled; _layoutLink.Enabled = enabled;
        }

        private static ModelDoc2 OpenModel(string path)
        {
            string ext = Path.GetExtension(path).ToLowerInvariant();
            int type = ext == ".sldprt" ? 1 : ext == ".sldasm" ? 2 : ext == ".slddrw" ? 3 : 0;
            int errors = 0, warnings = 0;
            return type == 0 ? null : AppHost.DocumentService.SwApp.OpenDoc6(path, type, 1, "", ref errors, ref warnings);
        }

        /// <summary>Standard task: writes the document's custom properties to the map file of its folder.</summary>
        private string RunStandardTask(string path)
        {
            ModelDoc2 model = OpenModel(path);
            if (model == null)
            {
                return T(58942) + T(57852);
            }
            ExportCustomProperties(model, model.Extension.get_CustomPropertyManager(""));
            AppHost.DocumentService.SwApp.CloseDoc(model.GetPathName());
            return T(57944);
        }

        /// <summary>Alternate task: adds one note per line of the layout text to the drawing's first view and saves it.</summary>
        private string RunAlternateTask(string path)
        {
            ModelDoc2 model = OpenModel(path);
            if (model == null || _layoutTextBox.Text.Trim().Length == 0)
            {
                return T(58942) + T(57852);
            }
            DrawingDoc drawing = model as DrawingDoc;
            View first = drawing == null ? null : (View)((View)drawing.GetFirstView()).GetNextView();
            if (first != null)
            {
                drawing.ActivateView(first.GetName2());
            }
            foreach (string line in _layoutTextBox.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
            {
                model.InsertNote(line);
            }
            bool saved = model.Save();
            AppHost.DocumentService.SwApp.CloseDoc(model.GetPathName());
            return saved ? T(57944) : T(58942) + T(57996);
        }

        /// <summary>A record is valid while the file it names exists.</summary>
        private static bool IsRecordValid(FileRecords.FileRecord record)
        {
            return record.FilePath.Length > 0 && File.Exists(record.FilePath);
        }
    }
}
