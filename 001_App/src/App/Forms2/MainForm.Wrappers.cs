/*
 * Holds static helpers for MainForm that take loosely typed object arguments, cast them to Windows
 * Forms, System.IO, string or SolidWorks interop types, and make exactly one call each. The call
 * is either a framework member or a static method on another application class, and the helper
 * returns that call's result unchanged. Every helper carries MethodImplOptions.NoInlining, so the
 * JIT keeps each one as its own call frame instead of folding it into the caller. No state is
 * shared and no call order is enforced. An argument of the wrong type fails the cast with
 * InvalidCastException, and a null argument passes the cast but then throws NullReferenceException
 * on member access.
 */
using System;
using SolidWorks.Interop.sldworks;

namespace App.Forms2 {
    internal partial class MainForm : System.Windows.Forms.Form {
        /// <summary>
        /// Image.FromFile decodes the file at the given string path. It throws
        /// FileNotFoundException when the file is missing and OutOfMemoryException when the format
        /// is not a recognised image. The file stays locked until the returned Image is disposed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadImage(object path) {
            return System.Drawing.Image.FromFile((string)path);
        }
        /// <summary>
        /// Appends the image at the end of the ImageList collection, so its index is the previous
        /// count: the first image is 0 and the next is 1. Those indices are what SetNodeImageIndex
        /// and SetSelectedImageIndex refer to once the list is attached with SetTreeImageList.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddImageToList(object images, object image) {
            ((System.Windows.Forms.ImageList.ImageCollection)images).Add((System.Drawing.Image)image);
        }
        /// <summary>
        /// Attaches the image list to the tree. From then on, every node's ImageIndex and
        /// SelectedImageIndex are looked up in this list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeImageList(object tree, object imageList) {
            ((System.Windows.Forms.TreeView)tree).ImageList = (System.Windows.Forms.ImageList)imageList;
        }
        /// <summary>
        /// Returns whatever FileUtilities.FileTools.GetSecondField produces for the value; no
        /// conversion happens here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object UnwrapValue(object value) {
            return FileUtilities.FileTools.GetSecondField(value);
        }
        /// <summary>
        /// Tag holds any object on the menu item, and a Click handler can read it back from the
        /// sender.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemTag(object item, object tag) {
            ((System.Windows.Forms.ToolStripItem)item).Tag = tag;
        }
        /// <summary>
        /// Adds a subscription rather than replacing one, so calling this twice with the same
        /// handler makes it run twice per click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItemClickHandler(object item, object handler) {
            ((System.Windows.Forms.ToolStripItem)item).Click += (System.EventHandler)handler;
        }
        /// <summary>
        /// The cast requires a ToolStripDropDownItem such as a menu item. A plain ToolStripItem
        /// fails with InvalidCastException. The collection returned is the live one, so items added
        /// to it appear in the submenu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object item) {
            return ((System.Windows.Forms.ToolStripDropDownItem)item).DropDownItems;
        }
        /// <summary>
        /// Returns the zero-based position the item received in the collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddToolStripItem(object items, object item) {
            return ((System.Windows.Forms.ToolStripItemCollection)items).Add((System.Windows.Forms.ToolStripItem)item);
        }
        /// <summary>
        /// Returns the count computed by SettingsStore.SettingsManager.CountMatchingItems for the
        /// two values; this helper does no comparison of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CompareValues(object first, object second) {
            return SettingsStore.SettingsManager.CountMatchingItems(first, second);
        }
        /// <summary>
        /// Passes the code and message straight to Toolkit.Reporting.Workspace2.LogCodeWithMessage
        /// and keeps nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIndexedValue(int code, object message) {
            Toolkit.Reporting.Workspace2.LogCodeWithMessage(code, message);
        }
        /// <summary>
        /// FindForm walks up the parent chain and returns null when the control is not hosted on
        /// any form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object control) {
            return ((System.Windows.Forms.Control)control).FindForm();
        }
        /// <summary>
        /// Forwards the target and flag to AppHelpers.ShellHelper.SetEnabled without checking the
        /// target's type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnabledState(object target, bool enabled) {
            AppHelpers.ShellHelper.SetEnabled(target, enabled);
        }
        /// <summary>
        /// Forwards to SettingsStore.SettingsManager.RestoreWindowBounds. The same form and key
        /// passed to ApplyWithFlag reach SaveWindowBounds, so the two use one key for the same
        /// window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AssignValue(object form, object key) {
            SettingsStore.SettingsManager.RestoreWindowBounds(form, key);
        }
        /// <summary>
        /// Returns the result of SettingsStore.SettingsManager.MatchesControlValue for the control
        /// and value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasMatch(object control, object value) {
            return SettingsStore.SettingsManager.MatchesControlValue(control, value);
        }
        /// <summary>
        /// Forwards to SettingsStore.SettingsManager.SaveWindowBounds and passes the flag through
        /// untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyWithFlag(object form, object key, bool flag) {
            SettingsStore.SettingsManager.SaveWindowBounds(form, key, flag);
        }
        /// <summary>
        /// Returns the session manager's active document as an untyped object, so callers must cast
        /// it before using it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentDocument() {
            return BinderServices.SolidWorksSessionManager.GetActiveDocument();
        }
        /// <summary>
        /// Hands the value to ErrorReporting.ErrorLogger.Release.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseHandle(object value) {
            ErrorReporting.ErrorLogger.Release(value);
        }
        /// <summary>
        /// Clearing a collection also removes every descendant, because child nodes belong to the
        /// nodes being removed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearTreeNodes(object nodes) {
            ((System.Windows.Forms.TreeNodeCollection)nodes).Clear();
        }
        /// <summary>
        /// ShowDialog blocks until the form closes and returns the DialogResult the form set. A
        /// modally shown form is hidden on close, not disposed, so its controls can still be read
        /// after this returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowModalDialog(object form) {
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }
        /// <summary>
        /// An invisible item takes no space in its menu or strip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemVisible(object item, bool visible) {
            ((System.Windows.Forms.ToolStripItem)item).Visible = visible;
        }
        /// <summary>
        /// Returns the result of BinderServices.SolidWorksSessionManager.RestorePreferences for the
        /// two flags; this helper does not combine them itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CombineFlags(bool first, bool second) {
            return BinderServices.SolidWorksSessionManager.RestorePreferences(first, second);
        }
        /// <summary>
        /// PerformClick raises the item's Click event as if the user had clicked it, so handlers
        /// added through AddItemClickHandler run synchronously before this returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClickItem(object item) {
            ((System.Windows.Forms.ToolStripItem)item).PerformClick();
        }
        /// <summary>
        /// Returns the grid's live row collection, which ClearGridRows can then empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid) {
            return ((System.Windows.Forms.DataGridView)grid).Rows;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearGridRows(object rows) {
            ((System.Windows.Forms.DataGridViewRowCollection)rows).Clear();
        }
        /// <summary>
        /// Returns the grid's live column collection, for use with ClearGridColumns and
        /// HasGridColumn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object grid) {
            return ((System.Windows.Forms.DataGridView)grid).Columns;
        }
        /// <summary>
        /// Removing every column also discards the cell data those columns displayed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearGridColumns(object columns) {
            ((System.Windows.Forms.DataGridViewColumnCollection)columns).Clear();
        }
        /// <summary>
        /// Returns the object made by ColumnBuilder.CreateColumn for the given name and the two
        /// flags. The builder argument must be a DataGridColumns.ColumnBuilder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object QueryRecord(object builder, object name, bool first, bool second) {
            return ((DataGridColumns.ColumnBuilder)builder).CreateColumn((string)name, first, second);
        }
        /// <summary>
        /// Calls ColumnBuilder.EnsureColumn with the name and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveRecord(object builder, object name) {
            ((DataGridColumns.ColumnBuilder)builder).EnsureColumn((string)name);
        }
        /// <summary>
        /// Length counts UTF-16 code units, and an empty string gives 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text) {
            return ((string)text).Length;
        }
        /// <summary>
        /// Contains(string) matches a column's Name property, not its header text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasGridColumn(object columns, object name) {
            return ((System.Windows.Forms.DataGridViewColumnCollection)columns).Contains((string)name);
        }
        /// <summary>
        /// Returns ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocument for the flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateBoolWrapper(bool flag) {
            return ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocument(flag);
        }
        /// <summary>
        /// Because of the cast, GetType here binds to IModelDoc2.GetType, which returns the
        /// SolidWorks document type as an int (part, assembly or drawing), not
        /// System.Object.GetType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDocumentType(object model) {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetType();
        }
        /// <summary>
        /// The list must be a List&lt;string&gt;. Any other generic list fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list) {
            return ((System.Collections.Generic.List<string>)list).Count;
        }
        /// <summary>
        /// ExpandAll opens every node at every depth, unlike ExpandNode, which opens a single node.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExpandAllNodes(object tree) {
            ((System.Windows.Forms.TreeView)tree).ExpandAll();
        }
        /// <summary>
        /// Returns the result of ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocumentDirectory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadDefaultSettings() {
            return ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocumentDirectory();
        }
        /// <summary>
        /// ToArray copies the elements into a new array, so later changes to the list do not reach
        /// the returned array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToStringArray(object list) {
            return ((System.Collections.Generic.List<string>)list).ToArray();
        }
        /// <summary>
        /// Forwards the flag and count to
        /// ActiveDocumentAccess.SolidWorksDocumentHelper.RefreshDocumentCache.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveState(bool flag, int count) {
            ActiveDocumentAccess.SolidWorksDocumentHelper.RefreshDocumentCache(flag, count);
        }
        /// <summary>
        /// Returns the first zero-based position of the character, or -1 when it is absent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FindCharIndex(object text, char value) {
            return ((string)text).IndexOf(value);
        }
        /// <summary>
        /// Returns the last position of the character, or -1. For "C:\a\part.sldprt" and '.', the
        /// result is 9.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int FindLastCharIndex(object text, char value) {
            return ((string)text).LastIndexOf(value);
        }
        /// <summary>
        /// Remove keeps only the characters before startIndex. With index 9, "C:\a\part.sldprt"
        /// becomes "C:\a\part". An index of -1 from a failed search throws
        /// ArgumentOutOfRangeException, so the index must be checked first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TruncateText(object text, int startIndex) {
            return ((string)text).Remove(startIndex);
        }
        /// <summary>
        /// TreeNodeCollection keys are matched against node Name values case-insensitively, and
        /// only within this one collection level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasTreeNodeKey(object nodes, object key) {
            return ((System.Windows.Forms.TreeNodeCollection)nodes).ContainsKey((string)key);
        }
        /// <summary>
        /// The string indexer returns null when no node at this level has the key; it does not
        /// throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeNodeByKey(object nodes, object key) {
            return ((System.Windows.Forms.TreeNodeCollection)nodes)[(string)key];
        }
        /// <summary>
        /// Creates a node with Name set to the key and Text to the text, appends it, and returns
        /// the new node. With HasTreeNodeKey and GetTreeNodeByKey, this allows find-or-add by key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddTreeNode(object nodes, object key, object text) {
            return ((System.Windows.Forms.TreeNodeCollection)nodes).Add((string)key, (string)text);
        }
        /// <summary>
        /// Reports whether the tree currently shows check boxes next to its nodes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetCheckBoxesEnabled(object tree) {
            return ((System.Windows.Forms.TreeView)tree).CheckBoxes;
        }
        /// <summary>
        /// Node Checked values only show on screen while check boxes are enabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxesEnabled(object tree, bool enabled) {
            ((System.Windows.Forms.TreeView)tree).CheckBoxes = enabled;
        }
        /// <summary>
        /// The collection must be a TreeModel.NodeCollection. Its Fill result for the tree is
        /// returned unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BuildTree(object collection, object tree) {
            return ((TreeModel.NodeCollection)collection).Fill((System.Windows.Forms.TreeView)tree);
        }
        /// <summary>
        /// Setting Checked raises the tree's BeforeCheck and AfterCheck events, so check handlers
        /// also run for changes made in code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeChecked(object node, bool isChecked) {
            ((System.Windows.Forms.TreeNode)node).Checked = isChecked;
        }
        /// <summary>
        /// Calls ShellHelpers.ProcessLauncher.UpdateStatus with no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetSession() {
            ShellHelpers.ProcessLauncher.UpdateStatus();
        }
        /// <summary>
        /// Exists returns false rather than throwing for a missing path. FileSystemInfo caches this
        /// state on first access, so a file created later is not seen without Refresh.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PathExists(object info) {
            return ((System.IO.FileSystemInfo)info).Exists;
        }
        /// <summary>
        /// Extension includes the leading dot, for example ".SLDPRT", and is empty when the name
        /// has none. Passing it through ToLowerText gives ".sldprt" for a case-sensitive
        /// AreStringsEqual check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFileExtension(object info) {
            return ((System.IO.FileSystemInfo)info).Extension;
        }
        /// <summary>
        /// ToLower uses the current culture's casing rules.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text) {
            return ((string)text).ToLower();
        }
        /// <summary>
        /// String == compares ordinally and case-sensitively; two nulls compare equal, and null
        /// never equals a non-null string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object first, object second) {
            return (string)first == (string)second;
        }
        /// <summary>
        /// FullName is the absolute path, including the file name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFullPath(object info) {
            return ((System.IO.FileSystemInfo)info).FullName;
        }
        /// <summary>
        /// Returns SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument for the value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedItem(object value) {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(value);
        }
        /// <summary>
        /// The index points into the tree's ImageList and is the image shown while the node is
        /// selected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedImageIndex(object node, int index) {
            ((System.Windows.Forms.TreeNode)node).SelectedImageIndex = index;
        }
        /// <summary>
        /// The index points into the tree's ImageList. An index past the end of the list shows no
        /// image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeImageIndex(object node, int index) {
            ((System.Windows.Forms.TreeNode)node).ImageIndex = index;
        }
        /// <summary>
        /// Returns the node's live child collection, to be used with AddChildNode and the key
        /// lookups.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildNodes(object node) {
            return ((System.Windows.Forms.TreeNode)node).Nodes;
        }
        /// <summary>
        /// Returns the position the node took. Adding a node that already belongs to a tree throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddChildNode(object nodes, object node) {
            return ((System.Windows.Forms.TreeNodeCollection)nodes).Add((System.Windows.Forms.TreeNode)node);
        }
        /// <summary>
        /// Type.GetTypeFromHandle turns the runtime handle, as produced by typeof, back into its
        /// Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type ResolveType(System.RuntimeTypeHandle handle) {
            return System.Type.GetTypeFromHandle(handle);
        }
        /// <summary>
        /// Binder.Convert builds a CallSiteBinder for a dynamic conversion to the given type,
        /// evaluated in the context type's accessibility; the binder is returned as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertValue(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, System.Type type, System.Type context) {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }
        /// <summary>
        /// Ordinal, case-sensitive inequality, the exact negation of AreStringsEqual.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(object first, object second) {
            return (string)first != (string)second;
        }
        /// <summary>
        /// EditRebuild3 rebuilds only the features that need it and returns true when the rebuild
        /// succeeds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool RebuildModel(object model) {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
        }
        /// <summary>
        /// The Name set here is the key that HasTreeNodeKey and GetTreeNodeByKey search for.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeKey(object node, object key) {
            ((System.Windows.Forms.TreeNode)node).Name = (string)key;
        }
        /// <summary>
        /// Name is the last path segment with its extension but without the directory, for example
        /// "part.sldprt".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFileName(object info) {
            return ((System.IO.FileSystemInfo)info).Name;
        }
        /// <summary>
        /// Passes both values to
        /// SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StoreValue(object first, object second) {
            SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(first, second);
        }
        /// <summary>
        /// Passes the value to ShellHelpers.ProcessLauncher.ProcessFileContent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ProcessItem(object value) {
            ShellHelpers.ProcessLauncher.ProcessFileContent(value);
        }
        /// <summary>
        /// Substring keeps the text from startIndex to the end. For "C:\a\part" with startIndex 5,
        /// the result is "part". An index past the length throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object text, int startIndex) {
            return ((string)text).Substring(startIndex);
        }
        /// <summary>
        /// The integer indexer throws ArgumentOutOfRangeException outside 0 to Count minus 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeAt3(object nodes, int index) {
            return ((System.Windows.Forms.TreeNodeCollection)nodes)[index];
        }
        /// <summary>
        /// Expand opens only this node. Its children keep their own expanded state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExpandNode(object node) {
            ((System.Windows.Forms.TreeNode)node).Expand();
        }
        /// <summary>
        /// Forwards the count to ActiveDocumentAccess.SolidWorksDocumentHelper.TrimOpenDocuments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgress(int count) {
            ActiveDocumentAccess.SolidWorksDocumentHelper.TrimOpenDocuments(count);
        }
        /// <summary>
        /// Returns only the exception's Message, without its type, stack trace or inner exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetErrorMessage(object exception) {
            return ((System.Exception)exception).Message;
        }
        /// <summary>
        /// Hands the value to ShellHelpers.ProcessLauncher.Release.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeResource(object value) {
            ShellHelpers.ProcessLauncher.Release(value);
        }
        /// <summary>
        /// Passes the three values in order to ShellHelpers.ProcessLauncher.AppendReplacedTwice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeOperation(object first, object second, object third) {
            ShellHelpers.ProcessLauncher.AppendReplacedTwice(first, second, third);
        }
        /// <summary>
        /// Returns a non-generic enumerator over the nodes at this level only, not their
        /// descendants.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeEnumerator(object nodes) {
            return ((System.Windows.Forms.TreeNodeCollection)nodes).GetEnumerator();
        }
        /// <summary>
        /// Current is valid only after MoveToNextItem has returned true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object enumerator) {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeKey(object node) {
            return ((System.Windows.Forms.TreeNode)node).Name;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNodeImageIndex(object node) {
            return ((System.Windows.Forms.TreeNode)node).ImageIndex;
        }
        /// <summary>
        /// Returns false once the last node has been passed. Changing the collection during the
        /// loop can break the enumeration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveToNextItem(object enumerator) {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }
        /// <summary>
        /// Calls Dispose on the argument. An object that does not implement IDisposable fails the
        /// cast with InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeEnumerator(object disposable) {
            ((System.IDisposable)disposable).Dispose();
        }
        /// <summary>
        /// Tag holds any object on the node, and it can be read back later from the node itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeTag(object node, object tag) {
            ((System.Windows.Forms.TreeNode)node).Tag = tag;
        }
        /// <summary>
        /// IsDisposed stays true once the control has been disposed, and any further use of it
        /// throws ObjectDisposedException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsFormDisposed(object control) {
            return ((System.Windows.Forms.Control)control).IsDisposed;
        }
        /// <summary>
        /// Parent is null for a top-level node.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParentNode(object node) {
            return ((System.Windows.Forms.TreeNode)node).Parent;
        }
        /// <summary>
        /// Index is the node's position within its parent's collection, or within the tree's root
        /// nodes for a top-level node.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNodeIndex(object node) {
            return ((System.Windows.Forms.TreeNode)node).Index;
        }
    }
}
