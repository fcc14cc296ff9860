/*
 * Builds a Windows Forms window that holds template, logo and version choices, backed by a data
 * table, grid export helpers and SolidWorks model calls. The constructor fills eighty-nine text
 * fields from a string table by integer id and creates three helper objects. It then builds the
 * controls, loads settings, shows a logo from the executable folder and applies the version limits
 * last. Event handlers keep paired controls in step: radio buttons enable panels or switch the
 * logo, and a check box swaps which text box is editable. A DataTable is loaded on first use and
 * cached in one field. Most other members are static one-line wrappers that cast an object
 * argument to a WinForms, data, math or SolidWorks type and make one call, so a wrong argument
 * type throws InvalidCastException inside the wrapper.
 */
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SketchAutomation
{
   internal partial class MainForm : Form
   {
      /// <summary>
      /// The components container is disposed only on an explicit dispose, when disposing is true,
      /// and only if it was created. Finalizer calls pass false and skip it, because managed
      /// objects may already be gone then. The base call always runs last so the form's own handle
      /// and resources are released after its children.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && this.components != null)
         {
            DisposeObject(this.components);
         }
         base.Dispose(disposing);
      }

      internal MainForm()
      {
         // Runs before any other step of construction, ahead of every string lookup and control
         // creation.
         InitializeDataSource();
         // Each text field receives the string stored under its integer id. These lookups finish
         // before InitializeFormComponents runs, so anything built there can read the fields
         // already filled. Several ids are reused elsewhere in the file, for example 268494 for
         // the first logo path.
         this.textValue01 = LookupString(127644);
         this.textValue02 = LookupString(263958);
         this.textValue03 = LookupString(264010);
         this.textValue04 = LookupString(264062);
         this.textValue05 = LookupString(264114);
         this.textValue06 = LookupString(264166);
         this.textValue07 = LookupString(264234);
         this.textValue08 = LookupString(264286);
         this.textValue09 = LookupString(264378);
         this.textValue10 = LookupString(264470);
         this.textValue11 = LookupString(264562);
         this.textValue12 = LookupString(264678);
         this.textValue13 = LookupString(264746);
         this.textValue14 = LookupString(264814);
         this.textValue15 = LookupString(264866);
         this.textValue16 = LookupString(264918);
         this.textValue17 = LookupString(264970);
         this.textValue18 = LookupString(51894);
         this.textValue19 = LookupString(51678);
         this.textValue20 = LookupString(50770);
         this.textValue21 = LookupString(265038);
         this.textValue22 = LookupString(265090);
         this.textValue23 = LookupString(265142);
         this.textValue24 = LookupString(265194);
         this.textValue25 = LookupString(265246);
         this.textValue26 = LookupString(265298);
         this.textValue27 = LookupString(265350);
         this.textValue28 = LookupString(265402);
         this.textValue29 = LookupString(265430);
         this.textValue30 = LookupString(265482);
         this.textValue31 = LookupString(265534);
         this.textValue32 = LookupString(265626);
         this.textValue33 = LookupString(265694);
         this.textValue34 = LookupString(265786);
         this.textValue35 = LookupString(265878);
         this.textValue36 = LookupString(49926);
         this.textValue37 = LookupString(265906);
         this.textValue38 = LookupString(265958);
         this.textValue39 = LookupString(266010);
         this.textValue40 = LookupString(51438);
         this.textValue41 = LookupString(266062);
         this.textValue42 = LookupString(266114);
         this.textValue43 = LookupString(54784);
         this.textValue44 = LookupString(266166);
         this.textValue45 = LookupString(266218);
         this.textValue46 = LookupString(266270);
         this.textValue47 = LookupString(266298);
         this.textValue48 = LookupString(266350);
         this.textValue49 = LookupString(266402);
         this.textValue50 = LookupString(266454);
         this.textValue51 = LookupString(266506);
         this.textValue52 = LookupString(266534);
         this.textValue53 = LookupString(266586);
         this.textValue54 = LookupString(266614);
         this.textValue55 = LookupString(266642);
         this.textValue56 = LookupString(266670);
         this.textValue57 = LookupString(50110);
         this.textValue58 = LookupString(266738);
         this.textValue59 = LookupString(266766);
         this.textValue60 = LookupString(266818);
         this.textValue61 = LookupString(266870);
         this.textValue62 = LookupString(266898);
         this.textValue63 = LookupString(266926);
         this.textValue64 = LookupString(266954);
         this.textValue65 = LookupString(266982);
         this.textValue66 = LookupString(267034);
         this.textValue67 = LookupString(23400);
         this.textValue68 = LookupString(267086);
         this.textValue69 = LookupString(267218);
         this.textValue70 = LookupString(267270);
         this.textValue71 = LookupString(267322);
         this.textValue72 = LookupString(267350);
         this.textValue73 = LookupString(267402);
         this.textValue74 = LookupString(267430);
         this.textValue75 = LookupString(267458);
         this.textValue76 = LookupString(267510);
         this.textValue77 = LookupString(267602);
         this.textValue78 = LookupString(267694);
         this.textValue79 = LookupString(267786);
         this.textValue80 = LookupString(267878);
         this.textValue81 = LookupString(267930);
         this.textValue82 = LookupString(268022);
         this.textValue83 = LookupString(268114);
         this.textValue84 = LookupString(268166);
         this.textValue85 = LookupString(268218);
         this.textValue86 = LookupString(268270);
         this.textValue87 = LookupString(268322);
         this.textValue88 = LookupString(268374);
         this.textValue89 = LookupString(268426);
         // The three helpers are created before InitializeFormComponents and LoadFormSettings, so
         // both calls find these fields set. The static wrappers below take them as their first
         // argument.
         this.tableUtilities = new DataTableTools.TableUtilities();
         this.gridExporter = new GridExport.GridDataExporter();
         this.modelInspector = new SolidWorksFeatures.ModelInspector();
         // Control creation happens here, so every control field read by the handlers and by the
         // later steps is set from this call on.
         InitializeFormComponents(this);
         this.LoadFormSettings();
         // The image path is the executable folder joined directly to the looked-up string, with
         // no separator added. The initial image uses the same id as the first logo option in
         // LogoOption_CheckedChanged.
         SetPictureImageLocation(this.logoPictureBox, ConcatStrings(GetApplicationInstance(), LookupString(268494)));
         // Runs after LoadFormSettings, so on a base year below 2012 its forced radio choices
         // replace whatever the settings restored.
         this.ApplyVersionRestrictions();
      }

      /// <summary>
      /// Empty handler: events routed here are accepted and ignored.
      /// </summary>
      private void NoActionHandler(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// With BaseYear 2012 or later nothing changes. With 2011, for example, five option controls
      /// are disabled, the first logo radio and both legacy template radios are checked, and the
      /// legacy notice is made visible. Checking the fallback radios keeps a usable choice selected
      /// even after its alternatives are disabled.
      /// </summary>
      private void ApplyVersionRestrictions()
      {
         if (PptAuthorTools.PresentationAddin.BaseYear >= 2012)
         {
            return;
         }
         SetControlEnabled(this.logoOptionRadio3, false);
         SetControlEnabled(this.logoOptionRadio2, false);
         SetRadioChecked(this.logoOptionRadio1, true);
         SetControlEnabled(this.secondTemplateOption, false);
         SetRadioChecked(this.secondTemplateLegacyOption, true);
         SetControlEnabled(this.firstTemplateOption, false);
         SetRadioChecked(this.firstTemplateLegacyOption, true);
         SetControlEnabled(this.newVersionOptionControl, false);
         SetControlVisible(this.legacyNoticeControl, true);
      }

      /// <summary>
      /// Builds a new 21-element array on each call in a fixed order, starting with the two version
      /// radios and ending with control92. Callers that address entries by index depend on this
      /// order, so inserting a control shifts every later position.
      /// </summary>
      internal Control[] GetAllControls()
      {
         Control[] array = new Control[21];
         array[0] = (Control)this.versionRadioA;
         array[1] = (Control)this.versionRadioB;
         array[2] = (Control)this.control29;
         array[3] = (Control)this.control81;
         array[4] = (Control)this.control24;
         array[5] = (Control)this.primaryTextBox;
         array[6] = (Control)this.alternateTextBox;
         array[7] = (Control)this.lockCheckBox;
         array[8] = (Control)this.control08;
         array[9] = (Control)this.control10;
         array[10] = (Control)this.control03;
         array[11] = (Control)this.control06;
         array[12] = (Control)this.control12;
         array[13] = (Control)this.firstTemplateLegacyOption;
         array[14] = (Control)this.firstTemplateOption;
         array[15] = (Control)this.logoOptionRadio1;
         array[16] = (Control)this.logoOptionRadio2;
         array[17] = (Control)this.logoOptionRadio3;
         array[18] = (Control)this.secondTemplateLegacyOption;
         array[19] = (Control)this.secondTemplateOption;
         array[20] = (Control)this.control92;
         return array;
      }

      /// <summary>
      /// Returns the legacy option's caption when that radio is checked. In every other case it
      /// returns the newer option's caption, even if that radio is not checked either.
      /// </summary>
      private string GetFirstTemplateName()
      {
         if (IsRadioChecked(this.firstTemplateLegacyOption))
         {
            return (string)GetControlText(this.firstTemplateLegacyOption);
         }
         return (string)GetControlText(this.firstTemplateOption);
      }

      /// <summary>
      /// Same rule as GetFirstTemplateName for the second template pair: legacy text when the
      /// legacy radio is checked, otherwise the newer option's text.
      /// </summary>
      private string GetSecondTemplateName()
      {
         if (IsRadioChecked(this.secondTemplateLegacyOption))
         {
            return (string)GetControlText(this.secondTemplateLegacyOption);
         }
         return (string)GetControlText(this.secondTemplateOption);
      }

      /// <summary>
      /// Shared by both version radios. Each panel is enabled exactly when its own radio is
      /// checked, so with radio B checked panel B is on and panel A is off. If neither radio is
      /// checked, both panels end up disabled.
      /// </summary>
      private void VersionOption_CheckedChanged(object sender, EventArgs e)
      {
         SetControlEnabled(this.versionPanelB, IsRadioChecked(this.versionRadioB));
         SetControlEnabled(this.versionPanelA, IsRadioChecked(this.versionRadioA));
      }

      /// <summary>
      /// Loads the table only on first read and keeps it in dataTableCache for all later reads. The
      /// path is the executable folder joined to a looked-up file name. If LoadDataTable returns
      /// null, the cache stays null and the next read tries the load again.
      /// </summary>
      private DataTable dt0
      {
         get
         {
            if (this.dataTableCache == null)
            {
               string path = (string)ConcatStrings(GetApplicationInstance(), LookupString(268548));
               this.dataTableCache = LoadDataTable(path, false);
            }
            return (DataTable)this.dataTableCache;
         }
      }

      /// <summary>
      /// The two text boxes always get opposite read-only states. With the box checked, the primary
      /// box is read-only and the alternate one is editable; unchecked reverses this. After this
      /// handler runs, exactly one of the two accepts typing.
      /// </summary>
      private void LockCheckBox_CheckedChanged(object sender, EventArgs e)
      {
         SetTextBoxReadOnly(this.primaryTextBox, IsCheckBoxChecked(this.lockCheckBox));
         SetTextBoxReadOnly(this.alternateTextBox, !IsCheckBoxChecked(this.lockCheckBox));
      }

      private void SetFocusHandler(object sender, EventArgs e)
      {
         FocusControl(this.focusTargetControl);
      }

      /// <summary>
      /// Fires on every mouse move over the control it is attached to, so SpDir(false) runs many
      /// times per second while the pointer moves.
      /// </summary>
      private void Control_MouseMove(object sender, MouseEventArgs e)
      {
         this.SpDir(false);
      }

      /// <summary>
      /// Only the first checked logo radio in the order 1, 2, 3 sets the image. If none is checked,
      /// the picture keeps its current location. Option 1 uses the same path id as the constructor,
      /// so the startup image matches that choice.
      /// </summary>
      private void LogoOption_CheckedChanged(object sender, EventArgs e)
      {
         if (IsRadioChecked(this.logoOptionRadio1))
         {
            SetPictureImageLocation(this.logoPictureBox, ConcatStrings(GetApplicationInstance(), LookupString(268494)));
         }
         else if (IsRadioChecked(this.logoOptionRadio2))
         {
            SetPictureImageLocation(this.logoPictureBox, ConcatStrings(GetApplicationInstance(), LookupString(269010)));
         }
         else if (IsRadioChecked(this.logoOptionRadio3))
         {
            SetPictureImageLocation(this.logoPictureBox, ConcatStrings(GetApplicationInstance(), LookupString(269064)));
         }
      }

      /// <summary>
      /// The CLR runs this once, before the first instance is created or any static member is used,
      /// so InitializeStatics precedes the instance constructor and every wrapper call.
      /// </summary>
      static MainForm()
      {
         InitializeStatics();
      }

      /// <summary>
      /// Throws InvalidCastException if target does not implement IDisposable, and
      /// NullReferenceException if it is null.
      /// </summary>
      internal static void DisposeObject(object target)
      {
         ((IDisposable)target).Dispose();
      }

      internal static bool AlwaysTrue()
      {
         return true;
      }

      internal static bool AlwaysFalse()
      {
         return false;
      }

      /// <summary>
      /// Layout changes stay pending until ResumeControlLayout or ResumeControlLayoutB is called on
      /// the same control. The two suspend wrappers do the same thing.
      /// </summary>
      internal static void SuspendControlLayout(object control)
      {
         ((Control)control).SuspendLayout();
      }

      /// <summary>
      /// Must be paired with EndInitControl on the same object once its properties are set.
      /// </summary>
      internal static void BeginInitControl(object control)
      {
         ((ISupportInitialize)control).BeginInit();
      }

      internal static void SuspendControlLayoutB(object control)
      {
         ((Control)control).SuspendLayout();
      }

      internal static void SetControlAutoSize(object control, bool value)
      {
         ((Control)control).AutoSize = value;
      }

      internal static void SetControlLocation(object control, Point location)
      {
         ((Control)control).Location = location;
      }

      /// <summary>
      /// Forwards the integer id to StringResources.StringTable.GetString and returns the result as
      /// an object. Callers cast it to string where needed.
      /// </summary>
      internal static object LookupString(int id)
      {
         return StringResources.StringTable.GetString(id);
      }

      internal static void SetControlName(object control, object name)
      {
         ((Control)control).Name = (string)name;
      }

      internal static void SetControlSize(object control, Size size)
      {
         ((Control)control).Size = size;
      }

      internal static void SetControlTabIndex(object control, int index)
      {
         ((Control)control).TabIndex = index;
      }

      internal static void SetControlText(object control, object text)
      {
         ((Control)control).Text = (string)text;
      }

      /// <summary>
      /// Returns the live child collection, not a copy, so adding to it through
      /// AddControlToCollection changes the control itself.
      /// </summary>
      internal static object GetControlChildren(object control)
      {
         return ((Control)control).Controls;
      }

      internal static void AddControlToCollection(object collection, object control)
      {
         ((Control.ControlCollection)collection).Add((Control)control);
      }

      internal static void SetBackgroundImageLayout(object control, ImageLayout layout)
      {
         ((Control)control).BackgroundImageLayout = layout;
      }

      internal static void SetUseVisualStyleBackColor(object button, bool value)
      {
         ((ButtonBase)button).UseVisualStyleBackColor = value;
      }

      /// <summary>
      /// Setting Checked to true on a radio unchecks the other radios in the same container and
      /// raises CheckedChanged for each radio whose state changes, so the handlers above can run
      /// from this call.
      /// </summary>
      internal static void SetRadioChecked(object radio, bool value)
      {
         ((RadioButton)radio).Checked = value;
      }

      internal static void SetRadioTabStop(object radio, bool value)
      {
         ((RadioButton)radio).TabStop = value;
      }

      internal static void AddRadioCheckedChanged(object radio, object handler)
      {
         ((RadioButton)radio).CheckedChanged += (EventHandler)handler;
      }

      internal static void SetControlBackColor(object control, Color color)
      {
         ((Control)control).BackColor = color;
      }

      internal static void SetButtonFlatStyle(object button, FlatStyle style)
      {
         ((ButtonBase)button).FlatStyle = style;
      }

      internal static void AddControlClick(object control, object handler)
      {
         ((Control)control).Click += (EventHandler)handler;
      }

      internal static void AddCheckBoxCheckedChanged(object checkBox, object handler)
      {
         ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
      }

      internal static void SetListFormattingEnabled(object list, bool value)
      {
         ((ListControl)list).FormattingEnabled = value;
      }

      internal static object GetComboItems(object comboBox)
      {
         return ((ComboBox)comboBox).Items;
      }

      /// <summary>
      /// The values argument must be an object array. Its items are appended after any existing
      /// entries, not in place of them.
      /// </summary>
      internal static void AddComboItems(object items, object values)
      {
         ((ComboBox.ObjectCollection)items).AddRange((object[])values);
      }

      internal static void SetTextBoxReadOnly(object textBox, bool value)
      {
         ((TextBoxBase)textBox).ReadOnly = value;
      }

      internal static void SetPictureSizeMode(object picture, PictureBoxSizeMode mode)
      {
         ((PictureBox)picture).SizeMode = mode;
      }

      internal static void SetPictureTabIndex(object picture, int index)
      {
         ((PictureBox)picture).TabIndex = index;
      }

      internal static void SetPictureTabStop(object picture, bool value)
      {
         ((PictureBox)picture).TabStop = value;
      }

      internal static void SetScrollAutoScroll(object control, bool value)
      {
         ((ScrollableControl)control).AutoScroll = value;
      }

      internal static void SetControlDock(object control, DockStyle dock)
      {
         ((Control)control).Dock = dock;
      }

      internal static void AddControlMouseMove(object control, object handler)
      {
         ((Control)control).MouseMove += (MouseEventHandler)handler;
      }

      /// <summary>
      /// Returns one fixed colour; GetBlueColor, GetAliceBlueColor and the SystemColors getters
      /// below do the same for their own colours.
      /// </summary>
      internal static Color GetRedColor()
      {
         return Color.Red;
      }

      internal static void SetControlForeColor(object control, Color color)
      {
         ((Control)control).ForeColor = color;
      }

      internal static void SetControlVisible(object control, bool value)
      {
         ((Control)control).Visible = value;
      }

      internal static void SetControlEnabled(object control, bool value)
      {
         ((Control)control).Enabled = value;
      }

      internal static Color GetBlueColor()
      {
         return Color.Blue;
      }

      internal static void SetGridAllowAddRows(object grid, bool value)
      {
         ((DataGridView)grid).AllowUserToAddRows = value;
      }

      internal static void SetGridAllowDeleteRows(object grid, bool value)
      {
         ((DataGridView)grid).AllowUserToDeleteRows = value;
      }

      internal static void SetGridAllowResizeRows(object grid, bool value)
      {
         ((DataGridView)grid).AllowUserToResizeRows = value;
      }

      /// <summary>
      /// Builds an opaque colour with alpha fixed at 255. Each channel must be between 0 and 255,
      /// or Color.FromArgb throws ArgumentException; for example (240, 240, 240) is a light grey.
      /// </summary>
      internal static Color MakeColorFromArgb(int red, int green, int blue)
      {
         return Color.FromArgb(red, green, blue);
      }

      internal static void SetGridBackgroundColor(object grid, Color color)
      {
         ((DataGridView)grid).BackgroundColor = color;
      }

      internal static void SetGridBorderStyle(object grid, BorderStyle style)
      {
         ((DataGridView)grid).BorderStyle = style;
      }

      internal static void SetGridColumnHeadersBorderStyle(object grid, DataGridViewHeaderBorderStyle style)
      {
         ((DataGridView)grid).ColumnHeadersBorderStyle = style;
      }

      internal static void SetCellStyleAlignment(object style, DataGridViewContentAlignment alignment)
      {
         ((DataGridViewCellStyle)style).Alignment = alignment;
      }

      internal static Color GetControlColor()
      {
         return SystemColors.Control;
      }

      internal static void SetCellStyleBackColor(object style, Color color)
      {
         ((DataGridViewCellStyle)style).BackColor = color;
      }

      internal static void SetCellStyleFont(object style, object font)
      {
         ((DataGridViewCellStyle)style).Font = (Font)font;
      }

      internal static Color GetWindowTextColor()
      {
         return SystemColors.WindowText;
      }

      internal static void SetCellStyleForeColor(object style, Color color)
      {
         ((DataGridViewCellStyle)style).ForeColor = color;
      }

      internal static void SetCellStylePadding(object style, Padding padding)
      {
         ((DataGridViewCellStyle)style).Padding = padding;
      }

      internal static Color GetHighlightColor()
      {
         return SystemColors.Highlight;
      }

      internal static void SetCellStyleSelectionBackColor(object style, Color color)
      {
         ((DataGridViewCellStyle)style).SelectionBackColor = color;
      }

      internal static Color GetHighlightTextColor()
      {
         return SystemColors.HighlightText;
      }

      internal static void SetCellStyleSelectionForeColor(object style, Color color)
      {
         ((DataGridViewCellStyle)style).SelectionForeColor = color;
      }

      internal static void SetCellStyleWrapMode(object style, DataGridViewTriState mode)
      {
         ((DataGridViewCellStyle)style).WrapMode = mode;
      }

      internal static void SetGridColumnHeadersDefaultStyle(object grid, object style)
      {
         ((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)style;
      }

      internal static void SetGridColumnHeadersHeight(object grid, int height)
      {
         ((DataGridView)grid).ColumnHeadersHeight = height;
      }

      internal static void SetGridColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode)
      {
         ((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
      }

      internal static object GetGridColumns(object grid)
      {
         return ((DataGridView)grid).Columns;
      }

      /// <summary>
      /// newColumns must be a DataGridViewColumn array. The columns are appended in array order
      /// after any columns already present.
      /// </summary>
      internal static void AddGridColumns(object columns, object newColumns)
      {
         ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])newColumns);
      }

      internal static object GetDefaultCursor()
      {
         return Cursors.Default;
      }

      internal static void SetControlCursor(object control, object cursor)
      {
         ((Control)control).Cursor = (Cursor)cursor;
      }

      internal static Color GetWindowColor()
      {
         return SystemColors.Window;
      }

      internal static Color GetControlTextColor()
      {
         return SystemColors.ControlText;
      }

      internal static void SetGridDefaultCellStyle(object grid, object style)
      {
         ((DataGridView)grid).DefaultCellStyle = (DataGridViewCellStyle)style;
      }

      internal static void SetGridColor(object grid, Color color)
      {
         ((DataGridView)grid).GridColor = color;
      }

      internal static void SetControlMargin(object control, Padding margin)
      {
         ((Control)control).Margin = margin;
      }

      internal static void SetGridMultiSelect(object grid, bool value)
      {
         ((DataGridView)grid).MultiSelect = value;
      }

      internal static void SetGridRowHeadersBorderStyle(object grid, DataGridViewHeaderBorderStyle style)
      {
         ((DataGridView)grid).RowHeadersBorderStyle = style;
      }

      internal static void SetGridRowHeadersVisible(object grid, bool value)
      {
         ((DataGridView)grid).RowHeadersVisible = value;
      }

      internal static void SetGridRowHeadersWidth(object grid, int width)
      {
         ((DataGridView)grid).RowHeadersWidth = width;
      }

      internal static Color GetAliceBlueColor()
      {
         return Color.AliceBlue;
      }

      internal static void SetGridRowsDefaultStyle(object grid, object style)
      {
         ((DataGridView)grid).RowsDefaultCellStyle = (DataGridViewCellStyle)style;
      }

      /// <summary>
      /// Returns the grid's row template, so a height set on it through SetRowHeight applies to
      /// rows created afterwards.
      /// </summary>
      internal static object GetGridRowTemplate(object grid)
      {
         return ((DataGridView)grid).RowTemplate;
      }

      internal static void SetRowHeight(object row, int height)
      {
         ((DataGridViewRow)row).Height = height;
      }

      internal static void SetGridScrollBars(object grid, ScrollBars scrollBars)
      {
         ((DataGridView)grid).ScrollBars = scrollBars;
      }

      internal static void SetColumnAutoSizeMode(object column, DataGridViewAutoSizeColumnMode mode)
      {
         ((DataGridViewColumn)column).AutoSizeMode = mode;
      }

      internal static void SetColumnFillWeight(object column, float weight)
      {
         ((DataGridViewColumn)column).FillWeight = weight;
      }

      internal static void SetColumnHeaderText(object column, object text)
      {
         ((DataGridViewColumn)column).HeaderText = (string)text;
      }

      internal static void SetColumnName2(object column, object name)
      {
         ((DataGridViewColumn)column).Name = (string)name;
      }

      internal static void SetTextColumnSortMode(object column, DataGridViewColumnSortMode mode)
      {
         ((DataGridViewTextBoxColumn)column).SortMode = mode;
      }

      internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
      {
         ((ContainerControl)container).AutoScaleDimensions = dimensions;
      }

      internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
      {
         ((ContainerControl)container).AutoScaleMode = mode;
      }

      internal static void SetFormClientSize(object form, Size size)
      {
         ((Form)form).ClientSize = size;
      }

      /// <summary>
      /// Returns the same live collection as GetControlChildren; SetControlNameB likewise repeats
      /// SetControlName.
      /// </summary>
      internal static object GetFormControls(object control)
      {
         return ((Control)control).Controls;
      }

      internal static void SetControlNameB(object control, object name)
      {
         ((Control)control).Name = (string)name;
      }

      internal static void AddFormLoad(object form, object handler)
      {
         ((Form)form).Load += (EventHandler)handler;
      }

      /// <summary>
      /// The flag decides whether pending layout runs now (true) or waits for the next layout pass
      /// (false).
      /// </summary>
      internal static void ResumeControlLayout(object control, bool performLayout)
      {
         ((Control)control).ResumeLayout(performLayout);
      }

      internal static void PerformControlLayout(object control)
      {
         ((Control)control).PerformLayout();
      }

      internal static void EndInitControl(object control)
      {
         ((ISupportInitialize)control).EndInit();
      }

      internal static void ResumeControlLayoutB(object control, bool performLayout)
      {
         ((Control)control).ResumeLayout(performLayout);
      }

      /// <summary>
      /// Calls Bootstrap2.Loader2.DoNothing and returns; it is the first step of the instance
      /// constructor.
      /// </summary>
      internal static void InitializeDataSource()
      {
         Bootstrap2.Loader2.DoNothing();
      }

      /// <summary>
      /// The returned folder is used as a prefix in plain concatenations, so the strings appended
      /// to it must carry any path separator the folder lacks.
      /// </summary>
      internal static object GetApplicationInstance()
      {
         return AppStorage.UserDataStore.GetExecutableFolder();
      }

      /// <summary>
      /// string.Concat treats a null part as empty, so a null first argument yields just the second
      /// string. A non-string argument throws InvalidCastException at the cast.
      /// </summary>
      internal static object ConcatStrings(object first, object second)
      {
         return string.Concat((string)first, (string)second);
      }

      internal static void SetPictureImageLocation(object picture, object location)
      {
         ((PictureBox)picture).ImageLocation = (string)location;
      }

      internal static bool IsRadioChecked(object radio)
      {
         return ((RadioButton)radio).Checked;
      }

      internal static object GetControlText(object control)
      {
         return ((Control)control).Text;
      }

      /// <summary>
      /// Passes the path and flag to TreeXmlExport.TreeExportHelper.LoadTable; dt0 calls it with
      /// false and casts the result to DataTable.
      /// </summary>
      internal static object LoadDataTable(object path, bool flag)
      {
         return TreeXmlExport.TreeExportHelper.LoadTable(path, flag);
      }


      internal static object GetControlTag(object control)
      {
         return ((Control)control).Tag;
      }

      /// <summary>
      /// Uses string equality, which is ordinal and case-sensitive: "A" and "a" differ, and two
      /// nulls compare equal.
      /// </summary>
      internal static bool AreStringsEqual(object first, object second)
      {
         return (string)first == (string)second;
      }

      internal static object GetGridRows(object grid)
      {
         return ((DataGridView)grid).Rows;
      }

      /// <summary>
      /// Removes every row. DataGridViewRowCollection.Clear throws InvalidOperationException when
      /// the grid is bound to a data source.
      /// </summary>
      internal static void ClearGridRows(object rows)
      {
         ((DataGridViewRowCollection)rows).Clear();
      }

      internal static void SetControlTag(object control, object tag)
      {
         ((Control)control).Tag = tag;
      }

      /// <summary>
      /// Parses with the current culture, so "1,5" reads as 1.5 only where the comma is the decimal
      /// separator. A null string gives 0, while an empty or non-numeric string throws
      /// FormatException.
      /// </summary>
      internal static double ParseDouble(object text)
      {
         return Convert.ToDouble((string)text);
      }

      internal static bool GetTextBoxReadOnly(object textBox)
      {
         return ((TextBoxBase)textBox).ReadOnly;
      }

      /// <summary>
      /// Delegates to TableUtilities.FindClosestRow with the table, the column name and the target
      /// value; the result is returned as an object, typically a DataRow read through GetRowValue.
      /// </summary>
      internal static object FindClosestRow(object utilities, object table, object columnName, double value)
      {
         return ((DataTableTools.TableUtilities)utilities).FindClosestRow((DataTable)table, (string)columnName, value);
      }

      /// <summary>
      /// Reads the named column from the row. An unknown column name throws ArgumentException, and
      /// an empty cell comes back as DBNull.Value.
      /// </summary>
      internal static object GetRowValue(object row, object columnName)
      {
         return ((DataRow)row)[(string)columnName];
      }

      /// <summary>
      /// A DBNull.Value argument throws InvalidCastException, so cells read through GetRowValue
      /// must be non-empty before they reach this conversion. A null argument gives 0.
      /// </summary>
      internal static double ToDouble(object value)
      {
         return Convert.ToDouble(value);
      }

      /// <summary>
      /// Rounds up toward positive infinity: 2.1 gives 3 and -2.1 gives -2.
      /// </summary>
      internal static double CeilingValue(double value)
      {
         return Math.Ceiling(value);
      }

      /// <summary>
      /// Works in radians and returns a value between -π/2 and π/2; for example 1 gives about
      /// 0.785.
      /// </summary>
      internal static double ArcTangent(double value)
      {
         return Math.Atan(value);
      }

      /// <summary>
      /// Forwards the object array and grid to GridDataExporter.JoinCellValues; JoinCellValuesAt
      /// below passes an extra index as well.
      /// </summary>
      internal static object JoinCellValues(object exporter, object values, object grid)
      {
         return ((GridExport.GridDataExporter)exporter).JoinCellValues((object[])values, (DataGridView)grid);
      }

      internal static object JoinCellValuesAt(object exporter, object values, object grid, int index)
      {
         return ((GridExport.GridDataExporter)exporter).JoinCellValuesAt((object[])values, (DataGridView)grid, index);
      }

      /// <summary>
      /// Forwards to GridDataExporter.MeasureRowsHeight with the first and last row indexes; the
      /// integer result can be applied with SetControlHeight.
      /// </summary>
      internal static int MeasureRowsHeight(object exporter, object grid, int first, int last)
      {
         return ((GridExport.GridDataExporter)exporter).MeasureRowsHeight((DataGridView)grid, first, last);
      }

      internal static void SetControlHeight(object control, int height)
      {
         ((Control)control).Height = height;
      }

      /// <summary>
      /// Follows the IEnumerator protocol: MoveToNextItem must be called and return true before
      /// GetCurrentItem gives a valid item.
      /// </summary>
      internal static object GetItemEnumerator(object items)
      {
         return ((IEnumerable)items).GetEnumerator();
      }

      internal static object GetCurrentItem(object enumerator)
      {
         return ((IEnumerator)enumerator).Current;
      }

      internal static object GetRowCells(object row)
      {
         return ((DataGridViewRow)row).Cells;
      }

      /// <summary>
      /// An index outside the row's cell range throws ArgumentOutOfRangeException.
      /// </summary>
      internal static object GetCellAt(object cells, int index)
      {
         return ((DataGridViewCellCollection)cells)[index];
      }

      /// <summary>
      /// Passes the cell and the digit count to GridDataExporter.RoundCellValue, which changes the
      /// cell in place.
      /// </summary>
      internal static void RoundCellValue(object exporter, object cell, int digits)
      {
         ((GridExport.GridDataExporter)exporter).RoundCellValue((DataGridViewCell)cell, digits);
      }

      internal static bool MoveToNextItem(object enumerator)
      {
         return ((IEnumerator)enumerator).MoveNext();
      }

      /// <summary>
      /// A null string throws NullReferenceException instead of returning 0.
      /// </summary>
      internal static int GetStringLength(object text)
      {
         return ((string)text).Length;
      }

      /// <summary>
      /// Forwards the argument to StartupDialogs.DialogHelper.ShowMessage and returns nothing.
      /// </summary>
      internal static void ReleaseComObject(object target)
      {
         StartupDialogs.DialogHelper.ShowMessage(target);
      }

      /// <summary>
      /// Returns whatever SolidWorksLauncher.GetApplication gives; pass that object to
      /// GetActiveModel to reach the active document.
      /// </summary>
      internal static object GetActiveDocument()
      {
         return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
      }

      internal static object GetActiveModel(object application)
      {
         return SolidWorksAutomation2.SolidWorksLauncher.GetActiveDocumentOf(application);
      }

      /// <summary>
      /// Only valid for an object implementing IModelDoc2; it zooms the model view to fit the whole
      /// model.
      /// </summary>
      internal static void ZoomToFitModel(object model)
      {
         ((IModelDoc2)model).ViewZoomtofit2();
      }

      /// <summary>
      /// Hands the model, a name, a flag and a mode number to ModelInspector.ApplyCommand and
      /// returns its success result.
      /// </summary>
      internal static bool InspectModel(object inspector, object model, object name, bool flag, int mode)
      {
         return ((SolidWorksFeatures.ModelInspector)inspector).ApplyCommand((IModelDoc2)model, (string)name, flag, mode);
      }


      internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
      {
         return Type.GetTypeFromHandle(handle);
      }

      /// <summary>
      /// Creates a C# runtime binder that converts a dynamic value to the given type, with context
      /// as the type whose accessibility the conversion uses.
      /// </summary>
      internal static object CreateConvertBinder(CSharpBinderFlags flags, Type type, Type context)
      {
         return Binder.Convert(flags, type, context);
      }

      /// <summary>
      /// Calls the model's InsertCompositeCurve and returns its boolean result.
      /// </summary>
      internal static bool InsertCompositeCurve2(object model)
      {
         return ((IModelDoc2)model).InsertCompositeCurve();
      }

      internal static void BlankSketch2(object model)
      {
         ((IModelDoc2)model).BlankSketch();
      }


      /// <summary>
      /// BlankSketch2 and this wrapper call the model's hide methods for sketches and reference
      /// geometry; both return no status.
      /// </summary>
      internal static void BlankRefGeometry(object model)
      {
         ((IModelDoc2)model).BlankRefGeom();
      }

      /// <summary>
      /// A negative input returns NaN instead of throwing.
      /// </summary>
      internal static double SquareRoot(double value)
      {
         return Math.Sqrt(value);
      }

      /// <summary>
      /// Rounds to the nearest integer with ties going to the even value: 2.5 gives 2 and 3.5 gives
      /// 4. Values outside -32768 to 32767 throw OverflowException.
      /// </summary>
      internal static short ToInt16(double value)
      {
         return Convert.ToInt16(value);
      }

      /// <summary>
      /// Takes radians; values near π/2 produce very large results.
      /// </summary>
      internal static double Tangent(double value)
      {
         return Math.Tan(value);
      }

      /// <summary>
      /// Returns UpdateScheduler.ShouldContinuePolling directly.
      /// </summary>
      internal static bool IsSessionReady()
      {
         return Automation.UpdateScheduler.ShouldContinuePolling();
      }


      /// <summary>
      /// Calls EditRebuild3 and returns its boolean result from the model.
      /// </summary>
      internal static bool RebuildModel(object model)
      {
         return ((IModelDoc2)model).EditRebuild3();
      }

      /// <summary>
      /// Forwards to GridDataExporter.ConvertGridToTable; its columns can then be renamed through
      /// GetTableColumns, GetColumnAt and SetColumnName.
      /// </summary>
      internal static object ConvertGridToTable(object exporter, object grid)
      {
         return ((GridExport.GridDataExporter)exporter).ConvertGridToTable((DataGridView)grid);
      }

      internal static object GetTableColumns(object table)
      {
         return ((DataTable)table).Columns;
      }

      internal static object GetColumnAt(object columns, int index)
      {
         return ((DataColumnCollection)columns)[index];
      }

      /// <summary>
      /// Giving a column the name of another column already in the same table throws
      /// DuplicateNameException.
      /// </summary>
      internal static void SetColumnName(object column, object name)
      {
         ((DataColumn)column).ColumnName = (string)name;
      }

      internal static object BuildCsvText(object exporter, object grid)
      {
         return ((GridExport.GridDataExporter)exporter).BuildCsvText((DataGridView)grid);
      }

      /// <summary>
      /// Returns the shared UTF-8 encoding, whose preamble is a byte order mark, so writers that
      /// emit the preamble start the file with it.
      /// </summary>
      internal static object GetUtf8Encoding()
      {
         return Encoding.UTF8;
      }

      /// <summary>
      /// Returns the bool result of TextFileTools.TextHelpers2.WriteTextWithEncoding called with
      /// the three arguments in the same order.
      /// </summary>
      internal static bool IsFeatureMatch(object first, object second, object third)
      {
         return TextFileTools.TextHelpers2.WriteTextWithEncoding(first, second, third);
      }

      internal static void ShowControl(object control)
      {
         ((Control)control).Show();
      }

      internal static bool IsCheckBoxChecked(object checkBox)
      {
         return ((CheckBox)checkBox).Checked;
      }

      /// <summary>
      /// Returns false when the control cannot take focus, for example while it is hidden or
      /// disabled.
      /// </summary>
      internal static bool FocusControl(object control)
      {
         return ((Control)control).Focus();
      }

      /// <summary>
      /// Runs EmbeddedResourceLoader.EnsureInitialized once through the static constructor.
      /// </summary>
      internal static void InitializeStatics()
      {
         EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
      }

      /// <summary>
      /// Each textValue field holds one looked-up string, typed as object, and is set once in the
      /// constructor.
      /// </summary>
      private object textValue01;

      private object textValue02;

      private object textValue03;

      private object textValue04;

      private object textValue05;

      private object textValue06;

      private object textValue07;

      private object textValue08;

      private object textValue09;

      private object textValue10;

      private object textValue11;

      private object textValue12;

      private object textValue13;

      private object textValue14;

      private object textValue15;

      private object textValue16;

      private object textValue17;

      private object textValue18;

      private object textValue19;

      private object textValue20;

      private object textValue21;

      private object textValue22;

      private object textValue23;

      private object textValue24;

      private object textValue25;

      private object textValue26;

      private object textValue27;

      private object textValue28;

      private object textValue29;

      private object textValue30;

      private object textValue31;

      private object textValue32;

      private object textValue33;

      /// <summary>
      /// Container that Dispose releases when it is non-null.
      /// </summary>
      private object components;

      private object control01;

      private object control02;

      private object control03;

      private object control04;

      private object newVersionOptionControl;

      private object logoPictureBox;

      private object control05;

      private object control06;

      private object control07;

      private object control08;

      private object control09;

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

      /// <summary>
      /// The only field here declared internal, so other classes in the same assembly can read and
      /// replace it.
      /// </summary>
      internal object control20;

      private object control21;

      private object control22;

      private object control23;

      private object alternateTextBox;

      private object control24;

      private object control25;

      private object control26;

      private object control27;

      private object primaryTextBox;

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

      private object control41;

      private object control42;

      private object control43;

      private object control44;

      private object control45;

      private object control46;

      private object control47;

      private object control48;

      private object control49;

      private object control50;

      private object control51;

      private object control52;

      private object control53;

      private object control54;

      private object control55;

      private object control56;

      private object control57;

      private object control58;

      private object control59;

      private object control60;

      private object control61;

      private object control62;

      private object control63;

      private object control64;

      private object control65;

      private object control66;

      private object control67;

      private object control68;

      private object control69;

      private object control70;

      private object control71;

      private object control72;

      private object control73;

      private object control74;

      private object control75;

      private object control76;

      private object control77;

      private object control78;

      private object control79;

      private object control80;

      private object control81;

      private object lockCheckBox;

      private object firstTemplateOption;

      private object firstTemplateLegacyOption;

      private object secondTemplateOption;

      private object secondTemplateLegacyOption;

      private object logoOptionRadio3;

      private object logoOptionRadio2;

      private object logoOptionRadio1;

      private object control82;

      private object control83;

      private object control84;

      private object control85;

      private object control86;

      private object control87;

      private object control88;

      private object control89;

      private object control90;

      private object control91;

      private object versionRadioA;

      private object versionRadioB;

      private object versionPanelB;

      private object versionPanelA;

      private object focusTargetControl;

      private object control92;

      private object legacyNoticeControl;

      private object control93;

      private object textValue34;

      private object textValue35;

      private object textValue36;

      private object textValue37;

      private object textValue38;

      private object textValue39;

      private object textValue40;

      private object textValue41;

      private object textValue42;

      private object textValue43;

      private object textValue44;

      private object textValue45;

      private object textValue46;

      private object textValue47;

      private object textValue48;

      private object textValue49;

      private object textValue50;

      private object textValue51;

      private object textValue52;

      private object textValue53;

      private object textValue54;

      private object textValue55;

      private object textValue56;

      private object textValue57;

      private object textValue58;

      private object textValue59;

      private object textValue60;

      private object textValue61;

      private object textValue62;

      private object textValue63;

      private object textValue64;

      private object textValue65;

      private object textValue66;

      private object textValue67;

      private object textValue68;

      private object textValue69;

      private object textValue70;

      private object textValue71;

      private object textValue72;

      private object textValue73;

      private object textValue74;

      private object textValue75;

      private object textValue76;

      private object textValue77;

      private object textValue78;

      private object textValue79;

      private object textValue80;

      private object textValue81;

      private object textValue82;

      private object textValue83;

      private object textValue84;

      private object textValue85;

      private object textValue86;

      private object textValue87;

      private object textValue88;

      private object textValue89;

      /// <summary>
      /// tableUtilities, gridExporter and modelInspector are created in the constructor and passed
      /// as the first argument to the static wrappers for their types.
      /// </summary>
      private object tableUtilities;

      private object gridExporter;

      private object modelInspector;

      /// <summary>
      /// Stays null until dt0 is first read, and again if a load returns null.
      /// </summary>
      private object dataTableCache;

      private double value01;

      private double value02;

      private double value03;

      private double value04;

      private double value05;

      private double value06;

      private double value07;

      private double value08;

      private double value09;

      private double value10;

      private double value11;
   }
}
