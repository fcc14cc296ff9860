/*
 * Each method here takes untyped object arguments, casts them to one concrete WinForms, string,
 * SolidWorks or helper type, and forwards to a single member or static call. The methods keep no
 * state and share none, so they can be called in any order. A caller that passes the wrong runtime
 * type gets an InvalidCastException at the cast, not a conversion. Several wrapper names differ
 * from the member they call, so the forwarded call, not the name, says what happens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using StartupDialogs;
using DataGridTools;
using BomExport2;
using TemplateEngine;
using SolidWorksDocumentTasks;
using PptAuthorTools;
using GridExport;
using FileTools;
using SetupWizard;
using ProcessAutomation;
using GridColumnTools;
using DiagnosticsLogging;
using TextFileTools;
using StringUtilities;
using SolidWorksAutomation;
using App.CustomProperties;
using Configuration;
using ControlTagCache;

namespace App.Views
{
    partial class MainForm : Form
    {
        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so this accepts either; a band
        /// not yet added to a grid reports -1.
        /// </summary>
        internal static int GetBandIndex(object c) => ((DataGridViewBand)c).Index;

        /// <summary>
        /// The parameterless Add appends one row built from the grid's RowTemplate and returns its
        /// index; it throws InvalidOperationException when the grid is data-bound.
        /// </summary>
        internal static int AddGridRow(object c) => ((DataGridViewRowCollection)c).Add();

        /// <summary>
        /// The indexer throws ArgumentOutOfRangeException for d outside 0 to Count-1, and it
        /// unshares a shared row before returning it.
        /// </summary>
        internal static object GetGridRow(object c, int d) => ((DataGridViewRowCollection)c)[d];

        /// <summary>
        /// The comparison is culture-sensitive and returns -1 when absent, 0 for an empty d, and 2
        /// for "ABC" and "C"; a null d throws.
        /// </summary>
        internal static int FindSubstringIndex(object c, object d) => ((string)c).IndexOf((string)d);

        internal static void SetBandVisible(object c, bool d) => ((DataGridViewBand)c).Visible = d;

        /// <summary>
        /// Name is the key used for lookups by column name, while the header text set separately is
        /// what the user sees.
        /// </summary>
        internal static void SetColumnName(object c, object d) => ((DataGridViewColumn)c).Name = (string)d;

        internal static void SetColumnHeaderText(object c, object d) => ((DataGridViewColumn)c).HeaderText = (string)d;

        /// <summary>
        /// ValueType drives how cell values are formatted for display and parsed back on edit.
        /// </summary>
        internal static void SetColumnValueType(object c, Type d) => ((DataGridViewColumn)c).ValueType = d;

        internal static void SetBandDefaultCellStyle(object c, object d) => ((DataGridViewBand)c).DefaultCellStyle = (DataGridViewCellStyle)d;

        /// <summary>
        /// Returns the new column's index; a column that already belongs to a grid cannot be added
        /// again.
        /// </summary>
        internal static int AddGridColumn(object c, object d) => ((DataGridViewColumnCollection)c).Add((DataGridViewColumn)d);

        internal static bool IsBandReadOnly(object c) => ((DataGridViewBand)c).ReadOnly;

        internal static void SetCellStyle(object c, object d) => ((DataGridViewCell)c).Style = (DataGridViewCellStyle)d;

        internal static void SetCellReadOnly(object c, bool d) => ((DataGridViewCell)c).ReadOnly = d;

        internal static object ResolveValue(object c, object d) => DataGridHelper.ResolveValue(c, d);

        internal static Color GetItemForeColor(object c) => ((ToolStripItem)c).ForeColor;

        internal static Color WhiteColor() => Color.White;

        /// <summary>
        /// Color equality also compares known-color state, so WhiteColor() is not equal to
        /// CreateColorFromArgb(255, 255, 255) even though the ARGB values match.
        /// </summary>
        internal static bool AreColorsEqual(Color c, Color d) => c == d;

        internal static object ReadControlText(object c) => ((Control)c).Text;

        /// <summary>
        /// A null string gives 0, "42" gives 42, non-numeric text throws FormatException and values
        /// outside Int32 throw OverflowException.
        /// </summary>
        internal static int ParseInt(object c) => Convert.ToInt32((string)c);

        internal static void WriteControlText(object c, object d) => ((Control)c).Text = (string)d;

        internal static bool CompareProperties(int c, int d, object e, object o) => TagCache.TryCacheValue(c, d, e, o);

        internal static void SetMenuItemChecked(object c, bool d) => ((ToolStripMenuItem)c).Checked = d;

        internal static Color AliceBlueColor() => Color.AliceBlue;

        internal static void SetItemBackColor(object c, Color d) => ((ToolStripItem)c).BackColor = d;

        internal static Color BlackColor() => Color.Black;

        internal static void SetItemForeColor(object c, Color d) => ((ToolStripItem)c).ForeColor = d;

        internal static void SetItemText(object c, object d) => ((ToolStripItem)c).Text = (string)d;

        /// <summary>
        /// Alpha is fixed at 255; each component must lie in 0 to 255 or ArgumentException is
        /// thrown.
        /// </summary>
        internal static Color CreateColorFromArgb(int c, int d, int e) => Color.FromArgb(c, d, e);

        internal static object GetGridColumn(object c, int d) => ((DataGridViewColumnCollection)c)[d];

        internal static void SetAutoSizeColumnsMode(object c, DataGridViewAutoSizeColumnsMode d) => ((DataGridView)c).AutoSizeColumnsMode = d;

        internal static void SetAutoSizeRowsMode(object c, DataGridViewAutoSizeRowsMode d) => ((DataGridView)c).AutoSizeRowsMode = d;

        /// <summary>
        /// The cast needs exactly a List&lt;ResourceDescriptor&gt;; any other collection type
        /// fails.
        /// </summary>
        internal static int CountListItems(object c) => ((List<ResourceDescriptor>)c).Count;

        internal static bool IsNodeChecked(object c) => ((TreeNode)c).Checked;

        internal static object GetNodeLabel(object c) => ((TreeNode)c).Text;

        internal static void SetBandTag(object c, object d) => ((DataGridViewBand)c).Tag = d;

        internal static void SetGridCellValue(object c, int d, object e) => DataGridHelper.SetCellValueSafe(c, d, e);

        /// <summary>
        /// FullPath joins labels from the root with the tree's PathSeparator, and it throws
        /// InvalidOperationException for a node not attached to a TreeView.
        /// </summary>
        internal static object GetNodeFullPath(object c) => ((TreeNode)c).FullPath;

        internal static void OpenDropDown(object c) => ((ToolStripDropDownItem)c).ShowDropDown();

        internal static bool IsMenuItemChecked(object c) => ((ToolStripMenuItem)c).Checked;

        /// <summary>
        /// The enumerator is returned as object, so the caller must cast it before calling MoveNext
        /// or Current.
        /// </summary>
        internal static object GetLayoutEnumerator(object c) => ((System.Windows.Forms.Layout.ArrangedElementCollection)c).GetEnumerator();

        /// <summary>
        /// Shows the text with an OK button and no caption, and blocks until the box is closed.
        /// </summary>
        internal static DialogResult ShowMessage(object c) => MessageBox.Show((string)c);

        internal static bool CheckCellText(object c, object d) => ((ColumnManager)c).MatchesFilter((string)d);

        internal static int LookupGridValue(object c, object d, object e) => ((GridDataExporter)c).CalculateFillPercent((DataGridView)d, (string)e);

        internal static object ResolveGridValue(object c, object d) => TextSplitter.TrimFromFirstIndexOf(c, d);

        internal static Keys GetPressedKey(object c) => ((KeyEventArgs)c).KeyCode;

        internal static void InsertIndexedValue(object c, int d, object e, bool o) => DataGridHelper.InsertIndexedValue(c, d, e, o);

        internal static void RunCellUpdate(object c) => ((ColumnManager)c).RunCellUpdate();

        /// <summary>
        /// Int16 holds -32768 to 32767, so "40000" throws OverflowException while "300" returns
        /// 300.
        /// </summary>
        internal static short ParseShort(object c) => Convert.ToInt16((string)c);

        internal static bool HasPendingStatus() => PresentationAddin.AreEmptyStringsEqual();

        /// <summary>
        /// Inserting at d shifts every column at or after d one position right; d may range from 0
        /// to Count.
        /// </summary>
        internal static void InsertGridColumn(object c, int d, object e) => ((DataGridViewColumnCollection)c).Insert(d, (DataGridViewColumn)e);

        /// <summary>
        /// An index at or beyond the string length throws IndexOutOfRangeException.
        /// </summary>
        internal static char GetCharAt(object c, int d) => ((string)c)[d];

        /// <summary>
        /// Root nodes report level 0 and each nesting step adds one.
        /// </summary>
        internal static int GetNodeLevel(object c) => ((TreeNode)c).Level;

        /// <summary>
        /// Every trailing character found in the set is removed, so "12.500" with {'0'} becomes
        /// "12.5"; a null or empty set trims whitespace instead.
        /// </summary>
        internal static object TrimTrailingChars(object c, object d) => ((string)c).TrimEnd((char[])d);

        internal static object LocateFile(object c, object d, bool e, object o) => ((SetupDialog)c).ApplyPattern((string)d, e, (string)o);

        internal static void DisplayControl(object c) => ((Control)c).Show();

        internal static object ResolveNode(object c, object d) => ((TemplateParser)c).ResolveNode((string)d);

        /// <summary>
        /// Adjacent separators produce empty entries, so "a,,b" split on ',' gives three elements.
        /// </summary>
        internal static object SplitByChars(object c, object d) => ((string)c).Split((char[])d);

        internal static object ConvertItem(object c) => FileHelper.ParseDirectorySpec(c);

        internal static void AssignValue(object c, object d) => WindowAutomator.AddReplacedEntry(c, d);

        /// <summary>
        /// Later items shift down one index, so callers removing several items should go from the
        /// highest index down.
        /// </summary>
        internal static void RemoveListItemAt(object c, int d) => ((List<string>)c).RemoveAt(d);

        /// <summary>
        /// A null or empty search string throws, and a null replacement removes each match.
        /// </summary>
        internal static object ReplaceText(object c, object d, object e) => ((string)c).Replace((string)d, (string)e);

        internal static void RefreshLayout(object c) => ((BomExporter2)c).RefreshLayout();

        /// <summary>
        /// X and Y are in the control's client coordinates, the same space GetNodeAt expects.
        /// </summary>
        internal static int GetMouseX(object c) => ((MouseEventArgs)c).X;

        internal static int GetMouseY(object c) => ((MouseEventArgs)c).Y;

        /// <summary>
        /// Returns null when no node lies at the point, for example below the last node.
        /// </summary>
        internal static object GetNodeAtPoint(object c, int d, int e) => ((TreeView)c).GetNodeAt(d, e);

        internal static void SetSelectedNode(object c, object d) => ((TreeView)c).SelectedNode = (TreeNode)d;

        /// <summary>
        /// Only rows selected as whole rows appear here; rows with just some cells selected are not
        /// included.
        /// </summary>
        internal static object GetSelectedRows(object c) => ((DataGridView)c).SelectedRows;

        internal static void SetBandSelected(object c, bool d) => ((DataGridViewBand)c).Selected = d;

        internal static int GetControlWidth(object c) => ((Control)c).Width;

        internal static void SetItemPadding(object c, Padding d) => ((ToolStripItem)c).Padding = d;

        internal static void RedrawControl(object c) => ((Control)c).Refresh();

        internal static object GetSelectedNode(object c) => ((TreeView)c).SelectedNode;

        internal static object MapValue(object c, object d) => SolidWorksDocumentHelper.GetDocumentByPath(c, d);

        /// <summary>
        /// Zooms the document's active view to fit the current selection.
        /// </summary>
        internal static void ZoomToSelection(object c) => ((IModelDoc2)c).ViewZoomToSelection();

        internal static void ZoomOutView(object c) => ((IModelDoc2)c).ViewZoomout();

        internal static void RegisterView(object c) => DiagnosticLogger.RegisterView(c);

        internal static bool TestCellState(object c, object d, int e, object o) => ((ColumnManager)c).SetRowCellValue((string)d, e, (string)o);

        internal static bool MatchComponents(object c, object d, object e, object o) => CustomPropertyReader.UpdateCustomProperty(c, d, e, o);

        internal static object GetNodeTag(object c) => ((TreeNode)c).Tag;

        /// <summary>
        /// The @ prefix lets the C# keyword "as" serve as a parameter name; the value is passed
        /// straight through as a bool.
        /// </summary>
        internal static object AttachComponent(object c, object d, object e, object o, bool @as) => ((ModelTools.AssemblyInspector)c).AttachComponent((AssemblyDoc)d, (Component2)e, (string)o, @as);

        internal static bool MatchComponentsStrict(object c, object d, object e, bool o) => CustomPropertyReader.TryUpdateProperty(c, d, e, o);

        internal static void CollapseAllNodes(object c) => ((TreeView)c).CollapseAll();

        internal static void ClearGridSelection(object c) => ((DataGridView)c).ClearSelection();

        /// <summary>
        /// RowIndex is -1 when the event comes from a column header cell.
        /// </summary>
        internal static int GetCellRowIndex(object c) => ((DataGridViewCellEventArgs)c).RowIndex;

        /// <summary>
        /// ColumnIndex is -1 when the event comes from a row header cell.
        /// </summary>
        internal static int GetCellColumnIndex(object c) => ((DataGridViewCellEventArgs)c).ColumnIndex;

        internal static void ApplyCellHandler(object c, object d) => ((ColumnManager)c).AddSelectedCell((DataGridViewCell)d);

        internal static object GetCellAt2(object c, int d) => TextHelpers2.GetCellAt(c, d);

        internal static object GetOwningColumn(object c) => ((DataGridViewCell)c).OwningColumn;

        internal static object GetOwningRow(object c) => ((DataGridViewCell)c).OwningRow;

        /// <summary>
        /// The arguments are start and length, so "Part-001" with 5 and 3 gives "001"; a start plus
        /// length past the end throws.
        /// </summary>
        internal static object SubstringAt(object c, int d, int e) => ((string)c).Substring(d, e);

        internal static bool MatchComponentsByName(object c, object d, object e) => CustomPropertyReader.TryReadFeatureProperty(c, d, e);

        internal static object ReadCellData(object c) => TextHelpers2.StripPattern(c);

        internal static void InitializeHandler(object c) => ((DocumentBatchProcessor)c).InitializeHandler();

        internal static void RegisterViewAction(object c, object d) => DiagnosticLogger.ReportMessage(c, d);

        internal static int GetColumnWidth(object c) => ((DataGridViewColumn)c).Width;

        internal static void SetColumnWidth(object c, int d) => ((DataGridViewColumn)c).Width = d;

        /// <summary>
        /// The index must name a visible, non-frozen column or the setter throws.
        /// </summary>
        internal static void SetFirstVisibleColumn(object c, int d) => ((DataGridView)c).FirstDisplayedScrollingColumnIndex = d;

        internal static object GetRawValue(object c) => DataGridHelper.GetCellValueText(c);

        internal static bool IsEmptyValue(object c) => Bootstrap6.StartupFlags.ContainsKnownPath(c);

        internal static void CloseSession(object c) => ComHelpers.ComHelper.CloseSession(c);

        internal static bool ComparePair(object c, object d) => DialogHelper.ValidateInputPair(c, d);

    }
}
