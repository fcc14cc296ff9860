/*
 * Handles documents for the model library form. It builds a comma-joined string from the selected
 * grid row, picks a pending path value, and rebuilds or acts on the selected tree node. It also
 * opens files through the SolidWorks API, launches the grid column editor, generates numbered
 * names and sets a group of model preferences. The tree-node handlers read the current node
 * through GetTreeNode and cast the shared currentEntry field to FileNodeResolver for its
 * displayName, basePath or childKey, so currentEntry must hold that type whenever those handlers
 * run. NextUniqueName keeps its per-key counters in settingsTable, which GetShortCount reads back.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
namespace App.Forms
{
	internal partial class ModelLibraryForm : System.Windows.Forms.Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string BuildColumnList()
		{
			string result = "";
			int n = default;
		    string r = default;
			if (!IsControlVisible(dataGrid))
			{
				return result;
			}
			if (((ICollection)GetGridRows(dataGrid)).Count == 0)
			{
				return result;
			}

			n = 0;
			if (GetCollectionCount(GetSelectedRows(dataGrid)) > 0)
			{
				n = GetBandIndex(GetSelectedRow(GetSelectedRows(dataGrid), 0));
			}
			else if (GetCollectionCount(GetSelectedCells(dataGrid)) > 0)
			{
				n = GetRowIndex(GetSelectedCell(GetSelectedCells(dataGrid), 0));
			}
			else
			{
				return result;
			}

			// ToString is called directly on the cell value, so a null value in the chosen row's
			// first cell throws here.
			result = (string)ConcatTwoStrings(result, GetCellValue(GetCellAt(GetRowCells(GetRowAt(GetGridRows(dataGrid), n)), 0)).ToString());
			foreach (DataGridViewColumn item in (IEnumerable)GetGridColumns(dataGrid))
			{
		        // The exact type comparison leaves out columns derived from
		        // DataGridViewButtonColumn, and hidden button columns add nothing.
		        if (IsBandVisible(item) && item.GetType() == typeof(DataGridViewButtonColumn))
		        {
					r = GetCellValue(GetCellAt(GetRowCells(GetRowAt(GetGridRows(dataGrid), n)), GetBandIndex(item))).ToString();
				    if (GetTextLength(r) > 0)
				    {
				    	result = (string)ConcatThreeStrings(result, ",", r);
				    }
		        }
			}

			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NormalizeFilePath(string sourcePath, string targetPath)
		{
			string str = (string)CreateSketch(sourcePath, targetPath, "");
			if (str != "")
			{
				CopyFile(sourcePath, targetPath);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExportWithTimestamp()
		{
			string primaryPath = default;
			string defaultPath = default;
			string tempPath = default;
			global::MainUi.MainForm form = default;
			primaryPath = (string)ConcatTwoStrings(GetUnderlyingSource(documentSource), "");
	        if (IsItemValid(primaryPath))
	        {
	            pendingValue = primaryPath;
	            return;
	        }

			defaultPath = (string)ConcatTwoStrings(GetDefaultPath(), "");
			if (IsItemValid(defaultPath))
			{
				pendingValue = defaultPath;
				return;
			}

			tempPath = (string)GetTempFolder();
			if (!TextEndsWith(tempPath, ""))
			{
				tempPath = (string)ConcatTwoStrings(tempPath, "");
			}
			if (IsItemValid(tempPath))
			{
				pendingValue = tempPath;
				return;
			}

			form = new global::MainUi.MainForm();
			MatchesPath(form, ConcatThreeStrings(primaryPath, GetCurrentTime().Ticks.ToString(), ""));
		    pendingValue = "";
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseActiveDocument(object sender, EventArgs e)
		{
			if (GetTreeNode() == null)
			{
				return;
			}

			ClearNodeCollection(GetNodeChildren(GetTreeNode()));
			AddNodeByText(GetNodeChildren(GetTreeNode()), "");
			CollapseNode(GetTreeNode());
			ExpandNode(GetTreeNode());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplySelectedItem(object sender, EventArgs e)
		{
		    if (GetTreeNode() != null)
		    {
				if (GetNodeImageIndex(GetTreeNode()) != 0)
				{
					RemoveComponent(((global::FileNodeLinks.FileNodeResolver)currentEntry).displayName);
				}
				else
				{
					DisposeItem(FindItemForNode(documentSource, GetTreeNode()));
				}
		    }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OpenSelectedDocument(object sender, EventArgs e)
		{
			TreeNode nd = GetTreeNode();
			int docType = 1;

			if (GetNodeImageIndex(nd) == 2)
			{
				docType = 2;
			}
			if (GetNodeImageIndex(nd) == 0)
			{
				return;
			}

			ModelDoc2 openedDoc = (ModelDoc2)((ISldWorks)FetchApiResult()).OpenDoc((string)((global::FileNodeLinks.FileNodeResolver)currentEntry).displayName, docType);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateFileStatus(object sender, EventArgs e)
		{
			GetTreeNode();
			string statusPath = (string)ConcatTwoStrings(((global::FileNodeLinks.FileNodeResolver)currentEntry).basePath, "");
		    GetObjectValue(statusPath, true);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExportPrimaryWithData(object sender, EventArgs e)
		{
			global::GridColumnEditor.MainForm _CollectData = new global::GridColumnEditor.MainForm((string)((global::FileNodeLinks.FileNodeResolver)currentEntry).childKey, false, true, false, false, (DataSet)dataSet, "Macro");
			ShowControl(_CollectData);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExportSecondaryWithData(object sender, EventArgs e)
		{
			global::GridColumnEditor.MainForm _CollectData = new global::GridColumnEditor.MainForm((string)((global::FileNodeLinks.FileNodeResolver)currentEntry).childKey, false, true, false, false, (DataSet)dataSet, "Create Excel Report");
			ShowControl(_CollectData);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExportWithoutData(object sender, EventArgs e)
		{
			global::GridColumnEditor.MainForm _CollectData = new global::GridColumnEditor.MainForm((string)((global::FileNodeLinks.FileNodeResolver)currentEntry).childKey, false, true, false, false);
			ShowControl(_CollectData);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string NextUniqueName(string newFilePath1)
		{
			string result = "";
			int count = default, count2 = default;
			if (HasHashKey(settingsTable, newFilePath1))
			{
				count = GetShortCount(newFilePath1);
				count++;

				result = newFilePath1 + count.ToString();
				SetHashValue(settingsTable, newFilePath1, count);
			}
			else
			{
				count2 = 1;
				if (newFilePath1 == "system")
				{
					count2 = 4;
				}
				AddHashEntry(settingsTable, newFilePath1, count2);
				result = newFilePath1 + count2.ToString();
			}

			return result;
		}
		private int GetShortCount(string key)
		{
			return ToShortValue(GetHashValue(settingsTable, key));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetUserPreferences(ref ModelDoc2 mDoc) 
		{
			mDoc.Extension.HideFeatureManager(false);
			mDoc.SetUserPreferenceToggle(198, false);
			mDoc.SetUserPreferenceToggle(5, false);
			mDoc.SetUserPreferenceToggle(374, false);
			mDoc.SetUserPreferenceToggle(6, false);
			mDoc.SetUserPreferenceToggle(13, false);
			mDoc.SetUserPreferenceToggle(195, false);
			mDoc.SetUserPreferenceToggle(196, false);
			mDoc.SetUserPreferenceToggle(7, false);
			mDoc.SetUserPreferenceToggle(76, false);
			mDoc.SetUserPreferenceToggle(219, false);
			mDoc.SetUserPreferenceToggle(19, false);
			mDoc.SetUserPreferenceToggle(313, false);
			mDoc.SetUserPreferenceToggle(314, false);
			mDoc.SetUserPreferenceToggle(197, true);
			mDoc.Extension.SetUserPreferenceToggle(32, 0, false);
			mDoc.Extension.SetUserPreferenceToggle(33, 0, false);
			mDoc.Extension.SetUserPreferenceToggle(230, 0, true);
			mDoc.Extension.SetUserPreferenceToggle(33, 0, false);
			mDoc.Extension.SetUserPreferenceToggle(32, 0, false);
			mDoc.SetUserPreferenceToggle(197, true);
			ReadModelType(mDoc);
		}
	}
}
