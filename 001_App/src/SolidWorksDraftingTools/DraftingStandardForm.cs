/*
 * Shows a dialog of checkboxes, a combo box, radio buttons and a path box, and writes the chosen
 * options into a SolidWorks document through ApplyDraftingSettings. The constructor starts host
 * services, fills its text fields from the resource table, builds the controls, then restores
 * their saved states; the Load handler saves states under the same key and through the same
 * PersistedControls list. ApplyDraftingSettings runs three independent steps: the drafting
 * standard preference, the standard file and the unit system. Each step runs only when its
 * checkbox is ticked, and each reports its own failure without stopping the others. The many
 * static one-line helpers wrap single WinForms, file, string and settings operations behind object
 * parameters and casts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SolidWorksDraftingTools
{
    internal partial class DraftingStandardForm : Form
    {
        /// <summary>
        /// The static constructor runs once, before the first instance is created or any static
        /// member is used, so the loader call in InitializeStaticData precedes all other code of
        /// this type.
        /// </summary>
        static DraftingStandardForm()
        {
            InitializeStaticData();
        }

        private void IgnoreEvent(object sender, EventArgs e)
        {
        }

        private void DraftingStandardForm_Load(object sender, EventArgs e)
        {
            // The key comes from resource 29768, the same id the constructor uses for the restore,
            // so both calls must keep the same id for saved states to be found again.
            FlagServices.ApplicationHelper.SaveControlStates(this.PersistedControls, LookupResourceString(29768));
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Builds a new array on every access but always lists the same ten controls in the same
        /// order, so the save in the Load handler and the restore in the constructor see an
        /// identical set.
        /// </summary>
        private Control[] PersistedControls
        {
            get
            {
                return new Control[]
                {
                    this.applyStandardCheckBox,
                    this.loadStandardFileCheckBox,
                    this.applyUnitsCheckBox,
                    this.standardComboBox,
                    this.cgsRadioButton,
                    this.customUnitsRadioButton,
                    this.ipsRadioButton,
                    this.mksRadioButton,
                    this.mmgsRadioButton,
                    this.standardFileTextBox
                };
            }
        }

        /// <summary>
        /// Only the three checkboxes decide which steps run, and the steps run in a fixed order:
        /// standard preference, then standard file, then units. Every use of model.Extension sits
        /// inside a try, so a null model or a failing call is reported and the method moves on to
        /// the next step.
        /// </summary>
        internal void ApplyDraftingSettings(ModelDoc2 model)
        {
            if (this.applyStandardCheckBox.Checked)
            {
                // The combo text is compared with == against seven resource strings, so the match
                // is ordinal and case-sensitive, and the first match wins; for example, text equal
                // to resource 28350 sets num to 3.
                string text = this.standardComboBox.Text;
                int num = -1;
                if (AreStringsEqual(text, LookupResourceString(28320)))
                {
                    num = 7;
                }
                else if (AreStringsEqual(text, LookupResourceString(28328)))
                {
                    num = 2;
                }
                else if (AreStringsEqual(text, LookupResourceString(28338)))
                {
                    num = 1;
                }
                else if (AreStringsEqual(text, LookupResourceString(28350)))
                {
                    num = 3;
                }
                else if (AreStringsEqual(text, LookupResourceString(28360)))
                {
                    num = 4;
                }
                else if (AreStringsEqual(text, LookupResourceString(28370)))
                {
                    num = 5;
                }
                else if (AreStringsEqual(text, LookupResourceString(28380)))
                {
                    num = 6;
                }
                // A value of -1 means the text matched none of the seven strings, for example
                // empty or hand-typed text; nothing is written and no error is reported.
                if (num != -1)
                {
                    try
                    {
                        // Writes the chosen value to integer preference 13 with 0 as the second
                        // argument. Any exception is passed to ReportError, prefixed with resource
                        // 29796, and the file step still runs.
                        model.Extension.SetUserPreferenceInteger(13, 0, num);
                    }
                    catch (Exception ex)
                    {
                        ReportError(string.Concat(LookupResourceString(29796), ex.Message));
                    }
                }
            }
            if (this.loadStandardFileCheckBox.Checked)
            {
                try
                {
                    // An empty or missing path makes File.Exists return false, so the load is
                    // skipped without any report. This load always comes after the standard
                    // preference write above.
                    if (File.Exists(this.standardFileTextBox.Text))
                    {
                        model.Extension.LoadDraftingStandard(this.standardFileTextBox.Text);
                    }
                }
                catch (Exception ex)
                {
                    // A failure while loading the file is reported with the prefix from resource
                    // 29820, and the units step still runs.
                    ReportError(string.Concat(LookupResourceString(29820), ex.Message));
                }
            }
            if (this.applyUnitsCheckBox.Checked)
            {
                int num2 = -1;
                // The radio buttons are tested in a fixed order and the first checked one wins;
                // for example, with only ipsRadioButton checked, num2 becomes 3.
                if (this.mksRadioButton.Checked)
                {
                    num2 = 2;
                }
                else if (this.cgsRadioButton.Checked)
                {
                    num2 = 1;
                }
                else if (this.mmgsRadioButton.Checked)
                {
                    num2 = 5;
                }
                else if (this.ipsRadioButton.Checked)
                {
                    num2 = 3;
                }
                else if (this.customUnitsRadioButton.Checked)
                {
                    num2 = 4;
                }
                // With no radio button checked, num2 stays -1 and the unit preference is left
                // unchanged.
                if (num2 != -1)
                {
                    try
                    {
                        // Writes to integer preference 263. A failure is reported with the prefix
                        // from resource 29844; as the last step, nothing after it is skipped.
                        model.Extension.SetUserPreferenceInteger(263, 0, num2);
                    }
                    catch (Exception ex)
                    {
                        ReportError(string.Concat(LookupResourceString(29844), ex.Message));
                    }
                }
            }
        }

        /// <summary>
        /// The components container is disposed only on the disposing path, while the base call
        /// runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal DraftingStandardForm()
        {
            // Host services are initialized before any resource lookup or control creation.
            InitializeHostServices();
            // All sixteen text fields are filled before InitializeComponent runs.
            this.textResource1 = LookupResourceString(28704);
            this.textResource2 = LookupResourceString(28820);
            this.textResource3 = LookupResourceString(28912);
            this.textResource4 = LookupResourceString(29044);
            this.textResource5 = LookupResourceString(29096);
            this.textResource6 = LookupResourceString(29188);
            this.textResource7 = LookupResourceString(29280);
            this.textResource8 = LookupResourceString(29372);
            this.textResource9 = LookupResourceString(29464);
            this.textResource10 = LookupResourceString(29532);
            this.textResource11 = LookupResourceString(26866);
            this.textResource12 = LookupResourceString(29560);
            this.textResource13 = LookupResourceString(29612);
            this.textResource14 = LookupResourceString(15484);
            this.textResource15 = LookupResourceString(10096);
            this.textResource16 = LookupResourceString(10276);
            this.InitializeComponent();
            // isLoading is true only while the saved states are restored, and false from then on.
            this.isLoading = true;
            FlagServices.ApplicationHelper.RestoreControlStates(this.PersistedControls, LookupResourceString(29768));
            this.isLoading = false;
        }

        /// <summary>
        /// Each helper below casts its object argument to the type it needs; an argument of the
        /// wrong type throws InvalidCastException.
        /// </summary>
        internal static void DisposeComponent(object component)
        {
            ((IDisposable)component).Dispose();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetFormattingEnabled(object control, bool value)
        {
            ((ListControl)control).FormattingEnabled = value;
        }

        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// Returns the resource text for the numeric id as an object; callers either cast it or
        /// pass it to string comparison and concatenation.
        /// </summary>
        internal static object LookupResourceString(int id)
        {
            return TextResources.ResourceStrings.GetString(id);
        }

        internal static void AddComboItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddChildControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetGroupTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        internal static void SetAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        internal static void SetBorderStyle(object textBox, BorderStyle style)
        {
            ((TextBoxBase)textBox).BorderStyle = style;
        }

        internal static void SetTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetLinkTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }

        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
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

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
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

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumePanelLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void InitializeHostServices()
        {
            BinderInitializer.Initializer.Initialize();
        }

        /// <summary>
        /// Forwards to RestoreControlStates and returns its int; TryRunHostQuery below forwards to
        /// SaveControlStates, the same pair of calls the constructor and Load handler make.
        /// </summary>
        internal static int RunHostCommand(object controls, object key)
        {
            return FlagServices.ApplicationHelper.RestoreControlStates(controls, key);
        }

        internal static bool TryRunHostQuery(object controls, object key)
        {
            return FlagServices.ApplicationHelper.SaveControlStates(controls, key);
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static void SetMultiselect(object dialog, bool value)
        {
            ((OpenFileDialog)dialog).Multiselect = value;
        }

        internal static void SetDialogTitle(object dialog, object title)
        {
            ((FileDialog)dialog).Title = (string)title;
        }

        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        /// <summary>
        /// Returns the shared default Settings instance. GetLastSelectedPath reads KY_LastSelPath
        /// from that instance, whereas SetLastSelectedPath writes to
        /// FlagServices.ApplicationHelper's property of the same name.
        /// </summary>
        internal static object GetSettingsDefault()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        internal static object GetLastSelectedPath(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).KY_LastSelPath;
        }

        internal static void SetInitialDirectory(object dialog, object directory)
        {
            ((FileDialog)dialog).InitialDirectory = (string)directory;
        }

        internal static DialogResult ShowFileDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static object GetSelectedFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        /// <summary>
        /// Returns -1 when the character is absent, and RemoveFromIndex throws
        /// ArgumentOutOfRangeException for -1, so callers that chain the two must check first. For
        /// example, "C:\a\b.txt" with a backslash gives 4, and Remove(4) leaves "C:\a".
        /// </summary>
        internal static int FindLastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        internal static object RemoveFromIndex(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        internal static void SetLastSelectedPath(object path)
        {
            FlagServices.ApplicationHelper.KY_LastSelPath = (string)path;
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// The string == operator is ordinal and case-sensitive, and two nulls compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Hands the message to ReportSilently; ApplyDraftingSettings sends every one of its caught
        /// failures here.
        /// </summary>
        internal static void ReportError(object message)
        {
            Diagnostics2.ErrorReporter.ReportSilently(message);
        }

        /// <summary>
        /// File.Exists returns false for null, empty, malformed or inaccessible paths instead of
        /// throwing.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        internal static bool IsRadioChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        internal static void InitializeStaticData()
        {
            Bootstrap3.BootstrapLoader.Initialize();
        }

        private object textResource1;

        private object textResource2;

        private object textResource3;

        private object textResource4;

        private object textResource5;

        private object textResource6;

        private object textResource7;

        private object textResource8;

        private object textResource9;

        private object textResource10;

        private object textResource11;

        private object textResource12;

        private object textResource13;

        private object textResource14;

        /// <summary>
        /// The container that Dispose releases on the disposing path.
        /// </summary>
        private IContainer components;

        private ComboBox standardComboBox;

        private object control1;

        private CheckBox applyStandardCheckBox;

        private object control2;

        private object control3;

        private object control4;

        private CheckBox applyUnitsCheckBox;

        private RadioButton mksRadioButton;

        private RadioButton cgsRadioButton;

        private RadioButton mmgsRadioButton;

        private RadioButton ipsRadioButton;

        private RadioButton customUnitsRadioButton;

        private object control5;

        private CheckBox loadStandardFileCheckBox;

        private TextBox standardFileTextBox;

        private object control6;

        private object textResource15;

        private object textResource16;

        /// <summary>
        /// True only while the constructor restores saved control states.
        /// </summary>
        private bool isLoading;
    }
}
