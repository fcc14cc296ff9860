/*
 * Shows a dialog whose combo box lists the names of a DataGridView's visible columns and keeps a
 * chosen column selected. The constructor loads display strings from StringTable, builds the
 * controls and then stores the grid and starting column name. Load fills the combo box and picks
 * the column. It passes the control list and key to SettingsManager, restores the window position,
 * registers the form with AppMonitor and disables some controls by edition. Closing hands the same
 * control list and key back to SettingsManager and saves the location. A single content panel is
 * moved between two tab pages as the user switches tabs.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Authoring;
using DiagnosticsLogging;
using PptAuthorTools;
using ProcessMonitor.Utilities;
using SettingsPersistence;
using StringResources;
using Toolbar.Support;

namespace App.ColumnSettings
{
    using StringTable = StringResources.StringTable;

    internal partial class ColumnSettingsForm : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Display strings are read from StringTable in the constructor before InitializeComponent
        /// runs, so they are already set when ApplyTexts uses them. Every control field is typed
        /// object, so each use casts it and throws InvalidCastException if the field holds another
        /// type.
        /// </summary>
        private object text01;
        private object text02;
        private object text03;
        private object text04;
        private object text05;
        private object text06;
        private object text07;
        private object text08;
        private object text09;
        private object text10;
        private object text11;
        private object text12;
        private object text13;
        private object text14;
        private object text15;
        private object text16;
        private object text17;
        private object text18;
        private object text19;
        private object text20;
        private object text21;
        private object text22;
        private object text23;
        private object text24;
        private object text25;
        private object text26;
        private object text27;
        private object text28;
        private object text29;
        private object text30;
        private object text31;
        private object text32;
        private object text33;
        private object text34;
        private object text35;
        private object text36;
        private object text37;
        private object text38;
        private object text39;
        private object text40;
        private object text41;
        private object text42;
        private object text43;
        private object text44;
        private object text45;
        private object text46;
        private object text47;
        private object text48;
        private object text49;
        private object text50;
        private object text51;
        private object text52;
        private object text53;
        private object text54;
        private object text55;
        private object text56;
        private object text57;
        private object text58;
        private object text59;
        private object text60;
        private object text61;
        private object text62;
        private object text63;
        private object components;
        private object restrictedControl1;
        private object control01;
        private object control02;
        internal object control03;
        private object control04;
        private object control05;
        private object control06;
        private object control07;
        private object control08;
        private object restrictedControl2;
        private object restrictedControl3;
        private object control09;
        private object optionCheckBox;
        private object settingsTabControl;
        private object control10;
        private object firstTabPage;
        private object control11;
        private object control12;
        private object columnLabel;
        private object control13;
        private object control14;
        private object restrictedControl4;
        private object control15;
        private object control16;
        private object control17;
        private object control18;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object control26;
        private object control27;
        private object restrictedControl5;
        private object control28;
        internal object control29;
        internal object columnComboBox;
        private object control30;
        private object control31;
        private object control32;
        private object control33;
        private object control34;
        private object control35;
        private object control36;
        private object control37;
        private object secondTabPage;
        internal object control38;
        private object control39;
        private object restrictedControl6;
        private object control40;
        private object control41;
        private object control42;
        private object control43;
        private object contentPanel;
        private object text64;
        private object text65;
        private object text66;
        private object text67;
        private object text68;
        private object text69;
        private object text70;
        private object text71;
        private object text72;
        private object text73;
        private object text74;
        private object text75;
        private object text76;
        private object text77;
        private object text78;
        private object text79;
        private object text80;
        private object text81;
        /// <summary>
        /// The DataGridView whose visible columns fill the combo box in Load.
        /// </summary>
        private object sourceGrid;
        /// <summary>
        /// The column to select when the form loads. It starts empty and is then set from the
        /// constructor argument. If it is still empty at Load, it takes the first visible column's
        /// name.
        /// </summary>
        private object columnName;
        /// <summary>
        /// Set only by the extended constructors. It keeps its default of false when the
        /// two-argument constructor is used.
        /// </summary>
        private bool extendedMode;
        /// <summary>
        /// The StringTable key passed to every SettingsManager call, so load and closing refer to
        /// the same stored entry.
        /// </summary>
        private object settingsKey;
        #endregion

        #region Construction
        /// <summary>
        /// The strings and settings key are assigned before InitializeComponent and ApplyTexts. The
        /// grid and column name are assigned after them, and columnName's initial empty value is
        /// replaced by source.
        /// </summary>
        internal ColumnSettingsForm(DataGridView grid, string source)
        {
            text01 = StringTable.GetString(370354);
            text02 = StringTable.GetString(15314);
            text03 = StringTable.GetString(370446);
            text04 = StringTable.GetString(370514);
            text05 = StringTable.GetString(123128);
            text06 = StringTable.GetString(370606);
            text07 = StringTable.GetString(370658);
            text08 = StringTable.GetString(370942);
            text09 = StringTable.GetString(371010);
            text10 = StringTable.GetString(371078);
            text11 = StringTable.GetString(371130);
            text12 = StringTable.GetString(371182);
            text13 = StringTable.GetString(371234);
            text14 = StringTable.GetString(371326);
            text15 = StringTable.GetString(371418);
            text16 = StringTable.GetString(371486);
            text17 = StringTable.GetString(371538);
            text18 = StringTable.GetString(371590);
            text19 = StringTable.GetString(371722);
            text20 = StringTable.GetString(371774);
            text21 = StringTable.GetString(371826);
            text22 = StringTable.GetString(209242);
            text23 = StringTable.GetString(371918);
            text24 = StringTable.GetString(372034);
            text25 = StringTable.GetString(372102);
            text26 = StringTable.GetString(372130);
            text27 = StringTable.GetString(372198);
            text28 = StringTable.GetString(372250);
            text29 = StringTable.GetString(372510);
            text30 = StringTable.GetString(372626);
            text31 = StringTable.GetString(372678);
            text32 = StringTable.GetString(372730);
            text33 = StringTable.GetString(372782);
            text34 = StringTable.GetString(372850);
            text35 = StringTable.GetString(372902);
            text36 = StringTable.GetString(372954);
            text37 = StringTable.GetString(373006);
            text38 = StringTable.GetString(373074);
            text39 = StringTable.GetString(373142);
            text40 = StringTable.GetString(373274);
            text41 = StringTable.GetString(373430);
            text42 = StringTable.GetString(373498);
            text43 = StringTable.GetString(373590);
            text44 = StringTable.GetString(373706);
            text45 = StringTable.GetString(373822);
            text46 = StringTable.GetString(373890);
            text47 = StringTable.GetString(373982);
            text48 = StringTable.GetString(374034);
            text49 = StringTable.GetString(374126);
            text50 = StringTable.GetString(374154);
            text51 = StringTable.GetString(374222);
            text52 = StringTable.GetString(374250);
            text53 = StringTable.GetString(374278);
            text54 = StringTable.GetString(374330);
            text55 = StringTable.GetString(374382);
            text56 = StringTable.GetString(374434);
            text57 = StringTable.GetString(374486);
            text58 = StringTable.GetString(374538);
            text59 = StringTable.GetString(374590);
            text60 = StringTable.GetString(374642);
            text61 = StringTable.GetString(374694);
            text62 = StringTable.GetString(374786);
            text63 = StringTable.GetString(103354);
            text64 = StringTable.GetString(374838);
            text65 = StringTable.GetString(374930);
            text66 = StringTable.GetString(375046);
            text67 = StringTable.GetString(375098);
            text68 = StringTable.GetString(375166);
            text69 = StringTable.GetString(375218);
            text70 = StringTable.GetString(375270);
            text71 = StringTable.GetString(375322);
            text72 = StringTable.GetString(375438);
            text73 = StringTable.GetString(375506);
            text74 = StringTable.GetString(137500);
            text75 = StringTable.GetString(375686);
            text76 = StringTable.GetString(375866);
            text77 = StringTable.GetString(375918);
            text78 = StringTable.GetString(376034);
            text79 = StringTable.GetString(376062);
            text80 = StringTable.GetString(376242);
            text81 = StringTable.GetString(376294);
            columnName = "";
            settingsKey = StringTable.GetString(376346);

            InitializeComponent();
            ApplyTexts();

            sourceGrid = grid;
            columnName = source;
        }

        /// <summary>
        /// Chains to the base constructor first, so the controls exist before the extended flag is
        /// set.
        /// </summary>
        internal ColumnSettingsForm(DataGridView grid, string source, bool extended)
            : this(grid, source)
        {
            extendedMode = extended;
        }

        /// <summary>
        /// The check box can be set here because the chained constructors have already called
        /// InitializeComponent.
        /// </summary>
        internal ColumnSettingsForm(DataGridView grid, string source, bool extended, bool optionChecked)
            : this(grid, source, extended)
        {
            ((CheckBox)optionCheckBox).Checked = optionChecked;
        }
        #endregion

        #region Methods
        protected override void Dispose(bool disposing)
        {
            // components may be null when nothing registered with it, so it is disposed only when
            // present and only on an explicit Dispose.
            if (disposing && components != null)
            {
                ((IDisposable)components).Dispose();
            }
            base.Dispose(disposing);
        }

        private void ColumnSettingsForm_Load(object sender, EventArgs e)
        {
            // Any exception while filling the list is ignored. The steps after the try still run,
            // using the items added so far.
            try
            {
                ComboBox combo = (ComboBox)columnComboBox;
                // Clearing first prevents duplicate names if Load runs again.
                combo.Items.Clear();
                foreach (DataGridViewColumn column in ((DataGridView)sourceGrid).Columns)
                {
                    // Hidden columns are skipped, so they can neither be listed nor picked as the
                    // default. For example, with columns A (hidden), B and C and an empty source,
                    // the list is B, C and columnName becomes B. With source "C" the list is the
                    // same and columnName stays C.
                    if (!column.Visible)
                        continue;

                    combo.Items.Add(column.Name);

                    // The first visible column becomes the default selection.
                    if (((string)columnName).Length == 0)
                        columnName = column.Name;
                }
            }
            catch { }

            // Runs after the list is filled and before SelectColumn, using the same controls and
            // key that FormClosing passes.
            SettingsManager.IndexOfKey(GetPersistedControls(), settingsKey);
            SelectColumn((string)columnName);
            // On a Form, FindForm returns the form itself, so this uses this form's own position.
            SettingsManager.RestoreWindowPosition(FindForm(), settingsKey);
            ((Control)columnLabel).Visible = ((Control)columnComboBox).Visible;
            // Registration and the edition restrictions run last, after the selection and window
            // position are set.
            AppMonitor.RegisterForm(FindForm(), true);
            ApplyRestrictions();
        }

        private void ColumnSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // GetPersistedControls builds a new array on each call, so load and closing pass the
            // same members in the same order.
            SettingsManager.MatchesControlText(GetPersistedControls(), settingsKey);
            SettingsManager.SaveFormLocation(FindForm(), settingsKey, false);
        }

        /// <summary>
        /// Tab control, check box and the other controls whose state goes to SettingsManager,
        /// listed in a fixed order.
        /// </summary>
        private object[] GetPersistedControls()
        {
            return new object[]
            {
                settingsTabControl,
                optionCheckBox,
                control37,
                control03,
                control29,
                control04,
                control09,
                control08,
                control07,
                control06,
                control16,
                control15,
                control24,
                control27,
                control26,
                control25,
                control36,
                control35,
                control41
            };
        }

        /// <summary>
        /// Fires on every text change, including typed text, so SelectColumn can receive names that
        /// are not in the list.
        /// </summary>
        private void columnComboBox_TextChanged(object sender, EventArgs e)
        {
            SelectColumn(((Control)columnComboBox).Text);
        }

        /// <summary>
        /// Disables six controls when ToolbarController reports a non-full edition or
        /// PresentationAddin.BaseYear is below 2012. For example, a BaseYear of 2010 disables them
        /// even in the full edition. If neither condition holds, their enabled state is left
        /// unchanged.
        /// </summary>
        private void ApplyRestrictions()
        {
            if (!ToolbarController.IsFullEdition() || PresentationAddin.BaseYear < 2012)
            {
                ((Control)restrictedControl6).Enabled = false;
                ((Control)restrictedControl5).Enabled = false;
                ((Control)restrictedControl4).Enabled = false;
                ((Control)restrictedControl2).Enabled = false;
                ((Control)restrictedControl3).Enabled = false;
                ((Control)restrictedControl1).Enabled = false;
            }
        }

        /// <summary>
        /// Removes every occurrence of the two StringTable strings (25890 and 25896). For a name
        /// that contains neither string, this undoes the wrapping added in
        /// copyColumnsLinkLabel_LinkClicked.
        /// </summary>
        private string StripBrackets(string text)
        {
            return text.Replace(StringTable.GetString(25890), "").Replace(StringTable.GetString(25896), "");
        }

        private void helpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Sends the integer 1001 to ShellHelper.WriteIntegerLine. No other action is taken on
            // the click.
            ShellHelper.WriteIntegerLine(1001);
        }

        /// <summary>
        /// Writes one line per combo box item to the diagnostic log, with each name placed between
        /// the two StringTable strings that StripBrackets removes.
        /// </summary>
        private void copyColumnsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // Items are cast to string. This holds because Load adds only column names, but any
            // other item type would throw here.
            foreach (string name in ((ComboBox)columnComboBox).Items)
            {
                sb.AppendLine(StringTable.GetString(25890) + name + StringTable.GetString(25896));
            }
            // The whole list is sent in a single report.
            DiagnosticLogger.ReportNoStack(sb.ToString());
        }

        /// <summary>
        /// One content panel is shared by both tab pages and is reparented into whichever of the
        /// two is selected. Setting Parent removes it from the previous page's controls. For any
        /// other tab, the panel stays where it was but is still brought to the front.
        /// </summary>
        private void settingsTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            object selectedTab = ((TabControl)settingsTabControl).SelectedTab;
            if (selectedTab == firstTabPage)
            {
                ((Control)contentPanel).Parent = (Control)firstTabPage;
            }
            // This reads SelectedTab again instead of reusing selectedTab, and the two checks are
            // independent, so at most one of them matches.
            if (((TabControl)settingsTabControl).SelectedTab == secondTabPage)
            {
                ((Control)contentPanel).Parent = (Control)secondTabPage;
            }
            ((Control)contentPanel).BringToFront();
        }
        #endregion
    }
}
