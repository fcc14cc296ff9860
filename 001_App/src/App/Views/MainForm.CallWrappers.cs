/*
 * Provides the main form's load-button handler, its disposal and static setup, and a long run of
 * static one-line wrappers. Each wrapper takes loosely typed object arguments, casts them to a
 * concrete WinForms, file-system, SolidWorks or application helper type, and forwards to exactly
 * one member, returning its result unchanged. Every method here is marked NoInlining, so each
 * wrapper stays a distinct call. A wrong argument type surfaces as an InvalidCastException inside
 * the wrapper rather than at the caller. The load handler reads a revision string, stops if it is
 * empty, and otherwise hands the grid, the entries list and the column manager to an exporter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;

namespace App.Views
{
    internal partial class MainForm : Form
    {
        #region Methods
        /// <summary>
        /// Handles the load button by exporting grid rows for the revision text currently shown in
        /// the header menu item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLoadButtonClick(object sender, EventArgs args)
        {
            // The returned object is cast to string, and GetStringLength dereferences it next, so
            // this path expects a non-null revision.
            string revision = (string)GetMenuItemText(headerRevision);
            // Length is never negative, so only an empty revision takes this early return; for
            // example "" gives 0 and nothing is loaded.
            if (GetStringLength(revision) <= 0)
            {
                return;
            }
            // A new exporter is built on every click and bound to the revision just read.
            GridRowSync.GridColumnExporter exporter = new GridRowSync.GridColumnExporter(revision);
            // The entries field is passed by ref, so LoadGridRows may replace the list the form
            // holds. Both casts throw if the fields hold other types.
            exporter.LoadGridRows((DataGridView)gridView, ref entries, (GridColumnTools.ColumnManager)componentMap);
        }
        /// <summary>
        /// Releases the cached resource only on an explicit dispose with a non-null cache, then
        /// always calls ReleaseForm with the same flag, after the cache step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && cachedResource != null)
            {
                DisposeResource(cachedResource);
            }
            ReleaseForm(this, disposing);
        }
        /// <summary>
        /// The runtime runs this once, before the first instance is created or any static member of
        /// MainForm is used, so external services are set up before any wrapper below runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MainForm()
        {
            InitializeExternalServices();
        }
        /// <summary>
        /// Forwards to Bootstrap2.Loader2.DoNothing with no arguments and no result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupTasks()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        /// <summary>
        /// Returns the string-table entry for the given index as an object, so callers cast it back
        /// to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BoxIndex(int index) { return StringResources.StringTable.GetString(index); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReleasable() { return true; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShouldSkipLoad() { return false; }
        /// <summary>
        /// string.Concat treats a null part as empty, so ("a", "b", null, "c") gives "abc"; a
        /// non-string argument throws at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinFourStrings(object first, object second, object third, object fourth) { return string.Concat((string)first, (string)second, (string)third, (string)fourth); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadIndexedValue(object source, int index) { return DataGridTools.DataGridHelper.GetCellText(source, index); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodes(object treeView) { return ((TreeView)treeView).Nodes; }
        /// <summary>
        /// TreeNodeCollection.Count covers only the direct children of that collection, not nested
        /// nodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountTreeNodes(object nodes) { return ((TreeNodeCollection)nodes).Count; }
        /// <summary>
        /// Returns whatever DialogHelper.ValidateInput reports for the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsMissingValue(object value) { return StartupDialogs.DialogHelper.ValidateInput(value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetState() { DocumentPathTools.ModelPathFormatter.BuildModelReport(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentSession() { return AppStorage.UserDataStore.GetExecutableFolder(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinTwoStrings(object first, object second) { return string.Concat((string)first, (string)second); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinThreeStrings(object first, object second, object third) { return string.Concat((string)first, (string)second, (string)third); }
        /// <summary>
        /// File.Exists returns false instead of throwing for a null, empty or malformed path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path) { return File.Exists((string)path); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImageListImages(object imageList) { return ((ImageList)imageList).Images; }
        /// <summary>
        /// Image.FromFile throws when the file is missing, so callers can check FileExists first.
        /// GDI+ keeps the file open until the image is disposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadImageFile(object path) { return Image.FromFile((string)path); }
        /// <summary>
        /// Images are appended in order, so each image's position becomes the index later passed to
        /// SetNodeImageIndex and SetNodeSelectedImageIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddImage(object images, object image) { ((ImageList.ImageCollection)images).Add((Image)image); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeImageList(object treeView, object imageList) { ((TreeView)treeView).ImageList = (ImageList)imageList; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredPath() { return AppStorage.UserDataStore.GetDataFilePath(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapValue(object value) { return FileTools.FileHelper.GetSecondElement(value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemTag(object item, object tag) { ((ToolStripItem)item).Tag = tag; }
        /// <summary>
        /// The handler is added with +=, so attaching the same handler twice makes it run twice per
        /// click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolItemClick(object item, object handler) { ((ToolStripItem)item).Click += (EventHandler)handler; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object item) { return ((ToolStripDropDownItem)item).DropDownItems; }
        /// <summary>
        /// Returns the index at which the item was placed in the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToolItem(object items, object item) { return ((ToolStripItemCollection)items).Add((ToolStripItem)item); }
        /// <summary>
        /// Returns the int from SettingsManager.IndexOfKey for the given source and key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddSubItem(object source, object key) { return SettingsPersistence.SettingsManager.IndexOfKey(source, key); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyItem(int value, object item) { Authoring.ShellHelper.LogIntegerPrimary(value, item); }
        /// <summary>
        /// FindForm returns null when the control is not placed on a form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object control) { return ((Control)control).FindForm(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyControlFlag(object target, bool flag) { ProcessMonitor.Utilities.AppMonitor.SetTopMost(target, flag); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyBinding(object target, object source) { SettingsPersistence.SettingsManager.ApplyWindowBounds(target, source); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasMatchingValue(object control, object text) { return SettingsPersistence.SettingsManager.MatchesControlText(control, text); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyOptionalValue(object target, object value, bool flag) { SettingsPersistence.SettingsManager.BuildWindowStateString(target, value, flag); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveContext() { return SolidWorksAutomation2.SolidWorksLauncher.GetApplication(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseResource(object resource) { DiagnosticsLogging.DiagnosticLogger.ClearIfMissing(resource); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearTreeNodes(object nodes) { ((TreeNodeCollection)nodes).Clear(); }
        /// <summary>
        /// ShowDialog blocks the caller until the form closes and then returns how it was closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogResult(object form) { return ((Form)form).ShowDialog(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemVisible(object item, bool visible) { ((ToolStripItem)item).Visible = visible; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CombineFlags(bool first, bool second) { return SolidWorksAutomation2.SolidWorksLauncher.RestoreUserPreferences(first, second); }
        /// <summary>
        /// Raises the item's Click handlers synchronously, including any attached through
        /// AddToolItemClick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClickToolItem(object item) { ((ToolStripItem)item).PerformClick(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid) { return ((DataGridView)grid).Rows; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridRows(object rows) { ((DataGridViewRowCollection)rows).Clear(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object grid) { return ((DataGridView)grid).Columns; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridColumns(object columns) { ((DataGridViewColumnCollection)columns).Clear(); }
        /// <summary>
        /// Passes the name and both flags straight to ColumnManager.GetOrCreateColumn and returns
        /// its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenDocument(object manager, object name, bool first, bool second) { return ((GridColumnTools.ColumnManager)manager).GetOrCreateColumn((string)name, first, second); }
        /// <summary>
        /// Calls ColumnManager.AddTextColumn with the given name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetActiveDocument2(object manager, object name) { ((GridColumnTools.ColumnManager)manager).AddTextColumn((string)name); }
        /// <summary>
        /// A null argument throws NullReferenceException here rather than returning zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text) { return ((string)text).Length; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ColumnExists(object columns, object name) { return ((DataGridViewColumnCollection)columns).Contains((string)name); }
        /// <summary>
        /// Calls the column manager's YMONmufMGSL method with the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindGridView(object manager, object grid) { ((GridColumnTools.ColumnManager)manager).YMONmufMGSL((DataGridView)grid); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateSettingsObject(bool flag) { return ActiveDocumentAccess.SolidWorksDocumentHelper.eh4XKtd5TN(flag); }
        /// <summary>
        /// The cast to IModelDoc2 selects the interface's int-returning GetType, not
        /// Object.GetType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDocumentType(object document) { return ((IModelDoc2)document).GetType(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list) { return ((List<string>)list).Count; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExpandAllNodes(object treeView) { ((TreeView)treeView).ExpandAll(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDefaultSet() { return ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveDocumentFolder(); }
        /// <summary>
        /// ToArray copies the list, so later changes to the list do not affect the returned array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringArray(object list) { return ((List<string>)list).ToArray(); }
        /// <summary>
        /// Forwards the flag and value to SolidWorksDocumentHelper.RefreshDocumentCache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimeout(bool flag, int value) { ActiveDocumentAccess.SolidWorksDocumentHelper.RefreshDocumentCache(flag, value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentOptions() { return ActiveDocumentAccess.SolidWorksDocumentHelper.q5iXvtJd6g(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRecognizedValue(object value) { return PptAuthorTools.PresentationAddin.IsAssembly(value); }
        /// <summary>
        /// Forwards row, column and value to ComHelper.BF0bJV2jHfH.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteCell(int row, int column, object value) { ComHelpers.ComHelper.BF0bJV2jHfH(row, column, value); }
        /// <summary>
        /// IndexOf returns -1 when the character is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindCharIndex(object text, char character) { return ((string)text).IndexOf(character); }
        /// <summary>
        /// LastIndexOf also returns -1 when absent; for "part.sldprt" and '.' it gives 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindLastCharIndex(object text, char character) { return ((string)text).LastIndexOf(character); }
        /// <summary>
        /// Remove keeps only the text before the index, so "part.sldprt" with 4 gives "part". An
        /// index of -1 throws ArgumentOutOfRangeException, so results of the two searches above
        /// must be checked first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimFromIndex(object text, int index) { return ((string)text).Remove(index); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasNodeKey(object nodes, object key) { return ((TreeNodeCollection)nodes).ContainsKey((string)key); }
        /// <summary>
        /// The string indexer matches a node's Name and returns null when no node has that key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeByKey(object nodes, object key) { return ((TreeNodeCollection)nodes)[(string)key]; }
        /// <summary>
        /// The key becomes the new node's Name and the text its displayed Text, so HasNodeKey and
        /// GetNodeByKey find it by key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddNodeWithKey(object nodes, object key, object text) { return ((TreeNodeCollection)nodes).Add((string)key, (string)text); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetCheckBoxesEnabled(object treeView) { return ((TreeView)treeView).CheckBoxes; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxesEnabled(object treeView, bool enabled) { ((TreeView)treeView).CheckBoxes = enabled; }
        /// <summary>
        /// Returns what TreeNodeHelper.GetAllNodes collects from the tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CollectNodesFrom(object helper, object treeView) { return ((TreeNodes.TreeNodeHelper)helper).GetAllNodes((TreeView)treeView); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeChecked(object node, bool isChecked) { ((TreeNode)node).Checked = isChecked; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshWorkspace() { ProcessAutomation.WindowAutomator.ResetEntries(); }
        /// <summary>
        /// FileSystemInfo.Exists is cached from when the info was created or last refreshed, so it
        /// is not a live check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileInfoExists(object info) { return ((FileSystemInfo)info).Exists; }
        /// <summary>
        /// Extension includes the leading dot, for example ".SLDPRT".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileExtension(object info) { return ((FileSystemInfo)info).Extension; }
        /// <summary>
        /// ToLower uses the current culture, so ".SLDPRT" becomes ".sldprt" before comparison with
        /// AreStringsEqual.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text) { return ((string)text).ToLower(); }
        /// <summary>
        /// The string == operator compares ordinally and is case-sensitive, so both sides are
        /// usually lowered first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object first, object second) { return (string)first == (string)second; }
        /// <summary>
        /// FullName is the absolute path of the file or folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullPath(object info) { return ((FileSystemInfo)info).FullName; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToDisplayText(object value) { return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeSelectedImageIndex(object node, int index) { ((TreeNode)node).SelectedImageIndex = index; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeImageIndex(object node, int index) { ((TreeNode)node).ImageIndex = index; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildNodes(object node) { return ((TreeNode)node).Nodes; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddTreeNode(object nodes, object node) { return ((TreeNodeCollection)nodes).Add((TreeNode)node); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ResolveTypeFromHandle(RuntimeTypeHandle handle) { return Type.GetTypeFromHandle(handle); }
        /// <summary>
        /// Resolves a metadata token to a runtime type handle through MetadataResolver;
        /// ResolveTypeFromHandle then turns that handle into a Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveHandleFromToken(int token) { return Metadata.MetadataResolver.GetTypeHandle(token); }
        /// <summary>
        /// Binder.Convert only builds a call-site binder for a dynamic conversion to the given
        /// type; the conversion runs when that binder is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertDynamicValue(CSharpBinderFlags flags, Type type, Type context) { return Binder.Convert(flags, type, context); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(object first, object second) { return (string)first != (string)second; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterHandler(object source, object handler) { DiagnosticsLogging.DiagnosticLogger.ReportDetailed(source, handler); }
        /// <summary>
        /// EditRebuild3 rebuilds the model and returns whether the rebuild succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RebuildModel(object document) { return ((IModelDoc2)document).EditRebuild3(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeName(object node, object name) { ((TreeNode)node).Name = (string)name; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateProjectItem(object first, object second) { return Configuration.ResourceDescriptor.JoinPath(first, second); }
        /// <summary>
        /// Name is the file name with its extension but without the folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object info) { return ((FileSystemInfo)info).Name; }
        /// <summary>
        /// Forwards both values to SolidWorksDocumentHelper.CloseUnlistedDocument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StoreValue(object first, object second) { SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(first, second); }
        /// <summary>
        /// Returns the result of ComHelper.dIqbJ71Mcxc for the value and flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasFlagSet(object value, int flag) { return ComHelpers.ComHelper.dIqbJ71Mcxc(value, flag); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearPendingChanges(object value) { ProcessAutomation.WindowAutomator.ProcessEntries(value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FlushPendingWork() { ComHelpers.ComHelper.qcMbJzopnRs(); }
        /// <summary>
        /// Substring returns everything from the index on, so "part.sldprt" from 5 gives "sldprt";
        /// an index past the end throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubstringFrom(object text, int index) { return ((string)text).Substring(index); }
        #endregion
    }
}
