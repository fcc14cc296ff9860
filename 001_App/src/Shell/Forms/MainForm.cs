/*
 * Builds a settings dialog with option checkboxes, three mode radio buttons, a flag checkbox and a
 * state label, and exposes the chosen options through internal fields. The constructor initializes
 * a library, loads resource strings, sets defaults, builds the controls with InitializeComponent,
 * and hands the six option controls to RestoreControlStates. It then fills the flag checkbox and
 * state label from helper calls and copies the checked states into IsFirstOptionOn,
 * IsCacheEnabled, IsSecondOptionOn and SelectedMode. Most other members are static wrappers that
 * cast an object argument to a Windows Forms or Settings type and read or set one property.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using swtoolbar.Properties;

namespace Shell.Forms
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Strings fetched from the resource table by integer key in the constructor, held as
        /// object like every other field here.
        /// </summary>
        private object resourceText1;
        private object resourceText2;
        private object resourceText3;
        private object resourceText4;
        private object resourceText5;
        private object resourceText6;
        private object resourceText7;
        private object resourceText8;
        private object resourceText9;
        private object resourceText10;
        private object resourceText11;
        /// <summary>
        /// Disposed through DisposeComponent only when Dispose is called with disposing true and
        /// this field is non-null.
        /// </summary>
        private object components;
        internal object control01;
        private object control02;
        private object control03;
        private object control04;
        private object control05;
        private object control06;
        private object control07;
        /// <summary>
        /// Radio buttons the constructor reads to derive SelectedMode: radioMode1 gives 1,
        /// radioMode2 gives 2, radioMode3 gives 3.
        /// </summary>
        private object radioMode3;
        private object radioMode2;
        private object radioMode1;
        private object control08;
        private object control09;
        /// <summary>
        /// Checkboxes whose Checked values are copied into the matching internal bool fields once
        /// the controls exist.
        /// </summary>
        private object checkFirstOption;
        private object checkSecondOption;
        /// <summary>
        /// Set from ReadFlag in the constructor; its state is not copied back into any field.
        /// </summary>
        private object checkFlag;
        private object checkCache;
        private object control10;
        /// <summary>
        /// Shows GetStateValue converted to a decimal string.
        /// </summary>
        private object stateLabel;
        private object control11;
        private object resourceText12;
        private object resourceText13;
        /// <summary>
        /// True for the whole constructor, including the catch path, and set to false only as its
        /// last step.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// These default to true and keep that value if reading the controls throws before reaching
        /// them.
        /// </summary>
        internal bool IsFirstOptionOn;
        internal bool IsCacheEnabled;
        internal bool IsSecondOptionOn;
        /// <summary>
        /// Defaults to 1, so it stays 1 when no mode radio button is checked.
        /// </summary>
        internal int SelectedMode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // On a finalizer call (disposing false) managed components are not touched; only the
            // base class runs.
            if (disposing && components != null)
            {
                DisposeComponent(components);
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm()
        {
            // Runs before any resource lookup, so GetResourceObject is never called ahead of this
            // initializer.
            InitializeLibrary();
            // The integer is a key into TextResources.ResourceStrings, and the result is returned
            // as object.
            resourceText1 = GetResourceObject(163258);
            resourceText2 = GetResourceObject(29532);
            resourceText3 = GetResourceObject(163310);
            resourceText4 = GetResourceObject(163362);
            resourceText5 = GetResourceObject(163414);
            resourceText6 = GetResourceObject(163466);
            resourceText7 = GetResourceObject(163518);
            resourceText8 = GetResourceObject(163586);
            resourceText9 = GetResourceObject(163638);
            resourceText10 = GetResourceObject(163690);
            resourceText11 = GetResourceObject(163742);
            resourceText12 = GetResourceObject(163794);
            resourceText13 = GetResourceObject(163846);
            isLoading = true;
            IsFirstOptionOn = true;
            IsCacheEnabled = true;
            IsSecondOptionOn = true;
            SelectedMode = 1;
            isLoading = true;
            // Everything below reads the control fields, so it has to follow this call.
            InitializeComponent();
            // Passes the six controls in GetOptionControls order plus a resource string. The int
            // result is discarded, and because this call sits outside the try, an exception here
            // leaves the constructor without reaching ReportError.
            InvokeMember(GetOptionControls(), GetResourceObject(163914));
            try
            {
                // If any step in this block throws, earlier assignments stand and later fields
                // keep their defaults. For example, if reading checkCache throws, IsFirstOptionOn
                // already holds the checkbox value while IsCacheEnabled stays true.
                SetChecked(checkFlag, ReadFlag());
                SetText(stateLabel, GetStateValue().ToString());
                IsFirstOptionOn = IsChecked(checkFirstOption);
                IsCacheEnabled = IsChecked(checkCache);
                IsSecondOptionOn = IsChecked(checkSecondOption);
                // The three checks run in order and each overwrites the last. If radioMode2 and
                // radioMode3 were both checked, SelectedMode would end at 3.
                if (IsRadioChecked(radioMode1))
                {
                    SelectedMode = 1;
                }
                if (IsRadioChecked(radioMode2))
                {
                    SelectedMode = 2;
                }
                if (IsRadioChecked(radioMode3))
                {
                    SelectedMode = 3;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is forwarded, and construction continues to the final
                // isLoading reset.
                ReportError(GetExceptionMessage(ex));
            }
            isLoading = false;
        }

        /// <summary>
        /// Has an empty body, so attaching it to Load has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormLoad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a new array on each call in a fixed order: checkCache, checkSecondOption,
        /// checkFirstOption, then radioMode1 to radioMode3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object[] GetOptionControls()
        {
            object[] array = new object[6];
            array[0] = checkCache;
            array[1] = checkSecondOption;
            array[2] = checkFirstOption;
            array[3] = radioMode1;
            array[4] = radioMode2;
            array[5] = radioMode3;
            return array;
        }

        /// <summary>
        /// Runs InitializeStatics once, before the first instance is created or any static member
        /// is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MainForm()
        {
            InitializeStatics();
        }

        /// <summary>
        /// Throws InvalidCastException if the argument does not implement IDisposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object c)
        {
            ((IDisposable)c).Dispose();
        }

        /// <summary>
        /// Same body as SuspendFormLayout; each layout suspension needs a matching ResumeLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }

        /// <summary>
        /// Returns the ControlCollection as object, for AddControl to cast back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((Control)c).Controls;
        }

        /// <summary>
        /// The first argument must be a ControlCollection and the second a Control, or the cast
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection)c).Add((Control)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, Point d)
        {
            ((Control)c).Location = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(int c)
        {
            return TextResources.ResourceStrings.GetString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, Size d)
        {
            ((Control)c).Size = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d)
        {
            ((Control)c).TabIndex = d;
        }

        /// <summary>
        /// GroupBox and RadioButton each get their own TabStop setter, because the argument is cast
        /// to that specific type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object c, bool d)
        {
            ((GroupBox)c).TabStop = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool d)
        {
            ((Control)c).AutoSize = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object c, Color d)
        {
            ((Control)c).ForeColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object c, bool d)
        {
            ((RadioButton)c).TabStop = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool d)
        {
            ((ButtonBase)c).UseVisualStyleBackColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, AnchorStyles d)
        {
            ((Control)c).Anchor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, Color d)
        {
            ((Control)c).BackColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object c, FlatStyle d)
        {
            ((ButtonBase)c).FlatStyle = d;
        }

        /// <summary>
        /// The second argument must already be an EventHandler delegate; it is added to Click, not
        /// replacing earlier handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d)
        {
            ((Control)c).Click += (EventHandler)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object c, bool d)
        {
            ((ListControl)c).FormattingEnabled = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItems(object c)
        {
            return ((ComboBox)c).Items;
        }

        /// <summary>
        /// Expects an object[] and adds its items in array order to a ComboBox item collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemRange(object c, object d)
        {
            ((ComboBox.ObjectCollection)c).AddRange((object[])d);
        }

        /// <summary>
        /// Applies to ContainerControl, so it works on the form itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF d)
        {
            ((ContainerControl)c).AutoScaleDimensions = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            ((ContainerControl)c).AutoScaleMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, Size d)
        {
            ((Form)c).ClientSize = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object c)
        {
            return ((Control)c).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object c, bool d)
        {
            ((Form)c).MaximizeBox = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object c, bool d)
        {
            ((Form)c).ShowIcon = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, FormStartPosition d)
        {
            ((Form)c).StartPosition = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d)
        {
            ((Form)c).Load += (EventHandler)d;
        }

        /// <summary>
        /// With false, layout logic is not run right away and PerformControlLayout can run it
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c)
        {
            ((Control)c).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeContainerLayout(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeLibrary()
        {
            BinderInitializer.Initializer.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int InvokeMember(object c, object d)
        {
            // Forwards both arguments unchanged to RestoreControlStates and returns its int
            // result.
            return FlagServices.ApplicationHelper.RestoreControlStates(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadFlag()
        {
            // Returns whatever AmDCSmDxYcH reports.
            return FlagServices.ApplicationHelper.AmDCSmDxYcH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object c, bool d)
        {
            ((CheckBox)c).Checked = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStateValue()
        {
            // Returns GetDecimals, which the constructor shows in stateLabel.
            return FlagServices.ApplicationHelper.GetDecimals();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object c)
        {
            return ((CheckBox)c).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object c)
        {
            return ((RadioButton)c).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            // The argument must be an Exception; only its Message text is returned.
            return ((Exception)c).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportError(object c)
        {
            // Passes the message to ReportSilently.
            Diagnostics2.ErrorReporter.ReportSilently(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ValuesEqual(object c, object d)
        {
            // Returns the bool result of SaveControlStates for the two arguments.
            return FlagServices.ApplicationHelper.SaveControlStates(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultSettings()
        {
            // Returns the shared Settings.Default instance that the setters below cast and modify.
            return global::swtoolbar.Properties.Settings.Default;
        }

        /// <summary>
        /// Changes GC_ShowGCD in memory only; SaveSettings has to follow for the value to persist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowGcd(object c, bool value)
        {
            ((global::swtoolbar.Properties.Settings)c).GC_ShowGCD = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(object c)
        {
            return ((Control)c).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ParseShort(object c)
        {
            // A null string gives 0, text that is not a number throws FormatException, and values
            // outside -32768 to 32767, such as "40000", throw OverflowException.
            return Convert.ToInt16((string)c);
        }

        /// <summary>
        /// Takes int, so a short from ParseShort widens without loss before it is stored in
        /// KY_iDecimals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimals(object c, int value)
        {
            ((global::swtoolbar.Properties.Settings)c).KY_iDecimals = value;
        }

        /// <summary>
        /// Persists all changed Settings values in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveSettings(object c)
        {
            ((System.Configuration.SettingsBase)c).Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((Control)c).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            // Called only from the static constructor.
            Bootstrap3.BootstrapLoader.Initialize();
        }
    }
}
