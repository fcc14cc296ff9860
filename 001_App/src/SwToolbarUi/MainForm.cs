/*
 * Builds a form whose fields are all typed object, reached through small static wrappers that cast
 * each one to the WinForms type a call needs. A cast to the wrong type throws InvalidCastException
 * at that call. The static constructor runs EmbeddedResourceLoader.EnsureInitialized before any
 * instance exists. The instance constructor touches Bootstrap2.Loader2, fills the text fields from
 * StringResources.StringTable by numeric id, and only then runs InitializeComponent. On load and
 * again on close, the same thirteen-control array and the same resource key go to
 * SettingsPersistence.SettingsManager. Text changes, and selecting the first tab, rebuild the
 * preview from BaseLabel through two find/replace passes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace SwToolbarUi
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Each of these is set once by the constructor to the string stored under its id. They are
        /// typed object, so a reader must cast them back to string.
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
        private object extraValue;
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
        /// <summary>
        /// Disposed by Dispose only when non-null and only on the managed (disposing == true) path.
        /// </summary>
        private object components;
        private object optionControl2;
        private object optionControl1;
        internal object SearchBox;
        /// <summary>
        /// Read as a TabControl. Only selecting index 0 refreshes the preview; other tabs do not.
        /// </summary>
        private object tabControl;
        private object control01;
        private object control02;
        private object control03;
        /// <summary>
        /// The second find/replace pair runs on the output of the first, so it also sees text the
        /// first pass inserted. Example: base "abc", first pass "a" to "x", second pass "x" to "y"
        /// gives "ybc".
        /// </summary>
        private object findBox2;
        private object replaceBox2;
        private object replaceBox1;
        private object control04;
        private object control05;
        private object control06;
        /// <summary>
        /// The source text of the preview. It is also element 6 of the control array handed to
        /// SettingsManager.
        /// </summary>
        internal object BaseLabel;
        private object control07;
        private object control08;
        private object control09;
        private object control10;
        private object control11;
        private object control12;
        private object optionControl3;
        private object optionControl4;
        private object control13;
        private object control14;
        private object findBox1;
        private object control15;
        private object optionControl5;
        private object control16;
        private object control17;
        private object optionControl6;
        private object control18;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        /// <summary>
        /// Cast to NumericUpDown wherever it is read or written; its Value is a decimal bounded by
        /// the control's Minimum and Maximum.
        /// </summary>
        private object usageCounter;
        private object optionControl8;
        private object optionControl7;
        private object control24;
        private object control25;
        private object control26;
        private object control27;
        private object control28;
        private object control29;

        /// <summary>
        /// The text fields are filled before InitializeComponent runs, so anything it builds can
        /// already read them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm()
        {
            // Called first, so Bootstrap2.Loader2 is reached before any lookup in the string
            // table.
            InitializeLibrary();
            // Each id is a key into StringResources.StringTable; the value comes back as object
            // and is stored as is.
            text01 = LookupResource(423424);
            text02 = LookupResource(423476);
            text03 = LookupResource(423592);
            text04 = LookupResource(423660);
            text05 = LookupResource(423728);
            text06 = LookupResource(423796);
            text07 = LookupResource(423928);
            text08 = LookupResource(424020);
            text09 = LookupResource(424112);
            text10 = LookupResource(424204);
            text11 = LookupResource(424296);
            text12 = LookupResource(222572);
            text13 = LookupResource(424388);
            text14 = LookupResource(424584);
            text15 = LookupResource(424636);
            text16 = LookupResource(424728);
            text17 = LookupResource(424844);
            text18 = LookupResource(424936);
            text19 = LookupResource(425004);
            text20 = LookupResource(425184);
            text21 = LookupResource(425788);
            text22 = LookupResource(3546);
            text23 = LookupResource(425880);
            text24 = LookupResource(425948);
            text25 = LookupResource(426000);
            text26 = LookupResource(426028);
            text27 = LookupResource(22312);
            text28 = LookupResource(426056);
            text29 = LookupResource(426124);
            text30 = LookupResource(426176);
            text31 = LookupResource(426228);
            text32 = LookupResource(426320);
            text33 = LookupResource(426372);
            text34 = LookupResource(17354);
            text35 = LookupResource(426504);
            text36 = LookupResource(426532);
            text37 = LookupResource(426560);
            text38 = LookupResource(426612);
            text39 = LookupResource(15314);
            text40 = LookupResource(188304);
            text41 = LookupResource(188252);
            // Runs last, after every text field holds its looked-up value.
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Receives a freshly built array and the same resource key the closing handler uses.
            // The int result is discarded.
            CompareValues(GetTabOrderControls(), LookupResource(426704));
            // Rebuilds the preview once, so it reflects the control texts present when the form
            // first loads.
            UpdatePreview();
            // Control.FindForm called on a Form returns that same form, so this passes the window
            // itself to AppMonitor.SetFormEnabled with true.
            SetFormEnabled(GetParentForm(this), true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The usage counter goes up by one each time the window closes, before the settings
            // are saved, so the stored value already includes this session. It stops at the
            // control's Maximum, because NumericUpDown.Value throws ArgumentOutOfRangeException
            // past it and the settings below would then not be saved.
            SetNumericValue(usageCounter, Math.Min(IncrementDecimal(GetNumericValue(usageCounter)), ((NumericUpDown)usageCounter).Maximum));
            // Uses the same key as the load handler and an array built the same way, so each
            // position refers to the same control at load and at close. The bool result is
            // discarded.
            AreEqual(GetTabOrderControls(), LookupResource(426704));
        }

        /// <summary>
        /// Builds a new array on every call, in a fixed order that the load and close calls both
        /// depend on. A null field yields a null element, because casting null to Control does not
        /// throw. A field holding a non-Control throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Control[] GetTabOrderControls()
        {
            var controls = new Control[13];
            controls[0] = (Control)tabControl;
            controls[1] = (Control)optionControl1;
            controls[2] = (Control)optionControl2;
            controls[3] = (Control)findBox1;
            controls[4] = (Control)findBox2;
            controls[5] = (Control)usageCounter;
            controls[6] = (Control)BaseLabel;
            controls[7] = (Control)optionControl3;
            controls[8] = (Control)optionControl4;
            controls[9] = (Control)optionControl5;
            controls[10] = (Control)optionControl6;
            controls[11] = (Control)optionControl7;
            controls[12] = (Control)optionControl8;
            return controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no tab is selected, so that case does nothing, as every tab
            // other than the first does.
            if (GetSelectedTabIndex(tabControl) == 0)
            {
                UpdatePreview();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InputText_TextChanged(object sender, EventArgs e)
        {
            // Rebuilds the preview on every change of any control wired to this handler, so each
            // keystroke causes a full two-pass replace.
            UpdatePreview();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetPreviewText()
        {
            // An empty find box leaves the text unchanged (see ReplaceText). A null replacement
            // text removes every match.
            string text = (string)ReplaceText(GetControlText(BaseLabel), GetControlText(findBox1), GetControlText(replaceBox1));
            text = (string)ReplaceText(text, GetControlText(findBox2), GetControlText(replaceBox2));
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the integer 56 straight to ShellHelper.WriteIntegerLine; nothing else happens
            // here.
            ShowHelpTopic(56);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A new setup form is created on every click with the argument 2. Show is modeless, so
            // this handler returns at once and repeated clicks open separate windows.
            ToolbarSetup2.ToolbarSetupForm form = new ToolbarSetup2.ToolbarSetupForm(2);
            ShowControl(form);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OptionsButton_Click(object sender, EventArgs e)
        {
            // As with the setup link, each click shows a new modeless OptionsForm instead of
            // reusing one.
            App.Options.OptionsForm optionsForm = new App.Options.OptionsForm();
            ShowControl(optionsForm);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormButton_Click(object sender, EventArgs e)
        {
            // The object returned by AppMonitor.GetFormById(10) is discarded.
            FetchItem(10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Components are released only on the managed disposal path; base.Dispose still runs
            // on both paths.
            if (disposing && components != null)
            {
                DisposeResource(components);
            }

            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MainForm()
        {
            // Runs once per application domain, before the first instance is built or any static
            // member is used.
            InitializeStaticBindings();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeLibrary()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupResource(int id)
        {
            // Returns the table entry as object; every caller casts it or stores it uncast.
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareValues(object controls, object key)
        {
            // Forwards the control array and key to SettingsManager.IndexOfKey and returns its
            // int.
            return SettingsPersistence.SettingsManager.IndexOfKey(controls, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object target)
        {
            // Control.FindForm walks up the parent chain to the first Form, or returns null if
            // there is none.
            return ((Control)target).FindForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormEnabled(object form, bool value)
        {
            // Forwards both arguments to AppMonitor.SetFormEnabled.
            ProcessMonitor.Utilities.AppMonitor.SetFormEnabled(form, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetNumericValue(object target)
        {
            return ((NumericUpDown)target).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal IncrementDecimal(decimal value)
        {
            // The decimal parameter is a copy, so only the returned value grows. Example: 4
            // returns 5, and the caller's variable is unchanged.
            return ++value;
        }

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException for any value below Minimum or
        /// above Maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumericValue(object target, decimal value)
        {
            ((NumericUpDown)target).Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object controls, object key)
        {
            // Forwards the control array and key to SettingsManager.MatchesControlText and returns
            // its bool.
            return SettingsPersistence.SettingsManager.MatchesControlText(controls, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedTabIndex(object target)
        {
            return ((TabControl)target).SelectedIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            // C# string concatenation treats null as empty. Example: null + "a" gives "a", not an
            // exception.
            return (string)first + (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object target, object value)
        {
            ((Control)target).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDynamicValue()
        {
            // Returns whatever SolidWorksLauncher.GetApplication yields, typed as object.
            return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertWithBinder(CSharpBinderFlags flags, Type type, Type context)
        {
            // Binder.Convert builds a runtime binder for converting a dynamic value to type;
            // context is the type whose accessibility the binder uses.
            return Binder.Convert(flags, type, context);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object target, bool value)
        {
            ((Control)target).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveObject(object value)
        {
            // Forwards the value to FileHelper.ParseDirectorySpec and returns its result.
            return FileTools.FileHelper.ParseDirectorySpec(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object target)
        {
            return ((Control)target).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object value)
        {
            // A null string throws NullReferenceException here, so ReplaceText's empty check needs
            // a non-null search text.
            return ((string)value).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object target)
        {
            return ((RadioButton)target).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGreaterThan(decimal first, decimal second)
        {
            // A strict comparison: equal values return false.
            return first > second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MatchFourValues(object first, object second, object third, object fourth)
        {
            // Forwards all four arguments to CustomPropertyReader.UpdateCustomProperty and returns
            // its bool.
            return App.CustomProperties.CustomPropertyReader.UpdateCustomProperty(first, second, third, fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object target)
        {
            return ((Control)target).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object target)
        {
            return ((CheckBox)target).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object target)
        {
            ((Control)target).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object target)
        {
            ((Form)target).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object value)
        {
            // Removes whitespace only at both ends. Example: "  a b " becomes "a b".
            return ((string)value).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object first, object second)
        {
            // An ordinal, case-sensitive comparison; two nulls count as equal, and a null never
            // equals "".
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            // Null parts add nothing. Example: "a", null, "b", "c" gives "abc".
            return (string)first + (string)second + (string)third + (string)fourth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            // Returns "\r\n" on Windows.
            return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            // Null parts add nothing, as in the other concatenation helpers.
            return (string)first + (string)second + (string)third;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectory(object path)
        {
            // Returns the path without its last segment. Example: "C:\a\b.txt" gives "C:\a". A
            // root such as "C:\" and a null path both give null.
            return Path.GetDirectoryName((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInitialDirectory(object dialog, object value)
        {
            ((FileDialog)dialog).InitialDirectory = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileName(object dialog, object value)
        {
            ((FileDialog)dialog).FileName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogResult(object dialog)
        {
            // Blocks until the user closes the dialog; the result is typically OK or Cancel.
            return ((CommonDialog)dialog).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object dialog)
        {
            // After an OK result this holds the chosen path; otherwise it keeps whatever was set
            // before the dialog was shown.
            return ((FileDialog)dialog).FileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreObjectsEqual(object document, object path)
        {
            // Forwards the document and path to SolidWorksDocumentHelper.SaveDocumentAs and
            // returns its bool.
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveDocumentAs(document, path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetBoolValue(object document, bool value)
        {
            // Forwards to SolidWorksDocumentHelper.SaveAndCloseDocument and returns its bool.
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveAndCloseDocument(document, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFile(object source, object destination)
        {
            // File.Move throws if the source file is missing, or if a file already exists at the
            // destination.
            File.Move((string)source, (string)destination);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckValid(object value)
        {
            // Forwards the value to DialogHelper.ValidateFields and returns its bool.
            return StartupDialogs.DialogHelper.ValidateFields(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // An empty search text (a cleared find box) leaves the text as it is; string.Replace would throw.
            return GetStringLength(oldValue) == 0 ? text : ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowHelpTopic(int topic)
        {
            // Forwards the number to ShellHelper.WriteIntegerLine.
            Authoring.ShellHelper.WriteIntegerLine(topic);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FetchItem(int id)
        {
            // Forwards the id to AppMonitor.GetFormById and returns what it finds.
            return ProcessMonitor.Utilities.AppMonitor.GetFormById(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeResource(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// SuspendLayout calls nest. Layout resumes only after the matching number of ResumeLayout
        /// calls, whether made through ResumeControlLayout or ResumeLayoutWithFlag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        /// <summary>
        /// Must be balanced by EndInitialize on the same object; the component defers applying its
        /// settings until then.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginLayoutUpdate(object target)
        {
            ((Control)target).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object target, Color value)
        {
            ((Control)target).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object target, Point value)
        {
            ((Control)target).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object target, Size value)
        {
            ((Control)target).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object target, int value)
        {
            ((Control)target).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// When AutoCheck is on, checking one radio button clears the others in the same container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object target, bool value)
        {
            ((RadioButton)target).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object target, bool value)
        {
            ((RadioButton)target).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object target)
        {
            return ((Control)target).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object target, DockStyle value)
        {
            ((Control)target).Dock = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximum(object target, decimal value)
        {
            ((NumericUpDown)target).Maximum = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object target, bool value)
        {
            ((LinkLabel)target).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object target, object handler)
        {
            ((LinkLabel)target).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object target, Size value)
        {
            ((TabControl)target).ItemSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPadding(object target, Point value)
        {
            ((TabControl)target).Padding = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabIndex(object target, int value)
        {
            ((TabControl)target).SelectedIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChangedHandler(object target, object handler)
        {
            ((TabControl)target).SelectedIndexChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object target, Point value)
        {
            ((TabPage)target).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object target, Padding value)
        {
            ((Control)target).Padding = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageIndex(object target, int value)
        {
            ((TabPage)target).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageVisualStyle(object target, bool value)
        {
            ((TabPage)target).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object target, bool value)
        {
            ((CheckBox)target).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object target, CheckState value)
        {
            ((CheckBox)target).CheckState = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object target, BorderStyle value)
        {
            ((TextBoxBase)target).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRightToLeft(object target, RightToLeft value)
        {
            ((Control)target).RightToLeft = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object target, AnchorStyles value)
        {
            ((Control)target).Anchor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object target, object image)
        {
            ((Control)target).BackgroundImage = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object target, ImageLayout value)
        {
            ((Control)target).BackgroundImageLayout = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object target, FlatStyle value)
        {
            ((ButtonBase)target).FlatStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTag(object target, object value)
        {
            ((Control)target).Tag = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object target, object handler)
        {
            ((Control)target).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object target, bool value)
        {
            ((GroupBox)target).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownHeight(object target, int value)
        {
            ((ComboBox)target).DropDownHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownWidth(object target, int value)
        {
            ((ComboBox)target).DropDownWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object target, bool value)
        {
            ((ListControl)target).FormattingEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIntegralHeight(object target, bool value)
        {
            ((ComboBox)target).IntegralHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHeight(object target, int value)
        {
            ((ComboBox)target).ItemHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItems(object target)
        {
            return ((ComboBox)target).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemRange(object collection, object items)
        {
            ((ComboBox.ObjectCollection)collection).AddRange((object[])items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextChangedHandler(object target, object handler)
        {
            ((Control)target).TextChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object target, bool value)
        {
            ((TextBoxBase)target).ReadOnly = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object target, bool value)
        {
            ((TextBoxBase)target).Multiline = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object target, ContentAlignment value)
        {
            ((ButtonBase)target).ImageAlign = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object target, SizeF value)
        {
            ((ContainerControl)target).AutoScaleDimensions = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object target, AutoScaleMode value)
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object target)
        {
            return ((Control)target).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object target, FormBorderStyle value)
        {
            ((Form)target).FormBorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object target, bool value)
        {
            ((Form)target).MaximizeBox = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object target, bool value)
        {
            ((Form)target).ShowIcon = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object target, FormStartPosition value)
        {
            ((Form)target).StartPosition = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object target, object handler)
        {
            ((Form)target).FormClosing += (FormClosingEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object target, object handler)
        {
            ((Form)target).Load += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool value)
        {
            ((Control)target).ResumeLayout(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((Control)target).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object target)
        {
            ((ISupportInitialize)target).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutWithFlag(object target, bool value)
        {
            ((Control)target).ResumeLayout(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStaticBindings()
        {
            // Called only from the static constructor, so it runs at most once per application
            // domain.
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
