namespace ProgramOptions
{
    using swtoolbar.Properties;
    using System;
    using System.Configuration;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class OptionsForm : Form
    {
        /// <summary>
        /// These lookups run as field initializers, before either constructor body, so every text
        /// is resolved on each new form; a failing lookup makes the constructor throw.
        /// </summary>
        private object text01 = GetString(439314);
        private object text02 = GetString(439406);
        private object text03 = GetString(439498);
        private object text04 = GetString(439806);
        private object text05 = GetString(439938);
        private object text06 = GetString(439966);
        private object text07 = GetString(439994);
        private object text08 = GetString(440022);
        private object text09 = GetString(440050);
        private object text10 = GetString(440102);
        /// <summary>
        /// Stays -1 when the parameterless constructor is used; only the int overload replaces it.
        /// </summary>
        private int startTabIndex = -1;
        /// <summary>
        /// Key handed with the persisted controls to the settings manager when the form closes, so
        /// values stored under one key are read back under the same key.
        /// </summary>
        private object settingsKey = GetString(440170);
        /// <summary>
        /// While this is true, both check box handlers return at once, so Checked changes made
        /// while the controls are being built open no dialog.
        /// </summary>
        private bool isInitializing = true;
        private object text11 = GetString(440182);
        private object text12 = GetString(440234);
        private object text13 = GetString(99580);
        private object text14 = GetString(197336);
        private object text15 = GetString(440286);
        private object text16 = GetString(172312);
        private object text17 = GetString(440354);
        private object text18 = GetString(440422);
        private object text19 = GetString(440490);
        private object text20 = GetString(440558);
        private object text21 = GetString(440626);
        private object text22 = GetString(257890);
        private object text23 = GetString(440694);
        private object text24 = GetString(440762);
        private object text25 = GetString(440830);
        private object text26 = GetString(87152);
        private object text27 = GetString(440946);
        private object text28 = GetString(441014);
        private object text29 = GetString(441082);
        private object text30 = GetString(441150);
        private object text31 = GetString(189052);
        private object text32 = GetString(441218);
        private object text33 = GetString(441286);
        private object text34 = GetString(441442);
        private object text35 = GetString(441534);
        private object text36 = GetString(441666);
        private object text37 = GetString(441782);
        private object text38 = GetString(441898);
        private object text39 = GetString(441990);
        private object text40 = GetString(442170);
        private object text41 = GetString(442238);
        private object text42 = GetString(442290);
        private object text43 = GetString(442534);
        private object text44 = GetString(442626);
        private object text45 = GetString(442782);
        private object text46 = GetString(442898);
        private object text47 = GetString(443078);
        private object text48 = GetString(443146);
        private object text49 = GetString(443214);
        private object text50 = GetString(151772);
        private object text51 = GetString(443370);
        private object text52 = GetString(443486);
        private object text53 = GetString(443538);
        private object text54 = GetString(443606);
        private object text55 = GetString(443674);
        private object text56 = GetString(443726);
        private object components;
        private object dialogCheckBox1;
        internal object control02;
        private object control03;
        private object control04;
        private object control05;
        private object control06;
        private object control07;
        private object control08;
        private object dialogCheckBox2;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private object control18;
        private object control19;
        private object control20;
        private object control21;
        /// <summary>
        /// The only control in PersistedControls; it must be a Control by the time the form closes,
        /// or the cast in that getter throws.
        /// </summary>
        private object persistedControl;
        private object control23;
        private object control24;
        private object control25;
        private object control26;
        private object control27;
        private object control28;
        private object control29;
        private object control30;
        private object control31;
        private object control32;
        private object control33;
        private object control34;
        private object control35;
        private object control36;
        private object control37;
        private object control38;
        private object control39;
        private object control40;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal OptionsForm()
        {
            // Set before InitializeComponent because setting Checked there raises CheckedChanged,
            // which must be ignored.
            this.isInitializing = true;
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal OptionsForm(int tabIndex)
        {
            this.isInitializing = true;
            this.InitializeComponent();
            // Stored after InitializeComponent, so the tab control and its pages already exist
            // when this value is used.
            this.startTabIndex = tabIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OptionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including one raised by Close() in code; the bool result is
            // dropped and e.Cancel is never set, so closing always goes on.
            MatchesControlValue(this.PersistedControls, this.settingsKey);
        }

        /// <summary>
        /// Controls whose values are kept between sessions. To keep another control, enlarge the
        /// array here. Each get builds a new array.
        /// </summary>
        private Control[] PersistedControls
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Exactly one slot; if persistedControl is null the array holds a null entry.
                Control[] controls = new Control[1];
                controls[0] = (Control)this.persistedControl;
                return controls;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DialogCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Without this guard, restoring a checked state during setup would pop up the dialog.
            if (this.isInitializing)
            {
                return;
            }

            // Only a change to checked opens the dialog; unchecking does nothing.
            if (IsCheckBoxChecked(this.dialogCheckBox1))
            {
                OptionDetailsForm form = new OptionDetailsForm();
                // ShowDialog blocks until the dialog closes; its DialogResult is not used.
                _ = ShowModal(form);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenProgramFolder_Click(object sender, EventArgs e)
        {
            // Folder of the running assembly file, not the host program's working directory.
            string location = (string)GetAssemblyLocation(GetExecutingAssembly());
            // Cuts at the last backslash, which also drops that backslash: "...\addin\tool.dll"
            // becomes "...\addin". If Location is empty or has no backslash, LastIndexOf gives -1
            // and Remove(-1) throws ArgumentOutOfRangeException.
            OpenPath(RemoveFrom(location, LastIndexOfChar(location, '\\')));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenFormByIndex_Click(object sender, EventArgs e)
        {
            // The returned object is dropped.
            _ = OpenFormByIndex(104);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolbarLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ToolbarApp.MainForm form = new ToolbarApp.MainForm();
            // Show is modeless and returns at once, so this window stays usable while the new one
            // is open.
            ShowForm(form);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DialogCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isInitializing)
            {
                return;
            }

            if (IsCheckBoxChecked(this.dialogCheckBox2))
            {
                ExtraOptionsForm form = new ExtraOptionsForm();
                // Same pattern as the first check box: only opens when checked and after setup,
                // and blocks until closed.
                _ = ShowModal(form);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RowFilterLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            IRowFilterState form = new IRowFilterState();
            // Modal, so this window stays blocked until the filter window closes.
            _ = ShowModal(form);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StoredLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Whatever GetStoreLink returns is passed straight to OpenPath.
            OpenPath(GetStoreLink());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LogLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The entry text is a fixed lookup, the same on every click.
            WriteLogEntry(GetString(443808));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolOptionsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ToolOptionsForm form = new ToolOptionsForm();
            _ = ShowModal(form);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetupDialogs.SetupForm form = new SetupDialogs.SetupForm();
            _ = ShowModal(form);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AboutLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ToolbarDialogs.AboutForm form = new ToolbarDialogs.AboutForm();
            // Modeless; every click makes a new window, so several can be open at once.
            ShowForm(form);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveShortcut_Click(object sender, EventArgs e)
        {
            // Sender and event args are both null, so SaveButton_Click must not read either.
            SaveButton_Click(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LauncherButton_Click(object sender, EventArgs e)
        {
            LinkLauncher.MainForm form = new LinkLauncher.MainForm();
            // Modeless like the other main windows; each click makes a new instance.
            ShowForm(form);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainWindowLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            App.MainWindow.MainForm form = new App.MainWindow.MainForm();
            ShowForm(form);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer,
            // where they may already be gone.
            if (disposing && this.components != null)
            {
                DisposeObject(this.components);
            }

            // Runs in both cases so Form releases its own handle and resources.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetString(int id)
        {
            // Every text on this form goes through this lookup by numeric id.
            return global::Resources.ResourceLookup.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountMatchingItems(object first, object second)
        {
            return SettingsStore.SettingsManager.CountMatchingItems(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettings()
        {
            return Settings.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUpdateDistance(object settings)
        {
            // Cast throws InvalidCastException unless the object is the Settings type, e.g. the
            // one from GetSettings.
            return ((Settings)settings).KY_UpdateDistance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object target, object value)
        {
            ((Control)target).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat3(object first, object second, object third)
        {
            return (string)first + (string)second + (string)third;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object target, bool value)
        {
            ((CheckBox)target).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StoreFlag2()
        {
            return Factories.SettingsStore2.uXJLDOn0FUW();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StoreFlag3()
        {
            return Factories.SettingsStore2.MPkLcXdO3pn();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StoreFlag4()
        {
            return Factories.SettingsStore2.i1mLcPDrGH0();
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StoreValue()
        {
            return Factories.SettingsStore2.YUYLDRlrYPr();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StoreFlag6()
        {
            return Factories.SettingsStore2.ULtLczG0qHw();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StoreFlag7()
        {
            return Factories.SettingsStore2.h0eLcxJpru2();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object target, bool value)
        {
            ((RadioButton)target).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(object error)
        {
            ErrorReporting.ErrorLogger.Report(error);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object target)
        {
            return ((Control)target).FindForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyShellOption(object target, bool value)
        {
            AppHelpers.ShellHelper.SetTopMost(target, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabPages(object target)
        {
            return ((TabControl)target).TabPages;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTabPageCount(object pages)
        {
            return ((TabControl.TabPageCollection)pages).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTab(object target, int index)
        {
            ((TabControl)target).SelectedIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MatchesControlValue(object controls, object key)
        {
            return SettingsStore.SettingsManager.MatchesControlValue(controls, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object target)
        {
            return ((CheckBox)target).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowModal(object form)
        {
            // Returns only after the dialog closes; callers here are blocked until then.
            return ((Form)form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExecutingAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblyLocation(object assembly)
        {
            return ((Assembly)assembly).Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char value)
        {
            // Returns -1 when the character is absent; pass that to RemoveFrom and it throws.
            return ((string)text).LastIndexOf(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object text, int startIndex)
        {
            // startIndex must be from 0 to Length; anything else throws
            // ArgumentOutOfRangeException.
            return ((string)text).Remove(startIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenPath(object path)
        {
            Toolkit.Reporting.Workspace2.Open(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(object target)
        {
            return ((Control)target).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            // Comparison is culture-sensitive. Returns -1 when not found and 0 for an empty value;
            // a null value throws.
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUpdateDistance(object settings, int value)
        {
            ((Settings)settings).KY_UpdateDistance = value;
        }



        /// <summary>
        /// Setter calls on Settings only change the in-memory values; nothing lasts past the
        /// session until Save is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveSettingsBase(object settings)
        {
            ((SettingsBase)settings).Save();
        }






        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object target)
        {
            return ((RadioButton)target).Checked;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SettingsManagerFlag()
        {
            return SettingsStore.SettingsManager.UwBQGFbflhg();
        }

        /// <summary>
        /// On an OptionsForm, Close raises FormClosing, so the persisted control values are handed
        /// to the settings manager here as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenFormByIndex(int index)
        {
            return AppHelpers.ShellHelper.GetFormByIndex(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowForm(object form)
        {
            ((Control)form).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSessionActive()
        {
            return BinderServices.SolidWorksSessionManager.HasActiveSession();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSession()
        {
            return BinderServices.SolidWorksSessionManager.s5ck040Qxm2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            // No owner window is passed, so the box is not tied to this form.
            return MessageBox.Show((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShellValue()
        {
            return AppHelpers.ShellHelper.GetExecutableFolder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object text, object chars)
        {
            // A null chars array trims white space instead of specific characters.
            return ((string)text).TrimEnd((char[])chars);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            // startIndex equal to Length gives an empty string; past it throws.
            return ((string)text).Substring(startIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            // Adjacent separators yield empty entries, so the count can exceed the number of
            // non-empty parts.
            return ((string)text).Split((char[])separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            // Throws on null before any length check can guard it.
            return ((string)text).Length;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoreLink()
        {
            return Factories.SettingsStore2.AhbLcMqIfpn();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLogEntry(object entry)
        {
            Toolkit.Reporting.Workspace2.LogEntry(entry);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendContainerLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object target, Point value)
        {
            ((Control)target).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object target, object value)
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
        /// += adds another subscription on every call; calling it twice for one check box runs the
        /// handler twice per change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChanged(object target, object handler)
        {
            ((CheckBox)target).CheckedChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object target)
        {
            return ((Control)target).Controls;
        }

        /// <summary>
        /// A control that already has a parent is moved out of that parent's collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object target, DockStyle value)
        {
            ((Control)target).Dock = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object target, AnchorStyles value)
        {
            ((Control)target).Anchor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object target, ImageLayout value)
        {
            ((Control)target).BackgroundImageLayout = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object target, DialogResult value)
        {
            ((Button)target).DialogResult = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object target, FlatStyle value)
        {
            ((ButtonBase)target).FlatStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextImageRelation(object target, TextImageRelation value)
        {
            ((ButtonBase)target).TextImageRelation = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object target, bool value)
        {
            ((Control)target).Visible = value;
        }

        /// <summary>
        /// Like the other Add helpers, repeated calls stack duplicate handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClick(object target, object handler)
        {
            ((Control)target).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object target, Size value)
        {
            ((TabControl)target).ItemSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object target, Padding value)
        {
            ((Control)target).Margin = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPadding(object target, Point value)
        {
            ((TabControl)target).Padding = value;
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
        internal static void SetTabPageTabIndex(object target, int value)
        {
            ((TabPage)target).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object target, bool value)
        {
            ((LinkLabel)target).TabStop = value;
        }

        /// <summary>
        /// Handlers fire once per subscription, so attach each only once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClicked(object target, object handler)
        {
            ((LinkLabel)target).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object target, CheckState value)
        {
            ((CheckBox)target).CheckState = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlTextColor()
        {
            // Follows the current Windows color scheme rather than a fixed color.
            return SystemColors.ControlText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object target, Color value)
        {
            ((Control)target).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupTabStop(object target, bool value)
        {
            ((GroupBox)target).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object target, bool value)
        {
            ((RadioButton)target).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object target, bool value)
        {
            ((ListControl)target).FormattingEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object target)
        {
            return ((ComboBox)target).Items;
        }

        /// <summary>
        /// Adds the array in order; a null array throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextChanged(object target, object handler)
        {
            ((Control)target).TextChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGray()
        {
            return Color.Gray;
        }

        /// <summary>
        /// Records the size the layout was designed at; with AutoScaleMode set, controls are scaled
        /// by the ratio of the current size to this one.
        /// </summary>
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
        internal static object GetFormControls(object target)
        {
            return ((Control)target).Controls;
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
        internal static void SetStartPosition(object target, FormStartPosition value)
        {
            ((Form)target).StartPosition = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosing(object target, object handler)
        {
            ((Form)target).FormClosing += (FormClosingEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoad(object target, object handler)
        {
            ((Form)target).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Each SuspendLayout must be matched by a resume; passing false defers layout so that the
        /// single PerformLayout afterwards applies it once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((Control)target).PerformLayout();
        }

        /// <summary>
        /// Resumed last, after all children, so the form lays out once with its final contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }
    }
}
