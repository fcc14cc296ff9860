/*
 * Shows an options dialog. The constructor calls InitializeComponent, sets the show-GCD check box
 * from the stored GC_ShowGCD setting, and copies the check box and radio button states into the
 * AutoStart, ShowHints, IsReady and StateCode fields. Clicking OK writes only the show-GCD check
 * box back to the application settings, saves them and closes the form. Control access goes
 * through small static helpers that take object and cast it to the Windows Forms type they need,
 * so passing a wrong type throws InvalidCastException at run time. The static constructor prepares
 * embedded resources before any instance field loads its strings.
 */
namespace SwToolbar2
{
    using System;
    using System.Configuration;
    using System.Drawing;
    using System.Windows.Forms;
    using swtoolbar.Properties;

    internal partial class MainForm : Form
    {
        /// <summary>
        /// Instance field initializers run before the constructor body, so these strings are
        /// fetched from the string table after the static constructor has run and before
        /// InitializeComponent is called.
        /// </summary>
        private object text1 = GetResourceObject(33450);
        private object text2 = GetResourceObject(33502);
        private object text3 = GetResourceObject(33554);
        private object text4 = GetResourceObject(33606);
        private object text5 = GetResourceObject(33658);
        private object text6 = GetResourceObject(33726);
        private object text7 = GetResourceObject(33778);
        private object text8 = GetResourceObject(33830);
        private object text9 = GetResourceObject(33882);
        private object text10 = GetResourceObject(4018);
        private object components;
        internal object MainLayout;
        private object control1;
        private object control2;
        private object control3;
        private object control4;
        private object control5;
        private object control6;
        private object thirdModeRadioButton;
        private object secondModeRadioButton;
        private object firstModeRadioButton;
        private object control7;
        private object control8;
        private object autoStartCheckBox;
        private object readyCheckBox;
        private object showGcdCheckBox;
        private object showHintsCheckBox;
        private object control9;
        private object text11 = GetResourceObject(33934);
        private object text12 = GetResourceObject(33986);
        /// <summary>
        /// Set true here and again at the start of the constructor, and cleared only once the
        /// constructor's try block has finished or its exception has been logged.
        /// </summary>
        private bool initializing = true;
        /// <summary>
        /// These defaults stand until the constructor reads the controls. If reading throws
        /// partway, any field not yet assigned keeps its default, and StateCode stays 1 when no
        /// mode radio button reads as checked.
        /// </summary>
        internal bool AutoStart = true;
        internal bool ShowHints = true;
        internal bool IsReady = true;
        internal int StateCode = 1;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so
        /// resources are ready before the field initializers call GetResourceObject.
        /// </summary>
        static MainForm()
        {
            InitializeStatics();
        }

        internal MainForm()
        {
            this.initializing = true;
            this.InitializeComponent();
            // Passes the six option controls, in OptionControls order, and a string-table entry to
            // SettingsManager.IndexOfKey.
            CompareValues(this.OptionControls, GetResourceObject(34054));
            // Any exception raised while reading the setting or the controls is logged by its
            // message and swallowed, so the form is still constructed.
            try
            {
                // The check box shows the saved setting, or true when the settings can't be read.
                SetCheckBoxChecked(this.showGcdCheckBox, IsGcdShown());
                this.AutoStart = IsCheckBoxChecked(this.autoStartCheckBox);
                this.ShowHints = IsCheckBoxChecked(this.showHintsCheckBox);
                this.IsReady = IsCheckBoxChecked(this.readyCheckBox);
                // The three checks run in order and each one overwrites StateCode, so the last
                // checked button wins. For example, if the first and third buttons both read as
                // checked, StateCode ends as 3.
                if (IsRadioChecked(this.firstModeRadioButton))
                {
                    this.StateCode = 1;
                }
                if (IsRadioChecked(this.secondModeRadioButton))
                {
                    this.StateCode = 2;
                }
                if (IsRadioChecked(this.thirdModeRadioButton))
                {
                    this.StateCode = 3;
                }
            }
            catch (Exception ex)
            {
                LogMessage(GetExceptionMessage(ex));
            }
            // Reached both after success and after a logged exception.
            this.initializing = false;
        }

        /// <summary>
        /// Disposes the components container only when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                DisposeObject(this.components);
            }
            base.Dispose(disposing);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Only the show-GCD choice is persisted here. AutoStart, ShowHints, IsReady and
            // StateCode are not written by this handler. Save runs before Close, so the value is
            // stored even if closing is later cancelled.
            Settings.Default.GC_ShowGCD = IsCheckBoxChecked(this.showGcdCheckBox);
            Settings.Default.Save();
            base.Close();
        }

        /// <summary>
        /// Builds a new array on every access: the three check boxes first, then the first, second
        /// and third mode radio buttons.
        /// </summary>
        private object[] OptionControls
        {
            get
            {
                return new object[]
                {
                    this.showHintsCheckBox,
                    this.readyCheckBox,
                    this.autoStartCheckBox,
                    this.firstModeRadioButton,
                    this.secondModeRadioButton,
                    this.thirdModeRadioButton
                };
            }
        }

        /// <summary>
        /// Any failure while getting or reading the settings object counts as "show": the bare
        /// catch returns true.
        /// </summary>
        internal static bool ReadShowGcdSetting()
        {
            try
            {
                return GetShowGcdSetting(GetSettings());
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Each helper casts its object argument to a concrete type. A null argument passes the
        /// cast but throws NullReferenceException on member access, and a wrong type throws
        /// InvalidCastException.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Behaves exactly like SuspendControlLayout.
        /// </summary>
        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// Returns a string-table entry typed as object, so helpers such as SetText and
        /// SetControlName cast it back to string.
        /// </summary>
        internal static object GetResourceObject(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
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

        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetGroupBoxTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        /// <summary>
        /// Always returns red, whatever the name suggests.
        /// </summary>
        internal static Color GetDefaultColor()
        {
            return Color.Red;
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void SetRadioChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        internal static void SetCheckState(object checkBox, CheckState state)
        {
            ((CheckBox)checkBox).CheckState = state;
        }

        /// <summary>
        /// Needs a ContainerControl such as a Form; a plain Control fails the cast.
        /// </summary>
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

        /// <summary>
        /// Behaves exactly like GetControls.
        /// </summary>
        internal static object GetChildControls(object control)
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

        /// <summary>
        /// Passing false defers layout until a later PerformLayout call, such as one made through
        /// ApplyControlLayout.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void ApplyControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumePanelLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Despite its name, it returns the index that SettingsManager.IndexOfKey produces, not a
        /// comparison result.
        /// </summary>
        internal static int CompareValues(object items, object key)
        {
            return SettingsPersistence.SettingsManager.IndexOfKey(items, key);
        }

        /// <summary>
        /// Gives the constructor the same fall-back-to-true value that ReadShowGcdSetting produces.
        /// </summary>
        internal static bool IsGcdShown()
        {
            return ReadShowGcdSetting();
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static bool IsRadioChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static void LogMessage(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.Log(message);
        }

        /// <summary>
        /// Returns SettingsManager.MatchesControlText's answer unchanged.
        /// </summary>
        internal static bool IsEqualValue(object value, object other)
        {
            return SettingsPersistence.SettingsManager.MatchesControlText(value, other);
        }

        /// <summary>
        /// Returns the shared Settings.Default instance, so SetShowGcdSetting and SaveSettings act
        /// on the same object that okButton_Click writes and saves.
        /// </summary>
        internal static object GetSettings()
        {
            return Settings.Default;
        }

        internal static void SetShowGcdSetting(object settings, bool value)
        {
            ((Settings)settings).GC_ShowGCD = value;
        }

        /// <summary>
        /// Casting to SettingsBase means any settings class is accepted here, not only Settings.
        /// </summary>
        internal static void SaveSettings(object settings)
        {
            ((SettingsBase)settings).Save();
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        /// <summary>
        /// Throws if the object is not a Settings instance; ReadShowGcdSetting catches that and
        /// returns true.
        /// </summary>
        internal static bool GetShowGcdSetting(object settings)
        {
            return ((Settings)settings).GC_ShowGCD;
        }

        /// <summary>
        /// Called from the static constructor, so EnsureInitialized runs before the instance field
        /// initializers first read the string table.
        /// </summary>
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
