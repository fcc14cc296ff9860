using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GridExport;
using Configuration;
using GridColumnTools;
using App.State;

namespace App.Views
{
    internal partial class MainForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AutoSizeColumns(object sender, EventArgs args)
        {
            GridDataExporter exporter = new GridDataExporter();
            if (autoSaveCheck.Checked)
            {
                foreach (DataGridViewColumn column in gridView.Columns)
                    if (column.Index != ((ColumnManager)componentMap).ColumnSearchIndex)
                        column.Visible = true;
            }
            else
            {
                foreach (DataGridViewColumn column in gridView.Columns)
                {
                    if (column.Index == ((ColumnManager)componentMap).ColumnSearchIndex)
                        continue;
                    int emptyPercent = exporter.GetEmptyCellPercentage(gridView, column.Name);
                    column.Visible = emptyPercent < 90;
                }
            }
            autoSaveCheck.Checked = !autoSaveCheck.Checked;
            filterText.Clear();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnDisplayModeTwo(object sender, EventArgs args)
        {
            SetDisplayMode(2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnDisplayModeOne(object sender, EventArgs args)
        {
            SetDisplayMode(1);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnDisplayModeThree(object sender, EventArgs args)
        {
            SetDisplayMode(3);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void HideEmptyRows(object sender, EventArgs args)
        {
            foreach (DataGridViewRow row in gridView.Rows)
            {
                row.Visible = true;
            }
            filterText.Clear();
            filterText.Text = CombineText(filterText.Text, GetString(9452));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnSearchKeyDown(object sender, KeyEventArgs args)
        {
            if (args.KeyCode != Keys.Return)
                return;
            bool fromControl = sender != null;
            FindInGrid(gridView, 0, headerDate.Text, fromControl);
            if (fromControl)
                searchBox.Clear();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CollectNodeIndices(TreeNode node, string prefix, ref List<int> indices, string separator)
        {
            int counter = 1;
            foreach (TreeNode child in node.Nodes)
            {
                string number = prefix + counter.ToString();
                DataGridViewRow row = (DataGridViewRow)GetIndexedValue(componentMap, child.Name);
                if (row != null && row.Visible && !indices.Contains(row.Index))
                {
                    indices.Add(row.Index);
                    row.Cells[((ColumnManager)componentMap).StateCode].Value = number;
                }
                CollectNodeIndices(child, number + separator, ref indices, separator);
                counter++;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnDisableEditing(object sender, EventArgs args)
        {
            SetEditingEnabled(false);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        TreeNode FindChildNode(string name, TreeNode[] nodes)
        {
            name = NormalizeName(name);
            for (int index = 0; index < nodes.Length; index++)
            {
                TreeNode node = nodes[index];
                if (name == NormalizeName(node.Name))
                {
                    return node;
                }
            }
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnOpenOptions(object sender, EventArgs args)
        {
            SheetForms.MainForm form = new SheetForms.MainForm();
            form.Show();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RebuildTree(object sender, EventArgs args)
        {
            if (entries == null)
                return;
            foreach (ResourceDescriptor entry in entries)
            {
                entry.Priority = 0;
            }
            ResetNodes(treeView.Nodes);
            OnRefresh(null, null);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateColumnHeader(DataGridViewColumn column)
        {
            int columnIndex = column.Index;
            string suffix = GetNamePart(column.Name, 1);
            foreach (DataGridViewRow row in gridView.Rows)
            {
                if (row == null)
                    continue;
                string path = ResolveKeyPath(row.Cells[GetString(16100)].Value.ToString(), suffix);
                if (!PathExists(path))
                    continue;
                row.Cells[columnIndex].Value = GetString(117228);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        string ResolveKeyPath(string key, string suffix)
        {
            string[] parts = key.Split('∴');
            string[] keyParts = SplitKey(parts[0]);
            string path = BuildPath(keyParts[0], GetString(20140), keyParts[1], suffix);
            if (AppState.IsFrozen && !PathExists(path))
            {
                path = BuildPath(keyParts[0], GetString(20140), parts[1], suffix);
            }
            return path;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnEditOptions(object sender, EventArgs args)
        {
            SettingsApp.SettingsForm form = new SettingsApp.SettingsForm();
            if (form.ShowDialog() == DialogResult.OK)
                lockCheck.Enabled = !AppState.IsReadOnly;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnConfigureColumns(object sender, EventArgs args)
        {
            ConfigurationDialogs.SettingsForm form = new ConfigurationDialogs.SettingsForm(10);
            if (form.ShowDialog() == DialogResult.OK)
                ReloadView(optionsTarget);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnOpenHelp(object sender, EventArgs args)
        {
            OptionsDialogs2.OptionsForm form = new OptionsDialogs2.OptionsForm();
            form.Show();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnTreeMouseDown(object sender, MouseEventArgs args)
        {
            TreeNode node = treeView.GetNodeAt(args.X, args.Y);
            treeView.SelectedNode = node;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateIndent(object sender, EventArgs args)
        {
            int offset = treeView.Width - 226;
            indentPanel.Padding = new Padding(50 + offset, 0, 4, 0);
            RefreshControl(toolStrip);
        }
    }
}
