/*
 * Handles navigation and lookup for a model library form. Choosing a navigation node turns its tag
 * into a relative path, walks the file tree to the matching node, and selects and focuses it.
 * Several helpers read a value from the first matching row of the configuration table, or else
 * from tree or navigation text. Closing the form first runs the model-opening path for the
 * selected tree node, then closes the form if the host instance reports ready. The host instance
 * is created on first use and then reused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using ValueComparison;

namespace App.Forms
{
	internal partial class ModelLibraryForm : Form
	{
		/// <summary>
		/// Cuts a prefix off the node's tag, with its length taken from the document source. Splits
		/// the rest on backslashes and descends the file tree one key per segment, expanding each
		/// level. If a segment is missing, the walk stops, so the deepest matching ancestor is
		/// selected instead. Example: a remainder of "A\B\c.x" becomes "A\B\c", and the walk
		/// follows keys A, B and c.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnNavigationNodeSelected(object c, TreeViewEventArgs d)
		{
			TreeNode treeNode = d.Node;
			// A node without a tag carries no path, so it is ignored.
			if (treeNode == null || treeNode.Tag == null)
			{
				return;
			}
			string text = treeNode.Tag.ToString();
			// The tag must be at least as long as the prefix length, or Substring throws.
			text = text.Substring(GetTextLength(GetUnderlyingSource(this.documentSource)));
			// With the matching suffix, trailing backslashes are trimmed so Split yields no empty
			// last segment. Otherwise the text after the last dot is dropped.
			if (text.EndsWith(DecodeString(2712)))
			{
				text = text.TrimEnd(new char[]
				{
					'\\'
				});
			}
			else if (text.IndexOf('.') != -1)
			{
				text = text.Remove(text.LastIndexOf('.'));
			}
			string[] array = text.Split(new char[]
			{
				'\\'
			});
			// If the first segment has no top-level node, nothing is selected.
			if (!HasNodeKey(GetTreeViewNodes(this.fileTreeView), array[0]))
			{
				return;
			}
			TreeNode treeNode2 = (TreeNode)GetNodeByKey(GetTreeViewNodes(this.fileTreeView), array[0]);
			for (int i = 1; i < array.Length; i++)
			{
				treeNode2.Expand();
				if (!treeNode2.Nodes.ContainsKey(array[i]))
				{
					if (treeNode2.Nodes.Count > 0)
					{
						GetNodeName(treeNode2.Nodes[0]);
					}
					break;
				}
				treeNode2 = treeNode2.Nodes[array[i]];
			}
			// EnsureVisible expands ancestors and scrolls before the node is selected.
			treeNode2.EnsureVisible();
			SetSelectedNode(this.fileTreeView, treeNode2);
			FocusControl(this.fileTreeView);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCopyPathClicked(object c, EventArgs d)
		{
			string text = this.GetSelectedValue();
			// Joins the current session, a fixed separator and the selected value, then hands the
			// result to DisposeItem.
			DisposeItem(ConcatThreeStrings(GetCurrentSession(), DecodeString(367948), text));
		}

		/// <summary>
		/// Applies seven replacements in a fixed order, each to the output of the one before.
		/// Reordering them changes the result whenever one replacement's output matches a later
		/// pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string NormalizeDisplayName()
		{
			string text = this.GetSelectedValue();
			text = (string)ReplaceText(text, DecodeString(367640), DecodeString(367980));
			text = (string)ReplaceText(text, DecodeString(367992), DecodeString(368002));
			text = (string)ReplaceText(text, DecodeString(368014), DecodeString(368024));
			text = (string)ReplaceText(text, DecodeString(368036), DecodeString(368046));
			text = (string)ReplaceText(text, DecodeString(368058), DecodeString(368068));
			text = (string)ReplaceText(text, DecodeString(368080), DecodeString(368092));
			text = (string)ReplaceText(text, DecodeString(368106), DecodeString(368116));
			return text;
		}

		/// <summary>
		/// A non-blank value from the first configuration row whose key column equals the fixed key
		/// wins. Otherwise the text comes from the navigation tree when it is visible, else from
		/// the current tree node. The method then returns the first square-bracketed part of that
		/// text, or "" when there is none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetSelectedValue()
		{
			string text = "";
			if (this.configurationTable != null && CountItems(GetDataTableRows(this.configurationTable)) > 0)
			{
				IEnumerator enumerator = (IEnumerator)GetCollectionEnumerator2(GetDataTableRows(this.configurationTable));
				try
				{
					while (enumerator.MoveNext())
					{
						DataRow dataRow = (DataRow)enumerator.Current;
						if (dataRow[DecodeString(19372)].ToString() == DecodeString(368128))
						{
							text = dataRow[DecodeString(19400)].ToString();
							break;
						}
					}
				}
				finally
				{
					// The finally block disposes the enumerator when it implements IDisposable, as
					// a foreach loop would.
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			if (text.Trim().Length > 0)
			{
				return text;
			}
			if (IsControlVisible(this.navigationTree))
			{
				text = (string)GetControlText(this.navigationTree);
			}
			else if (GetTreeNode() != null)
			{
				text = (string)GetNodeText(GetTreeNode());
			}
			if (text.Length <= 0)
			{
				return text;
			}
			List<string> searchList = TextFileHelper.GetSquareBracketParts(text);
			if (searchList == null || searchList.Count <= 0)
			{
				return "";
			}
			return searchList[0];
		}

		/// <summary>
		/// Cuts everything from the first '[' off both the current node's text and its parent's
		/// text. The parent prefix is prepended only when IsNullValue reports true for the parent
		/// text. It is never prepended when that check already returned early for the node's own
		/// text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ParseBracketedPath()
		{
			string text = (string)GetNodeText(GetTreeNode());
			if (text.IndexOf('[') != -1)
			{
				text = text.Remove(text.IndexOf('['));
			}
			bool flag = IsNullValue(text);
			if (flag)
			{
				return text;
			}
			string text2 = (string)GetNodeText(GetParentNode(GetTreeNode()));
			if (text2.IndexOf('[') != -1)
			{
				text2 = text2.Remove(text2.IndexOf('['));
			}
			flag = IsNullValue(text2);
			string result;
			if (flag)
			{
				result = text2 + text;
			}
			else
			{
				result = text;
			}
			return result;
		}

		/// <summary>
		/// Same scan as GetSelectedValue, but keyed by the argument. The first matching row wins,
		/// and "" comes back when the table is null, empty or has no match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string FindRowValueByKey(string c)
		{
			string text = "";
			if (this.configurationTable == null || CountItems(GetDataTableRows(this.configurationTable)) <= 0)
			{
				return text;
			}
			IEnumerator enumerator = (IEnumerator)GetCollectionEnumerator2(GetDataTableRows(this.configurationTable));
			try
			{
				while (enumerator.MoveNext())
				{
					DataRow dataRow = (DataRow)enumerator.Current;
					bool flag = dataRow[DecodeString(19372)].ToString() == c;
					if (flag)
					{
						text = dataRow[DecodeString(19400)].ToString();
						break;
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormClosed(object c, EventArgs d)
		{
			// The returned document is discarded. Any exception from the readiness check or from
			// closing is swallowed.
			this.GetActiveModelDoc(false);
			try
			{
				if (IsModelReady(this.GetHostInstance()))
				{
					CloseForm(this);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns null at the first failed precondition, or when the selected node has no handled
		/// image index. Index 2 opens an assembly, 3 a drawing, and 1 or 4 a part, which is also
		/// activated.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ModelDoc2 GetActiveModelDoc(bool c)
		{
			if (FetchApiResult() == null)
			{
				return null;
			}
			if (!IsModelLoaded())
			{
				return null;
			}
			if (!ConvertFlag(true))
			{
				return null;
			}
			if (!IsFlagSet())
			{
				return null;
			}
			// A pending grid edit is committed before focus moves and the tree node is read.
			CommitGridEdit(this.dataGrid);
			FocusControl(this.fileTreeView);
			if (GetTreeNode() == null)
			{
				return null;
			}
			ModelDoc2 modelDoc = null;
			if (GetNodeImageIndex(GetTreeNode()) == 2)
			{
				modelDoc = OpenAssemblyNode();
			}
			else if (GetNodeImageIndex(GetTreeNode()) == 3)
			{
				modelDoc = OpenDrawingNode();
			}
			else if (GetNodeImageIndex(GetTreeNode()) == 1 || GetNodeImageIndex(GetTreeNode()) == 4)
			{
				modelDoc = OpenPartNode();
				ActivateModel(modelDoc);
			}
			if (modelDoc == null)
			{
				return null;
			}
			ReadModelType(modelDoc);
			ReadModelType(modelDoc);
			return modelDoc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private hwnVxFamNx2RvByOLxp.IRowFilterState GetHostInstance()
		{
			// Created on first use and cached in appInstance, so later calls return the same
			// object.
			bool flag = this.appInstance == null;
			if (flag)
			{
				this.appInstance = new hwnVxFamNx2RvByOLxp.IRowFilterState();
			}
			return (hwnVxFamNx2RvByOLxp.IRowFilterState)this.appInstance;
		}

		/// <summary>
		/// Returns "" when the grid is hidden or empty. Otherwise it reads column 0 of the first
		/// selected row, else of the first selected cell's row, else of row 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string BuildNodeLabel()
		{
			string text = "";
			if (!IsControlVisible(this.dataGrid))
			{
				return text;
			}
			if (GetRowCount(GetGridRows(this.dataGrid)) <= 0)
			{
				return text;
			}
			int num = 0;
			if (GetCollectionCount(GetSelectedRows(this.dataGrid)) > 0)
			{
				num = GetBandIndex(GetSelectedRow(GetSelectedRows(this.dataGrid), 0));
			}
			else if (GetCollectionCount(GetSelectedCells(this.dataGrid)) > 0)
			{
				num = GetRowIndex(GetSelectedCell(GetSelectedCells(this.dataGrid), 0));
			}
			text = GetCellValue(GetCellAt(GetRowCells(GetRowAt(GetGridRows(this.dataGrid), num)), 0)).ToString();
			return text;
		}
	}
}
