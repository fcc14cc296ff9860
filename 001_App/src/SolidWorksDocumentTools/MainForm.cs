/*
 * A Windows Forms main window that fills many localized strings and stored user settings into
 * fields as the form is built, then drives a toolbar-hosted export workflow and some file
 * housekeeping. The constructor restores saved control states and loads data. OnSaveClicked then
 * creates the toolbar form that OnRunClick and OnExportClick later pass the slide exporter to, so
 * it must run before those handlers. OnRunClick records the chosen mode, path and options before
 * dispatching. The file handlers share fileSuffix and defaultFolder, which together form the
 * search pattern used for listing and cleaning files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using AppStorage;
using FileTools;
using PptAuthorTools;
using StringResources;

namespace SolidWorksDocumentTools
{
    using StringTable = StringResources.StringTable;

    internal partial class MainForm : Form
    {
        /// <summary>
        /// Localized strings are fetched once per form instance by field initializers, which run
        /// before the constructor body.
        /// </summary>
        private string text01 = StringTable.GetString(357754);
        private string text02 = StringTable.GetString(357806);
        private string text03 = StringTable.GetString(357858);
        private string text04 = StringTable.GetString(357910);
        private string text05 = StringTable.GetString(357962);
        private string text06 = StringTable.GetString(358054);
        private string text07 = StringTable.GetString(358106);
        private string text08 = StringTable.GetString(358174);
        private string text09 = StringTable.GetString(358242);
        private string text10 = StringTable.GetString(358310);
        private string text11 = StringTable.GetString(358466);
        private string text12 = StringTable.GetString(358518);
        private string text13 = StringTable.GetString(358586);
        private string text14 = StringTable.GetString(358654);
        private string text15 = StringTable.GetString(358722);
        private string text16 = StringTable.GetString(358774);
        private string text17 = StringTable.GetString(358826);
        private string text18 = StringTable.GetString(358894);
        private string text19 = StringTable.GetString(358962);
        private string text20 = StringTable.GetString(359030);
        private string text21 = StringTable.GetString(359098);
        private string text22 = StringTable.GetString(359278);
        private string text23 = StringTable.GetString(359330);
        private string text24 = StringTable.GetString(22468);
        private string text25 = StringTable.GetString(359398);
        private string text26 = StringTable.GetString(359450);
        private string text27 = StringTable.GetString(359502);
        private string text28 = StringTable.GetString(156160);
        private string text29 = StringTable.GetString(359554);
        private string text30 = StringTable.GetString(359606);
        private string text31 = StringTable.GetString(359674);
        private string text32 = StringTable.GetString(359766);
        private string text33 = StringTable.GetString(359858);
        private string text34 = StringTable.GetString(44778);
        private string text35 = StringTable.GetString(27968);
        private string text36 = StringTable.GetString(44830);
        private string text37 = StringTable.GetString(359910);
        private string text38 = StringTable.GetString(360002);
        private string text39 = StringTable.GetString(360070);
        private string text40 = StringTable.GetString(360098);
        private string text41 = StringTable.GetString(360166);
        private string text42 = StringTable.GetString(360258);
        private string text43 = StringTable.GetString(27864);
        private string text44 = StringTable.GetString(360350);
        private string text45 = StringTable.GetString(360418);
        private string text46 = StringTable.GetString(45158);
        private string text47 = StringTable.GetString(360486);
        /// <summary>
        /// Designer container; it is disposed only on an explicit dispose, never from the finalizer
        /// path.
        /// </summary>
        private IContainer components;
        internal object documentHost;
        private Button exportButton;
        private Control hostPanel;
        private Control headerPanel;
        private object control01;
        private object control02;
        private Control fileLinkLabel;
        private object control03;
        private object control04;
        private CheckBox optionCheckBox;
        private object control05;
        private object control06;
        private object control07;
        private object control08;
        private RadioButton modeRadioButton3;
        private RadioButton modeRadioButton1;
        private RadioButton modeRadioButton2;
        private Control pathTextBox;
        private Control resultLabel;
        private Control extraControl1;
        private RadioButton alternateRadioButton;
        private object control09;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private Control versionControl1;
        private Control versionControl2;
        private Control versionControl3;
        private object control18;
        private object control19;
        private Control versionControl4;
        private Control versionControl5;
        private object control20;
        private object control21;
        private Control extraControl2;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object control26;
        private object control27;
        private object control28;
        /// <summary>
        /// A second block of localized strings, also resolved at construction time.
        /// </summary>
        private string text48 = StringTable.GetString(360578);
        private string text49 = StringTable.GetString(360630);
        private string text50 = StringTable.GetString(360762);
        private string text51 = StringTable.GetString(360830);
        private string text52 = StringTable.GetString(360882);
        private string text53 = StringTable.GetString(361142);
        private string text54 = StringTable.GetString(361386);
        private string text55 = StringTable.GetString(361566);
        private string text56 = StringTable.GetString(361826);
        private string text57 = StringTable.GetString(89698);
        private string text58 = StringTable.GetString(361958);
        private string text59 = StringTable.GetString(89726);
        private string text60 = StringTable.GetString(112460);
        private string text61 = StringTable.GetString(362010);
        private string text62 = StringTable.GetString(362102);
        private string text63 = StringTable.GetString(362154);
        private string text64 = StringTable.GetString(362270);
        private string text65 = StringTable.GetString(16938);
        private string text66 = StringTable.GetString(362362);
        private string text67 = StringTable.GetString(16882);
        private string text68 = StringTable.GetString(160674);
        private string text69 = StringTable.GetString(16910);
        private string text70 = StringTable.GetString(43560);
        private string text71 = StringTable.GetString(117334);
        private string text72 = StringTable.GetString(245212);
        private string text73 = StringTable.GetString(160306);
        private string text74 = StringTable.GetString(362454);
        private string text75 = StringTable.GetString(149026);
        private string text76 = StringTable.GetString(362482);
        private string text77 = StringTable.GetString(362638);
        private string text78 = StringTable.GetString(43692);
        private string text79 = StringTable.GetString(362730);
        private string text80 = StringTable.GetString(222072);
        private string text81 = StringTable.GetString(362910);
        /// <summary>
        /// Key shared by every settings-manager call here, so saved control state and window bounds
        /// are stored and restored under the same entry.
        /// </summary>
        private string settingsKey = StringTable.GetString(363002);
        /// <summary>
        /// Set to true while the constructor and OnSaveClicked restore state, and set back to false
        /// when each finishes.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Passed to the toolbar form as text, so the value 1 arrives as "1".
        /// </summary>
        private int toolbarId = 1;
        /// <summary>
        /// Created in OnSaveClicked; OnRunClick and OnExportClick call ConfigureButton on it.
        /// </summary>
        private SwToolbarForms.ToolbarForm toolbarForm;
        /// <summary>
        /// Replaced with a new instance on every OnRunClick; OnExportClick reuses whichever
        /// instance the last run created.
        /// </summary>
        private DrawingDocs.SlideExporter slideExporter;
        private string text82 = StringTable.GetString(23522);
        private string text83 = StringTable.GetString(23536);
        private string text84 = StringTable.GetString(23550);
        private string text85 = StringTable.GetString(23564);
        private string text86 = StringTable.GetString(23578);
        private string text87 = StringTable.GetString(23592);
        private string text88 = StringTable.GetString(23606);
        private string text89 = StringTable.GetString(23620);
        /// <summary>
        /// Stored settings captured as text; each field calls the store separately, so a value read
        /// here and its bool twin below are two independent reads.
        /// </summary>
        private string firstRunText = UserDataStore.GetFlag4().ToString();
        private string autoAddAuthorText = UserDataStore.GetFlag5().ToString();
        private string afterUpdateText = UserDataStore.bAfterUpdate.ToString();
        private object authorList = UserDataStore.ResolveSecret();
        private string autoNumberingText = UserDataStore.ReadBoolValue().ToString();
        private object authorNameSetting = UserDataStore.bAutoAddAuthorPPTName;
        private object authorValueSetting = UserDataStore.bAutoAddAuthorPPTValue;
        private string titleSlideText = UserDataStore.GetFlag0().ToString();
        private string slideNumberText = UserDataStore.GetFlag1().ToString();
        private string rememberPathText = UserDataStore.IsStrictModeEnabled().ToString();
        private string allowOverwriteText = UserDataStore.IsPreviewEnabled().ToString();
        /// <summary>
        /// The same stored settings captured as booleans at construction; later changes to the
        /// store do not update these fields.
        /// </summary>
        private bool firstRun = UserDataStore.GetFlag4();
        private bool autoAddAuthor = UserDataStore.GetFlag5();
        private bool afterUpdate = UserDataStore.bAfterUpdate;
        private bool insertAfterSlide = UserDataStore.GetFlag2();
        private bool autoNumbering = UserDataStore.ReadBoolValue();
        private bool removeEmptyFields = UserDataStore.GetFlag8();
        private bool autoDetect = UserDataStore.GetFlag3();
        private bool titleSlide = UserDataStore.GetFlag0();
        private bool slideNumber = UserDataStore.GetFlag1();
        private bool rememberPath = UserDataStore.IsStrictModeEnabled();
        private bool allowOverwrite = UserDataStore.IsPreviewEnabled();
        /// <summary>
        /// Values read from the toolbar form's static members when the form is built.
        /// </summary>
        private object resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
        private object emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
        private string scaleText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
        private string startupValueText = SwToolbarApp.ToolbarForm.GetStartupValue().ToString();
        private int layoutValue1 = 10;
        private int layoutValue2 = 20;
        private int layoutValue3 = 11;
        private int layoutValue4 = 12;
        private int layoutValue5 = 13;
        private int layoutValue6 = 20;
        private int layoutValue7 = 30;
        private int layoutValue8 = 31;
        private int layoutValue9 = 50;
        private int layoutValue10 = 60;
        private int layoutValue11 = 70;
        /// <summary>
        /// Defaults to 1 and keeps its last value when OnRunClick finds none of the three mode
        /// radio buttons checked.
        /// </summary>
        private int selectedMode = 1;
        /// <summary>
        /// Set at most once by OnRunClick in mode 3; after it is non-empty, later text in the path
        /// box is ignored.
        /// </summary>
        private string selectedPath = "";
        private bool optionChecked;
        private bool alternateSelected;
        private OptionsApp.OptionsForm optionsForm;
        private List<GridRowSnapshots.DataRowSnapshot> rowSnapshots;
        /// <summary>
        /// Appended to the search pattern; OnFilterMouseDown rebuilds it.
        /// </summary>
        private string fileSuffix = "";
        /// <summary>
        /// Chosen lazily by SelectDefaultFolder the first time a clean is requested; it stays empty
        /// if no candidate folder exists.
        /// </summary>
        private string defaultFolder = "";

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, but the base class is
            // always given the call.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);            
        }

        internal MainForm()
        {
            // Controls must exist before settings are loaded and before their saved state is
            // applied to them.
            this.InitializeComponent();
            this.isLoading = true;
            this.LoadSettings();
            // Hands the nine controls from SavedControls and the shared key to the settings
            // manager before LoadData runs.
            SettingsPersistence.SettingsManager.IndexOfKey(this.SavedControls, this.settingsKey);
            this.LoadData();
            this.isLoading = false;
        }

        private void ApplyVersionRestrictions()
        {
            #region SWVersion
            // If either the license check fails or the base year is before 2012, all five
            // version-dependent controls are disabled; otherwise they are left as they are and are
            // not re-enabled.
            if (!Toolbar.Support.ToolbarController.IsLicenseValid() || PresentationAddin.BaseYear < 2012)
            {
                // A chained assignment: the innermost control is set to false and that value
                // propagates outward to the other two.
                this.versionControl1.Enabled = (this.versionControl2.Enabled = (this.versionControl3.Enabled = false));
                this.versionControl5.Enabled = (this.versionControl4.Enabled = false);
            }
            #endregion
        }

        internal void OnSaveClicked(object sender, EventArgs e)
        {
            // Order matters here: window bounds come first, then the toolbar form is created and
            // parented into hostPanel, the grid context menu and header dragging are attached, and
            // the result label is filled. UpdateControls and ApplyVersionRestrictions run last, so
            // the restrictions are the final change to those controls in this method.
            this.isLoading = true;
            SettingsPersistence.SettingsManager.ApplyWindowBounds(this.FindForm(), this.settingsKey);

            this.toolbarForm = new SwToolbarForms.ToolbarForm(this.toolbarId.ToString(), this.FindForm());
            // Moving the toolbar's presentation host into hostPanel embeds it in this window.
            this.toolbarForm.PresentationHost.Parent = this.hostPanel;

            GridToolbarApp.GridToolbarForm gridToolbar = new GridToolbarApp.GridToolbarForm();
            this.fileLinkLabel.ContextMenuStrip = gridToolbar.GridContextMenu;
            new Layout.ControlDragger(this.headerPanel);

            OptionsApp.OptionsForm options = new OptionsApp.OptionsForm(2);
            // The options result is cast straight to string for display.
            this.resultLabel.Text = (string)options.GetResult();

            this.UpdateControls();
            this.ApplyVersionRestrictions();
            this.isLoading = false;
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Counterpart of the constructor's restore call: it uses the same control array and
            // key, then saves window state with the flag set to true.
            SettingsPersistence.SettingsManager.MatchesControlText(this.SavedControls, this.settingsKey);
            SettingsPersistence.SettingsManager.BuildWindowStateString(this.FindForm(), this.settingsKey, true);
        }

        private Control[] SavedControls
        {
            get
            {
                // A new array is built on each read. Save and restore both use this getter, so
                // each control keeps a fixed slot from 0 to 8, and reordering it changes which
                // saved value goes to which control.
                Control[] target = new Control[9];
                target[0] = this.headerPanel;
                target[1] = this.modeRadioButton1;
                target[2] = this.modeRadioButton2;
                target[3] = this.modeRadioButton3;
                target[4] = this.pathTextBox;
                target[5] = this.alternateRadioButton;
                target[6] = this.extraControl1;
                target[7] = this.optionCheckBox;
                target[8] = this.extraControl2;
                return target;
            }
        }

        private void OnGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Runs the same data load as the constructor.
        /// </summary>
        private void OnRefreshClick(object sender, EventArgs e) => this.LoadData();

        private void OnFolderLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the folder that holds the path in the link's Tag; for example, a Tag of
            // C:\a\b.slddrw opens C:\a.
            Authoring.ShellHelper.OpenPath(Path.GetDirectoryName(this.fileLinkLabel.Tag.ToString()));
        }

        private void OnOptionsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A new options dialog is shown modally; the result label changes only when the dialog
            // returns OK.
            OptionsApp.OptionsForm optionsDialog = new OptionsApp.OptionsForm(2);

            if (optionsDialog.ShowDialog() == DialogResult.OK)
            {
                this.resultLabel.Text = (string)optionsDialog.GetResult();
                this.optionsForm = new OptionsApp.OptionsForm(2);
            }
        }

        private void OnRunClick(object sender, EventArgs e)
        {
            this.slideExporter = new DrawingDocs.SlideExporter();

            // Each radio button is tested in turn, so the last checked one in the order 1, 2, 3
            // sets the mode.
            if (this.modeRadioButton1.Checked)
            {
                this.selectedMode = 1;
            }
            if (this.modeRadioButton2.Checked)
            {
                this.selectedMode = 2;
            }
            if (this.modeRadioButton3.Checked)
            {
                this.selectedMode = 3;
                // The path box text is copied only while no path has been stored yet and
                // FileHelper accepts the text as a valid path.
                if (this.selectedPath.Length == 0 && FileHelper.IsPathValid(this.pathTextBox.Text))
                {
                    this.selectedPath = this.pathTextBox.Text;
                }
            }

            // These options are captured before the checks below, so they are kept even when the
            // method returns early.
            this.optionChecked = this.optionCheckBox.Checked;
            this.optionsForm = new OptionsApp.OptionsForm(2);
            this.alternateSelected = this.alternateRadioButton.Checked;

            // Dispatch stops silently if the year check for 2014 fails or
            // PresentationAddin.AreEmptyStringsEqual returns false.
            if (!SolidWorksAutomation2.SolidWorksLauncher.IsYearSupported(2014))
            {
                return;
            }
            if (!PresentationAddin.AreEmptyStringsEqual())
            {
                return;
            }

            Button button = sender as Button;
            // The clicked button is identified by comparing its caption with versionControl5's
            // caption; a match uses the primary menu predicate and anything else uses the
            // secondary one.
            if (button.Text == this.versionControl5.Text)
            {
                this.toolbarForm.ConfigureButton(this.slideExporter, button, new SwToolbarForms.ToolbarForm.MenuItemPredicate(this.MatchesPrimaryItem), null);
            }
            else
            {
                this.toolbarForm.ConfigureButton(this.slideExporter, button, new SwToolbarForms.ToolbarForm.MenuItemPredicate(this.MatchesSecondaryItem), null);
            }
        }

        private void OnExportClick(object sender, EventArgs e)
        {
            // The toolbar is configured for the export button only when CanExport returns true,
            // using the exporter from the most recent run.
            if (this.CanExport())
            {
                this.toolbarForm.ConfigureButton(this.slideExporter, this.exportButton, new SwToolbarForms.ToolbarForm.MenuItemPredicate(this.MatchesExportItem), null);
            }
        }

        private void OnReloadClick(object sender, EventArgs e)
        {
            this.ReloadFileList();
        }

        /// <summary>
        /// Releases the document, gathers its cut-list features, and adds up CountFeatureReferences
        /// for each feature with a 1-based position. For example, three features returning 0, 2 and
        /// 1 give a total of 3, so the document is saved and 3 is returned. With no features, the
        /// result is 0 and nothing is saved.
        /// </summary>
        internal int CountMatchingFeatures(SolidWorks.Interop.sldworks.ModelDoc2 modelDoc)
        {
            SelectionHelpers.CutListHelper.ReleaseDocument(modelDoc);
            List<SolidWorks.Interop.sldworks.Feature> features = SelectionHelpers.CutListHelper.CollectCutListFeatures(modelDoc, false);
            int xrefCount = 0;
            int index = 1;
            foreach (SolidWorks.Interop.sldworks.Feature feature in features)
            {
                xrefCount += this.CountFeatureReferences(modelDoc, feature, index);
                index++;
            }

            if (xrefCount > 0)
            {
                modelDoc.Save();
            }
            return xrefCount;
        }

        private void OnTemplateClick(object sender, EventArgs e)
        {
            // Refreshes the controls, then builds a template path from the executable folder, two
            // table strings and the clicked control's Tag, and passes that path to a new resource
            // loader.
            this.UpdateControls();
            string templateFile = UserDataStore.GetExecutableFolder() + StringTable.GetString(363088) + (sender as Control).Tag.ToString() + StringTable.GetString(363140);

            SolidWorksAutomation3.ResourceLoader resourceLoader = new SolidWorksAutomation3.ResourceLoader();
            resourceLoader.SetTitleText(templateFile);
        }

        private void OnAboutLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ImageViewer.AboutForm aboutForm = new ImageViewer.AboutForm();
            aboutForm.Show();
        }

        private void OnFolderOpenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Authoring.ShellHelper.OpenPath(UserDataStore.GetExecutableFolder() + StringTable.GetString(363164));
        }

        private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Authoring.ShellHelper.WriteMessage(StringTable.GetString(363198));
        }

        private void OnRefreshFilesClick(object sender, EventArgs e) => this.RefreshFileList();

        private void OnResetClick(object sender, EventArgs e)
        {
            this.ResetFileList();
        }

        private void OnCleanClick(object sender, EventArgs e)
        {
            // The folder is picked on first use. The second check is needed because
            // SelectDefaultFolder leaves it empty when neither candidate folder exists.
            if (this.defaultFolder == "")
            {
                this.SelectDefaultFolder();
            }

            if (this.defaultFolder == "")
            {
                return;
            }

            // Files matching the folder plus the search pattern are cleaned first, then folders
            // matching the same pattern with an extra suffix.
            FileHelper.CleanFiles(this.defaultFolder + this.SearchPattern, false);
            FileHelper.CleanFolders(this.defaultFolder + this.SearchPattern + StringTable.GetString(363210), false);
        }

        private void OnFilterMouseDown(object sender, MouseEventArgs e)
        {
            string controlText = (sender as Control).Text;

            // The suffix uses only the control text's last character; for example, text ending in
            // "3" adds "3" after the prefix. The suffix is updated for any mouse button, but the
            // list is refreshed only on a left click.
            this.fileSuffix = StringTable.GetString(363222) + controlText.Substring(controlText.Length - 1);
            if (e.Button == MouseButtons.Left)
            {
                this.RefreshFileList();
            }
        }

        /// <summary>
        /// Recomputed on every read, so it always reflects the current fileSuffix.
        /// </summary>
        private string SearchPattern => StringTable.GetString(363240) + this.fileSuffix;

        /// <summary>
        /// Prefers a folder holding more than 100 matching files, checking the executable folder
        /// before the data folder. For example, with 150 and 10 matches the executable folder wins
        /// without using the data count, while 40 and 120 picks the data folder. Exactly 100 does
        /// not count. When neither folder passes, the first of the two that exists is used, again
        /// starting with the executable folder.
        /// </summary>
        private void SelectDefaultFolder()
        {
            string templateFolder = UserDataStore.GetExecutableFolder();
            string dataFolder = UserDataStore.GetDataFilePath();

            List<string> templateFiles = FileHelper.ListFiles(templateFolder + this.SearchPattern, false, "");
            if (templateFiles.Count > 100)
            {
                this.defaultFolder = templateFolder;
                return;
            }

            List<string> dataFiles = FileHelper.ListFiles(dataFolder + this.SearchPattern, false, "");
            if (dataFiles.Count > 100)
            {
                this.defaultFolder = dataFolder;
                return;
            }

            // Fallback when neither folder passed the count threshold; if neither exists,
            // defaultFolder is left unchanged.
            if (FileHelper.FolderExists(templateFolder))
            {
                this.defaultFolder = templateFolder;
            }
            else if (FileHelper.FolderExists(dataFolder))
            {
                this.defaultFolder = dataFolder;
            }
        }
    }
}
