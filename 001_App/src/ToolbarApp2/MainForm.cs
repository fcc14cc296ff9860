/*
 * Provides a small dialog that edits one string setting, RepTemplate_IgnoreKeys from swtoolbar's
 * application settings, through the txtIgnoreKeys text box. The static constructor runs
 * InitializeTypeData once, then each instance runs RunStartupTask, loads ten strings by id and
 * calls InitializeComponent. On Load the setting is copied into the text box, Save copies the text
 * back, persists the settings and closes, and Close just closes. Nearly every member access goes
 * through a static helper that casts an object argument to the Windows Forms or settings type it
 * needs, so a wrong argument type surfaces as an InvalidCastException inside that helper.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data;
using System.Runtime.CompilerServices;

namespace ToolbarApp2
{
    internal partial class MainForm : Form
    {
        #region Controls auto declared.
#pragma warning disable 0169, 0414
        /// <summary>
        /// Controls, resource strings and the components container are all held as object and are
        /// touched only through the casting helpers below; txtIgnoreKeys is the one field the event
        /// handlers use.
        /// </summary>
        object resourceText1, resourceText2, resourceText3, resourceText4;
        object resourceText5, resourceText6, resourceText7, resourceText8;
        object resourceText9, resourceText10, components, control1;
        object control2, control3, control4, control5;
        object control6, control7, txtIgnoreKeys, control8;
        object control9;
#pragma warning restore 0169, 0414
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was assigned and this is the disposing path;
            // base.Dispose runs in every case.
            if (disposing && components != null)
            { DisposeObject(components); }
            base.Dispose(disposing);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm()
        {
            // The startup call and the ten LoadResource calls come before InitializeComponent, so
            // every resourceText field already holds its string when InitializeComponent runs.
            RunStartupTask();
            resourceText1 = LoadResource(304052);
            resourceText2 = LoadResource(304208);
            resourceText3 = LoadResource(304340);
            resourceText4 = LoadResource(304392);
            resourceText5 = LoadResource(304460);
            resourceText6 = LoadResource(304512);
            resourceText7 = LoadResource(14110);
            resourceText8 = LoadResource(14138);
            resourceText9 = LoadResource(304580);
            resourceText10 = LoadResource(304648);
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, before the first MainForm is constructed, so InitializeTypeData always
        /// precedes every RunStartupTask call.
        /// </summary>
        static MainForm()
        {
            InitializeTypeData();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Any exception while reading the setting or assigning the text is swallowed, leaving
            // the text box with its current text, and SetFormEnabledState is still called
            // afterwards.
            try
            {
                SetText(txtIgnoreKeys, GetIgnoreKeys(GetDefaultSettings()));
            }
            catch
            {
            }
            // Because this is a Form, FindForm returns this same instance, so the dialog itself is
            // passed along with true.
            SetFormEnabledState(FindParentForm(this), true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // If SetIgnoreKeys throws, SaveSettings is skipped; either way the exception is
            // swallowed and the form still closes, with no message shown.
            try
            {
                SetIgnoreKeys(GetDefaultSettings(), GetControlText(txtIgnoreKeys));
                // GetDefaultSettings returns Settings.Default on each call, so the instance saved
                // here is the one just updated.
                SaveSettings(GetDefaultSettings());
            }
            catch
            {
            }
            CloseForm(this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseForm(this);
        }

        /// <summary>
        /// Throws InvalidCastException if target does not implement IDisposable.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// BeginControlLayout and BeginLayoutBatch behave identically; each SuspendLayout needs a
        /// matching ResumeLayout, through ResumeControlLayout or ResumeFormLayout, or layout stays
        /// suspended.
        /// </summary>
        internal static void BeginControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void BeginLayoutBatch(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        internal static void SetCheckState(object checkBox, CheckState value)
        {
            ((CheckBox)checkBox).CheckState = value;
        }

        internal static void SetControlEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }

        internal static void SetFlatStyle(object button, FlatStyle value)
        {
            ((ButtonBase)button).FlatStyle = value;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        /// <summary>
        /// Looks up a string by its numeric id in StringResources.StringTable and returns it as
        /// object.
        /// </summary>
        internal static object LoadResource(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        /// <summary>
        /// A null text passes the cast as null; any non-string object throws InvalidCastException.
        /// </summary>
        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        /// <summary>
        /// handler must be an EventHandler; each call adds another subscription, so adding the same
        /// handler twice makes it run twice per click.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Returns the live ControlCollection, so passing the result to AddControlToCollection
        /// changes the control's children; GetChildControls does the same.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetGroupBoxTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        internal static void SetRadioChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        internal static void SetScrollBars(object textBox, ScrollBars value)
        {
            ((TextBox)textBox).ScrollBars = value;
        }

        internal static void SetAutoScaleDimensions(object container, SizeF value)
        {
            ((ContainerControl)container).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode value)
        {
            ((ContainerControl)container).AutoScaleMode = value;
        }

        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// With performLayout false the control resumes without an immediate layout pass;
        /// PerformControlLayout or PerformFormLayout can force one afterwards.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformFormLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Called first in the instance constructor, before any resource string is loaded.
        /// </summary>
        internal static void RunStartupTask()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        internal static object GetDefaultSettings()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        /// <summary>
        /// Throws InvalidCastException unless settings is a swtoolbar.Properties.Settings; the
        /// stored string is returned as object.
        /// </summary>
        internal static object GetIgnoreKeys(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).RepTemplate_IgnoreKeys;
        }

        internal static object FindParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static void SetFormEnabledState(object form, bool value)
        {
            ProcessMonitor.Utilities.AppMonitor.SetFormState(form, value);
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Changes only the in-memory value; SaveSettings has to follow for the change to persist.
        /// </summary>
        internal static void SetIgnoreKeys(object settings, object value)
        {
            ((swtoolbar.Properties.Settings)settings).RepTemplate_IgnoreKeys = (string)value;
        }

        /// <summary>
        /// The generated Settings class derives from SettingsBase, so this cast succeeds for the
        /// object from GetDefaultSettings.
        /// </summary>
        internal static void SaveSettings(object settings)
        {
            ((System.Configuration.SettingsBase)settings).Save();
        }

        /// <summary>
        /// Close raises the form's closing events, where a handler can cancel the close.
        /// </summary>
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        /// <summary>
        /// Called only from the static constructor, so it runs once, before any instance is built.
        /// </summary>
        internal static void InitializeTypeData()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
