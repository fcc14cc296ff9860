/*
 * Lets the user pick one visible column of a supplied DataGridView from a combo box, and keeps the
 * form's control state and window position across sessions through SettingsManager under a
 * looked-up settings key. When a form is built, every string field except selectedColumnName is
 * filled through LookupText; the static constructor has already run the library initializer by
 * then. On Load the combo is rebuilt from the grid's visible columns, stored state goes to
 * SettingsManager, the chosen column is selected, and the newer-feature controls are disabled
 * unless a setup check passes. On closing, state goes back to SettingsManager under the same key,
 * and a single shared panel moves between two tab pages as the selected tab changes. The many
 * internal static methods each cast their object arguments to a WinForms, string, regex or helper
 * type and make one call.
 */
namespace ReportingApp
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using AppHelpers;
    using CheckHost;
    using ErrorReporting;
    using ExpressionEngine;
    using PptAuthorAddin;
    using Resources;
    using SettingsStore;
    using Startup5;
    using Toolbar.Installer;
    using Toolkit.Reporting;
    using ValueComparison;

    internal partial class ReportForm : Form
    {
        /// <summary>
        /// Each of these fields is resolved by its own ResourceLookup.GetString call during
        /// construction, before any constructor body runs, so every new ReportForm repeats all the
        /// lookups. Values stay fixed for the life of the instance.
        /// </summary>
        private string text1 = (string)LookupText(10760);
        private string text2 = (string)LookupText(10852);
        private string text3 = (string)LookupText(10904);
        private string text4 = (string)LookupText(10972);
        private string text5 = (string)LookupText(11064);
        private string text6 = (string)LookupText(11092);
        private string text7 = (string)LookupText(11144);
        private string text8 = (string)LookupText(11428);
        private string text9 = (string)LookupText(11496);
        private string text10 = (string)LookupText(11564);
        private string text11 = (string)LookupText(11616);
        private string text12 = (string)LookupText(11668);
        private string text13 = (string)LookupText(11720);
        private string text14 = (string)LookupText(11812);
        private string text15 = (string)LookupText(11904);
        private string text16 = (string)LookupText(11972);
        private string text17 = (string)LookupText(12024);
        private string text18 = (string)LookupText(12076);
        private string text19 = (string)LookupText(12208);
        private string text20 = (string)LookupText(12260);
        private string text21 = (string)LookupText(12312);
        private string text22 = (string)LookupText(12404);
        private string text23 = (string)LookupText(12432);
        private string text24 = (string)LookupText(12548);
        private string text25 = (string)LookupText(12616);
        private string text26 = (string)LookupText(12644);
        private string text27 = (string)LookupText(12712);
        private string text28 = (string)LookupText(12764);
        private string text29 = (string)LookupText(13024);
        private string text30 = (string)LookupText(13140);
        private string text31 = (string)LookupText(13192);
        private string text32 = (string)LookupText(13244);
        private string text33 = (string)LookupText(13296);
        private string text34 = (string)LookupText(13364);
        private string text35 = (string)LookupText(13416);
        private string text36 = (string)LookupText(13468);
        private string text37 = (string)LookupText(13520);
        private string text38 = (string)LookupText(13588);
        private string text39 = (string)LookupText(13656);
        private string text40 = (string)LookupText(13788);
        private string text41 = (string)LookupText(13944);
        private string text42 = (string)LookupText(14012);
        private string text43 = (string)LookupText(14104);
        private string text44 = (string)LookupText(14220);
        private string text45 = (string)LookupText(14336);
        private string text46 = (string)LookupText(14452);
        private string text47 = (string)LookupText(14544);
        private string text48 = (string)LookupText(14596);
        private string text49 = (string)LookupText(14688);
        private string text50 = (string)LookupText(14716);
        private string text51 = (string)LookupText(14784);
        private string text52 = (string)LookupText(14812);
        private string text53 = (string)LookupText(14840);
        private string text54 = (string)LookupText(14892);
        private string text55 = (string)LookupText(14944);
        private string text56 = (string)LookupText(14996);
        private string text57 = (string)LookupText(15048);
        private string text58 = (string)LookupText(15100);
        private string text59 = (string)LookupText(15152);
        private string text60 = (string)LookupText(15204);
        private string text61 = (string)LookupText(15256);
        private string text62 = (string)LookupText(15348);
        private string text63 = (string)LookupText(15400);
        /// <summary>
        /// Holds designer-created components so Dispose can release them; it stays null when none
        /// were created.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// This is one of six controls that UpdateFeatureAvailability disables when the setup check
        /// or the settings version test fails.
        /// </summary>
        private Control newerFeatureControl1;
        private object component1;
        private object component2;
        /// <summary>
        /// This is slot 3 of the array from GetStateControls, so its state is passed to
        /// SettingsManager on both load and close.
        /// </summary>
        internal object ExportSettings;
        private object stateItem2;
        private object component3;
        private object stateItem6;
        private object stateItem5;
        private object stateItem4;
        private Control newerFeatureControl3;
        private Control newerFeatureControl2;
        private object stateItem3;
        private CheckBox optionCheckBox;
        private TabControl tabControl;
        private object component4;
        private TabPage firstTabPage;
        private object component5;
        private object component6;
        private Control comboLabel;
        private object component7;
        private object component8;
        private Control newerFeatureControl4;
        private object stateItem8;
        private object stateItem7;
        private object component9;
        private object component10;
        private object component11;
        private object component12;
        private object component13;
        private object component14;
        private object component15;
        private object stateItem9;
        private object stateItem12;
        private object stateItem11;
        private object stateItem10;
        private Control newerFeatureControl5;
        private object component16;
        /// <summary>
        /// This is slot 4 of the state array, passed to SettingsManager together with the stateItem
        /// fields.
        /// </summary>
        internal object ParentPanel;
        /// <summary>
        /// Load refills this combo from the grid's visible column names, and each text change
        /// selects the named column.
        /// </summary>
        internal ComboBox TargetComboBox;
        private object component17;
        private object component18;
        private object component19;
        private object component20;
        private object component21;
        private object stateItem14;
        private object stateItem13;
        private object stateItem1;
        private TabPage secondTabPage;
        /// <summary>
        /// Unlike the stateItem fields and ExportSettings, this field is not placed in the array
        /// from GetStateControls.
        /// </summary>
        internal object SharedStateCache;
        private object component22;
        private Control newerFeatureControl6;
        private object component23;
        private object stateItem15;
        private object component24;
        private object component25;
        /// <summary>
        /// This one panel is reparented onto whichever of the two tab pages is selected, so both
        /// pages show the same instance.
        /// </summary>
        private Control sharedPanel;
        /// <summary>
        /// This second group is looked up per instance in the same way as the first text fields.
        /// </summary>
        private string text64 = (string)LookupText(15428);
        private string text65 = (string)LookupText(15520);
        private string text66 = (string)LookupText(15636);
        private string text67 = (string)LookupText(15688);
        private string text68 = (string)LookupText(15756);
        private string text69 = (string)LookupText(15808);
        private string text70 = (string)LookupText(15860);
        private string text71 = (string)LookupText(15912);
        private string text72 = (string)LookupText(16028);
        private string text73 = (string)LookupText(16096);
        private string text74 = (string)LookupText(16276);
        private string text75 = (string)LookupText(16304);
        private string text76 = (string)LookupText(16484);
        private string text77 = (string)LookupText(16536);
        private string text78 = (string)LookupText(16652);
        private string text79 = (string)LookupText(16680);
        private string text80 = (string)LookupText(16860);
        private string text81 = (string)LookupText(16912);
        /// <summary>
        /// The grid is supplied by the caller and is only read here: its columns fill the combo
        /// box.
        /// </summary>
        private DataGridView gridView;
        /// <summary>
        /// An empty value tells Load to fall back to the first visible column it adds to the combo.
        /// </summary>
        private string selectedColumnName = "";
        /// <summary>
        /// This flag is set only by the constructors that take a flag argument; otherwise it stays
        /// false.
        /// </summary>
        private bool optionFlag;
        /// <summary>
        /// This key is passed to every SettingsManager call on load and close, so both directions
        /// use the same stored entry.
        /// </summary>
        private string settingsKey = (string)LookupText(16964);

        /// <summary>
        /// A static constructor runs before the first instance is created, so the library
        /// initializer finishes before any field initializer calls LookupText.
        /// </summary>
        static ReportForm()
        {
            InitializeLibrary();
        }

        /// <summary>
        /// InitializeComponent must run first because the other constructors and Load expect
        /// optionCheckBox, the combo and the tab pages to already exist.
        /// </summary>
        internal ReportForm(DataGridView grid, string columnName)
        {
            InitializeComponent();
            gridView = grid;
            selectedColumnName = columnName;
        }

        /// <summary>
        /// Chaining to the two-argument constructor builds the controls and stores the grid and
        /// column before the flag is set.
        /// </summary>
        internal ReportForm(DataGridView grid, string columnName, bool flag)
            : this(grid, columnName)
        {
            optionFlag = flag;
        }

        /// <summary>
        /// The chain guarantees optionCheckBox exists before this sets it. Load later hands
        /// optionCheckBox to SettingsManager along with the other state controls.
        /// </summary>
        internal ReportForm(DataGridView grid, string columnName, bool flag, bool showOption)
            : this(grid, columnName, flag)
        {
            optionCheckBox.Checked = showOption;
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, not during finalization,
        /// then lets Form release the window handle.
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
        /// Steps run in a fixed order: the combo is filled, then stored state is handed over, then
        /// the column is selected, then the window location is restored, and finally feature
        /// availability is applied.
        /// </summary>
        private void ReportForm_Load(object sender, EventArgs e)
        {
            // If filling the combo throws, the exception is discarded and the remaining load steps
            // still run with whatever items were added.
            try
            {
                // Clearing first means that loading the form again does not duplicate entries.
                TargetComboBox.Items.Clear();
                foreach (DataGridViewColumn column in gridView.Columns)
                {
                    // Hidden columns are skipped entirely, so they can neither be listed nor
                    // become the default selection.
                    if (!column.Visible)
                    {
                        continue;
                    }
                    TargetComboBox.Items.Add(column.Name);
                    // Example: given columns A (visible), B (hidden) and C (visible) with an empty
                    // name, the combo gets A and C and the selection becomes A. A name passed to
                    // the constructor is kept unchanged.
                    if (selectedColumnName.Length == 0)
                    {
                        selectedColumnName = column.Name;
                    }
                }
            }
            catch
            {
            }
            // The same 19-slot array and settings key used on closing are passed here, before the
            // column is selected and before the window is placed.
            SettingsManager.CountMatchingItems(GetStateControls(), settingsKey);
            // This uses either the constructor's column name or the first visible column chosen
            // above.
            SelectColumn(selectedColumnName);
            SettingsManager.RestoreWindowLocation(FindForm(), settingsKey);
            // The label is shown or hidden together with the combo box it belongs to.
            comboLabel.Visible = TargetComboBox.Visible;
            // FindForm returns this form itself, and ShellHelper is asked to keep it topmost.
            ShellHelper.SetTopMost(FindForm(), true);
            // This runs last, so any enabled state applied by the earlier steps can still be
            // overridden with false.
            UpdateFeatureAvailability();
        }

        /// <summary>
        /// Mirrors Load using the same array and key: MatchesControlValue receives the controls,
        /// then SaveFormState receives the form with false.
        /// </summary>
        private void ReportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SettingsManager.MatchesControlValue(GetStateControls(), settingsKey);
            SettingsManager.SaveFormState(FindForm(), settingsKey, false);
        }

        /// <summary>
        /// Load and FormClosing both build their state list here, so they always see the same
        /// controls in the same order. Inserting or moving an entry shifts the position of every
        /// later one in both calls.
        /// </summary>
        private object[] GetStateControls()
        {
            object[] controls = new object[19];
            controls[0] = tabControl;
            controls[1] = optionCheckBox;
            controls[2] = stateItem1;
            controls[3] = ExportSettings;
            controls[4] = ParentPanel;
            controls[5] = stateItem2;
            controls[6] = stateItem3;
            controls[7] = stateItem4;
            controls[8] = stateItem5;
            controls[9] = stateItem6;
            controls[10] = stateItem7;
            controls[11] = stateItem8;
            controls[12] = stateItem9;
            controls[13] = stateItem10;
            controls[14] = stateItem11;
            controls[15] = stateItem12;
            controls[16] = stateItem13;
            controls[17] = stateItem14;
            controls[18] = stateItem15;
            return controls;
        }

        /// <summary>
        /// This fires on every text change, including typed partial text, and each change is passed
        /// straight to SelectColumn.
        /// </summary>
        private void TargetComboBox_TextChanged(object sender, EventArgs e)
        {
            SelectColumn(TargetComboBox.Text);
        }

        /// <summary>
        /// The early return leaves the six controls as they are only when SetupHelper.Xuv9Zy7AJx8()
        /// is true and settingsVersion is at least 2012. For example, a version of 2010 disables
        /// all six. This method only ever disables them.
        /// </summary>
        private void UpdateFeatureAvailability()
        {
            if (SetupHelper.Xuv9Zy7AJx8() && PptAddinSettings.settingsVersion >= 2012)
            {
                return;
            }
            newerFeatureControl1.Enabled = newerFeatureControl2.Enabled = newerFeatureControl3.Enabled =
                newerFeatureControl4.Enabled = newerFeatureControl5.Enabled = newerFeatureControl6.Enabled = false;
        }

        /// <summary>
        /// Removes every occurrence of the two looked-up strings, which are the same strings
        /// ListColumnsLink_LinkClicked writes before and after each column name. Applying it to one
        /// of those lines therefore gives back the bare name.
        /// </summary>
        private string RemoveDelimiters(string text)
        {
            return text.Replace((string)LookupText(17002), "").Replace((string)LookupText(17008), "");
        }

        /// <summary>
        /// Sends the fixed id 1001 to Workspace2.LogId, the same call that ShowHelpTopic(1001)
        /// makes.
        /// </summary>
        private void HelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Workspace2.LogId(1001);
        }

        /// <summary>
        /// Writes one line per combo item with the two looked-up strings around it and reports the
        /// whole block through ErrorLogger.ReportNoStack. The cast to string holds because Load
        /// adds only column names.
        /// </summary>
        private void ListColumnsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            StringBuilder builder = new StringBuilder();
            foreach (string item in TargetComboBox.Items)
            {
                builder.AppendLine((string)LookupText(17002) + item + (string)LookupText(17008));
            }
            ErrorLogger.ReportNoStack(builder.ToString());
        }

        /// <summary>
        /// Setting Parent moves sharedPanel out of its previous page's control collection. If any
        /// other tab is selected, the panel stays where it was.
        /// </summary>
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == firstTabPage)
            {
                sharedPanel.Parent = firstTabPage;
            }
            if (tabControl.SelectedTab == secondTabPage)
            {
                sharedPanel.Parent = secondTabPage;
            }
            // Without this call the panel could be drawn behind controls that already sit on the
            // page.
            sharedPanel.BringToFront();
        }

        /// <summary>
        /// Like every wrapper below, this casts its object argument directly, so a value of the
        /// wrong type throws InvalidCastException.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// Each SuspendLayout needs a matching ResumeLayout (ResumeControlLayout or
        /// ResumeFormLayout); otherwise layout stays deferred.
        /// </summary>
        internal static void BeginControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// This must be paired with EndInitialize on the same object, because the component waits
        /// for EndInit to finish initializing.
        /// </summary>
        internal static void BeginInitialize(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetButtonFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// All string fields are filled through this forwarder to ResourceLookup.GetString, so a
        /// change here affects every field.
        /// </summary>
        internal static object LookupText(int id)
        {
            return ResourceLookup.GetString(id);
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        /// <summary>
        /// Passing null clears the control's text.
        /// </summary>
        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Using += means that adding the same handler twice makes it run twice per click.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetDropDownWidth(object comboBox, int width)
        {
            ((ComboBox)comboBox).DropDownWidth = width;
        }

        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// The values argument must be an object array; the items are appended after any that are
        /// already in the collection.
        /// </summary>
        internal static void AddComboItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        internal static void SetCheckState(object checkBox, CheckState state)
        {
            ((CheckBox)checkBox).CheckState = state;
        }

        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        /// <summary>
        /// This is the live collection of the control, so adding to it through AddControl changes
        /// the control's children immediately.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetTabItemSize(object tabControl, Size size)
        {
            ((TabControl)tabControl).ItemSize = size;
        }

        internal static void SetTabPadding(object tabControl, Point padding)
        {
            ((TabControl)tabControl).Padding = padding;
        }

        internal static void SetSelectedTabIndex(object tabControl, int index)
        {
            ((TabControl)tabControl).SelectedIndex = index;
        }

        internal static void AddSelectedIndexChangedHandler(object tabControl, object handler)
        {
            ((TabControl)tabControl).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void SetTabPageLocation(object tabPage, Point location)
        {
            ((TabPage)tabPage).Location = location;
        }

        internal static void SetPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }

        internal static void SetTabPageIndex(object tabPage, int index)
        {
            ((TabPage)tabPage).TabIndex = index;
        }

        internal static void SetTabPageUseVisualStyle(object tabPage, bool value)
        {
            ((TabPage)tabPage).UseVisualStyleBackColor = value;
        }

        internal static Color BlueColor()
        {
            return Color.Blue;
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void SetGroupBoxTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        /// <summary>
        /// NumericUpDown rejects a value outside Minimum to Maximum with
        /// ArgumentOutOfRangeException, so the bounds have to be set first.
        /// </summary>
        internal static void SetNumericValue(object numeric, decimal value)
        {
            ((NumericUpDown)numeric).Value = value;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetLinkLabelTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }

        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void SetBorderStyle(object textBox, BorderStyle style)
        {
            ((TextBoxBase)textBox).BorderStyle = style;
        }

        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        internal static Color WhiteColor()
        {
            return Color.White;
        }

        /// <summary>
        /// Alpha is always 255. Any component outside 0 to 255 makes Color.FromArgb throw
        /// ArgumentException.
        /// </summary>
        internal static Color MakeColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetReadOnly(object textBox, bool value)
        {
            ((TextBoxBase)textBox).ReadOnly = value;
        }

        /// <summary>
        /// Raising Minimum above the current Value makes NumericUpDown raise Value to match.
        /// </summary>
        internal static void SetNumericMinimum(object numeric, decimal value)
        {
            ((NumericUpDown)numeric).Minimum = value;
        }

        internal static void SetImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        internal static void SetRadioChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        internal static void SetNumericMaximum(object numeric, decimal value)
        {
            ((NumericUpDown)numeric).Maximum = value;
        }

        internal static Color RedColor()
        {
            return Color.Red;
        }

        internal static void SetDropDownStyle(object comboBox, ComboBoxStyle style)
        {
            ((ComboBox)comboBox).DropDownStyle = style;
        }

        internal static void AddTextChangedHandler(object control, object handler)
        {
            ((Control)control).TextChanged += (EventHandler)handler;
        }

        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        internal static object GetFormControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetFormBorderStyle(object form, FormBorderStyle style)
        {
            ((Form)form).FormBorderStyle = style;
        }

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        internal static void SetMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }

        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        internal static void SetTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        internal static void SetTopMost(object form, bool value)
        {
            ((Form)form).TopMost = value;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Passing false keeps deferred layout from running now; PerformControlLayout can force it
        /// afterwards.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void EndInitialize(object target)
        {
            ((ISupportInitialize)target).EndInit();
        }

        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformFormLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ClearComboItems(object items)
        {
            ((ComboBox.ObjectCollection)items).Clear();
        }

        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// DataGridViewColumnCollection derives from BaseCollection, which is why this cast works
        /// for grid columns.
        /// </summary>
        internal static object GetEnumerator13(object collection)
        {
            return ((BaseCollection)collection).GetEnumerator();
        }

        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static bool IsColumnVisible(object band)
        {
            return ((DataGridViewBand)band).Visible;
        }

        internal static object GetColumnName(object column)
        {
            return ((DataGridViewColumn)column).Name;
        }

        internal static int AddComboItem(object items, object item)
        {
            return ((ComboBox.ObjectCollection)items).Add(item);
        }

        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Current is valid only after MoveNext has returned true.
        /// </summary>
        internal static bool MoveNext12(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Forwards to the same SettingsManager.CountMatchingItems call that Load makes and returns
        /// its count.
        /// </summary>
        internal static int StoreSettingValue(object controls, object key)
        {
            return SettingsManager.CountMatchingItems(controls, key);
        }

        internal static object FindParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        /// <summary>
        /// This is the same window-location restore that Load performs directly.
        /// </summary>
        internal static void ApplyFormState(object form, object key)
        {
            SettingsManager.RestoreWindowLocation(form, key);
        }

        internal static bool IsVisible(object control)
        {
            return ((Control)control).Visible;
        }

        internal static void SetVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        /// <summary>
        /// Forwards to ShellHelper.SetTopMost, the call Load makes with true.
        /// </summary>
        internal static void SetWaitState(object form, bool value)
        {
            ShellHelper.SetTopMost(form, value);
        }

        /// <summary>
        /// This is the same SettingsManager call that FormClosing makes with the state array.
        /// </summary>
        internal static bool HasStoredValue(object controls, object key)
        {
            return SettingsManager.MatchesControlValue(controls, key);
        }

        internal static void StoreValue(object form, object key, bool value)
        {
            SettingsManager.SaveFormState(form, key, value);
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static bool ColumnsContainName(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns).Contains((string)name);
        }

        internal static object GetColumnByName(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns)[(string)name];
        }

        internal static object GetHeaderText(object column)
        {
            return ((DataGridViewColumn)column).HeaderText;
        }

        /// <summary>
        /// string.Concat treats null parts as empty, so a null argument adds nothing rather than
        /// throwing.
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// This is the same setup check that UpdateFeatureAvailability combines with the settings
        /// version.
        /// </summary>
        internal static bool IsLibraryReady()
        {
            return SetupHelper.Xuv9Zy7AJx8();
        }

        internal static void SetEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }

        /// <summary>
        /// The string operator compares by value with ordinal rules, so two nulls are equal and "a"
        /// does not equal "A".
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// This blocks until the message box is closed and returns the button that was pressed.
        /// </summary>
        internal static DialogResult ShowMessage(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        internal static object GetRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        /// <summary>
        /// An index outside the row count throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        internal static object GetCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        internal static object GetCellByName(object cells, object name)
        {
            return ((DataGridViewCellCollection)cells)[(string)name];
        }

        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static object GetToolTipText(object cell)
        {
            return ((DataGridViewCell)cell).ToolTipText;
        }

        internal static void SetToolTipText(object cell, object text)
        {
            ((DataGridViewCell)cell).ToolTipText = (string)text;
        }

        /// <summary>
        /// This is modal: it returns only after the form closes, and gives back its DialogResult.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static bool IsRegexMatch(object regex, object input)
        {
            return ((Regex)regex).IsMatch((string)input);
        }

        internal static decimal GetNumericValue(object numeric)
        {
            return ((NumericUpDown)numeric).Value;
        }

        /// <summary>
        /// Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4. A value outside
        /// the Int32 range throws OverflowException.
        /// </summary>
        internal static int ToInt(decimal value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// A count of -1 replaces every match. Scanning begins at startAt, so text before that
        /// index is never changed.
        /// </summary>
        internal static object RegexReplace(object regex, object input, object replacement, int count, int startAt)
        {
            return ((Regex)regex).Replace((string)input, (string)replacement, count, startAt);
        }

        /// <summary>
        /// Forwards all three arguments unchanged to CheckProvider.gSi1MjSRI2.
        /// </summary>
        internal static bool CompareValues(object first, object second, object third)
        {
            return CheckProvider.gSi1MjSRI2(first, second, third);
        }

        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        /// <summary>
        /// This keeps only the characters before startIndex: "abc" with 1 gives "a". An index of
        /// -1, which IndexOfChar returns when there is no match, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object RemoveFrom(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        /// <summary>
        /// Parses the string as a 16-bit integer: "12" gives 12 and null gives 0. Non-numeric text
        /// throws FormatException and values beyond -32768 to 32767 throw OverflowException.
        /// </summary>
        internal static short ToShort(object text)
        {
            return Convert.ToInt16((string)text);
        }

        /// <summary>
        /// "abc" with 1 gives "bc". An index greater than the length throws.
        /// </summary>
        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        internal static bool IsRadioChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        internal static int MinOf(int first, int second)
        {
            return Math.Min(first, second);
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// This is the same ErrorLogger.ReportNoStack target that ListColumnsLink_LinkClicked
        /// writes to.
        /// </summary>
        internal static void WriteLog(object text)
        {
            ErrorLogger.ReportNoStack(text);
        }

        internal static bool IsReportable(object value)
        {
            return CheckProvider.tTG1din7vP(value);
        }

        internal static bool CheckLicenseState()
        {
            return PptAddinSettings.CheckEmptyStringsEqual();
        }

        /// <summary>
        /// Forwards to TextFileHelper.i3l9wqcihmX with the source and index unchanged.
        /// </summary>
        internal static object GetItemAt(object source, int index)
        {
            return TextFileHelper.i3l9wqcihmX(source, index);
        }

        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        /// <summary>
        /// Like ToInt, this rounds half to even, and it throws OverflowException outside -32768 to
        /// 32767.
        /// </summary>
        internal static short DecimalToShort(decimal value)
        {
            return Convert.ToInt16(value);
        }

        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// Hands the expression string to Calculator2.Calculate and returns its result unchanged.
        /// </summary>
        internal static object LookupByKey(object calculator, object expression)
        {
            return ((Calculator2)calculator).Calculate((string)expression);
        }

        internal static int GetBandIndex(object band)
        {
            return ((DataGridViewBand)band).Index;
        }

        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        internal static double ToDoubleValue(object value)
        {
            return Convert.ToDouble(value);
        }

        /// <summary>
        /// Delegates to the instance method TextFileHelper.FormatWithDigits, so the helper argument
        /// must be a TextFileHelper.
        /// </summary>
        internal static object FormatWithPrecision(object helper, double value, int digits)
        {
            return ((TextFileHelper)helper).FormatWithDigits(value, digits);
        }

        internal static void ShowHelpTopic(int topicId)
        {
            Workspace2.LogId(topicId);
        }

        internal static object GetItemsEnumerator(object items)
        {
            return ((ComboBox.ObjectCollection)items).GetEnumerator();
        }

        internal static object AppendLine7(object builder, object text)
        {
            return ((StringBuilder)builder).AppendLine((string)text);
        }

        internal static object GetSelectedTab(object tabControl)
        {
            return ((TabControl)tabControl).SelectedTab;
        }

        /// <summary>
        /// Reparenting removes the control from its old parent, which the tab handler relies on to
        /// move the shared panel.
        /// </summary>
        internal static void SetParentControl(object control, object parent)
        {
            ((Control)control).Parent = (Control)parent;
        }

        internal static void BringToFront2(object control)
        {
            ((Control)control).BringToFront();
        }

        /// <summary>
        /// The static constructor calls this, so StaticInitializer.Initialize runs once per
        /// application domain, before the first ReportForm is built.
        /// </summary>
        internal static void InitializeLibrary()
        {
            StaticInitializer.Initialize();
        }
    }
}
