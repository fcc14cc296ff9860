// The BOM export dialog's constructor, layout and start/finish handlers (in no file of the folder; written from the
// fields and handlers of BomExportForm.cs): the grid of exported properties (property name, column title; kept in
// its list file), the options, the export button with its progress bar and the worker.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using App.Drawings;
using ModelDocumentHelpers;

namespace BomExporter
{
    internal partial class BomExportForm
    {
        internal BomExportForm()
        {
            this.settingsKey = GetType().FullName;
            this.drawingConfig = new DrawingConfig();
            InitializeComponent();
            // The property list comes from its file next to the user data; the label shows which file.
            UiHelpers.ControlHelper.LoadGridFile(this.dataGrid, this.messageControl, this.HelpFilePath);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = true;
            grid.Columns.Add("Property", (string)ResolveStringToken(454694));
            grid.Columns.Add("Title", (string)ResolveStringToken(454762));
            grid.CellEndEdit += new DataGridViewCellEventHandler(this.OnGridCellEndEdit);
            this.dataGrid = grid;

            FlowLayoutPanel options = new FlowLayoutPanel();
            options.Dock = DockStyle.Top;
            options.AutoSize = true;
            ComboBox option = new ComboBox();
            option.DropDownStyle = ComboBoxStyle.DropDownList;
            option.SelectedIndexChanged += new EventHandler(this.OnOptionChanged);
            this.optionControl = option;
            RadioButton loaded = new RadioButton();
            loaded.Text = (string)ResolveStringToken(454942);
            loaded.Checked = true;
            loaded.AutoSize = true;
            loaded.CheckedChanged += new EventHandler(this.OnOptionChanged);
            this.loadedRadioButton = loaded;
            RadioButton all = new RadioButton();
            all.AutoSize = true;
            this.control1 = all;
            CheckBox ready = new CheckBox();
            ready.AutoSize = true;
            ready.CheckedChanged += new EventHandler(this.OnOptionChanged);
            this.readyCheckBox = ready;
            CheckBox save = new CheckBox();
            save.AutoSize = true;
            save.CheckedChanged += new EventHandler(this.OnOptionChanged);
            this.saveWorkbookCheckBox = save;
            options.Controls.AddRange(new Control[] { option, loaded, all, ready, save });

            FlowLayoutPanel actions = new FlowLayoutPanel();
            actions.Dock = DockStyle.Bottom;
            actions.AutoSize = true;
            Button export = new Button();
            export.Text = (string)ResolveStringToken(302108);
            export.AutoSize = true;
            export.Click += new EventHandler(this.OnExportClick);
            this.control27 = export;
            Button menu = new Button();
            menu.AutoSize = true;
            this.menuButton = menu;
            ProgressBar progress = new ProgressBar();
            progress.Width = 160;
            this.progressBar = progress;
            LinkLabel apply = new LinkLabel();
            apply.AutoSize = true;
            apply.Visible = false;
            apply.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnApplyLinkClicked);
            this.applyLink = apply;
            LinkLabel help = new LinkLabel();
            help.AutoSize = true;
            help.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked);
            this.control29 = help;
            Label file = new Label();
            file.AutoSize = true;
            this.messageControl = file;
            actions.Controls.AddRange(new Control[] { export, menu, progress, apply, help, file });

            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(this.OnDoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(this.OnProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnWorkCompleted);
            this.backgroundWorker = worker;

            this.ClientSize = new Size(520, 420);
            this.Controls.Add(grid);
            this.Controls.Add(options);
            this.Controls.Add(actions);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.OnFormLoad);
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
        }

        /// <summary>
        /// Walks the active assembly into the component tree (the root document first), then reads the
        /// components' properties on the worker; OnWorkCompleted writes the sheets. A second click while the
        /// worker runs cancels it. Nothing happens unless SolidWorks answers and the active document is an assembly.
        /// </summary>
        private void OnExportClick(object sender, EventArgs e)
        {
            if (IsWorkerBusy(this.backgroundWorker))
            {
                CancelWorker(this.backgroundWorker);
                return;
            }
            if (!ResolveBool(true))
            {
                return;
            }
            ModelDoc2 model = ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveModel();
            if (model == null || !IsComponentFixed(model))
            {
                return;
            }
            this.activeModel = model;
            this.PrepareExport();
            // Components are resolved for reading; their earlier states go back after the export.
            this.suppressionTable = new DocumentHelper().MapComponentSuppression(model, ref this.suppressOption);
            this.AddComponentNode(null, model, null, (TreeView)this.componentTree);
            RunWorkerAsync5(this.backgroundWorker, new List<string>(this.componentData.Keys));
        }

        private void OnWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (GetCompletionError(e) != null)
            {
                LogError(1138, GetExceptionMessage(GetCompletionError(e)));
                return;
            }
            if (IsCancelled(e))
            {
                return;
            }
            this.ExportToExcel(true);
        }
    }
}
