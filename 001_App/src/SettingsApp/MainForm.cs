/*
 * Provides a Windows Forms dialog that edits two persisted settings of the swtoolbar add-in: the
 * numeric BJ_ZWKC value, shown in textBox2, and the BJ_ZWDao text, shown in textBox1. The
 * constructor loads both settings after the designer builds the controls, and the FormClosing
 * handler writes them back and saves. Other code reads BJ_ZWKC through GetCachedDelaySeconds,
 * which reads it once and keeps it, divided by 1000, in a static field. A long run of small static
 * helpers casts `object` arguments to concrete WinForms, settings or interop types and performs
 * one call each. Any of those helpers throws InvalidCastException when handed an argument of a
 * different type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace SettingsApp
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Each resourceTextN field is filled from GetResourceString before InitializeComponent
        /// runs, so designer code can already read them.
        /// </summary>
        private object resourceText1;
        private object resourceText2;
        private object resourceText3;
        private object resourceText4;
        /// <summary>
        /// Holds -1.0 until GetCachedDelaySeconds first reads the setting successfully. The static
        /// constructor sets this sentinel, so it is in place before any static member is used.
        /// </summary>
        internal static double CachedDelaySeconds;
        /// <summary>
        /// Becomes null when ClearSamples runs, so any reader has to handle null.
        /// </summary>
        private List<double> samples;
        private object resourceText5;
        private object resourceText6;
        private object resourceText7;
        private object resourceText8;
        private object resourceText9;
        private object resourceText10;
        private object resourceText11;
        private object resourceText12;
        private object resourceText13;
        private object resourceText14;
        private object resourceText15;
        /// <summary>
        /// Designer container for components; Dispose releases it only when it was created.
        /// </summary>
        private IContainer components;
        private object control1;
        private object control2;
        /// <summary>
        /// Bound to the BJ_ZWDao setting: filled in the constructor and written back on closing.
        /// </summary>
        private Control textBox1;
        private object control3;
        private Control textBox4;
        private object control4;
        private Control textBox5;
        private object control5;
        /// <summary>
        /// Receives a resource prefix plus the second output of ComputeResult in Calculate_Click.
        /// </summary>
        private Control textBox3;
        /// <summary>
        /// Bound to the BJ_ZWKC setting as text; it is parsed back to a double on closing.
        /// </summary>
        private Control textBox2;
        private object control6;
        private object control7;
        private object control8;
        private object control9;
        private object control10;

        internal MainForm()
        {
            // Runs the bootstrapper again for each new form, after the static constructor has
            // already run it once.
            RunStartupTasks();
            this.resourceText1 = GetResourceString(393074);
            this.resourceText2 = GetResourceString(12980);
            this.resourceText3 = GetResourceString(305200);
            this.resourceText4 = GetResourceString(393270);
            this.resourceText5 = GetResourceString(278594);
            this.resourceText6 = GetResourceString(393402);
            this.resourceText7 = GetResourceString(393558);
            this.resourceText8 = GetResourceString(393626);
            this.resourceText9 = GetResourceString(393870);
            this.resourceText10 = GetResourceString(393922);
            this.resourceText11 = GetResourceString(394038);
            this.resourceText12 = GetResourceString(37254);
            this.resourceText13 = GetResourceString(394154);
            this.resourceText14 = GetResourceString(201168);
            this.resourceText15 = GetResourceString(17192);
            // Has to run after the resource strings are loaded and before any textBox field is
            // used, since it creates those controls.
            this.InitializeComponent();
            // If reading the settings throws, both boxes keep their designer text. If the throw
            // happens after textBox2 is set, textBox1 stays unchanged.
            try
            {
                this.textBox2.Text = swtoolbar.Properties.Settings.Default.BJ_ZWKC.ToString();
                this.textBox1.Text = swtoolbar.Properties.Settings.Default.BJ_ZWDao;
            }
            catch
            {
            }
            // An empty BJ_ZWDao, or one left empty after a failed read, is replaced with a default
            // resource string. Only the box changes; the setting does not.
            if (this.textBox1.Text.Length == 0)
            {
                this.textBox1.Text = (string)GetResourceString(394286);
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the edited values whenever the form closes. Every error is swallowed and e.Cancel
        /// is never set, so a failed save never blocks closing.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The text is stored first, so the path is still saved when the number below fails
                // to parse.
                swtoolbar.Properties.Settings.Default.BJ_ZWDao = this.textBox1.Text;
                try
                {
                    swtoolbar.Properties.Settings.Default.BJ_ZWKC = Convert.ToDouble(this.textBox2.Text);
                }
                catch
                {
                }
                // Persists both properties together. It runs after a parse failure too, because
                // that failure is caught by the inner catch.
                swtoolbar.Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns BJ_ZWKC divided by 1000, reading the setting only on the first successful call.
        /// A stored value of 250 gives 0.25, and later calls return 0.25 without reading again,
        /// even if the setting changes. If the read throws, the field stays -1.0, so -1.0 is
        /// returned and the next call tries again.
        /// </summary>
        internal static double GetCachedDelaySeconds()
        {
            if (CachedDelaySeconds == -1.0)
            {
                try
                {
                    CachedDelaySeconds = swtoolbar.Properties.Settings.Default.BJ_ZWKC;
                    // The division applies only to the freshly read value. A failed read skips it
                    // and leaves the sentinel as it was.
                    CachedDelaySeconds /= 1000.0;
                }
                catch
                {
                }
            }
            return CachedDelaySeconds;
        }

        /// <summary>
        /// Drops the whole sample list instead of emptying it, so samples is null afterwards.
        /// </summary>
        private void ClearSamples(object sender, EventArgs e)
        {
            this.samples = null;
        }

        /// <summary>
        /// Parses textBox5, passes the number and a ref variable to ComputeResult, and shows the
        /// returned text in textBox4. The second result goes into textBox3 after a resource prefix.
        /// </summary>
        private void Calculate_Click(object sender, EventArgs e)
        {
            double num;
            try
            {
                // Empty or non-numeric input, for example "", falls back to 0.0 instead of raising
                // an error.
                num = Convert.ToDouble(this.textBox5.Text);
            }
            catch
            {
                num = 0.0;
            }
            // Starts at 0.0, so textBox3 shows that value if ComputeResult leaves it unchanged.
            double num2 = 0.0;
            SetControlText(this.textBox4, ComputeResult(num, ref num2));
            this.textBox3.Text = (string)GetResourceString(45704) + num2.ToString();
        }

        private void OpenFirstDocument_Click(object sender, EventArgs e)
        {
            // ConcatStrings adds no separator between its parts, so the resource string must begin
            // with any needed path separator.
            OpenDocument((string)ConcatStrings(GetAppDataPath(), GetResourceString(354256)));
        }

        private void OpenSecondDocument_Click(object sender, EventArgs e)
        {
            // Built the same way as the first document's path, from the executable folder plus a
            // different resource string.
            OpenDocument((string)ConcatStrings(GetAppDataPath(), GetResourceString(394380)));
        }

        private void HelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Asks the host application to show help topic 51.
            ShowHelpTopic(51);
        }

        /// <summary>
        /// Standard WinForms dispose pattern: managed components are released only on an explicit
        /// Dispose, and the base class always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs before the first static or instance member is used. It initializes
        /// StaticInitializer, then the startup bootstrapper, then sets the cache sentinel.
        /// </summary>
        static MainForm()
        {
            ReleaseResources();
            RunStartupTasks();
            CachedDelaySeconds = -1.0;
        }

        internal static void RunStartupTasks()
        {
            StartupHost.Bootstrapper.Initialize();
        }

        /// <summary>
        /// Every form string comes from ResourceProvider.StringTable by integer id; the result is
        /// returned as object and cast by the caller.
        /// </summary>
        internal static object GetResourceString(int id)
        {
            return ResourceProvider.StringTable.GetString(id);
        }

        internal static object GetSettings()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        /// <summary>
        /// Throws InvalidCastException unless settings is the swtoolbar Settings instance, such as
        /// the one GetSettings returns.
        /// </summary>
        internal static double ReadDelay(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).BJ_ZWKC;
        }

        /// <summary>
        /// A (string) cast of null yields null rather than throwing, but any non-string text throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetLastPath(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).BJ_ZWDao;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static void SetLastPath(object settings, object path)
        {
            ((swtoolbar.Properties.Settings)settings).BJ_ZWDao = (string)path;
        }

        internal static double ParseDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }

        internal static void SetDelay(object settings, double value)
        {
            ((swtoolbar.Properties.Settings)settings).BJ_ZWKC = value;
        }

        /// <summary>
        /// Goes through the SettingsBase base class, so any settings object derived from it can be
        /// saved here.
        /// </summary>
        internal static void SaveSettings(object settings)
        {
            ((System.Configuration.SettingsBase)settings).Save();
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Separators must be a char[]. Each separator splits the text, and empty pieces between
        /// adjacent separators stay in the result.
        /// </summary>
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Sorts ascending in place. Running ReverseSamples afterwards gives descending order, so
        /// [3, 1, 2] becomes [3, 2, 1].
        /// </summary>
        internal static void SortSamples(object list)
        {
            ((List<double>)list).Sort();
        }

        internal static int GetSampleCount(object list)
        {
            return ((List<double>)list).Count;
        }

        internal static void ReverseSamples(object list)
        {
            ((List<double>)list).Reverse();
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Removes only trailing characters found in trimChars and returns a new string, leaving
        /// the input unchanged.
        /// </summary>
        internal static object TrimEndChars(object text, object trimChars)
        {
            return ((string)text).TrimEnd((char[])trimChars);
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Base folder for the document paths opened by the two open-document click handlers.
        /// </summary>
        internal static object GetAppDataPath()
        {
            return AddInHost.AppInstance.GetExecutableFolder();
        }

        internal static bool IsLicensed()
        {
            return LicenseServices.LicenseChecker.UKnPmaf3ps();
        }

        internal static object GetActiveDocument()
        {
            return ApplicationLocator.AppHost.GetActiveDocument();
        }

        /// <summary>
        /// Returns the interop document-type code from IModelDoc2.GetType, not the .NET Type, so
        /// the argument must be a SolidWorks model document.
        /// </summary>
        internal static int GetModelDocType(object document)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)document).GetType();
        }

        internal static DialogResult ShowMessageBox(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        internal static DialogResult ShowAlert(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static void ShowHelpTopic(int topic)
        {
            ApplicationLocator.AppHost.ShowHelpTopic(topic);
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// Process.Start may return null when no new process is started, so callers must check
        /// before using the result.
        /// </summary>
        internal static object StartProcess(object fileName)
        {
            return Process.Start((string)fileName);
        }

        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Does the same as SuspendControlLayout. Each suspend call needs a matching ResumeLayout
        /// before layout runs again.
        /// </summary>
        internal static void SuspendControlLayoutAgain(object control)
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

        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        internal static void SetName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetFont(object control, object value)
        {
            ((Control)control).Font = (Font)value;
        }

        internal static void SetLabelTabStop(object label, bool value)
        {
            ((Label)label).TabStop = value;
        }

        internal static void AddLinkClicked(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        /// <summary>
        /// Each channel must be between 0 and 255, or Color.FromArgb throws ArgumentException.
        /// Alpha is always 255.
        /// </summary>
        internal static Color MakeColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        internal static void SetFlatStyle(object button, FlatStyle value)
        {
            ((ButtonBase)button).FlatStyle = value;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        internal static void SetTag(object control, object value)
        {
            ((Control)control).Tag = value;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        internal static object GetItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// Values must be an object[], and they are appended after any existing items.
        /// </summary>
        internal static void AddRangeItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void SetGroupTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        internal static void SetReadOnly(object textBox, bool value)
        {
            ((TextBoxBase)textBox).ReadOnly = value;
        }

        internal static void AddTextChanged(object control, object handler)
        {
            ((Control)control).TextChanged += (EventHandler)handler;
        }

        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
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

        internal static void SetControlName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        internal static void AddFormLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void AddFormClosing(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        /// <summary>
        /// Passing true lays out pending changes at once. Passing false leaves them until
        /// PerformControlLayout or the next layout pass.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeControlLayoutDeferred(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Called first in the static constructor, before RunStartupTasks.
        /// </summary>
        internal static void ReleaseResources()
        {
            StaticInitializer.Bootstrapper.Initialize();
        }
    }
}
