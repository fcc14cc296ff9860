/*
 * Static pass-through helpers for the configuration form: each takes its arguments as object,
 * casts them to a concrete WinForms, System.IO, System.Data, SolidWorks or project type, and
 * performs exactly one member access or call. The helpers keep no state and do not depend on one
 * another, so they can be called in any order. A cast fails with InvalidCastException when the
 * argument has another type. A null target passes the cast but then throws NullReferenceException
 * on the member access, except in the few helpers that hand the object on to another static
 * method.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SolidConfigTools
{
    internal partial class ConfigurationForm : Form
    {
        internal static void SetButtonVisualStyle(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// The += adds a new subscription on each call, so registering the same handler twice makes
        /// it fire twice per click.
        /// </summary>
        internal static void AddMouseClickHandler(object target, object value)
        {
            ((Control)target).MouseClick += (MouseEventHandler)(value);
        }

        /// <summary>
        /// A control that already belongs to another collection is moved out of it, because a
        /// control can have only one parent.
        /// </summary>
        internal static void AddControl(object target, object value)
        {
            ((Control.ControlCollection)target).Add((Control)(value));
        }

        /// <summary>
        /// The child index sets z-order and docking order: index 0 is the front-most control and is
        /// docked last.
        /// </summary>
        internal static void SetControlIndex(object target, object value, int index)
        {
            ((Control.ControlCollection)target).SetChildIndex((Control)(value), index);
        }

        internal static bool AdvanceEnumerator(object target)
        {
            // Returns false once the enumerator is past its last element, so a while loop over it
            // ends there.
            return ((IEnumerator)target).MoveNext();
        }

        internal static void ReleaseResource(object target)
        {
            ((IDisposable)target).Dispose();
        }

        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return Metadata.MetadataResolver.GetTypeHandle(token);
        }

        internal static Type TypeFromHandle(RuntimeTypeHandle target)
        {
            // Type.GetTypeFromHandle returns null for a default handle, so the result can be null
            // when the resolved handle is empty.
            return (Type.GetTypeFromHandle(target));
        }

        internal static bool IsSameType(Type target, Type value)
        {
            // Type's == operator compares the two runtime types directly, with no derived-type or
            // interface check, so a subclass never matches its base.
            return target == value;
        }

        internal static object GetGridRows(object target)
        {
            return (((DataGridView)target).Rows);
        }

        internal static void ClearRows(object target)
        {
            ((DataGridViewRowCollection)target).Clear();
        }

        internal static void SetPictureImage(object target, object value)
        {
            ((PictureBox)target).Image = (Image)(value);
        }

        internal static object GetWrappedValue(object target)
        {
            return ((App.TreeNodes.TreeNodeFileLoader)target).GetBackupPath();
        }

        internal static void SetGridDataSource(object target, object value)
        {
            ((DataGridView)target).DataSource = (value);
        }

        internal static object GetWrappedItem(object target)
        {
            return ((App.TreeNodes.TreeNodeFileLoader)target).GetIndexPath();
        }

        internal static object InvokeWithFlag(object target, bool flag)
        {
            return TreeXmlExport.TreeExportHelper.ExportTree(target, flag);
        }

        internal static object GetGridColumns(object target)
        {
            return (((DataGridView)target).Columns);
        }

        internal static void ClearColumns(object target)
        {
            ((DataGridViewColumnCollection)target).Clear();
        }

        internal static void SetAutoSizeColumnsMode(object target, DataGridViewAutoSizeColumnsMode value)
        {
            ((DataGridView)target).AutoSizeColumnsMode = value;
        }

        internal static void RunTripleOperation(object target, object column, object value)
        {
            DataGridTools.DataGridHelper.SetColumnValueIfPresent(target, column, value);
        }

        internal static object GetWrappedCollection(object target)
        {
            return ((App.TreeNodes.TreeNodeFileLoader)target).GetLogPath();
        }

        internal static object AddGridRow(object target)
        {
            return DataGridTools.DataGridHelper.AddRowAndGet(target);
        }

        internal static object GetRowCells(object target)
        {
            return (((DataGridViewRow)target).Cells);
        }

        internal static object GetCellAt(object target, int index)
        {
            // The indexer throws ArgumentOutOfRangeException for an index outside 0 to Count - 1.
            return (((DataGridViewCellCollection)target)[index]);
        }

        internal static void SetCellValue(object target, object value)
        {
            ((DataGridViewCell)target).Value = value;
        }

        internal static object ExtractValue(object target)
        {
            return FileTools.FileHelper.ParseDirectorySpec(target);
        }

        internal static bool StartsWithText(object target, object value)
        {
            // The string overload of StartsWith compares with the current culture and throws
            // ArgumentNullException for a null prefix. An empty prefix always gives true.
            return ((string)target).StartsWith((string)(value));
        }

        internal static object GetIconFirst()
        {
            return swtoolbar.Properties.Resources.GetIconFirst();
        }

        internal static object GetIconSecond()
        {
            return swtoolbar.Properties.Resources.GetIconSecond();
        }

        internal static object GetIconThird()
        {
            return swtoolbar.Properties.Resources.slddrw;
        }

        internal static object GetIconFourth()
        {
            return swtoolbar.Properties.Resources.GetIconFourth();
        }

        internal static void SetBandTag(object target, object value)
        {
            ((DataGridViewBand)target).Tag = value;
        }

        internal static bool IsWrappedEnabled(object target)
        {
            return ((App.TreeNodes.TreeNodeFileLoader)target).IsFileNode();
        }

        internal static int GetTextLength(object target)
        {
            // A null string has no length here; the call throws NullReferenceException rather than
            // returning 0.
            return (((string)target).Length);
        }

        internal static object GetTypeOrMemberName(object target)
        {
            return FileTools.FileHelper.GetTypeOrMemberName(target);
        }

        internal static object GetIconFifth()
        {
            return swtoolbar.Properties.Resources.GetIconFifth();
        }

        internal static object GetIconSixth()
        {
            return swtoolbar.Properties.Resources.GetIconSixth();
        }

        internal static object ReadWrappedName(object target)
        {
            return ((App.TreeNodes.TreeNodeFileLoader)target).GetDirectoryPath();
        }

        internal static object JoinThreeStrings(object first, object second, object third)
        {
            // string.Concat treats null parts as empty, so ("a", null, "c") gives "ac" and three
            // nulls give "".
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static bool IsControlVisible(object target)
        {
            return (((Control)target).Visible);
        }

        internal static int CompareGridCells(object target, object grid, int first, int last)
        {
            return ((GridExport.GridDataExporter)target).MeasureRowsHeight((DataGridView)grid, first, last);
        }

        internal static void SetControlHeight(object target, int value)
        {
            ((Control)target).Height = value;
        }

        internal static int GetEventRowIndex(object target)
        {
            // RowIndex is -1 when the event comes from the column header, so it must be checked
            // before it is used as a row index.
            return (((DataGridViewCellEventArgs)target).RowIndex);
        }

        internal static object GetRowAt(object target, int index)
        {
            return (((DataGridViewRowCollection)target)[index]);
        }

        internal static object GetBandTag(object target)
        {
            // Returns null when no tag has been set on the row or column.
            return (((DataGridViewBand)target).Tag);
        }

        internal static void ReleaseWrapped(object target)
        {
            Authoring.ShellHelper.Release(target);
        }

        internal static bool FocusControl(object target)
        {
            // Focus returns false when the control cannot take focus, for example when it is
            // hidden or disabled.
            return (((Control)target).Focus());
        }

        internal static object GetImageLocation(object target)
        {
            return (((PictureBox)target).ImageLocation);
        }

        internal static char GetPressedChar(object target)
        {
            // KeyChar holds the character the key produces, so Shift+a yields 'A'.
            return ((KeyPressEventArgs)target).KeyChar;
        }

        internal static object GetComboDataSource(object target)
        {
            return (((DataGridViewComboBoxCell)target).DataSource);
        }

        internal static void SetComboDataSource(object target, object value)
        {
            ((DataGridViewComboBoxCell)target).DataSource = (value);
        }

        internal static void ExpandAllNodes(object target)
        {
            ((TreeNode)target).ExpandAll();
        }

        internal static void CollapseNode(object target, bool value)
        {
            ((TreeNode)target).Collapse(value);
        }

        internal static Keys GetPressedKeyCode(object target)
        {
            // KeyCode has modifier bits removed, so Ctrl+S gives Keys.S. The modifiers must be
            // read from other properties of the event args.
            return (((KeyEventArgs)target).KeyCode);
        }

        internal static object TrimText(object target)
        {
            // Trim removes white space at both ends only; "  a b  " becomes "a b".
            return (((string)target).Trim());
        }

        internal static void SendControlToBack(object target)
        {
            ((Control)target).SendToBack();
        }

        internal static void BringControlToFront(object target)
        {
            ((Control)target).BringToFront();
        }

        internal static int AddTreeNode(object target, object value)
        {
            // Returns the zero-based index at which the node was added to the collection.
            return (((TreeNodeCollection)target).Add((TreeNode)value));
        }

        internal static object GetDirectoryFiles(object target, object pattern, SearchOption option)
        {
            // With SearchOption.AllDirectories every subfolder is searched as well, and a denied
            // subfolder makes the whole call throw.
            return (((DirectoryInfo)target).GetFiles((string)(pattern), option));
        }

        internal static object GetFullPath(object target)
        {
            return (((FileSystemInfo)target).FullName);
        }

        internal static object SubstringFrom(object target, int index)
        {
            // Substring(index) keeps everything from index on: "C:\x" with 3 gives "x". An index
            // equal to the length gives "", and a larger one throws.
            return (((string)target).Substring(index));
        }

        internal static void SetNodeTag(object target, object value)
        {
            ((TreeNode)target).Tag = (value);
        }

        internal static object GetDirectorySubfolders(object target, object pattern, SearchOption option)
        {
            return (((DirectoryInfo)target).GetDirectories((string)(pattern), option));
        }

        internal static void InsertTreeNode(object target, int index, object value)
        {
            ((TreeNodeCollection)target).Insert(index, (TreeNode)value);
        }

        internal static object GetNodeTag(object target)
        {
            return (((TreeNode)target).Tag);
        }

        internal static object SplitText(object target, object separators)
        {
            // A null or empty separator array splits on white space. Adjacent separators produce
            // empty entries, so "a,,b" split on ',' gives three parts.
            return (((string)target).Split((char[])separators));
        }

        internal static bool HasNodeKey(object target, object key)
        {
            // The key is matched against TreeNode.Name without regard to case, not against the
            // node's Text.
            return (((TreeNodeCollection)target).ContainsKey((string)(key)));
        }

        internal static object GetNodeByKey(object target, object key)
        {
            // The key indexer returns null when no node has a matching Name, so the result needs a
            // null check. HasNodeKey can test for the key first.
            return (((TreeNodeCollection)target)[(string)(key)]);
        }

        internal static void ScrollNodeIntoView(object target)
        {
            ((TreeNode)target).EnsureVisible();
        }

        internal static bool IsWrappedReady(object target)
        {
            return ((ItemCreation.IItemState)target).IsReady();
        }

        internal static void CloseWindow(object target)
        {
            ((Form)target).Close();
        }

        internal static object GetSharedInstance()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetSharedInstance();
        }

        internal static bool CheckPendingState()
        {
            return Toolbar.Support.ToolbarController.CheckPendingState();
        }

        internal static bool ConvertFlag(bool flag)
        {
            return SolidWorksAutomation2.SolidWorksLauncher.ConvertFlag(flag);
        }

        internal static bool CheckSessionActive()
        {
            return PptAuthorTools.PresentationAddin.AreEmptyStringsEqual();
        }

        internal static int GetDocumentKind(object target)
        {
            // This is IModelDoc2.GetType, which returns SolidWorks' integer document-type code. It
            // hides Object.GetType and does not return a System.Type.
            return (((IModelDoc2)target).GetType());
        }

        internal static bool IsWrappedActive(object target)
        {
            return (((ItemCreation.IItemState)target).IsActive());
        }

        internal static object GetTableRows(object target)
        {
            return (((DataTable)target).Rows);
        }

        internal static object GetCollectionEnumerator(object target)
        {
            // A DataRowCollection derives from InternalDataCollectionBase, so table rows from
            // GetTableRows can be walked with this enumerator and AdvanceEnumerator.
            return (((InternalDataCollectionBase)target).GetEnumerator());
        }

        internal static object GetRowItem(object target, int index)
        {
            // Reads the field by column position. A database null comes back as DBNull.Value, not
            // as null.
            return (((DataRow)target)[index]);
        }

        internal static int FindTextIndex(object target, object value)
        {
            // The string overload of IndexOf compares with the current culture, returns -1 when
            // the text is absent, and returns 0 for an empty search string.
            return (((string)target).IndexOf((string)(value)));
        }

        internal static bool MatchThreeArgs(object first, object second, object third)
        {
            return App.CustomProperties.CustomPropertyReader.MatchProperty(first, second, third);
        }

        internal static void ReleaseHandle2(object target)
        {
            DiagnosticsLogging.DiagnosticLogger.Release(target);
        }

        internal static object InvokeQuadOperation(object first, object second, object third, object fourth)
        {
            return App.CustomProperties.CustomPropertyReader.GetPropertyText(first, second, third, fourth);
        }

        internal static object GetWrappedResult(object target)
        {
            return (((ItemCreation.IItemState)target).GetResult());
        }

        internal static int FindCharIndex(object target, char value)
        {
            // The char overload compares ordinally and returns -1 when the character is absent.
            return (((string)target).IndexOf(value));
        }

        internal static bool IsWrappedEmpty(object target)
        {
            return TextFileTools.TextHelpers2.IsAllLatin1Text(target);
        }

        internal static object TruncateAt(object target, int index)
        {
            // Remove(index) keeps the characters before index: "part.sldprt" with 4 gives "part".
            // An index of -1, as FindCharIndex returns on a miss, throws
            // ArgumentOutOfRangeException.
            return ((string)target).Remove(index);
        }

        internal static DialogResult ShowMessage(object text)
        {
            // Blocks until the user closes the box, and shows only an OK button.
            return MessageBox.Show((string)text);
        }

        internal static object ResolveWrappedOption(object target)
        {
            return SolidWorksAutomation2.SolidWorksLauncher.ResolveOption(target);
        }

        internal static void ZoomToFitView(object target)
        {
            ((IModelDoc2)target).ViewZoomtofit2();
        }

        internal static bool RebuildModel(object target)
        {
            // EditRebuild3 returns whether the rebuild of the model succeeded. Callers need that
            // value to detect a failed rebuild.
            return ((IModelDoc2)target).EditRebuild3();
        }

        internal static bool IsTextDifferent(object target, object value)
        {
            // String inequality compares characters ordinally and is case-sensitive; two nulls
            // count as equal.
            return (string)target != (string)value;
        }

        internal static object ConvertWithBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, Type type, Type context)
        {
            // Builds a call-site binder for a dynamic conversion to the given type. The context
            // type controls which members the conversion may access.
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }

        internal static DateTime GetCurrentTime()
        {
            // DateTime.Now is local time, so values can jump at daylight-saving changes.
            return (DateTime.Now);
        }

        internal static object CreateDirectoryAt(object path)
        {
            // CreateDirectory creates every missing parent folder and returns the DirectoryInfo.
            // It does not fail when the folder already exists.
            return Directory.CreateDirectory((string)path);
        }

        internal static void SetFolderDescription(object target, object value)
        {
            ((FolderBrowserDialog)target).Description = (string)(value);
        }

        internal static void SetShowNewFolderButton(object target, bool value)
        {
            ((FolderBrowserDialog)target).ShowNewFolderButton = value;
        }

        internal static object GetSpecialFolderPath(Environment.SpecialFolder folder)
        {
            return Environment.GetFolderPath(folder);
        }

        internal static void SetSelectedFolder(object target, object value)
        {
            ((FolderBrowserDialog)target).SelectedPath = (string)(value);
        }

        internal static DialogResult ShowFolderDialog(object target)
        {
            // The dialog is modal; the call returns only after the user confirms or cancels.
            return (((CommonDialog)target).ShowDialog());
        }

        internal static void DisposeComponent(object target)
        {
            ((Component)target).Dispose();
        }

        internal static object GetSelectedFolder(object target)
        {
            // SelectedPath should be read only when ShowFolderDialog returned OK, since a
            // cancelled dialog leaves the earlier value in place.
            return (((FolderBrowserDialog)target).SelectedPath);
        }

        internal static void SetFileName(object target, object value)
        {
            ((FileDialog)target).FileName = (string)(value);
        }

        internal static void SetDialogTitle(object target, object value)
        {
            ((FileDialog)target).Title = (string)(value);
        }
    }
}
