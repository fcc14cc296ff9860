/*
 * Event handlers for a WinForms configuration form that pairs a document tree with a grid and a
 * typed-value editor, and drives SolidWorks through its interop API. Grid row clicks, picture-box
 * clicks and the copy command each pass a path or tag string to ProcessCollectionItems. Tree
 * handlers move the selection, walk a backslash-separated key path, or store the chosen node in
 * NodeBinder's tag. GetActiveModel opens a document chosen by the selected node's image index, and
 * ApplyConfiguration shows or adds a named configuration and then rebuilds. Several handlers cast
 * documentSource to FolderNodeLoader and act on its FilePath.
 */
using Commands;
using hwnVxFamNx2RvByOLxp;
using HelpDialogs;
using Models;
using SolidWorks.Interop.sldworks;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace App.Automation
{
	internal partial class ConfigurationForm : Form
	{
		private void OnGridCellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// A negative row index is rejected here, so the row lookup below is never given one.
			if (GetCellEventRowIndex(e) < 0)
			{
				return;
			}
			DataGridViewRow row = (DataGridViewRow)GetRowAt(GetGridRows(gridSource), GetCellEventRowIndex(e));
			// Rows without a tag do nothing; otherwise the tag's text is passed on.
			if (GetBandTag(row) != null)
			{
				ProcessCollectionItems(GetBandTag(row).ToString());
			}
		}

		private void OnNavigationMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (GetSelectedNode() == null)
			{
				return;
			}
			// A root node has no parent and stays selected; any other node hands the selection to
			// its parent.
			if (GetParentNode(GetSelectedNode()) != null)
			{
				SetSelectedNode(treeView, GetParentNode(GetSelectedNode()));
			}
		}

		private void OnRefreshClick(object sender, System.EventArgs e)
		{
			FocusControl(checkState);
		}

		private void OnPictureBoxClick(object sender, System.EventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			ProcessCollectionItems(GetPictureLocation(pictureBox));
		}

		private void OnComboKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only Enter ('\r') commits the typed text.
			if (GetKeyPressChar(e) != '\r')
			{
				return;
			}
			string text = (string)GetControlText(currentValue);
			if (GetStringLength(text) <= 0)
			{
				return;
			}
			// The tag holds the grid combo cell being edited; with no cell there is nothing to
			// write to.
			if (GetControlTag(currentValue) == null)
			{
				return;
			}
			DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)GetControlTag(currentValue);
			List<string> items = (List<string>)GetComboDataSource(cell);
			string value = (string)GetControlText(currentValue);
			// A value already in the cell's list is simply set.
			if (items.Contains(value))
			{
				SetCellValue(cell, value);
				return;
			}
			// For a new value the list is detached, the value is set and appended, and the list is
			// reattached so the cell's items include it.
			SetComboDataSource(cell, null);
			SetCellValue(cell, value);
			items.Add(value);
			SetComboDataSource(cell, items);
		}

		private void OnTreeAfterSelect(object sender, System.EventArgs e)
		{
			TreeNode treeNode = GetSelectedNode();
			// A node whose image index is not 0 is replaced by its parent, so NodeBinder gets
			// either an index-0 node or the parent of another kind.
			if (GetNodeImageIndex(treeNode) != 0)
			{
				treeNode = (TreeNode)GetParentNode(treeNode);
			}
			SetControlTag(NodeBinder, treeNode);
			FocusControl(currentValue);
		}

		private void OnNodeExpandClick(object sender, System.EventArgs e)
		{
			if (GetSelectedNode() != null)
			{
				ExpandTreeNode(GetSelectedNode());
			}
		}

		private void OnNodeCollapseClick(object sender, System.EventArgs e)
		{
			if (GetSelectedNode() != null)
			{
				CollapseTreeNode(GetSelectedNode(), false);
			}
		}

		private void OnEnterKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (GetPressedKeyCode(e) == System.Windows.Forms.Keys.Return)
			{
				// Enter reuses the confirm handler, passing null sender and arguments.
				OnConfirmClick(null, null);
			}
		}

		private void OnClearSelectionClick(object sender, System.EventArgs e)
		{
			// Drops the node stored by OnTreeAfterSelect.
			SetControlTag(NodeBinder, null);
			SendControlToBack(activeModelHolder);
		}

		private void OnTreeMouseSelect(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeView view = (TreeView)sender;
			TreeNode treeNode = (TreeNode)GetNodeAtPoint(view, GetMouseX(e), GetMouseY(e));
			SetSelectedNode(view, treeNode);
		}

		private void OnTreePathSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			TreeNode treeNode = (TreeNode)GetEventNode(e);
			if (treeNode == null)
			{
				return;
			}
			if (GetTreeNodeTag(treeNode) == null)
			{
				return;
			}
			string text = GetTreeNodeTag(treeNode).ToString();
			// The tag holds backslash-separated keys; for "A\B\C" the root key A is found, then B
			// and C are looked up among the children of each node in turn.
			string[] array = (string[])SplitString(text, new char[] { '\\' });
			if (!TreeNodesContainKey(GetTreeNodes(treeView), array[0]))
			{
				return;
			}
			TreeNode current = (TreeNode)GetNodeByKey(GetTreeNodes(treeView), array[0]);
			// Each level is expanded before its child is looked up; a missing key stops the walk
			// and the deepest matched node is selected.
			for (int i = 1; i < array.Length; i++)
			{
				ExpandNode(current);
				if (!TreeNodesContainKey(GetChildNodes(current), array[i]))
				{
					break;
				}
				current = (TreeNode)GetNodeByKey(GetChildNodes(current), array[i]);
			}
			EnsureTreeNodeVisible(current);
			SetSelectedNode(treeView, current);
			FocusControl(treeView);
		}

		private void OnFormShown(object sender, System.EventArgs e)
		{
			// The returned model is not used; any exception while reading the settings flag is
			// swallowed and the form stays open.
			GetActiveModel(false);
			try
			{
				// When the settings flag is set, the form closes itself as soon as it is shown.
				if (ReadStateFlag(GetSettings()))
				{
					CloseFormInstance(this);
				}
			}
			catch
			{
			}
		}

		private SolidWorks.Interop.sldworks.ModelDoc2 GetActiveModel(bool refresh)
		{
			SolidWorks.Interop.sldworks.ModelDoc2 modelDoc = null;
			// Each guard returns null before any document is opened.
			if (GetSessionValue() == null)
			{
				return null;
			}
			if (!IsEnvironmentReady())
			{
				return null;
			}
			if (!SetSessionFlag(true))
			{
				return null;
			}
			bool flag = IsFeatureEnabled();
			if (!flag)
			{
				return null;
			}
			FocusControl(treeView);
			if (GetSelectedNode() == null)
			{
				return null;
			}
			// Image index 2 uses the assembly opener, 3 the drawing opener, 1 or 4 the part opener
			// plus InitializeModel; any other index leaves modelDoc null.
			if (GetNodeImageIndex(GetSelectedNode()) == 2)
			{
				modelDoc = OpenAssemblyModel();
			}
			else if (GetNodeImageIndex(GetSelectedNode()) == 3)
			{
				modelDoc = OpenDrawingModel();
			}
			else if (GetNodeImageIndex(GetSelectedNode()) == 1 || GetNodeImageIndex(GetSelectedNode()) == 4)
			{
				modelDoc = OpenPartModel();
				InitializeModel(modelDoc);
			}
			if (modelDoc == null)
			{
				return null;
			}
			ActivateModel(modelDoc);
			ActivateModel(modelDoc);
			return modelDoc;
		}

		private IRowFilterState GetSettings()
		{
			// Created on first use and reused afterwards.
			if (settingsCache == null)
			{
				settingsCache = new IRowFilterState();
			}
			return (IRowFilterState)settingsCache;
		}

		private ModelDoc2 ApplyConfiguration(ModelDoc2 model, string configurationName, bool createIfMissing)
		{
			if (model == null)
			{
				return null;
			}
			// An empty name skips configuration handling but the model is still rebuilt.
			if (StringNotEquals(configurationName, ""))
			{
				bool flag = false;
				string[] array = (string[])model.GetConfigurationNames();
				// Every name is compared, so a match anywhere sets the flag.
				foreach (string text in array)
				{
					if (AreStringsEqual(text, configurationName))
					{
						flag = true;
					}
				}
				if (!flag)
				{
					// When the name is missing, it is either added as a new configuration, with
					// the name plus a suffix as description, or assigned to the active
					// configuration as its new name.
					if (createIfMissing)
					{
						Configuration configuration = (Configuration)model.AddConfiguration3(configurationName, configurationName, (string)ConcatTwoStrings(configurationName, CreateFromIndex(284412)), 16);
					}
					else
					{
						model.ConfigurationManager.ActiveConfiguration.Name = configurationName;
					}
				}
				model.ShowConfiguration2(configurationName);
			}
			model.Rebuild(1);
			RebuildModel(model);
			RebuildModel(model);
			model.Rebuild(1);
			return model;
		}

		private void OnShowDialogClick(object sender, System.EventArgs e)
		{
			HelpDialog helpDialog = new HelpDialog();
			ShowControl(helpDialog);
		}

		private void OnCopySelectedItem(object sender, System.EventArgs e)
		{
			if (GetSelectedNode() == null)
			{
				return;
			}
			// When the flag is false, FilePath goes to DisposeComObject; otherwise its directory
			// goes to ProcessCollectionItems.
			if (!ReadDynamicFlag(documentSource))
			{
				DisposeComObject(((FolderNodeLoader)documentSource).FilePath);
				return;
			}
			string path = (string)GetDirectoryPath(((FolderNodeLoader)documentSource).FilePath);
			ProcessCollectionItems(path);
		}

		private void OnRemoveSelectedItem(object sender, System.EventArgs e)
		{
			if (documentSource == null)
			{
				return;
			}
			if (!ReadDynamicFlag(documentSource))
			{
				UnwrapValue(((FolderNodeLoader)documentSource).FilePath);
			}
		}

		private void OnLoadDataTableClick(object sender, System.EventArgs e)
		{
			DataTable dataTable = (DataTable)GetDataSource(dataSource);
			// The comparison's result is not used.
			AreEquivalent(ReadDynamicProperty(documentSource), dataTable, false);
		}

		private void OnTreeNodeRefresh(object sender, System.EventArgs e)
		{
			TreeNode treeNode = (TreeNode)GetSelectedNode(treeView);
			if (treeNode != null)
			{
				// TreeView.BeginEdit requires LabelEdit to be on, so it is set first.
				SetLabelEdit(treeView, true);
				BeginNodeEdit(treeNode);
			}
		}

		private void OnOpenFolderClick(object sender, System.EventArgs e)
		{
			// Opens MainForm on the loader's FilePath with mode argument 1.
			MainForm mainForm = new MainForm((string)((FolderNodeLoader)documentSource).FilePath, 1);
			ShowControl(mainForm);
		}
	}
}
