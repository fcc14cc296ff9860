/*
 * Gives callers that hold forms, grid, tree, toolbar and SolidWorks objects as plain object typed
 * access to one member each. Every method body is a single call or member access, and most begin
 * by casting their arguments to a fixed type, so a wrong argument throws InvalidCastException at
 * the cast. The methods keep no fields and share no state, and NoInlining keeps each one a
 * separate call. Order matters only where the forwarded members need it, as with the layout and
 * initialization calls that must later be paired with their resume and end counterparts.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorksAutomation;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using App.Views;
using App.Reporting;
using Numeric.Conversion;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;
using System.Resources;
using System.ComponentModel;


namespace App.Views
{
    internal partial class MainForm : System.Windows.Forms.Form
	{
		    /// <summary>
		    /// Casts both strings with a direct cast, so a null string reaches
		    /// DocumentBatchProcessor.MatchValues as null, while any non-string value throws before
		    /// the match runs.
		    /// </summary>
		    [MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool MatchValues(object c, object d, object e) { return ((DocumentBatchProcessor)c).MatchValues((System.String)d, (System.String)e); }
			/// <summary>
			/// Passes all five arguments through unchanged to ModelInspector.InvokeLegacyCommand
			/// and returns its bool as is; the @ prefix only lets the keyword as serve as a
			/// parameter name.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool InvokeLegacyCommand(object c, object d, object e, object o, object @as) { return SolidWorksFeatures.ModelInspector.InvokeLegacyCommand(c, d, e, o, @as); }
			/// <summary>
			/// Forwards to SolidWorksDocumentHelper.CloseDocument with the two flags in the order
			/// received, so swapping them at a call site changes which option CloseDocument sees.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ApplyFlags(object c, System.Boolean d, System.Boolean e) { SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseDocument(c, d, e); }
			/// <summary>
			/// Returns what MessageTemplates.FromFlag builds for the flag, typed as object, so the
			/// caller must cast the result back.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object WrapFlag(System.Boolean c) { return TextFormatting.MessageTemplates.FromFlag(c); }
			/// <summary>
			/// Forwards both arguments in order to CutListBuilder.FindFeatureByName and returns its
			/// result untyped.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object CombineObjects(object c, object d) { return CutListTools.CutListBuilder.FindFeatureByName(c, d); }
			/// <summary>
			/// The SolidWorks API reports lengths in meters, so a 2 mm sheet comes back as 0.002
			/// and needs scaling before display in millimetres.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Double GetThickness(object c) { return ((ISheetMetalFeatureData)c).Thickness; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Double ParseDouble(object c) { return Convert.ToDouble((System.String)c); }
			/// <summary>
			/// Returns NumericConverter.ScaleClampedValue of the two values unchanged, with the
			/// arguments kept in call order.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Double CombineMeasures(System.Double c, System.Double d) { return NumericConverter.ScaleClampedValue(c, d); }
			/// <summary>
			/// The K-factor is a dimensionless ratio, so unlike thickness or radius no unit scaling
			/// applies to it.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Double GetKFactor(object c) { return ((ISheetMetalFeatureData)c).KFactor; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Double GetBendAllowance(object c) { return ((ISheetMetalFeatureData)c).BendAllowance; }
			/// <summary>
			/// Unlike the neighbouring getters, this casts to ICustomBendAllowance, so the argument
			/// must be a custom bend allowance object. A sheet metal feature data object throws
			/// here unless it also supports that interface.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Double GetBendDeduction(object c) { return ((ICustomBendAllowance)c).BendDeduction; }
			/// <summary>
			/// Same length units as GetThickness, so a 1 mm inside radius reads as 0.001.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Double GetBendRadius(object c) { return ((ISheetMetalFeatureData)c).BendRadius; }
			/// <summary>
			/// BaseCollection is the base of the grid's selected-row and selected-cell collections,
			/// so this one count serves both; zero means nothing is selected.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Int32 GetItemCount(object c) { return ((System.Windows.Forms.BaseCollection)c).Count; }
			/// <summary>
			/// Valid indices run from 0 to GetItemCount minus one; anything outside that range
			/// throws ArgumentOutOfRangeException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSelectedRow(object c, System.Int32 d) { return ((System.Windows.Forms.DataGridViewSelectedRowCollection)c)[d]; }
			/// <summary>
			/// Color is a struct, so each call returns an independent value that callers can
			/// compare with GetBackColor results or pass to SetNodeBackColor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Drawing.Color GetHighlightColor() { return System.Drawing.Color.SkyBlue; }
			/// <summary>
			/// Color.Empty makes the node fall back to its TreeView's own back colour.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetNodeBackColor(object c, System.Drawing.Color d) { ((TreeNode)c).BackColor = d; }
			/// <summary>
			/// EnsureVisible expands collapsed parents and scrolls the tree as needed so the node
			/// is on screen.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ShowNode(object c) { ((TreeNode)c).EnsureVisible(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Drawing.Color GetBackColor(object c) { return ((System.Windows.Forms.Control)c).BackColor; }
			/// <summary>
			/// RowIndex is -1 when the click lands on the column header row, so check it before
			/// indexing the grid's Rows.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Int32 GetClickedRow(object c) { return ((System.Windows.Forms.DataGridViewCellMouseEventArgs)c).RowIndex; }
			/// <summary>
			/// ColumnIndex is -1 when the click lands on the row header column.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Int32 GetClickedColumn(object c) { return ((System.Windows.Forms.DataGridViewCellMouseEventArgs)c).ColumnIndex; }
			/// <summary>
			/// Returned untyped; walk it with GetItemCount and GetSelectedCell.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSelectedCells(object c) { return ((System.Windows.Forms.DataGridView)c).SelectedCells; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSelectedCell(object c, System.Int32 d) { return ((System.Windows.Forms.DataGridViewSelectedCellCollection)c)[d]; }
			/// <summary>
			/// Together with GetCellColumn this gives the cell's grid coordinates, both zero-based.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Int32 GetCellRow(object c) { return ((System.Windows.Forms.DataGridViewCell)c).RowIndex; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Int32 GetCellColumn(object c) { return ((System.Windows.Forms.DataGridViewCell)c).ColumnIndex; }
			/// <summary>
			/// Convert.ToInt16 rounds to the nearest value with ties to even, so 2.5 becomes 2 and
			/// 3.5 becomes 4. NaN and values outside -32768 to 32767 throw OverflowException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Int16 ToShortValue(System.Double c) { return Convert.ToInt16(c); }
			/// <summary>
			/// Hands the grid to DataGridHelper.GetFirstSelectedName and returns its result
			/// untyped.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ResolveTarget(object c) { return DataGridTools.DataGridHelper.GetFirstSelectedName(c); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Int32 GetIntListCount(object c) { return ((System.Collections.Generic.List<System.Int32>)c).Count; }
			/// <summary>
			/// Math.Max: GetLarger(3, 7) returns 7, and equal inputs return that shared value.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Int32 GetLarger(System.Int32 c, System.Int32 d) { return System.Math.Max(c, d); }
			/// <summary>
			/// DataGridViewBand is the base of both rows and columns, so this reads the default
			/// style of either.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetDefaultCellStyle(object c) { return ((System.Windows.Forms.DataGridViewBand)c).DefaultCellStyle; }
			/// <summary>
			/// Alignment set on a band's default style applies to every cell in that row or column
			/// that does not override it.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetCellAlignment(object c, System.Windows.Forms.DataGridViewContentAlignment d) { ((System.Windows.Forms.DataGridViewCellStyle)c).Alignment = d; }
			/// <summary>
			/// Returns SolidWorksDocumentHelper.GetActiveModel's result untyped.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSharedService() { return ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveModel(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetRowHeight(object c, System.Int32 d) { ((System.Windows.Forms.DataGridViewRow)c).Height = d; }
			/// <summary>
			/// Calls SolidWorksDocumentHelper.RestoreActiveModel and returns its result untyped.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetCurrentContext() { return ActiveDocumentAccess.SolidWorksDocumentHelper.RestoreActiveModel(); }
			/// <summary>
			/// Calls SolidWorksDocumentHelper.TrackOpenDocument with the argument and discards
			/// nothing, since that call returns no value here.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ReleaseContext(object c) { ActiveDocumentAccess.SolidWorksDocumentHelper.TrackOpenDocument(c); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetEditMode(object c, System.Windows.Forms.DataGridViewEditMode d) { ((System.Windows.Forms.DataGridView)c).EditMode = d; }
			/// <summary>
			/// Modifiers holds only the Ctrl, Shift and Alt flags; for Ctrl+C this is just
			/// Keys.Control.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Windows.Forms.Keys GetModifierKeys(object c) { return ((System.Windows.Forms.KeyEventArgs)c).Modifiers; }
			/// <summary>
			/// KeyData combines the key code with the modifiers, so Ctrl+C gives Keys.C |
			/// Keys.Control and must be compared against that full combination.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Windows.Forms.Keys GetKeyData(object c) { return ((System.Windows.Forms.KeyEventArgs)c).KeyData; }
			/// <summary>
			/// Forwards the argument to AppMonitor.AnimateWindow.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseHandle(object c) { ProcessMonitor.Utilities.AppMonitor.AnimateWindow(c); }
			/// <summary>
			/// Casts to the MainForm in App.Reporting, a different class from the enclosing
			/// App.Views.MainForm, so passing this form throws InvalidCastException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RegisterName(object c, object d) { ((App.Reporting.MainForm)c).RegisterName((System.String)d); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetDropDownVisible(object c, System.Boolean d) { ((System.Windows.Forms.ToolStripDropDown)c).Visible = d; }
			/// <summary>
			/// Convert.ToInt32(object) returns 0 for null, rounds doubles with ties to even (4.5
			/// becomes 4), and throws FormatException for non-numeric strings.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Int32 ToInteger(object c) { return Convert.ToInt32(c); }
			/// <summary>
			/// Returns ElapsedTimer.Label() untyped.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ReadPayload(object c) { return ((FileSystemTools.ElapsedTimer)c).Label(); }
			/// <summary>
			/// Forwards the document and flag to SolidWorksDocumentHelper.GetDocumentPath and
			/// returns the result untyped.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ResolveWithFallback(object c, System.Boolean d) { return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentPath(c, d); }
			/// <summary>
			/// Forwards the argument to WindowAutomator.BuildLines.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void FlushPending(object c) { ProcessAutomation.WindowAutomator.BuildLines(c); }
			/// <summary>
			/// Returns AppMonitor.GetFormById for the given integer.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object CreateFromIndex(System.Int32 c) { return ProcessMonitor.Utilities.AppMonitor.GetFormById(c); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SaveModel(object c) { ((IModelDoc2)c).Save(); }
			/// <summary>
			/// Passing true also releases managed components, while false frees only unmanaged
			/// resources; Dispose(bool) is protected, and this class can reach it because it is
			/// MainForm itself.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ReleaseForm(object c, System.Boolean d) { ((MainForm)c).Dispose(d); }
			/// <summary>
			/// SuspendLayout calls nest, and layout runs again only after a matching ResumeLayout
			/// for each one; SuspendControlLayout below does the same thing.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void PauseLayout(object c) { ((System.Windows.Forms.Control)c).SuspendLayout(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetLeftPanel(object c) { return ((SplitContainer)c).Panel1; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetRightPanel(object c) { return ((SplitContainer)c).Panel2; }
			/// <summary>
			/// Each BeginInit must be followed by EndInit on the same object, or the control stays
			/// in its initializing state.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void StartInitializing(object c) { ((System.ComponentModel.ISupportInitialize)c).BeginInit(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SuspendControlLayout(object c) { ((System.Windows.Forms.Control)c).SuspendLayout(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetFont(object c, object d) { ((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolStripItems(object c) { return ((System.Windows.Forms.ToolStrip)c).Items; }
			/// <summary>
			/// AddRange appends the items in array order, which sets their left-to-right order on
			/// the strip.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddToolStripItems(object c, object d) { ((System.Windows.Forms.ToolStripItemCollection)c).AddRange((System.Windows.Forms.ToolStripItem[])d); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetLocation(object c, System.Drawing.Point d) { ((System.Windows.Forms.Control)c).Location = d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetControlName2(object c, object d) { ((System.Windows.Forms.Control)c).Name = (System.String)d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetPadding(object c, System.Windows.Forms.Padding d) { ((System.Windows.Forms.Control)c).Padding = d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetControlSize(object c, System.Drawing.Size d) { ((System.Windows.Forms.Control)c).Size = d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetTabIndex(object c, System.Int32 d) { ((System.Windows.Forms.Control)c).TabIndex = d; }
			/// <summary>
			/// Resource getters return object, so cast the result to Image before handing it to
			/// SetItemImage.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon1() { return swtoolbar.Properties.Resources.ToolIcon1(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetItemImage(object c, object d) { ((System.Windows.Forms.ToolStripItem)c).Image = (System.Drawing.Image)d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetItemName(object c, object d) { ((System.Windows.Forms.ToolStripItem)c).Name = (System.String)d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetItemSize(object c, System.Drawing.Size d) { ((System.Windows.Forms.ToolStripItem)c).Size = d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon2() { return swtoolbar.Properties.Resources.ToolIcon2(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon3() { return swtoolbar.Properties.Resources.ToolIcon3(); }
			/// <summary>
			/// slddrw is read as a property, unlike the ToolIcon resources, which are invoked as
			/// methods.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetDrawingIcon() { return swtoolbar.Properties.Resources.slddrw; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon4() { return swtoolbar.Properties.Resources.ToolIcon4(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon5() { return swtoolbar.Properties.Resources.ToolIcon5(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon6() { return swtoolbar.Properties.Resources.ToolIcon6(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon7() { return swtoolbar.Properties.Resources.ToolIcon7(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Drawing.Color GetBlueColor() { return System.Drawing.Color.Blue; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon8() { return swtoolbar.Properties.Resources.ToolIcon8(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetItemToolTip(object c, object d) { ((System.Windows.Forms.ToolStripItem)c).ToolTipText = (System.String)d; }
			/// <summary>
			/// Each += adds another subscription, so wiring the same handler twice makes it run
			/// twice per selection change.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddSelectedIndexChangedHandler(object c, object d) { ((System.Windows.Forms.ToolStripComboBox)c).SelectedIndexChanged += (System.EventHandler)d; }
			/// <summary>
			/// Right alignment places the item at the far end of the strip, ordered from the edge
			/// inward.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetItemAlignment(object c, System.Windows.Forms.ToolStripItemAlignment d) { ((System.Windows.Forms.ToolStripItem)c).Alignment = d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon9() { return swtoolbar.Properties.Resources.ToolIcon9(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon10() { return swtoolbar.Properties.Resources.ToolIcon10(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon11() { return swtoolbar.Properties.Resources.ToolIcon11(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Drawing.Color GetRedColor() { return System.Drawing.Color.Red; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon12() { return swtoolbar.Properties.Resources.ToolIcon12(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon13() { return swtoolbar.Properties.Resources.ToolIcon13(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetComboFlatStyle(object c, System.Windows.Forms.FlatStyle d) { ((System.Windows.Forms.ToolStripComboBox)c).FlatStyle = d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon14() { return swtoolbar.Properties.Resources.ToolIcon14(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon15() { return swtoolbar.Properties.Resources.ToolIcon15(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon16() { return swtoolbar.Properties.Resources.ToolIcon16(); }
			/// <summary>
			/// KeyDown is subscribed on the hosted control wrapper, so the handler sees keys only
			/// while that item has focus.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddKeyDownHandler(object c, object d) { ((System.Windows.Forms.ToolStripControlHost)c).KeyDown += (System.Windows.Forms.KeyEventHandler)d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetToolIcon17() { return swtoolbar.Properties.Resources.ToolIcon17(); }
			/// <summary>
			/// Same effect as SetDock, but the cast limits it to SplitContainer arguments.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetSplitDock(object c, System.Windows.Forms.DockStyle d) { ((System.Windows.Forms.SplitContainer)c).Dock = d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetChildControls(object c) { return ((System.Windows.Forms.Control)c).Controls; }
			/// <summary>
			/// Adding a control that already has a parent moves it here and removes it from its old
			/// parent.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddChildControl(object c, object d) { ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d); }
			/// <summary>
			/// Measured in pixels from the left edge for a vertical splitter, or from the top for a
			/// horizontal one.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetSplitterDistance(object c, System.Int32 d) { ((System.Windows.Forms.SplitContainer)c).SplitterDistance = d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetBackColor(object c, System.Drawing.Color d) { ((System.Windows.Forms.Control)c).BackColor = d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetTreeBorderStyle(object c, System.Windows.Forms.BorderStyle d) { ((System.Windows.Forms.TreeView)c).BorderStyle = d; }
			/// <summary>
			/// Passing null removes the context menu from the control.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetContextMenu(object c, object d) { ((System.Windows.Forms.Control)c).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetDock(object c, System.Windows.Forms.DockStyle d) { ((System.Windows.Forms.Control)c).Dock = d; }
			/// <summary>
			/// ItemHeight must be at least 1; smaller values throw ArgumentOutOfRangeException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetItemHeight(object c, System.Int32 d) { ((System.Windows.Forms.TreeView)c).ItemHeight = d; }
			/// <summary>
			/// AfterCheck fires once per node whose check state changes, including changes made in
			/// code.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddAfterCheckHandler(object c, object d) { ((System.Windows.Forms.TreeView)c).AfterCheck += (System.Windows.Forms.TreeViewEventHandler)d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddSizeChangedHandler(object c, object d) { ((System.Windows.Forms.Control)c).SizeChanged += (System.EventHandler)d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddMouseDoubleClickHandler(object c, object d) { ((System.Windows.Forms.Control)c).MouseDoubleClick += (System.Windows.Forms.MouseEventHandler)d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddMouseDownHandler(object c, object d) { ((System.Windows.Forms.Control)c).MouseDown += (System.Windows.Forms.MouseEventHandler)d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddDropDownOpeningHandler(object c, object d) { ((System.Windows.Forms.ToolStripDropDownItem)c).DropDownOpening += (System.EventHandler)d; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddComboItems(object c, object d) { ((System.Windows.Forms.ComboBox.ObjectCollection)c).AddRange((System.Object[])d); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetPanelBorderStyle(object c, System.Windows.Forms.BorderStyle d) { ((System.Windows.Forms.Panel)c).BorderStyle = d; }
			/// <summary>
			/// Passing false removes the blank new-row line at the bottom of the grid, so the row
			/// count matches the data rows only.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetAllowUserToAddRows(object c, System.Boolean d) { ((System.Windows.Forms.DataGridView)c).AllowUserToAddRows = d; }
	}
}
