// Classes and members the assembly tree + component grid (App.Forms2.MainForm, SetupForm) calls that no file holds.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Runtime
{
    internal static partial class FeatureFlags
    {
        /// <summary>Set by the tree form's string constructor, cleared by the others.</summary>
        internal static bool isEnabledA;
        /// <summary>The toolbar options' "connected" choice: keyed "copy" columns are not filled from the tree.</summary>
        internal static bool isConnected;
        /// <summary>The toolbar options' "expanded" choice: a path is shown without its configuration.</summary>
        internal static bool isExpanded;
    }
}

namespace Config
{
    /// <summary>
    /// One entry of the tree form's component list: Name is the model path, Value the configuration, Level the
    /// document type (1 part, 2 assembly) and Version the number of instances counted in the assembly.
    /// </summary>
    internal class RecordParser
    {
        internal string Name = "";
        internal string Value = "";
        internal int Level;
        internal int Version;

        /// <summary>The key a component's row and tree node carry: path and configuration joined by '∴'.</summary>
        internal static string BuildKey(object path, object configuration)
        {
            return (string)path + "∴" + (string)configuration;
        }

        /// <summary>The entry whose key equals key, or null (also for a null list).</summary>
        internal static RecordParser FindByKey(string key, List<RecordParser> items)
        {
            if (items == null) return null;
            foreach (RecordParser item in items)
            {
                if (BuildKey(item.Name, item.Value) == key) return item;
            }
            return null;
        }
    }
}

namespace TreeModel
{
    /// <summary>Collects every node of a tree, depth first, parents before their children.</summary>
    internal class NodeCollection
    {
        internal TreeNode[] Fill(TreeView tree)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            Add(tree.Nodes, nodes);
            return nodes.ToArray();
        }

        private static void Add(TreeNodeCollection source, List<TreeNode> nodes)
        {
            foreach (TreeNode node in source)
            {
                nodes.Add(node);
                Add(node.Nodes, nodes);
            }
        }
    }
}

namespace ComponentReferences
{
    /// <summary>Element type of the tree form's Groups list (declared there, not yet filled by any piece).</summary>
    internal class ComponentReferenceCollector
    {
    }
}

namespace App.GridHelpers
{
    internal partial class GridHelper
    {
        /// <summary>
        /// The share (0..100) of the grid's visible rows whose cell in the named column is empty; 100 for a grid
        /// without visible rows. The tree form hides a column at 100 (or above 90 in its compact view).
        /// </summary>
        internal int CalculateMatchPercent(DataGridView grid, string columnName)
        {
            int rows = 0, empty = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow || !row.Visible) continue;
                rows++;
                object value = row.Cells[columnName].Value;
                if (value == null || value.ToString().Trim().Length == 0) empty++;
            }
            return rows == 0 ? 100 : empty * 100 / rows;
        }

        /// <summary>
        /// Search: selects the first row at or after startIndex with a cell that contains text (case ignored) and
        /// makes it the current row; with select unset the earlier selection is kept beside it.
        /// </summary>
        internal static void InsertValueAt(object grid, int startIndex, object text, bool select)
        {
            DataGridView view = (DataGridView)grid;
            string find = ((string)text ?? "").ToLower();
            if (find.Length == 0) return;
            for (int i = System.Math.Max(0, startIndex); i < view.Rows.Count; i++)
            {
                DataGridViewRow row = view.Rows[i];
                if (!row.Visible) continue;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Value == null || cell.Value.ToString().ToLower().IndexOf(find) < 0) continue;
                    if (select) view.ClearSelection();
                    row.Selected = true;
                    if (cell.Visible) view.CurrentCell = cell;
                    return;
                }
            }
        }
    }
}

namespace Toolbar.Support
{
    internal static partial class ToolbarController
    {
        /// <summary>No licence is stored, so no licence change is pending.</summary>
        internal static bool HasPendingChanges() { return false; }
    }
}
