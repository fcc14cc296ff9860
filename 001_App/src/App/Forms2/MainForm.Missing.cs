using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Config;
using DataGridColumns;
using SolidWorks.Interop.sldworks;

using SolidWorks.Interop.swconst;
namespace App.Forms2
{
    // The members of the tree + grid form that its pieces call and no piece holds: the text lookup, the load of a
    // document into the tree and the grid, the filter, selection and mode helpers, and the layout.
    internal partial class MainForm : Form
    {
        private object Value132;

        private string GetLocalizedString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        private static object GetItemAt(object row, int index) { return ((DataGridViewRow)row).Cells[index].Value; }
        private static object RemoveFromIndex(object text, int index) { return ((string)text).Substring(0, index); }
        private static string TruncateAt(string text, int index) { return index < 0 ? text : text.Substring(0, index); }
        private static object ConcatFour(object a, object b, object c, object d) { return string.Concat(a, b, c, d); }
        private static bool FileExists(string path) { return File.Exists(path); }
        private static object GetTreeNodes(object tree) { return ((TreeView)tree).Nodes; }

        /// <summary>Remembers the current index (-1: none).</summary>
        private void SetSelectedIndex(int index) { Value132 = index; }

        /// <summary>Opens each file in SolidWorks and loads the first one that opens into the tree and grid.</summary>
        private void OpenDocuments(string[] paths, bool silent)
        {
            foreach (string path in paths)
            {
                ModelDoc2 document = SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentByPath(path, "");
                if (document == null) continue;
                LoadDocument(document, "");
                return;
            }
        }

        /// <summary>
        /// Fills the tree with the document and (for an assembly) its unsuppressed components, and the grid with one
        /// row per model and configuration: its key, position number, instance count and custom properties.
        /// configuration "" takes the document's active configuration.
        /// </summary>
        private void LoadDocument(ModelDoc2 document, string configuration)
        {
            TreeView tree = (TreeView)treeView;
            DataGridView grid = (DataGridView)gridView;
            IsBusy = true;
            try
            {
                tree.Nodes.Clear();
                grid.Rows.Clear();
                grid.Columns.Clear();
                ColumnBuilder map = new ColumnBuilder(grid);
                rowMap = map;
                map.nameIndex = map.CreateColumn(GetLocalizedString(4116), false, false).Index;
                map.stateCode = map.CreateColumn((string)map.columnTitle, true, false).Index;
                map.countIndex = map.CreateColumn((string)map.valueText, true, false).Index;
                Items = new List<RecordParser>();
                if (configuration.Length == 0)
                {
                    Configuration active = (Configuration)document.GetActiveConfiguration();
                    configuration = active == null ? "" : active.Name;
                }
                TreeNode root = AddModelNode(tree.Nodes, document, document.GetPathName(), configuration);
                if (document.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    object[] components = (object[])((AssemblyDoc)document).GetComponents(true);
                    AddComponentNodes(root, components);
                }
                RefreshItems(null, null);
                SetStartIndex(GetSelectionState());
                tree.ExpandAll();
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void AddComponentNodes(TreeNode parent, object[] components)
        {
            if (components == null) return;
            foreach (Component2 component in components)
            {
                if (component.IsSuppressed()) continue;
                TreeNode node = AddModelNode(parent.Nodes, (ModelDoc2)component.GetModelDoc2(), component.GetPathName(),
                    component.ReferencedConfiguration);
                AddComponentNodes(node, (object[])component.GetChildren());
            }
        }

        private TreeNode AddModelNode(TreeNodeCollection nodes, ModelDoc2 model, string path, string configuration)
        {
            string key = RecordParser.BuildKey(path, configuration);
            TreeNode node = nodes.Add(key, ResolvePath(Path.GetFileNameWithoutExtension(path), configuration));
            node.Checked = true;
            if (FindEntry(key) != null) return node;
            RecordParser entry = new RecordParser();
            entry.Name = path;
            entry.Value = configuration;
            entry.Level = model == null ? 0 : model.GetType();
            Items.Add(entry);
            ColumnBuilder map = (ColumnBuilder)rowMap;
            DataGridView grid = (DataGridView)gridView;
            DataGridViewRow row = grid.Rows[grid.Rows.Add()];
            row.Cells[map.nameIndex].Value = key;
            row.Tag = node;
            if (model == null) return node;
            // File properties first, then the configuration's own, which take precedence.
            foreach (string source in new string[] { "", configuration })
            {
                CustomPropertyManager properties = model.Extension.get_CustomPropertyManager(source);
                string[] names = (string[])properties.GetNames();
                if (names == null) continue;
                foreach (string name in names)
                {
                    if (map.IndexOfColumn(name) < 0) map.CreateColumn(name, true, false);
                    row.Cells[name].Value = properties.Get(name);
                }
            }
            return node;
        }

        /// <summary>Counts the checked tree nodes of each entry into its Version and its row's count cell.</summary>
        private void RefreshItems(object sender, EventArgs e)
        {
            if (Items == null) return;
            foreach (RecordParser entry in Items) entry.Version = 0;
            foreach (TreeNode node in new TreeModel.NodeCollection().Fill((TreeView)treeView))
            {
                if (!node.Checked) continue;
                RecordParser entry = FindEntry(node.Name);
                if (entry != null) entry.Version++;
            }
            ColumnBuilder map = (ColumnBuilder)rowMap;
            foreach (DataGridViewRow row in ((DataGridView)gridView).Rows)
            {
                RecordParser entry = GetEntryForRow(row);
                if (entry != null) row.Cells[map.countIndex].Value = entry.Version.ToString();
            }
        }

        /// <summary>Gives each node its model name with the configuration (ResolvePath's form).</summary>
        private void RefreshNodeTexts(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                RecordParser entry = FindEntry(node.Name);
                if (entry != null) node.Text = ResolvePath(Path.GetFileNameWithoutExtension(entry.Name), entry.Value);
                RefreshNodeTexts(node.Nodes);
            }
        }

        /// <summary>Shows only the rows whose model name contains the filter text (case ignored unless matchCase).</summary>
        private void ApplyFilter(bool matchCase)
        {
            string text = ((string)TrimText(GetToolStripItemText(Value321))) ?? "";
            if (!matchCase) text = text.ToLower();
            foreach (DataGridViewRow row in ((DataGridView)gridView).Rows)
            {
                RecordParser entry = GetEntryForRow(row);
                if (entry == null) continue;
                string name = Path.GetFileNameWithoutExtension(entry.Name);
                row.Visible = (matchCase ? name : name.ToLower()).IndexOf(text) >= 0;
            }
        }

        /// <summary>0 checks every tree node (their rows shown), 1 unchecks them (their rows hidden).</summary>
        private void ApplySelection(int mode)
        {
            foreach (TreeNode node in new TreeModel.NodeCollection().Fill((TreeView)treeView))
            {
                node.Checked = mode == 0;
                DataGridViewRow row = (DataGridViewRow)GetNamedValue(rowMap, node.Name);
                if (row != null) row.Visible = node.Checked;
            }
            RefreshItems(null, null);
        }

        /// <summary>
        /// Marks numbering mode 1..3 on its button (white text, as GetSelectionState reads it back) and numbers the
        /// rows by their tree positions below the root ("1", "2.1", ...).
        /// </summary>
        private void SetStartIndex(int mode)
        {
            object[] buttons = { Value268, Value269, Value270 };
            for (int i = 0; i < buttons.Length; i++)
                ((ToolStripItem)buttons[i]).ForeColor = i == mode - 1 ? Color.White : SystemColors.ControlText;
            TreeView tree = (TreeView)treeView;
            if (rowMap == null || tree.Nodes.Count == 0) return;
            List<int> ids = new List<int>();
            CollectNodeIds(tree.Nodes[0], "", ref ids, ".");
        }

        /// <summary>Lets the grid's cells be edited or not.</summary>
        private void SetEditingEnabled(bool enabled)
        {
            ((DataGridView)gridView).ReadOnly = !enabled;
        }

        private void InitializeComponent()
        {
            TreeView tree = new TreeView();
            DataGridView grid = new DataGridView();
            SplitContainer split = new SplitContainer();
            ToolStrip bar = new ToolStrip();
            ContextMenuStrip treeMenu = new ContextMenuStrip();
            treeView = tree;
            gridView = grid;
            Value258 = bar;
            SuspendLayout();

            ToolStripButton load = new ToolStripButton((string)Value026);
            load.Click += OnDocumentChanged;
            Value259 = load;
            Value268 = new ToolStripButton("1", null, ApplyModeOne);
            Value269 = new ToolStripButton("2", null, ApplyModeTwo);
            Value270 = new ToolStripButton("3", null, ApplyModeThree);

            ToolStripDropDownButton columns = new ToolStripDropDownButton((string)Value001);
            Value272 = columns;
            Value273 = new ToolStripMenuItem((string)Value002, null, OnRefreshClick);
            Value274 = new ToolStripMenuItem((string)Value003);
            Value275 = new ToolStripMenuItem((string)Value004);
            Value286 = new ToolStripMenuItem((string)Value005, null, OnApplyClick);
            Value327 = new ToolStripMenuItem((string)Value006, null, ToggleCompactColumns);
            columns.DropDownItems.AddRange(new ToolStripItem[] { (ToolStripItem)Value273, (ToolStripItem)Value274,
                (ToolStripItem)Value275, (ToolStripItem)Value286, (ToolStripItem)Value327 });

            ToolStripDropDownButton rows = new ToolStripDropDownButton((string)Value007);
            Value276 = rows;
            rows.DropDownItems.Add((string)Value008, null, ShowAllRows2);
            rows.DropDownItems.Add((string)Value009, null, SelectAllRows);
            rows.DropDownItems.Add((string)Value010, null, ResetGridRows);
            rows.DropDownItems.Add((string)Value011, null, UpdateRowVisibility);
            rows.DropDownItems.Add((string)Value012, null, SelectRowsByStatus);
            rows.DropDownItems.Add((string)Value013, null, SelectRowsByFlag);
            rows.DropDownItems.Add((string)Value014, null, EnableControls);
            rows.DropDownItems.Add((string)Value015, null, DisableEditing);

            Value279 = new ToolStripLabel();
            ToolStripTextBox imageIndex = new ToolStripTextBox();
            imageIndex.KeyDown += HandleEnterKey;
            Value298 = imageIndex;
            ToolStripTextBox filter = new ToolStripTextBox();
            filter.TextChanged += OnFilterTextChanged;
            Value321 = filter;
            Value387 = new ToolStripTextBox();
            Value409 = new ToolStripTextBox();
            ToolStripTextBox search = new ToolStripTextBox();
            search.KeyDown += HandleEnterKey2;
            Value422 = search;
            bar.Items.AddRange(new ToolStripItem[] { load, (ToolStripItem)Value268, (ToolStripItem)Value269,
                (ToolStripItem)Value270, columns, rows, (ToolStripItem)Value279, imageIndex, filter, search });
            bar.Dock = DockStyle.Top;

            treeMenu.Items.Add((string)Value016, null, ShowSelectedPage);
            treeMenu.Items.Add((string)Value017, null, ExpandTreeNodes);
            treeMenu.Items.Add((string)Value018, null, CollapseTreeNodes);
            treeMenu.Items.Add((string)Value019, null, SelectRowsForNode);
            treeMenu.Items.Add((string)Value020, null, SelectRowsRecursively);
            treeMenu.Items.Add((string)Value021, null, ShowNodePathParts);
            treeMenu.Items.Add((string)Value022, null, ApplyNodeRowSelection);
            treeMenu.Items.Add((string)Value023, null, OnSelectAllClick);
            treeMenu.Items.Add((string)Value024, null, OnClearAllClick);
            treeMenu.Items.Add((string)Value025, null, ResetItemCounts);

            tree.CheckBoxes = true;
            tree.HideSelection = false;
            tree.Dock = DockStyle.Fill;
            tree.ContextMenuStrip = treeMenu;
            tree.AfterSelect += OnTreeNodeSelected;
            tree.AfterSelect += (s, e) => ShowSelectedRowValue(s, e);
            tree.MouseDown += SelectNodeAtMouse;
            tree.SizeChanged += UpdateIndentation;
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            split.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(tree);
            split.Panel2.Controls.Add(grid);

            ClientSize = new Size(900, 600);
            Controls.Add(split);
            Controls.Add(bar);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
