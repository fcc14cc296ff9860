/*
 * Walks a tree of configuration nodes depth first and opens the SolidWorks document behind each
 * qualifying node. It then gathers text from that document through the drawing automation form and
 * appends it to a string the caller owns. A browse handler shows that form before collecting tree
 * files, and an apply handler passes the selected node and a one-based position on to
 * ApplyNodeState. The static members cast untyped objects to WinForms controls or tool-strip items
 * to set a property, attach a handler, or return an icon or table string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorksDrawingTools;
using TreeNodeLoading;
namespace App.ConfigEditor
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Children are handled recursively before their parent, so the deepest nodes add their
		/// text to e first. d is shared by every call and only read here.
		/// </summary>
		private void OpenNodeDocument(TreeNode c, ref DrawingAutomationForm d, ref string e)
		{
			ModelDoc2 r = null;
			string text = "";

			PrepareNode(c);
			foreach (TreeNode o in c.Nodes)
			{
				PrepareChildNode(o);
				OpenNodeDocument(o, ref d, ref e);
			}
			// A node with children goes on only when its type is 2, while a leaf of any type goes
			// on. So type-2 parents are processed after all of their descendants.
			if (c.Nodes.Count != 0 && GetNodeType(c) != 2)
			{
				return;
			}
			// Selection and refresh happen before any read of currentSelection below.
			SetTreeSelectedNode(configTree, c);
			SetSelectedNode(c);
			RefreshControl(this);
			RefreshControl(activeModel);
			RefreshControl(directoryNodeCache);
			RefreshControl(fileNodeCache);
			// With the output box checked, a node is skipped when the field that would later feed
			// text collection is empty. That field is the tooltip for a loaded form and the file
			// name otherwise.
			if (IsCheckBoxChecked(d.OutputBox))
			{
				if (d.IsLoaded)
				{
					if (IsTextEmpty(((TreeNodeInfo)currentSelection).tooltip))
					{
						return;
					}
				}
				else if (IsTextEmpty(((TreeNodeInfo)currentSelection).fileName))
				{
					return;
				}
			}
			int nodeType = GetNodeType(c);
			// Types 1 and 4 open nothing themselves: they need at least one grid row. The first
			// row is selected and slot053's click handler runs, and then the document that is
			// active afterwards is used. A type-4 node goes on only at index 0.
			if ((nodeType == 1 || nodeType == 4) && GetRowCount(GetGridRows(activeModel)) > 0)
			{
				if (nodeType == 4 && GetNodeIndex(c) != 0)
				{
					return;
				}
				ClearGridSelection(activeModel);
				SetRowSelected(GetGridRow(GetGridRows(activeModel), 0), true);
				OnSlotClick(slot053, null);
				r = (ModelDoc2)((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).ActiveDoc;
			}
			else if (nodeType == 2)
			{
				// Types 2 and 3 both open the node's label and differ only in the type argument
				// passed to OpenDoc.
				r = (ModelDoc2)((ISldWorks)GetSharedInstance()).OpenDoc(((TreeNodeInfo)currentSelection).label, 2);
			}
			else if (nodeType == 3)
			{
				r = (ModelDoc2)((ISldWorks)GetSharedInstance()).OpenDoc(((TreeNodeInfo)currentSelection).label, 1);
			}
			// r stays null for any other type, or when no document came back, and then e is left
			// unchanged.
			if (r == null)
			{
				return;
			}
			((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).ActivateDoc(r.GetTitle());
			// The data source follows the same loaded-or-not choice as the skip check above.
			if (d.IsLoaded)
			{
				text = (string)MergeDataTables(d, ((TreeNodeInfo)currentSelection).tooltip, descriptionText, lookupContext);
			}
			else
			{
				text = (string)CollectDrawingText(d, ((TreeNodeInfo)currentSelection).fileName);
			}
			// An empty result adds nothing, including no separator. Otherwise the text is followed
			// by resource string 355518.
			if (text.Length > 0)
			{
				e = e + text + GetResourceString(355518);
			}
		}

		/// <summary>
		/// Cancelling the dialog returns before anything is collected, and the dialog instance is
		/// not kept.
		/// </summary>
		private void OnBrowseClick(object sender, EventArgs e)
		{
			TreeNode o = GetSelectedTreeNode();
			PrepareNode(o);

			DrawingAutomationForm u = new DrawingAutomationForm((string)GetSettingValue(appSettings));
			if (u.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			CollectTreeFiles(o, 80, counterB, counterC);
		}

		private void OnApplyNodeClick(object c, EventArgs d)
		{
			TreeNode e = (TreeNode)((TreeNodeInfo)currentSelection).node;
			int u;
			PrepareNode(e);
			// A node at index 0 is passed as 1.
			u = GetNodeIndex(e) + 1;
			ApplyNodeState(e, 1, u);
		}

		private void ApplyNodeState(TreeNode c, int d, int e)
		{
		}

		private void OnIdleHandler(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs InvokeStartup once, before the first use of MainForm.
		/// </summary>
		static MainForm()
		{
			InvokeStartup();
		}

		/// <summary>
		/// Each wrapper below casts its argument directly, so an object of the wrong type throws
		/// InvalidCastException instead of being ignored.
		/// </summary>
		internal static void DisposeEnumerator(object c)
		{
			((IDisposable)c).Dispose();
		}

		internal static void SuspendControlLayout(object c)
		{
			((Control)c).SuspendLayout();
		}

		internal static object GetSplitPanel1(object c)
		{
			return ((SplitContainer)c).Panel1;
		}

		internal static object GetSplitPanel2(object c)
		{
			return ((SplitContainer)c).Panel2;
		}

		internal static void BeginInitialize(object c)
		{
			((ISupportInitialize)c).BeginInit();
		}

		internal static void SuspendFormLayout(object c)
		{
			((Control)c).SuspendLayout();
		}

		internal static object GetToolStripItems(object c)
		{
			return ((ToolStrip)c).Items;
		}

		internal static void AddToolStripItems(object c, object d)
		{
			((ToolStripItemCollection)c).AddRange((ToolStripItem[])d);
		}

		internal static void SetControlLocation(object c, Point d)
		{
			((Control)c).Location = d;
		}

		/// <summary>
		/// Looks up text by an integer key. The document separator comes from here.
		/// </summary>
		internal static object GetResourceString(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		internal static void SetControlName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		internal static void SetControlPadding(object c, Padding d)
		{
			((Control)c).Padding = d;
		}

		internal static void SetControlSize(object c, Size d)
		{
			((Control)c).Size = d;
		}

		internal static void SetControlTabIndex(object c, int d)
		{
			((Control)c).TabIndex = d;
		}

		internal static void SetControlText(object c, object d)
		{
			((Control)c).Text = (string)d;
		}

		internal static object GetOpenIcon()
		{
			return swtoolbar.Properties.Resources.OpenIcon;
		}

		internal static void SetToolStripItemImage(object c, object d)
		{
			((ToolStripItem)c).Image = (Image)d;
		}

		internal static void SetToolStripItemName(object c, object d)
		{
			((ToolStripItem)c).Name = (string)d;
		}

		internal static void SetToolStripItemPadding(object c, Padding d)
		{
			((ToolStripItem)c).Padding = d;
		}

		internal static void SetToolStripItemSize(object c, Size d)
		{
			((ToolStripItem)c).Size = d;
		}

		internal static void SetToolStripItemText(object c, object d)
		{
			((ToolStripItem)c).Text = (string)d;
		}

		internal static void SetToolStripItemToolTip(object c, object d)
		{
			((ToolStripItem)c).ToolTipText = (string)d;
		}

		/// <summary>
		/// Adds to the Click event rather than replacing it, so adding the same handler twice makes
		/// it run twice per click.
		/// </summary>
		internal static void AddToolStripItemClick(object c, object d)
		{
			((ToolStripItem)c).Click += (EventHandler)d;
		}

		internal static void SetTextBoxBorderStyle(object c, BorderStyle d)
		{
			((ToolStripTextBox)c).BorderStyle = d;
		}

		/// <summary>
		/// Also adds, so repeated calls stack KeyUp handlers.
		/// </summary>
		internal static void AddHostKeyUpHandler(object c, object d)
		{
			((ToolStripControlHost)c).KeyUp += (KeyEventHandler)d;
		}

		internal static void SetToolStripItemDisplayStyle(object c, ToolStripItemDisplayStyle d)
		{
			((ToolStripItem)c).DisplayStyle = d;
		}

		internal static object GetRefreshIcon()
		{
			return swtoolbar.Properties.Resources.RefreshIcon;
		}

		internal static void SetToolStripItemMargin(object c, Padding d)
		{
			((ToolStripItem)c).Margin = d;
		}

		internal static void SetToolStripItemAlignment(object c, ToolStripItemAlignment d)
		{
			((ToolStripItem)c).Alignment = d;
		}

		internal static void SetToolStripItemBackColor(object c, Color d)
		{
			((ToolStripItem)c).BackColor = d;
		}

		internal static void SetToolStripItemFont(object c, object d)
		{
			((ToolStripItem)c).Font = (Font)d;
		}

		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		internal static void SetToolStripItemForeColor(object c, Color d)
		{
			((ToolStripItem)c).ForeColor = d;
		}

		internal static object GetSaveIcon()
		{
			return swtoolbar.Properties.Resources.SaveIcon;
		}

		internal static object GetCloseIcon()
		{
			return swtoolbar.Properties.Resources.CloseIcon;
		}

		internal static object GetFolderIcon()
		{
			return swtoolbar.Properties.Resources.FolderIcon;
		}

		internal static void SetToolStripItemTag(object c, object d)
		{
			((ToolStripItem)c).Tag = d;
		}

		internal static void SetSplitContainerDock(object c, DockStyle d)
		{
			((SplitContainer)c).Dock = d;
		}

		/// <summary>
		/// Returns the live control collection, so changes to it show up on the control.
		/// </summary>
		internal static object GetChildControls(object c)
		{
			return ((Control)c).Controls;
		}
	}
}
