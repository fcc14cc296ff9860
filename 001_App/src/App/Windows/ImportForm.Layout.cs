using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Windows
{
    // The batch-print form's layout (DNKXETsix9, called first by the constructor), written from the fields and handlers
    // the other pieces use: a tool strip (add, remove, printer dialog, help), the drawing list (drag-drop, Delete key),
    // three tabs (printer and print options; paper formats with the per-format override grid; header and footer texts
    // with their font), the run button, a progress label, a progress bar and the background worker.
    internal partial class ImportForm : Form
    {
        private static CheckBox Check(Control parent, string name, int x, int y)
        {
            CheckBox box = new CheckBox { Name = name, Text = name, Location = new Point(x, y), AutoSize = true };
            parent.Controls.Add(box);
            return box;
        }

        private static T Add<T>(Control parent, T control, string name, int x, int y, int width) where T : Control
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Width = width;
            parent.Controls.Add(control);
            return control;
        }

        private void DNKXETsix9()
        {
            components = new Container();
            SuspendLayout();

            ToolStrip tools = new ToolStrip { Name = "tools" };
            ToolStripButton add = new ToolStripButton("add", (Image)GetToolbarResourceOne(), OnBrowseClicked) { Name = "add" };
            ToolStripButton remove = new ToolStripButton("remove", (Image)GetToolbarResourceTwo(), RemoveSelectedFiles) { Name = "remove" };
            ToolStripButton help = new ToolStripButton("help", (Image)GetToolbarResourceThree(), OnCloseClicked) { Name = "help" };
            ToolStripDropDownButton more = new ToolStripDropDownButton("more") { Name = "more" };
            more.DropDownItems.Add(new ToolStripMenuItem("add", null, OnBrowseClicked));
            more.MouseEnter += OnMenuItemClicked;
            tools.Items.AddRange(new ToolStripItem[] { add, remove, more, help });

            Queue = Add(this, new ListBox { SelectionMode = SelectionMode.MultiExtended, AllowDrop = true, Height = 380 }, "Queue", 8, 32, 360);
            Queue.DragEnter += OnFileDragDrop;
            Queue.DragDrop += OnFilesDropped;
            Queue.KeyDown += OnKeyDown;

            TabControl tabs = Add(this, new TabControl { Height = 380 }, "tabs", 376, 32, 400);
            TabPage printer = new TabPage("printer") { Name = "printerPage" };
            TabPage paper = new TabPage("paper") { Name = "paperPage" };
            TabPage header = new TabPage("header") { Name = "headerPage" };
            tabs.TabPages.AddRange(new TabPage[] { printer, paper, header });

            // Printer: printer and paper source, copies, scale, colour mode, options.
            SourceQueue = Add(printer, new ComboBox(), "SourceQueue", 8, 8, 260);
            SourceQueue.SelectedIndexChanged += LoadPrinterList;
            printerNameText = Add(printer, new Button { Text = "..." }, "printerNameText", 276, 7, 32);
            printerNameText.Click += OnPrintClicked;
            PaperSourceCombo = Add(printer, new ComboBox(), "paperSource", 8, 36, 260);
            RawRows = Add(printer, new NumericUpDown { Minimum = 1, Maximum = 999, Value = 1 }, "RawRows", 8, 64, 60);
            NameSource = Add(printer, new TextBox(), "NameSource", 76, 64, 60);
            ElapsedSource = Add(printer, new NumericUpDown { Minimum = 0, Maximum = 999 }, "ElapsedSource", 144, 64, 60);
            ExitFlag = Add(printer, new RadioButton { Text = "ExitFlag", AutoSize = true }, "ExitFlag", 8, 92, 90);
            PauseFlag = Add(printer, new RadioButton { Text = "PauseFlag", AutoSize = true }, "PauseFlag", 100, 92, 90);
            LoadFlag = Add(printer, new RadioButton { Text = "LoadFlag", AutoSize = true }, "LoadFlag", 192, 92, 90);
            ExitFlag.Checked = true;
            SkipFlag = Check(printer, "SkipFlag", 8, 120);
            CancelFlag = Check(printer, "CancelFlag", 8, 144);
            CancelFlag.Click += OnConfirmClick;
            lastMessage = Check(printer, "lastMessage", 8, 168);
            lastMessage.Click += OnValidateInput;
            SizeSource = Check(printer, "SizeSource", 8, 192);
            SizeSource.Click += OnCloseClick;
            StartFlag = Check(printer, "StartFlag", 8, 216);
            StartFlag.Click += OnBrowseFolderClick;
            folderPathBox = Add(printer, new Label { Visible = false }, "folderPathBox", 24, 240, 360);
            reportHeader = Check(printer, "reportHeader", 8, 264);
            PathSource = Add(printer, new TextBox(), "PathSource", 8, 288, 260);

            // Paper: the formats to print and the per-format overrides (format, paper, printer, paper source).
            RetryFlag = Check(paper, "RetryFlag", 8, 8);
            DoneFlag = Check(paper, "DoneFlag", 8, 32);
            ValidFlag = Check(paper, "ValidFlag", 8, 56);
            SaveFlag = Check(paper, "SaveFlag", 150, 8);
            ResetFlag = Check(paper, "ResetFlag", 150, 32);
            ReadyFlag = Check(paper, "ReadyFlag", 150, 56);
            EnabledFlag = Check(paper, "EnabledFlag", 8, 84);
            dataGridSource = Add(paper, new DataGridView { Height = 230, AllowUserToAddRows = true }, "dataGridSource", 8, 110, 380);
            foreach (string column in new[] { "format", "paper", "printer", "source" })
            {
                dataGridSource.Columns.Add(column, column);
            }
            dataGridSource.CellContentClick += OnCellContentClick;

            // Header and footer: left, centre and right texts with their tokens, and the font.
            ModeFlag = Check(header, "ModeFlag", 8, 8);
            TitleSource = Add(header, new TextBox(), "TitleSource", 8, 36, 120);
            CurrentItemSource = Add(header, new TextBox(), "CurrentItemSource", 136, 36, 120);
            FileSource = Add(header, new TextBox(), "FileSource", 264, 36, 120);
            ColumnSource = Add(header, new TextBox(), "ColumnSource", 8, 64, 120);
            RowSource = Add(header, new TextBox(), "RowSource", 136, 64, 120);
            ItemSource = Add(header, new TextBox(), "ItemSource", 264, 64, 120);
            ValueSource = Add(header, new TextBox { ReadOnly = true }, "ValueSource", 8, 92, 300);
            LinkLabel font = Add(header, new LinkLabel { Text = "font", AutoSize = true }, "fontLink", 316, 95, 60);
            font.LinkClicked += OnFontLinkClicked;

            StatusLabel = Add(this, new Button { Text = (string)GetResourceString(71146), Height = 28 }, "StatusLabel", 676, 420, 100);
            StatusLabel.Click += OnExitClicked;
            fileNameBox = Add(this, new Label { Visible = false }, "fileNameBox", 8, 424, 360);
            DrawingProgressBar = Add(this, new ProgressBar { Visible = false }, "DrawingProgressBar", 376, 424, 290);

            ErrorSink = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            ErrorSink.DoWork += ProcessRows;
            ErrorSink.ProgressChanged += HandleProgressChanged;
            ErrorSink.RunWorkerCompleted += OnWorkerCompleted;

            Controls.Add(tools);
            Name = "ImportForm";
            ClientSize = new Size(784, 456);
            KeyPreview = true;
            SetFormIcon(this, GetToolbarResource());
            StartPosition = FormStartPosition.CenterScreen;
            Load += OnLoadClicked;
            FormClosing += OnFormClosing;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
