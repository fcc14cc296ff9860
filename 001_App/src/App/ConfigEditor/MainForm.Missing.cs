// App.ConfigEditor.MainForm's own helpers that no file held, each written from its callers (plainest reading).
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using TreeNodeLoading;

namespace App.ConfigEditor
{
    internal partial class MainForm
    {
        // hidden texts: the placeholder facade under the names the pieces use
        internal static string DecodeString(int id) { return StringResources.StringTable.GetString(id); }
        internal static string DecryptString(int id) { return StringResources.StringTable.GetString(id); }
        internal static string GetString(int id) { return StringResources.StringTable.GetString(id); }
        internal static string GetText(int id) { return StringResources.StringTable.GetString(id); }
        // text and file helpers
        internal static bool TextEqualsIgnoreCase(object c, object d) { return string.Equals((string)c, (string)d, StringComparison.OrdinalIgnoreCase); }
        internal static bool TextEquals(object c, object d) { return string.Equals((string)c, (string)d); }
        internal static bool MatchesMarker(object c, object d) { return string.Equals((string)c, (string)d); }
        internal static object ConcatText(object c, object d) { return (string)c + (string)d; }
        internal static object JoinText(object c, object d, object e) { return (string)c + (string)d + (string)e; }
        internal static bool ContainsText(object c, object d) { return ((string)c).Contains((string)d); }
        internal static object SubstringTo(object c, int d) { return d < 0 ? (string)c : ((string)c).Substring(0, d); }
        internal static int GetLength(object c) { return ((string)c).Length; }
        internal static bool IsTextEmpty(object c) { return string.IsNullOrEmpty(c as string); }
        internal static object FirstChar(object c) { return ((string)c).Substring(0, Math.Min(1, ((string)c).Length)); }
        internal static bool IsNumber(object c) { return double.TryParse((string)c, out _); }
        internal static object CombinePath(object c, object d) { return Path.Combine((string)c, (string)d); }
        internal static bool PathExists(object c) { return File.Exists((string)c) || Directory.Exists((string)c); }
        // [0] folder, [1] title, [2] extension (with its dot)
        internal static object SplitPath(object c)
        {
            string p = (string)c;
            return new string[] { Path.GetDirectoryName(p), Path.GetFileNameWithoutExtension(p), Path.GetExtension(p) };
        }
        internal static object GetApplicationFolder() { return AppDomain.CurrentDomain.BaseDirectory; }
        internal static object ReadDataSet(object c)
        {
            DataSet data = new DataSet();
            if (File.Exists((string)c)) data.ReadXml((string)c);
            return data;
        }
        // collections and tables
        internal static int GetCount(object c) { return ((ICollection)c).Count; }
        internal static object GetEnumeratorOf(object c) { return ((IEnumerable)c).GetEnumerator(); }
        internal static object CurrentItem(object c) { return ((IEnumerator)c).Current; }
        internal static object GetCurrentItem(object c) { return ((IEnumerator)c).Current; }
        internal static object GetRows(object c) { return ((DataTable)c).Rows; }
        internal static object GetRowEnumerator(object c) { return ((DataRowCollection)c).GetEnumerator(); }
        internal static object GetColumns(object c) { return ((DataTable)c).Columns; }
        internal static object GetColumn(object c, object d) { return ((DataColumnCollection)c)[(string)d]; }
        internal static bool ContainsColumn(object c, object d) { return ((DataColumnCollection)c).Contains((string)d); }
        internal static void SetDataColumnName(object c, object d) { ((DataColumn)c).ColumnName = (string)d; }
        internal static void SetRowValue(object c, object d, object e) { ((DataRow)c)[(string)d] = e; }
        internal static object GetGridRows(object c) { return ((DataGridView)c).Rows; }
        internal static object GetGridRow(object c, int d) { return ((DataGridViewRowCollection)c)[d]; }
        internal static int GetRowCount(object c) { return ((DataGridViewRowCollection)c).Count; }
        internal static void SetRowSelected(object c, bool d) { ((DataGridViewRow)c).Selected = d; }
        internal static bool CheckControl(object c) { return c != null && ((Control)c).Visible; }
        internal static object GetControlText(object c) { return ((Control)c).Text; }
        internal static void RefreshControl(object c) { ((Control)c).Refresh(); }
        internal static void ClearText(object c) { ((Control)c).Text = ""; }
        internal static void ScrollToTop(object c) { ((ScrollableControl)c).AutoScrollPosition = new System.Drawing.Point(0, 0); }
        internal static bool IsCheckBoxChecked(object c) { return ((CheckBox)c).Checked; }
        internal static void ShowForm(object c) { ((Form)c).Show(); }
        private void DisposeForm(Form c, bool d) { base.Dispose(d); }
        // the file node's detail: its preview image and its dimension table
        private void ShowNodeDetail()
        {
            directoryNodeCache.ImageLocation = File.Exists(((TreeNodeInfo)currentSelection).tooltip) ? ((TreeNodeInfo)currentSelection).tooltip : null;
            activeModel.DataSource = lookupContext;
        }
        private void OnPreviewPaint(object sender, EventArgs e) { int i = Convert.ToInt32(((PictureBox)sender).Tag ?? -1); if (i >= 0) labels[i].BackColor = System.Drawing.Color.SteelBlue; }
        private void OnSlotClick(object sender, EventArgs e) { OnOpenDocumentClick(sender, e); }
        internal static void PrepareDocument(ModelDoc2 c) { c.ClearSelection2(true); }
        internal static void ClearModelState(object c) { }
        // the extension a marked folder lists: the first line of its marker file (inferred)
        internal static object MarkedExtension(string folder)
        {
            string marker = Path.Combine(folder, GetString(66014));
            string[] lines = File.Exists(marker) ? File.ReadAllLines(marker) : new string[0];
            return lines.Length > 0 ? lines[0].Trim().ToLower() : "";
        }
        // the start button's run on the opened model: marks the dimensions listed in the lookup table for the drawing, and
        // makes the drawing when its preview image is missing; returns the log line (inferred)
        internal static object MergeDataTables(SolidWorksDrawingTools.DrawingAutomationForm d, string image, DataTable rows, DataTable lookup)
        {
            ModelDoc2 model = GetActiveDocument();
            if (model == null) return "";
            if (lookup != null) d.GetDimensionValues(model, lookup);
            return File.Exists(image) ? "" : d.ProcessModel(model.GetPathName());
        }
        // the other run: makes the model's drawing when the node has none yet; returns the log line (inferred)
        internal static object CollectDrawingText(SolidWorksDrawingTools.DrawingAutomationForm d, string drawing)
        {
            ModelDoc2 model = GetActiveDocument();
            if (model == null || File.Exists(drawing)) return "";
            return d.ProcessModel(model.GetPathName());
        }
        internal static void ApplyModelSetting(object c, object d) { }
        internal static void InvokeStartup() { }
        internal static void LogError(int id, string message) { DiagnosticsLogging.DiagnosticLogger.Log(GetString(id) + " " + message); }
        internal static Type GetTypeFromHandle(Type c) { return c; }
        internal static Type ResolveTypeHandle(int token) { return typeof(DataGridViewTextBoxColumn); }
        // tree nodes: the image index is the node's kind (0 folder, 1 part, 2 assembly, 3 dimension, 4 marked file)
        internal static int GetNodeKind(object c) { return ((TreeNode)c).ImageIndex; }
        internal static int GetNodeType(object c) { return ((TreeNode)c).ImageIndex; }
        internal static int GetNodeLevel(object c) { return ((TreeNode)c).ImageIndex; }
        internal static int GetChildCount(object c) { return ((TreeNode)c).Nodes.Count; }
        internal static void SelectTreeNode(object c, object d) { ((TreeView)c).SelectedNode = (TreeNode)d; }
        internal static void SetTreeSelectedNode(object c, object d) { ((TreeView)c).SelectedNode = (TreeNode)d; }
        internal static void RefreshConfigTree(object c) { ((TreeView)c).Refresh(); }
        internal TreeNode GetSelectedNode() { return configTree.SelectedNode; }
        internal TreeNode GetSelectedTreeNode() { return configTree.SelectedNode; }
        internal TreeNode GetCurrentNode() { return configTree.SelectedNode; }
        // the selection's paths follow the node (SetSelectedNode(null) clears them)
        internal void SetSelectedNode(TreeNode node) { currentSelection = node == null ? null : new TreeNodeInfo(node, (TreeNodePaths.TreeNodePathBuilder)appSettings); }
        internal void PrepareNode(TreeNode c) { if (c != null && c.Nodes.Count == 1 && c.Nodes[0].Text == GetString(234066)) PopulateNode(c); }
        internal void PrepareChildNode(TreeNode c) { PrepareNode(c); }
        internal void LoadNodeSettings(object c, TreeNode d) { SetSelectedNode(d); }
        internal void SelectNodeEntry(object c, TreeNode d) { SetSelectedNode(d); }
        internal static object FindNodeEntry(object c, TreeNode d) { return ((TreeNodePaths.TreeNodePathBuilder)c).GetNodePath(d); }
        internal static object GetFolderPath(object c, TreeNode d) { return ((TreeNodePaths.TreeNodePathBuilder)c).GetFolderPath(d); }
        internal static object GetBasePath(object c) { return ((TreeNodePaths.TreeNodePathBuilder)c).RootPath; }
        internal static object GetSettingValue(object c) { return ((TreeNodePaths.TreeNodePathBuilder)c).RootPath; }
        internal static void OpenEntry(object c) { if (File.Exists((string)c) || Directory.Exists((string)c)) System.Diagnostics.Process.Start((string)c); }
        internal void ShowStatus(string text) { Text = text; }
        // the active SolidWorks document
        internal static ModelDoc2 GetActiveDocument() { object app = GetSharedInstance(); return app == null ? null : (ModelDoc2)((ISldWorks)app).ActiveDoc; }
        internal static int GetModelType(object c) { return ((IModelDoc2)c).GetType(); }
        internal static object GetName(object c) { return c is Sheet s ? s.GetName() : ((IModelDoc2)c).GetTitle(); }
        internal static object GetCurrentSheet(object c) { return ((DrawingDoc)c).GetCurrentSheet(); }
        internal static object GetModelExtension(object c) { return ((IModelDoc2)c).Extension; }
        internal static ModelDoc2 GetAssemblyModel() { return GetActiveDocument(); }
        internal static ModelDoc2 GetDrawingModel() { return GetActiveDocument(); }
        internal static ModelDoc2 GetPartModel() { return GetActiveDocument(); }
        internal static void LoadPartModel(ModelDoc2 c) { }
        internal static void RefreshModel(object c) { ((IModelDoc2)c).GraphicsRedraw2(); }
        internal static void ReloadForm(Form c) { c.Refresh(); }
    }
}
