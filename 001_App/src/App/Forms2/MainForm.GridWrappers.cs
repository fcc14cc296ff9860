/*
 * Static helpers for the main form. Each one does a single operation on a grid, tree view, menu,
 * control, string, list or sheet-metal interop object, or forwards its arguments to a static or
 * instance method on another helper class. Most take their receivers as Object and cast them to
 * the concrete type inside the helper, so a wrong type raises an InvalidCastException there rather
 * than at the caller. No helper keeps any state, so they can be called in any order. A null
 * receiver on an instance member fails with NullReferenceException, while the forwarding helpers
 * hand their arguments on unchanged, nulls included.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Management;
#endregion
namespace App.Forms2
{
	internal partial class MainForm: Form
	{
        #region Helpers
        /// <summary>
        /// NoInlining on every helper makes each one a real call that the JIT does not fold into
        /// its caller. The conversion helpers follow System.Convert: ParseInt16 and ParseDouble
        /// return 0 for a null string, throw FormatException on text such as "abc", and ParseInt16
        /// throws OverflowException on "40000", which is above Int16's 32767. RoundToInt16 rounds
        /// halves to even, so 2.5 gives 2 and 3.5 gives 4. SubstringOf takes a start and a length,
        /// so ("abcdef", 2, 3) yields "cde", and it throws ArgumentOutOfRangeException when that
        /// range leaves the string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnAt (Object c, int d ) { return ((System.Windows.Forms.DataGridViewColumnCollection)c)[d]; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeColumnsMode (Object c, System.Windows.Forms.DataGridViewAutoSizeColumnsMode d ) { ((System.Windows.Forms.DataGridView)c).AutoSizeColumnsMode = d; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeRowsMode (Object c, System.Windows.Forms.DataGridViewAutoSizeRowsMode d ) { ((System.Windows.Forms.DataGridView)c).AutoSizeRowsMode = d; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount2 (Object c ) { return ((System.Collections.Generic.List<Config.RecordParser>)c).Count; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNodeChecked (Object c ) { return ((System.Windows.Forms.TreeNode)c).Checked; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetNodeText (Object c ) { return ((System.Windows.Forms.TreeNode)c).Text; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandTag (Object c, Object d ) { ((System.Windows.Forms.DataGridViewBand)c).Tag = d; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyRowValue (Object c, int d, Object e ) { App.GridHelpers.GridHelper.TrySetValueAt(c, d, e ); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetNodeFullPath (Object c ) { return ((System.Windows.Forms.TreeNode)c).FullPath; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void OpenDropDown (Object c ) { ((System.Windows.Forms.ToolStripDropDownItem)c).ShowDropDown(); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsMenuItemChecked (Object c ) { return ((System.Windows.Forms.ToolStripMenuItem)c).Checked; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetChildEnumerator (Object c ) { return ((System.Windows.Forms.Layout.ArrangedElementCollection)c).GetEnumerator(); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage (Object c ) { return System.Windows.Forms.MessageBox.Show((string)c); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasEntry (Object c, Object d ) { return ((DataGridColumns.ColumnBuilder)c).IsReservedName((string)d); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FindColumnIndexByName (Object c, Object d, Object e ) { return ((App.GridHelpers.GridHelper)c).CalculateMatchPercent((System.Windows.Forms.DataGridView)d, (string)e); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object ResolveProperty (Object c, Object d ) { return BindingUtils.StringHelper.TrimAfterFirst(c, d); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Keys GetKeyCode (Object c ) { return ((System.Windows.Forms.KeyEventArgs)c).KeyCode; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertRowValue (Object c, int d, Object e, bool o ) { App.GridHelpers.GridHelper.InsertValueAt(c, d, e, o ); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ParseInt16 (Object c ) { return System.Convert.ToInt16((string)c); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckAvailability () { return PptAuthorAddin.PptAddinSettings.CheckEmptyStringsEqual(); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertColumn (Object c, int d, Object e ) { ((System.Windows.Forms.DataGridViewColumnCollection)c).Insert(d, (System.Windows.Forms.DataGridViewColumn)e); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char GetCharAt (Object c, int d ) { return ((string)c)[d]; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNodeLevel (Object c ) { return ((System.Windows.Forms.TreeNode)c).Level; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object TrimTrailing (Object c, Object d ) { return ((string)c).TrimEnd((char[])d); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowControl (Object c ) { ((System.Windows.Forms.Control)c).Show(); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object SplitText (Object c, Object d ) { return ((string)c).Split((char[])d); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ProcessPair (Object c, Object d ) { ShellHelpers.ProcessLauncher.AddReplacedLine(c, d); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveItemAt (Object c, int d ) { ((System.Collections.Generic.List<string>)c).RemoveAt(d); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object ReplaceText (Object c, Object d, Object e ) { return ((string)c).Replace((string)d, (string)e); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMouseX (Object c ) { return ((System.Windows.Forms.MouseEventArgs)c).X; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMouseY (Object c ) { return ((System.Windows.Forms.MouseEventArgs)c).Y; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object HitTestNode (Object c, int d, int e ) { return ((System.Windows.Forms.TreeView)c).GetNodeAt(d, e); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedNode (Object c, Object d ) { ((System.Windows.Forms.TreeView)c).SelectedNode = (System.Windows.Forms.TreeNode)d; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetSelectedRows (Object c ) { return ((System.Windows.Forms.DataGridView)c).SelectedRows; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandSelected (Object c, bool d ) { ((System.Windows.Forms.DataGridViewBand)c).Selected = d; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlWidth (Object c ) { return ((System.Windows.Forms.Control)c).Width; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolItemPadding (Object c, System.Windows.Forms.Padding d ) { ((System.Windows.Forms.ToolStripItem)c).Padding = d; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshControl (Object c ) { ((System.Windows.Forms.Control)c).Refresh(); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetSelectedNode (Object c ) { return ((System.Windows.Forms.TreeView)c).SelectedNode; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object ComputeValue (Object c, Object d ) { return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentByPath(c, d); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TryFindNode (Object c, Object d, int e, Object o ) { return ((DataGridColumns.ColumnBuilder)c).SetRowCell((string)d, e, (string)o); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetNodeTag (Object c ) { return ((System.Windows.Forms.TreeNode)c).Tag; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CollapseAll2 (Object c ) { ((System.Windows.Forms.TreeView)c).CollapseAll(); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearSelection3 (Object c ) { ((System.Windows.Forms.DataGridView)c).ClearSelection(); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetEventRowIndex (Object c ) { return ((System.Windows.Forms.DataGridViewCellEventArgs)c).RowIndex; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetEventColumnIndex (Object c ) { return ((System.Windows.Forms.DataGridViewCellEventArgs)c).ColumnIndex; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetOwningColumn (Object c ) { return ((System.Windows.Forms.DataGridViewCell)c).OwningColumn; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetOwningRow (Object c ) { return ((System.Windows.Forms.DataGridViewCell)c).OwningRow; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object SubstringOf (Object c, int d, int e ) { return ((string)c).Substring(d, e); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetValueOrNull (Object c ) { return ValueComparison.TextFileHelper.StripNonDigits(c); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetColumnWidth (Object c ) { return ((System.Windows.Forms.DataGridViewColumn)c).Width; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth (Object c, int d ) { ((System.Windows.Forms.DataGridViewColumn)c).Width = d; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFirstDisplayedColumn (Object c, int d ) { ((System.Windows.Forms.DataGridView)c).FirstDisplayedScrollingColumnIndex = d; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object LoadSource (Object c ) { return App.GridHelpers.GridHelper.FormatCellValue(c); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlags (Object c, bool d, bool e ) { SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseDocument(c, d, e ); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object MergeOptions (Object c, Object d ) { return CutListTools.CutListBuilder.FindFeatureByName(c, d ); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSheetThickness (Object c ) { return ((SolidWorks.Interop.sldworks.ISheetMetalFeatureData)c).Thickness; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ParseDouble (Object c ) { return System.Convert.ToDouble((string)c); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double CalculateRatio (double c, double d ) { return NumericConversion.NumericConverter.ClampScaledValue(c, d); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetKFactor (Object c ) { return ((SolidWorks.Interop.sldworks.ISheetMetalFeatureData)c).KFactor; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBendAllowance (Object c ) { return ((SolidWorks.Interop.sldworks.ISheetMetalFeatureData)c).BendAllowance; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBendDeduction (Object c ) { return ((SolidWorks.Interop.sldworks.ICustomBendAllowance)c).BendDeduction; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBendRadius (Object c ) { return ((SolidWorks.Interop.sldworks.ISheetMetalFeatureData)c).BendRadius; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount (Object c ) { return ((System.Windows.Forms.BaseCollection)c).Count; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetSelectedRowAt (Object c, int d ) { return ((System.Windows.Forms.DataGridViewSelectedRowCollection)c)[d]; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetHighlightColor () { return System.Drawing.Color.SkyBlue; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeBackColor (Object c, System.Drawing.Color d ) { ((System.Windows.Forms.TreeNode)c).BackColor = d; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ScrollNodeIntoView (Object c ) { ((System.Windows.Forms.TreeNode)c).EnsureVisible(); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetControlBackColor (Object c ) { return ((System.Windows.Forms.Control)c).BackColor; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMouseRowIndex (Object c ) { return ((System.Windows.Forms.DataGridViewCellMouseEventArgs)c).RowIndex; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMouseColumnIndex (Object c ) { return ((System.Windows.Forms.DataGridViewCellMouseEventArgs)c).ColumnIndex; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetSelectedCells (Object c ) { return ((System.Windows.Forms.DataGridView)c).SelectedCells; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetSelectedCellAt (Object c, int d ) { return ((System.Windows.Forms.DataGridViewSelectedCellCollection)c)[d]; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex (Object c ) { return ((System.Windows.Forms.DataGridViewCell)c).RowIndex; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCellColumnIndex (Object c ) { return ((System.Windows.Forms.DataGridViewCell)c).ColumnIndex; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short RoundToInt16 (double c ) { return System.Convert.ToInt16(c); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetSelectedColumns (Object c ) { return ((System.Windows.Forms.DataGridView)c).SelectedColumns; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetSelectedColumnAt (Object c, int d ) { return ((System.Windows.Forms.DataGridViewSelectedColumnCollection)c)[d]; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetIndexCount (Object c ) { return ((System.Collections.Generic.List<int>)c).Count; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int MaxOf (int c, int d ) { return System.Math.Max(c, d); }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Object GetDefaultCellStyle (Object c ) { return ((System.Windows.Forms.DataGridViewBand)c).DefaultCellStyle; }
        #endregion
	}
}
