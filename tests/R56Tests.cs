using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>R5-6: the filter/toolbox tree editor (TreeViewEditor), the table files of TreeXmlExport
/// (with TreeXmlSync's calls into it) and the DataTable rules of TableTools.</summary>
public class R56Tests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "r56-" + Guid.NewGuid().ToString("N"));
    // The editor's saved tree: the user data folder + the hidden file name (placeholder S343728).
    private static readonly string SavedTree = AppStorage.UserDataStore.GetDataFilePath() + "S343728";

    public R56Tests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        File.Delete(SavedTree);
        Directory.Delete(folder, true);
    }

    private string WriteFilterFile()
    {
        string path = Path.Combine(folder, "Tools.filters");
        File.WriteAllText(path, "<Project><filter name=\"Src\"><file name=\"a.cpp\"/><file name=\"b.cpp\"/><other name=\"x\"/></filter>"
            + "<item name=\"skipped\"/><filter name=\"Doc\"><file name=\"readme.txt\"/></filter></Project>");
        return path;
    }

    private static TreeViewEditor.TreeEditorForm OpenEditor(Control target)
    {
        return new TreeViewEditor.TreeEditorForm(ref target);
    }

    private static TreeView TreeOf(Form form) => form.Controls.OfType<TreeView>().Single();

    [Fact]
    public void Tree_editor_imports_a_filter_file_saves_it_and_a_click_on_a_file_fills_the_calling_box()
    {
        new TreeInfo.TreeViewSeri().SaveTVData(new TreeView(), SavedTree);
        TextBox box = new TextBox();
        OpenEditor(box).ImportFilterFile(WriteFilterFile());

        // A new editor loads the saved tree: one root (the file's name), filters, their files.
        TreeViewEditor.TreeEditorForm editor = OpenEditor(box);
        TreeView tree = TreeOf(editor);
        Assert.Equal("Tools", tree.Nodes.Cast<TreeNode>().Single().Text);
        Assert.Equal(new[] { "Src", "Doc" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(new[] { "a.cpp", "b.cpp" }, tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

        editor.Show();
        editor.SelectNodeByText("b.cpp");
        TreeNode picked = tree.SelectedNode;
        Assert.Equal("b.cpp", picked.Text);
        LauncherTests.Invoke(editor, "TreeView_MouseUp", tree, new MouseEventArgs(MouseButtons.Left, 1, picked.Bounds.X + 2, picked.Bounds.Y + 2, 0));
        Assert.Equal("b.cpp", box.Text);
        Assert.False(editor.Visible);
    }

    [Fact]
    public void Tree_editor_selects_only_file_entries_and_moves_stop_at_the_ends()
    {
        new TreeInfo.TreeViewSeri().SaveTVData(new TreeView(), SavedTree);
        TextBox box = new TextBox();
        TreeViewEditor.TreeEditorForm editor = OpenEditor(box);
        editor.ImportFilterFile(WriteFilterFile());
        TreeView tree = TreeOf(editor);

        // A folder of the same text is not an entry: the selection stays where it was.
        editor.SelectNodeByText("Src");
        Assert.Null(tree.SelectedNode);

        editor.SelectNodeByText("a.cpp");
        ToolStripItemCollection menu = tree.ContextMenuStrip.Items;
        menu["moveUpMenuItem"].PerformClick();
        Assert.Equal(0, tree.SelectedNode.Index);
        menu["moveDownMenuItem"].PerformClick();
        menu["moveDownMenuItem"].PerformClick();
        Assert.Equal(new[] { "b.cpp", "a.cpp" }, tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Same(tree.SelectedNode, tree.Nodes[0].Nodes[0].Nodes[1]);

        menu["deleteMenuItem"].PerformClick();
        Assert.Equal(new[] { "b.cpp" }, tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
    }

    [Fact]
    public void Table_files_keep_column_types_and_every_sheet_through_both_tree_xml_helpers()
    {
        DataTable parts = new DataTable("Parts");
        parts.Columns.Add("Name");
        parts.Columns.Add("Count", typeof(int));
        parts.Rows.Add("bolt", 4);
        string path = Path.Combine(folder, "sub", "parts.xml");

        // The folder is made on the way; the caller's table stays out of the written DataSet.
        Assert.True(TreeXmlSync.TreeXmlBridge.D3TQW6eDKoF(path, parts, false));
        Assert.Null(parts.DataSet);
        DataTable read = (DataTable)TreeXmlExport.TreeExportHelper.WJ5bcZlZ9dS(path, false);
        Assert.Equal(typeof(int), read.Columns["Count"].DataType);
        Assert.Equal(4, read.Rows[0]["Count"]);

        DataSet sheets = new DataSet();
        sheets.Tables.Add(parts.Copy());
        sheets.Tables.Add(new DataTable("Empty"));
        Assert.True(TreeXmlExport.TreeExportHelper.DflbcQA00Zy(path, sheets, false));
        DataSet back = (DataSet)TreeXmlSync.TreeXmlBridge.bAOQWNy45rZ(path);
        Assert.Equal(new[] { "Parts", "Empty" }, back.Tables.Cast<DataTable>().Select(t => t.TableName));
    }

    [Fact]
    public void Table_files_without_user_give_null_or_false_instead_of_asking_or_throwing()
    {
        string broken = Path.Combine(folder, "broken.xml");
        File.WriteAllText(broken, "<NewDataSet><Parts>");
        Assert.Null(TreeXmlExport.TreeExportHelper.LoadTable(Path.Combine(folder, "missing.xml"), false));
        Assert.Null(TreeXmlExport.TreeExportHelper.LoadTable(broken, false));
        Assert.Null(TreeXmlExport.TreeExportHelper.LoadDataSet(broken));
        // No path and nobody to ask: nothing is written.
        Assert.False(TreeXmlExport.TreeExportHelper.SaveTable("", new DataTable("T"), false));
        Assert.False(TreeXmlExport.TreeExportHelper.SaveTable(Path.Combine(folder, "none.xml"), null, true));
        Assert.False(File.Exists(Path.Combine(folder, "none.xml")));
    }

    [Fact]
    public void Table_rules_unique_value_empty_columns_and_closest_row()
    {
        DataTable table = new DataTable();
        table.Columns.Add("Size", typeof(double));
        table.Columns.Add("Grade");
        table.Columns.Add("Note");
        table.Rows.Add(10.0, "A", "");
        table.Rows.Add(20.0, "A", DBNull.Value);
        TableTools.DataTableProcessor processor = new TableTools.DataTableProcessor();

        string value = null;
        Assert.True(processor.TryGetUniqueValue(table, "Grade", ref value));
        Assert.Equal("A", value);
        Assert.False(processor.TryGetUniqueValue(table, "Size", ref value));
        Assert.Equal("", value);

        processor.RemoveEmptyColumns(ref table);
        Assert.Equal(new[] { "Size", "Grade" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(20.0, processor.FindClosestRow(table, "Size", 16)["Size"]);
        Assert.Null(processor.FindClosestRow(table, "Size", 20));
    }
}
