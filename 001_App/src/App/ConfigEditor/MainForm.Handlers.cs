/*
 * Event handlers for a form built around the configTree view. Most of them read the path, name or
 * file name of the current selection (currentSelection cast to TreeNodeInfo) and open a tool
 * window on it. Others edit, remove or collapse the current node, or copy files and reload the
 * form. CollectTreeFiles walks the tree recursively and passes SolidWorks files to ImageHelper for
 * image export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using SolidWorks.Interop.sldworks;
using FileOrganizer;
using FileSync;
using ImageBatchTool;
using ImageUtilities;
using ItemCreation;
using SolidWorksDrawingTools;
using TreeNodeLoading;


namespace App.ConfigEditor
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Tries the name as given, then upper-case, then lower-case, and returns -1 only when none
		/// of the three finds a dimension; otherwise the result is 0 or 1 from the string test
		/// below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetDimensionValue(ModelDoc2 c, string d)
		{
			Dimension dimension = (Dimension)c.Parameter(d);
			if (dimension == null)
			{
				dimension = (Dimension)c.Parameter(d.ToUpper());
				if (dimension == null)
				{
					dimension = (Dimension)c.Parameter(d.ToLower());
				}
			}
			if (dimension == null)
			{
				return -1;
			}
			int num = dimension.GetType();
			string text = num.ToString() + "mm";
			string value = "";
			if (value.IndexOf(text) == -1)
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Children are handled depth-first before this node's own export. Nodes with no children
		/// or image index 2 are skipped. A child with image index 4 ends the whole call, including
		/// this node's export. The values d, e and o are passed unchanged to ExportImages.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CollectTreeFiles(TreeNode c, int d, int e, int o)
		{
			if (c.Nodes.Count <= 0)
			{
				return;
			}
			if (c.ImageIndex == 2)
			{
				return;
			}
			ImageHelper imageHelper = new ImageHelper();
			IEnumerator enumerator = c.Nodes.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					TreeNode childNode = (TreeNode)enumerator.Current;
					if (childNode.ImageIndex == 4)
					{
						return;
					}
					CollectTreeFiles(childNode, d, e, o);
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
			configTree.SelectedNode = c;
			List<string> list = new List<string>();
			// The folder searched comes from currentSelection, not from c directly.
			DirectoryInfo directoryInfo = new DirectoryInfo(((TreeNodeInfo)currentSelection).path);
			// The "*.sld*" pattern with AllDirectories matches SolidWorks files such as .sldprt,
			// .sldasm and .slddrw in every subfolder.
			FileInfo[] files = directoryInfo.GetFiles("*.sld*", SearchOption.AllDirectories);
			for (int i = 0; i < files.Length; i++)
			{
				FileInfo fileInfo = files[i];
				// Example: C:\a\b.sldprt gives the base name C:\a\b and the folder C:\a\ with its
				// trailing backslash.
				string baseName = fileInfo.FullName.Remove(fileInfo.FullName.LastIndexOf('.'));
				string folder = fileInfo.FullName.Remove(fileInfo.FullName.LastIndexOf('\\') + 1);
				if (File.Exists(baseName + "") || File.Exists(baseName + "") || File.Exists(folder + ""))
				{
					list.Add(fileInfo.FullName);
				}
			}
			imageHelper.ExportImages(list, ((TreeNodeInfo)currentSelection).name, d, e, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnOpenPathClick(object c, EventArgs d)
		{
			// The tool window opens modeless, so the handler returns at once.
			ImageConverterForm sender = new ImageConverterForm(((TreeNodeInfo)currentSelection).path);
			sender.Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnOpenReportClick(object c, EventArgs d)
		{
			FolderSyncForm sender = new FolderSyncForm(((TreeNodeInfo)currentSelection).path);
			sender.Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCopyFilesClick(object sender, EventArgs e)
		{
			// The node is detached from the tree before it is selected and the folder is read.
			TreeNode treeNode = this.GetCurrentNode();
			treeNode.Remove();
			configTree.SelectedNode = treeNode;
			DirectoryInfo directoryInfo = new DirectoryInfo(((TreeNodeInfo)currentSelection).path);
			FileInfo[] array = directoryInfo.GetFiles();
			for (int num = 0; num < array.Length; num++)
			{
				FileInfo fileInfo = array[num];
				string text = fileInfo.Name;
				// A name is only a candidate if its first two characters are digits. The copy
				// drops the first three characters, so "12xpart.sldprt" would become
				// "part.sldprt".
				if (char.IsNumber(text, 0) && char.IsNumber(text, 1) && text.Substring(2, 1) == "")
				{
					text = text.Substring(3);
					// File.Copy without the overwrite flag throws if the target name already
					// exists.
					File.Copy(fileInfo.FullName, directoryInfo.FullName + "" + text);
				}
			}
			// The tree is rebuilt by running the load handler again.
			this.HandleFormLoad(null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnNoOpClick(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTreeSelectionChanged(object sender, EventArgs e)
		{
			TreeNode treeNode = configTree.SelectedNode;
			// Root nodes are left alone; selecting any other node puts its label straight into
			// edit mode.
			if (treeNode != null && treeNode.Parent != null)
			{
				configTree.LabelEdit = true;
				treeNode.BeginEdit();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnOpenDocumentClick2(object c, EventArgs d)
		{
			FolderSorter.FolderSorterForm sender = new FolderSorter.FolderSorterForm(((TreeNodeInfo)currentSelection).fileName);
			sender.Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRemoveNodeClick(object sender, EventArgs e)
		{
			if (this.GetCurrentNode() != null)
			{
				this.GetCurrentNode().Remove();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCollapseNodeClick(object sender, EventArgs e)
		{
			if (this.GetCurrentNode() != null)
			{
				this.GetCurrentNode().Collapse(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnNewItemClick(object sender, EventArgs e)
		{
			// activeDialog is cleared before the new item window opens.
			activeDialog = null;
			IItemState itemState = new IItemState();
			itemState.Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDrawingAutomationClick(object sender, EventArgs e)
		{
			// The dialog starts from a stored setting, and nothing more happens unless it returns
			// OK.
			DrawingAutomationForm drawingAutomationForm = new DrawingAutomationForm((string)GetSettingValue(appSettings));
			if (drawingAutomationForm.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string text = "";
			this.OpenNodeDocument(configTree.SelectedNode, ref drawingAutomationForm, ref text);
			// The selection handler is run again so the view reflects the opened document.
			this.OnNodeSelected(configTree, new TreeViewEventArgs(configTree.SelectedNode));
		}
	}
}
