/*
 * A settings dialog that mirrors values from AppStorage.UserDataStore and the application Settings
 * object into check boxes, radio buttons and text boxes, then writes them back when the user
 * saves. Both constructors build the controls, set isLoading and call LoadSettings. The
 * CheckedChanged handlers ignore changes while isLoading is true, so filling the boxes from stored
 * values does not open any option dialogs. The save handler writes the Settings values inside one
 * try block, then the store flags and the step value, then closes the form. The static helpers
 * below each wrap one framework or library call behind object-typed parameters and cast to the
 * concrete type inside.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ToolbarSetup2
{
    internal partial class ToolbarSetupForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Field initializers run before any constructor body, so every text field is resolved
        /// through ResolveString when the form is created. The static constructor has already run
        /// by then, so the resource loader is initialized first.
        /// </summary>
        private object text01 = ResolveString(348750);
        private object text02 = ResolveString(348842);
        private object text03 = ResolveString(348934);
        private object text04 = ResolveString(349242);
        private object text05 = ResolveString(349374);
        private object text06 = ResolveString(349426);
        /// <summary>
        /// Stays -1 unless the int constructor assigns it. That assignment comes after
        /// LoadSettings, so LoadSettings always sees -1.
        /// </summary>
        private int selectedTabIndex = -1;
        /// <summary>
        /// Passed with TrackedControls to MatchesKeyText when the form closes.
        /// </summary>
        private object closingKey = ResolveString(349494);
        /// <summary>
        /// Starts true and both constructors set it true again before LoadSettings. The
        /// CheckedChanged handlers return early while it is true.
        /// </summary>
        private bool isLoading = true;
        private object text07 = ResolveString(349506);
        private object text08 = ResolveString(349558);
        private object text09 = ResolveString(4018);
        private object text10 = ResolveString(72324);
        private object text11 = ResolveString(349610);
        private object text12 = ResolveString(349678);
        private object text13 = ResolveString(349746);
        private object text14 = ResolveString(349814);
        private object text15 = ResolveString(349882);
        private object text16 = ResolveString(349950);
        private object text17 = ResolveString(28156);
        private object text18 = ResolveString(350018);
        private object text19 = ResolveString(350086);
        private object text20 = ResolveString(350154);
        private object text21 = ResolveString(111820);
        private object text22 = ResolveString(350270);
        private object text23 = ResolveString(350338);
        private object text24 = ResolveString(350406);
        private object text25 = ResolveString(350474);
        private object text26 = ResolveString(26050);
        private object text27 = ResolveString(173826);
        private object text28 = ResolveString(350542);
        private object text29 = ResolveString(350698);
        private object text30 = ResolveString(350790);
        private object text31 = ResolveString(350922);
        private object text32 = ResolveString(351038);
        private object text33 = ResolveString(351130);
        private object text34 = ResolveString(351246);
        private object text35 = ResolveString(351314);
        private object text36 = ResolveString(351366);
        private object text37 = ResolveString(351498);
        private object text38 = ResolveString(351566);
        private object text39 = ResolveString(351634);
        private object text40 = ResolveString(351686);
        private object text41 = ResolveString(351778);
        private object text42 = ResolveString(351934);
        private object text43 = ResolveString(352050);
        private object text44 = ResolveString(352230);
        private object text45 = ResolveString(352298);
        private object text46 = ResolveString(352366);
        private object text47 = ResolveString(98270);
        private object text48 = ResolveString(352522);
        private object text49 = ResolveString(352638);
        private object text50 = ResolveString(352690);
        private object text51 = ResolveString(352758);
        private object text52 = ResolveString(352826);
        private object text53 = ResolveString(225032);
        private object text54 = ResolveString(352878);
        /// <summary>
        /// Disposed in Dispose(bool) only when disposing is true and the field is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controls are held as object and cast back to CheckBox, RadioButton, Control and so on by
        /// the static helpers at each use. A control of the wrong type fails with
        /// InvalidCastException only at the point of use.
        /// </summary>
        private object optionsCheckBox;
        /// <summary>
        /// Internal rather than private, so other types in the assembly can reach this control and
        /// sharedControl2.
        /// </summary>
        internal object sharedControl1;
        private object keepRadioButton;
        private object distanceTextBox;
        private object stepTwoRadioButton;
        private object distanceLabel;
        private object recordLabel;
        private object flagZeroCheckBox;
        private object settingsCheckBox;
        private object control05;
        private object templateCheckBox;
        private object control06;
        private object recordTextBox;
        private object control07;
        private object flagTwoCheckBox;
        private object control08;
        private object control09;
        private object control10;
        private object control11;
        private object flagOneCheckBox;
        private object trackedControl;
        private object control12;
        private object control13;
        private object control14;
        private object control15;
        private object control16;
        private object stepThreeRadioButton;
        private object stepFourRadioButton;
        private object control17;
        private object flagEightCheckBox;
        private object control18;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object control26;
        private object convertRadioButton;
        private object stepFiveRadioButton;
        internal object sharedControl2;

        /// <summary>
        /// InitializeLayout must run before LoadSettings so that the controls exist when stored
        /// values are loaded into them.
        /// </summary>
        internal ToolbarSetupForm()
        {
            InitializeLayout(this);
            isLoading = true;
            LoadSettings();
        }

        /// <summary>
        /// tabIndex is stored without checking it against the number of tab pages.
        /// </summary>
        internal ToolbarSetupForm(int tabIndex)
        {
            InitializeLayout(this);
            isLoading = true;
            LoadSettings();
            selectedTabIndex = tabIndex;
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// ResolveString is static, so even the field initializers trigger it first.
        /// </summary>
        static ToolbarSetupForm()
        {
            InitializeStaticResources();
        }

        /// <summary>
        /// Finds the containing Form with FindForm and passes it to ParseTagOrDefault, which is
        /// given 101 as the fallback value.
        /// </summary>
        private int ParentFormCode
        {
            get
            {
                return GetFormCodeResult(GetParentForm(this), 101);
            }
        }

        /// <summary>
        /// Each read builds a new one-element array around trackedControl. A null field yields an
        /// array holding null rather than an exception.
        /// </summary>
        private Control[] TrackedControls
        {
            get
            {
                Control[] controls = new Control[1];
                controls[0] = (Control)trackedControl;
                return controls;
            }
        }

        /// <summary>
        /// The result of MatchesKeyText is discarded and e.Cancel is never set, so this handler
        /// never stops the form from closing.
        /// </summary>
        private void ToolbarSetupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MatchesKeyText(TrackedControls, closingKey);
        }

        /// <summary>
        /// The detail dialog opens modally only when the box becomes checked. Unchecking it opens
        /// nothing.
        /// </summary>
        private void optionsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }

            if (IsCheckedBox(optionsCheckBox))
            {
                ProgramOptions.OptionDetailsForm form = new ProgramOptions.OptionDetailsForm();
                ShowDialogForm(form);
            }
        }

        /// <summary>
        /// Cuts the assembly path at its last backslash to get the folder. For example,
        /// "C:\Tools\app.dll" has its last backslash at index 8, and Remove(8) leaves "C:\Tools". A
        /// path with no backslash gives -1, and Remove(-1) throws ArgumentOutOfRangeException.
        /// </summary>
        private void openFolderButton_Click(object sender, EventArgs e)
        {
            string path = (string)GetAssemblyLocation(GetExecutingAssembly());

            OpenFile(RemoveFromIndex(path, LastIndexOfChar(path, '\\')));
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Set before the try block, so it stays true even when the save fails.
            SettingsPersistence.SettingsManager.hasPendingChanges = true;
            // A failure anywhere in this block is logged and shown, and the form stays open
            // without writing the flags below. Steps that ran before the failure are not
            // undone: the template flag may be set in memory and the record may already be
            // written, while Save may not have run.
            try
            {
                // Changes setKYTemplate on the shared Settings.Default object in memory only. It
                // is persisted by SaveSettings further down.
                SetApplyFlag(GetSettings(), IsCheckedBox(templateCheckBox));
                SaveRecord(GetControlText(recordTextBox));
                // Stays 0 when the normalized distance text is empty, so a blank box stores 0.
                int distance = 0;
                string distanceText = (string)GetResourceText(GetControlText(distanceTextBox));
                if (GetStringLength(distanceText) > 0)
                {
                    // Convert.ToInt16 accepts only -32768 through 32767. For example, "120" gives
                    // 120, while "40000" throws OverflowException and "abc" throws
                    // FormatException. Both are caught below, and the form stays open.
                    distance = ParseShortValue(distanceText);
                }
                // GetSettings returns the same Default instance each time, so this value and the
                // template flag are both persisted by the Save call that follows.
                SetUpdateDistance(GetSettings(), distance);
                SaveSettings(GetSettings());
            }
            catch (Exception ex)
            {
                LogError(GetExceptionMessage(ex));
                ShowMessageBox(GetExceptionMessage(ex));
                return;
            }

            // These writes are outside the try block, so an exception here is not caught by this
            // handler. Each box maps to one store method: flagZero to SetFlag0, settings to
            // WriteBoolValue, convert to SetFlag9, flagTwo to SetFlag2 and flagOne to SetFlag1.
            SetZeroFlag(IsCheckedBox(flagZeroCheckBox));
            SetSixthFlag(IsCheckedBox(settingsCheckBox));
            SetThirdFlag(IsRadioChecked(convertRadioButton));
            SetFourthFlag(IsCheckedBox(flagTwoCheckBox));
            SetFifthFlag(IsCheckedBox(flagOneCheckBox));

            // Defaults to 2 when none of the three radio buttons is checked. The checks run in
            // order, so a later match overwrites an earlier one. For example, with only stepFour
            // checked, the step becomes 4.
            int step = 2;
            if (IsRadioChecked(stepThreeRadioButton))
            {
                step = 3;
            }
            if (IsRadioChecked(stepFourRadioButton))
            {
                step = 4;
            }
            if (IsRadioChecked(stepFiveRadioButton))
            {
                step = 5;
            }
            // Stored through SetErrorCode. GetVersionNumber reads the same value back through
            // GetErrorCode.
            SetStepValue(step);

            // optionsCheckBox is written to Flag7, which QueryInstallFlag reads, and
            // flagEightCheckBox is written to Flag8, which QueryUpdateFlag reads.
            SetSecondFlag(IsCheckedBox(optionsCheckBox));
            SetFirstFlag(IsCheckedBox(flagEightCheckBox));
            // The return value is discarded.
            QueryRunFlag();
            // Close runs only after the try block succeeded and all values are written.
            CloseForm(this);
        }

        private void formLookupButton_Click(object sender, EventArgs e)
        {
            // The looked-up object is discarded.
            GetResourceObject(104);
        }

        /// <summary>
        /// Show is modeless, so each click creates and opens another independent window while this
        /// dialog stays usable.
        /// </summary>
        private void settingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ToolbarApp.MainForm form = new ToolbarApp.MainForm();

            ShowControl(form);
        }

        private void settingsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }

            if (IsCheckedBox(settingsCheckBox))
            {
                ProgramOptions.ExtraOptionsForm form = new ProgramOptions.ExtraOptionsForm();
                ShowDialogForm(form);
            }
        }

        /// <summary>
        /// The type is instantiated as a Form and shown modally through ShowDialogForm.
        /// </summary>
        private void itemLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProgramOptions.IRowFilterState form = new ProgramOptions.IRowFilterState();

            ShowDialogForm(form);
        }

        private void dataFileLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens whatever path the store returns through ShellHelper.Open.
            OpenFile(QueryDataFilePath());
        }

        private void dataSourceLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProgramOptions.ToolOptionsForm form = new ProgramOptions.ToolOptionsForm();

            ShowDialogForm(form);
        }

        private void aboutLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ToolbarDialogs.AboutForm form = new ToolbarDialogs.AboutForm();

            ShowDialogForm(form);
        }

        /// <summary>
        /// Opened modeless, the same way as the settings link.
        /// </summary>
        private void launcherLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLauncher.MainForm form = new LinkLauncher.MainForm();
            ShowControl(form);
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            // Passes null for both sender and event arguments.
            HandleOpenRequest(null, null);
        }

        private void pictureBox_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A new modeless window is created on every click.
        /// </summary>
        private void optionsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            App.MainWindow.MainForm form = new App.MainWindow.MainForm();

            ShowControl(form);
        }

        /// <summary>
        /// components is released only on an explicit dispose, when disposing is true. Base cleanup
        /// runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every text field goes through this call. The string comes back typed as object.
        /// </summary>
        internal static object ResolveString(int index)
        {
            return StringResources.StringTable.GetString(index);
        }

        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        /// <summary>
        /// The object is cast to Form before the call, so a non-Form control throws
        /// InvalidCastException.
        /// </summary>
        internal static int GetFormCodeResult(object form, int defaultValue)
        {
            return ProcessMonitor.Utilities.AppMonitor.ParseTagOrDefault((Form)form, defaultValue);
        }

        /// <summary>
        /// Returns the result of IndexOfKey(a, b), not a comparison result.
        /// </summary>
        internal static int CompareValues(object a, object b)
        {
            return SettingsPersistence.SettingsManager.IndexOfKey(a, b);
        }

        /// <summary>
        /// Settings.Default is a single shared instance, so edits made through separate GetSettings
        /// calls accumulate on one object.
        /// </summary>
        internal static object GetSettings()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        internal static int GetUpdateDistance(object settings)
        {
            // Read counterpart of SetUpdateDistance.
            return ((swtoolbar.Properties.Settings)settings).KY_UpdateDistance;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Each query matches a setter used on save: Flag7 with SetSecondFlag, Flag8 with
        /// SetFirstFlag, Flag0 with SetZeroFlag, ReadBoolValue with SetSixthFlag, Flag9 with
        /// SetThirdFlag, Flag2 with SetFourthFlag and Flag1 with SetFifthFlag.
        /// </summary>
        internal static bool QueryInstallFlag()
        {
            return AppStorage.UserDataStore.GetFlag7();
        }

        internal static void SetCheckedState(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        internal static bool QueryUpdateFlag()
        {
            return AppStorage.UserDataStore.GetFlag8();
        }

        internal static bool QueryConvertFlag()
        {
            return AppStorage.UserDataStore.GetFlag0();
        }

        internal static bool QueryBoolValue()
        {
            return AppStorage.UserDataStore.ReadBoolValue();
        }

        internal static bool QueryFlag9()
        {
            return AppStorage.UserDataStore.GetFlag9();
        }

        internal static void SetRadioChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        internal static bool GetSetKYTemplate(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).setKYTemplate;
        }

        internal static object QueryStoredValue()
        {
            return AppStorage.UserDataStore.GetStoredText();
        }

        internal static bool QueryFlag2()
        {
            return AppStorage.UserDataStore.GetFlag2();
        }

        internal static bool QueryFlag1()
        {
            return AppStorage.UserDataStore.GetFlag1();
        }

        internal static int GetVersionNumber()
        {
            // Despite its name, this returns the stored error code, which is the value
            // SetStepValue writes.
            return AppStorage.UserDataStore.GetErrorCode();
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static void LogError(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.Write(message);
        }

        internal static object GetTabPages(object tabControl)
        {
            return ((TabControl)tabControl).TabPages;
        }

        internal static int GetTabPageCount(object tabPages)
        {
            // Lets a caller check a tab index against the page count before assigning
            // SelectedIndex. That setter throws ArgumentOutOfRangeException for values below -1,
            // and -1 clears the selection.
            return ((TabControl.TabPageCollection)tabPages).Count;
        }

        internal static void SetSelectedTabIndex(object tabControl, int index)
        {
            ((TabControl)tabControl).SelectedIndex = index;
        }

        internal static bool MatchesKeyText(object controls, object key)
        {
            return SettingsPersistence.SettingsManager.MatchesControlText(controls, key);
        }

        internal static bool IsCheckedBox(object checkBox)
        {
            // Throws InvalidCastException when the field does not hold a CheckBox.
            return ((CheckBox)checkBox).Checked;
        }

        internal static DialogResult ShowDialogForm(object form)
        {
            // Blocks until the dialog closes. The handlers in this form ignore the returned
            // DialogResult.
            return ((Form)form).ShowDialog();
        }

        internal static object GetExecutingAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }

        internal static object GetAssemblyLocation(object assembly)
        {
            return ((Assembly)assembly).Location;
        }

        internal static int LastIndexOfChar(object text, char value)
        {
            // Returns -1 when the character is absent, which RemoveFromIndex then rejects.
            return ((string)text).LastIndexOf(value);
        }

        internal static object RemoveFromIndex(object text, int index)
        {
            // Keeps the characters before index. The index must be between 0 and the string
            // length.
            return ((string)text).Remove(index);
        }

        internal static void OpenFile(object path)
        {
            Authoring.ShellHelper.Open(path);
        }

        internal static void SetApplyFlag(object settings, bool value)
        {
            ((swtoolbar.Properties.Settings)settings).setKYTemplate = value;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static void SaveRecord(object value)
        {
            AppStorage.UserDataStore.WriteRawStringValue(value);
        }

        internal static object GetResourceText(object text)
        {
            // The distance text passes through here before its length is tested, so the emptiness
            // check applies to the normalized text.
            return TextFileTools.TextHelpers2.NormalizeText(text);
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static short ParseShortValue(object value)
        {
            // Parses with the current culture and allows a leading sign and surrounding
            // whitespace. The short is widened to int when passed to SetUpdateDistance.
            return Convert.ToInt16((string)value);
        }

        internal static void SetUpdateDistance(object settings, int value)
        {
            ((swtoolbar.Properties.Settings)settings).KY_UpdateDistance = value;
        }

        internal static void SaveSettings(object settings)
        {
            ((System.Configuration.SettingsBase)settings).Save();
        }

        internal static void SetZeroFlag(bool value)
        {
            AppStorage.UserDataStore.SetFlag0(value);
        }

        internal static void SetSixthFlag(bool value)
        {
            AppStorage.UserDataStore.WriteBoolValue(value);
        }

        internal static bool IsRadioChecked(object radioButton)
        {
            // Throws InvalidCastException when the field does not hold a RadioButton.
            return ((RadioButton)radioButton).Checked;
        }

        internal static void SetThirdFlag(bool value)
        {
            AppStorage.UserDataStore.SetFlag9(value);
        }

        internal static void SetFourthFlag(bool value)
        {
            AppStorage.UserDataStore.SetFlag2(value);
        }

        internal static void SetFifthFlag(bool value)
        {
            AppStorage.UserDataStore.SetFlag1(value);
        }

        internal static void SetStepValue(int value)
        {
            AppStorage.UserDataStore.SetErrorCode(value);
        }

        internal static void SetSecondFlag(bool value)
        {
            AppStorage.UserDataStore.SetFlag7(value);
        }

        internal static void SetFirstFlag(bool value)
        {
            AppStorage.UserDataStore.SetFlag8(value);
        }

        internal static bool QueryRunFlag()
        {
            return SettingsPersistence.SettingsManager.GetRunFlag();
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static object GetResourceObject(int id)
        {
            return ProcessMonitor.Utilities.AppMonitor.GetFormById(id);
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        internal static bool HasSolidWorksApp()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.HasActiveApp();
        }

        internal static object GetSolidWorksApp()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetActiveApp();
        }

        internal static DialogResult ShowMessageBox(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static object GetTitle()
        {
            return ProcessMonitor.Utilities.AppMonitor.BuildTitle();
        }

        internal static object TrimEndChars(object text, object chars)
        {
            // A null chars array makes TrimEnd remove trailing whitespace.
            return ((string)text).TrimEnd((char[])chars);
        }

        internal static object SubstringFrom(object text, int start)
        {
            // Throws ArgumentOutOfRangeException when start is greater than the text length.
            return ((string)text).Substring(start);
        }

        internal static int IndexOfText(object text, object value)
        {
            // Returns -1 when value is not found, and 0 when value is empty.
            return ((string)text).IndexOf((string)value);
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object SplitText(object text, object separators)
        {
            // Empty entries between adjacent separators are kept in the result.
            return ((string)text).Split((char[])separators);
        }

        internal static bool ValidateInput(object value)
        {
            return StartupDialogs.DialogHelper.ValidateFields(value);
        }

        internal static object QueryDataFilePath()
        {
            return AppStorage.UserDataStore.GetDataFilePath();
        }

        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendLayoutOf(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlNameValue(object control, object name)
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

        internal static void SetUseVisualStyle(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddCheckedChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static object GetControlCollection(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetAnchorStyle(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetBackgroundImageLayout(object control, ImageLayout layout)
        {
            ((Control)control).BackgroundImageLayout = layout;
        }

        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }

        internal static void SetImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        internal static void SetDialogResult(object button, DialogResult result)
        {
            ((Button)button).DialogResult = result;
        }

        internal static void SetTextImageRelation(object button, TextImageRelation relation)
        {
            ((ButtonBase)button).TextImageRelation = relation;
        }

        internal static void SetVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetItemSize(object tabControl, Size size)
        {
            ((TabControl)tabControl).ItemSize = size;
        }

        internal static void SetMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        internal static void SetTabPadding(object tabControl, Point padding)
        {
            ((TabControl)tabControl).Padding = padding;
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

        internal static void SetLinkTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }

        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void SetCheckState(object checkBox, CheckState state)
        {
            ((CheckBox)checkBox).CheckState = state;
        }

        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static void SetGroupTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        internal static void AddItemsRange(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void AddTextChangedHandler(object control, object handler)
        {
            ((Control)control).TextChanged += (EventHandler)handler;
        }

        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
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

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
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

        internal static void ResumeLayoutOf(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void InitializeStaticResources()
        {
            // Called only from the static constructor, so it runs once per application domain,
            // before any ResolveString call from this class.
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
