using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorksFeatures;
using TextFileTools;
using GridExport;

namespace ModelWizard
{
    internal partial class MainForm : Form
    {
        #region Global

        /// <summary>
        /// Each text field is filled by a resource table lookup during field initialization, before
        /// the base Form constructor and the constructor body run. The value is kept as object and
        /// is cast to string only where it is used, for example by SetText or SetHeaderText.
        /// </summary>
        object text01 = StringResources.StringTable.GetString(264286);
        object text02 = StringResources.StringTable.GetString(335062);
        object text03 = StringResources.StringTable.GetString(335130);
        object text04 = StringResources.StringTable.GetString(335222);
        object text05 = StringResources.StringTable.GetString(264562);
        object text06 = StringResources.StringTable.GetString(335274);
        object text07 = StringResources.StringTable.GetString(335326);
        object text08 = StringResources.StringTable.GetString(335394);
        object text09 = StringResources.StringTable.GetString(335462);
        object text10 = StringResources.StringTable.GetString(335514);
        object text11 = StringResources.StringTable.GetString(335582);
        object text12 = StringResources.StringTable.GetString(335634);
        object text13 = StringResources.StringTable.GetString(335686);
        object text14 = StringResources.StringTable.GetString(335738);
        object text15 = StringResources.StringTable.GetString(335790);
        /// <summary>
        /// Container disposed in Dispose(true) when non-null; it stays null unless something
        /// assigns it.
        /// </summary>
        object components;
        object control01;
        object control02;
        object control03;
        object control04;
        object control05;
        /// <summary>
        /// These two options and defaultRadio are the controls ApplyVersionLimits changes; all
        /// three are also returned by GetPanelControls.
        /// </summary>
        object versionOption1;
        object versionOption2;
        object defaultRadio;
        object control06;
        object panelControl9;
        object control07;
        object control08;
        object control09;
        object control10;
        object control11;
        object control12;
        /// <summary>
        /// Internal, so other types in the assembly can read or replace it; the document helpers
        /// such as ZoomToFit take it as object and cast it to IModelDoc2.
        /// </summary>
        internal object ModelDocument;
        object logoPicture;
        object control13;
        object control14;
        object control15;
        object control16;
        object control17;
        object control18;
        object inputControl;
        object panelControl3;
        object panelControl2;
        object panelControl1;
        object panelControl0;
        object panelControl5;
        object panelControl4;
        object control19;
        object text16 = StringResources.StringTable.GetString(335858);
        object text17 = StringResources.StringTable.GetString(265878);
        object text18 = StringResources.StringTable.GetString(49926);
        object text19 = StringResources.StringTable.GetString(265906);
        object text20 = StringResources.StringTable.GetString(266982);
        object text21 = StringResources.StringTable.GetString(335926);
        object text22 = StringResources.StringTable.GetString(335954);
        object text23 = StringResources.StringTable.GetString(335982);
        object text24 = StringResources.StringTable.GetString(266818);
        object text25 = StringResources.StringTable.GetString(50958);
        object text26 = StringResources.StringTable.GetString(23400);
        object text27 = StringResources.StringTable.GetString(336010);
        object text28 = StringResources.StringTable.GetString(336270);
        object text29 = StringResources.StringTable.GetString(267034);
        object text30 = StringResources.StringTable.GetString(127540);
        object text31 = StringResources.StringTable.GetString(312324);
        object text32 = StringResources.StringTable.GetString(336322);
        object text33 = StringResources.StringTable.GetString(336374);
        object text34 = StringResources.StringTable.GetString(264378);
        object text35 = StringResources.StringTable.GetString(336426);
        object text36 = StringResources.StringTable.GetString(336494);
        object text37 = StringResources.StringTable.GetString(336562);
        object text38 = StringResources.StringTable.GetString(336614);
        object text39 = StringResources.StringTable.GetString(336666);
        object text40 = StringResources.StringTable.GetString(336734);
        object text41 = StringResources.StringTable.GetString(336762);
        object text42 = StringResources.StringTable.GetString(336854);
        object text43 = StringResources.StringTable.GetString(336970);
        object text44 = StringResources.StringTable.GetString(337062);
        object text45 = StringResources.StringTable.GetString(337090);
        object text46 = StringResources.StringTable.GetString(337118);
        object text47 = StringResources.StringTable.GetString(337170);
        object text48 = StringResources.StringTable.GetString(337262);
        object text49 = StringResources.StringTable.GetString(337314);
        object text50 = StringResources.StringTable.GetString(337382);
        /// <summary>
        /// One exporter and one inspector are created per form instance. They are passed as the
        /// first argument to the static grid and model helpers, which cast them back to their
        /// concrete types.
        /// </summary>
        object gridExporter = new GridDataExporter();
        object modelInspector = new ModelInspector();
        object text51 = StringResources.StringTable.GetString(57300);

        /// <summary>
        /// The first five parameters start with fixed values; parameter06 to parameter10 start at
        /// 0.0, the default for double fields, until code assigns them.
        /// </summary>
        double parameter01 = 1.5, parameter02 = 588, parameter03 = 205800;
        double parameter04 = 1.8, parameter05 = 800, parameter06;
        double parameter07, parameter08, parameter09;
        double parameter10;

        /// <summary>
        /// NoInlining keeps this method as its own call frame so the JIT never folds it into a
        /// caller; the same attribute is on every method here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not on the finalizer path, and
            // only when a container exists. Calling base.Dispose unconditionally lets Form release
            // its handle and its child controls in both cases.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of these calls matters. The external init runs before any control exists. The
        /// controls must be created before LoadInitialState and before the logo and version helpers
        /// touch them, because those helpers cast fields that would otherwise still be null.
        /// ApplyVersionLimits runs last, so its enabled and checked settings override anything set
        /// earlier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm()
        {
            InvokeExternalInit();
            InitializeComponent();
            LoadInitialState();
            // The path is joined by plain concatenation, so no separator is inserted. The
            // executable folder string must end with one, or the resource string must begin with
            // one, for the result to name a file inside that folder.
            SetImageLocation(logoPicture, ConcatStrings(GetRuntimeValue(), LookupResource(337498)));
            ApplyVersionLimits();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyVersionLimits()
        {
            // Any BaseYear of 2012 or later leaves the options untouched. With BaseYear 2011, both
            // version options are disabled and defaultRadio is checked. With the default
            // AutoCheck, checking it clears any other radio button in the same container.
            if (PptAuthorTools.PresentationAddin.BaseYear >= 2012)
                return;

            SetEnabled(versionOption1, false);
            SetEnabled(versionOption2, false);
            SetRadioChecked(defaultRadio, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOptionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the panels and option buttons in a fixed order that callers index into: 0 to 5
        /// are panelControl0 to panelControl5, 6 is defaultRadio, 7 is versionOption2, 8 is
        /// versionOption1 and 9 is panelControl9. A field that is still null gives a null entry
        /// rather than an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Control[] GetPanelControls()
        {
            Control[] controls = new Control[10];
            controls[0] = (Control)panelControl0;
            controls[1] = (Control)panelControl1;
            controls[2] = (Control)panelControl2;
            controls[3] = (Control)panelControl3;
            controls[4] = (Control)panelControl4;
            controls[5] = (Control)panelControl5;
            controls[6] = (Control)defaultRadio;
            controls[7] = (Control)versionOption2;
            controls[8] = (Control)versionOption1;
            controls[9] = (Control)panelControl9;
            return controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnActivateInput(object sender, EventArgs e)
        {
            // Focus returns false without throwing when the control cannot take focus, for example
            // while it is hidden or disabled. The result is discarded here.
            FocusControl(inputControl);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormMouseMove(object sender, MouseEventArgs e)
        {
            // Runs on every mouse move over the form, so the hover state is reset to false each
            // time the pointer moves there.
            SetHoverState(false);
        }
        #endregion

        #region Auto Generated Functions

        /// <summary>
        /// The static constructor runs once, before the first instance is created. Because of that,
        /// the resource loader is initialized before any field initializer calls
        /// StringTable.GetString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MainForm()
        {
            InitializeStaticDependencies();
        }

        /// <summary>
        /// Throws InvalidCastException if the object does not implement IDisposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        /// <summary>
        /// Constant helpers that return a fixed bool; they give callers a method call in place of a
        /// literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetFalse()
        {
            return false;
        }

        /// <summary>
        /// Same effect as SuspendPanelLayout. Each suspend should be matched by a resume, or layout
        /// stays deferred for that control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitObject(object c)
        {
            ((ISupportInitialize)c).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool d)
        {
            ((Control)c).AutoSize = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, Point d)
        {
            ((Control)c).Location = d;
        }

        /// <summary>
        /// Same lookup the text fields use at initialization, made on demand; the id is passed
        /// through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupResource(int c)
        {
            return StringResources.StringTable.GetString(c);
        }

        /// <summary>
        /// Identical in effect to SetControlIdentifier. The cast to string throws if the value is
        /// not a string, but it lets null through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d)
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool d)
        {
            ((ButtonBase)c).UseVisualStyleBackColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object c, bool d)
        {
            ((RadioButton)c).Checked = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object c, bool d)
        {
            ((RadioButton)c).TabStop = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScroll(object c, bool d)
        {
            ((ScrollableControl)c).AutoScroll = d;
        }

        /// <summary>
        /// Returns the same collection as GetChildControls; callers pass the result to AddControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((Control)c).Controls;
        }

        /// <summary>
        /// Adding a control to a collection also makes the collection's owner its parent, which
        /// removes it from any earlier parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection)c).Add((Control)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object c, DockStyle d)
        {
            ((Control)c).Dock = d;
        }

        /// <summary>
        /// Subscriptions accumulate. Calling this twice with the same delegate runs the handler
        /// twice per click, and the delegate must be an EventHandler or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d)
        {
            ((Control)c).Click += (EventHandler)d;
        }

        /// <summary>
        /// The delegate must be a MouseEventHandler; OnFormMouseMove matches that signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseMoveHandler(object c, object d)
        {
            ((Control)c).MouseMove += (MouseEventHandler)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, Color d)
        {
            ((Control)c).BackColor = d;
        }

        /// <summary>
        /// Returns the shared hand cursor; assigning it to a control does not create a new cursor
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object c, object d)
        {
            ((Control)c).Cursor = (Cursor)d;
        }

        /// <summary>
        /// The size mode controls how the logo image is fitted inside the picture box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureSizeMode(object c, PictureBoxSizeMode d)
        {
            ((PictureBox)c).SizeMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object c, int d)
        {
            ((PictureBox)c).TabIndex = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object c, bool d)
        {
            ((PictureBox)c).TabStop = d;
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
        internal static void SetVisible(object c, bool d)
        {
            ((Control)c).Visible = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object c)
        {
            return ((ComboBox)c).Items;
        }

        /// <summary>
        /// The items argument must be an object array, because the cast rejects other collection
        /// types. AddRange appends, so existing items stay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object c, object d)
        {
            ((ComboBox.ObjectCollection)c).AddRange((object[])d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToAddRows(object c, bool d)
        {
            ((DataGridView)c).AllowUserToAddRows = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToDeleteRows(object c, bool d)
        {
            ((DataGridView)c).AllowUserToDeleteRows = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToResizeRows(object c, bool d)
        {
            ((DataGridView)c).AllowUserToResizeRows = d;
        }

        /// <summary>
        /// The three-argument FromArgb form sets alpha to 255. Each component must be 0 to 255: for
        /// example, (240, 248, 255) gives an opaque colour, while 256 throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color CreateColorFromArgb(int c, int d, int e)
        {
            return Color.FromArgb(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridBackgroundColor(object c, Color d)
        {
            ((DataGridView)c).BackgroundColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridBorderStyle(object c, BorderStyle d)
        {
            ((DataGridView)c).BorderStyle = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersBorderStyle(object c, DataGridViewHeaderBorderStyle d)
        {
            ((DataGridView)c).ColumnHeadersBorderStyle = d;
        }

        /// <summary>
        /// Alignment is set on a DataGridViewCellStyle object, which only takes effect once the
        /// style is assigned to a grid, a column or its headers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellAlignment(object c, DataGridViewContentAlignment d)
        {
            ((DataGridViewCellStyle)c).Alignment = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellBackColor(object c, Color d)
        {
            ((DataGridViewCellStyle)c).BackColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellFont(object c, object d)
        {
            ((DataGridViewCellStyle)c).Font = (Font)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellForeColor(object c, Color d)
        {
            ((DataGridViewCellStyle)c).ForeColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellPadding(object c, Padding d)
        {
            ((DataGridViewCellStyle)c).Padding = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellSelectionBackColor(object c, Color d)
        {
            ((DataGridViewCellStyle)c).SelectionBackColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellSelectionForeColor(object c, Color d)
        {
            ((DataGridViewCellStyle)c).SelectionForeColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellWrapMode(object c, DataGridViewTriState d)
        {
            ((DataGridViewCellStyle)c).WrapMode = d;
        }

        /// <summary>
        /// A column header style set here is largely overridden by the system theme while the
        /// grid's EnableHeadersVisualStyles stays true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersDefaultCellStyle(object c, object d)
        {
            ((DataGridView)c).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)d;
        }

        /// <summary>
        /// The height is kept only when the column header size mode allows manual sizing; an
        /// auto-size mode recomputes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeight(object c, int d)
        {
            ((DataGridView)c).ColumnHeadersHeight = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightSizeMode(object c, DataGridViewColumnHeadersHeightSizeMode d)
        {
            ((DataGridView)c).ColumnHeadersHeightSizeMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object c)
        {
            return ((DataGridView)c).Columns;
        }

        /// <summary>
        /// The argument must be a DataGridViewColumn array. A column that already belongs to a grid
        /// cannot be added again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnsRange(object c, object d)
        {
            ((DataGridViewColumnCollection)c).AddRange((DataGridViewColumn[])d);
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

        /// <summary>
        /// Applies to every cell that has no more specific style from its row, column or the rows
        /// default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultCellStyle(object c, object d)
        {
            ((DataGridView)c).DefaultCellStyle = (DataGridViewCellStyle)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColor(object c, Color d)
        {
            ((DataGridView)c).GridColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object c, Padding d)
        {
            ((Control)c).Margin = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object c, bool d)
        {
            ((DataGridView)c).MultiSelect = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersBorderStyle(object c, DataGridViewHeaderBorderStyle d)
        {
            ((DataGridView)c).RowHeadersBorderStyle = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersVisible(object c, bool d)
        {
            ((DataGridView)c).RowHeadersVisible = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersWidth(object c, int d)
        {
            ((DataGridView)c).RowHeadersWidth = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetAliceBlueColor()
        {
            return Color.AliceBlue;
        }

        /// <summary>
        /// Applies to all rows and takes precedence over DefaultCellStyle but not over a row's own
        /// style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowsDefaultCellStyle(object c, object d)
        {
            ((DataGridView)c).RowsDefaultCellStyle = (DataGridViewCellStyle)d;
        }

        /// <summary>
        /// Changes to the row template, such as SetRowHeight, affect rows created afterwards, not
        /// rows already in the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object c)
        {
            return ((DataGridView)c).RowTemplate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object c, int d)
        {
            ((DataGridViewRow)c).Height = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBars(object c, ScrollBars d)
        {
            ((DataGridView)c).ScrollBars = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeMode(object c, DataGridViewAutoSizeColumnMode d)
        {
            ((DataGridViewColumn)c).AutoSizeMode = d;
        }

        /// <summary>
        /// Fill weight matters only for columns in Fill auto-size mode, where space is shared in
        /// proportion to the weights. For example, weights 100 and 50 give two thirds and one third
        /// of the width. A weight of zero or less throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFillWeight(object c, float d)
        {
            ((DataGridViewColumn)c).FillWeight = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object c, object d)
        {
            ((DataGridViewColumn)c).HeaderText = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object c, object d)
        {
            ((DataGridViewColumn)c).Name = (string)d;
        }

        /// <summary>
        /// Needs a text box column specifically; any other column type fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSortMode(object c, DataGridViewColumnSortMode d)
        {
            ((DataGridViewTextBoxColumn)c).SortMode = d;
        }

        /// <summary>
        /// At run time the form scales by the ratio of the current to these design-time dimensions,
        /// in the unit chosen by SetAutoScaleMode.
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
        internal static void SetControlIdentifier(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        /// <summary>
        /// Load handlers run once, just before the form is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d)
        {
            ((Form)c).Load += (EventHandler)d;
        }

        /// <summary>
        /// Passing true makes any layout that was deferred since the matching suspend run now;
        /// false only lifts the suspension.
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

        /// <summary>
        /// Must follow BeginInitObject on the same object, since the object applies the settings it
        /// batched between the two calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitObject(object c)
        {
            ((ISupportInitialize)c).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumePanelLayout(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeExternalInit()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        /// <summary>
        /// The folder returned here is the first part of the logo path built in the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRuntimeValue()
        {
            return AppStorage.UserDataStore.GetExecutableFolder();
        }

        /// <summary>
        /// Joins two strings. A null string counts as empty, so ("a", null) gives "a", while a
        /// non-string argument throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return ((string)c + (string)d);
        }

        /// <summary>
        /// The picture box loads the image from this path; a path with no file behind it leaves the
        /// logo without an image instead of throwing here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageLocation(object c, object d)
        {
            ((PictureBox)c).ImageLocation = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object c, bool d)
        {
            ((Control)c).Enabled = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object c)
        {
            return ((Control)c).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            return ((Control)c).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDoubleText(object c)
        {
            return Convert.ToDouble((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object c)
        {
            return ((CheckBox)c).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object c)
        {
            return ((Control)c).Tag;
        }

        /// <summary>
        /// Compares the string values ordinally, not the references. Two nulls are equal, and null
        /// never equals "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsEqual(object c, object d)
        {
            return ((string)c == (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataGridRows(object c)
        {
            return ((DataGridView)c).Rows;
        }

        /// <summary>
        /// DataGridViewRowCollection.Clear throws InvalidOperationException while the grid is bound
        /// to a data source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearRowCollection(object c)
        {
            ((DataGridViewRowCollection)c).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object c, object d)
        {
            ((Control)c).Tag = d;
        }

        /// <summary>
        /// Math.Round rounds midpoints to even by default, so 2.5 with 0 digits gives 2 and 3.5
        /// gives 4. The digit count must be 0 to 15, or it throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double c, int d)
        {
            return Math.Round(c, d);
        }

        /// <summary>
        /// Passes an object array and a grid to the exporter and returns the joined result as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EvaluateCells(object c, object d, object e)
        {
            return ((GridDataExporter)c).JoinCellValues((object[])d, (DataGridView)e);
        }

        /// <summary>
        /// Rounds toward positive infinity, so 2.1 gives 3 and -2.1 gives -2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CeilingValue(double c)
        {
            return Math.Ceiling(c);
        }

        /// <summary>
        /// Same join as EvaluateCells, with the int forwarded as an extra index argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeCellHandlerWithIndex(object c, object d, object e, int o)
        {
            return ((GridDataExporter)c).JoinCellValuesAt((object[])d, (DataGridView)e, o);
        }

        /// <summary>
        /// Local time, so the result depends on the machine's time zone and clock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Forwards the grid and two ints to the exporter's row height measurement and returns its
        /// int. SetHeight can then apply that value to a control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int InvokeCellRowCheck(object c, object d, int e, int o)
        {
            return ((GridDataExporter)c).MeasureRowsHeight((DataGridView)d, e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeight(object c, int d)
        {
            ((Control)c).Height = d;
        }

        /// <summary>
        /// The enumerator helpers are used in the usual order: GetEnumerator10, then
        /// MoveNextEnumerator, and GetEnumeratorCurrent only after MoveNext returns true, because
        /// Current is undefined before the first move and after the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumerator10(object c)
        {
            return ((IEnumerable)c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object c)
        {
            return ((IEnumerator)c).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object c)
        {
            return ((DataGridViewRow)c).Cells;
        }

        /// <summary>
        /// Index by column position; a position outside the row's cell count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object c, int d)
        {
            return ((DataGridViewCellCollection)c)[d];
        }

        /// <summary>
        /// Forwards one cell and an int to the exporter's RoundCellValue; this helper itself
        /// returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssignCellAt(object c, object d, int e)
        {
            ((GridDataExporter)c).RoundCellValue((DataGridViewCell)d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextEnumerator(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }

        /// <summary>
        /// Gets the SolidWorks application object through the launcher; WrapInteropObject passes a
        /// raw object through the same launcher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateInteropObject()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WrapInteropObject(object c)
        {
            return SolidWorksAutomation2.SolidWorksLauncher.WrapObject(c);
        }

        /// <summary>
        /// Casts the document to IModelDoc2 and the command to string, then returns the inspector's
        /// bool result for the given flag and int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ApplyModelCommand(object c, object d, object e, bool o, int @as)
        {
            return ((ModelInspector)c).ApplyCommand((IModelDoc2)d, (string)e, o, @as);
        }


        /// <summary>
        /// Blocks until the user closes the box and shows only an OK button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object c)
        {
            return MessageBox.Show((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object c)
        {
            return ((RadioButton)c).Checked;
        }

        /// <summary>
        /// Zooms the document's active view so the whole model fits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomToFit(object c)
        {
            ((IModelDoc2)c).ViewZoomtofit2();
        }


        /// <summary>
        /// Helpers around the C# runtime binder: a type handle becomes a Type, and a binder is
        /// created for a dynamic conversion to that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandleValue(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertWithBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags c, Type d, Type e)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(c, d, e);
        }

        /// <summary>
        /// Calls BlankRefGeom on the document; the argument must be an IModelDoc2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearReferenceGeometry(object c)
        {
            ((IModelDoc2)c).BlankRefGeom();
        }

        /// <summary>
        /// Converts the grid to a DataTable through the exporter. GetTableColumns, GetColumnAt and
        /// SetColumnDisplayName then reach and rename its columns. Giving a column a name already
        /// used in the same table throws DuplicateNameException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataGridCellState(object c, object d)
        {
            return ((GridDataExporter)c).ConvertGridToTable((DataGridView)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object c)
        {
            return ((DataTable)c).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object c, int d)
        {
            return ((DataColumnCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnDisplayName(object c, object d)
        {
            ((DataColumn)c).ColumnName = (string)d;
        }

        /// <summary>
        /// Returns the grid's content as CSV text built by the exporter, ready for the encoded
        /// write in CompareWithRule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataGridColumnValue(object c, object d)
        {
            return ((GridDataExporter)c).BuildCsvText((DataGridView)d);
        }

        /// <summary>
        /// This encoding reports a UTF-8 byte order mark as its preamble, so writers that emit the
        /// preamble start the file with one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        /// <summary>
        /// Forwards the three arguments unchanged to TextHelpers2.WriteTextWithEncoding and returns
        /// its bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CompareWithRule(object c, object d, object e)
        {
            return TextHelpers2.WriteTextWithEncoding(c, d, e);
        }

        /// <summary>
        /// Show sets the control visible; for a form that is not yet shown, it also opens the form
        /// without blocking the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((Control)c).Show();
        }

        /// <summary>
        /// Called only from the static constructor, so it runs once per application domain, before
        /// any instance is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStaticDependencies()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
        #endregion
    }
}
