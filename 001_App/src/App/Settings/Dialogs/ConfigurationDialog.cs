/*
 * A dialog that lets the user pick one of three modes with radio buttons and switch a set of
 * option controls, then stores the choice through SettingsStore.SettingsManager. Both constructors
 * fill caption fields from the resource lookup, build the controls, load options, take the
 * settings key from the caller and build the status text; the second also keeps a label that later
 * receives that text. Load restores window bounds and reads the stored mode back into the radio
 * buttons, OK writes the mode and the listed setting controls and closes, and closing saves the
 * window bounds. ClassifyDocument turns a model document into 0, 1 or 2 using exportMode, property
 * lists and path patterns. The static members below it are thin wrappers that cast an object
 * argument to a Forms, string or collection type and forward a single call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace App.Settings.Dialogs
{
    internal partial class ConfigurationDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Caption texts read from the resource lookup by each constructor; like the control fields
        /// they are typed object and are cast at the point of use.
        /// </summary>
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
        private object caption15;
        private object caption16;
        private object caption17;
        private object caption18;
        private object caption19;
        private object caption20;
        private object caption21;
        private object caption22;
        private object caption23;
        /// <summary>
        /// Disposed by Dispose only when disposing is true and the field is non-null.
        /// </summary>
        private object components;
        private object secondOptionControl;
        private object layoutControl1;
        private object secondOptionCheckBox;
        private object optionsTabControl;
        private object layoutControl2;
        private object layoutControl3;
        private object fourthOptionControl;
        private object settingControl1;
        private object settingControl2;
        private object layoutControl4;
        private object firstOptionControl;
        private object thirdOptionControl;
        private object firstOptionCheckBox;
        private object firstTabRadioButton;
        private object secondTabRadioButton;
        private object thirdOptionCheckBox;
        private object fourthOptionCheckBox;
        private object settingControl4;
        private object settingControl3;
        private object settingControl5;
        private object noTabRadioButton;
        private object firstModeRadioButton;
        private object layoutControl5;
        private object thirdModeRadioButton;
        private object secondModeRadioButton;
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
        /// <summary>
        /// Holds a resource string at first, then each constructor overwrites it with its c
        /// argument after InitializeControls and LoadOptions, so Load, OK and BuildStatusText work
        /// with the caller's key.
        /// </summary>
        private object settingsKey;
        /// <summary>
        /// Section name passed as the first argument to every SettingsManager call and to the
        /// window-bounds save and restore, so all stored values for this dialog share it.
        /// </summary>
        private object settingsSection;
        /// <summary>
        /// Set only by the second constructor; okButton_Click writes the status text into it only
        /// when it is non-null, so the first constructor's dialog updates no label.
        /// </summary>
        private object statusLabel;
        /// <summary>
        /// Chooses the branch in ClassifyDocument: 0 returns 2 at once, 1 and 2 run their own
        /// property and path checks, and any other value returns 0.
        /// </summary>
        internal int exportMode;
        /// <summary>
        /// The constructors set this to true; while true, ClassifyDocument reads the listed
        /// properties for the given configuration name.
        /// </summary>
        private bool includeConfigurationProperties;
        /// <summary>
        /// Left at the bool default of false by the constructors; while true, ClassifyDocument also
        /// reads the listed names with an empty configuration name.
        /// </summary>
        private bool includeCustomProperties;
        /// <summary>
        /// Property names looked up in mode 1; modeTwoPropertyNames serves the same role in mode 2.
        /// </summary>
        private System.Collections.Generic.List<string> modeOnePropertyNames;
        private System.Collections.Generic.List<string> modeTwoPropertyNames;
        private System.Collections.Generic.List<string> extraNames;
        /// <summary>
        /// Mode 1 rules: a rule split on '=' into two parts whose right part equals a particular
        /// resource string is a presence test on the named property, and any other rule must equal
        /// a whole collected name-separator-value string.
        /// </summary>
        private System.Collections.Generic.List<string> modeOneRules;
        /// <summary>
        /// Mode 2 values, each matched only by exact equality with a whole collected property
        /// string.
        /// </summary>
        private System.Collections.Generic.List<string> modeTwoValues;
        /// <summary>
        /// Substring patterns for mode 1 paths; whether a pattern contains a particular resource
        /// substring decides which path part it is searched in.
        /// </summary>
        private System.Collections.Generic.List<string> modeOnePathPatterns;
        private System.Collections.Generic.List<string> modeTwoPathPatterns;
        /// <summary>
        /// Gates for the property and path stages of ClassifyDocument; each stage runs only while
        /// its flag is true.
        /// </summary>
        private bool checkModeOneProperties;
        private bool checkModeOnePaths;
        private bool checkModeTwoProperties;
        private bool checkModeTwoPaths;
        private bool extraFlag1;
        private bool extraFlag2;
        private bool extraFlag3;

        protected override void Dispose(bool disposing)
        {
            // The null check matters because DisposeObject casts straight to IDisposable and calls
            // Dispose, which would throw on null.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            // The base Form dispose runs in every case, whether or not components existed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Order matters: captions and the default key are set first, InitializeControls and
        /// LoadOptions run next while settingsKey still holds the resource value, and only then is
        /// the key replaced by c so BuildStatusText sees the caller's key.
        /// </summary>
        internal ConfigurationDialog(string c)
        {
            caption01 = GetResourceString(288388);
            caption02 = GetResourceString(288440);
            caption03 = GetResourceString(288492);
            caption04 = GetResourceString(288624);
            caption05 = GetResourceString(10852);
            caption06 = GetResourceString(288756);
            caption07 = GetResourceString(288824);
            caption08 = GetResourceString(288916);
            caption09 = GetResourceString(289032);
            caption10 = GetResourceString(289124);
            caption11 = GetResourceString(289216);
            caption12 = GetResourceString(289268);
            caption13 = GetResourceString(289424);
            caption14 = GetResourceString(289476);
            caption15 = GetResourceString(289528);
            caption16 = GetResourceString(289580);
            caption17 = GetResourceString(289736);
            caption18 = GetResourceString(289916);
            caption19 = GetResourceString(289984);
            caption20 = GetResourceString(290164);
            caption21 = GetResourceString(290232);
            caption22 = GetResourceString(99580);
            caption23 = GetResourceString(290388);
            caption24 = GetResourceString(290712);
            caption25 = GetResourceString(290804);
            caption26 = GetResourceString(290896);
            caption27 = GetResourceString(291012);
            caption28 = GetResourceString(291064);
            caption29 = GetResourceString(291132);
            caption30 = GetResourceString(291200);
            caption31 = GetResourceString(291316);
            caption32 = GetResourceString(291408);
            caption33 = GetResourceString(291540);
            caption34 = GetResourceString(291632);
            caption35 = GetResourceString(291660);
            caption36 = GetResourceString(291752);
            caption37 = GetResourceString(291820);
            settingsKey = GetResourceString(8932);
            settingsSection = GetResourceString(291872);
            // Assigned before the controls are built; includeCustomProperties gets no assignment
            // here, so it stays false.
            includeConfigurationProperties = true;
            InitializeControls(this);
            LoadOptions();
            settingsKey = c;
            // The returned status text is dropped here; only okButton_Click copies a freshly built
            // text into statusLabel.
            BuildStatusText();
        }

        /// <summary>
        /// Same sequence as the other constructor, but it also keeps the caller's label in
        /// statusLabel, assigned after LoadOptions and before the status text is built.
        /// </summary>
        internal ConfigurationDialog(string c, ref System.Windows.Forms.Label d)
        {
            caption01 = GetResourceString(288388);
            caption02 = GetResourceString(288440);
            caption03 = GetResourceString(288492);
            caption04 = GetResourceString(288624);
            caption05 = GetResourceString(10852);
            caption06 = GetResourceString(288756);
            caption07 = GetResourceString(288824);
            caption08 = GetResourceString(288916);
            caption09 = GetResourceString(289032);
            caption10 = GetResourceString(289124);
            caption11 = GetResourceString(289216);
            caption12 = GetResourceString(289268);
            caption13 = GetResourceString(289424);
            caption14 = GetResourceString(289476);
            caption15 = GetResourceString(289528);
            caption16 = GetResourceString(289580);
            caption17 = GetResourceString(289736);
            caption18 = GetResourceString(289916);
            caption19 = GetResourceString(289984);
            caption20 = GetResourceString(290164);
            caption21 = GetResourceString(290232);
            caption22 = GetResourceString(99580);
            caption23 = GetResourceString(290388);
            caption24 = GetResourceString(290712);
            caption25 = GetResourceString(290804);
            caption26 = GetResourceString(290896);
            caption27 = GetResourceString(291012);
            caption28 = GetResourceString(291064);
            caption29 = GetResourceString(291132);
            caption30 = GetResourceString(291200);
            caption31 = GetResourceString(291316);
            caption32 = GetResourceString(291408);
            caption33 = GetResourceString(291540);
            caption34 = GetResourceString(291632);
            caption35 = GetResourceString(291660);
            caption36 = GetResourceString(291752);
            caption37 = GetResourceString(291820);
            settingsKey = GetResourceString(8932);
            settingsSection = GetResourceString(291872);
            includeConfigurationProperties = true;
            InitializeControls(this);
            LoadOptions();
            // Keeps the label object so OK can write the status text into it after the dialog
            // saves.
            statusLabel = d;
            settingsKey = c;
            BuildStatusText();
        }

        /// <summary>
        /// Builds a new array on each call in a fixed order, and that order and membership are what
        /// ExportWithTemplate receives with the section and key; each field is cast to Control, so
        /// a field holding a non-Control object throws InvalidCastException.
        /// </summary>
        private System.Windows.Forms.Control[] GetSettingControls()
        {
            return new System.Windows.Forms.Control[]
            {
                (System.Windows.Forms.Control)optionsTabControl,
                (System.Windows.Forms.Control)noTabRadioButton,
                (System.Windows.Forms.Control)firstTabRadioButton,
                (System.Windows.Forms.Control)secondTabRadioButton,
                (System.Windows.Forms.Control)settingControl1,
                (System.Windows.Forms.Control)settingControl2,
                (System.Windows.Forms.Control)secondOptionCheckBox,
                (System.Windows.Forms.Control)firstOptionCheckBox,
                (System.Windows.Forms.Control)fourthOptionCheckBox,
                (System.Windows.Forms.Control)thirdOptionCheckBox,
                (System.Windows.Forms.Control)settingControl3,
                (System.Windows.Forms.Control)settingControl4,
                (System.Windows.Forms.Control)settingControl5,
                (System.Windows.Forms.Control)secondOptionControl,
                (System.Windows.Forms.Control)fourthOptionControl,
                (System.Windows.Forms.Control)firstOptionControl,
                (System.Windows.Forms.Control)thirdOptionControl
            };
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // The mode starts at 0 and is raised by later checks; because the third button is
            // tested last, it wins over the second. For example, second checked gives 1, and third
            // checked gives 2.
            int mode = 0;
            if (IsRadioButtonChecked(secondModeRadioButton))
            {
                mode = 1;
            }
            if (IsRadioButtonChecked(thirdModeRadioButton))
            {
                mode = 2;
            }
            // The mode is written before the control states, and the bool results of both calls
            // are ignored, so the form closes whatever they return.
            ExportDocumentFile(settingsSection, settingsKey, mode);
            ExportWithTemplate(GetSettingControls(), settingsSection, settingsKey);
            // The text is rebuilt after saving so the label reflects the stored settings.
            string statusText = BuildStatusText();
            if (statusLabel != null)
            {
                SetControlText(statusLabel, statusText);
            }
            // Close raises FormClosing, so the window bounds are saved on this path too.
            CloseForm(this);
        }

        private void ConfigurationDialog_Load(object sender, System.EventArgs e)
        {
            // Window bounds for the section are restored on the dialog's form before the stored
            // mode is read.
            ConfigureExportTarget(GetParentForm(this), settingsSection);
            // A stored value other than 0, 1 or 2 leaves every mode radio button as the designer
            // set it.
            int mode = CompareDocumentNames(settingsSection, settingsKey);
            if (mode == 0)
            {
                SetRadioButtonChecked(firstModeRadioButton, true);
            }
            if (mode == 1)
            {
                SetRadioButtonChecked(secondModeRadioButton, true);
            }
            if (mode == 2)
            {
                SetRadioButtonChecked(thirdModeRadioButton, true);
            }
            // Called with null sender and args to bring the tab selection and enabled states in
            // line with the restored radio and check boxes; the handler reads neither parameter.
            option_CheckedChanged(null, null);
        }

        private void ConfigurationDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Runs on every close, OK or otherwise, saving the bounds under the same section used
            // when restoring them.
            SaveDocumentState(GetParentForm(this), settingsSection, true);
        }

        private void helpLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Forwards the fixed id 1004 to Workspace2.LogId through ShowHelpTopic.
            ShowHelpTopic(1004);
        }

        /// <summary>
        /// One handler for all option toggles: it recomputes every dependent state from the current
        /// checks rather than from the sender, so it can be called with nulls.
        /// </summary>
        private void option_CheckedChanged(object sender, System.EventArgs e)
        {
            // The first tab button selects tab 0 and the second selects tab 1; when neither is
            // checked the selected tab is left as it was.
            if (IsRadioButtonChecked(firstTabRadioButton))
            {
                SetTabControlSelectedIndex(optionsTabControl, 0);
            }
            else if (IsRadioButtonChecked(secondTabRadioButton))
            {
                SetTabControlSelectedIndex(optionsTabControl, 1);
            }
            // The tab control is disabled only while noTabRadioButton is checked.
            SetControlEnabled(optionsTabControl, !IsRadioButtonChecked(noTabRadioButton));
            // Each option checkbox enables exactly its matching control, and unchecking it
            // disables that control.
            SetControlEnabled(firstOptionControl, IsCheckBoxChecked(firstOptionCheckBox));
            SetControlEnabled(secondOptionControl, IsCheckBoxChecked(secondOptionCheckBox));
            SetControlEnabled(thirdOptionControl, IsCheckBoxChecked(thirdOptionCheckBox));
            SetControlEnabled(fourthOptionControl, IsCheckBoxChecked(fourthOptionCheckBox));
        }

        /// <summary>
        /// Classifies model document c under configuration name d. Mode 1 defaults to 1 and returns
        /// 2 on the first property rule or path pattern hit; mode 2 is the mirror, defaulting to 2
        /// and returning 1 on a hit. Mode 0 returns 2 before anything is read, and any other mode
        /// returns 0 once the path is parsed.
        /// </summary>
        private int ClassifyDocument(SolidWorks.Interop.sldworks.ModelDoc2 c, string d)
        {
            if (exportMode == 0)
            {
                return 2;
            }
            // The path is parsed before any stage runs, even when path checks are off; the pattern
            // loops read indexes 0 and 1, so the parsed result needs at least two entries whenever
            // a path check runs.
            string[] pathParts = (string[])GetDocumentPathName(c.GetPathName());
            // An empty configuration name is replaced by a resource string before any property
            // lookup uses d.
            if (AreStringsEqual(d, ""))
            {
                d = (string)GetResourceString(110282);
            }
            // Holds name, separator and value joined into one string per property, so later checks
            // can compare whole entries.
            System.Collections.Generic.List<string> properties = new System.Collections.Generic.List<string>();
            if (exportMode == 1)
            {
                if (checkModeOneProperties)
                {
                    if (includeConfigurationProperties)
                    {
                        // Reads the names in modeOnePropertyNames for configuration d; entries
                        // whose key is empty are skipped, and each value is converted with
                        // ToString, which throws if a stored value is null.
                        System.Collections.Hashtable configurationValues = SolidWorksPropertyTools.PropertyHelper.sYRLADyMbRk(c, d, modeOnePropertyNames);
                        foreach (object key in configurationValues.Keys)
                        {
                            string name = key.ToString();
                            if (GetStringLength(name) == 0)
                            {
                                continue;
                            }
                            properties.Add((string)ConcatThreeStrings(name, GetResourceString(4318), GetHashtableValue(configurationValues, key).ToString()));
                        }
                    }
                    if (includeCustomProperties)
                    {
                        // The same lookup with an empty configuration name; its entries are
                        // appended after the configuration ones, so one name can appear twice and
                        // both copies are checked.
                        System.Collections.Hashtable customValues = SolidWorksPropertyTools.PropertyHelper.sYRLADyMbRk(c, "", modeOnePropertyNames);
                        foreach (object key in customValues.Keys)
                        {
                            string name = key.ToString();
                            if (GetStringLength(name) == 0)
                            {
                                continue;
                            }
                            properties.Add((string)ConcatThreeStrings(name, GetResourceString(4318), GetHashtableValue(customValues, key).ToString()));
                        }
                    }
                    char[] separator = new char[] { '=' };
                    // Rules are tried in list order, and the first hit of any kind returns 2 at
                    // once.
                    foreach (string rule in modeOneRules)
                    {
                        string[] ruleParts = (string[])SplitString(rule, separator);
                        // Split keeps empty parts, so a rule like "a=b=c" gives three parts and is
                        // never a presence test; it falls through to the exact match instead.
                        if (ruleParts.Length == 2 && AreStringsEqual(ruleParts[1], GetResourceString(23634)))
                        {
                            foreach (string property in properties)
                            {
                                string[] propertyParts = (string[])SplitString(property, separator);
                                // The name part is compared first, and && skips the length test
                                // when it differs; a hit needs the name to equal the rule's left
                                // part and a non-empty value part after splitting on '='.
                                if (AreStringsEqual(ruleParts[0], propertyParts[0]) && GetStringLength(propertyParts[1]) > 0)
                                {
                                    return 2;
                                }
                            }
                            // A presence-test rule never reaches the exact-match check below.
                            continue;
                        }
                        // An ordinary rule must equal a whole collected string, value included, to
                        // count as a hit.
                        if (properties.Contains(rule))
                        {
                            return 2;
                        }
                    }
                }
                // With path checks off, a property miss ends with the mode 1 default.
                if (!checkModeOnePaths)
                {
                    return 1;
                }
                // Patterns are tried in order and the first hit returns 2.
                foreach (string pattern in modeOnePathPatterns)
                {
                    // A pattern containing a particular resource substring is searched for in
                    // pathParts[0]; any other pattern is searched for in pathParts[1].
                    if (IndexOfString(pattern, GetResourceString(2712)) != -1)
                    {
                        // IndexOf is a case-sensitive search that returns the start index, so a
                        // hit at position 0 also counts; for example, pattern "abc" in "xabcx"
                        // gives 1, and the method returns 2.
                        if (IndexOfString(pathParts[0], pattern) != -1)
                        {
                            return 2;
                        }
                    }
                    else if (IndexOfString(pathParts[1], pattern) != -1)
                    {
                        return 2;
                    }
                }
                return 1;
            }
            // Only exportMode 2 continues past this point; any value other than 0, 1 or 2 gives 0.
            if (exportMode != 2)
            {
                return 0;
            }
            // Mode 2 collects properties the same way as mode 1 but from modeTwoPropertyNames, and
            // it has no presence-test rules, only exact matches against modeTwoValues.
            if (checkModeTwoProperties)
            {
                if (includeConfigurationProperties)
                {
                    System.Collections.Hashtable configurationValues = SolidWorksPropertyTools.PropertyHelper.sYRLADyMbRk(c, d, modeTwoPropertyNames);
                    foreach (object key in configurationValues.Keys)
                    {
                        string name = key.ToString();
                        if (GetStringLength(name) == 0)
                        {
                            continue;
                        }
                        properties.Add((string)ConcatThreeStrings(name, GetResourceString(4318), GetHashtableValue(configurationValues, key).ToString()));
                    }
                }
                if (includeCustomProperties)
                {
                    System.Collections.Hashtable customValues = SolidWorksPropertyTools.PropertyHelper.sYRLADyMbRk(c, "", modeTwoPropertyNames);
                    foreach (object key in customValues.Keys)
                    {
                        string name = key.ToString();
                        if (GetStringLength(name) == 0)
                        {
                            continue;
                        }
                        properties.Add((string)ConcatThreeStrings(name, GetResourceString(4318), GetHashtableValue(customValues, key).ToString()));
                    }
                }
                // The first value found among the collected strings returns 1.
                foreach (string value in modeTwoValues)
                {
                    if (properties.Contains(value))
                    {
                        return 1;
                    }
                }
            }
            // With path checks off, a property miss ends with the mode 2 default of 2.
            if (!checkModeTwoPaths)
            {
                return 2;
            }
            // Same pattern routing as mode 1, but a hit returns 1 and no hit falls through to 2.
            foreach (string pattern in modeTwoPathPatterns)
            {
                if (IndexOfString(pattern, GetResourceString(2712)) != -1)
                {
                    if (IndexOfString(pathParts[0], pattern) != -1)
                    {
                        return 1;
                    }
                }
                else if (IndexOfString(pathParts[1], pattern) != -1)
                {
                    return 1;
                }
            }
            return 2;
        }

        /// <summary>
        /// Runs once, before the first instance or static member of the type is used, so the
        /// external initializer always precedes the constructors and wrappers.
        /// </summary>
        static ConfigurationDialog()
        {
            InitializeExternalModules();
        }

        /// <summary>
        /// Casting null to IDisposable gives null, so a null c throws NullReferenceException on
        /// Dispose; a non-disposable object throws InvalidCastException.
        /// </summary>
        internal static void DisposeObject(object c)
        {
            ((System.IDisposable)c).Dispose();
        }

        internal static void SuspendControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        internal static void SuspendFormLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        internal static void SetControlAnchor(object c, System.Windows.Forms.AnchorStyles d)
        {
            ((System.Windows.Forms.Control)c).Anchor = d;
        }

        internal static void SetControlBackColor(object c, System.Drawing.Color d)
        {
            ((System.Windows.Forms.Control)c).BackColor = d;
        }

        internal static void SetControlLocation(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.Control)c).Location = d;
        }

        internal static void SetTextBoxMultiline(object c, bool d)
        {
            ((System.Windows.Forms.TextBoxBase)c).Multiline = d;
        }

        /// <summary>
        /// Returns object; callers cast the result to string where they need a string.
        /// </summary>
        internal static object GetResourceString(int c)
        {
            return global::Resources.ResourceLookup.GetString(c);
        }

        internal static void SetControlName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }

        internal static void SetControlSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Control)c).Size = d;
        }

        internal static void SetControlTabIndex(object c, int d)
        {
            ((System.Windows.Forms.Control)c).TabIndex = d;
        }

        /// <summary>
        /// The value is cast to string, so passing a non-string object throws InvalidCastException.
        /// </summary>
        internal static void SetControlText(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Text = (string)d;
        }

        internal static void SetButtonDialogResult(object c, System.Windows.Forms.DialogResult d)
        {
            ((System.Windows.Forms.Button)c).DialogResult = d;
        }

        internal static void SetButtonFlatStyle(object c, System.Windows.Forms.FlatStyle d)
        {
            ((System.Windows.Forms.ButtonBase)c).FlatStyle = d;
        }

        internal static void SetButtonUseVisualStyle(object c, bool d)
        {
            ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
        }

        /// <summary>
        /// The handler object must be an EventHandler, or the cast throws.
        /// </summary>
        internal static void AddControlClickHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Click += (System.EventHandler)d;
        }

        internal static void SetControlAutoSize(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).AutoSize = d;
        }

        internal static System.Drawing.Color GetErrorColor()
        {
            return System.Drawing.Color.Red;
        }

        internal static void SetControlForeColor(object c, System.Drawing.Color d)
        {
            ((System.Windows.Forms.Control)c).ForeColor = d;
        }

        internal static void AddCheckBoxChangedHandler(object c, object d)
        {
            ((System.Windows.Forms.CheckBox)c).CheckedChanged += (System.EventHandler)d;
        }

        internal static object GetControlControls(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }

        internal static void AddControlToCollection(object c, object d)
        {
            ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);
        }

        internal static void SetTabControlItemSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.TabControl)c).ItemSize = d;
        }

        internal static void SetControlMargin(object c, System.Windows.Forms.Padding d)
        {
            ((System.Windows.Forms.Control)c).Margin = d;
        }

        internal static void SetTabControlPadding(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.TabControl)c).Padding = d;
        }

        /// <summary>
        /// Raises the tab control's own selection change; an index outside the tab range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetTabControlSelectedIndex(object c, int d)
        {
            ((System.Windows.Forms.TabControl)c).SelectedIndex = d;
        }

        internal static void SetTabPageLocation(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.TabPage)c).Location = d;
        }

        internal static void SetControlPadding(object c, System.Windows.Forms.Padding d)
        {
            ((System.Windows.Forms.Control)c).Padding = d;
        }

        internal static void SetTabPageTabIndex(object c, int d)
        {
            ((System.Windows.Forms.TabPage)c).TabIndex = d;
        }

        internal static void SetTabPageUseVisualStyle(object c, bool d)
        {
            ((System.Windows.Forms.TabPage)c).UseVisualStyleBackColor = d;
        }

        internal static System.Drawing.Color GetHighlightColor()
        {
            return System.Drawing.Color.Blue;
        }

        internal static void SetRadioButtonTabStop(object c, bool d)
        {
            ((System.Windows.Forms.RadioButton)c).TabStop = d;
        }

        internal static void SetCheckBoxChecked(object c, bool d)
        {
            ((System.Windows.Forms.CheckBox)c).Checked = d;
        }

        internal static void SetCheckBoxCheckState(object c, System.Windows.Forms.CheckState d)
        {
            ((System.Windows.Forms.CheckBox)c).CheckState = d;
        }

        internal static void SetControlFont(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)d;
        }

        internal static void SetLinkLabelTabStop(object c, bool d)
        {
            ((System.Windows.Forms.LinkLabel)c).TabStop = d;
        }

        internal static void AddLinkLabelClickedHandler(object c, object d)
        {
            ((System.Windows.Forms.LinkLabel)c).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler)d;
        }

        internal static void AddRadioButtonChangedHandler(object c, object d)
        {
            ((System.Windows.Forms.RadioButton)c).CheckedChanged += (System.EventHandler)d;
        }

        /// <summary>
        /// Setting a radio button to true unchecks the others in its container, so Load checks only
        /// one mode button.
        /// </summary>
        internal static void SetRadioButtonChecked(object c, bool d)
        {
            ((System.Windows.Forms.RadioButton)c).Checked = d;
        }

        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
        }

        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }

        internal static void SetFormClientSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Form)c).ClientSize = d;
        }

        internal static object GetContainerControls(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }

        internal static void SetFormMaximizeBox(object c, bool d)
        {
            ((System.Windows.Forms.Form)c).MaximizeBox = d;
        }

        internal static void SetControlNameFromString(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }

        internal static void SetFormShowIcon(object c, bool d)
        {
            ((System.Windows.Forms.Form)c).ShowIcon = d;
        }

        internal static void SetFormShowInTaskbar(object c, bool d)
        {
            ((System.Windows.Forms.Form)c).ShowInTaskbar = d;
        }

        internal static void SetFormStartPosition(object c, System.Windows.Forms.FormStartPosition d)
        {
            ((System.Windows.Forms.Form)c).StartPosition = d;
        }

        internal static void AddFormClosingHandler(object c, object d)
        {
            ((System.Windows.Forms.Form)c).FormClosing += (System.Windows.Forms.FormClosingEventHandler)d;
        }

        internal static void AddFormLoadHandler(object c, object d)
        {
            ((System.Windows.Forms.Form)c).Load += (System.EventHandler)d;
        }

        internal static void ResumeControlLayout(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }

        internal static void PerformControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).PerformLayout();
        }

        internal static void ResumeFormLayout(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }

        internal static void PerformFormLayout(object c)
        {
            ((System.Windows.Forms.Control)c).PerformLayout();
        }

        /// <summary>
        /// Every radio-button read in this class goes through this cast, so each field it is given
        /// must hold a RadioButton.
        /// </summary>
        internal static bool IsRadioButtonChecked(object c)
        {
            return ((System.Windows.Forms.RadioButton)c).Checked;
        }

        /// <summary>
        /// Forwards section, key and mode to UpdateListSetting; okButton_Click ignores the returned
        /// bool.
        /// </summary>
        internal static bool ExportDocumentFile(object c, object d, int e)
        {
            return SettingsStore.SettingsManager.UpdateListSetting(c, d, e);
        }

        /// <summary>
        /// Forwards the control array, section and key to MatchesSetting; the result is ignored by
        /// okButton_Click.
        /// </summary>
        internal static bool ExportWithTemplate(object c, object d, object e)
        {
            return SettingsStore.SettingsManager.MatchesSetting(c, d, e);
        }

        internal static void CloseForm(object c)
        {
            ((System.Windows.Forms.Form)c).Close();
        }

        internal static object GetParentForm(object c)
        {
            return ((System.Windows.Forms.Control)c).FindForm();
        }

        internal static void ConfigureExportTarget(object c, object d)
        {
            SettingsStore.SettingsManager.RestoreWindowBounds(c, d);
        }

        /// <summary>
        /// Returns the stored mode that Load checks against 0, 1 and 2.
        /// </summary>
        internal static int CompareDocumentNames(object c, object d)
        {
            return SettingsStore.SettingsManager.CompareSetting(c, d);
        }

        /// <summary>
        /// The third argument is passed as true from FormClosing.
        /// </summary>
        internal static void SaveDocumentState(object c, object d, bool e)
        {
            SettingsStore.SettingsManager.SaveWindowBounds(c, d, e);
        }

        internal static void ShowHelpTopic(int c)
        {
            Toolkit.Reporting.Workspace2.LogId(c);
        }

        /// <summary>
        /// A disabled container also disables its child controls, so disabling the tab control
        /// turns off its pages' controls too.
        /// </summary>
        internal static void SetControlEnabled(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).Enabled = d;
        }

        internal static bool IsCheckBoxChecked(object c)
        {
            return ((System.Windows.Forms.CheckBox)c).Checked;
        }

        internal static int CompareDocumentValues(object c, object d, object e)
        {
            return SettingsStore.SettingsManager.IndexOfSetting(c, d, e);
        }

        internal static object GetTextBoxLines(object c)
        {
            return ((System.Windows.Forms.TextBoxBase)c).Lines;
        }

        /// <summary>
        /// Returns -1 when the character is not present.
        /// </summary>
        internal static int IndexOfChar(object c, char d)
        {
            return ((string)c).IndexOf(d);
        }

        internal static object TrimString(object c)
        {
            return ((string)c).Trim();
        }

        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        /// <summary>
        /// Keeps the characters before index d; a d past the length throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object RemoveStringFrom(object c, int d)
        {
            return ((string)c).Remove(d);
        }

        /// <summary>
        /// The cast requires a List&lt;string&gt;; any other list type throws InvalidCastException.
        /// </summary>
        internal static int GetListCount(object c)
        {
            return ((System.Collections.Generic.List<string>)c).Count;
        }

        internal static object GetSettingValue(object c, object d, object e)
        {
            return ValueComparison.TextFileHelper.FormatTextThree(c, d, e);
        }

        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        internal static object GetSettingOrDefault(object c, object d)
        {
            return ValueComparison.TextFileHelper.FormatText(c, d);
        }

        internal static object GetDocumentPath(object c)
        {
            return SolidWorksDocumentTools2.DocumentHelpers.FindOpenDocumentByPath(c);
        }

        internal static object GetDocumentName(object c)
        {
            return FileUtilities.FileTools.JoinSecondAndThird(c);
        }

        internal static void ReleaseComObject(object c)
        {
            ErrorReporting.ErrorLogger.ReportError(c);
        }

        internal static void SetDocumentProperty(object c, object d)
        {
            SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(c, d);
        }

        internal static object GetExceptionMessage(object c)
        {
            return ((System.Exception)c).Message;
        }

        internal static object GetDocumentPathName(object c)
        {
            return FileUtilities.FileTools.ParseSearchPattern(c);
        }

        /// <summary>
        /// Uses string ==, an ordinal value comparison, so two nulls are equal and case differences
        /// make strings unequal.
        /// </summary>
        internal static bool AreStringsEqual(object c, object d)
        {
            return (string)c == (string)d;
        }

        internal static object GetHashtableKeys(object c)
        {
            return ((System.Collections.Hashtable)c).Keys;
        }

        internal static object GetEnumerator5(object c)
        {
            return ((System.Collections.IEnumerable)c).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object c)
        {
            return ((System.Collections.IEnumerator)c).Current;
        }

        /// <summary>
        /// The Hashtable indexer returns null for a missing key or a stored null, and callers that
        /// call ToString on the result would then throw.
        /// </summary>
        internal static object GetHashtableValue(object c, object d)
        {
            return ((System.Collections.Hashtable)c)[d];
        }

        /// <summary>
        /// string.Concat treats null arguments as empty strings, so a null value still produces the
        /// name and separator.
        /// </summary>
        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        internal static bool MoveNextEnumerator(object c)
        {
            return ((System.Collections.IEnumerator)c).MoveNext();
        }

        /// <summary>
        /// Split keeps empty entries, so "a=" gives two parts with an empty second part and "a=b=c"
        /// gives three, which is what the two-part rule test depends on.
        /// </summary>
        internal static object SplitString(object c, object d)
        {
            return ((string)c).Split((char[])d);
        }

        /// <summary>
        /// A culture-sensitive, case-sensitive search; an empty d returns 0, so an empty pattern
        /// matches any path part.
        /// </summary>
        internal static int IndexOfString(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }

        internal static void InitializeExternalModules()
        {
            // Called only from the static constructor.
            Startup5.StaticInitializer.Initialize();
        }
    }
}
