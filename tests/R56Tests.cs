using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>R5-6: the filter/toolbox tree editors (TreeViewEditor, TreeEditorApp), the text outline editor
/// (TreeViewEditor2, id 500), the folder tools (f449Ubkl15Mtq5LKuap, id 501), the sheet editor (TableEditor,
/// id 502), the table files of
/// TreeXmlExport (with TreeXmlSync's calls into it) and the DataTable rules of TableTools.</summary>
public class R56Tests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "r56-" + Guid.NewGuid().ToString("N"));
    // The editor's saved tree: the user data folder + the hidden file name (placeholder S343728).
    private static readonly string SavedTree = AppStorage.UserDataStore.GetDataFilePath() + "S343728";
    // The toolbox popup's tree and the outline editor's tree (placeholder S115972), both in the user data folder.
    private static readonly string SavedToolbox = AppStorage.UserDataStore.GetDataFilePath() + "工具箱.xml";
    private static readonly string SavedOutline = AppStorage.UserDataStore.GetDataFilePath() + "S115972";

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
        File.Delete(SavedToolbox);
        File.Delete(SavedOutline);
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

    [Fact]
    public void Toolbox_popup_loads_a_notes_file_and_a_click_on_an_entry_fills_the_calling_box()
    {
        new TreeInfo.TreeViewSeri().SaveTVData(new TreeView(), SavedToolbox);
        string notes = Path.Combine(folder, "Parts.xml");
        File.WriteAllText(notes, "<notes><note text=\"Bolts\"><note text=\"M6\"/><note text=\"M8\"/></note><note text=\"Nuts\"/></notes>");
        Control box = new TextBox();
        new TreeEditorApp.TreeEditorForm(ref box).LoadToolbox(notes);

        // The saved toolbox comes back in a new popup; only an entry (not its group) is picked.
        TreeEditorApp.TreeEditorForm popup = new TreeEditorApp.TreeEditorForm(ref box);
        TreeView tree = TreeOf(popup);
        Assert.Equal(new[] { "Bolts", "Nuts" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        popup.SelectNodeByText("Bolts");
        Assert.Null(tree.SelectedNode);
        popup.Show();
        popup.SelectNodeByText("M8");
        TreeNode picked = tree.SelectedNode;
        LauncherTests.Invoke(popup, "treeView_MouseUp", tree, new MouseEventArgs(MouseButtons.Left, 1, picked.Bounds.X + 2, picked.Bounds.Y + 2, 0));
        Assert.Equal("M8", box.Text);
        Assert.False(popup.Visible);
    }

    private static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);

    private static ToolStripItem MenuItem(TreeView tree, string name) => tree.ContextMenuStrip.Items[name];

    private static string[] Texts(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

    [Fact]
    public void Outline_editor_imports_edits_and_exports_a_text_outline_and_keeps_its_tree_on_close()
    {
        File.Delete(SavedOutline);
        string outline = Path.Combine(folder, "outline.txt");
        // One level of indent is the hidden text S369184 (its placeholder here).
        File.WriteAllText(outline, "\r\nHoles\r\nS369184M6\r\nS369184M8\r\nS369184S369184deep\r\n\r\nSlots\r\n");
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(500, false);
        Assert.IsType<TreeViewEditor2.TreeEditorForm>(form);
        TreeView tree = Field<TreeView>(form, "treeView");
        Assert.Empty(tree.Nodes);
        LauncherTests.Invoke(form, "ImportTree", outline, false);
        Assert.Equal(new[] { "Holes", "Slots" }, Texts(tree.Nodes));
        Assert.Equal(new[] { "M6", "M8" }, Texts(tree.Nodes[0].Nodes));
        Assert.Equal("deep", tree.Nodes[0].Nodes[1].Nodes[0].Text);

        // Move M8 up, outdent it to the top level, indent Slots under the node shown above it (M6).
        tree.SelectedNode = tree.Nodes[0].Nodes[1];
        MenuItem(tree, "moveUpMenuItem").PerformClick();
        Assert.Equal(new[] { "M8", "M6" }, Texts(tree.Nodes[0].Nodes));
        MenuItem(tree, "outdentMenuItem").PerformClick();
        Assert.Equal(new[] { "M8", "Holes", "Slots" }, Texts(tree.Nodes));
        tree.SelectedNode = tree.Nodes[2];
        MenuItem(tree, "indentMenuItem").PerformClick();
        Assert.Equal(new[] { "M8", "Holes" }, Texts(tree.Nodes));

        // A search marks the matching nodes; inserting a node writes its text into the output.
        Field<ToolStripTextBox>(form, "searchTextBox").Text = "M6";
        LauncherTests.Invoke(form, "Search_Click", null, EventArgs.Empty);
        TreeNode m6 = tree.Nodes[1].Nodes[0];
        Assert.Equal("M6", m6.Text);
        Assert.NotEqual(tree.BackColor, m6.BackColor);
        Assert.Equal(tree.BackColor, tree.Nodes[0].BackColor);
        tree.SelectedNode = m6;
        MenuItem(tree, "insertMenuItem").PerformClick();
        Assert.Equal("M6", ((TreeViewEditor2.TreeEditorForm)form).OutputTextBox.Text);

        // The exported outline reads back as the same tree.
        string exported = Path.Combine(folder, "exported.txt");
        LauncherTests.Invoke(form, "ExportTree", tree, exported);
        form.Close();
        Form again = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(500, false);
        Assert.NotSame(form, again);
        TreeView reloaded = Field<TreeView>(again, "treeView");
        Assert.Equal(new[] { "M8", "Holes" }, Texts(reloaded.Nodes));
        reloaded.Nodes.Clear();
        LauncherTests.Invoke(again, "ImportTree", exported, false);
        Assert.Equal(new[] { "M8", "Holes" }, Texts(reloaded.Nodes));
        Assert.Equal("deep", reloaded.Nodes[0].Nodes[0].Text);
        Assert.Equal("Slots", reloaded.Nodes[1].Nodes[0].Nodes[0].Text);
        again.Close();
    }

    [Fact]
    public void Outline_editor_clean_lines_strips_numbering_and_only_top_level_deletes_ask()
    {
        File.Delete(SavedOutline);
        TreeViewEditor2.TreeEditorForm form = new TreeViewEditor2.TreeEditorForm(false);
        // Leading digits go; the mark after them is a hidden text (S25578 etc.), so "1.x" keeps its dot.
        form.OutputTextBox.Lines = new[] { "12Bolt", "1.x", "", "Nut" };
        LauncherTests.Invoke(form, "CleanLines_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { "Bolt", ".x", "", "Nut" }, form.OutputTextBox.Lines);

        TreeView tree = Field<TreeView>(form, "treeView");
        TreeNode top = tree.Nodes.Add("Top");
        top.Nodes.Add("Child");
        tree.SelectedNode = top.Nodes[0];
        MenuItem(tree, "deleteMenuItem").PerformClick();
        Assert.Empty(top.Nodes);
        tree.SelectedNode = top;
        Timer closer = new Timer { Interval = 200 };
        bool asked = false;
        closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { asked = true; box.Close(); } };
        closer.Start();
        MenuItem(tree, "deleteMenuItem").PerformClick();
        closer.Stop();
        Assert.True(asked);
        Assert.Single(tree.Nodes);
        form.Dispose();
    }

    private string MakeTree(params string[] files)
    {
        string root = Path.Combine(folder, "tree.x");
        foreach (string file in files)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, file)));
            File.WriteAllText(Path.Combine(root, file), file);
        }
        return root;
    }

    private static void Click(Form form, string name) => ((Button)form.Controls.Find(name, true).Single()).PerformClick();

    private static void Type(Form form, string name, string text) => form.Controls.Find(name, true).Single().Text = text;

    [Fact]
    public void Folder_tools_rename_extensions_in_the_whole_tree_and_flatten_leaf_folders()
    {
        string root = MakeTree("a.TXT", "sub/b.txt", "sub/c.doc", "leaf/d.bin", "deep/inner/e.bin");
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(501, false);
        Type(form, "folderPathTextBox", root);
        Type(form, "sourceExtensionTextBox", ".txt");
        Type(form, "targetExtensionTextBox", ".CSV");
        Click(form, "renameButton");
        Assert.True(File.Exists(Path.Combine(root, "a.csv")));
        Assert.True(File.Exists(Path.Combine(root, "sub", "b.csv")));
        Assert.True(File.Exists(Path.Combine(root, "sub", "c.doc")));

        // Leaf folders are emptied into the chosen folder and removed; a folder with subfolders stays.
        // The separator put between folder and name is a hidden text: it runs on its placeholder S6630.
        Click(form, "flattenButton");
        Assert.All(new[] { "b.csv", "c.doc", "d.bin" }, name => Assert.True(File.Exists(root + "S6630" + name)));
        Assert.Equal(new[] { "deep" }, Directory.GetDirectories(root).Select(Path.GetFileName));
        form.Close();
    }

    [Fact]
    public void Folder_tools_rename_needs_both_extensions_and_a_taken_name_stops_the_walk()
    {
        string root = MakeTree("a.txt", "a.csv", "z/b.txt");
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(501, false);
        Type(form, "folderPathTextBox", root);
        Type(form, "sourceExtensionTextBox", ".txt");
        Click(form, "renameButton");
        Assert.True(File.Exists(Path.Combine(root, "a.txt")));

        Type(form, "targetExtensionTextBox", ".csv");
        Assert.Throws<System.Reflection.TargetInvocationException>(() => LauncherTests.Invoke(form, "RenameButton_Click", null, EventArgs.Empty));
        Assert.True(File.Exists(Path.Combine(root, "z", "b.txt")));
        form.Close();
    }

    [Fact]
    public void Folder_tools_convert_each_table_pair_and_merge_it_into_one_file()
    {
        // The file pattern, the partner's path (the main path with S120648 -> S120660) and the merged
        // file's suffix are hidden texts: the job runs on their placeholders (S120612, S116670).
        string root = Path.Combine(folder, "S120648.x");
        TableTextIO.TableTextConverter io = new TableTextIO.TableTextConverter();
        DataTable main = new DataTable();
        main.Columns.Add("Name");
        main.Rows.Add("bolt");
        DataTable pair = new DataTable();
        pair.Columns.Add("Size");
        pair.Rows.Add("M6");
        io.WriteTxt(Path.Combine(root, "S120612"), io.BuildTableText(main), null);
        io.WriteTxt(Path.Combine(folder, "S120660.x", "S120612"), io.BuildTableText(pair), null);
        // A main file without its partner is passed over.
        io.WriteTxt(Path.Combine(root, "alone", "S120612"), io.BuildTableText(main), null);

        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(501, false);
        Type(form, "folderPathTextBox", root);
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { box.Close(); } };
        closer.Start();
        Click(form, "tableButton");
        closer.Stop();

        // The merged file sits at the main file's path up to its last dot (here the root folder's).
        DataSet merged = new DataSet();
        merged.ReadXml(Path.Combine(folder, "S120648S116670"));
        Assert.Equal("bolt", merged.Tables[0].Rows[0]["Name"]);
        Assert.Equal("M6", merged.Tables[1].Rows[0]["Size"]);
        Assert.Equal(1, Field<int>(form, "processedCount"));
        form.Close();
    }

    private TableEditor.TableEditorForm OpenSheets(out string path)
    {
        DataSet sheets = new DataSet();
        DataTable parts = sheets.Tables.Add("Parts");
        parts.Columns.Add("Name");
        parts.Columns.Add("Qty");
        parts.Rows.Add("bolt", "4");
        parts.Rows.Add("nut", "8");
        sheets.Tables.Add("Notes").Columns.Add("Text");
        sheets.Tables["Notes"].Rows.Add("x");
        path = Path.Combine(folder, "sheets.xml");
        Assert.True(TreeXmlExport.TreeExportHelper.SaveDataSet(path, sheets, false));
        // The open command's dialog is left out: the chosen path is set and the file loaded as it does.
        TableEditor.TableEditorForm form = (TableEditor.TableEditorForm)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(502, false);
        // Mono's grid throws while auto-sizing the columns of a table bound after Load (CalculateColumnCellWidth):
        // the tests turn the all-cells sizing that Load sets off again.
        Field<DataGridView>(form, "dataGridView").AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        typeof(TableEditor.TableEditorForm).GetField("filePath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, path);
        LauncherTests.Invoke(form, "LoadFromFile", path);
        Application.DoEvents();
        return form;
    }

    private static void Menu(TableEditor.TableEditorForm form, string name)
    {
        ToolStripItem item = Field<ContextMenuStrip>(form, "gridContextMenu").Items.Find(name, true).Single();
        item.PerformClick();
        Application.DoEvents();
    }

    private static DataGridView Grid(Form form, int row, int column)
    {
        DataGridView grid = Field<DataGridView>(form, "dataGridView");
        grid.CurrentCell = grid.Rows[row].Cells[column];
        return grid;
    }

    private static string[] Columns(DataGridView grid) => ((DataTable)grid.DataSource).Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();

    private static Timer AnswerNameDialog(string name)
    {
        Timer answer = new Timer { Interval = 200 };
        answer.Tick += (s, e) =>
        {
            foreach (dxJmFkv7vsfbr3kR3x.hEhgGWaCUvcixPBiTM dialog in Application.OpenForms.OfType<dxJmFkv7vsfbr3kR3x.hEhgGWaCUvcixPBiTM>().ToList())
            {
                dialog.AHrOLx9Js9.Text = name;
                dialog.DialogResult = name == null ? DialogResult.Cancel : DialogResult.OK;
            }
        };
        answer.Start();
        return answer;
    }

    [Fact]
    public void Sheet_editor_edits_columns_and_rows_steps_through_sheets_and_saves_them_all()
    {
        TableEditor.TableEditorForm form = OpenSheets(out string path);
        DataGridView grid = Grid(form, 0, 1);
        Assert.Equal("Parts", Field<ToolStripItem>(form, "sheetNameItem").Text);

        // A prefix on the column (the hidden text S137378), then a copy of the first column after it.
        Menu(form, "togglePrefixMenuItem");
        Assert.Equal(new[] { "Name", "S137378Qty" }, Columns(grid));
        Grid(form, 0, 0);
        Menu(form, "duplicateColumnMenuItem");
        Assert.Equal(new[] { "Name", "NameS115496", "S137378Qty" }, Columns(grid));
        Assert.Equal("nut", ((DataTable)grid.DataSource).Rows[1]["NameS115496"]);

        // A named column goes in at the selected column.
        Grid(form, 0, 1);
        Timer answer = AnswerNameDialog("Size");
        Menu(form, "insertColumnMenuItem");
        answer.Stop();
        Assert.Equal(new[] { "Name", "Size", "NameS115496", "S137378Qty" }, Columns(grid));

        // Next sheet keeps the edited one in the list; save writes every sheet to the file.
        LauncherTests.Invoke(form, "NextSheet_Click", null, EventArgs.Empty);
        Assert.Equal("Notes", Field<ToolStripItem>(form, "sheetNameItem").Text);
        LauncherTests.Invoke(form, "Save_Click", null, EventArgs.Empty);
        DataSet back = (DataSet)TreeXmlExport.TreeExportHelper.LoadDataSet(path);
        Assert.Equal(new[] { "Name", "Size", "NameS115496", "S137378Qty" }, back.Tables["Parts"].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(new object[] { "bolt", "nut" }, back.Tables["Parts"].Rows.Cast<DataRow>().Select(r => r["Name"]));
        Assert.Equal("x", back.Tables["Notes"].Rows[0]["Text"]);
        form.Close();
    }

    [Fact]
    public void Sheet_editor_merges_rows_by_key_and_cancel_or_end_columns_change_nothing()
    {
        TableEditor.TableEditorForm form = OpenSheets(out string path);
        DataTable table = (DataTable)Grid(form, 0, 0).DataSource;
        table.Rows.Add("bolt", DBNull.Value);
        table.Rows[0]["Qty"] = DBNull.Value;

        // With no key list the selected column is the key; a group keeps its first row, filled from the others.
        Grid(form, 0, 0);
        LauncherTests.Invoke(form, "MergeRows_Click", null, EventArgs.Empty);
        DataTable merged = (DataTable)Field<DataGridView>(form, "dataGridView").DataSource;
        Assert.Equal("Name", Field<ToolStripItem>(form, "keyColumnsItem").Text);
        Assert.Equal(new[] { "bolt", "nut" }, merged.Rows.Cast<DataRow>().Select(r => r["Name"]));
        Assert.Equal("Parts", merged.TableName);

        // A cancelled rename and a move past either end leave the columns as they are.
        DataGridView grid = Grid(form, 0, 0);
        Timer answer = AnswerNameDialog(null);
        Menu(form, "renameColumnMenuItem");
        answer.Stop();
        Grid(form, 0, 0);
        Menu(form, "moveColumnLeftMenuItem");
        Grid(form, 0, 1);
        Menu(form, "moveColumnRightMenuItem");
        Assert.Equal(new[] { "Name", "Qty" }, Columns(grid));
        form.Close();
    }
}
