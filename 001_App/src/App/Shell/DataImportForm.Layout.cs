using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Shell
{
    // The form's layout and the handlers its layout names, written from the fields and handlers the
    // other pieces use: a file list (drag-drop, Delete key), the export-mode radio buttons, two
    // after-save options, the preference lists in controlContainer, the run button, a progress bar
    // and a background worker.
    internal partial class DataImportForm : Form
    {
        private static string GetString(int id) { return StringTable.ResourceStrings.GetString(id); }

        private static ComboBox MakeList(params int[] ids)
        {
            ComboBox box = new ComboBox();
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (int id in ids)
            {
                box.Items.Add(GetString(id));
            }
            if (box.Items.Count > 0)
            {
                box.SelectedIndex = 0;
            }
            return box;
        }

        private void BuildMainLayout()
        {
            this.SuspendLayout();
            ToolStrip tools = new ToolStrip();
            ToolStripButton add = new ToolStripButton(GetString(36500), (Image)GetPrimaryResource(), this.AddFiles);
            ToolStripButton remove = new ToolStripButton(GetString(36510), (Image)GetSecondaryResource(), this.RemoveSelectedFiles);
            tools.Items.AddRange(new ToolStripItem[] { add, remove });

            ListBox files = new ListBox();
            files.SelectionMode = SelectionMode.MultiExtended;
            files.AllowDrop = true;
            files.Location = new Point(8, 32);
            files.Size = new Size(360, 300);
            files.DragEnter += this.OnFileDragDrop;
            files.DragDrop += this.OnFilesDropped;
            files.KeyDown += this.OnDeleteKeyPressed;
            this.sourceRows = files;

            RadioButton[] modes = new RadioButton[4];
            int[] modeIds = { 36020, 36030, 36040, 36050 };
            for (int i = 0; i < modes.Length; i++)
            {
                modes[i] = new RadioButton { Text = GetString(modeIds[i]), Location = new Point(380, 32 + i * 24), AutoSize = true };
                modes[i].CheckedChanged += this.HandleFormLoad;
            }
            this.delimiterBox = modes[0];
            this.fileText = modes[1];
            this.fileNameBox = modes[2];
            this.browseButton = modes[3];

            CheckBox save = new CheckBox { Text = GetString(36060), Checked = this.closeAfterExport, Location = new Point(380, 132), AutoSize = true };
            CheckBox close = new CheckBox { Text = GetString(36070), Checked = this.isDirty, Location = new Point(380, 156), AutoSize = true };
            this.saveOption = save;
            this.columnMapBox = close;

            GroupBox group = new GroupBox { Text = GetString(36010), Location = new Point(8, 340), Size = new Size(600, 200) };
            this.controlContainer = group;
            int[] lineStyles = { 11400, 36176, 36168, 36184 };
            int[] scales = { 35858, 35864, 35872, 35882, 35894, 35908 };
            this.paperSizeText = MakeList(lineStyles);
            this.importButton = MakeList(lineStyles);
            this.backButton = MakeList(36314, 36320);
            this.nextButton = MakeList(36364, 36372, 36386);
            this.encodingComboBox = MakeList(36078, 36090, 36100, 36112, 36122);
            this.formatText = MakeList(36240, 36248, 36254);
            this.dateFormatBox = MakeList(scales);
            this.orientationText = MakeList(scales);
            this.rebuildFlag = MakeList(scales);
            this.depthText = MakeList(scales);
            this.errorListBox = MakeList(scales);
            this.sheetComboBox = MakeList();
            this.cancelButton = MakeList();
            object[] lists = { paperSizeText, importButton, backButton, nextButton, encodingComboBox, formatText, dateFormatBox, orientationText, rebuildFlag, depthText, errorListBox, cancelButton };
            for (int i = 0; i < lists.Length; i++)
            {
                ComboBox box = (ComboBox)lists[i];
                Label label = new Label { Text = GetString(36200 + i), Location = new Point(8 + (i % 2) * 296, 20 + (i / 2) * 28), Size = new Size(120, 20) };
                box.Location = new Point(130 + (i % 2) * 296, 18 + (i / 2) * 28);
                box.Size = new Size(160, 21);
                group.Controls.Add(label);
                group.Controls.Add(box);
            }

            Button run = new Button { Text = GetString(5140), Location = new Point(380, 190), Size = new Size(120, 28) };
            run.Click += this.RunImport;
            this.statusLabel2 = run;
            Label status = new Label { Location = new Point(380, 224), AutoSize = true, Visible = false };
            this.statusLabel = status;
            ProgressBar bar = new ProgressBar { Location = new Point(8, 548), Size = new Size(600, 16), Visible = false };
            this.progressBar = bar;

            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            worker.DoWork += this.ProcessRows;
            worker.ProgressChanged += this.OnImportProgress;
            worker.RunWorkerCompleted += this.OnImportCompleted;
            this.backgroundWorker = worker;

            this.Controls.AddRange(new Control[] { tools, files, modes[0], modes[1], modes[2], modes[3], save, close, group, run, status, bar });
            this.ClientSize = new Size(620, 572);
            this.KeyPreview = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = GetString(36000);
            this.Shown += this.OnFormShown;
            this.FormClosing += this.OnFormClosing;
            ((RadioButton)this.delimiterBox).Checked = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AddFiles(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                SetDialogMultiselect(dialog, true);
                SetDialogTitle(dialog, GetString(36520));
                SetDialogFilter(dialog, GetString(36530));
                SetDialogInitialDirectory(dialog, GetLastSelectedPath());
                if (ShowCommonDialog(dialog) != DialogResult.OK)
                {
                    return;
                }
                this.AddFileNames((string[])GetSelectedFileNames(dialog));
                string first = (string)GetSelectedFileName(dialog);
                int cut = FindLastIndexOf(first, '\\');
                if (cut < 0)
                {
                    cut = FindLastIndexOf(first, '/');
                }
                if (cut >= 0)
                {
                    SetLastSelectedPath(RemoveFromIndex(first, cut));
                }
            }
        }

        private void OnFilesDropped(object sender, DragEventArgs e)
        {
            if (HasDragData(GetDragData(e), DataFormats.FileDrop, false))
            {
                this.AddFileNames((string[])GetDragDataByFormat(GetDragData(e), DataFormats.FileDrop));
            }
            SetControlCursor(this, GetDefaultCursor());
        }

        internal void AddFileNames(string[] names)
        {
            ListBox files = (ListBox)this.sourceRows;
            foreach (string name in names)
            {
                if (!files.Items.Contains(name))
                {
                    files.Items.Add(name);
                }
            }
        }

        private void RemoveSelectedFiles(object sender, EventArgs e)
        {
            ListBox files = (ListBox)this.sourceRows;
            for (int i = files.SelectedIndices.Count - 1; i >= 0; i--)
            {
                files.Items.RemoveAt(files.SelectedIndices[i]);
            }
        }
    }
}
