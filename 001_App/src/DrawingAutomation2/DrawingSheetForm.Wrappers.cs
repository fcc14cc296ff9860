/*
 * Static pass-through helpers for DrawingSheetForm, holding no state. Each one takes its
 * arguments, mostly typed as object, casts them to a concrete Windows Forms, SolidWorks interop,
 * string or collection type, and does a single thing: a property read or write, a method call or
 * an event subscription. The form's field initialisers and its export handler read settings, walk
 * the grid and drive the exporter through these helpers, so control passes form → helper →
 * underlying API and straight back. Every helper is marked NoInlining, so each stays a separate
 * call frame. A wrong runtime type fails at the cast with InvalidCastException, and a null target
 * fails at the member access with NullReferenceException.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace DrawingAutomation2
{
    internal partial class DrawingSheetForm : Form
    {
        /// <summary>
        /// Fetches an untyped object by integer id through Resources.ResourceLookup.GetObject. The
        /// form's caption, key and message fields call this from their initialisers, so each lookup
        /// runs once per form instance, before the constructor body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(int id) { return Resources.ResourceLookup.GetObject(id); }
        /// <summary>
        /// Forwards to Factories.SettingsStore2. The form calls this and most of the following
        /// settings getters twice while it is constructed, once for a bool field and once for a
        /// text field, so the two fields come from separate reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPrintingEnabled() { return Factories.SettingsStore2.IsPrintingEnabled(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsExportEnabled() { return Factories.SettingsStore2.IsExportEnabled(); }
        /// <summary>
        /// Reads the bAfterUpdate member of Factories.SettingsStore2 directly instead of calling a
        /// getter, and returns it as bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAfterUpdate() { return Factories.SettingsStore2.bAfterUpdate; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveUser() { return Factories.SettingsStore2.GetActiveUser(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDraftMode() { return Factories.SettingsStore2.IsDraftMode(); }
        /// <summary>
        /// Returns the bAutoAddAuthorPPTName member boxed as object. The form stores the result as
        /// it is, without the ToString that it applies to the bool settings. The next helper does
        /// the same with bAutoAddAuthorPPTValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorName() { return Factories.SettingsStore2.bAutoAddAuthorPPTName; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorValue() { return Factories.SettingsStore2.bAutoAddAuthorPPTValue; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasRevision() { return Factories.SettingsStore2.HasRevision(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasTitleBlock() { return Factories.SettingsStore2.HasTitleBlock(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSheetLocked() { return Factories.SettingsStore2.IsSheetLocked(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBorderVisible() { return Factories.SettingsStore2.IsBorderVisible(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNoteEnabled() { return Factories.SettingsStore2.IsNoteEnabled(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSaveRequired() { return Factories.SettingsStore2.IsSaveRequired(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTemplateReady() { return Factories.SettingsStore2.IsTemplateReady(); }
        /// <summary>
        /// Reads the count from AppContextLib.AppContext. The form keeps only its string form in
        /// sheetCountText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSheetCount() { return AppContextLib.AppContext.GetSheetCount(); }
        /// <summary>
        /// File.Exists returns false rather than throwing for a null, empty or malformed path, or
        /// one the caller may not read. Only an argument that is not a string throws, at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path) { return File.Exists((string)path); }
        /// <summary>
        /// Returns the grid's own row collection, not a copy, so changes made to the grid while the
        /// collection is enumerated affect that enumeration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRows(object grid) { return ((DataGridView)grid).Rows; }
        /// <summary>
        /// Appends one row built from the grid's RowTemplate and returns the new row's index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddRow(object rows) { return ((DataGridViewRowCollection)rows).Add(); }
        /// <summary>
        /// The indexer throws ArgumentOutOfRangeException for an index outside 0 to Count-1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index) { return ((DataGridViewRowCollection)rows)[index]; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCells(object row) { return ((DataGridViewRow)row).Cells; }
        /// <summary>
        /// The index is a column position. The export handler reads cell 0 as the key and cell 1 as
        /// the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object cells, int index) { return ((DataGridViewCellCollection)cells)[index]; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value) { ((DataGridViewCell)cell).Value = value; }
        /// <summary>
        /// Returns the int from SettingsStore.SettingsManager.CountMatchingItems unchanged.
        /// AreEqual below forwards in the same way to MatchesControlValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareValues(object first, object second) { return SettingsStore.SettingsManager.CountMatchingItems(first, second); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object control) { return ((Control)control).FindForm(); }
        /// <summary>
        /// Assigning Parent takes the control out of its previous parent's Controls and adds it to
        /// the new parent's Controls. A null parent detaches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParentControl(object control, object parent) { ((Control)control).Parent = (Control)parent; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenu(object control, object menu) { ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object first, object second) { return SettingsStore.SettingsManager.MatchesControlValue(first, second); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveDocument() { return Factories.SettingsStore2.GetActiveDocument(); }
        /// <summary>
        /// string.Concat treats a null argument as empty, so (null, "x") yields "x". Only a
        /// non-string argument fails, at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second) { return string.Concat((string)first, (string)second); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object checkBox) { return ((CheckBox)checkBox).Checked; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object radioButton) { return ((RadioButton)radioButton).Checked; }
        /// <summary>
        /// GetEnumerator2, MoveNextItem, GetCurrentItem and DisposeItem work as a set. Get the
        /// enumerator, call MoveNextItem and read GetCurrentItem only after it returned true, then
        /// dispose in a finally block, as ExportButton_Click does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumerator2(object items) { return ((IEnumerable)items).GetEnumerator(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object enumerator) { return ((IEnumerator)enumerator).Current; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell) { return ((DataGridViewCell)cell).Value; }
        /// <summary>
        /// A null text throws NullReferenceException. The export handler always passes the result
        /// of ToString on a value it has already checked for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text) { return ((string)text).Length; }
        /// <summary>
        /// The string != operator compares by value, ordinal and case-sensitive: "Rev" against
        /// "rev" gives true, and two nulls give false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNotEqual(object first, object second) { return (string)first != (string)second; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator) { return ((IEnumerator)enumerator).MoveNext(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeItem(object item) { ((IDisposable)item).Dispose(); }
        /// <summary>
        /// Casts all five arguments before calling RunAction. A null callback passes the delegate
        /// cast, which is how the export handler calls it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunReportDialog(object dialog, object exporter, object button, object action, object callback) { ((AuthorPanelTools.ProgressDialog)dialog).RunAction((PptExport.SlideExporter)exporter, (Button)button, (AuthorPanelTools.ProgressDialog.ActionKind)action, (AuthorPanelTools.ProgressDialog.ActionCallback)callback); }
        /// <summary>
        /// Passes the text to the exporter's AppendNewRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSheetName(object exporter, object text) { ((PptExport.SlideExporter)exporter).AppendNewRow((string)text); }
        /// <summary>
        /// Passes the text to the exporter's AppendToBody.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSheetFormat(object exporter, object text) { ((PptExport.SlideExporter)exporter).AppendToBody((string)text); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle) { return Type.GetTypeFromHandle(handle); }
        /// <summary>
        /// Binder.Convert only creates a runtime binder for a dynamic conversion to type within
        /// context. It converts no value itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertValue(CSharpBinderFlags flags, Type type, Type context) { return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context); }
        /// <summary>
        /// Passes the text to the exporter's AppendFifthColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSheetScale(object exporter, object text) { ((PptExport.SlideExporter)exporter).AppendFifthColumn((string)text); }
        /// <summary>
        /// EditTemplate switches the drawing into editing its sheet format. EditSheet2 below calls
        /// EditSheet to return to editing the sheet, so the two are used as a pair around template
        /// changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EditTemplate2(object drawing) { ((IDrawingDoc)drawing).EditTemplate(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetOwnerType(object annotation) { return ((IAnnotation)annotation).OwnerType; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsEqual(object first, object second) { return (string)first == (string)second; }
        /// <summary>
        /// string.IndexOf(string) is culture-sensitive. It returns -1 when not found and 0 for an
        /// empty value, and it throws ArgumentNullException for a null value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value) { return ((string)text).IndexOf((string)value); }
        /// <summary>
        /// Replaces every ordinal occurrence: ("A-B-C", "-", "/") gives "A/B/C". A null newValue
        /// removes the matches, while a null or empty oldValue throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue) { return ((string)text).Replace((string)oldValue, (string)newValue); }
        /// <summary>
        /// Forwards all three arguments unchanged to
        /// ValueComparison.TextFileHelper.FormatTextThree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object first, object second, object third) { return ValueComparison.TextFileHelper.FormatTextThree(first, second, third); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EditSheet2(object drawing) { ((IDrawingDoc)drawing).EditSheet(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveModel(object model) { ((IModelDoc2)model).Save(); }
        /// <summary>
        /// Asks BinderServices.SolidWorksSessionManager for the service object and returns it
        /// untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentService() { return BinderServices.SolidWorksSessionManager.GetDocumentService(); }
        /// <summary>
        /// Forwards to ErrorReporting.ErrorLogger.ReleaseComObject, which then decides how the item
        /// is released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object item) { ErrorReporting.ErrorLogger.ReleaseComObject(item); }
        /// <summary>
        /// Must be balanced by EndInitialize on the same object once its properties are set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object item) { ((ISupportInitialize)item).BeginInit(); }
        /// <summary>
        /// Pairs with ResumeControlLayout. Layout stays deferred until the resume, and with
        /// performLayout false it stays deferred until PerformControlLayout runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control) { ((Control)control).SuspendLayout(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles value) { ((Control)control).Anchor = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color value) { ((Control)control).BackColor = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundLayout(object control, ImageLayout value) { ((Control)control).BackgroundImageLayout = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, FlatStyle value) { ((ButtonBase)button).FlatStyle = value; }
        /// <summary>
        /// Calls the ExportIcon method of swtoolbar.Properties.Resources, so each call asks that
        /// method for the image again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceImage() { return swtoolbar.Properties.Resources.ExportIcon(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object button, object image) { ((ButtonBase)button).Image = (Image)image; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object button, ContentAlignment value) { ((ButtonBase)button).ImageAlign = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point value) { ((Control)control).Location = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name) { ((Control)control).Name = (string)name; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size value) { ((Control)control).Size = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value) { ((Control)control).TabIndex = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text) { ((Control)control).Text = (string)text; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyle(object button, bool value) { ((ButtonBase)button).UseVisualStyleBackColor = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler) { ((Control)control).Click += (EventHandler)handler; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value) { ((Control)control).AutoSize = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object font) { ((Control)control).Font = (Font)font; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowResizeRows(object grid, bool value) { ((DataGridView)grid).AllowUserToResizeRows = value; }
        /// <summary>
        /// Alpha is fixed at 255, so (240, 240, 240) is an opaque light grey. Any component outside
        /// 0 to 255 throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color MakeColor(int red, int green, int blue) { return Color.FromArgb(red, green, blue); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundColor(object grid, Color value) { ((DataGridView)grid).BackgroundColor = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode value) { ((DataGridView)grid).ColumnHeadersHeightSizeMode = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object grid) { return ((DataGridView)grid).Columns; }
        /// <summary>
        /// The range must be a DataGridViewColumn array. Columns are added in array order, and a
        /// column that already belongs to a grid throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumns(object columns, object range) { ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersVisible(object grid, bool value) { ((DataGridView)grid).RowHeadersVisible = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object grid) { return ((DataGridView)grid).RowTemplate; }
        /// <summary>
        /// Applied to the grid's RowTemplate, the height only affects rows created after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object row, int value) { ((DataGridViewRow)row).Height = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeMode(object column, DataGridViewAutoSizeColumnMode value) { ((DataGridViewColumn)column).AutoSizeMode = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object column, object text) { ((DataGridViewColumn)column).HeaderText = (string)text; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name) { ((DataGridViewColumn)column).Name = (string)name; }
        /// <summary>
        /// Setting Checked also moves CheckState between Checked and Unchecked. SetCheckState below
        /// can additionally set Indeterminate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object checkBox, bool value) { ((CheckBox)checkBox).Checked = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object checkBox, CheckState value) { ((CheckBox)checkBox).CheckState = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object radioButton, object handler) { ((RadioButton)radioButton).CheckedChanged += (EventHandler)handler; }
        /// <summary>
        /// With AutoCheck on, checking a radio button unchecks the other radio buttons in the same
        /// container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object radioButton, bool value) { ((RadioButton)radioButton).Checked = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object radioButton, bool value) { ((RadioButton)radioButton).TabStop = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object control, bool value) { ((Control)control).Visible = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(object control, bool value) { ((Control)control).AllowDrop = value; }
        /// <summary>
        /// AutoScaleDimensions only has an effect together with the AutoScaleMode set by the next
        /// helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF value) { ((ContainerControl)container).AutoScaleDimensions = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode value) { ((ContainerControl)container).AutoScaleMode = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size value) { ((Form)form).ClientSize = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control) { return ((Control)control).Controls; }
        /// <summary>
        /// Adding a control to a collection also makes that collection's owner the control's
        /// parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control) { ((Control.ControlCollection)controls).Add((Control)control); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeyPreview(object form, bool value) { ((Form)form).KeyPreview = value; }
        /// <summary>
        /// Has the same effect as SetControlName: both assign Control.Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlIdentifier(object control, object name) { ((Control)control).Name = (string)name; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object form, bool value) { ((Form)form).ShowIcon = value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition value) { ((Form)form).StartPosition = value; }
        /// <summary>
        /// Subscribes without replacing existing handlers, so calling this twice with the same
        /// handler runs it twice per event. The same holds for the other Add…Handler helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler) { ((Form)form).FormClosing += (FormClosingEventHandler)handler; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler) { ((Form)form).Load += (EventHandler)handler; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object item) { ((ISupportInitialize)item).EndInit(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout) { ((Control)control).ResumeLayout(performLayout); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control) { ((Control)control).PerformLayout(); }
    }
}
