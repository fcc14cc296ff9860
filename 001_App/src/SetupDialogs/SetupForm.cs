using System;
using System.Runtime.CompilerServices;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace SetupDialogs
{
    internal partial class SetupForm : global::System.Windows.Forms.Form
    {
        private object resourceText1;
        private object resourceText2;
        private bool isLoading;
        private object resourceText3;
        private object resourceText4;
        private object resourceText5;
        private object resourceText6;
        private object resourceText7;
        private object resourceText8;
        private object components;
        private object control1;
        private object control2;
        private object settingCheckBox;
        private object acceptedCheckBox;
        private object control3;
        /// <summary>
        /// Constructor. Loads the resource values, builds the controls, then finishes setup with
        /// isLoading still true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SetupForm()
        {
            resourceText1 = GetResource(131094);
            resourceText2 = GetResource(131146);
            // Raised before BuildComponents and again after it; only SetupForm_Load clears it.
            isLoading = true;
            resourceText3 = GetResource(131238);
            resourceText4 = GetResource(131354);
            resourceText5 = GetResource(131446);
            resourceText6 = GetResource(131626);
            resourceText7 = GetResource(22900);
            resourceText8 = GetResource(22928);
            isLoading = true;
            FinishInitialization();
        }
        /// <summary>
        /// Copies both stored flags into the checkboxes when the form first loads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupForm_Load(object sender, global::System.EventArgs e)
        {
            // Assigning Checked raises CheckedChanged when the value differs, so both assignments
            // happen while isLoading is still true.
            SetChecked(settingCheckBox, ReadSettingFlag());
            SetChecked(acceptedCheckBox, ReadAcceptedFlag());
            // Cleared only after both checkboxes hold their stored values.
            isLoading = false;
        }
        /// <summary>
        /// Saves both choices and closes. IsLoaded is set before either save, so it is already true
        /// if SaveFlag or StoreFlag throws; in that case the later steps and the close do not run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OkButton_Click(object sender, global::System.EventArgs e)
        {
            SettingsStore.SettingsManager.IsLoaded = true;
            SaveFlag(IsChecked(settingCheckBox));
            StoreFlag(IsChecked(acceptedCheckBox));
            // The dialog closes whatever this returns.
            CanProceed();
            CloseForm(this);
        }
        /// <summary>
        /// Closes without writing either flag, so the stored values stay as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object sender, global::System.EventArgs e)
        {
            CloseForm(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LinkLabel_LinkClicked(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        }
        /// <summary>
        /// Owned components are released only on an explicit dispose (disposing is true) and only
        /// if they were created; the base form is disposed in every case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeComponent(components);
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Runs once, before the first instance is built or any static member is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SetupForm()
        {
            InitializeStatics();
        }
        /// <summary>
        /// The id is passed through unchanged; callers cast the returned object to the type they
        /// need.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.Object GetResource(global::System.Int32 id)
        {
            return Resources.ResourceLookup.GetString(id);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadSettingFlag()
        {
            return Factories.SettingsStore2.RMbLDVtBaFc();
        }
        /// <summary>
        /// This and the wrappers below cast their object argument to the control type they need; a
        /// wrong type throws InvalidCastException, and null throws NullReferenceException on the
        /// member access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(global::System.Object checkBox, bool value)
        {
            ((global::System.Windows.Forms.CheckBox)checkBox).Checked = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadAcceptedFlag()
        {
            return Factories.SettingsStore2.KgkLDM1kh90();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(global::System.Object checkBox)
        {
            return ((global::System.Windows.Forms.CheckBox)checkBox).Checked;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveFlag(bool value)
        {
            Factories.SettingsStore2.EJhLDdgQXCj(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StoreFlag(bool value)
        {
            Factories.SettingsStore2.yCfLDAX1T48(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanProceed()
        {
            return SettingsStore.SettingsManager.UwBQGFbflhg();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(global::System.Object form)
        {
            ((global::System.Windows.Forms.Form)form).Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.Object LoadSavedValue()
        {
            return Factories.SettingsStore2.GetExecutableFolder();
        }
        /// <summary>
        /// Both arguments are cast to string, and a null operand counts as empty, so "ab" + null
        /// gives "ab". A non-string argument throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.Object Concatenate(global::System.Object first, global::System.Object second)
        {
            return ((global::System.String)first) + ((global::System.String)second);
        }
        /// <summary>
        /// Returns false rather than throwing for a null, empty or malformed path, or when the
        /// caller lacks permission to read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(global::System.Object path)
        {
            return global::System.IO.File.Exists((global::System.String)path);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(global::System.Object control)
        {
            ((global::System.Windows.Forms.Control)control).Show();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TrackComponent(global::System.Object component)
        {
            ErrorReporting.ErrorLogger.ReportNoStack(component);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(global::System.Object component)
        {
            ((global::System.IDisposable)component).Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(global::System.Object control)
        {
            ((global::System.Windows.Forms.Control)control).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(global::System.Object control, global::System.Windows.Forms.AnchorStyles value)
        {
            ((global::System.Windows.Forms.Control)control).Anchor = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(global::System.Object control, global::System.Drawing.Color value)
        {
            ((global::System.Windows.Forms.Control)control).BackColor = value;
        }
        /// <summary>
        /// On a form shown modally, clicking a button whose DialogResult is not None closes the
        /// form with that result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(global::System.Object button, global::System.Windows.Forms.DialogResult value)
        {
            ((global::System.Windows.Forms.Button)button).DialogResult = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(global::System.Object button, global::System.Windows.Forms.FlatStyle value)
        {
            ((global::System.Windows.Forms.ButtonBase)button).FlatStyle = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(global::System.Object control, global::System.Drawing.Point value)
        {
            ((global::System.Windows.Forms.Control)control).Location = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(global::System.Object control, global::System.Object value)
        {
            ((global::System.Windows.Forms.Control)control).Name = (global::System.String)value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(global::System.Object control, global::System.Drawing.Size value)
        {
            ((global::System.Windows.Forms.Control)control).Size = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(global::System.Object control, int value)
        {
            ((global::System.Windows.Forms.Control)control).TabIndex = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(global::System.Object control, global::System.Object value)
        {
            ((global::System.Windows.Forms.Control)control).Text = (global::System.String)value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(global::System.Object button, bool value)
        {
            ((global::System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(global::System.Object control, global::System.Object handler)
        {
            ((global::System.Windows.Forms.Control)control).Click += (global::System.EventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(global::System.Object control, bool value)
        {
            ((global::System.Windows.Forms.Control)control).AutoSize = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(global::System.Object linkLabel, bool value)
        {
            ((global::System.Windows.Forms.LinkLabel)linkLabel).TabStop = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(global::System.Object linkLabel, global::System.Object handler)
        {
            ((global::System.Windows.Forms.LinkLabel)linkLabel).LinkClicked += (global::System.Windows.Forms.LinkLabelLinkClickedEventHandler)handler;
        }
        /// <summary>
        /// AutoScaleDimensions is the size the layout was designed at; together with AutoScaleMode
        /// it decides how controls scale under a different DPI or font.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(global::System.Object container, global::System.Drawing.SizeF value)
        {
            ((global::System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(global::System.Object container, global::System.Windows.Forms.AutoScaleMode value)
        {
            ((global::System.Windows.Forms.ContainerControl)container).AutoScaleMode = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(global::System.Object form, global::System.Drawing.Size value)
        {
            ((global::System.Windows.Forms.Form)form).ClientSize = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.Object GetControls(global::System.Object control)
        {
            return ((global::System.Windows.Forms.Control)control).Controls;
        }
        /// <summary>
        /// Adding a control to a collection makes that collection's owner its parent; a control
        /// that already has a parent is moved, not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(global::System.Object controls, global::System.Object control)
        {
            ((global::System.Windows.Forms.Control.ControlCollection)controls).Add((global::System.Windows.Forms.Control)control);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(global::System.Object form, bool value)
        {
            ((global::System.Windows.Forms.Form)form).MaximizeBox = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(global::System.Object form, bool value)
        {
            ((global::System.Windows.Forms.Form)form).MinimizeBox = value;
        }
        /// <summary>
        /// Sets the same Name property as SetControlName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComponentName(global::System.Object control, global::System.Object value)
        {
            ((global::System.Windows.Forms.Control)control).Name = (global::System.String)value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(global::System.Object form, bool value)
        {
            ((global::System.Windows.Forms.Form)form).ShowIcon = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(global::System.Object form, global::System.Object handler)
        {
            ((global::System.Windows.Forms.Form)form).Load += (global::System.EventHandler)handler;
        }
        /// <summary>
        /// Passing true applies the layout deferred since SuspendLayout straight away; false only
        /// re-enables layout without running it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(global::System.Object control, bool performLayout)
        {
            ((global::System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(global::System.Object control)
        {
            ((global::System.Windows.Forms.Control)control).PerformLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
