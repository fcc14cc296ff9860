/*
 * Main toolbar window: it shows text boxes for a storage path, a delay, an amount and a result, a
 * count label and document and command links, and hands clicks to the helpers below. The
 * constructor loads the path and delay from the application settings, and closing the form writes
 * both back and saves them. CachedDelay holds the delay in seconds across the process and is read
 * lazily through DelaySeconds. The rest of the class is thin static wrappers that cast an object
 * argument to a concrete WinForms, settings or string type, so passing the wrong type raises
 * InvalidCastException at the call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Toolbar
{
    internal partial class MainForm : global::System.Windows.Forms.Form
    {

        /// <summary>
        /// Instance initializers like this one run before the constructor body, and the static
        /// constructor has already run by then; each pulls a string from StringTable by numeric id.
        /// </summary>
        private object text1 = LookupString(111276);

        private object text2 = LookupString(111328);

        private object text3 = LookupString(111508);

        private object text4 = LookupString(111576);

        private object text5 = LookupString(111820);

        private object text6 = LookupString(111872);

        private object text7 = LookupString(111988);

        private object text8 = LookupString(15314);

        private object text9 = LookupString(112104);

        private object text10 = LookupString(112236);

        /// <summary>
        /// Disposed in Dispose only when non-null, so a form whose container was never created
        /// disposes cleanly.
        /// </summary>
        private object components;

        private object control1;

        private object control2;

        private object pathTextBox;

        private object control3;

        private object resultTextBox;

        private object control4;

        private object amountTextBox;

        private object control5;

        private object countLabel;

        private object delayTextBox;

        private object control6;

        private object control7;

        private object control8;

        private object control9;

        private object control10;

        private object text11 = LookupString(112264);

        private object text12 = LookupString(112460);

        private object text13 = LookupString(112872);

        /// <summary>
        /// Seconds, with -1.0 as the "not yet read" marker set by the static constructor; any other
        /// value, including 0.0 after a failed read, is returned as is.
        /// </summary>
        internal static double CachedDelay;

        /// <summary>
        /// Set to null by ResetValues and only read through the typed helpers below.
        /// </summary>
        private List<double> values;

        protected override void Dispose(bool disposing)
        {
            // Follows the standard Dispose pattern: managed children are released only on an
            // explicit dispose, never from a finalizer.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        internal MainForm()
        {
            // Must come first so the text boxes exist before SetText touches them.
            InitializeComponent();
            // Any settings failure is swallowed, so the boxes keep whatever InitializeComponent
            // gave them; if the path read throws after the delay was set, the delay stays filled.
            try
            {
                // The stored double is shown with the current culture's formatting, so ParseDouble
                // on close reads it back the same way.
                SetText(delayTextBox, GetSettingDelay(GetSettings()).ToString());
                SetText(pathTextBox, GetSettingPath(GetSettings()));
            }
            catch
            {
            }
            // An empty path, whether stored or left by a failed read, falls back to a default
            // string from the table.
            if (GetLength(GetText(pathTextBox)) == 0)
            {
                SetText(pathTextBox, LookupString(111162));
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Steps run in order: if the delay text does not parse, the path has already been set
            // in memory but Save is never reached, so nothing is persisted and closing still
            // proceeds.
            try
            {
                SetSettingPath(GetSettings(), GetText(pathTextBox));
                SetSettingDelay(GetSettings(), ParseDouble(GetText(delayTextBox)));
                SaveSettings(GetSettings());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts the stored millisecond value to seconds once per process, e.g. 500 becomes 0.5;
        /// later changes to the setting, including the one saved on close, do not reach this cache.
        /// </summary>
        internal static double DelaySeconds()
        {
            {
                if (CachedDelay == -1.0)
                {
                    try
                    {
                        CachedDelay = global::swtoolbar.Properties.Settings.Default.BJ_ZWKC;
                        CachedDelay /= 1000.0;
                    }
                    catch (global::System.Exception)
                    {
                        // Caching 0.0 here means the failed read is not retried.
                        CachedDelay = 0.0;
                    }
                }
                return CachedDelay;
            }
        }

        private void ResetValues(object sender, EventArgs e)
        {
            {
                // Leaves the list null until something assigns it again.
                values = null;
            }
        }

        private void Calculate_Click(object sender, EventArgs e)
        {
            {
                // Stays 0.0 when the amount text is empty or not a number, since the parse error
                // is swallowed.
                double item = 0.0;
                try
                {
                    item = ParseDouble(GetText(amountTextBox));
                }
                catch
                {
                }
                // Must be assigned before passing by ref; if BuildDetails leaves it alone the
                // label shows 0.
                double total = 0.0;
                SetText(resultTextBox, BuildDetails(item, ref total));
                // The label text is a table prefix followed directly by the total, e.g. prefix +
                // "12".
                SetText(countLabel, ConcatText(LookupString(20218), total.ToString()));
            }
        }

        private void OpenFirstDocument_Click(object sender, EventArgs e)
        {
            {
                // The folder and the table entry are joined with no separator added, so the path
                // is only as complete as those two strings make it.
                OpenDocument((string)ConcatText(GetSolidWorksApp(), LookupString(103778)));
            }
        }

        private void OpenSecondDocument_Click(object sender, EventArgs e)
        {
            {
                OpenDocument((string)ConcatText(GetSolidWorksApp(), LookupString(113004)));
            }
        }

        private void CommandLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            {
                // Forwards the fixed value 51 to ShellHelper.WriteIntegerLine.
                RunCommand(51);
            }
        }

        static MainForm()
        {
            // EnsureInitialized runs before any instance exists, and so before the field
            // initializers call LookupString.
            RunCleanup();
            // Marks the delay as unread so the first DelaySeconds call loads it from settings.
            CachedDelay = -1.0;
        }

        internal static void DisposeObject(object c)
        {
            {
                ((global::System.IDisposable)c).Dispose();
            }
        }

        /// <summary>
        /// SuspendLayout defers layout until a matching ResumeLayout; SuspendContainer does the
        /// same thing on another control.
        /// </summary>
        internal static void SuspendControl(object c)
        {
            {
                ((global::System.Windows.Forms.Control)c).SuspendLayout();
            }
        }

        internal static void SuspendContainer(object c)
        {
            {
                ((global::System.Windows.Forms.Control)c).SuspendLayout();
            }
        }

        internal static object GetControls(object c)
        {
            {
                return ((global::System.Windows.Forms.Control)c).Controls;
            }
        }

        internal static void AddControl(object c, object d)
        {
            {
                ((global::System.Windows.Forms.Control.ControlCollection)c).Add((global::System.Windows.Forms.Control)d);
            }
        }

        internal static void SetDock(
            object c,
            global::System.Windows.Forms.DockStyle d
        )
        {
            {
                ((global::System.Windows.Forms.Control)c).Dock = d;
            }
        }

        internal static void SetLocation(object c, global::System.Drawing.Point d)
        {
            {
                ((global::System.Windows.Forms.Control)c).Location = d;
            }
        }

        /// <summary>
        /// Every string shown or used by this form goes through this table lookup by id.
        /// </summary>
        internal static object LookupString(int c)
        {
            {
                return global::StringResources.StringTable.GetString(c);
            }
        }

        internal static void SetName(object c, object d)
        {
            {
                ((global::System.Windows.Forms.Control)c).Name = (string)d;
            }
        }

        internal static void SetSize(object c, global::System.Drawing.Size d)
        {
            {
                ((global::System.Windows.Forms.Control)c).Size = d;
            }
        }

        internal static void SetTabIndex(object c, int d)
        {
            {
                ((global::System.Windows.Forms.Control)c).TabIndex = d;
            }
        }

        internal static void SetAnchor(
            object c,
            global::System.Windows.Forms.AnchorStyles d
        )
        {
            {
                ((global::System.Windows.Forms.Control)c).Anchor = d;
            }
        }

        internal static void SetAutoSize(object c, bool d)
        {
            {
                ((global::System.Windows.Forms.Control)c).AutoSize = d;
            }
        }

        internal static void SetFont(object c, object d)
        {
            {
                ((global::System.Windows.Forms.Control)c).Font = (global::System.Drawing.Font)d;
            }
        }

        internal static void SetLinkTabStop(object c, bool d)
        {
            {
                ((global::System.Windows.Forms.LinkLabel)c).TabStop = d;
            }
        }

        /// <summary>
        /// The value must be a string or null; any other type throws InvalidCastException.
        /// </summary>
        internal static void SetText(object c, object d)
        {
            {
                ((global::System.Windows.Forms.Control)c).Text = (string)d;
            }
        }

        internal static void AddLinkClicked(object c, object d)
        {
            {
                ((global::System.Windows.Forms.LinkLabel)c).LinkClicked += (
                    (global::System.Windows.Forms.LinkLabelLinkClickedEventHandler)d
                );
            }
        }

        internal static void SetBackColor(object c, global::System.Drawing.Color d)
        {
            {
                ((global::System.Windows.Forms.Control)c).BackColor = d;
            }
        }

        internal static void SetFlatStyle(
            object c,
            global::System.Windows.Forms.FlatStyle d
        )
        {
            {
                ((global::System.Windows.Forms.ButtonBase)c).FlatStyle = d;
            }
        }

        internal static global::System.Drawing.Color BlackColor()
        {
            {
                return global::System.Drawing.Color.Black;
            }
        }

        internal static void SetForeColor(object c, global::System.Drawing.Color d)
        {
            {
                ((global::System.Windows.Forms.Control)c).ForeColor = d;
            }
        }

        internal static void SetTag(object c, object d)
        {
            {
                ((global::System.Windows.Forms.Control)c).Tag = d;
            }
        }

        internal static void SetVisualStyleBackColor(object c, bool d)
        {
            {
                ((global::System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
            }
        }

        internal static void AddClick(object c, object d)
        {
            {
                ((global::System.Windows.Forms.Control)c).Click += (
                    (global::System.EventHandler)d
                );
            }
        }

        internal static void SetFormattingEnabled(object c, bool d)
        {
            {
                ((global::System.Windows.Forms.ListControl)c).FormattingEnabled = d;
            }
        }

        internal static object GetItems(object c)
        {
            {
                return ((global::System.Windows.Forms.ComboBox)c).Items;
            }
        }

        /// <summary>
        /// The argument must be an object[] for AddRange to accept it.
        /// </summary>
        internal static void AddItems(object c, object d)
        {
            {
                ((global::System.Windows.Forms.ComboBox.ObjectCollection)c).AddRange(
                    (object[])d
                );
            }
        }

        internal static void SetGroupTabStop(object c, bool d)
        {
            {
                ((global::System.Windows.Forms.GroupBox)c).TabStop = d;
            }
        }

        internal static void SetReadOnly(object c, bool d)
        {
            {
                ((global::System.Windows.Forms.TextBoxBase)c).ReadOnly = d;
            }
        }

        internal static void AddTextChanged(object c, object d)
        {
            {
                ((global::System.Windows.Forms.Control)c).TextChanged += (
                    (global::System.EventHandler)d
                );
            }
        }

        internal static void SetMultiline(object c, bool d)
        {
            {
                ((global::System.Windows.Forms.TextBoxBase)c).Multiline = d;
            }
        }

        internal static void SetAutoScaleDimensions(object c, global::System.Drawing.SizeF d)
        {
            {
                ((global::System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
            }
        }

        internal static void SetAutoScaleMode(
            object c,
            global::System.Windows.Forms.AutoScaleMode d
        )
        {
            {
                ((global::System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
            }
        }

        internal static void SetClientSize(object c, global::System.Drawing.Size d)
        {
            {
                ((global::System.Windows.Forms.Form)c).ClientSize = d;
            }
        }

        internal static object GetFormControls(object c)
        {
            {
                return ((global::System.Windows.Forms.Control)c).Controls;
            }
        }

        internal static void SetFormName(object c, object d)
        {
            {
                ((global::System.Windows.Forms.Control)c).Name = (string)d;
            }
        }

        internal static void SetShowIcon(object c, bool d)
        {
            {
                ((global::System.Windows.Forms.Form)c).ShowIcon = d;
            }
        }

        internal static void AddFormClosing(object c, object d)
        {
            {
                ((global::System.Windows.Forms.Form)c).FormClosing += (
                    (global::System.Windows.Forms.FormClosingEventHandler)d
                );
            }
        }

        internal static void AddLoad(object c, object d)
        {
            {
                ((global::System.Windows.Forms.Form)c).Load += ((global::System.EventHandler)d);
            }
        }

        /// <summary>
        /// A true argument lays out pending changes at once; false only lifts the suspension, which
        /// is why PerformControlLayout may follow.
        /// </summary>
        internal static void ResumeControl(object c, bool d)
        {
            {
                ((global::System.Windows.Forms.Control)c).ResumeLayout(d);
            }
        }

        internal static void PerformControlLayout(object c)
        {
            {
                ((global::System.Windows.Forms.Control)c).PerformLayout();
            }
        }

        internal static void ResumeContainer(object c, bool d)
        {
            {
                ((global::System.Windows.Forms.Control)c).ResumeLayout(d);
            }
        }

        /// <summary>
        /// Returns the shared Settings.Default instance, so every Get/Set helper below acts on the
        /// same object that SaveSettings writes.
        /// </summary>
        internal static object GetSettings()
        {
            {
                return global::swtoolbar.Properties.Settings.Default;
            }
        }

        internal static double GetSettingDelay(object c)
        {
            {
                // The delay as stored, in the milliseconds that DelaySeconds divides by 1000.
                return ((global::swtoolbar.Properties.Settings)c).BJ_ZWKC;
            }
        }

        internal static object GetSettingPath(object c)
        {
            {
                return ((global::swtoolbar.Properties.Settings)c).BJ_ZWDao;
            }
        }

        internal static object GetText(object c)
        {
            {
                return ((global::System.Windows.Forms.Control)c).Text;
            }
        }

        internal static int GetLength(object c)
        {
            {
                // A null argument throws NullReferenceException here, because the cast succeeds
                // and only .Length fails.
                return ((string)c).Length;
            }
        }

        internal static void SetSettingPath(object c, object d)
        {
            {
                ((global::swtoolbar.Properties.Settings)c).BJ_ZWDao = (string)d;
            }
        }

        internal static double ParseDouble(object c)
        {
            {
                return global::System.Convert.ToDouble((string)c);
            }
        }

        internal static void SetSettingDelay(object c, double value)
        {
            {
                ((global::swtoolbar.Properties.Settings)c).BJ_ZWKC = value;
            }
        }

        internal static void SaveSettings(object c)
        {
            {
                ((global::System.Configuration.SettingsBase)c).Save();
            }
        }

        internal static object GetNewLine()
        {
            {
                return global::System.Environment.NewLine;
            }
        }

        internal static object ReplaceText(object c, object d, object e)
        {
            {
                // String.Replace throws for a null or empty search string.
                return ((string)c).Replace((string)d, (string)e);
            }
        }

        internal static object SplitText(object c, object d)
        {
            {
                // The separators must be passed as a char[].
                return ((string)c).Split((char[])d);
            }
        }

        /// <summary>
        /// Sorts ascending in place; calling ReverseValues after it yields descending order.
        /// </summary>
        internal static void SortValues(object c)
        {
            {
                ((global::System.Collections.Generic.List<double>)c).Sort();
            }
        }

        internal static int GetValueCount(object c)
        {
            {
                return ((global::System.Collections.Generic.List<double>)c).Count;
            }
        }

        internal static void ReverseValues(object c)
        {
            {
                ((global::System.Collections.Generic.List<double>)c).Reverse();
            }
        }

        internal static object ConcatThree(object c, object d, object e)
        {
            {
                // Null parts are treated as empty strings by string.Concat.
                return string.Concat((string)c, (string)d, (string)e);
            }
        }

        internal static object TrimEndText(object c, object d)
        {
            {
                // Removes any trailing run of the given characters, e.g. trimming ',' from "1,2,,"
                // gives "1,2".
                return ((string)c).TrimEnd((char[])d);
            }
        }

        internal static object ConcatText(object c, object d)
        {
            {
                return string.Concat((string)c, (string)d);
            }
        }

        internal static object GetSolidWorksApp()
        {
            {
                // Returns the folder from UserDataStore.GetExecutableFolder, which the document
                // click handlers use as the start of their paths.
                return global::AppStorage.UserDataStore.GetExecutableFolder();
            }
        }

        internal static object ConvertBool(bool c)
        {
            {
                // Returns whatever H8TXqE3kZR produces for the flag.
                return global::ActiveDocumentAccess.SolidWorksDocumentHelper.H8TXqE3kZR(c);
            }
        }

        internal static void ReleaseObject(object c)
        {
            {
                // Hands the argument to DialogHelper.ShowMessage.
                global::StartupDialogs.DialogHelper.ShowMessage(c);
            }
        }

        internal static global::System.Windows.Forms.DialogResult ShowMessage(object c)
        {
            {
                // Blocks until the user closes the box, then returns the button pressed.
                return global::System.Windows.Forms.MessageBox.Show((string)c);
            }
        }

        internal static void RunCommand(int c)
        {
            {
                global::Authoring.ShellHelper.WriteIntegerLine(c);
            }
        }

        internal static bool FileExists(object c)
        {
            {
                // File.Exists returns false rather than throwing for null, empty or unreadable
                // paths.
                return global::System.IO.File.Exists((string)c);
            }
        }

        internal static void ReleaseResource(object c)
        {
            {
                // Passes the object on to ShellHelper.Release.
                global::Authoring.ShellHelper.Release(c);
            }
        }

        internal static void RunCleanup()
        {
            {
                // Called only from the static constructor, so it runs once per process.
                global::EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
            }
        }
    }
}
