/*
 * Builds a tree of the active SolidWorks assembly's components, counts their instances and writes
 * one Excel sheet per assembly node, listing that node's direct children. ExportBom drives the
 * run. BuildComponentTree fills the shared TreeView and nodeData, switches some components to a
 * shortened configuration and records the originals in componentConfigs. SumQuantities rolls the
 * per-parent counts into totals, WriteNodeSheet writes the sheets, and then the original
 * configurations are restored. Each node's Name is the path-plus-configuration key shared by these
 * tables, and its ImageIndex holds its count under its parent. The static members below are
 * one-call casts onto the SolidWorks, WinForms, ADO.NET and Excel APIs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Excel = Microsoft.Office.Interop.Excel;

namespace BomExport
{
    /// <summary>
    /// Writes the component tree of the active assembly into Excel sheets
    /// </summary>
    internal class BomExporter
    {
        /// <summary>
        /// Picks which ConfigurationWalker call fills a node's row: false uses GetComponentNames,
        /// true uses GetConfigurationNames.
        /// </summary>
        private bool StartSearch = false;
        private int startOftotalNum = 0;
        /// <summary>
        /// Indexes into a sheet node's own nodeData array for the header cells: this one feeds row
        /// 1 column 1 and colCount feeds row 1 column 2; with both at 0, both cells receive the
        /// array's first value.
        /// </summary>
        private int startOfNodeSel = 0;
        /// <summary>
        /// Column index that WriteNodeSheet overwrites in every child row with the child's instance
        /// count, so columnNames needs at least three entries; with 2, the third column holds the
        /// quantity.
        /// </summary>
        private int sheetScale = 2;
        private int colCount = 0;
        /// <summary>
        /// Active assembly for the current export; it is set at the start of ExportBom and rebuilt
        /// by BuildComponentTree after each configuration switch.
        /// </summary>
        private object doc2BayNode;
        /// <summary>
        /// View that BuildComponentTree fills; its first root node is where WriteNodeSheet and
        /// GetItemNumber start, so both need a finished build.
        /// </summary>
        internal object treeView;
        /// <summary>
        /// total quantity per node name
        /// </summary>
        private object htTitlesBayonetList = new Hashtable();
        /// <summary>
        /// Column headers for every sheet table and the list passed to ConfigurationWalker; a
        /// nodeData array is copied into columns by position, so it must not be longer than this
        /// list.
        /// </summary>
        internal List<string> columnNames;
        /// <summary>
        /// Maps a node key (component path, a separator text, configuration name) to the string
        /// array written as that node's row; it is filled once per key, so repeated instances reuse
        /// the first array.
        /// </summary>
        private object nodeData = new Hashtable();
        /// <summary>
        /// Maps a component's select-by-ID string to the configuration it referenced before
        /// BuildComponentTree switched it, so ExportBom can select each one again and restore it.
        /// </summary>
        internal object componentConfigs = new Hashtable();
        /// <summary>
        /// Node keys that already have a sheet in the current workbook; it is reset before each
        /// write, so a subassembly used in several places gets a single sheet.
        /// </summary>
        private List<string> selectedList;

        /// <summary>
        /// Runs a full export, and the order matters: SumQuantities reads the counts that
        /// BuildComponentTree stores, WriteNodeSheet reads nodeData, and the configuration restore
        /// at the end comes after every read of the tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExportBom()
        {
            RuUqAEdu2EvRsse1ORD.ComponentCollector collector;
            bool retour3;
            Hashtable custPropMgr_Bayo;
            ImportModels.ColumnIndexParser parser;
            Excel._Workbook hssw;
            SelectionMgr selMgr_bayo;
            bool selected_Boll;
            Component2 myComp_Bayo;
            IEnumerator keys;

            // Without an application object nothing is shown and no state changes.
            if (GetSwApp() == null)
                return;
            doc2BayNode = (ModelDoc2)GetActiveDoc(AppState.ControlFlagHelper.SwApp);
            // Only assembly documents get a tree; a part, a drawing or no open document ends here
            // with a message.
            if (doc2BayNode == null || GetDocumentType(doc2BayNode) != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                ShowMessage(GetResourceString(42962));
                return;
            }
            ShowMessage(GetResourceString(42994));
            // Rebuilding first brings the model up to date before its components are read.
            RebuildDocument(doc2BayNode);

            collector = new RuUqAEdu2EvRsse1ORD.ComponentCollector();
            retour3 = false;
            // The collector returns a table and sets retour3 by reference; both are held unchanged
            // until ProcessDocument receives them after the sheets are written.
            custPropMgr_Bayo = collector.ffsQqNssRk((ModelDoc2)doc2BayNode, ref retour3);
            // A null component with the document starts the tree at the assembly root; the view is
            // passed only here, and deeper calls attach under their parent node.
            BuildComponentTree(null, (ModelDoc2)doc2BayNode, null, (TreeView)treeView);

            // A fresh table each run, so totals from an earlier export are not added to these.
            htTitlesBayonetList = new Hashtable();
            SumQuantities((TreeNodeCollection)GetRootNodes(treeView));

            parser = new ImportModels.ColumnIndexParser();
            hssw = (Excel._Workbook)GetWorkbook(parser);
            // If no workbook is returned, nothing is written, but the configurations switched
            // while building the tree are still restored below.
            if (hssw != null)
            {
                selectedList = new List<string>();
                // Starts at the first root node, the assembly itself, so its sheet lists the
                // top-level components.
                WriteNodeSheet((TreeNode)GetNodeAt(GetRootNodes(treeView), 0), hssw);
                ProcessDocument(collector, doc2BayNode, custPropMgr_Bayo, retour3);
            }

            // When no configuration was switched the method ends here, which also skips the second
            // rebuild.
            if (GetHashtableCount(componentConfigs) <= 0)
                return;

            selMgr_bayo = (SelectionMgr)GetSelectionManager(doc2BayNode);
            // Clearing first, together with append false below, leaves exactly one component
            // selected per key before it is read back.
            ClearSelection2(doc2BayNode);
            keys = (IEnumerator)CreateEnumerator(GetKeys(componentConfigs));
            try
            {
                while (AdvanceEnumerator(keys))
                {
                    object key = GetCurrent(keys);
                    // Each key is a select-by-ID string recorded during the build; if the
                    // selection fails, that component stays on the switched configuration.
                    selected_Boll = SelectById(GetModelExtension(doc2BayNode), key.ToString(), GetResourceString(43032), 0d, 0d, 0d, false, 0, null, 0);
                    if (!selected_Boll)
                        continue;
                    // Index 1 is the first selected item, and mark 0 matches the mark used when
                    // selecting.
                    myComp_Bayo = (Component2)GetSelectedObject(selMgr_bayo, 1, 0);
                    if (myComp_Bayo != null)
                    {
                        // Puts back the configuration name stored for that key before the switch.
                        SetReferencedConfiguration(myComp_Bayo, GetValue(componentConfigs, key).ToString());
                    }
                }
            }
            finally
            {
                IDisposable disposable = (object)keys as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            // One rebuild after all restores so the model reflects the original configurations.
            RebuildDocument(doc2BayNode);
        }

        /// <summary>
        /// Writes one sheet for node c listing its direct children, and recurses first into each
        /// child that has children of its own, so deeper subassemblies reach the workbook before
        /// their parent. Leaf nodes appear only as rows. Example: root R with children A (count 2,
        /// has children) and P (count 4) writes A's sheet first, then R's sheet with rows A with 2
        /// and P with 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteNodeSheet(TreeNode c, Excel._Workbook d)
        {
            DataTable dt;
            string rngName;
            DataRow dr;
            string[] colname_dr;
            int col;
            ImportModels.ColumnIndexParser parser;
            string name_Node;
            string[] colNames2;
            Excel._Worksheet sd1;
            Excel.Range rng_bayo1;
            IEnumerator nodes;

            // The node key stops the same subassembly in the same configuration from being written
            // twice; the check runs before any row is built.
            if (selectedList.Contains((string)GetNodeName(c)))
                return;
            selectedList.Add((string)GetNodeName(c));

            dt = CreateTable();
            CopyTable(dt);
            CopyTable(dt);

            nodes = (IEnumerator)GetNodeEnumerator(GetChildNodes(c));
            try
            {
                while (AdvanceEnumerator(nodes))
                {
                    TreeNode tn = (TreeNode)GetCurrent(nodes);
                    rngName = (string)GetNodeName(tn);
                    dr = (DataRow)CreateRow(dt);
                    // A child without a stored array still gets a row, holding only its quantity.
                    if (HasKey(nodeData, rngName))
                    {
                        colname_dr = (string[])GetValue(nodeData, rngName);
                        // Array element i lands in column i; an array longer than the column list
                        // throws here.
                        for (col = 0; col < colname_dr.Length; col++)
                        {
                            SetCellValue(dr, col, colname_dr[col]);
                        }
                    }
                    // The child's count under c overwrites whatever the array put in this column.
                    SetCellValue(dr, sheetScale, GetImageIndex(tn).ToString());
                    // Adding the ItemArray creates and attaches a new row with those values; the
                    // NewRow row itself is never attached.
                    AddRow(GetRows(dt), GetItemArray(dr));
                    if (GetNodeCount(GetChildNodes(tn)) > 0)
                    {
                        // The recursion runs inside this loop, so nested sheets exist before this
                        // node's sheet is created.
                        WriteNodeSheet(tn, d);
                    }
                }
            }
            finally
            {
                IDisposable disposable = (object)nodes as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }

            parser = new ImportModels.ColumnIndexParser();
            try
            {
                // The parser builds the worksheet from the finished table; the rest of this block
                // only adds headers and presentation.
                sd1 = (Excel._Worksheet)CreateSheet(parser, dt, d);
                // Node text becomes the sheet name. Excel rejects a name that repeats an existing
                // sheet, runs past 31 characters or contains reserved characters, and such a
                // failure goes to the catch below, skipping the rest of the formatting.
                SetSheetName(sd1, GetNodeText(c));
                // Two single-row inserts at row 1 push the table down two rows, leaving rows 1 and
                // 2 free for the header values.
                InsertRange((Excel.Range)GetRange(GetSheetRows(sd1), 1, Missing.Value), Missing.Value, Excel.XlInsertFormatOrigin.xlFormatFromLeftOrAbove);
                InsertRange((Excel.Range)GetRange(GetSheetRows(sd1), 1, Missing.Value), Missing.Value, Excel.XlInsertFormatOrigin.xlFormatFromLeftOrAbove);
                name_Node = (string)GetNodeName(c);
                if (HasKey(nodeData, name_Node))
                {
                    colNames2 = (string[])GetValue(nodeData, name_Node);
                    // Excel cells are 1-based, so these fill the first two cells of row 1 from
                    // this node's own nodeData array.
                    SetRangeValue(GetCells(sd1), 1, 1, colNames2[startOfNodeSel]);
                    SetRangeValue(GetCells(sd1), 1, 2, colNames2[colCount]);
                }
                // UsedRange now spans the header cells and the table, so the formatting covers
                // both.
                rng_bayo1 = (Excel.Range)GetUsedRange(sd1);
                SelectRange(rng_bayo1);
                // The font name comes from a resource text; size 10, row height 18 and thin
                // continuous borders in automatic colour apply to every used cell.
                SetFontName(GetFont(rng_bayo1), GetResourceString(640));
                SetFontSize(GetFont(rng_bayo1), 10);
                SetRowHeight(rng_bayo1, 18);
                SetBorderLineStyle(GetBorders(rng_bayo1), Excel.XlLineStyle.xlContinuous);
                SetBorderWeight(GetBorders(rng_bayo1), Excel.XlBorderWeight.xlThin);
                SetBorderColorIndex(GetBorders(rng_bayo1), Excel.XlColorIndex.xlColorIndexAutomatic);
            }
            catch (Exception error)
            {
                // The error is shown and swallowed, so the export goes on with the next sheet and
                // the remaining steps of ExportBom.
                ShowMessage(GetExceptionMessage(error));
            }
            GetSheetCount(GetSheets(d));
        }

        /// <summary>
        /// Builds an empty table with one string column per columnNames entry, in list order, which
        /// is the position order the nodeData arrays rely on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataTable CreateTable()
        {
            DataTable dt = new DataTable();
            foreach (string s in columnNames)
            {
                AddColumn(GetColumns(dt), new DataColumn(s, typeof(string)));
            }
            return (dt);
        }

        /// <summary>
        /// Adds a node for component c, or for document d's root when c is null, under node e or
        /// into view o, then recurses into the children. The call from ExportBom passes only the
        /// document and view; recursive calls pass only a component and parent node. If the key
        /// already exists among the same siblings, only that sibling's count is raised and its
        /// children are not walked again, so every child count describes one instance of its
        /// parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildComponentTree(Component2 c, ModelDoc2 d, TreeNode e, TreeView o)
        {
            AssemblyTools.ConfigurationWalker walker;
            string configName;
            string nodeKey;
            Configuration activeConfig;
            string docPath;
            TreeNodeCollection siblings;
            bool found;
            string nodeText;
            TreeNode newNode;
            object[] objchildComp;
            IEnumerator nodes;

            walker = new AssemblyTools.ConfigurationWalker();
            configName = "";
            nodeKey = "";
            if (c != null)
            {
                // State 0 is the suppressed state, so suppressed components and everything under
                // them are left out, as are components excluded from the BOM and envelopes.
                if (GetSuppressionState(c) == 0)
                    return;
                if (IsExcludedFromBom(c))
                    return;
                if (IsEnvelopeComponent(c))
                    return;
                configName = (string)GetReferencedConfiguration(c);
                // If the lower-cased configuration name contains the resource text, the component
                // is switched to the part before the last underscore, e.g. Frame_X becomes Frame;
                // a name with no underscore gives index -1, and Remove throws.
                if (IndexOfText(ToLowerText(configName), GetResourceString(43054)) != -1)
                {
                    // The original configuration is recorded before the switch so ExportBom can
                    // restore it. This runs for every instance, including repeats that return
                    // early below, and Hashtable.Add throws if a select-by-ID string is already
                    // recorded.
                    AddToTable(componentConfigs, GetSelectByIdString(c), configName);
                    SetReferencedConfiguration(c, RemoveFromIndex(configName, LastIndexOfChar(configName, '_')));
                    // The whole assembly is rebuilt after each switch so the new configuration is
                    // read back below and used in the key.
                    RebuildDocument(doc2BayNode);
                    configName = (string)GetReferencedConfiguration(c);
                }
                // The key is path, a resource separator, then configuration, so the same file in
                // two configurations gets separate nodes and rows.
                nodeKey = (string)ConcatThree(GetComponentPath(c), GetResourceString(1764), configName);
                if (!HasKey(nodeData, nodeKey))
                {
                    // The row array is computed only for the first occurrence of a key anywhere in
                    // the tree.
                    if (!StartSearch)
                        AddToTable(nodeData, nodeKey, (string[])GetComponentNames(walker, ToStringArray(columnNames), c, null));
                    else
                        AddToTable(nodeData, nodeKey, (string[])GetConfigurationNames(walker, ToStringArray(columnNames), c, null));
                }
            }
            else if (d != null)
            {
                activeConfig = (Configuration)GetActiveConfiguration2(d);
                configName = (string)GetConfigurationName(activeConfig);
                docPath = (string)GetDocumentPath(d);
                // An unsaved assembly has an empty path; the user is warned, but the tree is still
                // built with a key that starts at the separator.
                if (GetLength(docPath) == 0)
                {
                    ShowMessage(ConcatThree(GetResourceString(43076), GetDocumentTitle(d), GetResourceString(43126)));
                }
                nodeKey = (string)ConcatThree(GetDocumentPath(d), GetResourceString(1764), configName);
                // From here c is the resolved root component, so the naming and child walk below
                // treat both branches alike.
                c = (Component2)GetRootComponent(activeConfig, true);
                if (!HasKey(nodeData, nodeKey))
                {
                    if (!StartSearch)
                        AddToTable(nodeData, nodeKey, (string[])GetComponentNames(walker, ToStringArray(columnNames), null, d));
                    else
                        AddToTable(nodeData, nodeKey, (string[])GetConfigurationNames(walker, ToStringArray(columnNames), null, d));
                }
            }

            found = false;
            siblings = null;
            // Duplicates are looked for only at the level where the node would go: the parent's
            // existing children, or the view's root nodes on the first call. If the view still
            // holds a root with the same key from an earlier build, that root is counted again
            // instead of rebuilt.
            if (e != null && GetNodeCount(GetChildNodes(e)) > 0)
            {
                siblings = (TreeNodeCollection)GetChildNodes(e);
            }
            else if (o != null && GetNodeCount(GetRootNodes(o)) > 0)
            {
                siblings = (TreeNodeCollection)GetRootNodes(o);
            }

            if (siblings != null)
            {
                nodes = (IEnumerator)GetNodeEnumerator(siblings);
                try
                {
                    while (AdvanceEnumerator(nodes))
                    {
                        TreeNode sibling = (TreeNode)GetCurrent(nodes);
                        if (!StringEquals(GetNodeName(sibling), nodeKey))
                            continue;
                        // ImageIndex serves as the instance count: -1 (unset) or 0 counts as one,
                        // so a second instance makes it 2 and a third makes it 3.
                        int quantity = GetImageIndex(sibling);
                        if (quantity == -1 || quantity == 0)
                            quantity = 1;
                        SetSelectedImageIndex(sibling, quantity + 1);
                        SetImageIndex(sibling, quantity + 1);
                        found = true;
                        break;
                    }
                }
                finally
                {
                    IDisposable disposable = (object)nodes as IDisposable;
                    if (disposable != null)
                    {
                        DisposeObject(disposable);
                    }
                }
            }
            if (found)
                return;

            // Name2 of a nested component includes its parents separated by slashes; only the last
            // segment is kept, e.g. Sub-1/Bracket-2 becomes Bracket-2 and then Bracket.
            nodeText = (string)GetComponentName(c);
            if (IndexOfChar(nodeText, '/') != -1)
            {
                nodeText = (string)SubstringFrom(nodeText, LastIndexOfChar(nodeText, '/') + 1);
            }
            // Non-root names lose everything from the last hyphen, the instance suffix, and a
            // hyphen inside the name itself is cut the same way; the root keeps its full name.
            if (!IsRootComponent(c) && IndexOfChar(nodeText, '-') != -1)
            {
                nodeText = (string)RemoveFromIndex(nodeText, LastIndexOfChar(nodeText, '-'));
            }
            newNode = new TreeNode(nodeText);
            // Name carries the key used for duplicate checks, nodeData lookups, totals and the
            // sheet guard, while Text becomes the sheet name.
            SetNodeName(newNode, nodeKey);
            // Tag keeps the component instance that created the node; GetItemNumber compares
            // against it by reference.
            newNode.Tag = c;
            // A new node starts at a count of one.
            SetSelectedImageIndex(newNode, 1);
            SetImageIndex(newNode, 1);
            if (e != null)
            {
                AddNode(GetChildNodes(e), newNode);
            }
            else if (o != null)
            {
                AddNode(GetRootNodes(o), newNode);
            }

            // GetChildren returns an object array; null or empty marks a leaf and ends the
            // recursion.
            objchildComp = (object[])GetChildComponents(c);
            if (objchildComp == null || objchildComp.Length <= 0)
                return;
            for (int loopi = 0; loopi < objchildComp.Length; loopi++)
            {
                // Children are attached only under newNode; no document or view is passed down.
                BuildComponentTree((Component2)objchildComp[loopi], null, newNode, null);
            }
        }

        /// <summary>
        /// Walks every node depth-first and adds its total quantity to htTitlesBayonetList under
        /// its key. The total is the node's own count times its ancestors' counts: a part used 4
        /// times in a subassembly that appears 2 times under the root (count 1) adds 8. The same
        /// key elsewhere adds its own product, e.g. 8 + 3 = 11.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SumQuantities(TreeNodeCollection c)
        {
            string rootNodeName;
            int quantity;
            TreeNode parNode;
            IEnumerator nodes = (IEnumerator)GetNodeEnumerator(c);
            try
            {
                while (AdvanceEnumerator(nodes))
                {
                    TreeNode objchild = (TreeNode)GetCurrent(nodes);
                    rootNodeName = (string)GetNodeName(objchild);
                    // Nodes whose key ends with the resource text are reported and not counted,
                    // but their children are still visited below.
                    if (EndsWithText(rootNodeName, GetResourceString(2002)))
                    {
                        ShowMessage(ConcatTwo(GetResourceString(43172), rootNodeName));
                    }
                    else
                    {
                        quantity = GetImageIndex(objchild);
                        parNode = objchild;
                        // The climb stops at the root or at the first ancestor whose count is zero
                        // or less.
                        while (GetParentNode(parNode) != null && GetImageIndex(GetParentNode(parNode)) > 0)
                        {
                            parNode = (TreeNode)GetParentNode(parNode);
                            quantity *= GetImageIndex(parNode);
                        }
                        if (HasKey(htTitlesBayonetList, rootNodeName))
                        {
                            // Totals are read back through Convert.ToInt16, so a stored total
                            // above 32767 throws OverflowException on the next addition for that
                            // key.
                            int previous = ToShort(GetValue(htTitlesBayonetList, rootNodeName));
                            SetTableValue(htTitlesBayonetList, rootNodeName, previous + quantity);
                        }
                        else
                        {
                            AddToTable(htTitlesBayonetList, rootNodeName, quantity);
                        }
                    }
                    if (GetNodeCount(GetChildNodes(objchild)) > 0)
                    {
                        SumQuantities((TreeNodeCollection)GetChildNodes(objchild));
                    }
                }
            }
            finally
            {
                IDisposable disposable = (object)nodes as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
        }

        /// <summary>
        /// Returns, as text, the count of the tree node whose Tag is selectedObj, which is its
        /// instance count under its parent, not the rolled-up total; an empty string means there
        /// was nothing to search or no node matched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetItemNumber(string title, int rowNo, Component2 selectedObj)
        {
            TreeNode tmpTreeNode;

            if (htTitlesBayonetList == null)
            {
                return ("");
            }
            if (selectedObj == null)
            {
                return ("");
            }

            // Pre-order walk from the first root node: go to the first child, otherwise to the
            // next sibling, otherwise climb to the nearest ancestor that has a next sibling.
            tmpTreeNode = (TreeNode)GetNodeAt(GetRootNodes(treeView), 0);
            // The comparison is by object reference, and a node's Tag holds only the instance that
            // created it, so a later instance of the same part under the same parent does not
            // match.
            while (GetNodeTag(tmpTreeNode) != selectedObj)
            {
                if (GetNodeCount(GetChildNodes(tmpTreeNode)) > 0)
                {
                    tmpTreeNode = (TreeNode)GetNodeAt(GetChildNodes(tmpTreeNode), 0);
                    continue;
                }
                if (GetNextNode(tmpTreeNode) != null)
                {
                    tmpTreeNode = (TreeNode)GetNextNode(tmpTreeNode);
                    continue;
                }
                while (GetParentNode(tmpTreeNode) != null && GetNextNode(GetParentNode(tmpTreeNode)) == null)
                {
                    tmpTreeNode = (TreeNode)GetParentNode(tmpTreeNode);
                }
                // Reaching a root with no later sibling means the whole tree was searched.
                if (GetParentNode(tmpTreeNode) == null)
                {
                    return ("");
                }
                tmpTreeNode = (TreeNode)GetNextNode(GetParentNode(tmpTreeNode));
            }

            return (GetImageIndex(tmpTreeNode).ToString());
        }

        /// <summary>
        /// Runs Bootstrap.StaticInitializer once, before the first use of any member of this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BomExporter()
        {
            RunStaticInitializer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeLibrary()
        {
            Startup.AppStartup.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettings()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        /// <summary>
        /// Looks up a resource text by number; callers cast the result to string, which throws
        /// InvalidCastException if the entry is not a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int c)
        {
            return ResourceAccess.ResourceStrings.GetString(c);
        }

        /// <summary>
        /// Fills an array from the static data behind a field handle, as
        /// RuntimeHelpers.InitializeArray does; the element type must match that data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeArray(object c, RuntimeFieldHandle d)
        {
            RuntimeHelpers.InitializeArray((Array)c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object c, object d)
        {
            return ((string)c).Split((char[])d);
        }

        /// <summary>
        /// Value equality of strings, true when both are null; sibling keys are matched this way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object c, object d)
        {
            return (string)c == (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object c)
        {
            return ((List<string>)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// ExportBom only tests this result for null and then reads the document through
        /// ControlFlagHelper.SwApp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSwApp()
        {
            return AppState.ControlFlagHelper.zvWJTsdyFGH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveDoc(object c)
        {
            return ((ISldWorks)c).ActiveDoc;
        }

        /// <summary>
        /// IModelDoc2.GetType returns the SolidWorks document type, not the .NET runtime type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDocumentType(object c)
        {
            return ((IModelDoc2)c).GetType();
        }

        /// <summary>
        /// The message box is modal, so the export waits until it is dismissed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object c)
        {
            return MessageBox.Show((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RebuildDocument(object c)
        {
            return ((IModelDoc2)c).EditRebuild3();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRootNodes(object c)
        {
            return ((TreeView)c).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorkbook(object c)
        {
            return ((ImportModels.ColumnIndexParser)c).GetOrOpenWorkbook();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeAt(object c, int d)
        {
            return ((TreeNodeCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessDocument(object c, object d, object e, bool o)
        {
            ((RuUqAEdu2EvRsse1ORD.ComponentCollector)c).DewQjkXJ8m((ModelDoc2)d, (Hashtable)e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHashtableCount(object c)
        {
            return ((Hashtable)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectionManager(object c)
        {
            return ((IModelDoc2)c).SelectionManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearSelection2(object c)
        {
            ((IModelDoc2)c).ClearSelection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetKeys(object c)
        {
            return ((Hashtable)c).Keys;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateEnumerator(object c)
        {
            return ((IEnumerable)c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object c)
        {
            return ((IEnumerator)c).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModelExtension(object c)
        {
            return ((IModelDoc2)c).Extension;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SelectById(object c, object d, object e, double o, double x, double y, bool append, int mark, object callout, int option)
        {
            // Arguments pass straight to SelectByID2: name, type, three coordinates, append, mark,
            // callout and options.
            return ((IModelDocExtension)c).SelectByID2((string)d, (string)e, o, x, y, append, mark, (Callout)callout, option);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedObject(object c, int d, int e)
        {
            return ((ISelectionMgr)c).GetSelectedObject6(d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValue(object c, object d)
        {
            return ((Hashtable)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReferencedConfiguration(object c, object d)
        {
            ((IComponent2)c).ReferencedConfiguration = (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AdvanceEnumerator(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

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
        internal static object GetChildNodes(object c)
        {
            return ((TreeNode)c).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeEnumerator(object c)
        {
            return ((TreeNodeCollection)c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageIndex(object c)
        {
            return ((TreeNode)c).ImageIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateRow(object c)
        {
            return ((DataTable)c).NewRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasKey(object c, object d)
        {
            return ((Hashtable)c).ContainsKey(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object c, int d, object e)
        {
            ((DataRow)c)[d] = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRows(object c)
        {
            return ((DataTable)c).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemArray(object c)
        {
            return ((DataRow)c).ItemArray;
        }

        /// <summary>
        /// DataRowCollection.Add with a value array creates and attaches a new row holding those
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddRow(object c, object d)
        {
            return ((DataRowCollection)c).Add((object[])d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeCount(object c)
        {
            return ((TreeNodeCollection)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateSheet(object c, object d, object e)
        {
            return ((ImportModels.ColumnIndexParser)c).GPVwbfCyWC((DataTable)d, (Excel._Workbook)e);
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRange(object c, object d, object e)
        {
            // Rows[1, Missing] gives the whole first row, so the insert shifts complete rows down.
            return ((Excel.Range)c)[d, e];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertRange(object c, object d, object e)
        {
            return ((Excel.Range)c).Insert(d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCells(object c)
        {
            return ((Excel._Worksheet)c).Cells;
        }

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
        internal static object SelectRange(object c)
        {
            return ((Excel.Range)c).Select();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFont(object c)
        {
            return ((Excel.Range)c).Font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontName(object c, object d)
        {
            ((Excel.Font)c).Name = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontSize(object c, object d)
        {
            ((Excel.Font)c).Size = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object c, object d)
        {
            ((Excel.Range)c).RowHeight = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBorders(object c)
        {
            return ((Excel.Range)c).Borders;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderLineStyle(object c, object d)
        {
            ((Excel.Borders)c).LineStyle = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderWeight(object c, object d)
        {
            ((Excel.Borders)c).Weight = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderColorIndex(object c, object d)
        {
            ((Excel.Borders)c).ColorIndex = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSheets(object c)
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
        internal static Type ToType(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumn(object c, object d)
        {
            ((DataColumnCollection)c).Add((DataColumn)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSuppressionState(object c)
        {
            // Returns a swComponentSuppressionState_e value, where 0 is the suppressed state.
            return ((IComponent2)c).GetSuppression();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsExcludedFromBom(object c)
        {
            return ((IComponent2)c).ExcludeFromBOM;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEnvelopeComponent(object c)
        {
            return ((IComponent2)c).IsEnvelope();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReferencedConfiguration(object c)
        {
            return ((IComponent2)c).ReferencedConfiguration;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c)
        {
            // Lower-casing and the search below both use the current culture; the search returns
            // -1 when the text is absent.
            return ((string)c).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectByIdString(object c)
        {
            return ((IComponent2)c).GetSelectByIDString();
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException on a duplicate key, unlike SetTableValue, which
        /// overwrites.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToTable(object c, object d, object e)
        {
            ((Hashtable)c).Add(d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object c, char d)
        {
            return ((string)c).LastIndexOf(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFromIndex(object c, int d)
        {
            // Keeps the characters before the index; an index of -1 throws
            // ArgumentOutOfRangeException.
            return ((string)c).Remove(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComponentPath(object c)
        {
            return ((IComponent2)c).GetPathName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringArray(object c)
        {
            return ((List<string>)c).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigurationNames(object c, object d, object e, object o)
        {
            return ((AssemblyTools.ConfigurationWalker)c).xXaJVR6lsr5((string[])d, (Component2)e, (ModelDoc2)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComponentNames(object c, object d, object e, object o)
        {
            return ((AssemblyTools.ConfigurationWalker)c).hWoJV8iwksH((string[])d, (Component2)e, (ModelDoc2)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveConfiguration2(object c)
        {
            return ((IModelDoc2)c).GetActiveConfiguration();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigurationName(object c)
        {
            return ((IConfiguration)c).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentPath(object c)
        {
            return ((IModelDoc2)c).GetPathName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object c)
        {
            return ((string)c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentTitle(object c)
        {
            return ((IModelDoc2)c).GetTitle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRootComponent(object c, bool d)
        {
            // Passing true asks GetRootComponent3 to resolve the root's components.
            return ((IConfiguration)c).GetRootComponent3(d);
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
        internal static object GetComponentName(object c)
        {
            return ((IComponent2)c).Name2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object c, char d)
        {
            return ((string)c).IndexOf(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int d)
        {
            return ((string)c).Substring(d);
        }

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddNode(object c, object d)
        {
            return ((TreeNodeCollection)c).Add((TreeNode)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildComponents(object c)
        {
            return ((IComponent2)c).GetChildren();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object c, object d)
        {
            return ((string)c).EndsWith((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentNode(object c)
        {
            return ((TreeNode)c).Parent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToShort(object c)
        {
            // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767.
            return Convert.ToInt16(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTableValue(object c, object d, object e)
        {
            ((Hashtable)c)[d] = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNextNode(object c)
        {
            // Returns the next sibling, or null for the last child; GetItemNumber relies on that
            // null to climb.
            return ((TreeNode)c).NextNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeTag(object c)
        {
            return ((TreeNode)c).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticInitializer()
        {
            // Called only from the static constructor above.
            Bootstrap.StaticInitializer.Initialize();
        }
    }
}
