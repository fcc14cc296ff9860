/*
 * Event handlers for a Windows Forms window that works against a SolidWorks session: they resize
 * and open grid rows, let a combo-box editor accept new typed values, move around the model tree
 * and open or configure documents. Most handlers pass the work to helper methods of the partial
 * class and share the form's fields, above all rootNodes, cellEditor, activeNodeTarget and
 * context. GetActiveModel opens a document chosen by the selected node's image index, and
 * ApplyConfiguration then shows or creates a named configuration on that document and rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using App.TreeNodes;

namespace SolidConfigTools
{
    internal partial class ConfigurationForm : Form
    {
        private void RefreshRowCount(object c, DataGridViewRowEventArgs d)
        {
            // Runs on each row event, so the grid's size is worked out again from the current data
            // every time rows change.
            int e = this.ComputeGridSize(this.gridData, this.gridView, 1000, 100);
            this.ApplyGridSize(this.gridView, e);
        }

        private void OnCellClickOpen(object c, DataGridViewCellEventArgs d)
        {
            DataGridViewRow dataGridViewRow = (DataGridViewRow)this.GetRowAt(this.GetGridRows(this.gridView), this.GetRowIndex(d));
            // Only rows whose value is non-null open anything; the value's string form is the path
            // given to OpenPath.
            if (this.GetRowValue(dataGridViewRow) != null)
            {
                this.OpenPath(this.GetRowValue(dataGridViewRow).ToString());
            }
        }

        private void OnGridMouseUp(object c, MouseEventArgs d)
        {
            // Moves the selection one level up, and does nothing when no node is selected or the
            // selected node has no parent.
            if (this.GetSelectedNode() == null)
            {
                return;
            }
            if (this.GetParentNode(this.GetSelectedNode()) == null)
            {
                return;
            }
            this.SetSelectedNode(this.rootNodes, this.GetParentNode(this.GetSelectedNode()));
        }

        private void OnRefreshClick(object c, EventArgs d)
        {
            this.RefreshControl(this.navigationEnabled);
        }

        private void OnPictureClick(object c, EventArgs d)
        {
            PictureBox pictureBox = (PictureBox)c;
            this.OpenPath(this.GetPictureSource(pictureBox));
        }

        private void OnEditorKeyPress(object c, KeyPressEventArgs d)
        {
            // Only Enter ('\r') commits; empty text, or an editor whose Tag holds no combo cell,
            // leaves everything unchanged.
            if (this.GetKeyChar(d) != '\r')
            {
                return;
            }
            string text = (string)this.GetControlText(this.cellEditor);
            if (this.GetTextLength(text) <= 0)
            {
                return;
            }
            if (this.GetControlTag(this.cellEditor) == null)
            {
                return;
            }
            DataGridViewComboBoxCell comboBoxCell = (DataGridViewComboBoxCell)this.GetControlTag(this.cellEditor);
            List<string> numList = (List<string>)this.GetCellDataSource(comboBoxCell);
            string text2 = (string)this.GetControlText(this.cellEditor);
            // Example: the list holds "10" and "20" and the user types "15"; the source is
            // detached, the cell value becomes "15", "15" is appended, and the same list is bound
            // again so the cell's items now include it.
            if (numList.Contains(text2))
            {
                this.SetCellValue(comboBoxCell, text2);
            }
            else
            {
                this.SetCellDataSource(comboBoxCell, null);
                this.SetCellValue(comboBoxCell, text2);
                numList.Add(text2);
                this.SetCellDataSource(comboBoxCell, numList);
            }
        }

        private void OnTreeRefresh(object c, EventArgs d)
        {
            TreeNode selectedNode = this.GetSelectedNode();
            // A node whose image index is not 0 is swapped for its parent, one level only, before
            // it is stored as the active target.
            if (this.GetImageIndex(selectedNode) != 0)
            {
                selectedNode = (TreeNode)this.GetParentNode(selectedNode);
            }
            this.SetControlTag(this.activeNodeTarget, selectedNode);
            this.RefreshControl(this.cellEditor);
        }

        private void OpenSelectedNode(object c, EventArgs d)
        {
            TreeNode treeNode = this.GetSelectedNode();
            if (treeNode != null)
            {
                this.ExpandNodeTree(treeNode);
            }
        }

        private void CollapseSelectedNode(object c, EventArgs d)
        {
            TreeNode treeNode = this.GetSelectedNode();
            if (treeNode != null)
            {
                this.CollapseNodeTree(treeNode, false);
            }
        }

        private void OnEnterKeyDown(object c, KeyEventArgs d)
        {
            // Enter runs the search with null sender and args, so OnSearchClick must not read
            // either of them.
            if (d.KeyCode == Keys.Return)
            {
                this.OnSearchClick(null, null);
            }
        }

        private void OnResetClick(object c, EventArgs d)
        {
            // The stored target node is cleared before the cached state is reset.
            this.SetControlTag(this.activeNodeTarget, null);
            this.ResetState(this.cachedState);
        }

        private void OnTreeMouseSelect(object c, MouseEventArgs d)
        {
            TreeView treeView = (TreeView)c;
            // Selects the node under the mouse pointer, so the other handlers' GetSelectedNode
            // sees the node that was clicked.
            TreeNode treeNode = (TreeNode)this.GetNodeAtPoint(treeView, this.GetMouseX(d), this.GetMouseY(d));
            this.SetSelectedNode(treeView, treeNode);
        }

        private void OnTreeNodeSelected(object c, TreeViewEventArgs d)
        {
            TreeNode treeNode = (TreeNode)this.GetEventNode(d);
            if (treeNode == null)
            {
                return;
            }
            if (this.GetNodeTag(treeNode) == null)
            {
                return;
            }
            // The tag is a backslash-separated key path whose first segment must name a root node,
            // or nothing happens.
            string text = this.GetNodeTag(treeNode).ToString();
            string[] array = (string[])this.SplitText(text, new char[]
            {
                '\\'
            });
            if (!this.ContainsNodeKey(this.GetTreeNodes(this.rootNodes), array[0]))
            {
                return;
            }
            TreeNode swTreeItem = (TreeNode)this.GetNodeByKey(this.GetTreeNodes(this.rootNodes), array[0]);
            // Each level is expanded before its children are searched, and the walk stops at the
            // first missing key. Example: for "Asm\Sub\Part", where Sub has no child "Part", Asm
            // and Sub are expanded and Sub ends up selected.
            for (int i = 1; i < array.Length; i++)
            {
                this.ExpandNode(swTreeItem);
                if (!this.ContainsNodeKey(this.GetChildNodes(swTreeItem), array[i]))
                {
                    break;
                }
                swTreeItem = (TreeNode)this.GetNodeByKey(this.GetChildNodes(swTreeItem), array[i]);
            }
            this.EnsureNodeVisible(swTreeItem);
            this.SetSelectedNode(this.rootNodes, swTreeItem);
            this.RefreshControl(this.rootNodes);
        }

        private void OnFormClosing(object c, EventArgs d)
        {
            // The returned model is discarded; the call runs before the release step and outside
            // the try block.
            this.GetActiveModel(false);
            try
            {
                // Any exception from the running check or from the release is ignored, so closing
                // carries on.
                if (this.IsAppRunning(this.GetSwAppInstance()))
                {
                    this.ReleaseForm(this);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns null at the first failing step: no application, no open document, a failed
        /// connection check, a document that is not ready, or no selected node.
        /// </summary>
        private ModelDoc2 GetActiveModel(bool c)
        {
            if (this.GetApplication() == null)
            {
                return null;
            }
            if (!this.HasOpenDocument())
            {
                return null;
            }
            if (!this.CheckConnection(true))
            {
                return null;
            }
            bool ready = this.IsDocumentReady();
            if (!ready)
            {
                return null;
            }
            this.RefreshControl(this.rootNodes);
            if (this.GetSelectedNode() == null)
            {
                return null;
            }
            ModelDoc2 modelDoc = null;
            // The image index decides how the document is opened: 2 opens a part, 3 an assembly,
            // and 1 or 4 a component that is also prepared; any other index gives null.
            if (this.GetImageIndex(this.GetSelectedNode()) == 2)
            {
                modelDoc = this.OpenPartModel();
            }
            else if (this.GetImageIndex(this.GetSelectedNode()) == 3)
            {
                modelDoc = this.OpenAssemblyModel();
            }
            else if (this.GetImageIndex(this.GetSelectedNode()) == 1 || this.GetImageIndex(this.GetSelectedNode()) == 4)
            {
                modelDoc = this.OpenComponentModel();
                this.PrepareModel(modelDoc);
            }
            if (modelDoc == null)
            {
                return null;
            }
            this.ActivateModel(modelDoc);
            this.ActivateModel(modelDoc);
            return modelDoc;
        }

        private ItemCreation.IItemState GetSwAppInstance()
        {
            // Created on the first call and reused for every later call.
            if (this.connectionHolder == null)
            {
                this.connectionHolder = new ItemCreation.IItemState();
            }
            return (ItemCreation.IItemState)this.connectionHolder;
        }

        private ModelDoc2 ApplyConfiguration(ModelDoc2 c, string d, bool e)
        {
            if (c == null)
            {
                return null;
            }
            // An empty name skips the configuration step, so the model is only rebuilt and
            // updated.
            if (this.IsDifferent(d, ""))
            {
                bool found = false;
                string[] array = (string[])c.GetConfigurationNames();
                // The loop sets the flag if any existing configuration name matches.
                foreach (string text in array)
                {
                    if (this.AreEqual(text, d))
                    {
                        found = true;
                    }
                }
                if (!found)
                {
                    // With e true, a new configuration named d is added, its second text built by
                    // ConcatTwo from d and GetItemById; with e false, the active configuration is
                    // renamed to d.
                    if (e)
                    {
                        c.AddConfiguration3(d, d, (string)this.ConcatTwo(d, this.GetItemById(234108)), 16);
                    }
                    else
                    {
                        c.ConfigurationManager.ActiveConfiguration.Name = d;
                    }
                }
                // Reached whether the name already existed, was added or was given by renaming, so
                // d is always the name shown.
                c.ShowConfiguration2(d);
            }
            // Full rebuilds run both before and after the two model updates.
            c.Rebuild((int)swRebuildOptions_e.swRebuildAll);
            this.UpdateModel(c);
            this.UpdateModel(c);
            c.Rebuild((int)swRebuildOptions_e.swRebuildAll);
            return c;
        }

        private void OnOpenSettings(object c, EventArgs d)
        {
            SettingsModel settings = new SettingsModel();
            this.ShowSettings(settings);
        }

        private void OnShowDetails(object c, EventArgs d)
        {
            if (this.GetSelectedNode() == null)
            {
                return;
            }
            // A ready context opens the display path of its resolved value; otherwise the details
            // for that value are loaded. Both branches cast context to TreeNodeFileLoader.
            if (this.IsReady(this.context))
            {
                string text = (string)this.GetDisplayPath(((TreeNodeFileLoader)this.context).ResolvedValue);
                this.OpenPath(text);
            }
            else
            {
                this.LoadDetails(((TreeNodeFileLoader)this.context).ResolvedValue);
            }
        }

        private void OnCloseDocument(object c, EventArgs d)
        {
            if (this.context == null)
            {
                return;
            }
            // The document is closed only when the context is not ready.
            if (!this.IsReady(this.context))
            {
                this.CloseDocument(((TreeNodeFileLoader)this.context).ResolvedValue);
            }
        }

        private void OnLoadTable(object c, EventArgs d)
        {
            // The table bound to rightSplitter is filled in place from the context's data.
            DataTable table = (DataTable)this.GetDataSource(this.rightSplitter);
            this.FillTable(this.GetContextData(this.context), table, false);
        }

        private void OnTreeAfterSelect(object c, EventArgs d)
        {
            TreeNode treeNode = (TreeNode)this.GetTreeSelection(this.rootNodes);
            // The tree state is set to true before the selected node is loaded, and neither
            // happens when nothing is selected.
            if (treeNode != null)
            {
                this.SetTreeState(this.rootNodes, true);
                this.LoadNode(treeNode);
            }
        }
    }
}
