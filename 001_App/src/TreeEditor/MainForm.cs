/*
 * Keeps a tree of text nodes across sessions: at construction the tree is restored from a
 * serialized file under the application's startup folder, or, if that leaves it empty, built from
 * an indented text file, and on closing it is serialized back to the same path. Text import and
 * export use one indent marker per depth level, so a saved outline can be reopened through the
 * Open command. A set of input controls is restored after the tree loads and stored when the form
 * closes, each group under its own key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using TreeInfo;
namespace TreeEditor
{
	internal partial class MainForm : System.Windows.Forms.Form
	{
		private bool isReadOnly;
		/// <summary>
		/// Set only when restoring the serialized tree throws; HandleFormClosing then skips saving,
		/// so the unreadable file is left as it was.
		/// </summary>
		private bool treeLoadFailed;
		private object lastSavedPath;
		private object openFilter;
		private object exportFolder;
		private object mathUtility;
		private object selectedNodeKey;
		private IContainer components;
		private SplitContainer pageSize;
		private TreeView treeView;
		private Button searchTerm;
		private Label columnWidth;
		private Label cachedHeaders;
		private Label autoSaveEnabled;
		private MenuStrip retryCount;
		private ToolStripMenuItem statusMessage;
		private ToolStripMenuItem lastModified;
		private ToolStripMenuItem versionTag;
		private ComboBox headerLabel;
		private ComboBox footerLabel;
		private ComboBox sidebarWidth;
		private MenuStrip thumbnailCache;
		private ToolStripMenuItem previewPane;
		private ToolStripMenuItem saveMenuItem;
		private Button scrollOffset;
		private ContextMenuStrip recentFiles;
		private ToolStripMenuItem lastError;
		private ToolStripMenuItem userPreferences;
		private ToolStripSeparator highlightColor;
		private ToolStripMenuItem exportFormat;
		private ToolStripMenuItem importCount;
		private ToolStripSeparator dirtyFlag;
		private ToolStripMenuItem tooltipText;
		private ToolStripMenuItem selectionBrush;
		private ToolStripMenuItem toolbarHeight;
		private ImageList backupPath;
		private ToolStripMenuItem modeName;
		private ToolStripSeparator refreshInterval;
		private ToolStripTextBox inputBox;
		private ToolStripMenuItem lockToken;
		internal TextBox CurrentFilePath;
		private Panel countBox;
		private Label captionLabel;
		private ToolStripMenuItem clipboardText;
		private ComboBox rootLabel;
		private Label titleLabel;
		private ToolStripMenuItem gridVisible;
		private ToolStripComboBox fileNameBox;
		private ToolStripMenuItem dragOrigin;
		private ToolStripMenuItem hoverIndex;
		private CheckBox checkBox;
		private ToolStripMenuItem logFilePath;
		private ToolStripMenuItem encodingName;
		private ToolStripMenuItem buildNumber;
		internal Panel ExportTarget;
		private ToolStripMenuItem lastSearchHit;
		private ComboBox currentText;
		private Label pendingEdits;
		private Label focusedPanel;
		private TextBox defaultPathBox;
		private LinkLabel autosaveTimer;
		private CheckBox trailerText;
		private Button versionLabel;
		#region Constructors
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MainForm(bool isReadOnly)
		{
			// Controls must exist before InitializeTree reads and fills them.
			this.InitializeComponents();
			this.isReadOnly = isReadOnly;
			this.InitializeTree();
		}
		#endregion
		#region Properties
		/// <summary>
		/// A new array is built on each read; storing on close and restoring at startup both take
		/// this list, so adding or reordering entries changes both sides alike.
		/// </summary>
		private object[] PersistentControls
		{
			get
			{
				object[] controls = new object[9];
				controls[0] = this.rootLabel;
				controls[1] = this.defaultPathBox;
				controls[2] = this.headerLabel;
				controls[3] = this.sidebarWidth;
				controls[4] = this.footerLabel;
				controls[5] = this.currentText;
				controls[6] = this.checkBox;
				controls[7] = this.fileNameBox;
				controls[8] = this.trailerText;
				return controls;
			}
		}
		#endregion
		#region Methods :: Private
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeTree()
		{
			// A restore error is shown and falls through to the text import below; the saved
			// tree is then not written over on close.
			if (File.Exists(this.GetCurrentPath()))
			{
				try
				{
					TreeViewSeri treeViewSeri = new TreeViewSeri();
					treeViewSeri.LoadTVData(this.treeView, this.GetCurrentPath());
				}
				catch (Exception ex)
				{
					this.treeLoadFailed = true;
					MessageBox.Show(ex.Message);
				}
			}
			// Reached when no serialized file exists and when restoring failed or produced no
			// nodes; the fallback text path is the serialized path with one substring replaced.
			if (this.treeView.Nodes.Count == 0)
			{
				this.LoadTreeFromText(this.GetCurrentPath().Replace(this.LookupString(115924), this.LookupString(106428)), false);
			}
			// Runs after the tree is loaded, so restored control values are in place before
			// PopulateEntries is called.
			this.RestoreControlValues(this.PersistentControls, this.LookupString(115936));
			this.RestoreControlValues(new object[] { this.CurrentFilePath }, this.LookupString(115954));
			this.PopulateEntries();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleFormClosing(object sender, FormClosingEventArgs e)
		{
			// An empty tree is not saved, so the previous file survives an empty session.
			if (this.treeView.Nodes.Count > 0 && !this.treeLoadFailed)
			{
				try
				{
					TreeViewSeri treeViewSeri = new TreeViewSeri();
					treeViewSeri.SaveTVData(this.treeView, this.GetCurrentPath());
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			// Uses the same keys as the restore calls in InitializeTree, so values come back into
			// the same controls.
			this.StoreControlValues(this.PersistentControls, this.LookupString(115936));
			this.StoreControlValues(new object[] { this.CurrentFilePath }, this.LookupString(115954));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetCurrentPath()
		{
			// Both the serialized tree and the default text-import location derive from this one
			// path.
			return Application.StartupPath + this.LookupString(115972);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RefreshTreeState(object sender, EventArgs e)
		{
			// The launcher opens this form with no owner.
			if (this.Owner != null)
			{
				this.Owner.Enabled = true;
			}
			// Only an empty file path box is filled, and only from a non-empty default, so a path
			// already entered is not overwritten.
			if (this.CurrentFilePath.Text.Length != 0)
			{
				return;
			}
			if (this.defaultPathBox.Text.Length <= 0)
			{
				return;
			}
			this.CurrentFilePath.Text = this.defaultPathBox.Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleOpenClick(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = this.LookupString(116008);
			openFileDialog.DefaultExt = this.LookupString(106428);
			openFileDialog.Title = this.LookupString(116032);
			try
			{
				// GetDirectoryName can throw on a malformed path; the empty catch then leaves the
				// dialog's default folder.
				openFileDialog.InitialDirectory = Path.GetDirectoryName(this.GetCurrentPath());
			}
			catch
			{
			}
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string fileName = openFileDialog.FileName;
			if (File.Exists(fileName))
			{
				this.LoadTreeFromText(fileName, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadTreeFromText(string path, bool askToClear)
		{
			ComHelpers.ComObjectReleaser reader = new ComHelpers.ComObjectReleaser();
			// With no lines the method returns before asking to clear, so the tree is left
			// untouched.
			List<string> lines = reader.ReadAllLines(path, Encoding.Default, false);
			if (lines.Count <= 0)
			{
				return;
			}
			// If the user answers No, the imported nodes are appended after the existing top-level
			// nodes.
			if (askToClear)
			{
				if (MessageBox.Show(this.LookupString(116114), this.LookupString(2718), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					this.treeView.Nodes.Clear();
				}
			}
			// Slot 0 holds a throwaway root and slot d+1 holds the latest node at depth d; depth
			// stops counting past 10, so at most slot 12 is used.
			TreeNode[] levels = new TreeNode[13];
			levels[0] = new TreeNode(this.LookupString(116138));
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i];
				if (line.Length == 0)
				{
					continue;
				}
				int level = 0;
				// Each leading marker adds one depth level and Substring(3) strips it, so the
				// marker is taken to be three characters long.
				while (line.StartsWith(this.LookupString(116158)))
				{
					line = line.Substring(3);
					level++;
					if (level > 10)
					{
						break;
					}
				}
				// New nodes get image 1; a node that receives a child is switched to image 0
				// below.
				TreeNode node = new TreeNode(line, 1, 1);
				node.Name = line;
				levels[level + 1] = node;
				// Slots are never cleared, so the parent is the most recent node one level up; if
				// a line skips levels, the search falls back to a shallower node, ending at the
				// throwaway root. Example: lines "A", marker+"B", marker+marker+"C", "D" give A
				// with child B with child C, then D as a second top-level node.
				while (levels[level] == null)
				{
					level--;
				}
				levels[level].Nodes.Add(node);
				node.Parent.ImageIndex = node.Parent.SelectedImageIndex = 0;
			}
			// Only the children of the throwaway root are added to the view; the root itself is
			// dropped.
			foreach (TreeNode node in levels[0].Nodes)
			{
				this.treeView.Nodes.Add(node);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleSaveClick(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.DefaultExt = this.LookupString(106428);
			saveFileDialog.CheckFileExists = false;
			saveFileDialog.Title = this.LookupString(116168);
			saveFileDialog.Filter = this.LookupString(116008);
			saveFileDialog.FileName = this.LookupString(116224);
			saveFileDialog.RestoreDirectory = true;
			try
			{
				saveFileDialog.InitialDirectory = Path.GetDirectoryName(this.GetCurrentPath());
			}
			catch
			{
			}
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string fileName = saveFileDialog.FileName;
			this.SaveTreeAsText(this.treeView, fileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveTreeAsText(TreeView treeView, string fileName)
		{
			// Output begins with a blank line and each parent's subtree ends with one; the
			// importer skips blank lines, so they do not change a reopened tree.
			string text = Environment.NewLine;
			foreach (TreeNode treeNode in treeView.Nodes)
			{
				this.AppendNodeText(treeNode, 0, ref text);
			}
			ComHelpers.ComObjectReleaser writer = new ComHelpers.ComObjectReleaser();
			bool saved = writer.WriteAllText(fileName, text, Encoding.Default);
			if (saved)
			{
				// The saved file is opened with the shell only when the write reports success.
				Process.Start(fileName);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AppendNodeText(TreeNode node, int depth, ref string text)
		{
			// Depth 2 gives two markers, matching the count the importer strips from a line to
			// place it at depth 2.
			string indent = "";
			for (int i = 0; i < depth; i++)
			{
				indent = indent + this.LookupString(116158);
			}
			text = text + indent + node.Text + Environment.NewLine;
			// Leaves return here, so the trailing blank line is written only after a node with
			// children.
			if (node.Nodes.Count <= 0)
			{
				return;
			}
			foreach (TreeNode child in node.Nodes)
			{
				this.AppendNodeText(child, depth + 1, ref text);
			}
			text = text + Environment.NewLine;
		}
		#endregion
	}
}
