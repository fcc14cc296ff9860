/*
 * Builds a bill of materials for a SolidWorks assembly and writes it to Excel, one sheet per
 * sub-assembly, with a row of custom-property values per child. AddComponentNode walks the
 * assembly into a TreeView. Each node is keyed by component path plus configuration, repeats under
 * one parent raise a count held in ImageIndex, and components are queued in componentData.
 * OnDoWork then swaps each queued Component2 for its string[] of property values on a
 * BackgroundWorker. ExportToExcel multiplies the counts into totals, writes sheets through
 * ExportNode, applies component suppression and restores configurations that AddComponentNode
 * switched. PrepareExport has to run first, because it loads the options into the shared
 * DrawingConfig and resets the tree and tables the later steps fill.
 */
namespace BomExporter
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using Microsoft.CSharp.RuntimeBinder;
    using SolidWorks.Interop.sldworks;
    using Excel = Microsoft.Office.Interop.Excel;

    using ActiveDocumentAccess;
    using App.ContextMenus;
    using App.CustomProperties;
    using App.Drawings;
    using AppStorage;
    using Authoring;
    using Automation;
    using Bootstrap2;
    using ComponentSuppression;
    using DataGridTools;
    using DiagnosticsLogging;
    using ModelDocumentHelpers;
    using EmbeddedResources;
    using ExcelExport;
    using FileTools;
    using GridRecords;
    using GridToolbarApp;
    using ModelTools;
    using PptAuthorTools;
    using ProcessMonitor.Utilities;
    using SettingsPersistence;
    using SolidWorksAutomation2;
    using StringResources;
    using Toolbar.Support;
    using TreeViewOrdering;

    internal partial class BomExportForm : Form
    {
        private object control1;
        private object control2;
        private object control3;
        private object control4;
        private object control5;
        private object control6;
        private object control7;
        private object control8;
        private object control9;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        private object control14;
        /// <summary>
        /// Key passed with the option controls to SettingsManager.MatchesControlText, and with the
        /// form to SettingsManager.BuildWindowStateString, when the form closes.
        /// </summary>
        private object settingsKey;
        /// <summary>
        /// True only while OnFormLoad runs, so OnOptionChanged ignores option events raised while
        /// the form is being set up and doesn't reload the grid part way through loading.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Shared DrawingConfig. PrepareExport fills its isLoaded and isReady flags and its grid
        /// data. AddComponentNode, OnDoWork, BuildTable and ExportNode read from it the property
        /// names, the column items and the StartIndex, Cursor and EndIndex column positions.
        /// </summary>
        private object drawingConfig;
        /// <summary>
        /// Passed, together with suppressionTable, to DocumentHelper.ApplyComponentSuppression
        /// after the workbook step in ExportToExcel.
        /// </summary>
        private bool suppressOption;
        private object suppressionTable;
        /// <summary>
        /// Items handled so far by OnDoWork. It is reported as the progress value, with totalCount
        /// as the progress maximum.
        /// </summary>
        private int processedCount;
        private int totalCount;
        /// <summary>
        /// The model, cast to IModelDoc2 or ModelDoc2, used for selection, rebuilds, suppression
        /// and the workbook save path. It has to be set before ExportToExcel or ExportNode runs.
        /// </summary>
        private object activeModel;
        /// <summary>
        /// TreeView built by AddComponentNode. Each node's Name is the path-plus-configuration key,
        /// and its ImageIndex counts how often that component occurs under the same parent: 1 for
        /// the first, rising by one with each duplicate.
        /// </summary>
        internal object componentTree;
        /// <summary>
        /// Hashtable of node key to total quantity, rebuilt by ComputeQuantities on each
        /// ExportToExcel call. BuildReferenceName returns empty text while it is still null.
        /// </summary>
        private object quantityTable;
        /// <summary>
        /// Maps a node key to either the Component2 still to be read or the string[] of its
        /// property values. AddComponentNode adds components, OnDoWork swaps them for value arrays,
        /// and ExportNode casts entries to string[], so the worker pass has to finish before
        /// export.
        /// </summary>
        private Dictionary<string, object> componentData;
        /// <summary>
        /// Maps a select-ID string to the original configuration name, for each component whose
        /// configuration AddComponentNode switched. ExportToExcel uses it to switch them back.
        /// </summary>
        internal object configurationTable;
        /// <summary>
        /// Names of nodes already written to a sheet in the current export, so a sub-assembly that
        /// occurs in several branches gets only one sheet.
        /// </summary>
        private List<string> exportedNodes;
        private object control15;
        private object control16;
        private object control17;
        private object control18;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object components;
        private object optionControl;
        private object loadedRadioButton;
        private object dataGrid;
        private object control26;
        internal object control27;
        private object backgroundWorker;
        private object progressBar;
        private object control28;
        private object readyCheckBox;
        internal object menuButton;
        private object messageControl;
        private object control29;
        private object applyLink;
        private object control30;
        private object control31;
        /// <summary>
        /// When checked, ExportNode saves the workbook after each sheet it writes.
        /// </summary>
        private object saveWorkbookCheckBox;

        /// <summary>
        /// Reads an integer through AppMonitor.ParseTagOrDefault from the form hosting this
        /// control, passing 9 as the default argument. OnFormLoad turns the result into text for
        /// the ButtonContextMenu.
        /// </summary>
        private int ParentFormTag
        {
            get
            {
                return ReadIntProperty(GetParentForm(this), 9);
            }
        }

        /// <summary>
        /// Data file path from UserDataStore.GetDataFilePath joined with string-table entry 302108.
        /// The help link hands this path on, and option changes load the grid from it.
        /// </summary>
        private string HelpFilePath
        {
            get
            {
                return (string)ConcatStrings(GetBaseTitle(), ResolveStringToken(302108));
            }
        }

        /// <summary>
        /// Four-element array of the option controls, in this fixed order, that OnFormClosing
        /// passes to the settings code.
        /// </summary>
        private object[] OptionControls
        {
            get
            {
                object[] controls = new object[4];
                controls[0] = this.optionControl;
                controls[1] = this.loadedRadioButton;
                controls[2] = this.readyCheckBox;
                controls[3] = this.saveWorkbookCheckBox;
                return controls;
            }
        }

        /// <summary>
        /// Gives the grid the context menu from a GridToolbarForm, attaches a ButtonContextMenu to
        /// menuButton, and passes the host form to AppMonitor.SetTopMost. isLoading brackets these
        /// steps so OnOptionChanged stays quiet while they run.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            this.isLoading = true;
            // Only this toolbar form's grid context menu is used; the form itself is not kept.
            GridToolbarForm toolbarForm = new GridToolbarForm();
            SetContextMenu(this.dataGrid, toolbarForm.GridContextMenu);
            int tag = this.ParentFormTag;
            // The ButtonContextMenu is created for its effect on menuButton; the instance is not
            // stored in a field.
            new ButtonContextMenu(tag.ToString(), (Button)this.menuButton);
            SetEnabledState(GetParentForm(this), true);
            this.isLoading = false;
        }

        /// <summary>
        /// On closing, passes the option controls and settingsKey to
        /// SettingsManager.MatchesControlText, discarding its result. It then passes the form, the
        /// key and true to SettingsManager.BuildWindowStateString.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            ContainsItem(this.OptionControls, this.settingsKey);
            StoreItem(GetParentForm(this), this.settingsKey, true);
        }

        private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenUrl(this.HelpFilePath);
        }

        /// <summary>
        /// After load, any option change reloads the grid through
        /// UiHelpers.ControlHelper.LoadGridFile, using messageControl and HelpFilePath.
        /// </summary>
        private void OnOptionChanged(object sender, EventArgs e)
        {
            if (this.isLoading)
            {
                return;
            }
            ShowMessageBox(this.dataGrid, this.messageControl, this.HelpFilePath);
        }

        /// <summary>
        /// Saves the grid through UiHelpers.ControlHelper.SaveGridFile, together with applyLink.
        /// </summary>
        private void OnApplyLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AddToCollection(this.dataGrid, this.applyLink);
        }

        /// <summary>
        /// Editing any grid cell reveals applyLink, which the user can then click to save the grid.
        /// </summary>
        private void OnGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            SetVisible(this.applyLink, true);
        }

        /// <summary>
        /// Copies the option controls and grid contents into drawingConfig, then starts an empty
        /// tree, configuration table and component dictionary. It must run before AddComponentNode,
        /// which adds to whatever is present. Calling it again throws away the previous run's data,
        /// including select-IDs that would otherwise clash as duplicate keys.
        /// </summary>
        private void PrepareExport()
        {
            ((DrawingConfig)this.drawingConfig).isLoaded = IsRadioChecked(this.loadedRadioButton);
            ((DrawingConfig)this.drawingConfig).isReady = IsCheckBoxChecked(this.readyCheckBox);
            ConfigureGrid(this.drawingConfig, this.dataGrid);
            this.componentTree = new TreeView();
            this.configurationTable = new Hashtable();
            this.componentData = new Dictionary<string, object>();
        }

        /// <summary>
        /// Worker-thread pass that reads custom properties for every key in the List&lt;string&gt;
        /// argument. Entries still holding a Component2 are replaced by the string[] from
        /// CustomPropertyReader.GetPropertyValues. Entries already holding a string[] (the top
        /// document, read in AddComponentNode) or null are left alone. Progress is sent as
        /// (processed count, total) rather than as a percentage, which OnProgressChanged relies on.
        /// </summary>
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            this.processedCount = 0;
            // The total is the dictionary's size, not the key list's length. With 40 entries the
            // bar runs from 0 to 40.
            this.totalCount = GetDictionaryCount(this.componentData);
            ReportWorkerProgress(worker, this.processedCount, this.totalCount);
            // The loop walks this separate list, so replacing dictionary values inside it does not
            // disturb the enumeration.
            List<string> keys = (List<string>)GetWorkerArgument(e);
            foreach (string key in keys)
            {
                // A failure on one key is logged with code 1138 and the key text, with
                // string-table entry 9692 replaced by 9452. The loop then moves on, and that entry
                // keeps its previous value.
                try
                {
                    object value = this.componentData[key];
                    if (value != null && TypesDiffer(value.GetType(), typeof(string[])))
                    {
                        Component2 component = (Component2)value;
                        if (component != null)
                        {
                            string[] values = CustomPropertyReader.GetPropertyValues(((DrawingConfig)this.drawingConfig).Names, component, null, ((DrawingConfig)this.drawingConfig).isLoaded);
                            this.componentData[key] = values;
                        }
                    }
                }
                catch (Exception exception)
                {
                    LogError(1138, ConcatStrings(ReplaceText(key, ResolveStringToken(9692), ResolveStringToken(9452)), GetExceptionMessage(exception)));
                }
                // The count rises for failed keys too, so the bar reaches its end whether or not
                // every read succeeded.
                this.processedCount++;
                // Cancellation is checked after each key, so the component being read finishes
                // first. The report sent before breaking keeps the bar in step with the items
                // done.
                if (IsCancellationPending(worker))
                {
                    SetCancel(e, true);
                    ReportWorkerProgress(worker, this.processedCount, this.totalCount);
                    break;
                }
                ReportWorkerProgress(worker, this.processedCount, this.totalCount);
            }
        }

        /// <summary>
        /// ProgressPercentage here carries the processed count. When the report has a UserState
        /// (the total from OnDoWork), the bar's range is first reset to 0..total. For example, a
        /// report of (12, 40) gives range 0..40 and value 12.
        /// </summary>
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (GetUserState(e) != null)
            {
                SetProgressMinimum(this.progressBar, 0);
                SetProgressMaximum(this.progressBar, ToInt(GetUserState(e)));
            }
            SetProgressValue(this.progressBar, GetProgressPercentage(e));
        }

        /// <summary>
        /// Runs the export once the tree and property values exist. It totals quantities,
        /// optionally writes the workbook, applies component suppression, then restores every
        /// configuration switched in AddComponentNode and rebuilds once. Passing false for
        /// exportWorkbook skips only the Excel part.
        /// </summary>
        private void ExportToExcel(bool exportWorkbook)
        {
            this.quantityTable = new Hashtable();
            // Quantities are recomputed from scratch on each call, because quantityTable has just
            // been replaced.
            this.ComputeQuantities((TreeNodeCollection)GetTreeNodes(this.componentTree));
            if (exportWorkbook)
            {
                ExcelExporter exporter = new ExcelExporter();
                Excel._Workbook workbook = (Excel._Workbook)GetExportResult(exporter);
                // With no active workbook no sheets are written. The suppression and
                // configuration-restore steps below still run.
                if (workbook != null)
                {
                    this.exportedNodes = new List<string>();
                    // The export starts at the tree's first top-level node. GetNodeAt throws if
                    // the tree is empty.
                    this.ExportNode((TreeNode)GetNodeAt(GetTreeNodes(this.componentTree), 0), workbook);
                    // Excel is made visible only after every sheet has been written.
                    SetExcelVisible(GetExcelApplication(workbook), true);
                }
            }
            DocumentHelper suppressor = new DocumentHelper();
            CollectSelections(suppressor, this.activeModel, this.suppressionTable, this.suppressOption);
            // Skipped entirely when nothing was switched, so no selection is cleared and no
            // rebuild happens.
            if (GetHashtableCount(this.configurationTable) > 0)
            {
                SelectionMgr selectionMgr = (SelectionMgr)((IModelDoc2)this.activeModel).SelectionManager;
                // Clears the current selection so the first SelectByID2 call starts from nothing
                // selected.
                ClearModelSelection(this.activeModel);
                IEnumerator enumerator = (IEnumerator)GetEnumeratorOf(GetHashKeys(this.configurationTable));
                try
                {
                    while (MoveNextItem(enumerator))
                    {
                        object key = GetCurrentItem(enumerator);
                        // Selects by the select-ID string recorded in AddComponentNode, with
                        // string-table entry 60500 as the type and append set to false. Each call
                        // therefore replaces the previous selection, and index 1 below is this
                        // component.
                        bool selected = ((IModelDoc2)this.activeModel).Extension.SelectByID2(key.ToString(), (string)ResolveStringToken(60500), 0.0, 0.0, 0.0, false, 0, null, 0);
                        // A component that can no longer be selected keeps its switched
                        // configuration.
                        if (!selected)
                        {
                            continue;
                        }
                        Component2 component = (Component2)selectionMgr.GetSelectedObject6(1, 0);
                        if (component != null)
                        {
                            // Restores the configuration name exactly as it was before
                            // AddComponentNode trimmed it.
                            component.ReferencedConfiguration = GetHashValue(this.configurationTable, key).ToString();
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        DisposeObject(disposable);
                    }
                }
                // A single rebuild after all restores, rather than one per component.
                RebuildModel(this.activeModel);
            }
        }

        /// <summary>
        /// Cuts the text at the first '∴'. Only a marker after the first character counts: "Bolt∴2"
        /// becomes "Bolt", while "∴2" (marker at index 0) and text without the marker come back
        /// unchanged.
        /// </summary>
        private string StripMarker(string text)
        {
            int index = IndexOfChar(text, '∴');
            if (index > 0)
            {
                text = (string)RemoveFrom(text, index);
            }
            return text;
        }

        /// <summary>
        /// Writes one worksheet for an assembly node, with a row per direct child holding that
        /// child's property values. It recurses into children that have children of their own.
        /// Because the recursion happens while rows are being gathered, sheets for deeper
        /// assemblies are written before their parent's sheet.
        /// </summary>
        private void ExportNode(TreeNode node, Excel._Workbook workbook)
        {
            DrawingConfig config = (DrawingConfig)this.drawingConfig;
            // Nodes are deduplicated by Name, which is the path-plus-configuration key, not by
            // display text.
            if (this.exportedNodes.Contains((string)GetNodeName(node)))
            {
                return;
            }
            this.exportedNodes.Add((string)GetNodeName(node));
            // A fresh table for each sheet, with one string column per configured grid record.
            DataTable table = this.BuildTable();
            IEnumerator enumerator = (IEnumerator)GetNodeEnumerator(GetNodeChildren(node));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    TreeNode child = (TreeNode)GetCurrentItem(enumerator);
                    string key = (string)GetNodeName(child);
                    DataRow row = (DataRow)NewTableRow(table);
                    // Column i of the row receives property i from the child's value array, so the
                    // array order has to match the column order from BuildTable.
                    if (this.componentData.ContainsKey(key))
                    {
                        object value = this.componentData[key];
                        if (value != null)
                        {
                            string[] items = (string[])value;
                            for (int i = 0; i < items.Length; i++)
                            {
                                SetRowValue(row, i, items[i]);
                            }
                        }
                    }
                    // A negative EndIndex means there is no quantity column. Otherwise that column
                    // gets the child's per-parent count from ImageIndex, for example 3 for a bolt
                    // added three times directly under this node.
                    if (config.EndIndex >= 0)
                    {
                        SetRowValue(row, config.EndIndex, GetImageIndex(child).ToString());
                    }
                    // Rows.Add with the ItemArray creates a new row holding these values; the row
                    // from NewRow is not itself attached to the table.
                    AddRow(GetRows(table), GetRowItems(row));
                    if (GetNodeCount(GetNodeChildren(child)) > 0)
                    {
                        this.ExportNode(child, workbook);
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            // Any exception while building or styling the sheet is logged with code 9878, and the
            // method goes on to the save step.
            try
            {
                ExcelExporter exporter = new ExcelExporter();
                Excel._Worksheet worksheet = (Excel._Worksheet)BuildWorksheet(exporter, table, workbook);
                // The sheet takes the node's display text as its name.
                SetSheetName(worksheet, GetNodeText(node));
                // Two whole rows are inserted above row 1, which pushes the data down by two and
                // leaves rows 1 and 2 empty. Row 1 then receives two of this node's own property
                // values.
                InsertRange((Excel.Range)GetRangeCell(GetSheetRows(worksheet), 1, Missing.Value), Missing.Value, Excel.XlInsertFormatOrigin.xlFormatFromLeftOrAbove);
                InsertRange((Excel.Range)GetRangeCell(GetSheetRows(worksheet), 1, Missing.Value), Missing.Value, Excel.XlInsertFormatOrigin.xlFormatFromLeftOrAbove);
                string nodeKey = (string)GetNodeName(node);
                if (this.componentData.ContainsKey(nodeKey))
                {
                    string[] values = (string[])this.componentData[nodeKey];
                    // StartIndex and Cursor pick entries of the node's own value array for cells
                    // A1 and B1. A negative index leaves that cell empty.
                    if (config.StartIndex >= 0)
                    {
                        SetRangeCell(GetSheetCells(worksheet), 1, 1, values[config.StartIndex]);
                    }
                    if (config.Cursor >= 0)
                    {
                        SetRangeCell(GetSheetCells(worksheet), 1, 2, values[config.Cursor]);
                    }
                }
                // Styling applies to the used range, which now includes the two inserted rows.
                Excel.Range range = (Excel.Range)GetUsedRange(worksheet);
                FormatRange(exporter, range);
            }
            catch (Exception exception)
            {
                LogError(9878, GetExceptionMessage(exception));
            }
            // Saving happens after every sheet, so the file on disk is rewritten once per exported
            // assembly node.
            if (!IsCheckBoxChecked(this.saveWorkbookCheckBox))
            {
                return;
            }
            try
            {
                // The target path comes from FileHelper.BuildPathFromParts, using the active
                // model's path and string-table entry 147276. Save failures are reported silently
                // and do not stop the export.
                string path = (string)CombinePath(((IModelDoc2)this.activeModel).GetPathName(), ResolveStringToken(147276));
                SaveWorkbookAs(workbook, path, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            catch (Exception exception2)
            {
                LogException(GetExceptionMessage(exception2));
            }
        }

        /// <summary>
        /// Creates one string column per item in drawingConfig.Items, in item order, each named
        /// from the record's Value. DataColumnCollection.Add throws on a duplicate column name, so
        /// the records' values must be distinct.
        /// </summary>
        private DataTable BuildTable()
        {
            DataTable table = new DataTable();
            foreach (GridRecord record in ((DrawingConfig)this.drawingConfig).Items)
            {
                AddColumn(GetTableColumns(table), record.Value, typeof(string));
            }
            return table;
        }

        /// <summary>
        /// Recursively adds a component to the tree, either under parentNode or directly into
        /// treeView; when component is null it adds the top document instead. Each node is
        /// identified by a key made of the path, string-table entry 9692 and the configuration
        /// name. A second occurrence among the same siblings only raises that sibling's count and
        /// is not expanded again. Suppressed, BOM-excluded and envelope components are left out
        /// along with their subtrees.
        /// </summary>
        private void AddComponentNode(Component2 component, ModelDoc2 doc, TreeNode parentNode, TreeView treeView)
        {
            DrawingConfig config = (DrawingConfig)this.drawingConfig;
            string configurationName = "";
            string key = "";
            if (component != null)
            {
                // A suppression state of 0 returns before anything is recorded.
                if (GetSuppressionState(component) == 0)
                {
                    return;
                }
                if (IsExcludedFromBom(component))
                {
                    return;
                }
                if (IsEnvelopeComponent(component))
                {
                    return;
                }
                configurationName = component.ReferencedConfiguration;
                // When the lowercased configuration name contains string-table entry 303650, the
                // original name is stored under the select-ID. The component is then switched to
                // the name cut at its last '_', for example "Frame_Alt" to "Frame". The rebuild
                // lets the new configuration take effect before its name is read back and used in
                // the key.
                if (IndexOfText(ToLowerText(configurationName), ResolveStringToken(303650)) != -1)
                {
                    string selectId = component.GetSelectByIDString();
                    // Hashtable.Add throws if the same select-ID is recorded twice, which is why
                    // PrepareExport starts a new table.
                    AddToHashtable(this.configurationTable, selectId, configurationName);
                    component.ReferencedConfiguration = (string)RemoveFrom(configurationName, LastIndexOfChar(configurationName, '_'));
                    RebuildModel(this.activeModel);
                    configurationName = component.ReferencedConfiguration;
                }
                key = (string)ConcatThree(component.GetPathName(), ResolveStringToken(9692), configurationName);
                if (!this.componentData.ContainsKey(key))
                {
                    // Components are queued as Component2 objects; OnDoWork reads their properties
                    // later.
                    this.componentData.Add(key, component);
                }
            }
            else if (doc != null)
            {
                // Top-document branch. It uses the active configuration and stops unless
                // PresentationAddin.IsAssembly accepts the document.
                Configuration configuration = (Configuration)doc.GetActiveConfiguration();
                configurationName = configuration.Name;
                if (!IsComponentFixed(doc))
                {
                    return;
                }
                key = (string)ConcatThree(doc.GetPathName(), ResolveStringToken(9692), configurationName);
                // The root component supplies the node text and the children walked below.
                component = configuration.GetRootComponent3(true);
                if (!this.componentData.ContainsKey(key))
                {
                    // The top document's properties are read here straight away, so OnDoWork skips
                    // this entry because it already holds a string[].
                    string[] values = CustomPropertyReader.GetPropertyValues(config.Names, null, doc, config.isLoaded);
                    this.componentData.Add(key, values);
                }
            }

            // The duplicate check looks only at nodes under the same parent, or at the top level.
            // The same part under two different sub-assemblies therefore gets two nodes.
            bool found = false;
            TreeNodeCollection siblings = null;
            if (parentNode != null && GetNodeCount(GetNodeChildren(parentNode)) > 0)
            {
                siblings = (TreeNodeCollection)GetNodeChildren(parentNode);
            }
            else if (treeView != null && GetNodeCount(GetTreeNodes(treeView)) > 0)
            {
                siblings = (TreeNodeCollection)GetTreeNodes(treeView);
            }
            if (siblings != null)
            {
                IEnumerator enumerator = (IEnumerator)GetNodeEnumerator(siblings);
                try
                {
                    while (MoveNextItem(enumerator))
                    {
                        TreeNode sibling = (TreeNode)GetCurrentItem(enumerator);
                        if (!StringEquals(GetNodeName(sibling), key))
                        {
                            continue;
                        }
                        int count = GetImageIndex(sibling);
                        // A count of -1 (no image set) or 0 is treated as 1, so the second
                        // occurrence sets it to 2 and the third to 3.
                        if (count == -1 || count == 0)
                        {
                            count = 1;
                        }
                        // ImageIndex doubles as the occurrence count, and SelectedImageIndex is
                        // kept equal to it.
                        SetSelectedImageIndex(sibling, count + 1);
                        SetImageIndex(sibling, count + 1);
                        found = true;
                        break;
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        DisposeObject(disposable);
                    }
                }
            }
            if (found)
            {
                // Returning here also skips the duplicate's children. Their quantity comes from
                // multiplying by this count in ComputeQuantities.
                return;
            }

            // The display text is the last '/' segment of the component name. For non-root
            // components, the part from the last '-' is also removed, so "Sub-1/Bolt-3" becomes
            // "Bolt".
            string nodeText = component.Name2;
            if (IndexOfChar(nodeText, '/') != -1)
            {
                nodeText = (string)Substring4(nodeText, LastIndexOfChar(nodeText, '/') + 1);
            }
            if (!IsRootComponent(component) && IndexOfChar(nodeText, '-') != -1)
            {
                nodeText = (string)RemoveFrom(nodeText, LastIndexOfChar(nodeText, '-'));
            }
            // New nodes start with a count of 1.
            TreeNode node = new TreeNode(nodeText);
            SetNodeName(node, key);
            SetSelectedImageIndex(node, 1);
            SetImageIndex(node, 1);
            if (parentNode != null)
            {
                AddNode(GetNodeChildren(parentNode), node);
            }
            else if (treeView != null)
            {
                AddNode(GetTreeNodes(treeView), node);
            }

            object[] children = (object[])component.GetChildren();
            // Parts and empty assemblies stop here, before the reordering below.
            if (children == null || children.Length <= 0)
            {
                return;
            }
            foreach (object child in children)
            {
                // Children go under the new node. treeView is passed as null because parentNode
                // now decides where they are placed.
                this.AddComponentNode((Component2)child, null, node, null);
            }
            // Reordering happens only when the isReady option was set in PrepareExport.
            if (!config.isReady)
            {
                return;
            }
            // Passes the distinct base names that AssemblyInspector returns for this component's
            // model to TreeNodeReorderer.MoveNodesToTop, together with the node just filled.
            AssemblyInspector inspector = new AssemblyInspector();
            List<string> baseNames = inspector.GetDistinctBaseNames((ModelDoc2)GetModelDoc(component));
            TreeNodeReorderer reorderer = new TreeNodeReorderer();
            reorderer.MoveNodesToTop(baseNames, node);
        }

        /// <summary>
        /// Walks every node depth-first and adds its total quantity to quantityTable under the node
        /// key. The total is the node's own count times its ancestors' counts, climbing while the
        /// parent's count is above 0. A bolt with count 4, in a sub-assembly with count 2, under a
        /// top node with count 1, gives 4*2*1 = 8. The same key found in another branch is summed,
        /// so 8 + 3 = 11.
        /// </summary>
        private void ComputeQuantities(TreeNodeCollection nodes)
        {
            IEnumerator enumerator = (IEnumerator)GetNodeEnumerator(nodes);
            try
            {
                while (MoveNextItem(enumerator))
                {
                    TreeNode node = (TreeNode)GetCurrentItem(enumerator);
                    string name = (string)GetNodeName(node);
                    // Keys ending in string-table entry 20140 are reported through
                    // DiagnosticLogger.ClearReport with entry 303672 and get no quantity. Their
                    // children are still visited.
                    if (EndsWithText(name, ResolveStringToken(20140)))
                    {
                        ShowError(ConcatStrings(ResolveStringToken(303672), name));
                    }
                    else
                    {
                        int quantity = GetImageIndex(node);
                        TreeNode ancestor = node;
                        while (GetParentNode(ancestor) != null && GetImageIndex(GetParentNode(ancestor)) > 0)
                        {
                            ancestor = (TreeNode)GetParentNode(ancestor);
                            quantity *= GetImageIndex(ancestor);
                        }
                        if (HashtableContainsKey(this.quantityTable, name))
                        {
                            // Existing totals are read back through Convert.ToInt16, which throws
                            // OverflowException above 32767.
                            int existing = ToShort(GetHashValue(this.quantityTable, name));
                            SetHashtableItem(this.quantityTable, name, existing + quantity);
                        }
                        else
                        {
                            AddToHashtable(this.quantityTable, name, quantity);
                        }
                    }
                    if (GetNodeCount(GetNodeChildren(node)) > 0)
                    {
                        this.ComputeQuantities((TreeNodeCollection)GetNodeChildren(node));
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
        }

        /// <summary>
        /// Returns, as text, the count on the node whose Tag is the same object as component, found
        /// by a pre-order walk of componentTree. It returns empty text when quantities haven't been
        /// computed yet, when component is null, or when no node matches. The tree needs at least
        /// one top-level node, because GetNodeAt(0) throws on an empty collection.
        /// </summary>
        internal string BuildReferenceName(string name, int level, Component2 component)
        {
            if (this.quantityTable == null)
            {
                return "";
            }
            if (component == null)
            {
                return "";
            }
            TreeNode node = (TreeNode)GetNodeAt(GetTreeNodes(this.componentTree), 0);
            // Tag is compared by reference, so only the exact same Component2 object matches.
            while (GetNodeTag(node) != component)
            {
                // Pre-order step: go to the first child if there is one, else to the next sibling,
                // else climb to the nearest ancestor that has a next sibling and move to that
                // sibling.
                if (GetNodeCount(GetNodeChildren(node)) > 0)
                {
                    node = (TreeNode)GetNodeAt(GetNodeChildren(node), 0);
                }
                else if (GetNextNode(node) != null)
                {
                    node = (TreeNode)GetNextNode(node);
                }
                else
                {
                    while (GetParentNode(node) != null && GetNextNode(GetParentNode(node)) == null)
                    {
                        node = (TreeNode)GetParentNode(node);
                    }
                    // Climbing out past the last top-level node ends the walk without a match.
                    if (GetParentNode(node) == null)
                    {
                        return "";
                    }
                    node = (TreeNode)GetNextNode(GetParentNode(node));
                }
            }
            // This is the per-parent count, not the total from quantityTable.
            return GetImageIndex(node).ToString();
        }

        /// <summary>
        /// Disposes the designer component container when called with disposing true, then lets
        /// Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                DisposeObject(this.components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs EmbeddedResourceLoader.EnsureInitialized once, before this type is first used.
        /// </summary>
        static BomExportForm()
        {
            InitializeStatics();
        }

        /// <summary>
        /// FindForm returns null when the control isn't on a form.
        /// </summary>
        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        /// <summary>
        /// Passes the form and the fallback value to AppMonitor.ParseTagOrDefault.
        /// </summary>
        internal static int ReadIntProperty(object target, int defaultValue)
        {
            return AppMonitor.ParseTagOrDefault((Form)target, defaultValue);
        }

        internal static object GetBaseTitle()
        {
            return UserDataStore.GetDataFilePath();
        }

        /// <summary>
        /// Looks up text in StringTable by numeric id. The export code builds keys, paths and
        /// selection types from these entries.
        /// </summary>
        internal static object ResolveStringToken(int token)
        {
            return StringTable.GetString(token);
        }

        /// <summary>
        /// string.Concat treats a null argument as empty text.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void InitializeSdk()
        {
            Loader2.DoNothing();
        }

        /// <summary>
        /// Returns what SettingsManager.IndexOfKey gives for the two values.
        /// </summary>
        internal static int CompareValues(object first, object second)
        {
            return SettingsManager.IndexOfKey(first, second);
        }

        /// <summary>
        /// File.Exists returns false instead of throwing for a null, empty or invalid path and on
        /// access errors.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        internal static object GetDefaultPath()
        {
            return UserDataStore.GetExecutableFolder();
        }

        /// <summary>
        /// Forwards its four arguments to FileHelper.ReadFileText.
        /// </summary>
        internal static object ShowDialog(object first, object second, bool flag1, bool flag2)
        {
            return FileHelper.ReadFileText(first, second, flag1, flag2);
        }

        /// <summary>
        /// Forwards to UiHelpers.ControlHelper.LoadGridFile; OnOptionChanged calls it with the
        /// grid, messageControl and HelpFilePath.
        /// </summary>
        internal static void ShowMessageBox(object grid, object control, object text)
        {
            UiHelpers.ControlHelper.LoadGridFile(grid, control, text);
        }

        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        internal static int GetRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// Returns the index of the newly added empty row.
        /// </summary>
        internal static int AddGridRow(object rows)
        {
            return ((DataGridViewRowCollection)rows).Add();
        }

        /// <summary>
        /// Writes through DataGridHelper.SetCellValueSafeAt rather than the cell indexer.
        /// </summary>
        internal static void SetGridCell(object grid, int row, int column, object value)
        {
            DataGridHelper.SetCellValueSafeAt(grid, row, column, value);
        }

        internal static void SetContextMenu(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        /// <summary>
        /// Forwards the form and flag to AppMonitor.SetTopMost.
        /// </summary>
        internal static void SetEnabledState(object form, bool value)
        {
            AppMonitor.SetTopMost(form, value);
        }

        internal static bool ContainsItem(object controls, object key)
        {
            return SettingsManager.MatchesControlText(controls, key);
        }

        internal static void StoreItem(object form, object key, bool value)
        {
            SettingsManager.BuildWindowStateString(form, key, value);
        }

        /// <summary>
        /// Hands the path to ShellHelper.Release.
        /// </summary>
        internal static void OpenUrl(object path)
        {
            ShellHelper.Release(path);
        }

        internal static void AddToCollection(object grid, object control)
        {
            UiHelpers.ControlHelper.SaveGridFile(grid, control);
        }

        internal static void SetVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        internal static bool IsRadioChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Passes the grid to DrawingConfig.ReadFromGrid; PrepareExport runs it before any tree
        /// building.
        /// </summary>
        internal static void ConfigureGrid(object config, object grid)
        {
            ((DrawingConfig)config).ReadFromGrid((DataGridView)grid);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static object GetDocumentPath(object path)
        {
            return FileHelper.JoinLastTwoParts(path);
        }

        /// <summary>
        /// String == compares ordinally and treats two nulls as equal.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending; OnDoWork notices it after the key in
        /// progress. It throws unless WorkerSupportsCancellation is set.
        /// </summary>
        internal static void CancelWorker(object worker)
        {
            ((BackgroundWorker)worker).CancelAsync();
        }

        /// <summary>
        /// Returns the result of IModelDoc2.EditRebuild3; the callers in this form ignore it.
        /// </summary>
        internal static bool RebuildModel(object model)
        {
            return ((IModelDoc2)model).EditRebuild3();
        }

        /// <summary>
        /// Returns SolidWorksLauncher.IsApplicationReady for the flag.
        /// </summary>
        internal static bool ResolveBool(bool value)
        {
            return SolidWorksLauncher.IsApplicationReady(value);
        }

        internal static void ShutdownHost()
        {
            UpdateScheduler.RunUpdateLoop();
        }

        /// <summary>
        /// Returns the result of UserDataStore.GetFlag9.
        /// </summary>
        internal static bool HasActiveDocument()
        {
            return UserDataStore.GetFlag9();
        }

        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        internal static void SetProgressMinimum(object bar, int value)
        {
            ((ProgressBar)bar).Minimum = value;
        }

        internal static void SetProgressMaximum(object bar, int value)
        {
            ((ProgressBar)bar).Maximum = value;
        }

        /// <summary>
        /// ProgressBar.Value throws ArgumentOutOfRangeException for a value outside
        /// Minimum..Maximum.
        /// </summary>
        internal static void SetProgressValue(object bar, int value)
        {
            ((ProgressBar)bar).Value = value;
        }

        internal static void SetProgressStep(object bar, int value)
        {
            ((ProgressBar)bar).Step = value;
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException if the worker is already busy;
        /// IsWorkerBusy can be checked first.
        /// </summary>
        internal static void RunWorkerAsync5(object worker, object argument)
        {
            ((BackgroundWorker)worker).RunWorkerAsync(argument);
        }

        internal static int GetDictionaryCount(object dictionary)
        {
            return ((Dictionary<string, object>)dictionary).Count;
        }

        /// <summary>
        /// The int argument is sent as ProgressPercentage and the state as UserState.
        /// ReportProgress throws unless WorkerReportsProgress is true.
        /// </summary>
        internal static void ReportWorkerProgress(object worker, int progress, object state)
        {
            ((BackgroundWorker)worker).ReportProgress(progress, state);
        }

        internal static object GetWorkerArgument(object args)
        {
            return ((DoWorkEventArgs)args).Argument;
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Exact type comparison, so a subclass counts as a different type.
        /// </summary>
        internal static bool TypesDiffer(Type first, Type second)
        {
            return first != second;
        }

        /// <summary>
        /// String.Replace throws on an empty oldValue.
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// Sends a numeric code and a message to DiagnosticLogger.LogCode.
        /// </summary>
        internal static void LogError(int code, object message)
        {
            DiagnosticLogger.LogCode(code, message);
        }

        internal static bool IsCancellationPending(object worker)
        {
            return ((BackgroundWorker)worker).CancellationPending;
        }

        /// <summary>
        /// Setting Cancel makes RunWorkerCompleted see the work as stopped early.
        /// </summary>
        internal static void SetCancel(object args, bool value)
        {
            ((CancelEventArgs)args).Cancel = value;
        }

        internal static object GetUserState(object args)
        {
            return ((ProgressChangedEventArgs)args).UserState;
        }

        /// <summary>
        /// Convert.ToInt32 gives 0 for null and throws for text that isn't a number.
        /// </summary>
        internal static int ToInt(object value)
        {
            return Convert.ToInt32(value);
        }

        internal static int GetProgressPercentage(object args)
        {
            return ((ProgressChangedEventArgs)args).ProgressPercentage;
        }

        internal static int GetProgressMaximum(object bar)
        {
            return ((ProgressBar)bar).Maximum;
        }

        internal static int GetProgressValue(object bar)
        {
            return ((ProgressBar)bar).Value;
        }

        internal static bool IsWorkerBusy(object worker)
        {
            return ((BackgroundWorker)worker).IsBusy;
        }

        /// <summary>
        /// Cancelled is true when OnDoWork set e.Cancel.
        /// </summary>
        internal static bool IsCancelled(object args)
        {
            return ((AsyncCompletedEventArgs)args).Cancelled;
        }

        internal static void InvokeCompletion(object first, object second, object third)
        {
            DiagnosticLogger.ClearReportDetailed(first, second, third);
        }

        /// <summary>
        /// Error holds an exception that escaped DoWork; the per-key exceptions in OnDoWork are
        /// caught and never reach it.
        /// </summary>
        internal static object GetCompletionError(object args)
        {
            return ((AsyncCompletedEventArgs)args).Error;
        }

        /// <summary>
        /// Reports the message through DiagnosticLogger.ClearReport.
        /// </summary>
        internal static void ShowError(object message)
        {
            DiagnosticLogger.ClearReport(message);
        }

        internal static object GetTreeNodes(object treeView)
        {
            return ((TreeView)treeView).Nodes;
        }

        /// <summary>
        /// Returns what ExcelExporter.GetOrOpenWorkbook gives; ExportToExcel treats a null result
        /// as having no workbook.
        /// </summary>
        internal static object GetExportResult(object exporter)
        {
            return ((ExcelExporter)exporter).GetOrOpenWorkbook();
        }

        internal static object GetNodeAt(object nodes, int index)
        {
            return ((TreeNodeCollection)nodes)[index];
        }

        internal static object GetExcelApplication(object workbook)
        {
            return ((Excel._Workbook)workbook).Application;
        }

        internal static void SetExcelVisible(object application, bool value)
        {
            ((Excel._Application)application).Visible = value;
        }

        /// <summary>
        /// Hands the model, table and flag to DocumentHelper.ApplyComponentSuppression.
        /// </summary>
        internal static void CollectSelections(object suppressor, object model, object table, bool option)
        {
            ((DocumentHelper)suppressor).ApplyComponentSuppression((ModelDoc2)model, (Hashtable)table, option);
        }

        internal static int GetHashtableCount(object table)
        {
            return ((Hashtable)table).Count;
        }

        /// <summary>
        /// Creates a runtime-binder conversion for dynamic code, passing the flags, target type and
        /// context type straight to Binder.Convert.
        /// </summary>
        internal static object CreateConvertBinder(CSharpBinderFlags flags, Type type, Type context)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }

        internal static void ClearModelSelection(object model)
        {
            ((IModelDoc2)model).ClearSelection();
        }

        internal static object GetHashKeys(object table)
        {
            return ((Hashtable)table).Keys;
        }

        internal static object GetEnumeratorOf(object collection)
        {
            return ((IEnumerable)collection).GetEnumerator();
        }

        internal static object GetCurrentItem(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// The Hashtable indexer returns null for a missing key instead of throwing.
        /// </summary>
        internal static object GetHashValue(object table, object key)
        {
            return ((Hashtable)table)[key];
        }

        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// The enumerator loops above call this only on enumerators that implement IDisposable.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        /// <summary>
        /// String.Remove(index) keeps the characters before index and throws for a negative index,
        /// such as -1 from a failed search.
        /// </summary>
        internal static object RemoveFrom(object text, int index)
        {
            return ((string)text).Remove(index);
        }

        /// <summary>
        /// The node's Name holds the path-plus-configuration key, while Text holds the display
        /// name.
        /// </summary>
        internal static object GetNodeName(object node)
        {
            return ((TreeNode)node).Name;
        }

        internal static object CopyTable(object table)
        {
            return ((DataTable)table).Copy();
        }

        internal static object GetNodeChildren(object node)
        {
            return ((TreeNode)node).Nodes;
        }

        internal static object GetNodeEnumerator(object nodes)
        {
            return ((TreeNodeCollection)nodes).GetEnumerator();
        }

        /// <summary>
        /// ImageIndex holds the occurrence count in this tree, and is -1 when it was never set.
        /// </summary>
        internal static int GetImageIndex(object node)
        {
            return ((TreeNode)node).ImageIndex;
        }

        internal static object NewTableRow(object table)
        {
            return ((DataTable)table).NewRow();
        }

        /// <summary>
        /// The DataRow indexer throws when index is not below the table's column count.
        /// </summary>
        internal static void SetRowValue(object row, int index, object value)
        {
            ((DataRow)row)[index] = value;
        }

        internal static object GetRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        internal static object GetRowItems(object row)
        {
            return ((DataRow)row).ItemArray;
        }

        /// <summary>
        /// Builds a new row from the values and throws if there are more values than columns.
        /// </summary>
        internal static object AddRow(object rows, object values)
        {
            return ((DataRowCollection)rows).Add((object[])values);
        }

        internal static int GetNodeCount(object nodes)
        {
            return ((TreeNodeCollection)nodes).Count;
        }

        /// <summary>
        /// Passes the table and workbook to ExcelExporter.GetOrCreateWorksheet.
        /// </summary>
        internal static object BuildWorksheet(object exporter, object table, object workbook)
        {
            return ((ExcelExporter)exporter).GetOrCreateWorksheet((DataTable)table, (Excel._Workbook)workbook);
        }

        internal static object GetNodeText(object node)
        {
            return ((TreeNode)node).Text;
        }

        /// <summary>
        /// Excel rejects sheet names that are longer than 31 characters, contain characters such as
        /// : / ? * [ ], or repeat another sheet's name. ExportNode's try block catches that.
        /// </summary>
        internal static void SetSheetName(object worksheet, object name)
        {
            ((Excel._Worksheet)worksheet).Name = (string)name;
        }

        internal static object GetSheetRows(object worksheet)
        {
            return ((Excel._Worksheet)worksheet).Rows;
        }

        /// <summary>
        /// Excel indexes rows and columns from 1. Missing.Value as the column selects the whole row
        /// from a Rows range.
        /// </summary>
        internal static object GetRangeCell(object range, object row, object column)
        {
            return ((Excel.Range)range)[row, column];
        }

        /// <summary>
        /// With Missing.Value as shift, Excel chooses the direction; inserting whole rows moves
        /// cells down.
        /// </summary>
        internal static object InsertRange(object range, object shift, object copyOrigin)
        {
            return ((Excel.Range)range).Insert(shift, copyOrigin);
        }

        internal static object GetSheetCells(object worksheet)
        {
            return ((Excel._Worksheet)worksheet).Cells;
        }

        internal static void SetRangeCell(object range, object row, object column, object value)
        {
            ((Excel.Range)range)[row, column] = value;
        }

        internal static object GetUsedRange(object worksheet)
        {
            return ((Excel._Worksheet)worksheet).UsedRange;
        }

        internal static void FormatRange(object exporter, object range)
        {
            ((ExcelExporter)exporter).ApplyTableStyle((Excel.Range)range);
        }

        internal static object GetWorkbookSheets(object workbook)
        {
            return ((Excel._Workbook)workbook).Sheets;
        }

        internal static int GetSheetCount(object sheets)
        {
            return ((Excel.Sheets)sheets).Count;
        }

        /// <summary>
        /// Builds the save path through FileHelper.BuildPathFromParts.
        /// </summary>
        internal static object CombinePath(object first, object second)
        {
            return FileHelper.BuildPathFromParts(first, second);
        }

        /// <summary>
        /// Missing.Value leaves each SaveAs option at Excel's default, and xlNoChange keeps the
        /// workbook's access mode.
        /// </summary>
        internal static void SaveWorkbookAs(object workbook, object fileName, object fileFormat, object password, object writePassword, object readOnlyRecommended, object createBackup, Excel.XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            ((Excel._Workbook)workbook).SaveAs(fileName, fileFormat, password, writePassword, readOnlyRecommended, createBackup, accessMode, conflictResolution, addToMru, textCodepage, textVisualLayout, local);
        }

        /// <summary>
        /// Passes the message to DiagnosticLogger.ReportSilently.
        /// </summary>
        internal static void LogException(object message)
        {
            DiagnosticLogger.ReportSilently(message);
        }

        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        internal static object AddColumn(object columns, object name, Type type)
        {
            return ((DataColumnCollection)columns).Add((string)name, type);
        }

        /// <summary>
        /// Returns the component's suppression state as an integer; AddComponentNode skips state 0.
        /// </summary>
        internal static int GetSuppressionState(object component)
        {
            return ((IComponent2)component).GetSuppression();
        }

        internal static bool IsExcludedFromBom(object component)
        {
            return ((IComponent2)component).ExcludeFromBOM;
        }

        internal static bool IsEnvelopeComponent(object component)
        {
            return ((IComponent2)component).IsEnvelope();
        }

        /// <summary>
        /// ToLower uses the current culture's casing rules.
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// IndexOf(string) compares using the current culture, and an empty search string matches
        /// at index 0.
        /// </summary>
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException on a duplicate key and ArgumentNullException on a
        /// null key.
        /// </summary>
        internal static void AddToHashtable(object table, object key, object value)
        {
            ((Hashtable)table).Add(key, value);
        }

        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Returns PresentationAddin.IsAssembly for the model.
        /// </summary>
        internal static bool IsComponentFixed(object model)
        {
            return PresentationAddin.IsAssembly(model);
        }

        internal static void SetSelectedImageIndex(object node, int value)
        {
            ((TreeNode)node).SelectedImageIndex = value;
        }

        internal static void SetImageIndex(object node, int value)
        {
            ((TreeNode)node).ImageIndex = value;
        }

        /// <summary>
        /// Takes the substring from startIndex to the end. A start equal to the length gives empty
        /// text, as after a trailing '/'.
        /// </summary>
        internal static object Substring4(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        internal static bool IsRootComponent(object component)
        {
            return ((IComponent2)component).IsRoot();
        }

        internal static void SetNodeName(object node, object name)
        {
            ((TreeNode)node).Name = (string)name;
        }

        /// <summary>
        /// Returns the index the node received in the collection.
        /// </summary>
        internal static int AddNode(object nodes, object node)
        {
            return ((TreeNodeCollection)nodes).Add((TreeNode)node);
        }

        /// <summary>
        /// Gets the component's model document through ComponentSuppressor.GetComponentModelDoc.
        /// </summary>
        internal static object GetModelDoc(object component)
        {
            return ComponentSuppressor.GetComponentModelDoc(component);
        }

        /// <summary>
        /// EndsWith(string) compares using the current culture.
        /// </summary>
        internal static bool EndsWithText(object text, object value)
        {
            return ((string)text).EndsWith((string)value);
        }

        internal static object GetParentNode(object node)
        {
            return ((TreeNode)node).Parent;
        }

        internal static bool HashtableContainsKey(object table, object key)
        {
            return ((Hashtable)table).ContainsKey(key);
        }

        /// <summary>
        /// Convert.ToInt16 throws OverflowException for values outside -32768..32767.
        /// </summary>
        internal static short ToShort(object value)
        {
            return Convert.ToInt16(value);
        }

        internal static void SetHashtableItem(object table, object key, object value)
        {
            ((Hashtable)table)[key] = value;
        }

        internal static object GetNextNode(object node)
        {
            return ((TreeNode)node).NextNode;
        }

        internal static object GetNodeTag(object node)
        {
            return ((TreeNode)node).Tag;
        }

        /// <summary>
        /// SuspendLayout pauses layout until a matching ResumeLayout; these calls nest and must be
        /// balanced.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// BeginInit and EndInit bracket the setup of an ISupportInitialize target such as a
        /// DataGridView; each BeginInit needs its EndInit.
        /// </summary>
        internal static void BeginInitialize(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        internal static void SuspendLayoutOf(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }

        internal static void AddLinkClicked(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        internal static void SetFlatStyle(object button, FlatStyle value)
        {
            ((ButtonBase)button).FlatStyle = value;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetDropDownHeight(object comboBox, int value)
        {
            ((ComboBox)comboBox).DropDownHeight = value;
        }

        internal static void SetDropDownWidth(object comboBox, int value)
        {
            ((ComboBox)comboBox).DropDownWidth = value;
        }

        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        internal static void SetIntegralHeight(object comboBox, bool value)
        {
            ((ComboBox)comboBox).IntegralHeight = value;
        }

        internal static void AddSelectedIndexChanged(object comboBox, object handler)
        {
            ((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void SetBackgroundImageLayout(object control, ImageLayout value)
        {
            ((Control)control).BackgroundImageLayout = value;
        }

        /// <summary>
        /// Fetches an object from the swtoolbar.Properties.Resources class; SetButtonImage casts
        /// whatever it receives to Image.
        /// </summary>
        internal static object GetIconResource()
        {
            return swtoolbar.Properties.Resources.hQobpP4kKEs();
        }

        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }

        internal static void SetTextImageRelation(object button, TextImageRelation value)
        {
            ((ButtonBase)button).TextImageRelation = value;
        }

        internal static object GetLogoResource()
        {
            return swtoolbar.Properties.Resources.w4lbqk89xSb();
        }

        internal static void SetAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        internal static void SetAllowUserToResizeRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToResizeRows = value;
        }

        internal static void SetCellStyleBackColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).BackColor = value;
        }

        internal static void SetAlternatingRowsStyle(object grid, object style)
        {
            ((DataGridView)grid).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)style;
        }

        /// <summary>
        /// Color.FromArgb with three arguments makes an opaque colour and throws for any component
        /// outside 0..255.
        /// </summary>
        internal static Color MakeColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetBackgroundColor(object grid, Color value)
        {
            ((DataGridView)grid).BackgroundColor = value;
        }

        internal static void SetAlignment(object style, DataGridViewContentAlignment value)
        {
            ((DataGridViewCellStyle)style).Alignment = value;
        }

        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetFont(object style, object font)
        {
            ((DataGridViewCellStyle)style).Font = (Font)font;
        }

        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        internal static void SetForeColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).ForeColor = value;
        }

        internal static void SetPadding(object style, Padding value)
        {
            ((DataGridViewCellStyle)style).Padding = value;
        }

        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetSelectionBackColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).SelectionBackColor = value;
        }

        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        internal static void SetSelectionForeColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).SelectionForeColor = value;
        }

        internal static void SetWrapMode(object style, DataGridViewTriState value)
        {
            ((DataGridViewCellStyle)style).WrapMode = value;
        }

        internal static void SetHeaderStyle(object grid, object style)
        {
            ((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)style;
        }

        internal static void SetColumnHeadersHeight(object grid, int value)
        {
            ((DataGridView)grid).ColumnHeadersHeight = value;
        }

        internal static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((DataGridView)grid).ColumnHeadersHeightSizeMode = value;
        }

        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// AddRange needs a DataGridViewColumn[]; any other array type fails the cast.
        /// </summary>
        internal static void AddColumnRange(object columns, object range)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range);
        }

        internal static Color GetWindowColor()
        {
            return SystemColors.Window;
        }

        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        internal static void SetDefaultCellStyle(object grid, object style)
        {
            ((DataGridView)grid).DefaultCellStyle = (DataGridViewCellStyle)style;
        }

        internal static void SetGridColor(object grid, Color value)
        {
            ((DataGridView)grid).GridColor = value;
        }

        internal static void SetRowHeadersBorderStyle(object grid, DataGridViewHeaderBorderStyle value)
        {
            ((DataGridView)grid).RowHeadersBorderStyle = value;
        }

        internal static void SetRowHeadersVisible(object grid, bool value)
        {
            ((DataGridView)grid).RowHeadersVisible = value;
        }

        internal static Color GetAliceBlue()
        {
            return Color.AliceBlue;
        }

        internal static void SetRowsDefaultCellStyle(object grid, object style)
        {
            ((DataGridView)grid).RowsDefaultCellStyle = (DataGridViewCellStyle)style;
        }

        internal static object GetRowTemplate(object grid)
        {
            return ((DataGridView)grid).RowTemplate;
        }

        internal static void SetRowHeight(object row, int value)
        {
            ((DataGridViewRow)row).Height = value;
        }

        internal static void SetScrollBars(object grid, ScrollBars value)
        {
            ((DataGridView)grid).ScrollBars = value;
        }

        internal static void AddCellEndEdit(object grid, object handler)
        {
            ((DataGridView)grid).CellEndEdit += (DataGridViewCellEventHandler)handler;
        }

        internal static void SetAutoSizeMode(object column, DataGridViewAutoSizeColumnMode value)
        {
            ((DataGridViewColumn)column).AutoSizeMode = value;
        }

        internal static void SetHeaderText(object column, object text)
        {
            ((DataGridViewColumn)column).HeaderText = (string)text;
        }

        internal static void SetColumnName(object column, object name)
        {
            ((DataGridViewColumn)column).Name = (string)name;
        }

        /// <summary>
        /// Checking a radio button unchecks the others in the same container.
        /// </summary>
        internal static void SetRadioChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        /// <summary>
        /// Must be true before ReportWorkerProgress is used, or ReportProgress throws.
        /// </summary>
        internal static void SetWorkerReportsProgress(object worker, bool value)
        {
            ((BackgroundWorker)worker).WorkerReportsProgress = value;
        }

        /// <summary>
        /// Must be true before CancelWorker is used, or CancelAsync throws.
        /// </summary>
        internal static void SetWorkerSupportsCancellation(object worker, bool value)
        {
            ((BackgroundWorker)worker).WorkerSupportsCancellation = value;
        }

        internal static void AddDoWork(object worker, object handler)
        {
            ((BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;
        }

        internal static void AddProgressChanged(object worker, object handler)
        {
            ((BackgroundWorker)worker).ProgressChanged += (ProgressChangedEventHandler)handler;
        }

        internal static void AddRunWorkerCompleted(object worker, object handler)
        {
            ((BackgroundWorker)worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler)handler;
        }

        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }

        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        internal static object GetFormControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        internal static void SetControlName2(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        internal static void SetStartPosition(object form, FormStartPosition value)
        {
            ((Form)form).StartPosition = value;
        }

        internal static void AddFormClosing(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformLayoutOf(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void EndInitialize(object target)
        {
            ((ISupportInitialize)target).EndInit();
        }

        internal static void ResumeLayoutOf(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Called from the static constructor.
        /// </summary>
        internal static void InitializeStatics()
        {
            EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
