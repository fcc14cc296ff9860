using System;
using System.Data;
using System.Windows.Forms;

namespace GridEditor
{
    // The editor's members that no file holds, written from their callers and from the sibling editor
    // GridColumnEditor.MainForm (same jobs): file reads/writes through TreeXmlBridge, the window/menu setters, and the
    // click handlers of the table-name button and the grid's context menu, each running the editor action its place shows.
    internal partial class GridEditorForm
    {
        private static bool SaveTable(object path, DataTable table, bool interactive) { return TreeXmlSync.TreeXmlBridge.SaveTable(path, table, interactive); }

        private static bool SaveDataSet(object path, DataSet dataSet, bool interactive) { return TreeXmlSync.TreeXmlBridge.SaveDataSet(path, dataSet, interactive); }

        private static object ReadDataSet(string path) { return TreeXmlSync.TreeXmlBridge.LoadDataSet(path); }

        private static void AttachToGrid(DataGridView grid, ContextMenuStrip menu) { grid.ContextMenuStrip = menu; }

        private static void ApplyGridOption(DataGridView grid, bool readOnly) { grid.ReadOnly = readOnly; }

        private static void ApplyToggle(ToolStrip toolbar, bool visible) { toolbar.Visible = visible; }

        private static object GetFormItem(Control control) { return control.FindForm(); }

        private static void EnableFormItem(object form, bool value) { AppHelpers.ShellHelper.SetTopMost(form, value); }

        private static string GetItemText(ToolStripItem item) { return item.Text; }

        // The table-name button shows the next table of the set.
        private void SerializerButtonClick(object sender, EventArgs e) { ShowNextTable(sender, e); }

        // The submenu beside the column-list text box: sort by the listed columns / by the typed sort text.
        private void IconSubItemClick(object sender, EventArgs e) { ShowSelectedColumns(sender, e); }

        private void LocaleItemClick(object sender, EventArgs e) { ApplyRowFilter(sender, e); }

        // The context menu's row and column items (the delete-row item has the toolbar's delete-row caption).
        private void SaltItemClick(object sender, EventArgs e) { InsertBlankRow(sender, e); }

        private void CursorItemClick(object sender, EventArgs e) { RemoveSelectedRows(sender, e); }

        private void OffsetItemClick(object sender, EventArgs e) { InsertColumn(sender, e); }

        private void LimitItemClick(object sender, EventArgs e) { RemoveSelectedColumn(sender, e); }

        private void WeightItemClick(object sender, EventArgs e) { RenameColumn(sender, e); }

        private void ThresholdItemClick(object sender, EventArgs e) { CopyColumnValues(sender, e); }
    }
}
