/*
 * Presents an export window with three data grids, each paired with its own filter combo box,
 * label and toggle checkbox. The constructor builds the designer controls, passes nine of them
 * with one settings key to SettingsManager, then calls RefreshGrid once per grid. Load restores
 * window bounds, hosts a progress panel, gives all three grids one shared context menu and syncs
 * grid visibility to the toggle checkboxes. On closing, the same nine controls and key go back to
 * SettingsManager along with the window bounds. Many fields take one-time snapshots of
 * SettingsStore2 and AppContext values when the form is constructed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using App.Records;
using AuthorPanelTools;
using ControlTools;
using DataGridTools;
using Factories;
using HelpTools;
using Resources;
using SettingsStore;
using Toolkit.Reporting;

namespace App.Export
{
    internal partial class ExportForm : Form
    {
        /// <summary>
        /// Display strings are looked up by numeric resource id when the instance is created; field
        /// initializers run before the constructor body, so these are set before
        /// InitializeComponent.
        /// </summary>
        private string displayText01 = ResourceLookup.GetString(170108);
        private string displayText02 = ResourceLookup.GetString(170200);
        private string displayText03 = ResourceLookup.GetString(170268);
        private string displayText04 = ResourceLookup.GetString(170360);
        private string displayText05 = ResourceLookup.GetString(170412);
        private string displayText06 = ResourceLookup.GetString(170504);
        private string displayText07 = ResourceLookup.GetString(170556);
        private string displayText08 = ResourceLookup.GetString(170608);
        private string displayText09 = ResourceLookup.GetString(170660);
        private string displayText10 = ResourceLookup.GetString(170712);
        private string displayText11 = ResourceLookup.GetString(170764);
        private string displayText12 = ResourceLookup.GetString(170816);
        private string displayText13 = ResourceLookup.GetString(170884);
        private string displayText14 = ResourceLookup.GetString(170936);
        private string displayText15 = ResourceLookup.GetString(170988);
        private string displayText16 = ResourceLookup.GetString(171056);
        private IContainer components;
        internal object sharedControl;
        private object designerItem01;
        private Control progressHost;
        private Control tabControl;
        private object designerItem02;
        private object designerItem03;
        private DataGridView firstGrid;
        private object designerItem04;
        private Control secondaryOptionControl;
        private Control firstToggleControl;
        private DataGridView secondGrid;
        private object designerItem05;
        private DataGridView thirdGrid;
        private Control extraOptionControl;
        private object designerItem06;
        private object designerItem07;
        private object designerItem08;
        private CheckBox secondToggleCheckBox;
        private CheckBox thirdToggleCheckBox;
        private object designerItem09;
        private object designerItem10;
        private object designerItem11;
        private object designerItem12;
        private object designerItem13;
        private object designerItem14;
        private object designerItem15;
        private object designerItem16;
        private object designerItem17;
        private object designerItem18;
        private ComboBox firstFilterComboBox;
        private ComboBox secondFilterComboBox;
        private Control secondFilterLabel;
        private ComboBox thirdFilterComboBox;
        private Control thirdFilterLabel;
        private string displayText17 = ResourceLookup.GetString(171108);
        private string displayText18 = ResourceLookup.GetString(171160);
        private string displayText19 = ResourceLookup.GetString(171212);
        private string displayText20 = ResourceLookup.GetString(171240);
        private string displayText21 = ResourceLookup.GetString(171356);
        private string displayText22 = ResourceLookup.GetString(171472);
        private string displayText23 = ResourceLookup.GetString(171524);
        private string displayText24 = ResourceLookup.GetString(171656);
        private string displayText25 = ResourceLookup.GetString(171724);
        private string displayText26 = ResourceLookup.GetString(171792);
        /// <summary>
        /// One key is shared by every SettingsManager call in the constructor, Load and
        /// FormClosing, so all of them read and write under the same name.
        /// </summary>
        private string settingsKey = ResourceLookup.GetString(171860);
        /// <summary>
        /// True only while the constructor body and the Load handler run, and reset to false at the
        /// end of each.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Passed to ProgressDialog in Load as the text "123".
        /// </summary>
        private int dialogId = 123;
        private ProgressDialog progressDialog;
        private object designerItem19;
        private string shortText1 = ResourceLookup.GetString(31776);
        private string shortText2 = ResourceLookup.GetString(31790);
        private string shortText3 = ResourceLookup.GetString(31804);
        private string shortText4 = ResourceLookup.GetString(31818);
        private string shortText5 = ResourceLookup.GetString(31832);
        private string shortText6 = ResourceLookup.GetString(31846);
        private string shortText7 = ResourceLookup.GetString(31860);
        private string shortText8 = ResourceLookup.GetString(31874);
        /// <summary>
        /// Text snapshots of settings, read once at construction; a bool setting becomes "True" or
        /// "False" through ToString.
        /// </summary>
        private string reviseControlText = SettingsStore2.GetReviseControl().ToString();
        private string reviseControlDriveText = SettingsStore2.GetReviseControlDrive().ToString();
        private string afterUpdateText = SettingsStore2.bAfterUpdate.ToString();
        private object revision = SettingsStore2.GetRevision();
        private string reviewEnablePropertyText = SettingsStore2.GetReviewEnableProperty().ToString();
        private object autoAddAuthorPptName = SettingsStore2.bAutoAddAuthorPPTName;
        private object autoAddAuthorPptValue = SettingsStore2.bAutoAddAuthorPPTValue;
        private string checkMpkQtyText = SettingsStore2.GetCheckMpkQty().ToString();
        private string reviewEcnChangeCheckByDateText = SettingsStore2.GetReviewEcnChangeCheckByDate().ToString();
        private string reviseControlObsoleteText = SettingsStore2.GetReviseControlObsolete().ToString();
        private string reviseFromDetailText = SettingsStore2.GetReviseFromDetail().ToString();
        /// <summary>
        /// The bool fields call the same getters again, so each text/bool pair reflects the store
        /// as it was at construction; later changes to SettingsStore2 are not seen here.
        /// </summary>
        private bool reviseControl = SettingsStore2.GetReviseControl();
        private bool reviseControlDrive = SettingsStore2.GetReviseControlDrive();
        private bool afterUpdate = SettingsStore2.bAfterUpdate;
        private bool diffPptName = SettingsStore2.GetDiffPptName();
        private bool reviewEnableProperty = SettingsStore2.GetReviewEnableProperty();
        private bool reviseDwg = SettingsStore2.GetReviseDwg();
        private bool reviseCheckItemImage = SettingsStore2.GetReviseCheckItemImage();
        private bool checkMpkQty = SettingsStore2.GetCheckMpkQty();
        private bool reviewEcnChangeCheckByDate = SettingsStore2.GetReviewEcnChangeCheckByDate();
        private bool reviseControlObsolete = SettingsStore2.GetReviseControlObsolete();
        private bool reviseFromDetail = SettingsStore2.GetReviseFromDetail();
        /// <summary>
        /// Context values are captured at construction; the current mode and index are kept only as
        /// text.
        /// </summary>
        private object sharedState = AppContextLib.AppContext.SharedState;
        private object sharedOptions = AppContextLib.AppContext.SharedOptions;
        private string currentModeText = AppContextLib.AppContext.CurrentMode.ToString();
        private string currentIndexText = AppContextLib.AppContext.GetCurrentIndex().ToString();
        private int numberOption01 = 10;
        private int numberOption02 = 20;
        private int numberOption03 = 11;
        private int numberOption04 = 12;
        private int numberOption05 = 13;
        private int numberOption06 = 20;
        private int numberOption07 = 30;
        private int numberOption08 = 31;
        private int numberOption09 = 50;
        private int numberOption10 = 60;
        private int numberOption11 = 70;
        private bool flagOption1 = true;
        private bool flagOption2;
        private bool flagOption3;
        private bool flagOption4 = true;
        private bool flagOption5;
        /// <summary>
        /// These lists stay null until something assigns them.
        /// </summary>
        private List<RowRecord> rowList1;
        private List<RowRecord> rowList2;
        private List<RowRecord> rowList3;
        private object designerItem20;

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no components; managed parts are released
            // only when disposing is true, not on the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal ExportForm()
        {
            isLoading = true;
            // Must run before anything below, since every control field used next is created here.
            InitializeComponent();
            // Runs before the grids are refreshed, so RefreshGrid sees whatever the filter combo
            // boxes hold after this call.
            SettingsManager.CountMatchingItems(GetPersistedControls(), settingsKey);
            // Initial fill for each grid; later the SelectedIndexChanged handlers make the same
            // call when a filter changes.
            RefreshGrid(firstGrid, firstFilterComboBox);
            RefreshGrid(secondGrid, secondFilterComboBox);
            RefreshGrid(thirdGrid, thirdFilterComboBox);
            isLoading = false;
        }

        internal void ExportForm_Load(object sender, EventArgs e)
        {
            GridToolbarApp.GridToolbarForm gridForm = null;
            isLoading = true;
            // FindForm on a Form returns the form itself, so the bounds apply to this window.
            SettingsManager.RestoreWindowBounds(FindForm(), settingsKey);
            progressDialog = new ProgressDialog(dialogId.ToString(), FindForm());
            // Setting Parent moves the dialog's panel into progressHost, so it is shown inside
            // this form.
            progressDialog.ContentPanel.Parent = progressHost;
            // Only its context menu is used; all three grids share that one menu instance, so a
            // change to its items shows in every grid.
            gridForm = new GridToolbarApp.GridToolbarForm();
            firstGrid.ContextMenuStrip = gridForm.contextMenu;
            secondGrid.ContextMenuStrip = gridForm.contextMenu;
            thirdGrid.ContextMenuStrip = gridForm.contextMenu;
            // Handlers are called directly with null arguments, which they never read, to bring
            // visibility in line with the current checkbox states without waiting for a
            // CheckedChanged event.
            firstToggle_CheckedChanged(null, null);
            secondToggleCheckBox_CheckedChanged(null, null);
            thirdToggleCheckBox_CheckedChanged(null, null);
            // The controller instance is not kept in a field.
            new MonitorController(tabControl);
            isLoading = false;
        }

        private void ExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Uses the same nine controls and key as the constructor; control values are handed
            // over first, then the window bounds.
            SettingsManager.MatchesControlValue(GetPersistedControls(), settingsKey);
            SettingsManager.SaveWindowBounds(FindForm(), settingsKey, true);
        }

        private Control[] GetPersistedControls()
        {
            // A fresh array is built on each call in a fixed order, so construction and closing
            // pass the same controls in the same positions.
            Control[] array = new Control[9];
            array[0] = tabControl;
            array[1] = secondaryOptionControl;
            array[2] = firstToggleControl;
            array[3] = secondToggleCheckBox;
            array[4] = thirdToggleCheckBox;
            array[5] = extraOptionControl;
            array[6] = firstFilterComboBox;
            array[7] = secondFilterComboBox;
            array[8] = thirdFilterComboBox;
            return array;
        }

        private void infoLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each click opens a new window; Show does not block, so several can be open at once.
            InfoForm infoForm = new InfoForm();
            infoForm.Show();
        }

        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Each filter handler refreshes only its own grid, using the same RefreshGrid call as the
        /// constructor.
        /// </summary>
        private void firstFilterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshGrid(firstGrid, firstFilterComboBox);
        }

        private void secondFilterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshGrid(secondGrid, secondFilterComboBox);
        }

        private void thirdFilterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshGrid(thirdGrid, thirdFilterComboBox);
        }

        private void reviseFileLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Plain string concatenation with no separator inserted between the stored path and
            // the resource text.
            string text = SettingsStore2.GetRevisePath() + ResourceLookup.GetString(171878);
            Workspace2.Open(text);
        }

        private void secondToggleCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the combo box, label and grid are hidden; when unchecked, all three
            // show again. The checkbox itself stays visible so the change can be undone.
            bool flag = secondToggleCheckBox.Checked;
            secondFilterComboBox.Visible = !flag;
            secondFilterLabel.Visible = !flag;
            secondGrid.Visible = !flag;
        }

        private void thirdToggleCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the second toggle: checked hides the third filter, its label and the
            // third grid.
            bool flag = thirdToggleCheckBox.Checked;
            thirdFilterComboBox.Visible = !flag;
            thirdFilterLabel.Visible = !flag;
            thirdGrid.Visible = !flag;
        }

        private void firstToggle_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
