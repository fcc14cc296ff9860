/*
 * Event handlers and helpers that keep the grid, the tree view and the header values of MainForm
 * in step. The handlers react to opening a document, collapsing, expanding and column filtering.
 * The lookup helpers turn a grid row into a resource descriptor by reading the column whose index
 * componentMap holds as ColumnSearchIndex. RebuildTreeFromGrid copies cell values from each
 * component's parent row into its own row. Most methods work on the shared gridView, componentMap
 * and filterText fields.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace App.Views
{
	internal partial class MainForm : System.Windows.Forms.Form
	{
		#region method
		/// <summary>
		/// When the AppState flag is set, the text comes back unchanged. Otherwise text and suffix
		/// go to a helper together with two fixed strings, and its result is cast to string.
		/// </summary>
		string FormatLabel(string text, string suffix)
		{
			if (App.State.AppState.waybSTaffe1)
			{
				return text;
			}
			return (string)PxAymBPUWgep8EEnteMt(text, NSbar4PUmLWHittHi7Ce(9662), suffix, NSbar4PUmLWHittHi7Ce(9668));
		}

		/// <summary>
		/// componentMap decides which column is the key, so the same column index drives both this
		/// lookup and the tree matching in RebuildTreeFromGrid.
		/// </summary>
		Configuration.ResourceDescriptor FindEntryForRow(System.Windows.Forms.DataGridViewRow row)
		{
			string itemNumber = (string)Xn4HBNPUT77cHpljTays(row, ((GridColumnTools.ColumnManager) componentMap).ColumnSearchIndex);
			return FindEntryByKey(itemNumber);
		}
		Configuration.ResourceDescriptor FindEntryByKey(string itemName)
		{
			return Configuration.ResourceDescriptor.FindByKey(itemName, entries);
		}
		private object[] BuildHeaderValues()
		{
			// The order is fixed as path, title, date and revision, and callers that read by index
			// depend on it.
			object[] objects = new object[4];
			objects[0] = documentPath;
			objects[1] = headerTitle;
			objects[2] = headerDate;
			objects[3] = headerRevision;
			return objects;
		}

		void OnOpenDocumentClick(object sender, EventArgs e)
		{
			ModelDoc2 doc = (ModelDoc2) F5SnC9PILig7QblKC1TC(true);
			// A null document ends the handler with no change.
			if (doc == null)
			{
				return;
			}
			if (znSAXuPI2UTIxV2qMwaN(doc) == (int) swDocumentTypes_e.swDocASSEMBLY)
			{
				// The first assembly seen only sets isLoaded and returns. AI4NXmTVDVA runs from
				// the second assembly onward, with an empty string.
				if (!isLoaded)
				{
					isLoaded = true;
					return;
				}
				AI4NXmTVDVA(doc, "");
			}
			else if (znSAXuPI2UTIxV2qMwaN(doc) == (int) swDocumentTypes_e.swDocPART)
			{
				string docName = doc.GetPathName();
				if (HeKsLFPU5TNO7Hjx1jd0(docName))
				{
					// The part path is passed as a one-element array because the callee takes a
					// list of paths.
					string[] temp2 = new string[1];
					temp2[0] = docName;
					Lc2NXsTtZMn(temp2, false);
				}
			}
		}

		private void LoadDocumentPath(object sender, EventArgs e)
		{
			string path = (string)TrimText(GetMenuItemText(documentPath));
			// Only a result above zero for the trimmed path leads to jFZNXLt3iGY(false).
			if (TBxseJPIwhWcRxJ2WFUu(path) > 0)
			{
				jFZNXLt3iGY(false);
			}
		}

		private void RebuildTreeFromGrid()
		{
			// Collects the qualifying columns from the first pass so the second pass can copy
			// their cells.
			ArrayList columnNameProperties = new ArrayList();
			string columnName;

			TreeNodes.TreeNodeHelper temp1;
			System.Windows.Forms.TreeNode[] nodes;

			foreach (System.Windows.Forms.DataGridViewColumn dataGridViewColumn in ((System.Windows.Forms.DataGridView)gridView).Columns)
			{
				columnName = (string)n2pp5ZPI9dYpReaLalQV(GetColumnName(dataGridViewColumn));
				// Columns with the first prefix qualify only when both the full name and the name
				// derived with 6 pass the check against the grid.
				if (StartsWithText(columnName, NSbar4PUmLWHittHi7Ce(293002)))
				{
					if (bpG1QePIjAy8G0tSaFOF(Doh4bKPI078j4H9yn58p(gridView), YPPChwPq49VqDwtvX5Pe(GetColumnName(dataGridViewColumn), 6))
						&& bpG1QePIjAy8G0tSaFOF(Doh4bKPI078j4H9yn58p(gridView), GetColumnName(dataGridViewColumn)))
					{
						AddListItem(columnNameProperties, GetColumnName(dataGridViewColumn));
					}
				}
				else if (StartsWithText(columnName, NSbar4PUmLWHittHi7Ce(293018)) && !App.State.AppState.IsFilterApplied)
				{
					string propertyName = (string)YPPChwPq49VqDwtvX5Pe(GetColumnName(dataGridViewColumn), 4);
					if (bpG1QePIjAy8G0tSaFOF(Doh4bKPI078j4H9yn58p(gridView), propertyName))
					{
						InsertListItem(gridView, propertyName, GetColumnName(dataGridViewColumn));
					}
				}
			}
			// With no qualifying column there is nothing to copy, so the tree nodes are never
			// gathered.
			if (GetListItemCount(columnNameProperties) == 0)
			{
				return;
			}

			temp1 = new TreeNodes.TreeNodeHelper();
			nodes = (System.Windows.Forms.TreeNode[])LpcmEtPIfbwxASvtjj0d(temp1, treeView);

			foreach (System.Windows.Forms.DataGridViewRow rows2 in ((System.Windows.Forms.DataGridView)gridView).Rows)
			{
				System.Windows.Forms.TreeNode checkNode = null;
				// A node stored on the row is used directly. Otherwise the first node whose name
				// matches the row's key cell is taken.
				if (GetBandTag(rows2) != null)
				{
					checkNode = (System.Windows.Forms.TreeNode)GetBandTag(rows2);
				}
				else
				{
					string itemNumber = GetCellValue(GetCellAt(GetRowCells(rows2), ((GridColumnTools.ColumnManager)componentMap).ColumnSearchIndex)).ToString();
					foreach (System.Windows.Forms.TreeNode node in nodes)
					{
						if (KPXqklPIp51XQ58BLuqX(GetNodeName(node), itemNumber))
						{
							checkNode = node;
							break;
						}
					}
				}
				// Rows whose node has no parent, and rows with no match, are left untouched. For
				// the others, componentMap gives the parent node's row by name, and each collected
				// column's cell is copied from the source cell named by the derived name.
				if (checkNode != null && GetParentNode(checkNode) != null)
				{
					checkNode = (System.Windows.Forms.TreeNode)GetParentNode(checkNode);
					System.Windows.Forms.DataGridViewRow sourceRow = (System.Windows.Forms.DataGridViewRow)GetIndexedValue(componentMap, GetNodeName(checkNode));
					if (sourceRow != null)
					{
						foreach (object columnList in columnNameProperties)
						{
							string targetName = columnList.ToString();
							string sourceName = (string)YPPChwPq49VqDwtvX5Pe(columnList.ToString(), 6);
							SetCellValue(GetCellByName(GetRowCells(rows2), targetName), GetCellValue(GetCellByName(GetRowCells(sourceRow), sourceName)));
						}
					}
				}
			}
		}

		private int LineTypeFromLevel()
		{
			// The three tags are checked in the order secondary, primary, fallback, and the first
			// match gives 1, 2 or 3. With no match the result is 1, the same as a secondary match.
			if (VnMkfkP6B06VTS336XgO(zhF2RwP61hvC6HaH189N(secondaryTag), lf6LURP6tGZaxheflXmr()))
			{
				return 1;
			}
			else if (VnMkfkP6B06VTS336XgO(zhF2RwP61hvC6HaH189N(primaryTag), lf6LURP6tGZaxheflXmr()))
			{
				return 2;
			}
			else if (VnMkfkP6B06VTS336XgO(zhF2RwP61hvC6HaH189N(fallbackTag), lf6LURP6tGZaxheflXmr()))
			{
				return 3;
			}
			return 1;
		}
		private void OnCollapseClick(object sender, EventArgs e)
		{
			// Collapse and expand share one routine and differ only in the 0 or 1 argument.
			eDbNXr3jl26(0);
		}
		private void OnExpandClick(object sender, EventArgs e)
		{
			eDbNXr3jl26(1);
		}
		private void ApplyColumnVisibility(object sender, EventArgs e)
		{
			int unCheckNum;

			a46keYP6AiBKkUa7pq7x(refreshButton, true);
			a46keYP6AiBKkUa7pq7x(browseButton, false);
			a46keYP6AiBKkUa7pq7x(exportButton, false);

			// The filter text is cut at its first '['. An index of -1 means there is no bracket,
			// and the text stays as it is.
			unCheckNum = IwEGmnPIF8ksLKYP63l8(GetMenuItemText(filterText), '[');
			if (unCheckNum != -1)
			{
				yixikWPxbKoVlmoMmPAu(filterText, SIJ971PIX81Uru7A6ejH(GetMenuItemText(filterText), unCheckNum));
			}

			foreach (DataGridViewColumn col in ((DataGridView)gridView).Columns)
			{
				// The column whose name matches the fixed string gets false, and every other
				// column gets true.
				if (KPXqklPIp51XQ58BLuqX((string)GetColumnName(col), NSbar4PUmLWHittHi7Ce(16100)))
				{
					F2U1W2P69P5B8wsvnaD2(col, false);
				}
				else
				{
					F2U1W2P69P5B8wsvnaD2(col, true);
				}
			}
			SmbUgjPxZfUKiNlo0Vqw(filterText);
		}

		private void ToggleColumnSelection(object sender, EventArgs e)
		{
			GridExport.GridDataExporter exporter = new GridExport.GridDataExporter();

			// In both branches the search column is skipped, so its state never changes here.
			if (ps3DZEPxgL0EQQZTBqS9(selectAllBox))
			{
				foreach (DataGridViewColumn col in ((DataGridView)gridView).Columns)
				{
					if (IyRpiLP6WbUBF3f6MlX5(col) == ((GridColumnTools.ColumnManager)componentMap).ColumnSearchIndex)
					{
						continue;
					}
					F2U1W2P69P5B8wsvnaD2(col, true);
				}
			}
			else
			{
				foreach (DataGridViewColumn col in ((DataGridView)gridView).Columns)
				{
					if (IyRpiLP6WbUBF3f6MlX5(col) == ((GridColumnTools.ColumnManager)componentMap).ColumnSearchIndex)
					{
						continue;
					}
					int fillState = Td0Q1PPxuIbPlGS6E1ai(exporter, gridView, GetColumnName(col));
					// Only a fill state of exactly 100 gives false, so for example 100 gives false
					// and 99 gives true.
					if (fillState == 100)
					{
						F2U1W2P69P5B8wsvnaD2(col, false);
					}
					else
					{
						F2U1W2P69P5B8wsvnaD2(col, true);
					}
				}
			}
			// Flipping the box makes the next click take the other branch.
			a46keYP6AiBKkUa7pq7x(selectAllBox, !ps3DZEPxgL0EQQZTBqS9(selectAllBox));
			SmbUgjPxZfUKiNlo0Vqw(filterText);
		}

		#endregion
	}
}
