/*
 * Runs the BOM export window: the constructor loads its display texts by numeric ID and sets
 * starting state, and ProcessAssembly totals component quantities from the component tree.
 * ProcessAssembly can also write that tree to an Excel workbook, then applies stored configuration
 * names to matching components of the open SolidWorks model and rebuilds it once. On closing, the
 * form saves one radio-button setting to the application settings and writes the grid's contents
 * to a file in the executable's folder. BackgroundWorker progress events drive the progress bar,
 * and GetNodePath finds a component's tree node by its Tag. The many static members are one-call
 * wrappers that cast an object argument to a WinForms, ADO.NET, SolidWorks or Excel type, so a
 * wrong argument type fails there with InvalidCastException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BomExport
{
    internal partial class BomExportForm : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Standard WinForms dispose override. Managed children held in components are released
        /// only when disposing is true, meaning the call came from Dispose() and not from a
        /// finalizer. The base class is told in both cases so the window handle is always freed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created nothing that needs a container, so
            // the null check keeps DisposeObject from throwing NullReferenceException on the
            // cast-and-call.
            if (disposing && this.components != null)
            {
                // DisposeObject casts to IDisposable before calling Dispose, so components must
                // hold an object that implements it.
                DisposeObject(this.components);
            }
            // Runs after the container is released so base cleanup of handles and child controls
            // always happens, including when disposing is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form in a fixed order: a static initialization step, then the resource texts,
        /// then default field values, then registration, and only then the designer layout. The
        /// layout code may read the fields set above, so it must stay last.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal BomExportForm()
        {
            // Runs before any GetResourceString lookup, ahead of every other statement in the
            // constructor.
            ResetSettingsState();
            // Every text the form shows is fetched once here by numeric ID through
            // ResourceStrings.GetString and kept in a field typed object. The IDs are opaque keys,
            // and the order of these assignments has no effect on one another.
            this.resourceText01 = GetResourceString(383642);
            this.resourceText02 = GetResourceString(326852);
            this.resourceText03 = GetResourceString(326920);
            this.resourceText04 = GetResourceString(67202);
            this.resourceText05 = GetResourceString(67254);
            this.resourceText06 = GetResourceString(137182);
            this.resourceText07 = GetResourceString(135654);
            this.resourceText08 = GetResourceString(383734);
            this.resourceText09 = GetResourceString(383802);
            this.resourceText10 = GetResourceString(383870);
            this.resourceText11 = GetResourceString(9348);
            this.resourceText12 = GetResourceString(270692);
            this.resourceText13 = GetResourceString(180904);
            this.resourceText14 = GetResourceString(384050);
            this.resourceText15 = GetResourceString(253292);
            this.resourceText16 = GetResourceString(253472);
            this.resourceText17 = GetResourceString(41134);
            this.resourceText18 = GetResourceString(253784);
            this.resourceText19 = GetResourceString(384142);
            this.resourceText20 = GetResourceString(384298);
            this.resourceText21 = GetResourceString(384350);
            this.resourceText22 = GetResourceString(384466);
            this.resourceText23 = GetResourceString(384518);
            this.resourceText24 = GetResourceString(253916);
            this.resourceText25 = GetResourceString(223588);
            this.resourceText26 = GetResourceString(223640);
            this.resourceText27 = GetResourceString(88308);
            this.resourceText28 = GetResourceString(223560);
            this.resourceText29 = GetResourceString(378434);
            this.resourceText30 = GetResourceString(342130);
            this.resourceText31 = GetResourceString(38486);
            this.resourceText32 = GetResourceString(98988);
            this.resourceText33 = GetResourceString(137050);
            this.resourceText34 = GetResourceString(384570);
            this.resourceText35 = GetResourceString(384750);
            this.resourceText36 = GetResourceString(294786);
            this.resourceText37 = GetResourceString(384842);
            this.resourceText38 = GetResourceString(384894);
            this.resourceText39 = GetResourceString(385050);
            this.resourceText40 = GetResourceString(385270);
            this.resourceText41 = GetResourceString(385402);
            this.resourceText42 = GetResourceString(385518);
            this.resourceText43 = GetResourceString(385802);
            this.resourceText44 = GetResourceString(385934);
            this.resourceText45 = GetResourceString(127386);
            this.resourceText46 = GetResourceString(98868);
            this.resourceText47 = GetResourceString(2922);
            this.resourceText48 = GetResourceString(37782);
            this.resourceText49 = GetResourceString(385986);
            this.resourceText50 = GetResourceString(254048);
            this.resourceText51 = GetResourceString(253968);
            // Starts as empty rather than null because ProcessAssembly reads its length through
            // GetStringLength, which casts to string and calls Length; a null value there would
            // throw NullReferenceException.
            this.documentTitle = "";
            // stateFlag2 starts true, while stateFlag1 keeps the default false.
            this.stateFlag2 = true;
            // index2 to index4 start at -1, while index1 keeps the default 0.
            this.index2 = -1;
            this.index3 = -1;
            this.index4 = -1;
            // Created here so nameList is never null before ProcessAssembly replaces it with a
            // fresh list on a workbook export.
            this.nameList = new List<string>();
            // Hands the form to RegisterForm before the controls exist, so that call must not rely
            // on any designer-created control.
            RegisterForm(this);
            // Creates the controls last; controls referenced by the handlers below, such as
            // bomGrid, progressBar and componentTree, exist only after this call.
            InitializeComponent();
        }

        /// <summary>
        /// FormClosing handler with two independent steps. First it persists the readConfigRadio
        /// state; any exception there is caught and passed to ReportError so closing still goes
        /// ahead. Then it writes the grid's data to a file named by a resource string inside the
        /// executable's folder.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BomExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the settings step is guarded. The file export below sits outside this try, so
            // an exception from it leaves the handler.
            try
            {
                // Copies the radio button's Checked value into the BM2_bReadPeizhi setting; the
                // same Settings.Default instance is then saved on the next line.
                SetReadConfigSetting(GetAppSettings(), IsChecked(this.readConfigRadio));
                SaveSettings(GetAppSettings());
            }
            catch (Exception ex)
            {
                // Only the exception message goes to ReportError; the form then continues to the
                // export step as if the save had succeeded.
                ReportError(GetExceptionMessage(ex));
            }
            // Target path is GetStartupPath's folder joined directly with a resource string.
            // string.Concat inserts no separator, so that resource text must supply any path
            // separator itself.
            string text = (string)ConcatTwo(GetStartupPath(), GetResourceString(386014));
            // A new reader instance is created on every close. The grid is passed in directly, so
            // the whole grid is read, not only the rows the user selected.
            global::MNHdGYRh7Nv1NK7EI2T.YwOy0wR3hZvJ1JTDd9d gridReader = new global::MNHdGYRh7Nv1NK7EI2T.YwOy0wR3hZvJ1JTDd9d();
            // The reader turns the DataGridView's contents into a DataTable through ReadGridTable.
            DataTable dataTable = (DataTable)ReadGridTable(gridReader, this.bomGrid);
            // RowMerger post-processes the grid table before it is saved; the converted table
            // replaces the original reference.
            global::TableEditor.RowMerger tableConverter = new global::TableEditor.RowMerger();
            dataTable = (DataTable)ConvertTable(tableConverter, dataTable);
            // The third argument is passed as false; the Boolean result of SaveTableFile is
            // ignored, so a failed write gives no feedback here.
            SaveTableFile(text, dataTable, false);
        }

        /// <summary>
        /// Handles the worker's ProgressChanged event on the UI thread. A non-null UserState means
        /// the sender is also announcing a new maximum. In that case the bar's range is reset to
        /// run from 0 to that value before the position is set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState is read twice, once here and once for the maximum, and must convert with
            // Convert.ToInt32; a non-numeric string there throws FormatException.
            if (GetUserState(e) != null)
            {
                // Minimum is fixed at 0 so ProgressPercentage acts as a step count within the
                // announced range rather than a true percentage.
                SetProgressMinimum(this.progressBar, 0);
                // Maximum is set before Value on purpose. ProgressBar.Value throws
                // ArgumentOutOfRangeException outside Minimum to Maximum, so for
                // ReportProgress(15, 40) the range becomes 0 to 40 first and the value 15 then
                // fits.
                SetProgressMaximum(this.progressBar, ToInt32(GetUserState(e)));
                // Example: after ReportProgress(5, 20) the bar shows 5 of 20, which is a quarter
                // of its length.
                SetProgressValue(this.progressBar, GetProgressPercentage(e));
            }
            else
            {
                // Without a UserState the existing range is kept. A later ReportProgress(25) on a
                // bar whose maximum is 20 would throw, so senders must stay within the last
                // announced maximum.
                SetProgressValue(this.progressBar, GetProgressPercentage(e));
            }
        }

        /// <summary>
        /// Main export pass for the open assembly. It optionally tags error reports with the
        /// document title and rebuilds the per-name quantity totals from the tree. On request it
        /// writes the tree to a workbook, then runs the component loader and sets each component
        /// listed in componentTable to its stored configuration. The model is rebuilt once at the
        /// end. A workbook that fails to open stops the whole pass, including the configuration
        /// step.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProcessAssembly(bool exportWorkbook)
        {
            // documentTitle is set to "" in the constructor, so the title is applied only after
            // some other code assigns a non-empty one.
            if (GetStringLength(this.documentTitle) > 0)
            {
                // A fresh ErrorReporter is created only to carry the title; nothing else in this
                // method uses it.
                global::Diagnostics2.ErrorReporter reporter = new global::Diagnostics2.ErrorReporter();
                SetDocumentTitle(reporter, this.documentTitle);
            }
            // Totals are rebuilt from nothing on every pass so a repeated export does not add to
            // the previous counts. GetNodePath checks for this table being non-null and returns ""
            // until the first pass has run.
            this.quantityTable = new Hashtable();
            // Starts from the root collection; CountNodeQuantities recurses into all children
            // itself.
            CountNodeQuantities((TreeNodeCollection)GetTreeNodes(this.componentTree));
            if (exportWorkbook)
            {
                global::BoOYuEFACc2ppbfoEd0.dWX33OFoDKDHWXrwIC4 workbookExporter = new global::BoOYuEFACc2ppbfoEd0.dWX33OFoDKDHWXrwIC4();
                // A null workbook is treated as a cancelled or failed open.
                global::Microsoft.Office.Interop.Excel._Workbook workbook = (global::Microsoft.Office.Interop.Excel._Workbook)OpenWorkbook(workbookExporter);
                if (workbook == null)
                {
                    // Returning here skips the loader, the configuration loop and the rebuild, not
                    // just the workbook write.
                    return;
                }
                // Reset just before the workbook write so names collected during an earlier export
                // do not carry over.
                this.nameList = new List<string>();
                // Only the first root node is passed, so the componentTree must have at least one
                // root; TreeNodeCollection's indexer throws ArgumentOutOfRangeException on an
                // empty tree.
                WriteTreeToWorkbook((TreeNode)GetNodeAt(GetTreeNodes(this.componentTree), 0), workbook);
            }
            // Always runs, with or without a workbook, and receives the model, optionTable and
            // includeOption.
            global::ogLq3CJkAO5fdJR3As5.WwFfM0J9rDfCLrqjZnq componentLoader = new global::ogLq3CJkAO5fdJR3As5.WwFfM0J9rDfCLrqjZnq();
            LoadComponents(componentLoader, this.modelDoc, this.optionTable, this.includeOption);
            // componentTable is checked right after the loader runs. With no entries, no selection
            // is cleared and no rebuild happens.
            if (GetTableCount(this.componentTable) <= 0)
            {
                return;
            }
            // Fetched once and reused for each key, since every SelectByID2 call below replaces
            // the selection it reports.
            SelectionMgr selectionManager = (SelectionMgr)((IModelDoc2)this.modelDoc).SelectionManager;
            // Clears any selection the user left so the first GetSelectedObject6 call cannot
            // return an unrelated object.
            ClearDocSelection(this.modelDoc);
            // Hashtable key order is unspecified, so components are reconfigured in no set order.
            // Each key is handled on its own, so the order does not change the result.
            IEnumerator enumerator = (IEnumerator)GetEnumerator(GetTableKeys(this.componentTable));
            // Hand-written form of foreach: the enumerator is disposed in finally if it implements
            // IDisposable, even when a SolidWorks call throws.
            try
            {
                while (MoveNextEnumerator(enumerator))
                {
                    object key = GetEnumeratorCurrent(enumerator);
                    // Selects by the key's text as the entity name, with the entity type taken
                    // from a resource string. Append is false, so this call replaces the previous
                    // selection and the selection manager then holds only this component.
                    // Coordinates, mark and callout are unused (zeros and null).
                    bool selected = ((IModelDoc2)this.modelDoc).Extension.SelectByID2(key.ToString(), (string)GetResourceString(254256), 0d, 0d, 0d, false, 0, null, 0);
                    // A name that SolidWorks cannot find is skipped silently; nothing records
                    // which keys failed.
                    if (!selected)
                    {
                        continue;
                    }
                    // Index 1 is the first selected item, because the SolidWorks selection API
                    // counts from 1; the mark argument is 0. The cast assumes the selected entity
                    // is a Component2.
                    Component2 component = (Component2)selectionManager.GetSelectedObject6(1, 0);
                    // Guards against a selection that returned no object; such keys are skipped
                    // like failed selections.
                    if (component != null)
                    {
                        // Applies the configuration name stored for this key. The value is
                        // converted with ToString, so a null value for a present key would throw
                        // NullReferenceException.
                        component.ReferencedConfiguration = GetTableValue(this.componentTable, key).ToString();
                    }
                }
            }
            finally
            {
                // Mirrors what foreach does: Hashtable key enumerators need not be IDisposable, so
                // the as-cast may yield null and the dispose is then skipped.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            // A single rebuild after all configuration changes, rather than one per component; its
            // Boolean result is ignored.
            EditRebuild(this.modelDoc);
        }

        /// <summary>
        /// Builds an empty DataTable with one column per entry. The loop count comes from
        /// propertyNames but the column names from columnNames, so the two lists must run in
        /// parallel. columnNames needs at least as many entries as propertyNames or indexing it
        /// throws ArgumentOutOfRangeException. With an empty propertyNames the table has no
        /// columns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private DataTable CreateColumnTable()
        {
            DataTable dataTable = new DataTable();
            for (int i = 0; i < GetListCount(this.propertyNames); i++)
            {
                // Column names must be distinct: DataColumnCollection.Add throws
                // DuplicateNameException when two names repeat (compared without case by default).
                string text = this.columnNames[i];
                // The column type is obtained by resolving a fixed runtime token to a type handle
                // and then to a Type; all columns share that one type.
                AddTableColumn(GetTableColumns(dataTable), new DataColumn(text, GetTypeFromHandle(ResolveTypeHandle(16777219))));
            }
            return dataTable;
        }

        /// <summary>
        /// Walks the tree depth-first and adds each node's effective quantity to quantityTable
        /// under the node's Name. A node's own ImageIndex is multiplied by the ImageIndex of each
        /// ancestor while that ancestor's value is above zero. Nodes whose names end with a certain
        /// resource string are not counted and are reported in a message box. Children are visited
        /// in either case.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CountNodeQuantities(TreeNodeCollection nodes)
        {
            // Hand-written foreach over the collection, with the enumerator disposed in finally
            // when it implements IDisposable.
            IEnumerator enumerator = (IEnumerator)GetNodesEnumerator(nodes);
            try
            {
                while (MoveNextEnumerator(enumerator))
                {
                    TreeNode treeNode = (TreeNode)GetEnumeratorCurrent(enumerator);
                    // The node's Name, not its display Text, is the grouping key, so nodes that
                    // share a Name are summed together.
                    string nodeKey = (string)GetNodeName(treeNode);
                    // EndsWith here is culture-sensitive and case-sensitive.
                    if (!EndsWithText(nodeKey, GetResourceString(6630)))
                    {
                        // ImageIndex carries the per-instance count here. A TreeNode's ImageIndex
                        // defaults to -1 when never set, and such a value would be added as -1.
                        int quantity = GetImageIndex(treeNode);
                        TreeNode parentNode = treeNode;
                        // Climbs while the parent exists and its count is positive, and stops at
                        // the first ancestor with 0 or less. Example: counts 2 on the node, 3 on
                        // the parent, 0 on the grandparent and 4 above it give 2 × 3 = 6. The 4 is
                        // never reached because the climb stops at the 0.
                        while (GetParentNode(parentNode) != null && GetImageIndex(GetParentNode(parentNode)) > 0)
                        {
                            parentNode = (TreeNode)GetParentNode(parentNode);
                            // The multiplication stays in int, while the stored totals pass
                            // through Int16 on the next update.
                            quantity *= GetImageIndex(parentNode);
                        }
                        // First sighting of a name stores the product directly; later sightings
                        // add to it.
                        if (!TableContainsKey(this.quantityTable, nodeKey))
                        {
                            AddTableValue(this.quantityTable, nodeKey, (object)quantity);
                        }
                        else
                        {
                            // Convert.ToInt16 throws OverflowException once a stored total exceeds
                            // 32767, so very large combined counts for one name stop the walk
                            // here.
                            int currentQuantity = ToInt16(GetTableValue(this.quantityTable, nodeKey));
                            // Example: a name seen first with 6 and again with 4 ends as 10. The
                            // sum is boxed as an int even though it was read through Int16.
                            SetTableValue(this.quantityTable, nodeKey, (object)(currentQuantity + quantity));
                        }
                    }
                    else
                    {
                        // Shows one blocking message box per matching node, giving a resource
                        // prefix followed by the node's Name; that node adds nothing to the
                        // totals.
                        ShowMessage(ConcatTwo(GetResourceString(254278), nodeKey));
                    }
                    // Recursion depth equals tree depth. Children are visited even when their
                    // parent was excluded from counting above.
                    if (GetNodeCount(GetChildNodes(treeNode)) > 0)
                    {
                        CountNodeQuantities((TreeNodeCollection)GetChildNodes(treeNode));
                    }
                }
            }
            finally
            {
                // Disposes the enumerator on both normal exit and exceptions such as the Int16
                // overflow above.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
        }

        /// <summary>
        /// Finds the tree node whose Tag is the given component and returns that node's own
        /// ImageIndex as text, not a path and not the multiplied total. It returns "" when
        /// quantities have not been computed, when component is null, or when no node matches. The
        /// search is an iterative pre-order walk that starts at the first root and also reaches
        /// later roots through the climb-back step.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetNodePath(string name, int level, Component2 component)
        {
            // quantityTable is null until ProcessAssembly has run once, so this returns "" for
            // every call before the first export pass.
            if (this.quantityTable == null || component == null)
            {
                return "";
            }
            // Requires at least one root node; an empty tree makes the indexer throw
            // ArgumentOutOfRangeException before the walk begins.
            TreeNode treeNode = (TreeNode)GetNodeAt(GetTreeNodes(this.componentTree), 0);
            while (true)
            {
                // Reference comparison through object, so the Tag must hold the very same
                // Component2 instance that is passed in; an equal but distinct wrapper does not
                // match.
                if (GetNodeTag(treeNode) == (object)component)
                {
                    // Example: a matching node with ImageIndex 3 returns "3"; a node whose
                    // ImageIndex was never set returns "-1".
                    return GetImageIndex(treeNode).ToString();
                }
                // Pre-order step one: descend to the first child when there is one.
                if (GetNodeCount(GetChildNodes(treeNode)) > 0)
                {
                    treeNode = (TreeNode)GetNodeAt(GetChildNodes(treeNode), 0);
                }
                else if (GetNextNode(treeNode) != null)
                {
                    // Pre-order step two: a leaf moves on to its next sibling.
                    treeNode = (TreeNode)GetNextNode(treeNode);
                }
                else
                {
                    // Pre-order step three: from the last leaf of a branch, climb until reaching
                    // an ancestor that still has a next sibling. Example: leaf C under B under
                    // root A, with B and C both last siblings, climbs to B and then to A.
                    while (GetParentNode(treeNode) != null && GetNextNode(GetParentNode(treeNode)) == null)
                    {
                        treeNode = (TreeNode)GetParentNode(treeNode);
                    }
                    // Climbing out of the top without finding a next sibling means the whole tree,
                    // every root included, has been searched.
                    if (GetParentNode(treeNode) == null)
                    {
                        return "";
                    }
                    // Moves to the next sibling of the ancestor reached by the climb, which may be
                    // the next root node. Matching is rechecked at the top of the loop.
                    treeNode = (TreeNode)GetNextNode(GetParentNode(treeNode));
                }
            }
        }

        /// <summary>
        /// Click handler that only forwards the fixed action number 9 to RunHostAction; it does not
        /// use sender or e.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ActionControl_Click(object sender, EventArgs e)
        {
            RunHostAction(9);
        }

        /// <summary>
        /// Shared by Dispose and the enumerator cleanups. The value must implement IDisposable and
        /// must not be null, so callers check for null first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            ((global::System.IDisposable)value).Dispose();
        }

        /// <summary>
        /// Same call as SuspendChildLayout; both stop layout until the matching ResumeLayout call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((global::System.Windows.Forms.Control)control).SuspendLayout();
        }

        /// <summary>
        /// BeginInit and EndInitObject must be paired around property setup of controls such as the
        /// grid that implement ISupportInitialize.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInitObject(object value)
        {
            ((global::System.ComponentModel.ISupportInitialize)value).BeginInit();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object control)
        {
            ((global::System.Windows.Forms.Control)control).SuspendLayout();
        }

        /// <summary>
        /// Returns the live ControlCollection, so AddControl on the result changes the control tree
        /// at once.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((global::System.Windows.Forms.Control)control).Controls;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object collection, object control)
        {
            ((global::System.Windows.Forms.Control.ControlCollection)collection).Add((global::System.Windows.Forms.Control)control);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, global::System.Windows.Forms.DockStyle dockStyle)
        {
            ((global::System.Windows.Forms.Control)control).Dock = dockStyle;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, global::System.Drawing.Point point)
        {
            ((global::System.Windows.Forms.Control)control).Location = point;
        }

        /// <summary>
        /// Every display text of the form passes through here; the ID is an opaque key into
        /// ResourceStrings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
        {
            return global::TextResources.ResourceStrings.GetString(id);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((global::System.Windows.Forms.Control)control).Name = (string)name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, global::System.Drawing.Size size)
        {
            ((global::System.Windows.Forms.Control)control).Size = size;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((global::System.Windows.Forms.Control)control).TabIndex = tabIndex;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, global::System.Windows.Forms.AnchorStyles anchorStyles)
        {
            ((global::System.Windows.Forms.Control)control).Anchor = anchorStyles;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((global::System.Windows.Forms.Control)control).AutoSize = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetButtonImage()
        {
            // Image comes from the project's Resources class; each call goes through the generated
            // resource accessor.
            return global::swtoolbar.Properties.Resources.bujruU5jlb();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object button, object image)
        {
            ((global::System.Windows.Forms.ButtonBase)button).Image = (global::System.Drawing.Image)image;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        {
            ((global::System.Windows.Forms.Control)control).Text = (string)text;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextImageRelation(object button, global::System.Windows.Forms.TextImageRelation textImageRelation)
        {
            ((global::System.Windows.Forms.ButtonBase)button).TextImageRelation = textImageRelation;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((global::System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object linkLabel, bool value)
        {
            ((global::System.Windows.Forms.LinkLabel)linkLabel).TabStop = value;
        }

        /// <summary>
        /// Adds a LinkClicked subscriber; calling it twice attaches the handler twice and it then
        /// runs twice per click.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLinkClicked(object linkLabel, object handler)
        {
            ((global::System.Windows.Forms.LinkLabel)linkLabel).LinkClicked += (global::System.Windows.Forms.LinkLabelLinkClickedEventHandler)handler;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, global::System.Drawing.Color color)
        {
            ((global::System.Windows.Forms.Control)control).BackColor = color;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBackgroundImage()
        {
            return global::swtoolbar.Properties.Resources.EP41GOab4q();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object control, object image)
        {
            ((global::System.Windows.Forms.Control)control).BackgroundImage = (global::System.Drawing.Image)image;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object control, global::System.Windows.Forms.ImageLayout imageLayout)
        {
            ((global::System.Windows.Forms.Control)control).BackgroundImageLayout = imageLayout;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, global::System.Windows.Forms.FlatStyle flatStyle)
        {
            ((global::System.Windows.Forms.ButtonBase)button).FlatStyle = flatStyle;
        }

        /// <summary>
        /// Adds a Click subscriber; like the other Add wrappers it never removes one, so repeated
        /// calls stack handlers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClick(object control, object handler)
        {
            ((global::System.Windows.Forms.Control)control).Click += (global::System.EventHandler)handler;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetBlue()
        {
            return global::System.Drawing.Color.Blue;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, global::System.Drawing.Color color)
        {
            ((global::System.Windows.Forms.Control)control).ForeColor = color;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisible(object control, bool value)
        {
            ((global::System.Windows.Forms.Control)control).Visible = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormImage()
        {
            return global::swtoolbar.Properties.Resources.pIk12Kcmnk();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToResizeRows(object grid, bool value)
        {
            ((global::System.Windows.Forms.DataGridView)grid).AllowUserToResizeRows = value;
        }

        /// <summary>
        /// Color.FromArgb with three arguments makes an opaque color; each component must lie in 0
        /// to 255 or ArgumentException is thrown.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color ColorFromRgb(int red, int green, int blue)
        {
            return global::System.Drawing.Color.FromArgb(red, green, blue);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridBackgroundColor(object grid, global::System.Drawing.Color color)
        {
            ((global::System.Windows.Forms.DataGridView)grid).BackgroundColor = color;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridBorderStyle(object grid, global::System.Windows.Forms.BorderStyle borderStyle)
        {
            ((global::System.Windows.Forms.DataGridView)grid).BorderStyle = borderStyle;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightSizeMode(object grid, global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode sizeMode)
        {
            ((global::System.Windows.Forms.DataGridView)grid).ColumnHeadersHeightSizeMode = sizeMode;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object grid)
        {
            return ((global::System.Windows.Forms.DataGridView)grid).Columns;
        }

        /// <summary>
        /// Adds the columns in the array's order, which becomes their display order in the grid.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object columns, object range)
        {
            ((global::System.Windows.Forms.DataGridViewColumnCollection)columns).AddRange((global::System.Windows.Forms.DataGridViewColumn[])range);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContextMenuStrip(object control, object menu)
        {
            ((global::System.Windows.Forms.Control)control).ContextMenuStrip = (global::System.Windows.Forms.ContextMenuStrip)menu;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersVisible(object grid, bool value)
        {
            ((global::System.Windows.Forms.DataGridView)grid).RowHeadersVisible = value;
        }

        /// <summary>
        /// The row template applies only to rows created after it is changed, so its height must be
        /// set before rows are added.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object grid)
        {
            return ((global::System.Windows.Forms.DataGridView)grid).RowTemplate;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object row, int height)
        {
            ((global::System.Windows.Forms.DataGridViewRow)row).Height = height;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object column, object text)
        {
            ((global::System.Windows.Forms.DataGridViewColumn)column).HeaderText = (string)text;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((global::System.Windows.Forms.DataGridViewColumn)column).Name = (string)name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int width)
        {
            ((global::System.Windows.Forms.DataGridViewColumn)column).Width = width;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((global::System.Windows.Forms.ToolStrip)toolStrip).Items;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object range)
        {
            ((global::System.Windows.Forms.ToolStripItemCollection)items).AddRange((global::System.Windows.Forms.ToolStripItem[])range);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name)
        {
            ((global::System.Windows.Forms.ToolStripItem)item).Name = (string)name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object item, global::System.Drawing.Size size)
        {
            ((global::System.Windows.Forms.ToolStripItem)item).Size = size;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text)
        {
            ((global::System.Windows.Forms.ToolStripItem)item).Text = (string)text;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItemClick(object item, object handler)
        {
            ((global::System.Windows.Forms.ToolStripItem)item).Click += (global::System.EventHandler)handler;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object radioButton, bool value)
        {
            ((global::System.Windows.Forms.RadioButton)radioButton).Checked = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((global::System.Windows.Forms.RadioButton)radioButton).TabStop = value;
        }

        /// <summary>
        /// ReportWorkerProgress throws InvalidOperationException unless this has been set to true
        /// first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWorkerReportsProgress(object worker, bool value)
        {
            ((global::System.ComponentModel.BackgroundWorker)worker).WorkerReportsProgress = value;
        }

        /// <summary>
        /// CancelWorkerAsync throws InvalidOperationException unless this has been set to true
        /// first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWorkerSupportsCancellation(object worker, bool value)
        {
            ((global::System.ComponentModel.BackgroundWorker)worker).WorkerSupportsCancellation = value;
        }

        /// <summary>
        /// DoWork handlers run on a thread-pool thread, so they must not touch controls directly;
        /// ProgressChanged and RunWorkerCompleted are raised on the thread that started the worker.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDoWork(object worker, object handler)
        {
            ((global::System.ComponentModel.BackgroundWorker)worker).DoWork += (global::System.ComponentModel.DoWorkEventHandler)handler;
        }

        /// <summary>
        /// Connects the event that BackgroundWorker_ProgressChanged above is written to handle.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddProgressChanged(object worker, object handler)
        {
            ((global::System.ComponentModel.BackgroundWorker)worker).ProgressChanged += (global::System.ComponentModel.ProgressChangedEventHandler)handler;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRunWorkerCompleted(object worker, object handler)
        {
            ((global::System.ComponentModel.BackgroundWorker)worker).RunWorkerCompleted += (global::System.ComponentModel.RunWorkerCompletedEventHandler)handler;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, global::System.Drawing.SizeF size)
        {
            ((global::System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = size;
        }

        /// <summary>
        /// Works with SetAutoScaleDimensions to scale the layout on displays whose DPI or font
        /// differs from design time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, global::System.Windows.Forms.AutoScaleMode autoScaleMode)
        {
            ((global::System.Windows.Forms.ContainerControl)container).AutoScaleMode = autoScaleMode;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, global::System.Drawing.Size size)
        {
            ((global::System.Windows.Forms.Form)form).ClientSize = size;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object control)
        {
            return ((global::System.Windows.Forms.Control)control).Controls;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object form, bool value)
        {
            ((global::System.Windows.Forms.Form)form).MaximizeBox = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object name)
        {
            ((global::System.Windows.Forms.Control)control).Name = (string)name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object form, bool value)
        {
            ((global::System.Windows.Forms.Form)form).ShowIcon = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, global::System.Windows.Forms.FormStartPosition startPosition)
        {
            ((global::System.Windows.Forms.Form)form).StartPosition = startPosition;
        }

        /// <summary>
        /// Connects the event handled by BomExportForm_FormClosing, which saves settings and writes
        /// the grid file.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosing(object form, object handler)
        {
            ((global::System.Windows.Forms.Form)form).FormClosing += (global::System.Windows.Forms.FormClosingEventHandler)handler;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoad(object form, object handler)
        {
            ((global::System.Windows.Forms.Form)form).Load += (global::System.EventHandler)handler;
        }

        /// <summary>
        /// Same call as ResumeFormLayout; passing true lays out pending changes immediately.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((global::System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((global::System.Windows.Forms.Control)control).PerformLayout();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInitObject(object value)
        {
            ((global::System.ComponentModel.ISupportInitialize)value).EndInit();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((global::System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Runs BinderInitializer's Initialize; the constructor calls it before any resource
        /// lookup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetSettingsState()
        {
            global::BinderInitializer.Initializer.Initialize();
        }

        /// <summary>
        /// Returns the shared default settings instance, so the set in SetReadConfigSetting and the
        /// save in SaveSettings act on the same object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppSettings()
        {
            return global::swtoolbar.Properties.Settings.Default;
        }

        /// <summary>
        /// Reads the BM2_bReadPeizhi setting, the value FormClosing writes from readConfigRadio.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetReadConfigSetting(object settings)
        {
            return ((global::swtoolbar.Properties.Settings)settings).BM2_bReadPeizhi;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object radioButton)
        {
            return ((global::System.Windows.Forms.RadioButton)radioButton).Checked;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((global::System.Exception)exception).Message;
        }

        /// <summary>
        /// Only the message text is passed on, not the stack trace or exception type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReportError(object message)
        {
            global::Diagnostics2.ErrorReporter.ReportSilently(message);
        }

        /// <summary>
        /// Supplies the folder part of the path that FormClosing writes the grid file to.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return global::FlagServices.ApplicationHelper.GetExecutableFolder();
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so a null first part simply yields the
        /// second part.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Reads a table file; the Boolean argument is passed through unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ProcessTableFile(object path, bool value)
        {
            return global::fRJRfbQ352FkpTsolnh.Yi2kvCQEcwXwMl7BQZM.k2poD6Lsht2(path, value);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((global::System.Data.DataTable)table).Rows;
        }

        /// <summary>
        /// Works for any ADO.NET collection deriving from InternalDataCollectionBase, such as
        /// DataRowCollection and DataColumnCollection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((global::System.Data.InternalDataCollectionBase)collection).Count;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((global::System.Windows.Forms.DataGridView)grid).Rows;
        }

        /// <summary>
        /// Adds count new rows at once and returns the index of the last row added; count must be
        /// at least 1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddGridRows(object rows, int count)
        {
            return ((global::System.Windows.Forms.DataGridViewRowCollection)rows).Add(count);
        }

        /// <summary>
        /// Index is zero-based; an index past the last row throws ArgumentOutOfRangeException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRow(object rows, int index)
        {
            return ((global::System.Windows.Forms.DataGridViewRowCollection)rows)[index];
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((global::System.Windows.Forms.DataGridViewRow)row).Cells;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCell(object cells, int index)
        {
            return ((global::System.Windows.Forms.DataGridViewCellCollection)cells)[index];
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((global::System.Windows.Forms.DataGridViewCell)cell).Value = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeColumnsMode(object grid, global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode mode)
        {
            ((global::System.Windows.Forms.DataGridView)grid).AutoSizeColumnsMode = mode;
        }

        /// <summary>
        /// Returns null when the control is not placed on a form.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object control)
        {
            return ((global::System.Windows.Forms.Control)control).FindForm();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlState(object control, bool value)
        {
            global::AppHost.ControlStateOperations.SetTopMost(control, value);
        }

        /// <summary>
        /// Writes to memory only; the value reaches disk only after SaveSettings, as FormClosing
        /// does.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReadConfigSetting(object settings, bool value)
        {
            ((global::swtoolbar.Properties.Settings)settings).BM2_bReadPeizhi = value;
        }

        /// <summary>
        /// Settings.Save persists user-scoped values; application-scoped values are read-only and
        /// are not written.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveSettings(object settings)
        {
            ((global::System.Configuration.SettingsBase)settings).Save();
        }

        /// <summary>
        /// Turns the grid into a DataTable; FormClosing then hands that table to RowMerger.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadGridTable(object reader, object grid)
        {
            return ((global::MNHdGYRh7Nv1NK7EI2T.YwOy0wR3hZvJ1JTDd9d)reader).XKlCVf1UFS9((global::System.Windows.Forms.DataGridView)grid);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertTable(object converter, object table)
        {
            return ((global::TableEditor.RowMerger)converter).xbYrEk1MG2((global::System.Data.DataTable)table);
        }

        /// <summary>
        /// Writes a table to a path; the result reports success, and FormClosing ignores it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SaveTableFile(object path, object table, bool value)
        {
            return global::fRJRfbQ352FkpTsolnh.Yi2kvCQEcwXwMl7BQZM.xVAoDVTadxN(path, table, value);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return global::System.Environment.NewLine;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlStateText()
        {
            return global::AppHost.ControlStateOperations.cLoeQvtpta();
        }

        /// <summary>
        /// Like ConcatTwo, any null part is treated as empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteLog(object message)
        {
            global::Diagnostics2.ErrorReporter.dDlCLeTnSEJ(message);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((global::System.Windows.Forms.Control)control).Text;
        }

        /// <summary>
        /// C# string == compares ordinally by value, and two nulls compare equal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// Only sets CancellationPending; DoWork must poll IsCancellationPending and set SetCancel
        /// for the completion to report Cancelled.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CancelWorkerAsync(object worker)
        {
            ((global::System.ComponentModel.BackgroundWorker)worker).CancelAsync();
        }

        /// <summary>
        /// Turns a numeric metadata token into a type handle; CreateColumnTable uses it to choose
        /// the column type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return global::RuntimeTokens.TokenResolver.qdtehlR2nmSOM(token);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Type GetTypeFromHandle(global::System.RuntimeTypeHandle handle)
        {
            return global::System.Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Builds one argument description for a dynamic call site; used together with
        /// CreateConvertBinder for runtime conversions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateArgumentInfo(global::Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags flags, object name)
        {
            return global::Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(flags, (string)name);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlStateValue()
        {
            return global::AppHost.ControlStateOperations.hVKepIjDNT();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowMessage(object text)
        {
            return global::System.Windows.Forms.MessageBox.Show((string)text);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateConvertBinder(global::Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, global::System.Type type, global::System.Type context)
        {
            return global::Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }

        /// <summary>
        /// Calls IModelDoc2.GetType, which returns the SolidWorks document type as an int, not a
        /// System.Type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDocumentType(object document)
        {
            return ((global::SolidWorks.Interop.sldworks.IModelDoc2)document).GetType();
        }

        /// <summary>
        /// Returns the Boolean result of WebServiceProxy's check unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckService()
        {
            return global::WebServiceInvoker.WebServiceProxy.RL4o9Aiq5wD();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ApplyControlState(bool value)
        {
            return global::AppHost.ControlStateOperations.mBaea76hut(value);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((global::System.Windows.Forms.CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Returns LicenseChecker's Boolean result unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLicensed()
        {
            return global::OWDpdbJD6Y4hEEuIn7M.LicenseChecker.BiH3C0eDNpu();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.DateTime GetNow()
        {
            return global::System.DateTime.Now;
        }

        /// <summary>
        /// Asks the SolidWorks application to close; the application object must be an ISldWorks.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExitSolidWorks(object application)
        {
            ((global::SolidWorks.Interop.sldworks.ISldWorks)application).ExitApp();
        }

        /// <summary>
        /// Application.Exit closes all forms of this process's message loops, which raises their
        /// FormClosing events, including the one above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExitApplication()
        {
            global::System.Windows.Forms.Application.Exit();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunReporter()
        {
            global::Diagnostics2.ErrorReporter.u51CL8xfOSn();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((global::System.Windows.Forms.DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// A null argument throws NullReferenceException, which is why documentTitle starts as ""
        /// instead of null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendReport(object first, object second, object third)
        {
            global::Diagnostics2.ErrorReporter.iFTCLf42cGN(first, second, third);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGridRowCount(object rows)
        {
            return ((global::System.Windows.Forms.DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// Casts to List&lt;string&gt;; CreateColumnTable uses it to bound its loop by
        /// propertyNames.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((global::System.Collections.Generic.List<string>)list).Count;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTableCount(object table)
        {
            return ((global::System.Collections.Hashtable)table).Count;
        }

        /// <summary>
        /// The userState argument doubles as a new bar maximum in BackgroundWorker_ProgressChanged;
        /// pass null to keep the current range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReportWorkerProgress(object worker, int percentProgress, object userState)
        {
            ((global::System.ComponentModel.BackgroundWorker)worker).ReportProgress(percentProgress, userState);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWorkArgument(object args)
        {
            return ((global::System.ComponentModel.DoWorkEventArgs)args).Argument;
        }

        /// <summary>
        /// Hashtable's indexer returns null for a missing key instead of throwing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableValue(object table, object key)
        {
            return ((global::System.Collections.Hashtable)table)[key];
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TypesDiffer(global::System.Type first, global::System.Type second)
        {
            return first != second;
        }

        /// <summary>
        /// Returns a copy, so later changes to the list do not affect the array.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ListToArray(object list)
        {
            return ((global::System.Collections.Generic.List<string>)list).ToArray();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object QueryPropertyValue(object first, object second, object third)
        {
            return global::dI72C3RuoPmug84bQvI.GCXVWbRXmYiLTNH09r7.perC63UitkX(first, second, third);
        }

        /// <summary>
        /// Hashtable's indexer setter adds a missing key or replaces an existing value, unlike
        /// AddTableValue.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableValue(object table, object key, object value)
        {
            ((global::System.Collections.Hashtable)table)[key] = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object QueryPropertyValueAlternate(object first, object second, object third)
        {
            return global::dI72C3RuoPmug84bQvI.GCXVWbRXmYiLTNH09r7.bfoC6CEPPVd(first, second, third);
        }

        /// <summary>
        /// Ordinal replace of every occurrence; an empty oldValue throws ArgumentException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object values)
        {
            return string.Concat((string[])values);
        }

        /// <summary>
        /// Set by CancelWorkerAsync; DoWork code checks it between work steps to stop early.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCancellationPending(object worker)
        {
            return ((global::System.ComponentModel.BackgroundWorker)worker).CancellationPending;
        }

        /// <summary>
        /// Setting Cancel on DoWorkEventArgs makes RunWorkerCompleted report Cancelled as true.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCancel(object args, bool value)
        {
            ((global::System.ComponentModel.CancelEventArgs)args).Cancel = value;
        }

        /// <summary>
        /// Non-null only when the sender passed a userState to ReportProgress.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserState(object args)
        {
            return ((global::System.ComponentModel.ProgressChangedEventArgs)args).UserState;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgressMinimum(object progressBar, int value)
        {
            ((global::System.Windows.Forms.ProgressBar)progressBar).Minimum = value;
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for null and throws FormatException for non-numeric strings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt32(object value)
        {
            return global::System.Convert.ToInt32(value);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgressMaximum(object progressBar, int value)
        {
            ((global::System.Windows.Forms.ProgressBar)progressBar).Maximum = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetProgressPercentage(object args)
        {
            return ((global::System.ComponentModel.ProgressChangedEventArgs)args).ProgressPercentage;
        }

        /// <summary>
        /// ProgressBar.Value throws ArgumentOutOfRangeException outside the current Minimum to
        /// Maximum range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgressValue(object progressBar, int value)
        {
            ((global::System.Windows.Forms.ProgressBar)progressBar).Value = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetProgressMaximum(object progressBar)
        {
            return ((global::System.Windows.Forms.ProgressBar)progressBar).Maximum;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetProgressValue(object progressBar)
        {
            return ((global::System.Windows.Forms.ProgressBar)progressBar).Value;
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while this is true, so callers check it
        /// before starting again.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsWorkerBusy(object worker)
        {
            return ((global::System.ComponentModel.BackgroundWorker)worker).IsBusy;
        }

        /// <summary>
        /// True when DoWork set Cancel; in that case reading the result would throw.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCancelled(object args)
        {
            return ((global::System.ComponentModel.AsyncCompletedEventArgs)args).Cancelled;
        }

        /// <summary>
        /// The exception DoWork threw, or null when it finished normally.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetError(object args)
        {
            return ((global::System.ComponentModel.AsyncCompletedEventArgs)args).Error;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDocumentTitle(object reporter, object title)
        {
            ((global::Diagnostics2.ErrorReporter)reporter).sRJCLmdgjhm((string)title);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeNodes(object treeView)
        {
            return ((global::System.Windows.Forms.TreeView)treeView).Nodes;
        }

        /// <summary>
        /// May return null; ProcessAssembly then ends the whole pass early.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenWorkbook(object exporter)
        {
            return ((global::BoOYuEFACc2ppbfoEd0.dWX33OFoDKDHWXrwIC4)exporter).cLb3xpQo8FI();
        }

        /// <summary>
        /// Zero-based indexer; used with index 0 to get the first root node or first child.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeAt(object nodes, int index)
        {
            return ((global::System.Windows.Forms.TreeNodeCollection)nodes)[index];
        }

        /// <summary>
        /// Casts the document to ModelDoc2 and the table to Hashtable before calling the loader.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadComponents(object loader, object document, object table, bool option)
        {
            ((global::ogLq3CJkAO5fdJR3As5.WwFfM0J9rDfCLrqjZnq)loader).fsE33189tcQ((global::SolidWorks.Interop.sldworks.ModelDoc2)document, (global::System.Collections.Hashtable)table, option);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearDocSelection(object document)
        {
            ((global::SolidWorks.Interop.sldworks.IModelDoc2)document).ClearSelection();
        }

        /// <summary>
        /// A live view of the keys; adding or removing entries while it is enumerated throws
        /// InvalidOperationException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableKeys(object table)
        {
            return ((global::System.Collections.Hashtable)table).Keys;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumerator(object enumerable)
        {
            return ((global::System.Collections.IEnumerable)enumerable).GetEnumerator();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((global::System.Collections.IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Returns false once the end is reached, which ends the enumeration loops.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNextEnumerator(object enumerator)
        {
            return ((global::System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// EditRebuild3 rebuilds only features that need it and returns whether the rebuild
        /// succeeded.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EditRebuild(object document)
        {
            return ((global::SolidWorks.Interop.sldworks.IModelDoc2)document).EditRebuild3();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckApplicationState()
        {
            return global::FlagServices.ApplicationHelper.HxfCIsaxg9B();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgressStep(object progressBar, int value)
        {
            ((global::System.Windows.Forms.ProgressBar)progressBar).Step = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunWorkerAsync(object worker, object argument)
        {
            ((global::System.ComponentModel.BackgroundWorker)worker).RunWorkerAsync(argument);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeName(object node)
        {
            return ((global::System.Windows.Forms.TreeNode)node).Name;
        }

        /// <summary>
        /// Copy duplicates both the schema and the data into a separate table.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CopyTable(object table)
        {
            return ((global::System.Data.DataTable)table).Copy();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildNodes(object node)
        {
            return ((global::System.Windows.Forms.TreeNode)node).Nodes;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodesEnumerator(object nodes)
        {
            return ((global::System.Windows.Forms.TreeNodeCollection)nodes).GetEnumerator();
        }

        /// <summary>
        /// A TreeNode's ImageIndex is -1 when never set; this form also uses it as a quantity.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetImageIndex(object node)
        {
            return ((global::System.Windows.Forms.TreeNode)node).ImageIndex;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NewTableRow(object table)
        {
            return ((global::System.Data.DataTable)table).NewRow();
        }

        /// <summary>
        /// Hashtable.ContainsKey throws ArgumentNullException on a null key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TableContainsKey(object table, object key)
        {
            return ((global::System.Collections.Hashtable)table).ContainsKey(key);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowItem(object row, int index, object value)
        {
            ((global::System.Data.DataRow)row)[index] = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemArray(object row)
        {
            return ((global::System.Data.DataRow)row).ItemArray;
        }

        /// <summary>
        /// Values go into columns by position; too many values throw ArgumentException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddRowValues(object rows, object values)
        {
            return ((global::System.Data.DataRowCollection)rows).Add((object[])values);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNodeCount(object nodes)
        {
            return ((global::System.Windows.Forms.TreeNodeCollection)nodes).Count;
        }

        /// <summary>
        /// Writes a table into the given workbook through the exporter instance that opened it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FillWorkbook(object exporter, object table, object workbook)
        {
            return ((global::BoOYuEFACc2ppbfoEd0.dWX33OFoDKDHWXrwIC4)exporter).gCR3WnZjcTI((global::System.Data.DataTable)table, (global::Microsoft.Office.Interop.Excel._Workbook)workbook);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeText(object node)
        {
            return ((global::System.Windows.Forms.TreeNode)node).Text;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSheetName(object sheet, object name)
        {
            ((global::Microsoft.Office.Interop.Excel._Worksheet)sheet).Name = (string)name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetRows(object sheet)
        {
            return ((global::Microsoft.Office.Interop.Excel._Worksheet)sheet).Rows;
        }

        /// <summary>
        /// Excel ranges are indexed from 1, so row 1 and column 1 is the top-left cell of the
        /// range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRangeItem(object range, object rowIndex, object columnIndex)
        {
            return ((global::Microsoft.Office.Interop.Excel.Range)range)[rowIndex, columnIndex];
        }

        /// <summary>
        /// Shift tells Excel which way to move existing cells; copyOrigin controls where the new
        /// cells take their formatting from.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InsertRange(object range, object shift, object copyOrigin)
        {
            return ((global::Microsoft.Office.Interop.Excel.Range)range).Insert(shift, copyOrigin);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetCells(object sheet)
        {
            return ((global::Microsoft.Office.Interop.Excel._Worksheet)sheet).Cells;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRangeItem(object range, object rowIndex, object columnIndex, object value)
        {
            ((global::Microsoft.Office.Interop.Excel.Range)range)[rowIndex, columnIndex] = value;
        }

        /// <summary>
        /// UsedRange covers the area from the first to the last cell in use, which may include
        /// formatted but empty cells.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUsedRange(object sheet)
        {
            return ((global::Microsoft.Office.Interop.Excel._Worksheet)sheet).UsedRange;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SelectRange(object range)
        {
            return ((global::Microsoft.Office.Interop.Excel.Range)range).Select();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRangeFont(object range)
        {
            return ((global::Microsoft.Office.Interop.Excel.Range)range).Font;
        }

        /// <summary>
        /// Excel's Font properties take COM variants, hence object parameters here and in
        /// SetFontSize.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFontName(object font, object name)
        {
            ((global::Microsoft.Office.Interop.Excel.Font)font).Name = name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFontSize(object font, object size)
        {
            ((global::Microsoft.Office.Interop.Excel.Font)font).Size = size;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRangeRowHeight(object range, object height)
        {
            ((global::Microsoft.Office.Interop.Excel.Range)range).RowHeight = height;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBorders(object range)
        {
            return ((global::Microsoft.Office.Interop.Excel.Range)range).Borders;
        }

        /// <summary>
        /// Applies to all borders of the range at once, as do SetBorderWeight and
        /// SetBorderColorIndex.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderLineStyle(object borders, object lineStyle)
        {
            ((global::Microsoft.Office.Interop.Excel.Borders)borders).LineStyle = lineStyle;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderWeight(object borders, object weight)
        {
            ((global::Microsoft.Office.Interop.Excel.Borders)borders).Weight = weight;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderColorIndex(object borders, object colorIndex)
        {
            ((global::Microsoft.Office.Interop.Excel.Borders)borders).ColorIndex = colorIndex;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheets(object workbook)
        {
            return ((global::Microsoft.Office.Interop.Excel._Workbook)workbook).Sheets;
        }

        /// <summary>
        /// Sheets.Count includes chart sheets as well as worksheets.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSheetCount(object sheets)
        {
            return ((global::Microsoft.Office.Interop.Excel.Sheets)sheets).Count;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table)
        {
            return ((global::System.Data.DataTable)table).Columns;
        }

        /// <summary>
        /// Throws DuplicateNameException when a column with the same name is already present.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTableColumn(object columns, object column)
        {
            ((global::System.Data.DataColumnCollection)columns).Add((global::System.Data.DataColumn)column);
        }

        /// <summary>
        /// Returns the component's suppression state as a SolidWorks integer code.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSuppression(object component)
        {
            return ((global::SolidWorks.Interop.sldworks.IComponent2)component).GetSuppression();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsExcludedFromBom(object component)
        {
            return ((global::SolidWorks.Interop.sldworks.IComponent2)component).ExcludeFromBOM;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEnvelope(object component)
        {
            return ((global::SolidWorks.Interop.sldworks.IComponent2)component).IsEnvelope();
        }

        /// <summary>
        /// ToLower uses the current culture, so results can differ between machine locales.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLower(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// String.IndexOf(string) is culture-sensitive and returns -1 when the text is absent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException on a duplicate key, which is why
        /// CountNodeQuantities checks TableContainsKey first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTableValue(object table, object key, object value)
        {
            ((global::System.Collections.Hashtable)table).Add(key, value);
        }

        /// <summary>
        /// Returns -1 when the character is absent; passing that on to RemoveFrom would throw.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        /// <summary>
        /// Keeps the text before startIndex; a start outside 0 to the length throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedImageIndex(object node, int index)
        {
            ((global::System.Windows.Forms.TreeNode)node).SelectedImageIndex = index;
        }

        /// <summary>
        /// CountNodeQuantities and GetNodePath read this value back as a count.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageIndex(object node, int index)
        {
            ((global::System.Windows.Forms.TreeNode)node).ImageIndex = index;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        /// <summary>
        /// Returns the tail from startIndex; a start equal to the length gives an empty string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsRootComponent(object component)
        {
            return ((global::SolidWorks.Interop.sldworks.IComponent2)component).IsRoot();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeName(object node, object name)
        {
            ((global::System.Windows.Forms.TreeNode)node).Name = (string)name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddNode(object nodes, object node)
        {
            return ((global::System.Windows.Forms.TreeNodeCollection)nodes).Add((global::System.Windows.Forms.TreeNode)node);
        }

        /// <summary>
        /// Culture-sensitive and case-sensitive comparison.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object text, object value)
        {
            return ((string)text).EndsWith((string)value);
        }

        /// <summary>
        /// Null for a root node; both tree walks use that null to stop climbing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParentNode(object node)
        {
            return ((global::System.Windows.Forms.TreeNode)node).Parent;
        }

        /// <summary>
        /// Throws OverflowException for values outside -32768 to 32767.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ToInt16(object value)
        {
            return global::System.Convert.ToInt16(value);
        }

        /// <summary>
        /// Null for the last sibling; GetNodePath uses that null to decide when to climb.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNextNode(object node)
        {
            return ((global::System.Windows.Forms.TreeNode)node).NextNode;
        }

        /// <summary>
        /// GetNodePath compares this value by reference against a Component2.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeTag(object node)
        {
            return ((global::System.Windows.Forms.TreeNode)node).Tag;
        }

        /// <summary>
        /// Passes the integer to DisposeRunner unchanged; ActionControl_Click uses 9.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunHostAction(int value)
        {
            global::DisposeHost.DisposeRunner.HvoC8S8sLkb(value);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((global::System.Windows.Forms.Control)control).Show();
        }

        /// <summary>
        /// Display texts fetched by ID in the constructor and held as object.
        /// </summary>
        private object resourceText01;

        private object resourceText02;

        private object resourceText03;

        private object resourceText04;

        private object resourceText05;

        private object resourceText06;

        private object resourceText07;

        private object resourceText08;

        private object resourceText09;

        private object resourceText10;

        private object resourceText11;

        private object resourceText12;

        private object resourceText13;

        /// <summary>
        /// Container of designer components; Dispose releases it when non-null.
        /// </summary>
        private object components;

        /// <summary>
        /// Radio button whose Checked state FormClosing saves into the BM2_bReadPeizhi setting.
        /// </summary>
        private object readConfigRadio;

        private object formField01;

        /// <summary>
        /// Grid that FormClosing reads through ReadGridTable and writes to a file.
        /// </summary>
        private object bomGrid;

        private object formField02;

        private object formField03;

        private object formField04;

        internal object formField05;

        private object formField06;

        private object formField07;

        /// <summary>
        /// Worker whose ProgressChanged event updates progressBar.
        /// </summary>
        private object backgroundWorker;

        /// <summary>
        /// Progress bar whose range and position are set only from worker progress reports.
        /// </summary>
        private object progressBar;

        private object formField08;

        private object formField09;

        private object formField10;

        private object formField11;

        private object formField12;

        private object formField13;

        private object formField14;

        private object formField15;

        private object formField16;

        private object formField17;

        private object resourceText14;

        private object resourceText15;

        private object resourceText16;

        private object resourceText17;

        private object resourceText18;

        private object resourceText19;

        private object resourceText20;

        private object resourceText21;

        private object resourceText22;

        private object resourceText23;

        private object resourceText24;

        private object resourceText25;

        private object resourceText26;

        private object resourceText27;

        private object resourceText28;

        private object resourceText29;

        private object resourceText30;

        private object resourceText31;

        private object resourceText32;

        private object resourceText33;

        private object resourceText34;

        private object resourceText35;

        private object resourceText36;

        private object resourceText37;

        private object resourceText38;

        private object resourceText39;

        private object resourceText40;

        private object resourceText41;

        private object resourceText42;

        private object resourceText43;

        private object resourceText44;

        private object resourceText45;

        private object resourceText46;

        private object resourceText47;

        private object resourceText48;

        private object resourceText49;

        private object resourceText50;

        private object resourceText51;

        private object formField18;

        private bool stateFlag1;

        private int counter1;

        private int counter2;

        /// <summary>
        /// Passed to the component loader in ProcessAssembly.
        /// </summary>
        private bool includeOption;

        /// <summary>
        /// Error-report title; starts empty, and a non-empty value is applied at the start of
        /// ProcessAssembly.
        /// </summary>
        private object documentTitle;

        /// <summary>
        /// Hashtable handed to the component loader together with modelDoc.
        /// </summary>
        private object optionTable;

        private object formField19;

        /// <summary>
        /// Starts true from the constructor.
        /// </summary>
        private bool stateFlag2;

        private int index1;

        /// <summary>
        /// index2 to index4 start at -1 from the constructor.
        /// </summary>
        private int index2;

        private int index3;

        private int index4;

        /// <summary>
        /// Open SolidWorks document; cast to IModelDoc2 for selection, clearing and rebuild.
        /// </summary>
        private object modelDoc;

        /// <summary>
        /// Tree of components; nodes carry a count in ImageIndex and the component in Tag.
        /// </summary>
        internal object componentTree;

        /// <summary>
        /// Per-name quantity totals; null until the first ProcessAssembly, then rebuilt on every
        /// pass.
        /// </summary>
        private object quantityTable;

        /// <summary>
        /// Its count sets how many columns CreateColumnTable builds.
        /// </summary>
        internal List<string> propertyNames;

        /// <summary>
        /// Column names for CreateColumnTable, read by the same index as propertyNames.
        /// </summary>
        internal List<string> columnNames;

        private object formField20;

        /// <summary>
        /// Component names mapped to configuration names; each entry is applied by select-by-name
        /// in ProcessAssembly.
        /// </summary>
        internal object componentTable;

        /// <summary>
        /// Reset to a new list before each workbook write.
        /// </summary>
        private List<string> nameList;
    }
}
