/*
 * Builds and drives a WinForms window that works with a SolidWorks model and a data grid. The
 * constructor loads fifty resource strings and five numeric settings, creates a GridHelper and a
 * ModelReport, then builds the controls, points the logo picture box at an image path and limits
 * the options by add-in settings version. Controls, helpers and strings are all held in fields
 * typed as object. Each use goes through one of the small static wrappers below, which casts the
 * object back to its WinForms, ADO.NET or SolidWorks type and does one call. Grid formatting,
 * model document actions and text output go through GridHelper, ModelReport,
 * SolidWorksSessionManager and TextFileHelper.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using App.GridHelpers;
using BinderServices;
using FeatureReport;
using Factories;
using PptAuthorAddin;
using Resources;
using ValueComparison;

namespace ModelExportApp
{
    internal partial class ModelExportForm : Form
    {
        /// <summary>
        /// Text looked up by numeric id in the constructor, before any control exists; they are
        /// stored as object and cast to string only when a wrapper such as SetControlText or
        /// SetColumnHeaderText hands them to a control.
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
        private object text15;
        /// <summary>
        /// Container disposed from Dispose; it stays null unless something assigns it, in which
        /// case Dispose skips it.
        /// </summary>
        private object components;
        private object control01;
        private object control02;
        private object control03;
        private object control04;
        private object control05;
        /// <summary>
        /// These two options and defaultOptionRadio are the only controls ApplyVersionOptions
        /// touches; they must be created before that method runs or the Control casts in its
        /// wrappers get null.
        /// </summary>
        private object legacyOption1;
        private object legacyOption2;
        private object defaultOptionRadio;
        private object control06;
        private object control07;
        private object control08;
        private object control09;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        /// <summary>
        /// The one internal field in this list, so other code in the assembly can read or replace
        /// it; nothing in this class assigns it.
        /// </summary>
        internal object PublicDataSource;
        /// <summary>
        /// Receives its image path in the constructor right after InitializeComponent, so it must
        /// be created there.
        /// </summary>
        private object logoPictureBox;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private object control18;
        private object control19;
        /// <summary>
        /// Control that OnFocusRequest moves keyboard focus to.
        /// </summary>
        private object focusTarget;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object control26;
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
        private object text42;
        private object text43;
        private object text44;
        private object text45;
        private object text46;
        private object text47;
        private object text48;
        private object text49;
        private object text50;
        /// <summary>
        /// Shared GridHelper passed as the first argument to every Invoke…Grid… wrapper and to
        /// SetCellValueHandler; created once per form, so grid state it keeps lasts for the form's
        /// life.
        /// </summary>
        private object gridHelper;
        /// <summary>
        /// ModelReport instance that SaveModelDocument casts back and calls; one per form.
        /// </summary>
        private object modelReport;
        /// <summary>
        /// The constructor assigns setting1 through setting5 only; setting6 through setting10 start
        /// at 0.0.
        /// </summary>
        private double setting1;
        private double setting2;
        private double setting3;
        private double setting4;
        private double setting5;
        private double setting6;
        private double setting7;
        private double setting8;
        private double setting9;
        private double setting10;

        /// <summary>
        /// Standard designer disposal: managed parts go only when disposing is true (an explicit
        /// Dispose, not a finalizer), and base.Dispose runs in every case so the window handle is
        /// still released when components is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                DisposeObject(this.components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Order matters. The resource strings and numeric settings are filled in before the
        /// designer controls are created. Logo and version handling must run last because both touch controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ModelExportForm()
        {
            // Each id goes to ResourceLookup.GetString; a missing id yields whatever that lookup
            // returns, and the value is kept unchanged until a control reads it.
            this.text01 = LookupResourceString(92220);
            this.text02 = LookupResourceString(434606);
            this.text03 = LookupResourceString(434674);
            this.text04 = LookupResourceString(434766);
            this.text05 = LookupResourceString(92496);
            this.text06 = LookupResourceString(434818);
            this.text07 = LookupResourceString(434870);
            this.text08 = LookupResourceString(434938);
            this.text09 = LookupResourceString(435006);
            this.text10 = LookupResourceString(435058);
            this.text11 = LookupResourceString(435126);
            this.text12 = LookupResourceString(435178);
            this.text13 = LookupResourceString(435230);
            this.text14 = LookupResourceString(435282);
            this.text15 = LookupResourceString(435334);
            this.text16 = LookupResourceString(435402);
            this.text17 = LookupResourceString(89036);
            this.text18 = LookupResourceString(89064);
            this.text19 = LookupResourceString(89116);
            this.text20 = LookupResourceString(90276);
            this.text21 = LookupResourceString(435470);
            this.text22 = LookupResourceString(435498);
            this.text23 = LookupResourceString(435526);
            this.text24 = LookupResourceString(90112);
            this.text25 = LookupResourceString(117878);
            this.text26 = LookupResourceString(90380);
            this.text27 = LookupResourceString(435554);
            this.text28 = LookupResourceString(435814);
            this.text29 = LookupResourceString(90328);
            this.text30 = LookupResourceString(296626);
            this.text31 = LookupResourceString(325838);
            this.text32 = LookupResourceString(435866);
            this.text33 = LookupResourceString(435918);
            this.text34 = LookupResourceString(92312);
            this.text35 = LookupResourceString(435970);
            this.text36 = LookupResourceString(436038);
            this.text37 = LookupResourceString(436106);
            this.text38 = LookupResourceString(436158);
            this.text39 = LookupResourceString(436210);
            this.text40 = LookupResourceString(436278);
            this.text41 = LookupResourceString(436306);
            this.text42 = LookupResourceString(436398);
            this.text43 = LookupResourceString(436514);
            this.text44 = LookupResourceString(436606);
            this.text45 = LookupResourceString(436634);
            this.text46 = LookupResourceString(436662);
            this.text47 = LookupResourceString(436714);
            this.text48 = LookupResourceString(436806);
            this.text49 = LookupResourceString(436858);
            this.text50 = LookupResourceString(436926);
            // Both helpers must exist before InitializeComponent or any event handler, because the
            // static wrappers cast these fields and call into them with no null check.
            this.gridHelper = new GridHelper();
            this.modelReport = new ModelReport();
            // Fixed starting values; setting6 to setting10 are left out here and keep 0.0.
            this.setting1 = 1.5;
            this.setting2 = 588.0;
            this.setting3 = 205800.0;
            this.setting4 = 1.8;
            this.setting5 = 800.0;
            // Creates every designer control; until this returns, logoPictureBox, the option
            // controls and focusTarget are null.
            this.InitializeComponent();
            // The image path is the value from SettingsStore2.GetExecutableFolder with resource
            // string 437042 appended. Running this before InitializeComponent would cast a null
            // logoPictureBox and throw NullReferenceException on the property set.
            SetPictureImageLocation(this.logoPictureBox, ConcatStrings(GetActiveModelDocument(), LookupResourceString(437042)));
            // Runs after the logo so that a version-limited layout overrides whatever checked
            // state the designer gave the radio buttons.
            this.ApplyVersionOptions();
        }

        /// <summary>
        /// Below settings version 2012 both legacy options are disabled and the default radio is
        /// checked. For example 2010 gives both disabled and default checked. At 2012 or above
        /// nothing changes, so the designer's enabled and checked states remain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyVersionOptions()
        {
            if (PptAddinSettings.settingsVersion < 2012)
            {
                object secondOption = this.legacyOption2;
                bool enabled;
                // The assignment inside the argument sets enabled to false and passes false, so
                // the next line also passes false and both options end up disabled.
                SetControlEnabled(this.legacyOption1, enabled = false);
                SetControlEnabled(secondOption, enabled);
                // With AutoCheck on and a shared parent, checking this radio unchecks its
                // siblings, so a disabled legacy option cannot stay selected.
                SetRadioChecked(this.defaultOptionRadio, true);
            }
        }

        /// <summary>
        /// Moves keyboard focus to focusTarget whenever the wired control raises the event.
        /// Control.Focus returns false when the target cannot take focus, for example when it is
        /// hidden or disabled, and that result is discarded here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFocusRequest(object sender, EventArgs e)
        {
            FocusControl(this.focusTarget);
        }

        /// <summary>
        /// Each mouse move over the wired control calls UpdateHoverState with false, so it fires
        /// many times per second while the pointer moves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnControlMouseMove(object sender, MouseEventArgs e)
        {
            this.UpdateHoverState(false);
        }

        /// <summary>
        /// Empty body: attaching it to an event has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NoOpHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Requires target to implement IDisposable; any other object throws InvalidCastException
        /// before Dispose is reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// Pauses layout so the many property sets during control creation do not each trigger a
        /// relayout; it needs a matching ResumeControlLayout or ResumeLayoutOnly call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        /// <summary>
        /// Opens a batch initialisation on an ISupportInitialize control such as a DataGridView or
        /// PictureBox; EndComponentInit must follow for the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginComponentInit(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        /// <summary>
        /// Same call as SuspendControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object target, Point value)
        {
            ((Control)target).Location = value;
        }

        /// <summary>
        /// Returns the looked-up text typed as object; callers cast it to string when they pass it
        /// on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupResourceString(int id)
        {
            return ResourceLookup.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object target, Size value)
        {
            ((Control)target).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object target, int value)
        {
            ((Control)target).TabIndex = value;
        }

        /// <summary>
        /// Casts value to string, so a non-string throws InvalidCastException while null passes
        /// through and leaves the text empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object target, object value)
        {
            ((Control)target).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonVisualStyleBackColor(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Setting true on an AutoCheck radio also clears the other radios that share its parent.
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
        internal static void SetScrollableAutoScroll(object target, bool value)
        {
            ((ScrollableControl)target).AutoScroll = value;
        }

        /// <summary>
        /// Returns the Control.ControlCollection as object for AddControlToCollection;
        /// GetControlChildren2 does the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlChildren(object target)
        {
            return ((Control)target).Controls;
        }

        /// <summary>
        /// Adding a control that already has another parent moves it out of that parent's
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object target, DockStyle value)
        {
            ((Control)target).Dock = value;
        }

        /// <summary>
        /// handler must be an EventHandler delegate; a delegate of another type throws
        /// InvalidCastException on the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object target, object handler)
        {
            ((Control)target).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Requires a MouseEventHandler, which is how OnControlMouseMove gets attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlMouseMoveHandler(object target, object handler)
        {
            ((Control)target).MouseMove += (MouseEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object target, object value)
        {
            ((Control)target).Cursor = (Cursor)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxSizeMode(object target, PictureBoxSizeMode value)
        {
            ((PictureBox)target).SizeMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabIndex(object target, int value)
        {
            ((PictureBox)target).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabStop(object target, bool value)
        {
            ((PictureBox)target).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object target, Color value)
        {
            ((Control)target).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object target, bool value)
        {
            ((Control)target).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxItems(object target)
        {
            return ((ComboBox)target).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToAddRows(object target, bool value)
        {
            ((DataGridView)target).AllowUserToAddRows = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToDeleteRows(object target, bool value)
        {
            ((DataGridView)target).AllowUserToDeleteRows = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToResizeRows(object target, bool value)
        {
            ((DataGridView)target).AllowUserToResizeRows = value;
        }

        /// <summary>
        /// Alpha is fixed at 255, so the color is opaque; each component must be 0 to 255,
        /// otherwise Color.FromArgb throws ArgumentException. Example: 240, 240, 240 gives an
        /// opaque light grey.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color MakeColorFromArgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridBackgroundColor(object target, Color value)
        {
            ((DataGridView)target).BackgroundColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridBorderStyle(object target, BorderStyle value)
        {
            ((DataGridView)target).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersBorderStyle(object target, DataGridViewHeaderBorderStyle value)
        {
            ((DataGridView)target).ColumnHeadersBorderStyle = value;
        }

        /// <summary>
        /// This and the cell style setters below all change one DataGridViewCellStyle object, which
        /// is then assigned to the grid through the SetGrid…CellStyle wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleAlignment(object target, DataGridViewContentAlignment value)
        {
            ((DataGridViewCellStyle)target).Alignment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlSystemColor()
        {
            return SystemColors.Control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleBackColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFont(object target, object value)
        {
            ((DataGridViewCellStyle)target).Font = (Font)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleForeColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStylePadding(object target, Padding value)
        {
            ((DataGridViewCellStyle)target).Padding = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleSelectionBackColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).SelectionBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleSelectionForeColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).SelectionForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleWrapMode(object target, DataGridViewTriState value)
        {
            ((DataGridViewCellStyle)target).WrapMode = value;
        }

        /// <summary>
        /// The grid applies header styling only when EnableHeadersVisualStyles is false; with
        /// visual styles on, the header colors come from the system theme.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersDefaultCellStyle(object target, object value)
        {
            ((DataGridView)target).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        /// <summary>
        /// A fixed header height holds only while ColumnHeadersHeightSizeMode is not AutoSize;
        /// under AutoSize the grid sizes the headers from their contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersHeight(object target, int value)
        {
            ((DataGridView)target).ColumnHeadersHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersHeightSizeMode(object target, DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((DataGridView)target).ColumnHeadersHeightSizeMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object target)
        {
            return ((DataGridView)target).Columns;
        }

        /// <summary>
        /// values must be an array whose runtime type is DataGridViewColumn[] or a derived column
        /// array, such as DataGridViewTextBoxColumn[], by array covariance; columns are added in
        /// array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object columns, object values)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWindowColor()
        {
            return SystemColors.Window;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDefaultCellStyle(object target, object value)
        {
            ((DataGridView)target).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColor(object target, Color value)
        {
            ((DataGridView)target).GridColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object target, Padding value)
        {
            ((Control)target).Margin = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridMultiSelect(object target, bool value)
        {
            ((DataGridView)target).MultiSelect = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersBorderStyle(object target, DataGridViewHeaderBorderStyle value)
        {
            ((DataGridView)target).RowHeadersBorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersVisible(object target, bool value)
        {
            ((DataGridView)target).RowHeadersVisible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersWidth(object target, int value)
        {
            ((DataGridView)target).RowHeadersWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetAliceBlueColor()
        {
            return Color.AliceBlue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowsDefaultCellStyle(object target, object value)
        {
            ((DataGridView)target).RowsDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        /// <summary>
        /// The row template is the DataGridViewRow that new rows copy, so SetGridRowHeight on it
        /// changes the height of rows added afterwards only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowTemplate(object target)
        {
            return ((DataGridView)target).RowTemplate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeight(object target, int value)
        {
            ((DataGridViewRow)target).Height = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridScrollBars(object target, ScrollBars value)
        {
            ((DataGridView)target).ScrollBars = value;
        }

        /// <summary>
        /// Fill mode splits the spare width by FillWeight. Example: two Fill columns with weights
        /// 100 and 300 in 400 spare pixels get about 100 and 300.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAutoSizeMode(object target, DataGridViewAutoSizeColumnMode value)
        {
            ((DataGridViewColumn)target).AutoSizeMode = value;
        }

        /// <summary>
        /// DataGridViewColumn rejects weights of zero or below and very large totals with
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFillWeight(object target, float value)
        {
            ((DataGridViewColumn)target).FillWeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object target, object value)
        {
            ((DataGridViewColumn)target).HeaderText = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object target, object value)
        {
            ((DataGridViewColumn)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxColumnSortMode(object target, DataGridViewColumnSortMode value)
        {
            ((DataGridViewTextBoxColumn)target).SortMode = value;
        }

        /// <summary>
        /// Paired with SetContainerAutoScaleMode. The dimensions record the font or DPI the layout
        /// was designed at. For example, a design size of 6 by 13 shown with a 7 by 15 font scales
        /// controls by about 1.17 wide and 1.15 high.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleDimensions(object target, SizeF value)
        {
            ((ContainerControl)target).AutoScaleDimensions = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(object target, AutoScaleMode value)
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlChildren2(object target)
        {
            return ((Control)target).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlIdentifier(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object target, object handler)
        {
            ((Form)target).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Ends a SuspendControlLayout; passing true runs any layout that was put off while
        /// suspended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces an immediate layout pass, usually right after ResumeLayout(false) on the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((Control)target).PerformLayout();
        }

        /// <summary>
        /// Closes the batch opened by BeginComponentInit; the control applies the deferred property
        /// values at this point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object target)
        {
            ((ISupportInitialize)target).EndInit();
        }

        /// <summary>
        /// Same call as ResumeControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutOnly(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Returns the value of SettingsStore2.GetExecutableFolder; the constructor uses it as the
        /// start of the logo image path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveModelDocument()
        {
            return SettingsStore2.GetExecutableFolder();
        }

        /// <summary>
        /// The cast binds before +, so this is object plus string, which concatenates through
        /// string.Concat. A null part counts as empty, so a null first gives just second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return (object) (string) first + (string) second;
        }

        /// <summary>
        /// Setting a non-empty path makes the PictureBox load the image from that location.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureImageLocation(object target, object value)
        {
            ((PictureBox)target).ImageLocation = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object target, bool value)
        {
            ((Control)target).Enabled = value;
        }

        /// <summary>
        /// Returns whether focus was set; false when the control is not focusable at that moment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object target)
        {
            return ((Control)target).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object target)
        {
            return ((Control)target).Text;
        }

        /// <summary>
        /// Converts with the current culture, so "1,5" reads as 1.5 under a comma-decimal culture.
        /// Null gives 0, and text that is not a number throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object value)
        {
            return Convert.ToDouble((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetCheckBoxChecked(object target)
        {
            return ((CheckBox)target).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object target)
        {
            return ((Control)target).Tag;
        }

        /// <summary>
        /// String == compares by ordinal value, not reference; two nulls compare equal, and null
        /// never equals "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            return (string) first == (string) second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object target)
        {
            return ((DataGridView)target).Rows;
        }

        /// <summary>
        /// Empties the grid's rows; DataGridView throws InvalidOperationException here when the
        /// grid is bound to a DataSource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearRowCollection(object rows)
        {
            ((DataGridViewRowCollection)rows).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object target, object value)
        {
            ((Control)target).Tag = value;
        }

        /// <summary>
        /// Math.Round with no mode uses banker's rounding: 0.125 to 2 digits gives 0.12, and 0.375
        /// gives 0.38. digits must be 0 to 15, or ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundDouble(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        /// <summary>
        /// Passes the values array and grid to GridHelper.BuildRowText and returns its result
        /// untouched; values must be an object[].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeGridCellFormatter(object helper, object values, object grid)
        {
            return ((GridHelper)helper).BuildRowText((object[])values, (DataGridView)grid);
        }

        /// <summary>
        /// Rounds up toward positive infinity: 2.1 gives 3 and -2.1 gives -2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CeilingDouble(double value)
        {
            return Math.Ceiling(value);
        }

        /// <summary>
        /// Same as InvokeGridCellFormatter but calls BuildCellText with an extra index argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeGridCellFormatterWithIndex(object helper, object values, object grid, int index)
        {
            return ((GridHelper)helper).BuildCellText((object[])values, (DataGridView)grid, index);
        }

        /// <summary>
        /// Local time with Kind Local, read at the moment of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentDateTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Returns the int from GridHelper.MeasureGridHeight for the grid and the two int
        /// arguments, in the form SetControlHeight accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int InvokeGridRowSelector(object helper, object grid, int first, int second)
        {
            return ((GridHelper)helper).MeasureGridHeight((DataGridView)grid, first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(object target, int value)
        {
            ((Control)target).Height = value;
        }

        /// <summary>
        /// Non-generic enumeration: call MoveNextEnumerator and read GetEnumeratorCurrent only
        /// while it returns true. Changing the underlying collection during the loop makes the next
        /// MoveNext throw InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumerator6(object sequence)
        {
            return ((System.Collections.IEnumerable)sequence).GetEnumerator();
        }

        /// <summary>
        /// Valid only after MoveNextEnumerator has returned true; the item comes back as object, so
        /// rows need another cast before GetRowCells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// The index is zero-based; an index outside the row's cell count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        /// <summary>
        /// Passes the cell and an int to GridHelper.AddToCellNumber; with GetGridRows, the
        /// enumerator wrappers and GetCellAt it lets one column be changed row by row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValueHandler(object helper, object cell, int value)
        {
            ((GridHelper)helper).AddToCellNumber((DataGridViewCell)cell, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextEnumerator(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Returns the result of SolidWorksSessionManager.s5ck040Qxm2 as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultBinderObject()
        {
            return SolidWorksSessionManager.s5ck040Qxm2();
        }

        /// <summary>
        /// Passes value to SolidWorksSessionManager.GetActiveDocumentOf and returns its result
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetObjectMarshalValue(object value)
        {
            return SolidWorksSessionManager.GetActiveDocumentOf(value);
        }

        /// <summary>
        /// Casts document to IModelDoc2 and path to string, calls ModelReport.ApplyEquation with
        /// them and the flag and option, and returns its bool. A null document passes the cast as
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveModelDocument(object report, object document, object path, bool flag, int option)
        {
            return ((ModelReport)report).ApplyEquation((IModelDoc2)document, (string)path, flag, option);
        }

        /// <summary>
        /// Blocks until the user closes the box; a plain MessageBox.Show with only text returns
        /// DialogResult.OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object text)
        {
            return MessageBox.Show((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetRadioChecked(object target)
        {
            return ((RadioButton)target).Checked;
        }

        /// <summary>
        /// Calls ViewZoomtofit2 on the model document so the whole model fits the active view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomToFitModel(object document)
        {
            ((IModelDoc2)document).ViewZoomtofit2();
        }

        /// <summary>
        /// Calls BlankRefGeom on the model document, which hides its reference geometry in the
        /// view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearReferenceGeometry(object document)
        {
            ((IModelDoc2)document).BlankRefGeom();
        }

        /// <summary>
        /// Returns GridHelper.GridToDataTable's result for the grid, which GetDataTableColumns then
        /// casts to DataTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeGridRowFormatter(object helper, object grid)
        {
            return ((GridHelper)helper).GridToDataTable((DataGridView)grid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Zero-based access; an index past the last column throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataColumnAt(object columns, int index)
        {
            return ((DataColumnCollection)columns)[index];
        }

        /// <summary>
        /// Renaming a column to a name another column in the same table already uses throws
        /// DuplicateNameException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataColumnName(object column, object value)
        {
            ((DataColumn)column).ColumnName = (string)value;
        }

        /// <summary>
        /// Returns the result of GridHelper.FormatGridAsText for the grid as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeGridHeaderFormatter(object helper, object grid)
        {
            return ((GridHelper)helper).FormatGridAsText((DataGridView)grid);
        }

        /// <summary>
        /// Encoding.UTF8 has a byte order mark as its preamble, so a writer that emits the preamble
        /// starts the output with one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        /// <summary>
        /// Passes all three arguments unchanged to TextFileHelper.WriteTextWithEncoding and returns
        /// its bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CompareValues(object first, object second, object third)
        {
            return TextFileHelper.WriteTextWithEncoding(first, second, third);
        }

        /// <summary>
        /// Control.Show sets Visible to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object target)
        {
            ((Control)target).Show();
        }
    }
}
