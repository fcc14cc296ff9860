/*
 * Walks a tree of model files depth-first and, for each node that qualifies, opens or activates
 * its SolidWorks document, then builds a text entry that is added to a running string shared
 * across the recursion through a ref parameter. PopulateButton_Click and RefreshButton_Click start
 * tree work from the current node, and InsertEntryRecords runs one command per entry name. Below
 * these sit thin static wrappers that cast an object argument to a WinForms or COM type and set
 * one property, add one handler or return one resource.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace App.Forms
{
	internal partial class ModelLibraryForm : Form
	{
		/// <summary>
		/// Recurses into every child before handling the node itself, so leaves are handled before
		/// their parents. The same dialog and text references pass to each level, so every handled
		/// node appends to one shared string.
		/// </summary>
		private void ProcessTreeNode(TreeNode node, ref DrawingOptionsTool.NodeOptionsDialog dialog, ref string text)
		{
			ModelDoc2 document = null;
			ExpandAllNodes(node);
			IEnumerator enumerator = (IEnumerator)GetTreeNodeEnumerator(GetNodeChildren(node));
			try
			{
				while (AdvanceEnumerator(enumerator))
				{
					TreeNode child = (TreeNode)GetEnumeratorCurrent(enumerator);
					ExpandNode((object)child);
					ProcessTreeNode(child, ref dialog, ref text);
				}
			}
			finally
			{
				// The enumerator is disposed only if it implements IDisposable, and the finally
				// block runs even when a child throws.
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}

			// Past this point only leaf nodes and nodes with image index 2 are handled. For
			// example, a node with image index 0 and three children returns here once its children
			// are done.
			if (GetNodeCount(GetNodeChildren(node)) != 0 && GetNodeImageIndex(node) != 2)
			{
				return;
			}

			// The node is selected and the views are redrawn before currentEntry is read in the
			// steps below.
			SetSelectedNode(fileTreeView, node);
			ExpandNode(node);
			RedrawControl(this);
			RedrawControl(dataGrid);
			RedrawControl(mainPicture);
			RedrawControl(captionLabel);

			// When the option is set, a node is skipped if its output file already exists:
			// resultText is checked when the dialog box is ticked, statusText when it is not.
			if (IsOptionSet(dialog.Option))
			{
				if (dialog.IsChecked)
				{
					if (FileExists(((FileNodeLinks.FileNodeResolver)currentEntry).resultText))
					{
						return;
					}
				}
				else if (FileExists(((FileNodeLinks.FileNodeResolver)currentEntry).statusText))
				{
					return;
				}
			}

			int imageIndex = GetNodeImageIndex(node);
			bool useActiveDocument = false;
			// Image indexes 1 and 4 use the document that is already active, and only when the
			// grid has at least one row. For index 4 only the first node among its siblings goes
			// on; for example, a sibling at index 2 returns.
			if ((imageIndex == 1 || imageIndex == 4) && GetRowCount(GetGridRows(dataGrid)) > 0)
			{
				if (imageIndex == 4 && GetNodeIndex(node) != 0)
				{
					return;
				}
				useActiveDocument = true;
			}

			if (useActiveDocument)
			{
				ClearGridSelection(dataGrid);
				if (dialog.IsChecked)
				{
					GetRowCount(GetGridRows(dataGrid));
				}
				// Selects the first grid row and raises OnFormClosed on selectionSource; the
				// ActiveDoc read that follows is the document then open in the session.
				SetBandSelected(GetRowAt(GetGridRows(dataGrid), 0), true);
				OnFormClosed(selectionSource, null);
				document = (ModelDoc2)((ISldWorks)BinderServices.SolidWorksSessionManager.SolidWorksApp).ActiveDoc;
			}
			else if (imageIndex == 2)
			{
				// Index 2 opens with type argument 2 and index 3 with type argument 1. Any other
				// index, or a grid with no rows for 1 and 4, leaves document null, so the method
				// returns.
				document = (ModelDoc2)((ISldWorks)FetchApiResult()).OpenDoc((string)((FileNodeLinks.FileNodeResolver)currentEntry).displayName, 2);
			}
			else if (imageIndex == 3)
			{
				document = (ModelDoc2)((ISldWorks)FetchApiResult()).OpenDoc((string)((FileNodeLinks.FileNodeResolver)currentEntry).displayName, 1);
			}

			if (document == null)
			{
				return;
			}

			((ISldWorks)BinderServices.SolidWorksSessionManager.SolidWorksApp).ActivateDoc(document.GetTitle());
			string entryText;
			// The dialog's checked state picks the builder: BuildEntryText also takes the
			// configuration table and displayText, while BuildStatusText takes only statusText.
			if (dialog.IsChecked)
			{
				entryText = (string)BuildEntryText(dialog, ((FileNodeLinks.FileNodeResolver)currentEntry).resultText, configurationTable, displayText);
			}
			else
			{
				entryText = (string)BuildStatusText(dialog, ((FileNodeLinks.FileNodeResolver)currentEntry).statusText);
			}
			// An empty entry adds nothing, so text grows only for nodes that produced output.
			if (GetTextLength(entryText) > 0)
			{
				text = (string)ConcatThreeStrings(text, entryText, GetResourceString(95692));
			}
		}

		private void PopulateButton_Click(object sender, EventArgs e)
		{
			TreeNode node = GetTreeNode();
			ExpandAllNodes(node);
			DrawingOptionsTool.NodeOptionsDialog dialog = new DrawingOptionsTool.NodeOptionsDialog((string)GetUnderlyingSource(documentSource));
			if (RunDialog(dialog) != DialogResult.OK)
			{
				return;
			}
			// Runs only when the dialog closes with OK; cancelling leaves the tree unchanged.
			PopulateTreeNode(node, dialog.SelectedValue, pageIndex, columnCount2);
		}

		private void RefreshButton_Click(object sender, EventArgs e)
		{
			TreeNode node = (TreeNode)((FileNodeLinks.FileNodeResolver)currentEntry).currentNode;
			ExpandAllNodes(node);
			// The range starts at the position just after the node, so a node at index 2 gives 3.
			int nextIndex = GetNodeIndex(node) + 1;
			UpdateNodeRange(node, 1, nextIndex);
		}

		/// <summary>
		/// Runs the same resource command once per name in entryNames, each time with an 11-item
		/// parameter array built from the arguments. The return value counts the rows affected. For
		/// example, results of 1, 0 and 2 return 3 and raise lastRow by one, since only a zero
		/// result increments it.
		/// </summary>
		private int InsertEntryRecords(string text1, string text2, string text3, int count, string text4, string text5, string text6, string text7, string text8)
		{
			int total = 0;
			foreach (string entryName in entryNames)
			{
				object[] parameters = new object[] { 1, count, text3, text2, text1, entryName, text4, text5, text6, text7, text8 };
				int affected = ExecuteCommand(GetConnection(), GetResourceString(369062), slot224, parameters);
				if (affected != 0)
				{
					total += affected;
				}
				else
				{
					lastRow++;
				}
			}
			return total;
		}

		/// <summary>
		/// Each wrapper from here on casts its object argument with a direct cast, so an argument
		/// of the wrong type throws InvalidCastException.
		/// </summary>
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		internal static void DisposeForm(object form, bool disposing)
		{
			((ModelLibraryForm)form).Dispose(disposing);
		}

		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static object GetPanel1(object splitContainer)
		{
			return ((SplitContainer)splitContainer).Panel1;
		}

		internal static object GetPanel2(object splitContainer)
		{
			return ((SplitContainer)splitContainer).Panel2;
		}

		internal static void BeginInitialize(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}

		internal static void SuspendChildLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip)toolStrip).Items;
		}

		internal static void AddToolStripItems(object items, object newItems)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);
		}

		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		/// <summary>
		/// Looks up a string by numeric id. Throughout the file, the command text and the text
		/// separator come from this lookup, not from literals.
		/// </summary>
		internal static object GetResourceString(int id)
		{
			return global::Resources.ResourceLookup.GetString(id);
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetControlPadding(object control, Padding padding)
		{
			((Control)control).Padding = padding;
		}

		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		internal static void SetControlTabIndex(object control, int tabIndex)
		{
			((Control)control).TabIndex = tabIndex;
		}

		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		internal static object GetToolImage1()
		{
			return swtoolbar.Properties.Resources.ToolImage1;
		}

		internal static void SetItemImage(object item, object image)
		{
			((ToolStripItem)item).Image = (Image)image;
		}

		internal static void SetItemName(object item, object name)
		{
			((ToolStripItem)item).Name = (string)name;
		}

		internal static void SetItemPadding(object item, Padding padding)
		{
			((ToolStripItem)item).Padding = padding;
		}

		internal static void SetItemSize(object item, Size size)
		{
			((ToolStripItem)item).Size = size;
		}

		internal static void SetItemText(object item, object text)
		{
			((ToolStripItem)item).Text = (string)text;
		}

		internal static void SetItemToolTipText(object item, object text)
		{
			((ToolStripItem)item).ToolTipText = (string)text;
		}

		/// <summary>
		/// Uses += so earlier Click handlers stay attached. Calling it twice with the same handler
		/// makes that handler run twice per click.
		/// </summary>
		internal static void AddItemClickHandler(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		internal static void SetTextBoxBorderStyle(object textBox, BorderStyle style)
		{
			((ToolStripTextBox)textBox).BorderStyle = style;
		}

		internal static void AddKeyUpHandler(object host, object handler)
		{
			((ToolStripControlHost)host).KeyUp += (KeyEventHandler)handler;
		}

		internal static void SetItemDisplayStyle(object item, ToolStripItemDisplayStyle style)
		{
			((ToolStripItem)item).DisplayStyle = style;
		}

		internal static object GetToolImage2()
		{
			return swtoolbar.Properties.Resources.ToolImage2;
		}
	}
}
