using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using App.Config2;

namespace FileFilterOptions
{
    internal partial class OptionsForm : Form
    {
        #region constructors
        /// <summary>
        /// Strings are looked up before InitializeComponent, which may read them. The looked-up
        /// settings file name is then overwritten by the argument, so that lookup result is never
        /// used here.
        /// </summary>
        internal OptionsForm(string settingsFile)
        {
            InitializeLibrary();
            this.caption01 = LookupString(195814);
            this.caption02 = LookupString(195906);
            this.caption03 = LookupString(195998);
            this.caption04 = LookupString(196114);
            this.caption05 = LookupString(196166);
            this.caption06 = LookupString(196234);
            this.caption07 = LookupString(196302);
            this.caption08 = LookupString(196418);
            this.caption09 = LookupString(196510);
            this.caption10 = LookupString(196642);
            this.caption11 = LookupString(196734);
            this.caption12 = LookupString(196762);
            this.caption13 = LookupString(196854);
            this.caption14 = LookupString(196922);
            this.settingsFile = LookupString(18348);
            this.settingsKey = LookupString(196974);
            this.checkConfigurationProperties = true;
            this.caption15 = LookupString(196988);
            this.caption16 = LookupString(197040);
            this.caption17 = LookupString(197092);
            this.caption18 = LookupString(197224);
            this.caption19 = LookupString(15314);
            this.caption20 = LookupString(197356);
            this.caption21 = LookupString(197424);
            this.caption22 = LookupString(197516);
            this.caption23 = LookupString(197632);
            this.caption24 = LookupString(197724);
            this.caption25 = LookupString(197816);
            this.caption26 = LookupString(197868);
            this.caption27 = LookupString(198024);
            this.caption28 = LookupString(198076);
            this.caption29 = LookupString(198128);
            this.caption30 = LookupString(198180);
            this.caption31 = LookupString(198336);
            this.caption32 = LookupString(198516);
            this.caption33 = LookupString(198584);
            this.caption34 = LookupString(198764);
            this.caption35 = LookupString(198832);
            this.caption36 = LookupString(4018);
            this.caption37 = LookupString(198988);
            // InitializeFormBase runs before InitializeComponent. LoadOptions runs last, after
            // settingsFile is set, so the options are loaded from the passed file.
            InitializeComponent();
            this.settingsFile = settingsFile;
            this.LoadOptions();
        }
        /// <summary>
        /// Same set-up as the other constructor, but it keeps the label so Save can show the status
        /// text from LoadOptions. The caption lookup order here differs, which does not matter
        /// because each lookup is independent.
        /// </summary>
        internal OptionsForm(string settingsFile, ref System.Windows.Forms.Label statusLabel)
        {
            InitializeLibrary();
            this.caption18 = LookupString(197224);
            this.caption21 = LookupString(197424);
            this.caption02 = LookupString(195906);
            this.caption03 = LookupString(195998);
            this.caption04 = LookupString(196114);
            this.caption20 = LookupString(197356);
            this.caption01 = LookupString(195814);
            this.caption07 = LookupString(196302);
            this.caption05 = LookupString(196166);
            this.caption06 = LookupString(196234);
            this.caption08 = LookupString(196418);
            this.caption09 = LookupString(196510);
            this.caption10 = LookupString(196642);
            this.caption11 = LookupString(196734);
            this.caption12 = LookupString(196762);
            this.caption13 = LookupString(196854);
            this.caption14 = LookupString(196922);
            this.settingsFile = LookupString(18348);
            this.settingsKey = LookupString(196974);
            this.checkConfigurationProperties = true;
            this.caption15 = LookupString(196988);
            this.caption16 = LookupString(197040);
            this.caption17 = LookupString(197092);
            this.caption19 = LookupString(15314);
            this.caption22 = LookupString(197516);
            this.caption23 = LookupString(197632);
            this.caption24 = LookupString(197724);
            this.caption25 = LookupString(197816);
            this.caption26 = LookupString(197868);
            this.caption27 = LookupString(198024);
            this.caption28 = LookupString(198076);
            this.caption29 = LookupString(198128);
            this.caption30 = LookupString(198180);
            this.caption31 = LookupString(198336);
            this.caption32 = LookupString(198516);
            this.caption33 = LookupString(198584);
            this.caption34 = LookupString(198764);
            this.caption35 = LookupString(198832);
            this.caption36 = LookupString(4018);
            this.caption37 = LookupString(198988);
            InitializeComponent();
            // settingsFile must be assigned before LoadOptions runs, as in the other constructor.
            this.settingsFile = settingsFile;
            this.statusLabel = statusLabel;
            this.LoadOptions();
        }

        /// <summary>
        /// Runs once per type, before any instance is built, so the embedded resources are ready
        /// before the constructors look up strings.
        /// </summary>
        static OptionsForm()
        {
            InitializeStaticData();
        }
        #endregion
        #region properties

        /// <summary>
        /// Control order: the tab control, the filter radio buttons, then the options and inputs.
        /// The list is handed to the settings store on Save, so any change to this order or set
        /// must match how LoadOptions reads the values back.
        /// </summary>
        private System.Windows.Forms.Control[] GetOptionControls()
        {
            return new System.Windows.Forms.Control[]
            {
                tabControlFilters,
                radioButtonNoFilter,
                radioButtonFirstFilter,
                radioButtonSecondFilter,
                checkBoxConfigurationProperties,
                optionControl2,
                checkBoxOption1,
                checkBoxOption2,
                checkBoxOption4,
                checkBoxOption3,
                checkBoxFlag1,
                checkBoxFlag2,
                checkBoxFlag3,
                optionInput1,
                optionInput4,
                optionInput2,
                optionInput3
            };
        }
        #endregion
        #region methods

        /// <summary>
        /// The mode defaults to 0. The two checks run in order, so if both radio buttons read as
        /// checked, mode 2 wins.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            int mode = 0;

            if (IsRadioChecked(this.radioButtonMode1))
            {
                mode = 1;
            }

            if (IsRadioChecked(this.radioButtonMode2))
            {
                mode = 2;
            }

            // The mode is saved before the control values, and the options are then read back. The
            // status text therefore reflects what was stored, not the unsaved controls.
            MatchesEntry(this.settingsKey, this.settingsFile, mode);
            ContainsEntry(this.GetOptionControls(), this.settingsKey, this.settingsFile);
            string status = this.LoadOptions();

            // The form built without a status label leaves statusLabel null, so nothing is shown
            // in that case.
            if (this.statusLabel != null)
            {
                SetControlText(this.statusLabel, status);
            }

            CloseForm(this);
        }

        /// <summary>
        /// Window bounds are applied before the stored mode is read. A stored mode other than 0, 1
        /// or 2 leaves every mode radio button unchanged.
        /// </summary>
        private void OptionsForm_Load(object sender, EventArgs e)
        {
            RegisterItem(GetParentForm(this), this.settingsKey);
            int mode = CompareItems(this.settingsKey, this.settingsFile);

            if (mode == 0)
            {
                SetRadioChecked(this.radioButtonMode0, true);
            }
            else
            {
                if (mode == 1)
                {
                    SetRadioChecked(this.radioButtonMode1, true);
                }
                else
                {
                    if (mode == 2)
                    {
                        SetRadioChecked(this.radioButtonMode2, true);
                    }
                }
            }

            // Runs once on load so that the tab selection and enabled states match the restored
            // radio buttons and check boxes before any change event fires.
            this.UpdateControlStates(null, null);
        }

        /// <summary>
        /// The window state is saved on every close, whether or not Save was pressed. Only the mode
        /// and the options depend on the Save button.
        /// </summary>
        private void OptionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveDocument(GetParentForm(this), this.settingsKey, true);
        }

        private void linkLabelHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowHelpTopic(1004);
        }

        /// <summary>
        /// Shared handler for the filter radio buttons and the option check boxes. With no filter
        /// chosen the tab selection is left as it was, and only the tab control is disabled.
        /// </summary>
        private void UpdateControlStates(object sender, EventArgs e)
        {
            if (IsRadioChecked(this.radioButtonFirstFilter))
            {
                SetSelectedTab(this.tabControlFilters, 0);
            }
            else
            {
                if (IsRadioChecked(this.radioButtonSecondFilter))
                {
                    SetSelectedTab(this.tabControlFilters, 1);
                }
            }

            SetControlEnabled(this.tabControlFilters, !IsRadioChecked(this.radioButtonNoFilter));
            // Each input box is usable only while its check box is ticked.
            SetControlEnabled(this.optionInput2, IsCheckBoxChecked(this.checkBoxOption2));
            SetControlEnabled(this.optionInput1, IsCheckBoxChecked(this.checkBoxOption1));
            SetControlEnabled(this.optionInput3, IsCheckBoxChecked(this.checkBoxOption3));
            SetControlEnabled(this.optionInput4, IsCheckBoxChecked(this.checkBoxOption4));
        }

        /// <summary>
        /// Returns 0, 1 or 2. Mode 0 always gives 2, so every document passes. Mode 1 gives 2 on
        /// the first property rule or path pattern that matches, else 1. Mode 2 turns this round:
        /// it gives 1 on the first match, else 2. Any other ExportMode gives 0.
        /// </summary>
        private int EvaluateDocumentFilter(SolidWorks.Interop.sldworks.ModelDoc2 document, string configuration)
        {
            if (this.ExportMode == 0)
            {
                return 2;
            }

            // fileParts is read by both path-rule branches. It is computed before the mode is
            // checked, so any document reaching this line is parsed even if no path rule is
            // enabled.
            string[] fileParts = (string[])GetFileParts(document.GetPathName());

            // An empty configuration name is swapped for the looked-up default name before
            // properties are read. Without this, the configuration read would return file-level
            // properties instead.
            if (StringsEqual(configuration, ""))
            {
                configuration = (string)LookupString(52536);
            }

            List<string> entries = new List<string>();

            if (this.ExportMode == 1)
            {
                if (this.firstFilterByProperties)
                {
                    if (this.checkConfigurationProperties)
                    {
                        // Reads the chosen property names from the given configuration. Each name
                        // can add up to two "name<sep>value" entries, and the property rules below
                        // are tested against those entries.
                        List<ConfigHolder> configurationProperties = App.CustomProperties.CustomPropertyReader.GetConfigurationProperties(document, configuration, this.firstFilterPropertyNames);
                        this.AddPropertyEntries(configurationProperties, ref entries);
                    }

                    if (this.checkFileProperties)
                    {
                        // An empty configuration name reads the file-level properties. With both
                        // flags set, the entries from the configuration and from the file go into
                        // one list, so a rule can match either source.
                        List<ConfigHolder> fileProperties = App.CustomProperties.CustomPropertyReader.GetConfigurationProperties(document, "", this.firstFilterPropertyNames);
                        this.AddPropertyEntries(fileProperties, ref entries);
                    }

                    char[] separator = new char[] { '=' };

                    foreach (string rule in this.firstFilterPropertyRules)
                    {
                        string[] ruleParts = (string[])SplitText(rule, separator);

                        // A rule whose value part equals the looked-up wildcard string is a
                        // presence test. It passes when any entry with the same name has a
                        // non-empty value, whatever that value is.
                        if (ruleParts.Length == 2 && StringsEqual(ruleParts[1], LookupString(86510)))
                        {
                            foreach (string entry in entries)
                            {
                                string[] entryParts = (string[])SplitText(entry, separator);

                                // Each entry is split on '=' only. A value that holds '=' still
                                // gives a non-empty second part, so the presence test holds. If
                                // the joining text from AddPropertyEntries holds no '=',
                                // entryParts has one element and entryParts[1] throws.
                                if (StringsEqual(ruleParts[0], entryParts[0]) && GetLength(entryParts[1]) > 0)
                                {
                                    return 2;
                                }
                            }

                            // A wildcard rule that finds no entry moves on to the next rule. It
                            // never falls through to the exact match below.
                            continue;
                        }

                        // Every other rule must equal a whole "name<sep>value" entry, case
                        // included. A value matches only when it equals the stored text exactly.
                        if (entries.Contains(rule))
                        {
                            return 2;
                        }
                    }
                }

                if (this.firstFilterByPath)
                {
                    foreach (string pattern in this.firstFilterPathPatterns)
                    {
                        // A pattern without the looked-up marker is searched in fileParts[1]. A
                        // pattern with it is searched in fileParts[0]. Both are case-sensitive
                        // substring searches, and fileParts must have at least two elements.
                        if (IndexOfText(pattern, LookupString(20140)) == -1)
                        {
                            if (IndexOfText(fileParts[1], pattern) != -1)
                            {
                                return 2;
                            }
                        }
                        else
                        {
                            if (IndexOfText(fileParts[0], pattern) != -1)
                            {
                                return 2;
                            }
                        }
                    }
                }

                // In mode 1 a document that matches no enabled rule is rejected. With both rule
                // kinds switched off, every document is rejected.
                return 1;
            }

            if (this.ExportMode == 2)
            {
                if (this.secondFilterByProperties)
                {
                    if (this.checkConfigurationProperties)
                    {
                        List<ConfigHolder> configurationProperties = App.CustomProperties.CustomPropertyReader.GetConfigurationProperties(document, configuration, this.secondFilterPropertyNames);
                        this.AddPropertyEntries(configurationProperties, ref entries);
                    }

                    if (this.checkFileProperties)
                    {
                        List<ConfigHolder> fileProperties = App.CustomProperties.CustomPropertyReader.GetConfigurationProperties(document, "", this.secondFilterPropertyNames);
                        this.AddPropertyEntries(fileProperties, ref entries);
                    }

                    // The second rule set has no wildcard handling. Each rule is compared only as
                    // an exact "name<sep>value" entry.
                    foreach (string rule in this.secondFilterPropertyRules)
                    {
                        if (entries.Contains(rule))
                        {
                            return 1;
                        }
                    }
                }

                if (this.secondFilterByPath)
                {
                    foreach (string pattern in this.secondFilterPathPatterns)
                    {
                        if (IndexOfText(pattern, LookupString(20140)) == -1)
                        {
                            if (IndexOfText(fileParts[1], pattern) != -1)
                            {
                                return 1;
                            }
                        }
                        else
                        {
                            if (IndexOfText(fileParts[0], pattern) != -1)
                            {
                                return 1;
                            }
                        }
                    }
                }

                // In mode 2 a document that matches no enabled rule passes. With both rule kinds
                // switched off, every document passes.
                return 2;
            }

            return 0;
        }

        /// <summary>
        /// Adds one entry for the secondary value. If the primary value differs, it adds a second
        /// entry for that too. Properties with an empty label are skipped. Each entry is the label,
        /// the looked-up separator 20218, and the value. The '=' split and the exact rule match
        /// depend on that separator.
        /// </summary>
        private void AddPropertyEntries(List<ConfigHolder> properties, ref List<string> entries)
        {
            foreach (ConfigHolder property in properties)
            {
                if (((string)property.Label).Length != 0)
                {
                    entries.Add(((string)property.Label) + StringResources.StringTable.GetString(20218) + ((string)property.ProtectedSecondary));

                    // The second entry is added only when the two values differ, so a property
                    // never contributes the same entry twice.
                    if ((string)property.ProtectedValue != (string)property.ProtectedSecondary)
                    {
                        entries.Add(((string)property.Label) + StringResources.StringTable.GetString(20218) + ((string)property.ProtectedValue));
                    }
                }
            }
        }
        /// <summary>
        /// The component container is disposed only on explicit disposal and only if it exists. The
        /// base form is always disposed after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                DisposeObject(this.components);
            }

            base.Dispose(disposing);
        }
        #endregion
        #region fields
        private object caption01;
        private object caption02;
        private object caption03;
        private object caption04;
        private object caption05;
        private object caption06;
        private object caption07;
        private object caption08;
        private object caption09;
        private object caption10;
        private object caption11;
        private object caption12;
        private object caption13;
        private object caption14;
        private object settingsFile;
        private object settingsKey;
        private System.Windows.Forms.Label statusLabel;
        internal int ExportMode = 0;
        private bool checkConfigurationProperties;
        private bool checkFileProperties;
        private List<string> firstFilterPropertyNames = null;
        private List<string> secondFilterPropertyNames = null;
        private List<string> additionalNames = null;
        private List<string> firstFilterPropertyRules = null;
        private List<string> secondFilterPropertyRules = null;
        private List<string> firstFilterPathPatterns = null;
        private List<string> secondFilterPathPatterns = null;
        private bool firstFilterByProperties = false;
        private bool firstFilterByPath = false;
        private bool secondFilterByProperties = false;
        private bool secondFilterByPath = false;
        private bool optionFlag1 = false;
        private bool optionFlag2 = false;
        private bool optionFlag3 = false;
        private object caption15;
        private object caption16;
        private object caption17;
        private object caption18;
        private object caption19;
        private object caption20;
        private object caption21;
        private object caption22;
        private object caption23;
        private object caption24;
        private object caption25;
        private object caption26;
        private object caption27;
        private object caption28;
        private object caption29;
        private object caption30;
        private object caption31;
        private object caption32;
        private object caption33;
        private object caption34;
        private object caption35;
        private object caption36;
        private object caption37;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox optionInput1;
        private System.Windows.Forms.Button formControl1;
        private System.Windows.Forms.CheckBox checkBoxOption1;
        private System.Windows.Forms.TabControl tabControlFilters;
        private System.Windows.Forms.TabPage tabPageFirstFilter;
        private System.Windows.Forms.TabPage tabPageSecondFilter;
        private System.Windows.Forms.TextBox optionInput4;
        private System.Windows.Forms.CheckBox checkBoxConfigurationProperties;
        private System.Windows.Forms.CheckBox optionControl2;
        private System.Windows.Forms.LinkLabel linkLabelHelp;
        private System.Windows.Forms.TextBox optionInput2;
        private System.Windows.Forms.TextBox optionInput3;
        private System.Windows.Forms.CheckBox checkBoxOption2;
        private System.Windows.Forms.RadioButton radioButtonFirstFilter;
        private System.Windows.Forms.RadioButton radioButtonSecondFilter;
        private System.Windows.Forms.CheckBox checkBoxOption3;
        private System.Windows.Forms.CheckBox checkBoxOption4;
        private System.Windows.Forms.CheckBox checkBoxFlag2;
        private System.Windows.Forms.CheckBox checkBoxFlag1;
        private System.Windows.Forms.CheckBox checkBoxFlag3;
        private System.Windows.Forms.RadioButton radioButtonNoFilter;
        private System.Windows.Forms.RadioButton radioButtonMode0;
        private System.Windows.Forms.GroupBox groupBoxScope;
        private System.Windows.Forms.RadioButton radioButtonMode2;
        private System.Windows.Forms.RadioButton radioButtonMode1;
        #endregion
        #region supporting methods
        internal static void InitializeLibrary()
        {
            Bootstrap2.Loader2.DoNothing();
            return;
        }
        #endregion

        #region
        internal static object LookupString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
        internal static bool IsTrue()
        {
            return true;
        }

        internal static bool IsFalse()
        {
            return false;
        }
        internal static bool IsRadioChecked(object target)
        {
            return ((System.Windows.Forms.RadioButton)target).Checked;
        }
        /// <summary>
        /// Stores the mode value under the given key in the given settings file.
        /// </summary>
        internal static bool MatchesEntry(object first, object second, int value)
        {
            return SettingsPersistence.SettingsManager.ModifyStringList(first, second, value);
        }
        internal static bool ContainsEntry(object first, object second, object third)
        {
            return SettingsPersistence.SettingsManager.IsSettingMatch(first, second, third);
        }
        internal static void SetControlText(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Text = (string)value;
            return;
        }
        internal static void CloseForm(object target)
        {
            ((System.Windows.Forms.Form)target).Close();
            return;
        }
        internal static object GetParentForm(object target)
        {
            return ((System.Windows.Forms.Control)target).FindForm();
        }
        internal static void RegisterItem(object first, object second)
        {
            SettingsPersistence.SettingsManager.ApplyWindowBounds(first, second);
            return;
        }
        /// <summary>
        /// Reads the stored mode for the key. The load handler treats only 0, 1 and 2 as valid.
        /// </summary>
        internal static int CompareItems(object first, object second)
        {
            return SettingsPersistence.SettingsManager.CompareVersions(first, second);
        }
        internal static void SetRadioChecked(object target, bool value)
        {
            ((System.Windows.Forms.RadioButton)target).Checked = value;
            return;
        }

        internal static void SaveDocument(object first, object second, bool value)
        {
            SettingsPersistence.SettingsManager.BuildWindowStateString(first, second, value);
            return;
        }
        internal static void ShowHelpTopic(int topic)
        {
            Authoring.ShellHelper.WriteIntegerLine(topic);
            return;
        }
        internal static void SetSelectedTab(object target, int value)
        {
            ((System.Windows.Forms.TabControl)target).SelectedIndex = value;
            return;
        }
        internal static void SetControlEnabled(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).Enabled = value;
            return;
        }
        internal static bool IsCheckBoxChecked(object target)
        {
            return ((System.Windows.Forms.CheckBox)target).Checked;
        }
        internal static int ComputeDifference(object first, object second, object third)
        {
            return SettingsPersistence.SettingsManager.IndexOfSetting(first, second, third);
        }
        internal static object GetTextLines(object target)
        {
            return ((System.Windows.Forms.TextBoxBase)target).Lines;
        }
        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }
        internal static object TruncateText(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }
        internal static int GetListCount(object list)
        {
            return ((System.Collections.Generic.List<string>)list).Count;
        }
        internal static object ExecuteQuery(object first, object second, object third)
        {
            return TextFormatting.MessageTemplates.FormatTriple(first, second, third);
        }
        internal static object Concatenate(object first, object second)
        {
            return ((string)first) + ((string)second);
        }
        internal static object AddObjects(object first, object second)
        {
            return TextFormatting.MessageTemplates.FormatPair(first, second);
        }
        internal static object ToArrayOf(object value)
        {
            return FileTools.FileHelper.JoinLastTwoParts(value);
        }
        internal static void DisposeResource(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ClearReport(value);
            return;
        }
        internal static void AssignValue(object first, object second)
        {
            SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(first, second);
            return;
        }
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }
        /// <summary>
        /// The result is cast to string[] by the caller, which indexes elements 0 and 1.
        /// </summary>
        internal static object GetFileParts(object path)
        {
            return FileTools.FileHelper.ParseDirectorySpec(path);
        }
        /// <summary>
        /// Ordinal equality with null treated as a value: two nulls are equal, and null never
        /// equals "".
        /// </summary>
        internal static bool StringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }
        /// <summary>
        /// Ordinal, case-sensitive search. A null text or value throws.
        /// </summary>
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }
        internal static void SuspendControlLayout(object target)
        {
            ((System.Windows.Forms.Control)target).SuspendLayout();
            return;
        }
        internal static void SuspendGroupLayout(object target)
        {
            ((System.Windows.Forms.Control)target).SuspendLayout();
            return;
        }
        internal static void SetControlAnchor(object target, System.Windows.Forms.AnchorStyles value)
        {
            ((System.Windows.Forms.Control)target).Anchor = value;
            return;
        }
        internal static void SetControlBackColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)target).BackColor = value;
            return;
        }
        internal static void SetControlLocation(object target, System.Drawing.Point value)
        {
            ((System.Windows.Forms.Control)target).Location = value;
            return;
        }
        internal static void SetMultiline(object target, bool value)
        {
            ((System.Windows.Forms.TextBoxBase)target).Multiline = value;
            return;
        }
        internal static void SetControlNameText(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Name = (string)value;
            return;
        }
        internal static void SetControlSize(object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Control)target).Size = value;
            return;
        }
        internal static void SetControlTabIndex(object target, int value)
        {
            ((System.Windows.Forms.Control)target).TabIndex = value;
            return;
        }
        internal static void SetDialogResult(object target, System.Windows.Forms.DialogResult value)
        {
            ((System.Windows.Forms.Button)target).DialogResult = value;
            return;
        }
        internal static void SetButtonFlatStyle(object target, System.Windows.Forms.FlatStyle value)
        {
            ((System.Windows.Forms.ButtonBase)target).FlatStyle = value;
            return;
        }
        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((System.Windows.Forms.ButtonBase)target).UseVisualStyleBackColor = value;
            return;
        }
        internal static void AddClickHandler(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).Click += (System.EventHandler)handler;
            return;
        }
        internal static void SetAutoSize(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).AutoSize = value;
            return;
        }
        internal static System.Drawing.Color GetRedColor()
        {
            return System.Drawing.Color.Red;
        }
        internal static void SetForeColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)target).ForeColor = value;
            return;
        }
        internal static void AddCheckedChangedHandler(object target, object handler)
        {
            ((System.Windows.Forms.CheckBox)target).CheckedChanged += (System.EventHandler)handler;
            return;
        }
        internal static object GetControls(object target)
        {
            return ((System.Windows.Forms.Control)target).Controls;
        }
        internal static void AddControlItem(object collection, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)collection).Add((System.Windows.Forms.Control)control);
            return;
        }
        internal static void SetTabItemSize(object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.TabControl)target).ItemSize = value;
            return;
        }
        internal static void SetControlMargin(object target, System.Windows.Forms.Padding value)
        {
            ((System.Windows.Forms.Control)target).Margin = value;
            return;
        }
        internal static void SetTabPadding(object target, System.Drawing.Point value)
        {
            ((System.Windows.Forms.TabControl)target).Padding = value;
            return;
        }
        internal static void SetTabPageLocation(object target, System.Drawing.Point value)
        {
            ((System.Windows.Forms.TabPage)target).Location = value;
            return;
        }
        internal static void SetControlPadding(object target, System.Windows.Forms.Padding value)
        {
            ((System.Windows.Forms.Control)target).Padding = value;
            return;
        }
        internal static void SetTabPageIndex(object target, int value)
        {
            ((System.Windows.Forms.TabPage)target).TabIndex = value;
            return;
        }
        internal static void SetTabPageVisualStyle(object target, bool value)
        {
            ((System.Windows.Forms.TabPage)target).UseVisualStyleBackColor = value;
            return;
        }
        internal static System.Drawing.Color GetBlueColor()
        {
            return System.Drawing.Color.Blue;
        }
        internal static void SetRadioTabStop(object target, bool value)
        {
            ((System.Windows.Forms.RadioButton)target).TabStop = value;
            return;
        }
        internal static void SetCheckBoxChecked(object target, bool value)
        {
            ((System.Windows.Forms.CheckBox)target).Checked = value;
            return;
        }
        internal static void SetCheckState(object target, System.Windows.Forms.CheckState value)
        {
            ((System.Windows.Forms.CheckBox)target).CheckState = value;
            return;
        }
        internal static void SetControlFont(object target, object font)
        {
            ((System.Windows.Forms.Control)target).Font = (System.Drawing.Font)font;
            return;
        }
        internal static void SetLinkTabStop(object target, bool value)
        {
            ((System.Windows.Forms.LinkLabel)target).TabStop = value;
            return;
        }
        internal static void AddLinkClickedHandler(object target, object handler)
        {
            ((System.Windows.Forms.LinkLabel)target).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler)handler;
            return;
        }
        internal static void AddRadioCheckedHandler(object target, object handler)
        {
            ((System.Windows.Forms.RadioButton)target).CheckedChanged += (System.EventHandler)handler;
            return;
        }
        internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value;
            return;
        }
        internal static void SetAutoScaleMode(object target, System.Windows.Forms.AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleMode = value;
            return;
        }
        internal static void SetFormClientSize(object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)target).ClientSize = value;
            return;
        }
        internal static object GetChildControls(object target)
        {
            return ((System.Windows.Forms.Control)target).Controls;
        }
        internal static void SetMaximizeBox(object target, bool value)
        {
            ((System.Windows.Forms.Form)target).MaximizeBox = value;
            return;
        }
        internal static void SetFormName(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Name = (string)value;
            return;
        }
        internal static void SetShowIcon(object target, bool value)
        {
            ((System.Windows.Forms.Form)target).ShowIcon = value;
            return;
        }
        internal static void SetShowInTaskbar(object target, bool value)
        {
            ((System.Windows.Forms.Form)target).ShowInTaskbar = value;
            return;
        }
        internal static void SetStartPosition(object target, System.Windows.Forms.FormStartPosition value)
        {
            ((System.Windows.Forms.Form)target).StartPosition = value;
            return;
        }
        internal static void AddFormClosingHandler(object target, object handler)
        {
            ((System.Windows.Forms.Form)target).FormClosing += (System.Windows.Forms.FormClosingEventHandler)handler;
            return;
        }
        internal static void AddLoadHandler(object target, object handler)
        {
            ((System.Windows.Forms.Form)target).Load += (System.EventHandler)handler;
            return;
        }
        internal static void ResumeControlLayout(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).ResumeLayout(value);
            return;
        }
        internal static void PerformControlLayout(object target)
        {
            ((System.Windows.Forms.Control)target).PerformLayout();
            return;
        }
        internal static void ResumeGroupLayout(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).ResumeLayout(value);
            return;
        }
        internal static void PerformGroupLayout(object target)
        {
            ((System.Windows.Forms.Control)target).PerformLayout();
            return;
        }
        internal static void InitializeStaticData()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
            return;
        }
        #endregion
    }

}
