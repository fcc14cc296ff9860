/*
 * Builds a component tree from a SolidWorks assembly and turns it into bill-of-materials output in
 * Excel. BuildComponentTree walks the assembly recursively. It keys each TreeNode by file path
 * plus configuration and keeps an instance count in the node's ImageIndex. CountQuantities
 * multiplies those counts up the tree into quantityTable. ExportNodeToSheet writes one worksheet
 * for the first root node and for every node below it that has children. Property values are
 * cached in componentData under the same keys, and componentList records configurations switched
 * during tree building so that ExportBom can switch them back and rebuild the model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.GridHelpers;
using AppHelpers;
using BinderServices;
using ExcelExport;
using MetadataTokens;
using PptAuthorAddin;
using SheetNoteTools;
using ShellHelpers;
using SolidWorksPropertyTools;
using TableTools;
using Toolbar.Installer;
using Toolkit.Reporting;
using TreeXmlSync;
using ValueComparison;
using DataTable = System.Data.DataTable;
using Excel = Microsoft.Office.Interop.Excel;
using Component2 = SolidWorks.Interop.sldworks.Component2;
using Configuration = SolidWorks.Interop.sldworks.Configuration;
using IComponent2 = SolidWorks.Interop.sldworks.IComponent2;
using IModelDoc2 = SolidWorks.Interop.sldworks.IModelDoc2;
using ModelDoc2 = SolidWorks.Interop.sldworks.ModelDoc2;
using SelectionMgr = SolidWorks.Interop.sldworks.SelectionMgr;

namespace BomExport
{
    internal partial class BomExportForm : Form
    {
        /// <summary>
        /// Display strings looked up by numeric id in the constructor through ResolveString; they
        /// are held as object and cast to string only where used.
        /// </summary>
        private object text1;
        private object text2;
        private object text3;
        private object text4;
        private object text5;
        private object text6;
        private object text7;
        private object text8;
        private object text9;
        private object text10;
        private object text11;
        private object text12;
        private object text13;
        private object text14;
        private object text15;
        private object text16;
        private object text17;
        private object text18;
        /// <summary>
        /// Shared by ExportBom and ExportNodeToSheet: it supplies the workbook, creates a worksheet
        /// from each DataTable and styles the used range afterwards.
        /// </summary>
        private object excelExporter;
        private object reservedValue;

        /// <summary>
        /// When true, BuildComponentTree reorders each new assembly node after its children are
        /// added, moving the names reported by the dependency scanner to the top.
        /// </summary>
        private bool sortDependencies;
        private int firstIndex;
        private int secondIndex;
        /// <summary>
        /// Passed together with suppressionTable to DrawingNoteProcessor.ApplyComponentSuppression
        /// in ExportBom.
        /// </summary>
        private bool suppressionOption;
        /// <summary>
        /// ExportBom reads its length through a string cast, so it has to keep holding a string;
        /// the constructor starts it as an empty string.
        /// </summary>
        private object pendingMessage;
        private object suppressionTable;
        /// <summary>
        /// Created the first time BuildComponentTree needs to sort, then reused for every later
        /// assembly node.
        /// </summary>
        private object dependencyScanner;

        /// <summary>
        /// Forwarded as the last argument of PropertyHelper.GetPropertyValues when the root's
        /// property values are read; the constructor sets it to true.
        /// </summary>
        private bool propertyOption;
        private int reservedCount;
        /// <summary>
        /// Indexes into a component's cached property array; the constructor sets -1, which
        /// switches each feature off. ExportNodeToSheet writes the first and second header values
        /// into cells A1 and B1 and overwrites the level column of every row with the node's
        /// instance count.
        /// </summary>
        private int firstHeaderColumn;
        private int levelColumn;
        private int secondHeaderColumn;
        /// <summary>
        /// Cast to IModelDoc2 for selection, clearing and rebuilding; both ExportBom and
        /// BuildComponentTree rebuild it after changing a referenced configuration.
        /// </summary>
        private object activeModel;
        /// <summary>
        /// Each node's Name is the key (path, separator, configuration), its Text is the shortened
        /// display name and its ImageIndex is the instance count under its parent.
        /// </summary>
        internal object treeView;
        /// <summary>
        /// Maps node key to total quantity and is rebuilt on each ExportBom; GetComponentQuantity
        /// treats null here as not counted yet and returns an empty string.
        /// </summary>
        private object quantityTable;
        /// <summary>
        /// Property names requested for each component; its count also sets how many columns
        /// CreateBomTable creates.
        /// </summary>
        internal List<string> headerNames;
        /// <summary>
        /// DataTable column names read by position for each headerNames entry, so this list needs
        /// at least as many items as headerNames.
        /// </summary>
        internal List<string> columnNames;
        /// <summary>
        /// Keyed like the tree node names. The root's entry is a string array of property values in
        /// headerNames order, which ExportNodeToSheet copies into row columns by position; child
        /// entries are stored as the component object.
        /// </summary>
        private object componentData;
        /// <summary>
        /// Maps a component's select-by-ID string to the configuration name it had before
        /// BuildComponentTree shortened it; ExportBom walks this table to restore the original
        /// names.
        /// </summary>
        internal object componentList;

        /// <summary>
        /// Node keys that already have a worksheet during one Excel export; ExportBom resets it so
        /// that a sub-assembly reached through several parents gets only one sheet.
        /// </summary>
        private List<string> visitedNames;
        private object text19;
        private object text20;
        private object text21;
        private object text22;
        private object text23;
        private object text24;
        private object text25;
        private object text26;
        private object components;
        /// <summary>
        /// Its checked state is copied into the settings' read flag when the form closes.
        /// </summary>
        private object readSettingsRadio;
        private object control1;
        /// <summary>
        /// On close its contents are converted to a DataTable, stripped of empty rows and saved to
        /// a file.
        /// </summary>
        private object dataGrid;
        private object control2;
        private object control3;
        private object control4;
        internal object publicState;
        private object control5;
        private object control6;
        /// <summary>
        /// Its ProgressChanged event drives progressBar through BackgroundWorker_ProgressChanged.
        /// </summary>
        private object backgroundWorker;
        private object progressBar;
        private object control7;
        private object control8;
        private object control9;
        private object control10;

        /// <summary>
        /// Resolves the display strings, creates the Excel exporter and sets the header and level
        /// column indexes to -1 so that no column is used until configured. All fields are filled
        /// before PrepareForm and InitializeComponent run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BomExportForm()
        {
            text1 = ResolveString(447244);
            text2 = ResolveString(210340);
            text3 = ResolveString(447336);
            text4 = ResolveString(447492);
            text5 = ResolveString(447712);
            text6 = ResolveString(447764);
            text7 = ResolveString(447832);
            text8 = ResolveString(448012);
            text9 = ResolveString(448256);
            text10 = ResolveString(448436);
            text11 = ResolveString(448504);
            text12 = ResolveString(3790);
            text13 = ResolveString(124676);
            text14 = ResolveString(30630);
            text15 = ResolveString(44832);
            text16 = ResolveString(448556);
            text17 = ResolveString(448584);
            text18 = ResolveString(410530);
            excelExporter = new ExcelExporter();
            pendingMessage = "";
            propertyOption = true;
            firstHeaderColumn = -1;
            levelColumn = -1;
            secondHeaderColumn = -1;
            visitedNames = new List<string>();
            text19 = ResolveString(448636);
            text20 = ResolveString(448728);
            text21 = ResolveString(448796);
            text22 = ResolveString(448864);
            text23 = ResolveString(448932);
            text24 = ResolveString(449000);
            text25 = ResolveString(449180);
            text26 = ResolveString(248568);
            PrepareForm(this);
            InitializeComponent();
        }

        /// <summary>
        /// Saves the radio choice to application settings, then saves the grid. Settings failures
        /// are caught and shown so they do not stop the closing; the grid save sits outside that
        /// try block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BomExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The flag is written before Save so that the saved settings hold the current
                // radio state.
                SetReadSettingFlag(GetSettings(), IsRadioChecked(readSettingsRadio));
                SaveSettings(GetSettings());
            }
            catch (Exception ex)
            {
                ShowError(GetExceptionMessage(ex));
            }

            // The target path is the current path from SettingsStore2 with a resource string
            // appended by plain concatenation, so any separator has to come from one of the two
            // parts.
            string path = (string)ConcatStrings(GetCurrentPath(), ResolveString(449232));
            GridHelper gridHelper = new GridHelper();
            DataTable dataTable = (DataTable)BindGrid(gridHelper, dataGrid);
            DataTableProcessor processor = new DataTableProcessor();
            // RemoveEmptyRows runs before saving so that blank grid rows are not written to the
            // file.
            dataTable = (DataTable)LoadTable(processor, dataTable);
            SaveTableFile(path, dataTable, false);
        }

        /// <summary>
        /// A non-null UserState starts a new range: it is converted to int and becomes the maximum,
        /// with the minimum set to 0. A null UserState only moves the bar. ProgressPercentage is
        /// used as an absolute position, not a percentage. For example, ReportProgress(0, 250) sets
        /// the range 0–250 at 0, and a later ReportProgress(40, null) shows 40 of 250.
        /// ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
        /// positions have to stay within the last maximum sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (GetUserState(e) == null)
            {
                SetProgressValue(progressBar, GetProgressPercentage(e));
                return;
            }

            SetProgressMinimum(progressBar, 0);
            SetProgressMaximum(progressBar, ToInt(GetUserState(e)));
            SetProgressValue(progressBar, GetProgressPercentage(e));
        }

        /// <summary>
        /// Recounts quantities from the current tree and, if asked, writes the worksheets. It then
        /// applies component suppression through DrawingNoteProcessor, switches every component
        /// recorded in componentList back to its original configuration and rebuilds once. When
        /// exportToExcel is true but no workbook is returned, the method stops before suppression
        /// and the restore.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportBom(bool exportToExcel)
        {
            if (GetStringLength(pendingMessage) > 0)
            {
                ReleaseObject(pendingMessage);
            }

            // A new Hashtable on each run, so totals from an earlier export are not added onto.
            quantityTable = new Hashtable();
            CountQuantities((TreeNodeCollection)GetTreeNodes(treeView));
            if (exportToExcel)
            {
                Excel._Workbook workbook = (Excel._Workbook)OpenWorkbook(excelExporter);
                if (workbook == null)
                {
                    return;
                }

                // visitedNames is cleared for each export so that sheets from an earlier run do
                // not block new ones. The export starts at the first root node of treeView; the
                // collection indexer throws if the tree is empty.
                visitedNames = new List<string>();
                ExportNodeToSheet((TreeNode)GetNodeAt(GetTreeNodes(treeView), 0), workbook);
                // Excel is made visible only after every sheet has been written.
                SetAppVisible(GetWorkbookApp(workbook), true);
            }

            DrawingNoteProcessor noteProcessor = new DrawingNoteProcessor();
            ProcessModelDocument(noteProcessor, activeModel, suppressionTable, suppressionOption);
            // When componentList is empty there is no configuration to restore, and no rebuild is
            // done.
            if (GetHashCount(componentList) <= 0)
            {
                return;
            }

            // The selection manager is taken once. Each SelectByID2 call passes Append as false
            // and so replaces the selection, which makes selected object 1 the component just
            // selected.
            SelectionMgr selectionMgr = (SelectionMgr)((IModelDoc2)activeModel).SelectionManager;
            ClearModelSelection(activeModel);
            IEnumerator enumerator = (IEnumerator)GetEnumeratorOf(GetHashKeys(componentList));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    object item = GetCurrent(enumerator);
                    // Each key is a select-by-ID string stored by BuildComponentTree; the type
                    // argument comes from a resource string. If the selection fails, or the
                    // selected object is not a component, that component keeps its shortened
                    // configuration.
                    bool selected = ((IModelDoc2)activeModel).Extension.SelectByID2(item.ToString(), (string)ResolveString(59492), 0d, 0d, 0d, false, 0, null, 0);
                    if (!selected)
                    {
                        continue;
                    }

                    Component2 component = (Component2)selectionMgr.GetSelectedObject6(1, 0);
                    if (component == null)
                    {
                        continue;
                    }

                    // Puts back the configuration name stored for this key, undoing the truncation
                    // made in BuildComponentTree.
                    component.ReferencedConfiguration = GetHashValue(componentList, item).ToString();
                }
            }
            finally
            {
                // Disposes the enumerator when it implements IDisposable, matching what a foreach
                // loop does.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }

            // One rebuild after all components have been switched, instead of one per component.
            RebuildModel(activeModel);
        }

        /// <summary>
        /// Writes one worksheet for node, with one row per direct child, and recurses into each
        /// child that has children of its own. The recursion runs inside the row loop, so
        /// sub-assembly sheets are written before the parent's sheet. Excel errors for this node
        /// are shown in a message box and caught here, so the caller's loop goes on with the
        /// remaining nodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportNodeToSheet(TreeNode node, Excel._Workbook workbook)
        {
            // Keys combine path and configuration, so the same sub-assembly reached through
            // different parents is exported only once.
            if (visitedNames.Contains((string)GetNodeName(node)))
            {
                return;
            }

            visitedNames.Add((string)GetNodeName(node));
            DataTable dataTable = CreateBomTable();
            IEnumerator enumerator = (IEnumerator)GetNodesEnumerator(GetNodeChildren(node));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    TreeNode child = (TreeNode)GetCurrent(enumerator);
                    string text = (string)GetNodeName(child);
                    // NewRow gives a detached row with the table's columns. Only its ItemArray is
                    // added below, and that creates a separate row in the table.
                    DataRow row = (DataRow)NewTableRow(dataTable);
                    // Cached values are copied by position, so array element i lands in column i.
                    // A key missing from componentData leaves the row's property columns as
                    // DBNull.
                    if (ContainsKey2(componentData, text))
                    {
                        object value = GetHashValue(componentData, text);
                        if (value != null)
                        {
                            string[] array = (string[])value;
                            for (int i = 0; i < array.Length; i++)
                            {
                                SetRowItem(row, i, array[i]);
                            }
                        }
                    }

                    // The level column is overwritten with the instance count from ImageIndex; a
                    // part inserted three times under this assembly gets "3".
                    if (levelColumn >= 0)
                    {
                        SetRowItem(row, levelColumn, GetNodeImageIndex(child).ToString());
                    }

                    AddRowItems(GetDataTableRows(dataTable), GetRowItems(row));
                    // Only children that have children get their own sheet; parts stay as rows on
                    // the parent's sheet.
                    if (GetNodeCount(GetNodeChildren(child)) > 0)
                    {
                        ExportNodeToSheet(child, workbook);
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }

            try
            {
                // The catch covers the whole worksheet step. For example, Excel rejects sheet
                // names that are too long, hold certain characters or already exist, and such
                // failures are reported here.
                Excel._Worksheet worksheet = (Excel._Worksheet)ExportToWorksheet(excelExporter, dataTable, workbook);
                SetSheetName(worksheet, GetNodeText(node));
                // Two blank rows are inserted at the top, pushing the table down, to make room for
                // the header values written into row 1.
                InsertRange((Excel.Range)GetRange(GetSheetRows(worksheet), 1, Missing.Value), Missing.Value, Excel.XlInsertFormatOrigin.xlFormatFromLeftOrAbove);
                InsertRange((Excel.Range)GetRange(GetSheetRows(worksheet), 1, Missing.Value), Missing.Value, Excel.XlInsertFormatOrigin.xlFormatFromLeftOrAbove);
                string name = (string)GetNodeName(node);
                if (ContainsKey2(componentData, name))
                {
                    string[] array = (string[])GetHashValue(componentData, name);
                    if (firstHeaderColumn >= 0)
                    {
                        // Excel cells are 1-based, so (1,1) is A1 and (1,2) is B1. The values come
                        // from this assembly's own cached array at the configured header column
                        // indexes.
                        SetRangeValue(GetSheetCells(worksheet), 1, 1, array[firstHeaderColumn]);
                    }

                    if (secondHeaderColumn >= 0)
                    {
                        SetRangeValue(GetSheetCells(worksheet), 1, 2, array[secondHeaderColumn]);
                    }
                }

                // Styling goes to whatever Excel reports as the used range after the inserts and
                // the header values.
                Excel.Range usedRange = (Excel.Range)GetUsedRange(worksheet);
                FinalizeExport(excelExporter, usedRange);
            }
            catch (Exception ex)
            {
                ShowMessage(GetExceptionMessage(ex));
            }
        }

        /// <summary>
        /// Builds an empty DataTable with one column for each entry in headerNames, named from
        /// columnNames at the same index. Every column gets the same data type, resolved through
        /// GetTypeHandle. With headerNames empty the table has no columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataTable CreateBomTable()
        {
            DataTable dataTable = new DataTable();
            for (int i = 0; i < GetListCount(headerNames); i++)
            {
                string item = columnNames[i];
                AddColumn(GetColumns(dataTable), new DataColumn(item, GetTypeFromHandle(GetTypeHandle(16777219))));
            }

            return dataTable;
        }

        /// <summary>
        /// Adds one component to the tree, or the root of model when component is null, and
        /// recurses into its children. If a node with the same key already exists in the target
        /// collection, its ImageIndex is incremented instead, so ImageIndex counts instances for
        /// each parent. The top level is called with model and tree; children are called with
        /// component and parentNode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildComponentTree(Component2 component, ModelDoc2 model, TreeNode parentNode, TreeView tree)
        {
            string configurationName = "";
            string key = "";
            if (component == null)
            {
                if (model != null)
                {
                    // The active configuration supplies both the key and the root component. A
                    // model for which IsModelOpen returns false leaves the tree untouched.
                    Configuration configuration = (Configuration)model.GetActiveConfiguration();
                    configurationName = configuration.Name;
                    if (!IsModelOpen(model))
                    {
                        return;
                    }

                    // Key format: full path, a resource separator string, then the configuration
                    // name. Children use the same format so keys match across levels.
                    key = (string)ConcatThree(model.GetPathName(), ResolveString(59318), configurationName);
                    component = configuration.GetRootComponent3(true);
                    if (!ContainsKey2(componentData, key))
                    {
                        // Property values are read once per key and cached as a string array for
                        // ExportNodeToSheet.
                        string[] values = (string[])GetComponentsByConfig(ToStringArray(headerNames), null, model, propertyOption);
                        AddHashEntry(componentData, key, values);
                    }
                }
            }
            else
            {
                // Components whose suppression state is 0, components excluded from the BOM and
                // envelope components get no node, and none of their children are visited.
                if (GetSuppression2(component) == 0)
                {
                    return;
                }

                if (IsExcludedFromBom(component))
                {
                    return;
                }

                if (IsEnvelope2(component))
                {
                    return;
                }

                configurationName = component.ReferencedConfiguration;
                // When the lower-cased configuration name contains a resource substring, the
                // original name is stored in componentList under the select-by-ID string. The
                // component is then switched to the part before the last underscore, and the model
                // is rebuilt so that the change takes effect before the key is built. Example:
                // "Default_2" becomes "Default".
                if (IndexOfText(ToLowerText(configurationName), ResolveString(386120)) != -1)
                {
                    string selectByIDString = component.GetSelectByIDString();
                    AddHashEntry(componentList, selectByIDString, configurationName);
                    component.ReferencedConfiguration = (string)RemoveFrom(configurationName, LastIndexOfChar(configurationName, '_'));
                    RebuildModel(activeModel);
                    // The name is read back so that the key uses the configuration now in effect.
                    configurationName = component.ReferencedConfiguration;
                }

                key = (string)ConcatThree(component.GetPathName(), ResolveString(59318), configurationName);
                if (!ContainsKey2(componentData, key))
                {
                    AddHashEntry(componentData, key, component);
                }
            }

            // Existing nodes are searched among the parent's children, or among the tree's root
            // nodes at the top level. Matching is on Name using string ==, which is ordinal and
            // case-sensitive.
            bool found = false;
            TreeNodeCollection nodes = null;
            if (parentNode != null && GetNodeCount(GetNodeChildren(parentNode)) > 0)
            {
                nodes = (TreeNodeCollection)GetNodeChildren(parentNode);
            }
            else if (tree != null && GetNodeCount(GetTreeNodes(tree)) > 0)
            {
                nodes = (TreeNodeCollection)GetTreeNodes(tree);
            }

            if (nodes != null)
            {
                IEnumerator enumerator = (IEnumerator)GetNodesEnumerator(nodes);
                try
                {
                    while (MoveNextItem(enumerator))
                    {
                        TreeNode existing = (TreeNode)GetCurrent(enumerator);
                        if (!AreStringsEqual(GetNodeName(existing), key))
                        {
                            continue;
                        }

                        // An unset ImageIndex (-1) or 0 counts as one instance, so the first
                        // duplicate makes it 2, the next makes it 3, and so on. Both image indexes
                        // carry the same count.
                        int count = GetNodeImageIndex(existing);
                        if (count == -1 || count == 0)
                        {
                            count = 1;
                        }

                        int newCount = count + 1;
                        SetSelectedImageIndex(existing, newCount);
                        SetImageIndex(existing, newCount);
                        found = true;
                        break;
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                        DisposeObject(disposable);
                }
            }

            // A duplicate is only counted; its children are not walked again, since the first node
            // already holds them.
            if (found)
            {
                return;
            }

            // The display text drops everything up to the last '/', and for non-root components
            // everything from the last '-'. Example: "Asm-1/Bolt-3" becomes "Bolt-3" and then
            // "Bolt".
            string nodeText = component.Name2;
            if (IndexOfChar(nodeText, '/') != -1)
            {
                nodeText = (string)SubstringFrom(nodeText, LastIndexOfChar(nodeText, '/') + 1);
            }

            if (!IsRootComponent(component) && IndexOfChar(nodeText, '-') != -1)
            {
                nodeText = (string)RemoveFrom(nodeText, LastIndexOfChar(nodeText, '-'));
            }

            TreeNode treeNode = new TreeNode(nodeText);
            // Name carries the key used for duplicate checks, quantity totals and the
            // componentData cache; a new node starts with a count of 1.
            SetNodeName(treeNode, key);
            SetSelectedImageIndex(treeNode, 1);
            SetImageIndex(treeNode, 1);
            if (parentNode != null)
            {
                AddNode(GetNodeChildren(parentNode), treeNode);
            }
            else if (tree != null)
            {
                AddNode(GetTreeNodes(tree), treeNode);
            }

            // GetChildren returns an object array. Null or empty ends the walk here, before any
            // sorting.
            object[] children = (object[])component.GetChildren();
            if (children == null || children.Length <= 0)
            {
                return;
            }

            for (int i = 0; i < children.Length; i++)
            {
                // Children are added with parentNode set and no tree, so each one's duplicate
                // search covers only this node's children.
                BuildComponentTree((Component2)children[i], null, treeNode, null);
            }

            // Sorting runs after all children exist. Nodes named in the scanner's unique base-name
            // list for this component's model are moved to the top of treeNode.
            if (!sortDependencies)
            {
                return;
            }

            if (dependencyScanner == null)
            {
                dependencyScanner = new AssemblyDependencies.DependencyScanner();
            }

            List<string> baseNames = ((AssemblyDependencies.DependencyScanner)dependencyScanner).GetUniqueBaseNames((ModelDoc2)component.GetModelDoc2());
            TreeSorting.TreeNodeSorter sorter = new TreeSorting.TreeNodeSorter();
            sorter.MoveNodesToTop(baseNames, treeNode);
        }

        /// <summary>
        /// Walks the tree depth first and adds each node's total quantity to quantityTable under
        /// its key. The total is the node's own count times the counts of its ancestors, climbing
        /// until the root or until a parent with a count of 0 or less. Example: a part counted 3
        /// inside a sub-assembly counted 2 inside a root counted 1 adds 3×2×1 = 6. If the same key
        /// appears elsewhere with a total of 4, the entry becomes 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CountQuantities(TreeNodeCollection nodes)
        {
            IEnumerator enumerator = (IEnumerator)GetNodesEnumerator(nodes);
            try
            {
                while (MoveNextItem(enumerator))
                {
                    TreeNode item = (TreeNode)GetCurrent(enumerator);
                    string text = (string)GetNodeName(item);
                    // Keys ending in a resource suffix are reported in a message instead of
                    // counted, but their children are still visited below.
                    if (EndsWithText(text, ResolveString(2712)))
                    {
                        ShowMessage(ConcatStrings(ResolveString(449386), text));
                    }
                    else
                    {
                        int quantity = GetNodeImageIndex(item);
                        TreeNode current = item;
                        while (GetNodeParent(current) != null && GetNodeImageIndex(GetNodeParent(current)) > 0)
                        {
                            current = (TreeNode)GetNodeParent(current);
                            quantity *= GetNodeImageIndex(current);
                        }

                        if (ContainsKey2(quantityTable, text))
                        {
                            // Stored totals are read back with Convert.ToInt16, which throws
                            // OverflowException above 32767, so a running total has to stay below
                            // that.
                            int existing = ToInt16(GetHashValue(quantityTable, text));
                            SetHashValue(quantityTable, text, existing + quantity);
                        }
                        else
                        {
                            AddHashEntry(quantityTable, text, quantity);
                        }
                    }

                    if (GetNodeCount(GetNodeChildren(item)) > 0)
                    {
                        CountQuantities((TreeNodeCollection)GetNodeChildren(item));
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
        }

        /// <summary>
        /// Returns the ImageIndex of the tree node whose Tag is the given component, as a string.
        /// This is the node's own count, not the multiplied total in quantityTable. The search is
        /// pre-order from the first root node and compares references, so the same component object
        /// has to be stored in the Tag. Returns an empty string when quantities are not yet
        /// counted, component is null or no node matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetComponentQuantity(string name, int level, Component2 component)
        {
            if (quantityTable == null)
            {
                return "";
            }

            if (component == null)
            {
                return "";
            }

            // The collection indexer throws if treeView has no nodes.
            TreeNode treeNode = (TreeNode)GetNodeAt(GetTreeNodes(treeView), 0);
            while (treeNode != null)
            {
                if (GetNodeTag(treeNode) == (object)component)
                {
                    return GetNodeImageIndex(treeNode).ToString();
                }

                // Order of the walk: go to the first child if there is one; otherwise climb until
                // a node with a next sibling and move to that sibling. Climbing past the root
                // leaves null and ends the loop.
                if (GetNodeCount(GetNodeChildren(treeNode)) > 0)
                {
                    treeNode = (TreeNode)GetNodeAt(GetNodeChildren(treeNode), 0);
                    continue;
                }

                while (treeNode != null && GetNextNode(treeNode) == null)
                {
                    treeNode = (TreeNode)GetNodeParent(treeNode);
                }

                if (treeNode != null)
                {
                    treeNode = (TreeNode)GetNextNode(treeNode);
                }
            }

            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReportButton_Click(object sender, EventArgs e)
        {
            ReportStatus(9);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StatusLink_Click(object sender, EventArgs e)
        {
            ShowStatus(ResolveString(62588));
        }

        /// <summary>
        /// Standard dispose pattern: designer components are disposed only on an explicit Dispose,
        /// then the base form releases its own resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs StaticInitializer.Initialize once, before any member of the class is first used,
        /// including the ResolveString calls in the instance constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BomExportForm()
        {
            InitializeStatics();
        }

        /// <summary>
        /// Looks up a string by numeric id. Display text and key fragments in this class come
        /// through here, so each id used has to exist in ResourceLookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveString(int c)
        {
            return Resources.ResourceLookup.GetString(c);
        }

        /// <summary>
        /// Returns the shared Settings.Default instance, so a change made through
        /// SetReadSettingFlag is kept only when SaveSettings is called on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettings()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadSettingFlag(object c)
        {
            return ((swtoolbar.Properties.Settings)c).BM2_bReadPeizhi;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object c, bool d)
        {
            ((RadioButton)c).Checked = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object c)
        {
            return ((RadioButton)c).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowError(object c)
        {
            ErrorReporting.ErrorLogger.ShowError(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentPath()
        {
            return Factories.SettingsStore2.GetCurrentPath();
        }

        /// <summary>
        /// string.Concat treats null as empty, so if one part is null the result is the other part
        /// alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WrapObject(object c, bool d)
        {
            return TreeXmlBridge.WrapObject(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataTableRows(object c)
        {
            return ((DataTable)c).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object c)
        {
            return ((InternalDataCollectionBase)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object c)
        {
            return ((DataGridView)c).Rows;
        }

        /// <summary>
        /// Adds d blank rows and returns the index of the last row added; d must be at least 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddGridRow(object c, int d)
        {
            return ((DataGridViewRowCollection)c).Add(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object c, int d)
        {
            return ((DataGridViewRowCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object c)
        {
            return ((DataGridViewRow)c).Cells;
        }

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
        internal static void SetAutoSizeColumns(object c, DataGridViewAutoSizeColumnsMode d)
        {
            ((DataGridView)c).AutoSizeColumnsMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenu(object c, object d)
        {
            ((Control)c).ContextMenuStrip = (ContextMenuStrip)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object c)
        {
            return ((Control)c).FindForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlag(object c, bool d)
        {
            ShellHelper.SetFlag(c, d);
        }

        /// <summary>
        /// Changes only the in-memory setting; SaveSettings writes it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReadSettingFlag(object c, bool value)
        {
            ((swtoolbar.Properties.Settings)c).BM2_bReadPeizhi = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveSettings(object c)
        {
            ((System.Configuration.SettingsBase)c).Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BindGrid(object c, object d)
        {
            return ((GridHelper)c).GridToDataTable((DataGridView)d);
        }

        /// <summary>
        /// Returns the table produced by DataTableProcessor.RemoveEmptyRows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadTable(object c, object d)
        {
            return ((DataTableProcessor)c).RemoveEmptyRows((DataTable)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveTableFile(object c, object d, bool e)
        {
            return TreeXmlBridge.SaveTableFile(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            return ((Control)c).Text;
        }

        /// <summary>
        /// The string == operator compares ordinally and case-sensitively, and two nulls are equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object d)
        {
            return (string)c == (string)d;
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending and throws InvalidOperationException unless
        /// WorkerSupportsCancellation is true; the worker has to check IsWorkerCancelPending
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CancelWorker(object c)
        {
            ((BackgroundWorker)c).CancelAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object c, bool d)
        {
            ((Control)c).Visible = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BoxBool(bool c)
        {
            return ActiveDocHost.SolidWorksDocumentHelper.BoxBool(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFlagSet()
        {
            return SetupHelper.IsFlagSet();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ValidateFlag(bool c)
        {
            return SolidWorksSessionManager.ValidateFlag(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object c)
        {
            return ((CheckBox)c).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearCache()
        {
            Flags.SessionCloser.RunShutdownSequence();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetWorkbook()
        {
            ProcessLauncher.UpdateStatus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object c)
        {
            return ((DataGridViewCell)c).Value;
        }

        /// <summary>
        /// A null argument throws NullReferenceException at the Length access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToTable(object c, object d, object e)
        {
            ProcessLauncher.AppendReplacedTwice(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridRowCount(object c)
        {
            return ((DataGridViewRowCollection)c).Count;
        }

        /// <summary>
        /// Used to build node keys from path, separator and configuration name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        /// <summary>
        /// string.IndexOf(string) is culture-sensitive. It returns -1 when the text is not found
        /// and 0 for an empty search string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object c)
        {
            return ((List<string>)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHashCount(object c)
        {
            return ((Hashtable)c).Count;
        }

        /// <summary>
        /// Throws InvalidOperationException unless WorkerReportsProgress is true. The state object
        /// reaches BackgroundWorker_ProgressChanged, where a non-null value resets the bar's
        /// maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportWorkerProgress(object c, int d, object e)
        {
            ((BackgroundWorker)c).ReportProgress(d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorkerArgument(object c)
        {
            return ((DoWorkEventArgs)c).Argument;
        }

        /// <summary>
        /// Hashtable's indexer returns null for a missing key instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHashValue(object c, object d)
        {
            return ((Hashtable)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreTypesDifferent(Type c, Type d)
        {
            return c != d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringArray(object c)
        {
            return ((List<string>)c).ToArray();
        }

        /// <summary>
        /// Reads property values for the names in c from model e. BuildComponentTree passes null
        /// for d and propertyOption for o, and caches the resulting string array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComponentsByConfig(object c, object d, object e, bool o)
        {
            return PropertyHelper.GetPropertyValues(c, d, e, o);
        }

        /// <summary>
        /// Indexer assignment adds or replaces, unlike AddHashEntry, which throws on an existing
        /// key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHashValue(object c, object d, object e)
        {
            ((Hashtable)c)[d] = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace((string)d, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object c)
        {
            return string.Concat((string[])c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWorkerCancelPending(object c)
        {
            return ((BackgroundWorker)c).CancellationPending;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelFlag(object c, bool d)
        {
            ((CancelEventArgs)c).Cancel = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserState(object c)
        {
            return ((ProgressChangedEventArgs)c).UserState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressMinimum(object c, int d)
        {
            ((ProgressBar)c).Minimum = d;
        }

        /// <summary>
        /// Convert.ToInt32 accepts numeric types and numeric strings and returns 0 for null; other
        /// input throws FormatException or InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(object c)
        {
            return Convert.ToInt32(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressMaximum(object c, int d)
        {
            ((ProgressBar)c).Maximum = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgressPercentage(object c)
        {
            return ((ProgressChangedEventArgs)c).ProgressPercentage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressValue(object c, int d)
        {
            ((ProgressBar)c).Value = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgressMaximum(object c)
        {
            return ((ProgressBar)c).Maximum;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgressValue(object c)
        {
            return ((ProgressBar)c).Value;
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while this is true, so it can be checked
        /// before starting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWorkerBusy(object c)
        {
            return ((BackgroundWorker)c).IsBusy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCancelled(object c)
        {
            return ((AsyncCompletedEventArgs)c).Cancelled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithArgs(object c, object d, object e)
        {
            return TextFileHelper.FormatTextThree(c, d, e);
        }

        /// <summary>
        /// Modal: it blocks until dismissed, which pauses CountQuantities or the sheet export while
        /// shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object c)
        {
            return MessageBox.Show((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAsyncError(object c)
        {
            return ((AsyncCompletedEventArgs)c).Error;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object c)
        {
            ErrorReporting.ErrorLogger.ReleaseObject(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodes(object c)
        {
            return ((TreeView)c).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenWorkbook(object c)
        {
            return ((ExcelExporter)c).GetOrOpenWorkbook();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeAt(object c, int d)
        {
            return ((TreeNodeCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorkbookApp(object c)
        {
            return ((Excel._Workbook)c).Application;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppVisible(object c, bool d)
        {
            ((Excel._Application)c).Visible = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessModelDocument(object c, object d, object e, bool o)
        {
            ((DrawingNoteProcessor)c).ApplyComponentSuppression((ModelDoc2)d, (Hashtable)e, o);
        }

        /// <summary>
        /// Resolves a runtime type handle from an integer token through TokenResolver;
        /// CreateBomTable uses it for its column type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return TokenResolver.GetTypeHandle(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags c, Type d, Type e)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearModelSelection(object c)
        {
            ((IModelDoc2)c).ClearSelection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHashKeys(object c)
        {
            return ((Hashtable)c).Keys;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object c)
        {
            return ((IEnumerable)c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object c)
        {
            return ((IEnumerator)c).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        /// <summary>
        /// EditRebuild3 rebuilds the model and returns true on success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RebuildModel(object c)
        {
            return ((IModelDoc2)c).EditRebuild3();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentDocument()
        {
            return SolidWorksSessionManager.GetCurrentDocument();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqualObjects(object c, object d)
        {
            return PptAddinSettings.AreEqualObjects(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSessionActive()
        {
            return Factories.SettingsStore2.IsSessionActive();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressStep(object c, int d)
        {
            ((ProgressBar)c).Step = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunWorkerAsync2(object c, object d)
        {
            ((BackgroundWorker)c).RunWorkerAsync(d);
        }

        /// <summary>
        /// Node Name holds the path-plus-configuration key, not the display text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeName(object c)
        {
            return ((TreeNode)c).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CopyTable(object c)
        {
            return ((DataTable)c).Copy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeChildren(object c)
        {
            return ((TreeNode)c).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodesEnumerator(object c)
        {
            return ((TreeNodeCollection)c).GetEnumerator();
        }

        /// <summary>
        /// ImageIndex serves as an instance counter throughout this class; -1 means unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeImageIndex(object c)
        {
            return ((TreeNode)c).ImageIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NewTableRow(object c)
        {
            return ((DataTable)c).NewRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsKey2(object c, object d)
        {
            return ((Hashtable)c).ContainsKey(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowItem(object c, int d, object e)
        {
            ((DataRow)c)[d] = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowItems(object c)
        {
            return ((DataRow)c).ItemArray;
        }

        /// <summary>
        /// DataRowCollection.Add(object[]) creates a new row from the values and throws
        /// ArgumentException if there are more values than columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddRowItems(object c, object d)
        {
            return ((DataRowCollection)c).Add((object[])d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeCount(object c)
        {
            return ((TreeNodeCollection)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ExportToWorksheet(object c, object d, object e)
        {
            return ((ExcelExporter)c).GetOrCreateWorksheet((DataTable)d, (Excel._Workbook)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeText(object c)
        {
            return ((TreeNode)c).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSheetName(object c, object d)
        {
            ((Excel._Worksheet)c).Name = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSheetRows(object c)
        {
            return ((Excel._Worksheet)c).Rows;
        }

        /// <summary>
        /// Indexing Rows with (1, Missing) gives the whole first row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRange(object c, object d, object e)
        {
            return ((Excel.Range)c)[d, e];
        }

        /// <summary>
        /// With shift left as Missing, Excel picks the direction; for a whole row it shifts rows
        /// down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertRange(object c, object d, object e)
        {
            return ((Excel.Range)c).Insert(d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSheetCells(object c)
        {
            return ((Excel._Worksheet)c).Cells;
        }

        /// <summary>
        /// Cells[row, column] is 1-based.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRangeValue(object c, object d, object e, object o)
        {
            ((Excel.Range)c)[d, e] = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUsedRange(object c)
        {
            return ((Excel._Worksheet)c).UsedRange;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FinalizeExport(object c, object d)
        {
            ((ExcelExporter)c).ApplyTableStyle((Excel.Range)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorkbookSheets(object c)
        {
            return ((Excel._Workbook)c).Sheets;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSheetCount(object c)
        {
            return ((Excel.Sheets)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object c)
        {
            return ((DataTable)c).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumn(object c, object d)
        {
            ((DataColumnCollection)c).Add((DataColumn)d);
        }

        /// <summary>
        /// Returns the suppression state as an int; BuildComponentTree skips components where it is
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSuppression2(object c)
        {
            return ((IComponent2)c).GetSuppression();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsExcludedFromBom(object c)
        {
            return ((IComponent2)c).ExcludeFromBOM;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEnvelope2(object c)
        {
            return ((IComponent2)c).IsEnvelope();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c)
        {
            return ((string)c).ToLower();
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException on an existing key, so ContainsKey2 is checked
        /// first where a key may already be present, as BuildComponentTree does for componentData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHashEntry(object c, object d, object e)
        {
            ((Hashtable)c).Add(d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object c, char d)
        {
            return ((string)c).LastIndexOf(d);
        }

        /// <summary>
        /// Keeps the characters before index d. string.Remove throws ArgumentOutOfRangeException
        /// for a negative index, so d has to be a real position in the string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object c, int d)
        {
            return ((string)c).Remove(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsModelOpen(object c)
        {
            return PptAddinSettings.IsModelOpen(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedImageIndex(object c, int d)
        {
            ((TreeNode)c).SelectedImageIndex = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageIndex(object c, int d)
        {
            ((TreeNode)c).ImageIndex = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object c, char d)
        {
            return ((string)c).IndexOf(d);
        }

        /// <summary>
        /// Returns the tail starting at d; d equal to the length gives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int d)
        {
            return ((string)c).Substring(d);
        }

        /// <summary>
        /// BuildComponentTree keeps the text after the last '-' in the display name only for the
        /// root component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRootComponent(object c)
        {
            return ((IComponent2)c).IsRoot();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeName(object c, object d)
        {
            ((TreeNode)c).Name = (string)d;
        }

        /// <summary>
        /// Returns the index of the added node within the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddNode(object c, object d)
        {
            return ((TreeNodeCollection)c).Add((TreeNode)d);
        }

        /// <summary>
        /// string.EndsWith(string) is culture-sensitive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object c, object d)
        {
            return ((string)c).EndsWith((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeParent(object c)
        {
            return ((TreeNode)c).Parent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToInt16(object c)
        {
            return Convert.ToInt16(c);
        }

        /// <summary>
        /// NextNode is the next sibling, or null for the last child; GetComponentQuantity uses it
        /// to move across the tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNextNode(object c)
        {
            return ((TreeNode)c).NextNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeTag(object c)
        {
            return ((TreeNode)c).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportStatus(int c)
        {
            Workspace2.LogId(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowStatus(object c)
        {
            Workspace2.LogEntry(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((Control)c).Show();
        }

        /// <summary>
        /// SuspendLayout has to be balanced by ResumeLayout on the same control, or layout stays
        /// suspended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }

        /// <summary>
        /// BeginInit and EndInit bracket property setup on components that implement
        /// ISupportInitialize, such as a DataGridView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object c)
        {
            ((ISupportInitialize)c).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutAgain(object c)
        {
            ((Control)c).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((Control)c).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection)c).Add((Control)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object c, DockStyle d)
        {
            ((Control)c).Dock = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, Point d)
        {
            ((Control)c).Location = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, Size d)
        {
            ((Control)c).Size = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d)
        {
            ((Control)c).TabIndex = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, AnchorStyles d)
        {
            ((Control)c).Anchor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool d)
        {
            ((Control)c).AutoSize = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonImage()
        {
            return swtoolbar.Properties.Resources.LoadButtonImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object c, object d)
        {
            ((ButtonBase)c).Image = (Image)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextImageRelation(object c, TextImageRelation d)
        {
            ((ButtonBase)c).TextImageRelation = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyle(object c, bool d)
        {
            ((ButtonBase)c).UseVisualStyleBackColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object c, bool d)
        {
            ((LinkLabel)c).TabStop = d;
        }

        /// <summary>
        /// Like the other event-wiring helpers, it casts the delegate to the exact handler type, so
        /// a delegate of any other type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClicked(object c, object d)
        {
            ((LinkLabel)c).LinkClicked += (LinkLabelLinkClickedEventHandler)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, Color d)
        {
            ((Control)c).BackColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackgroundImage()
        {
            return swtoolbar.Properties.Resources.LoadBackgroundImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object c, object d)
        {
            ((Control)c).BackgroundImage = (Image)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object c, ImageLayout d)
        {
            ((Control)c).BackgroundImageLayout = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object c, FlatStyle d)
        {
            ((ButtonBase)c).FlatStyle = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClick(object c, object d)
        {
            ((Control)c).Click += (EventHandler)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object c, Color d)
        {
            ((Control)c).ForeColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceImage()
        {
            return swtoolbar.Properties.Resources.LoadPictureImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowResizeRows(object c, bool d)
        {
            ((DataGridView)c).AllowUserToResizeRows = d;
        }

        /// <summary>
        /// Color.FromArgb(r, g, b) gives a fully opaque color and throws ArgumentException for any
        /// component outside 0–255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color MakeColor(int c, int d, int e)
        {
            return Color.FromArgb(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridBackColor(object c, Color d)
        {
            ((DataGridView)c).BackgroundColor = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridBorderStyle(object c, BorderStyle d)
        {
            ((DataGridView)c).BorderStyle = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightMode(object c, DataGridViewColumnHeadersHeightSizeMode d)
        {
            ((DataGridView)c).ColumnHeadersHeightSizeMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object c)
        {
            return ((DataGridView)c).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object c, object d)
        {
            ((DataGridViewColumnCollection)c).AddRange((DataGridViewColumn[])d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersVisible(object c, bool d)
        {
            ((DataGridView)c).RowHeadersVisible = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object c)
        {
            return ((DataGridView)c).RowTemplate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object c, int d)
        {
            ((DataGridViewRow)c).Height = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object c, object d)
        {
            ((DataGridViewColumn)c).HeaderText = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object c, object d)
        {
            ((DataGridViewColumn)c).Name = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object c, int d)
        {
            ((DataGridViewColumn)c).Width = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object c, bool d)
        {
            ((RadioButton)c).TabStop = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportsProgress(object c, bool d)
        {
            ((BackgroundWorker)c).WorkerReportsProgress = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSupportsCancellation(object c, bool d)
        {
            ((BackgroundWorker)c).WorkerSupportsCancellation = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDoWork(object c, object d)
        {
            ((BackgroundWorker)c).DoWork += (DoWorkEventHandler)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddProgressChanged(object c, object d)
        {
            ((BackgroundWorker)c).ProgressChanged += (ProgressChangedEventHandler)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRunWorkerCompleted(object c, object d)
        {
            ((BackgroundWorker)c).RunWorkerCompleted += (RunWorkerCompletedEventHandler)d;
        }

        /// <summary>
        /// When AutoScaleMode is set, AutoScaleDimensions is compared with the current font or DPI
        /// at run time to scale the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF d)
        {
            ((ContainerControl)c).AutoScaleDimensions = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            ((ContainerControl)c).AutoScaleMode = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, Size d)
        {
            ((Form)c).ClientSize = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object c)
        {
            return ((Control)c).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object c, bool d)
        {
            ((Form)c).MaximizeBox = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlNameText(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object c, bool d)
        {
            ((Form)c).ShowIcon = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, FormStartPosition d)
        {
            ((Form)c).StartPosition = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosing(object c, object d)
        {
            ((Form)c).FormClosing += (FormClosingEventHandler)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoad(object c, object d)
        {
            ((Form)c).Load += (EventHandler)d;
        }

        /// <summary>
        /// ResumeLayout(false) skips the immediate layout pass; a following PerformLayout runs it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c)
        {
            ((Control)c).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object c)
        {
            ((ISupportInitialize)c).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutAgain(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }

        /// <summary>
        /// Called from the static constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
