// The layout of SolidWorksDocumentTools.MainForm and the members its own code calls that no file holds, written
// from the form's fields, handlers and callers (plainest working form).
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AppStorage;
using FileTools;
using SolidWorks.Interop.sldworks;

namespace SolidWorksDocumentTools
{
    internal partial class MainForm
    {
        private DataGridView fileGrid;
        private Button refreshButton;
        private Button reloadButton;
        private Button resetButton;
        private Button cleanButton;
        private Button templateButton;
        private Label[] filterLabels;
        private LinkLabel optionsLink;
        private LinkLabel aboutLink;
        private LinkLabel folderOpenLink;
        private LinkLabel helpLink;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.headerPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 96 };
            this.hostPanel = new Panel { Dock = DockStyle.Bottom, Height = 200 };
            this.fileGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true };
            this.fileGrid.Columns.Add("fileName", this.text01);
            this.fileGrid.Columns.Add("filePath", this.text02);
            this.fileGrid.DataError += this.OnGridDataError;

            this.modeRadioButton1 = new RadioButton { Text = this.text03, Checked = true, AutoSize = true };
            this.modeRadioButton2 = new RadioButton { Text = this.text04, AutoSize = true };
            this.modeRadioButton3 = new RadioButton { Text = this.text05, AutoSize = true };
            EventHandler modeChanged = (s, e) => { if (!this.isLoading) this.UpdateControls(); };
            this.modeRadioButton1.CheckedChanged += modeChanged;
            this.modeRadioButton2.CheckedChanged += modeChanged;
            this.modeRadioButton3.CheckedChanged += modeChanged;
            this.pathTextBox = new TextBox { Width = 200 };
            this.optionCheckBox = new CheckBox { Text = this.text06, AutoSize = true };
            this.alternateRadioButton = new RadioButton { Text = this.text07, AutoSize = true };
            this.extraControl1 = new TextBox { Width = 80 };
            this.extraControl2 = new TextBox { Width = 80 };
            this.resultLabel = new Label { AutoSize = true };

            LinkLabel folderLink = new LinkLabel { Text = this.text08, AutoSize = true, Tag = "" };
            folderLink.LinkClicked += this.OnFolderLinkClicked;
            this.fileLinkLabel = folderLink;
            this.optionsLink = new LinkLabel { Text = this.text09, AutoSize = true };
            this.optionsLink.LinkClicked += this.OnOptionsLinkClicked;
            this.aboutLink = new LinkLabel { Text = this.text10, AutoSize = true };
            this.aboutLink.LinkClicked += this.OnAboutLinkClicked;
            this.folderOpenLink = new LinkLabel { Text = this.text11, AutoSize = true };
            this.folderOpenLink.LinkClicked += this.OnFolderOpenLinkClicked;
            this.helpLink = new LinkLabel { Text = this.text12, AutoSize = true };
            this.helpLink.LinkClicked += this.OnHelpLinkClicked;

            // The five run buttons the version check disables; versionControl5 runs the primary action.
            Button[] runButtons = new Button[5];
            string[] runTexts = { this.text13, this.text14, this.text15, this.text16, this.text17 };
            for (int i = 0; i < runButtons.Length; i++)
            {
                runButtons[i] = new Button { Text = runTexts[i], AutoSize = true };
                runButtons[i].Click += this.OnRunClick;
            }
            this.versionControl1 = runButtons[0];
            this.versionControl2 = runButtons[1];
            this.versionControl3 = runButtons[2];
            this.versionControl4 = runButtons[3];
            this.versionControl5 = runButtons[4];
            this.exportButton = new Button { Text = this.text18, AutoSize = true };
            this.exportButton.Click += this.OnExportClick;
            this.refreshButton = new Button { Text = this.text19, AutoSize = true };
            this.refreshButton.Click += this.OnRefreshFilesClick;
            this.reloadButton = new Button { Text = this.text20, AutoSize = true };
            this.reloadButton.Click += this.OnReloadClick;
            this.resetButton = new Button { Text = this.text21, AutoSize = true };
            this.resetButton.Click += this.OnResetClick;
            this.cleanButton = new Button { Text = this.text22, AutoSize = true };
            this.cleanButton.Click += this.OnCleanClick;
            this.templateButton = new Button { Text = this.text23, AutoSize = true, Tag = "1" };
            this.templateButton.Click += this.OnTemplateClick;

            // The filter labels: the last character of a label's text picks the file suffix.
            this.filterLabels = new Label[] { new Label { Text = this.text34, AutoSize = true }, new Label { Text = this.text35, AutoSize = true }, new Label { Text = this.text36, AutoSize = true } };
            foreach (Label label in this.filterLabels)
            {
                label.MouseDown += this.OnFilterMouseDown;
            }

            this.headerPanel.Controls.AddRange(new Control[] { this.modeRadioButton1, this.modeRadioButton2, this.modeRadioButton3, this.pathTextBox, this.optionCheckBox, this.alternateRadioButton, this.extraControl1, this.extraControl2 });
            this.headerPanel.Controls.AddRange(runButtons);
            this.headerPanel.Controls.AddRange(new Control[] { this.exportButton, this.refreshButton, this.reloadButton, this.resetButton, this.cleanButton, this.templateButton });
            this.headerPanel.Controls.AddRange(this.filterLabels);
            this.headerPanel.Controls.AddRange(new Control[] { this.resultLabel, folderLink, this.optionsLink, this.aboutLink, this.folderOpenLink, this.helpLink });

            this.Controls.Add(this.fileGrid);
            this.Controls.Add(this.hostPanel);
            this.Controls.Add(this.headerPanel);
            this.ClientSize = new System.Drawing.Size(720, 520);
            this.Text = this.text24;
            this.Load += this.OnSaveClicked;
            this.FormClosing += this.OnFormClosing;
        }

        /// <summary>Puts the stored mode, path and options on the controls.</summary>
        private void LoadSettings()
        {
            this.modeRadioButton1.Checked = this.selectedMode == 1;
            this.modeRadioButton2.Checked = this.selectedMode == 2;
            this.modeRadioButton3.Checked = this.selectedMode == 3;
            this.pathTextBox.Text = this.selectedPath;
            this.optionCheckBox.Checked = this.optionChecked;
            this.alternateRadioButton.Checked = this.alternateSelected;
        }

        /// <summary>Fills the grid with the files of the template and data folders under SearchPattern.</summary>
        private void LoadData()
        {
            this.fileGrid.Rows.Clear();
            List<string> files = FileHelper.ListFiles(UserDataStore.GetExecutableFolder() + this.SearchPattern, false, "");
            files.AddRange(FileHelper.ListFiles(UserDataStore.GetDataFilePath() + this.SearchPattern, false, ""));
            foreach (string file in files)
            {
                this.fileGrid.Rows.Add(Path.GetFileName(file), file);
            }
            // The folder link opens the folder of the first listed file.
            this.fileLinkLabel.Tag = files.Count > 0 ? files[0] : UserDataStore.GetExecutableFolder();
            this.UpdateControls();
        }

        /// <summary>The path box is for mode 3 only; export needs a run's exporter.</summary>
        private void UpdateControls()
        {
            this.pathTextBox.Enabled = this.modeRadioButton3.Checked;
            this.exportButton.Enabled = this.CanExport();
        }

        private bool CanExport() => this.slideExporter != null && this.toolbarForm != null;

        /// <summary>The primary run: counts the cut-list references of the document (saved when any).</summary>
        private string MatchesPrimaryItem(ModelDoc2 model, bool single) => this.CountMatchingFeatures(model).ToString();

        /// <summary>The other runs: count the cut-list features of the document without saving it.</summary>
        private string MatchesSecondaryItem(ModelDoc2 model, bool single)
        {
            List<Feature> features = SelectionHelpers.CutListHelper.CollectCutListFeatures(model, false);
            return (features == null ? 0 : features.Count).ToString();
        }

        /// <summary>Export: saves the document.</summary>
        private string MatchesExportItem(ModelDoc2 model, bool single)
        {
            model.Save();
            return "";
        }

        /// <summary>The references of one cut-list feature: the bodies in its folder.</summary>
        private int CountFeatureReferences(ModelDoc2 model, Feature feature, int index)
        {
            BodyFolder folder = feature.GetSpecificFeature2() as BodyFolder;
            return folder == null ? 0 : folder.GetBodyCount();
        }

        private void RefreshFileList() => this.LoadData();

        /// <summary>Lists the files again and lets the next clean pick its folder anew.</summary>
        private void ReloadFileList()
        {
            this.defaultFolder = "";
            this.LoadData();
        }

        /// <summary>Drops the chosen filter and folder and lists the files again.</summary>
        private void ResetFileList()
        {
            this.fileSuffix = "";
            this.defaultFolder = "";
            this.LoadData();
        }
    }
}
