// Layout of ApiBridge.MainForm (no file held it), written from the fields' uses and the handlers: the file list with
// drag-drop, the export menu with its three modes, the label/filter menus, the option boxes, the worker and the result table.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ModelItems;

namespace ApiBridge
{
    internal partial class MainForm
    {
        private Panel EdqMSVE1a4;
        private MenuStrip menu;
        private LinkLabel selectFilesLink, helpLink, outputLink;
        private Button optionsButton;

        private static string T(int id) { return StringResources.StringTable.GetString(id); }

        private void InitializeFormComponents()
        {
            components = new Container();
            viewProvider = new DrawingViewProvider();
            drawingTemplate = "drawing.drwdot";
            Holder084 = new System.Data.DataTable();
            Holder084.Columns.Add(T(40230), typeof(string)); Holder084.Columns.Add(T(40232), typeof(string));
            Names001 = new List<string>(); Entries001 = new List<ModelItem>();
            Counter001 = 1; Flag002 = true;
            menu = new MenuStrip();
            Holder176 = new ToolStripMenuItem(T(40240)); Holder176.Click += HandleSelectAllClick;
            Holder177 = new ToolStripMenuItem(T(40242)) { Checked = true }; Holder177.Click += HandleStepOneClick;
            Holder178 = new ToolStripMenuItem(T(40244)); Holder178.Click += HandleStepTwoClick;
            Holder179 = new ToolStripMenuItem(T(40246)); Holder179.Click += HandleStepThreeClick;
            ToolStripMenuItem flipX = new ToolStripMenuItem(T(40248)); flipX.Click += HandleMenuCheckToggle;
            ToolStripMenuItem flipY = new ToolStripMenuItem(T(40250)); flipY.Click += HandleMenuCheckApply;
            Holder176.DropDownItems.AddRange(new ToolStripItem[] { Holder177, Holder178, Holder179, new ToolStripSeparator(), flipX, flipY });
            Holder181 = new ToolStripMenuItem(T(40252)) { Enabled = false }; Holder181.Click += HandleSelectionClick;
            foreach (string view in new[] { "*Front", "*Top", "*Right", "*Back", "*Bottom", "*Left", "*Isometric", "FlatPattern" })
            {
                ToolStripMenuItem item = new ToolStripMenuItem(view) { Tag = view }; item.Click += HandleFilterItemClick; Holder181.DropDownItems.Add(item);
            }
            ToolStripMenuItem labels = new ToolStripMenuItem(T(40254)); labels.Click += HandleMenuItemClick;
            showLabelsItem = new ToolStripMenuItem(T(40256)) { Checked = true }; showLabelsItem.Click += HandleShowClick;
            hideLabelsItem = new ToolStripMenuItem(T(40258)); hideLabelsItem.Click += HandleHideClick;
            labels.DropDownItems.AddRange(new ToolStripItem[] { showLabelsItem, hideLabelsItem });
            menu.Items.AddRange(new ToolStripItem[] { Holder176, Holder181, labels });

            Holder163 = new ListBox { Location = new Point(12, 32), Size = new Size(460, 160), AllowDrop = true, SelectionMode = SelectionMode.MultiExtended, HorizontalScrollbar = true };
            Holder163.DragEnter += HandleFileDrop; Holder163.DragDrop += HandleFileDropped; Holder163.KeyDown += HandleDeleteKeyDown;
            EdqMSVE1a4 = new Panel { Location = new Point(480, 32), Size = new Size(200, 160), BorderStyle = BorderStyle.FixedSingle };
            string[] tags = { "Geometry", "HiddenEdges", "BendLines", "Sketches", "FormingTools", "Library" };
            for (int i = 0; i < tags.Length; i++) EdqMSVE1a4.Controls.Add(new CheckBox { Text = T(40260 + 2 * i), Tag = tags[i], Location = new Point(6, 6 + 24 * i), AutoSize = true, Checked = i < 3 });
            Holder170 = new CheckBox { Text = T(40280), Location = new Point(12, 200), AutoSize = true };
            Holder171 = new CheckBox { Text = T(40282), Location = new Point(12, 224), AutoSize = true };
            Holder172 = new CheckBox { Text = T(40284), Location = new Point(12, 248), AutoSize = true };
            Holder173 = new CheckBox { Text = T(40286), Location = new Point(250, 200), AutoSize = true };
            Holder200 = new CheckBox { Text = T(40288), Location = new Point(250, 224), AutoSize = true };
            Holder201 = new CheckBox { Text = T(40290), Location = new Point(250, 248), AutoSize = true };
            Holder199 = new TextBox { Visible = false };
            outputLink = new LinkLabel { Text = T(40292), Location = new Point(12, 276), AutoSize = true }; outputLink.LinkClicked += HandleLinkClicked;
            Holder250 = new TextBox { Location = new Point(120, 274), Size = new Size(352, 20) };
            selectFilesLink = new LinkLabel { Text = T(40294), Location = new Point(12, 304), AutoSize = true }; selectFilesLink.LinkClicked += OnSelectFilesLinkClicked;
            FileListBox = new TextBox { Location = new Point(120, 302), Size = new Size(352, 40), Multiline = true, ReadOnly = true };
            ConfirmControl = new CheckBox { Text = T(40296), Location = new Point(480, 200), AutoSize = true };
            layoutSummaryBox = new TextBox { Location = new Point(480, 224), Size = new Size(200, 60), Multiline = true, ReadOnly = true }; layoutSummaryBox.MouseClick += OnPreviewMouseClick;
            helpLink = new LinkLabel { Text = T(40298), Location = new Point(480, 304), AutoSize = true }; helpLink.LinkClicked += OnHelpLinkClicked;
            optionsButton = new Button { Text = T(40300), Location = new Point(480, 320), Size = new Size(96, 26) }; optionsButton.Click += OnOptionsClicked;
            Holder167 = new Button { Text = T(40302), Location = new Point(584, 320), Size = new Size(96, 26) }; Holder167.Click += HandleExportClick;
            exportProgressBar = new ProgressBar { Location = new Point(12, 352), Size = new Size(668, 16) };
            statusLabel = new Label { Location = new Point(12, 372), Size = new Size(668, 16), Visible = false };
            resultGrid = new DataGridView { Location = new Point(12, 392), Size = new Size(668, 150), ReadOnly = true, AllowUserToAddRows = false, DataSource = Holder084 };
            Holder164 = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            Holder164.DoWork += OnExportDoWork; Holder164.ProgressChanged += OnExportProgressChanged;
            Controls.AddRange(new Control[] { Holder163, EdqMSVE1a4, Holder170, Holder171, Holder172, Holder173, Holder200, Holder201, outputLink, Holder250,
                selectFilesLink, FileListBox, ConfirmControl, layoutSummaryBox, helpLink, optionsButton, Holder167, exportProgressBar, statusLabel, resultGrid, menu });
            MainMenuStrip = menu;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(692, 554);
            Text = T(40304);
            Shown += OnFormShown;
            FormClosing += SaveCheckedItemsOnClose;
        }
    }

    /// <summary>Picks the label entries placed beside the flat-pattern view: a text and its offsets (fractions of the view).</summary>
    internal class SelectionDialog : Form
    {
        internal readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill };
        internal readonly Panel OptionsControl = new Panel { Dock = DockStyle.Top, Height = 24 };
        internal SelectionDialog(int mode)
        {
            Grid.Columns.Add("Caption", "Text"); Grid.Columns.Add("X", "X"); Grid.Columns.Add("Y", "Y");
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { Grid, OptionsControl, ok }); AcceptButton = ok;
        }
        internal List<ModelItem> GetSelectedItems()
        {
            List<ModelItem> items = new List<ModelItem>();
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (row.IsNewRow || row.Cells[0].Value == null) continue;
                double.TryParse(Convert.ToString(row.Cells[1].Value), out double x); double.TryParse(Convert.ToString(row.Cells[2].Value), out double y);
                string text = row.Cells[0].Value.ToString();
                items.Add(new ModelItem { FileName = text, Caption = text, OffsetX = x, OffsetY = y });
            }
            return items;
        }
    }

    /// <summary>The export options window opened by the options button (the stored output extension and sheet size).</summary>
    internal class ExportOptionsDialog : Form
    {
        internal ExportOptionsDialog()
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(new Label { Text = StringResources.StringTable.GetString(40306), Dock = DockStyle.Fill }); Controls.Add(ok); AcceptButton = ok;
        }
    }
}

namespace Options2
{
    /// <summary>The output-folder window: the folder the exported files go to.</summary>
    internal class DrawingExporter : Form
    {
        internal readonly TextBox Folder = new TextBox { Dock = DockStyle.Top };
        internal DrawingExporter()
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(Folder); Controls.Add(ok); AcceptButton = ok;
        }
        internal string GetOptionValue() { return Folder.Text; }
    }
}
