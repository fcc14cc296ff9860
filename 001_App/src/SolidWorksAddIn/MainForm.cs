/*
 * Runs the add-in's main window. On load it restores window bounds and passes the setting controls
 * to SettingsManager under one resource-derived key, creates a BomExporter and shows the
 * exporter's result text in the output box. On closing it saves the bounds and control data under
 * the same key. Two buttons call RunCommand with false or true, and the settings button shows a
 * modal settings dialog and refreshes the exporter text on OK. IsOutsideHoles tests points against
 * a lazily created hole list by distance, and most remaining statics cast an object argument to
 * one WinForms, SolidWorks or collection type and call a single member on it.
 */
namespace SolidWorksAddIn
{
    using ActiveDocHost;
    using AssemblyTraversal;
    using BinderServices;
    using BomExport3;
    using Factories;
    using Geometry;
    using HoleGeometry;
    using SketchPoints;
    using HoleWizardExport;
    using SettingsApp;
    using SettingsStore;
    using ShellHelpers;
    using SketchGeometry;
    using SolidWorks.Interop.sldworks;
    using SolidWorksComponents;
    using SolidWorksDocumentTools;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using ValueComparison;

    internal partial class MainForm : Form
    {
        /// <summary>
        /// Field initializers run before the constructor body, so every text field is fetched from
        /// the resource lookup by its numeric id each time a MainForm is created, ahead of
        /// InitializeForm and InitializeComponent.
        /// </summary>
        private object text1 = GetResourceString(166832);
        private object text2 = GetResourceString(166884);
        private object text3 = GetResourceString(102542);
        private object text4 = GetResourceString(166936);
        private object text5 = GetResourceString(166988);
        private object text6 = GetResourceString(167056);
        private object text7 = GetResourceString(167108);
        private object text8 = GetResourceString(167136);
        private object text9 = GetResourceString(167188);
        private object text10 = GetResourceString(167256);
        private object text11 = GetResourceString(167308);
        /// <summary>
        /// Held as object and disposed through an IDisposable cast in Dispose, which skips it while
        /// it is null.
        /// </summary>
        private object components;
        private Button element1;
        private Button element2;
        private Button element3;
        private CheckBox settingControl1;
        private CheckBox settingControl2;
        private CheckBox settingControl3;
        private CheckBox settingControl5;
        private CheckBox settingControl4;
        private object element4;
        private TextBox outputTextBox;
        private object text12 = GetResourceString(167376);
        private object text13 = GetResourceString(167572);
        private object text14 = GetResourceString(167624);
        private object text15 = GetResourceString(167756);
        private object text16 = GetResourceString(167888);
        private object text17 = GetResourceString(168044);
        private object text18 = GetResourceString(168160);
        private object text19 = GetResourceString(168276);
        private object text20 = GetResourceString(168344);
        private object text21 = GetResourceString(168436);
        private object text22 = GetResourceString(168568);
        private object text23 = GetResourceString(168660);
        private object text24 = GetResourceString(168752);
        private object text25 = GetResourceString(168844);
        private object text26 = GetResourceString(168872);
        private object text27 = GetResourceString(169028);
        private object text28 = GetResourceString(169184);
        private object text29 = GetResourceString(169252);
        private object text30 = GetResourceString(169320);
        /// <summary>
        /// The same key is passed to SettingsManager on load and on close, so bounds and control
        /// data are read back under the name they were saved with.
        /// </summary>
        private object settingsKey = GetResourceString(169372);
        private object element5;
        private object element6;
        private object element7;
        private object element8;
        private object element9;
        private object element10;
        private List<ComponentNode> componentNodes;
        private List<string> names1;
        private List<string> names2;
        private List<Component2> componentList;
        private object state1;
        private List<string> names3;
        private object state2;
        /// <summary>
        /// Stays null until IsOutsideHoles first runs; that call creates the empty list and reports
        /// the point as outside.
        /// </summary>
        private List<HoleLocation> holeLocations;
        private object bomExporter;

        /// <summary>
        /// Components are disposed only on explicit disposal (disposing true), not from a finalizer
        /// path, and base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeForm receives this form before InitializeComponent runs, so anything it does
        /// happens before the control setup that InitializeComponent performs.
        /// </summary>
        internal MainForm()
        {
            InitializeForm(this);
            InitializeComponent();
        }

        /// <summary>
        /// The parent form found by FindForm is passed for bounds restore, and the six controls
        /// from SettingControls are passed with the key, before the exporter exists.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            AttachDocument(GetParentForm(this), settingsKey);
            GetItemIndex(SettingControls, settingsKey);
            // The exporter is created here and nowhere else in this class, so SettingsButton_Click
            // depends on Load having run before it calls Reload on it.
            bomExporter = new BomExporter(1);
            // The exporter's result goes through TextFileHelper.ToLineText before the string cast
            // in SetText, so ToLineText must return a string or null.
            SetText(outputTextBox, WrapObject(GetDialogResult(bomExporter)));
        }

        /// <summary>
        /// Saves with the flag set to true and then hands the same control array and key to
        /// SettingsManager, mirroring the two calls made in MainForm_Load.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveDocumentAs(GetParentForm(this), settingsKey, true);
            IsDocumentOpen(SettingControls, settingsKey);
        }

        /// <summary>
        /// Builds a new array on every read, with settingControl4 placed before settingControl5 and
        /// outputTextBox last; load and close both read it, so they see the controls in the same
        /// order.
        /// </summary>
        private Control[] SettingControls
        {
            get
            {
                Control[] controls = new Control[6];
                controls[0] = settingControl1;
                controls[1] = settingControl2;
                controls[2] = settingControl3;
                controls[3] = settingControl4;
                controls[4] = settingControl5;
                controls[5] = outputTextBox;
                return controls;
            }
        }

        private void OptionOffButton_Click(object sender, EventArgs e)
        {
            RunCommand(false);
        }

        private void OptionOnButton_Click(object sender, EventArgs e)
        {
            RunCommand(true);
        }

        /// <summary>
        /// Joins the folder from SettingsStore2.GetDataFolder with one of two resource strings,
        /// chosen by the major version number reported by SolidWorksSessionManager.
        /// </summary>
        private string DataFilePath
        {
            get
            {
                // Only a major version equal to 24 takes the first suffix; every other value,
                // higher or lower, takes the second.
                if (GetSelectionType() == 24)
                {
                    return (string) ConcatStrings(GetActiveDocument(), GetResourceString(169414));
                }
                return (string) ConcatStrings(GetActiveDocument(), GetResourceString(169472));
            }
        }

        /// <summary>
        /// Returns false as soon as one hole is closer than clearance plus that hole's radius; for
        /// example, with radius 2 and clearance 1, a point 2.5 away gives 2.5 &lt; 3 and returns
        /// false, while a point exactly 3 away returns true.
        /// </summary>
        private bool IsOutsideHoles(PathPoint point, double clearance)
        {
            if (holeLocations == null)
            {
                // On the first call there are no holes to test, so the point counts as outside.
                holeLocations = new List<HoleLocation>();
                return true;
            }
            foreach (HoleLocation hole in holeLocations)
            {
                double distance = ComputeDistance(point.X, point.Y, point.Z, hole.X, hole.Y, hole.Z);
                // The comparison is strict, so a point exactly on the clearance boundary is still
                // outside; an empty list skips the loop and returns true.
                if (distance < clearance + hole.Radius)
                {
                    return false;
                }
            }
            return true;
        }

        private void SettingsButton_Click(object sender, EventArgs e)
        {
            // The dialog is modal, and any result other than OK leaves the exporter and the output
            // box unchanged.
            ConfigurationDialogs.SettingsForm settingsForm = new ConfigurationDialogs.SettingsForm(1);
            if (ShowForm(settingsForm) != DialogResult.OK)
            {
                return;
            }
            // Reload runs before GetResult is read again, so the text box shows the exporter's
            // state after the settings change.
            CloseDialog(bomExporter);
            string result = (string) GetDialogResult(bomExporter);
            SetText(outputTextBox, WrapObject(result));
        }

        /// <summary>
        /// Throws InvalidCastException if the value is not IDisposable; Dispose calls this only for
        /// a non-null components.
        /// </summary>
        internal static void DisposeObject(object value)
        {
            ((IDisposable) value).Dispose();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control) control).SuspendLayout();
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control) control).BackColor = color;
        }

        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase) button).FlatStyle = style;
        }

        internal static void SetImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase) button).ImageAlign = alignment;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control) control).Location = location;
        }

        /// <summary>
        /// Resource ids are passed through unchanged to Resources.ResourceLookup.GetString, which
        /// provides every text field and the settings key.
        /// </summary>
        internal static object GetResourceString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control) control).Name = (string) name;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control) control).Size = size;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((Control) control).TabIndex = index;
        }

        /// <summary>
        /// The (string) cast lets null through but throws InvalidCastException for any other
        /// non-string object, so callers must supply a string or null.
        /// </summary>
        internal static void SetText(object control, object text)
        {
            ((Control) control).Text = (string) text;
        }

        internal static void SetVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase) button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Adds the handler without removing earlier ones, so attaching the same handler twice
        /// makes it run twice per click.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control) control).Click += (EventHandler) handler;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control) control).AutoSize = value;
        }

        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox) checkBox).Checked = value;
        }

        internal static void SetCheckState(object checkBox, CheckState state)
        {
            ((CheckBox) checkBox).CheckState = state;
        }

        internal static void SetMargin(object control, Padding margin)
        {
            ((Control) control).Margin = margin;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetBorderStyle(object textBox, BorderStyle style)
        {
            ((TextBoxBase) textBox).BorderStyle = style;
        }

        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control) control).ForeColor = color;
        }

        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase) textBox).Multiline = value;
        }

        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl) control).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl) control).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form) form).ClientSize = size;
        }

        internal static object GetControls(object control)
        {
            return ((Control) control).Controls;
        }

        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection) collection).Add((Control) control);
        }

        internal static void SetName(object control, object name)
        {
            ((Control) control).Name = (string) name;
        }

        internal static void SetTopMost(object form, bool value)
        {
            ((Form) form).TopMost = value;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form) form).FormClosing += (FormClosingEventHandler) handler;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form) form).Load += (EventHandler) handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control) control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control) control).PerformLayout();
        }

        /// <summary>
        /// FindForm returns null when the control is not on a form; AttachDocument and
        /// SaveDocumentAs receive that value as is.
        /// </summary>
        internal static object GetParentForm(object control)
        {
            return ((Control) control).FindForm();
        }

        internal static void AttachDocument(object form, object key)
        {
            SettingsManager.RestoreWindowBounds(form, key);
        }

        internal static int GetItemIndex(object controls, object key)
        {
            return SettingsManager.CountMatchingItems(controls, key);
        }

        internal static object GetDialogResult(object exporter)
        {
            return ((BomExporter) exporter).GetResult();
        }

        internal static object WrapObject(object value)
        {
            return TextFileHelper.ToLineText(value);
        }

        internal static void SaveDocumentAs(object form, object key, bool value)
        {
            SettingsManager.SaveWindowBounds(form, key, value);
        }

        internal static bool IsDocumentOpen(object controls, object key)
        {
            return SettingsManager.MatchesControlValue(controls, key);
        }


        /// <summary>
        /// ToLower uses the current culture's casing rules, so results can differ between machines
        /// with different culture settings.
        /// </summary>
        internal static object ToLowerString(object value)
        {
            return ((string) value).ToLower();
        }

        /// <summary>
        /// The string == operator compares characters ordinally and case-sensitively, and two nulls
        /// compare as equal.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string) first == (string) second;
        }

        internal static void DeleteModelEdit(object model)
        {
            ((IModelDoc2) model).EditDelete();
        }

        /// <summary>
        /// string.Concat treats null arguments as empty strings, so a null part does not throw.
        /// </summary>
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string) first, (string) second, (string) third);
        }

        /// <summary>
        /// Blocks until the user closes the message box and returns which button closed it.
        /// </summary>
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string) text);
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox) checkBox).Checked;
        }

        internal static object GetSolidWorksApp()
        {
            return SolidWorksSessionManager.GetApplication();
        }


        internal static void ResetState()
        {
            ProcessLauncher.UpdateStatus();
        }

        /// <summary>
        /// Null parts become empty in string.Concat, so DataFilePath still returns a string if a
        /// resource lookup returns null.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string) first, (string) second);
        }

        internal static void ReleaseComObject(object value)
        {
            ProcessLauncher.Release(value);
        }

        internal static int GetSelectedCount(object selectionManager)
        {
            return ((ISelectionMgr) selectionManager).GetSelectedObjectCount();
        }

        internal static void SetFlag(object value, bool flag)
        {
            ProcessLauncher.LoadFile(value, flag);
        }

        /// <summary>
        /// string.EndsWith(string) is culture-sensitive by default and throws ArgumentNullException
        /// for a null suffix.
        /// </summary>
        internal static bool EndsWithText(object text, object suffix)
        {
            return ((string) text).EndsWith((string) suffix);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception) exception).Message;
        }

        internal static void AddComponent(object node, object component)
        {
            ((ComponentNode) node).Populate((Component2) component);
        }

        /// <summary>
        /// Casts to a list of HoleWizardExporter, so passing a list of any other element type
        /// throws InvalidCastException.
        /// </summary>
        internal static int GetComponentListCount(object list)
        {
            return ((List<HoleWizardExporter>) list).Count;
        }

        internal static void AddToList(object first, object second)
        {
            ProcessLauncher.AppendReplaced(first, second);
        }

        internal static PathPoint ApplyOffset(PathPoint point, object transform)
        {
            return SketchPointMath.TransformPoint(point, transform);
        }

        internal static PathPoint CombineBounds(PathPoint first, PathPoint second, double ratio)
        {
            return SketchPointMath.InterpolatePoint(first, second, ratio);
        }

        /// <summary>
        /// Counts only a List&lt;PathPoint&gt;; other list types fail the cast.
        /// </summary>
        internal static int GetBoundsCount(object list)
        {
            return ((List<PathPoint>) list).Count;
        }

        internal static int GetComponentCount(object list)
        {
            return ((List<Component2>) list).Count;
        }

        /// <summary>
        /// Hashtable.ContainsKey throws ArgumentNullException when the key is null.
        /// </summary>
        internal static bool HasKey(object table, object key)
        {
            return ((Hashtable) table).ContainsKey(key);
        }

        /// <summary>
        /// Returns null for a missing key, which callers cannot tell apart from a stored null
        /// value.
        /// </summary>
        internal static object GetHashtableValue(object table, object key)
        {
            return ((Hashtable) table)[key];
        }

        internal static int GetStringCount(object list)
        {
            return ((List<string>) list).Count;
        }

        internal static int GetSelectionType()
        {
            return SolidWorksSessionManager.GetMajorVersion();
        }

        internal static object GetActiveDocument()
        {
            return SettingsStore2.GetDataFolder();
        }

        /// <summary>
        /// Math.Round defaults to rounding half to even, so RoundValue(2.5, 0) gives 2 and
        /// RoundValue(3.5, 0) gives 4.
        /// </summary>
        internal static double RoundValue(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        /// <summary>
        /// File.Exists returns false instead of throwing for null, empty or malformed paths and
        /// when access is denied.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return File.Exists((string) path);
        }

        internal static object CloneValue(object value)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(value);
        }

        internal static bool IsDbNull(object value)
        {
            return SolidWorksDocumentHelper.ActivateDocument(value);
        }

        /// <summary>
        /// Returns the boolean that EditRebuild3 reports for the rebuild of the given model
        /// document.
        /// </summary>
        internal static bool RebuildModel(object model)
        {
            return ((IModelDoc2) model).EditRebuild3();
        }

        internal static void SaveModel(object model)
        {
            ((IModelDoc2) model).Save();
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException for a key that is already present and
        /// ArgumentNullException for a null key, so callers should check with HasKey first.
        /// </summary>
        internal static void AddToTable(object table, object key, object value)
        {
            ((Hashtable) table).Add(key, value);
        }

        /// <summary>
        /// Passes the two points' coordinates through in order to SketchPointMath.PointDistance;
        /// IsOutsideHoles compares this result with clearance plus radius.
        /// </summary>
        internal static double ComputeDistance(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            return SketchPointMath.PointDistance(x1, y1, z1, x2, y2, z2);
        }

        /// <summary>
        /// ShowDialog blocks the calling thread until the form closes and returns the DialogResult
        /// that SettingsButton_Click checks for OK.
        /// </summary>
        internal static DialogResult ShowForm(object form)
        {
            return ((Form) form).ShowDialog();
        }

        /// <summary>
        /// Calls Reload on the exporter created in MainForm_Load; the cast throws while bomExporter
        /// is still null or of another type.
        /// </summary>
        internal static void CloseDialog(object exporter)
        {
            ((BomExporter) exporter).Reload();
        }
    }
}
