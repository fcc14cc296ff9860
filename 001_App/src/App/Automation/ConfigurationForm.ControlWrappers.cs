/*
 * These are small static adapters that take most arguments as object, cast them to a concrete
 * WinForms, file-system, data or SolidWorks type, and forward to one member or helper call. Each
 * method is marked NoInlining, so it stays a separate call frame. The methods keep no fields and
 * share no state, so they can be called in any order, except the enumerator helpers: get an
 * enumerator, advance it with MoveEnumeratorNext, then read ReadEnumeratorCurrent. A mismatched
 * argument throws InvalidCastException at the cast, and a null receiver throws
 * NullReferenceException instead of being ignored.
 */
using hwnVxFamNx2RvByOLxp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Drawing;
using App.GridHelpers;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using TreeXmlSync;
using Models;
using ImageProcessing;
using FileUtilities;
using Toolkit.Reporting;
using BinderServices;
using Toolbar.Installer;
using PptAuthorAddin;
using ValueComparison;

namespace App.Automation
{
    internal partial class ConfigurationForm : Form
    {
        /// <summary>
        /// Clear detaches every child control from the collection but does not dispose them, so
        /// removed controls stay alive until disposed elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearControls(object c)
        {
            ((Control.ControlCollection)c).Clear();
        }

        /// <summary>
        /// The enumerator comes back untyped and has no element yet; it must be advanced with
        /// MoveEnumeratorNext before ReadEnumeratorCurrent returns a node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodeEnumerator(object c)
        {
            return ((TreeNodeCollection)c).GetEnumerator();
        }

        /// <summary>
        /// Valid only after MoveEnumeratorNext has returned true; the value is boxed as object, so
        /// callers cast it back to the element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadEnumeratorCurrent(object c)
        {
            return ((System.Collections.IEnumerator)c).Current;
        }

        /// <summary>
        /// Forwards to FolderNodeLoader.IsFolderNode; any other argument type fails at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadDynamicFlag(object c)
        {
            return ((FolderNodeLoader)c).IsFolderNode();
        }

        /// <summary>
        /// Both arguments must be path strings; the two-argument File.Move throws IOException when
        /// the destination already exists and FileNotFoundException when the source is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFile(object c, object d)
        {
            File.Move((string)c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadDynamicValue(object c)
        {
            return ((FolderNodeLoader)c).ManifestFile();
        }

        /// <summary>
        /// The second argument is cast to a string path and the third to an ImageConverter, and
        /// both are passed through unchanged to the image processor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadResourceImage(object c, object d, object e)
        {
            return ((ImageProcessor)c).LoadImageWithConverter((string)d, (ImageConverter)e);
        }

        /// <summary>
        /// Assigning null removes the background image from the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object c, object d)
        {
            ((Control)c).BackgroundImage = (Image)d;
        }

        /// <summary>
        /// FlatAppearance belongs to the button, so the setters below change it in place and the
        /// button shows the new border and hover colours.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFlatAppearance(object c)
        {
            return ((ButtonBase)c).FlatAppearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderColor(object c, Color d)
        {
            ((FlatButtonAppearance)c).BorderColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMouseOverBackColor(object c, Color d)
        {
            ((FlatButtonAppearance)c).MouseOverBackColor = d;
        }

        /// <summary>
        /// FlatButtonAppearance rejects a negative size with ArgumentOutOfRangeException; zero
        /// hides the border.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderSize(object c, int d)
        {
            ((FlatButtonAppearance)c).BorderSize = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextAlign(object c, ContentAlignment d)
        {
            ((ButtonBase)c).TextAlign = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object c, Padding d)
        {
            ((Control)c).Padding = d;
        }

        /// <summary>
        /// Each call adds one more subscription, so calling it twice with the same handler runs
        /// that handler twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseClickHandler(object c, object d)
        {
            ((Control)c).MouseClick += (MouseEventHandler)d;
        }

        /// <summary>
        /// Index 0 is the top of the z-order; the control must already belong to the collection or
        /// SetChildIndex throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlChildIndex(object c, object d, int e)
        {
            ((Control.ControlCollection)c).SetChildIndex((Control)d, e);
        }

        /// <summary>
        /// Returns false once the last element has passed, which ends the loop; changing the
        /// collection during the walk invalidates the enumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveEnumeratorNext(object c)
        {
            return ((System.Collections.IEnumerator)c).MoveNext();
        }

        /// <summary>
        /// Used with AreTypesEqual to compare a runtime Type against a type handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        /// <summary>
        /// Compares Type identity, so a derived type does not equal its base type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreTypesEqual(Type c, Type d)
        {
            return c == d;
        }

        /// <summary>
        /// Returns the row collection itself, which ClearGridRows and GetGridRowAt then act on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object c)
        {
            return ((DataGridView)c).Rows;
        }

        /// <summary>
        /// On a grid bound through DataSource, clearing rows directly throws
        /// InvalidOperationException; the binding has to be changed instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridRows(object c)
        {
            ((DataGridViewRowCollection)c).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureImage(object c, object d)
        {
            ((PictureBox)c).Image = (Image)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadDynamicResult(object c)
        {
            return ((FolderNodeLoader)c).SettingsFile();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object c, object d)
        {
            ((DataGridView)c).DataSource = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadDynamicProperty(object c)
        {
            return ((FolderNodeLoader)c).OutputFile();
        }

        /// <summary>
        /// Passes the object and the flag to TreeXmlBridge.LoadTable and returns its result
        /// untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BindDynamicOperation(object c, bool d)
        {
            return TreeXmlBridge.LoadTable(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridColumns(object c)
        {
            ((DataGridViewColumnCollection)c).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAutoSizeMode(object c, DataGridViewAutoSizeColumnsMode d)
        {
            ((DataGridView)c).AutoSizeColumnsMode = d;
        }

        /// <summary>
        /// Forwards all three arguments unchanged to GridHelper.SetColumnHeaderText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForwardCallSite(object c, object d, object e)
        {
            GridHelper.SetColumnHeaderText(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadDynamicHandle(object c)
        {
            return ((FolderNodeLoader)c).TemplateFile();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertToHelperValue(object c)
        {
            return GridHelper.GetLastRow(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object c)
        {
            return ((DataGridViewRow)c).Cells;
        }

        /// <summary>
        /// The index is zero-based within the row; a value at or past the cell count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object c, int d)
        {
            return ((DataGridViewCellCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object c, object d)
        {
            ((DataGridViewCell)c).Value = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertWithHelper(object c)
        {
            return global::FileUtilities.FileTools.ParseSearchPattern(c);
        }

        /// <summary>
        /// The string overload of StartsWith compares by the current culture; an empty prefix
        /// always matches and a null prefix throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringStartsWith(object c, object d)
        {
            return ((string)c).StartsWith((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingResource()
        {
            return global::swtoolbar.Properties.Resources.slddrw;
        }

        /// <summary>
        /// Tag holds any object; GetBandTag returns the same reference later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandTag(object c, object d)
        {
            ((DataGridViewBand)c).Tag = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadDynamicFlagValue(object c)
        {
            return ((FolderNodeLoader)c).IsFileNode();
        }

        /// <summary>
        /// Counts UTF-16 code units, so a character outside the basic plane counts as two.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileTrailingName(object c)
        {
            return global::FileUtilities.FileTools.GetTrailingName(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolbarImage()
        {
            return global::swtoolbar.Properties.Resources.mPLLEKQHM39();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolbarIcon()
        {
            return global::swtoolbar.Properties.Resources.QDYLEiVB7Wq();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadDynamicCollection(object c)
        {
            return ((FolderNodeLoader)c).ParentPath();
        }

        /// <summary>
        /// string.Concat treats null as empty, so ("a", null, "c") gives "ac".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        /// <summary>
        /// Returns false while any parent is hidden, even when the control's own Visible was set to
        /// true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetControlVisible(object c)
        {
            return ((Control)c).Visible;
        }

        /// <summary>
        /// Forwards the grid and both integers to GridHelper.MeasureGridHeight; the int result
        /// suits SetControlHeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ResolveGridCellIndex(object c, object d, int e, int o)
        {
            return ((GridHelper)c).MeasureGridHeight((DataGridView)d, e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(object c, int d)
        {
            ((Control)c).Height = d;
        }

        /// <summary>
        /// RowIndex is -1 when the event comes from a column header cell, which GetGridRowAt would
        /// reject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellEventRowIndex(object c)
        {
            return ((DataGridViewCellEventArgs)c).RowIndex;
        }

        /// <summary>
        /// Zero-based row index; the row is returned untyped for GetRowCells or GetBandTag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object c, int d)
        {
            return ((DataGridViewRowCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandTag(object c)
        {
            return ((DataGridViewBand)c).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessCollectionItems(object c)
        {
            Workspace2.Open(c);
        }

        /// <summary>
        /// Focus returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object c)
        {
            return ((Control)c).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPictureLocation(object c)
        {
            return ((PictureBox)c).ImageLocation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetKeyPressChar(object c)
        {
            return ((KeyPressEventArgs)c).KeyChar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboDataSource(object c)
        {
            return ((DataGridViewComboBoxCell)c).DataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboDataSource(object c, object d)
        {
            ((DataGridViewComboBoxCell)c).DataSource = d;
        }

        /// <summary>
        /// ExpandAll opens this node and every descendant, not just one level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExpandTreeNode(object c)
        {
            ((TreeNode)c).ExpandAll();
        }

        /// <summary>
        /// With true only this node closes and its children keep their state; with false the
        /// children are collapsed as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CollapseTreeNode(object c, bool d)
        {
            ((TreeNode)c).Collapse(d);
        }

        /// <summary>
        /// KeyCode is the key alone, without Shift, Ctrl or Alt bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetPressedKeyCode(object c)
        {
            return ((KeyEventArgs)c).KeyCode;
        }

        /// <summary>
        /// Removes leading and trailing whitespace only: "  a b  " becomes "a b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object c)
        {
            return ((string)c).Trim();
        }

        /// <summary>
        /// SendToBack also moves the control last in its parent's docking order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendControlToBack(object c)
        {
            ((Control)c).SendToBack();
        }

        /// <summary>
        /// BringToFront also moves the control first in its parent's docking order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BringControlToFront(object c)
        {
            ((Control)c).BringToFront();
        }

        /// <summary>
        /// Returns the zero-based position at which the node was appended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddTreeNode(object c, object d)
        {
            return ((TreeNodeCollection)c).Add((TreeNode)d);
        }

        /// <summary>
        /// With SearchOption.AllDirectories every subfolder is searched; with TopDirectoryOnly just
        /// the given folder is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryFiles(object c, object d, SearchOption e)
        {
            return ((DirectoryInfo)c).GetFiles((string)d, e);
        }

        /// <summary>
        /// FullName is the absolute path of the file or folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileSystemFullName(object c)
        {
            return ((FileSystemInfo)c).FullName;
        }

        /// <summary>
        /// Keeps the text from the index onward: ("abcdef", 2) gives "cdef"; an index equal to the
        /// length gives "" and a larger one throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int d)
        {
            return ((string)c).Substring(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeNodeTag(object c, object d)
        {
            ((TreeNode)c).Tag = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectorySubdirectories(object c, object d, SearchOption e)
        {
            return ((DirectoryInfo)c).GetDirectories((string)d, e);
        }

        /// <summary>
        /// Inserts before the given position; an index above the node count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertTreeNode(object c, int d, object e)
        {
            ((TreeNodeCollection)c).Insert(d, (TreeNode)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodeTag(object c)
        {
            return ((TreeNode)c).Tag;
        }

        /// <summary>
        /// Adjacent separators yield empty entries, so "a,,b" split on ',' gives "a", "", "b"; a
        /// null or empty separator array splits on whitespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object c, object d)
        {
            return ((string)c).Split((char[])d);
        }

        /// <summary>
        /// TreeNodeCollection matches keys without regard to case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TreeNodesContainKey(object c, object d)
        {
            return ((TreeNodeCollection)c).ContainsKey((string)d);
        }

        /// <summary>
        /// The string indexer returns null when no node has the key, so callers check
        /// TreeNodesContainKey first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodeByKey(object c, object d)
        {
            return ((TreeNodeCollection)c)[(string)d];
        }

        /// <summary>
        /// Expands the node's ancestors and scrolls the tree so the node is on screen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureTreeNodeVisible(object c)
        {
            ((TreeNode)c).EnsureVisible();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadStateFlag(object c)
        {
            return ((IRowFilterState)c).bdqQjJUEoJ2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseFormInstance(object c)
        {
            ((Form)c).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionValue()
        {
            return SolidWorksSessionManager.s5ck040Qxm2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEnvironmentReady()
        {
            return SetupHelper.HasLicense();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetSessionFlag(bool c)
        {
            return SolidWorksSessionManager.ICYk02BvQBs(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFeatureEnabled()
        {
            return PptAddinSettings.CheckEmptyStringsEqual();
        }

        /// <summary>
        /// This is the SolidWorks document-type integer from IModelDoc2, not System.Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetModelDocType(object c)
        {
            return ((global::SolidWorks.Interop.sldworks.IModelDoc2)c).GetType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataTableRows(object c)
        {
            return ((DataTable)c).Rows;
        }

        /// <summary>
        /// Works for any IEnumerable, such as the DataRowCollection from GetDataTableRows; use it
        /// with the same MoveNext-then-Current order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataCollectionEnumerator(object c)
        {
            return ((System.Collections.IEnumerable)c).GetEnumerator();
        }

        /// <summary>
        /// Reads the column by zero-based ordinal; database nulls come back as DBNull.Value, not
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowItem(object c, int d)
        {
            return ((DataRow)c)[d];
        }

        /// <summary>
        /// Culture-sensitive search returning the zero-based position or -1: ("abc", "c") gives 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfString(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseResource(object c)
        {
            ErrorReporting.ErrorLogger.Report(c);
        }

        /// <summary>
        /// The char overload searches ordinally and returns -1 when the character is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object c, char d)
        {
            return ((string)c).IndexOf(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullValue(object c)
        {
            return TextFileHelper.HasWideChar(c);
        }

        /// <summary>
        /// Keeps only the first d characters: ("abcdef", 2) gives "ab"; passing -1 from a failed
        /// IndexOf search throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TruncateStringAt(object c, int d)
        {
            return ((string)c).Remove(d);
        }

        /// <summary>
        /// Blocks until the user closes the box; with one argument the only button is OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object c)
        {
            return MessageBox.Show((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionObject(object c)
        {
            return SolidWorksSessionManager.GetActiveDocumentOf(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomModelToFit(object c)
        {
            ((global::SolidWorks.Interop.sldworks.IModelDoc2)c).ViewZoomtofit2();
        }

        /// <summary>
        /// Returns the boolean result of the SolidWorks rebuild call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RebuildModel(object c)
        {
            return ((global::SolidWorks.Interop.sldworks.IModelDoc2)c).EditRebuild3();
        }

        /// <summary>
        /// Ordinal value comparison; two nulls are equal, and null differs from "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object c, object d)
        {
            return (string)c != (string)d;
        }

        /// <summary>
        /// Builds a runtime binder for a dynamic conversion to the second type, with the third type
        /// as the calling context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertBinderValue(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags c, Type d, Type e)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(c, d, e);
        }

        /// <summary>
        /// Local time, not UTC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Creates every missing folder on the path, does nothing if it already exists, and returns
        /// its DirectoryInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectoryPath(object c)
        {
            return System.IO.Directory.CreateDirectory((string)c);
        }

        /// <summary>
        /// Set before the dialog is shown; the text appears above the folder tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFolderDescription(object c, object d)
        {
            ((FolderBrowserDialog)c).Description = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowNewFolderButton(object c, bool d)
        {
            ((FolderBrowserDialog)c).ShowNewFolderButton = d;
        }
    }
}
