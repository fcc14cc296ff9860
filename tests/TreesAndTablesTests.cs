using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>The toolbox tree editor (TreeEditorApp), the text outline editor
/// (TreeEditor.MainForm, id 500), the folder tools (FolderCleanup, id 501), the sheet editor (TableEditor,
/// id 502), the table files of
/// TreeXmlExport (with TreeXmlSync's calls into it) and the DataTable rules of TableTools.</summary>
public class TreesAndTablesTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "r56-" + Guid.NewGuid().ToString("N"));
    // The toolbox popup's tree, in the user data folder.
    private static readonly string SavedToolbox = AppStorage.UserDataStore.GetDataFilePath() + "工具箱.xml";

    public TreesAndTablesTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        File.Delete(SavedToolbox);
        Directory.Delete(folder, true);
    }

    private static TreeView TreeOf(Form form) => form.Controls.OfType<TreeView>().Single();

    [Fact]
    public void Table_files_keep_column_types_and_every_sheet_through_both_tree_xml_helpers()
    {
        DataTable parts = new DataTable("Parts");
        parts.Columns.Add("Name");
        parts.Columns.Add("Count", typeof(int));
        parts.Rows.Add("bolt", 4);
        string path = Path.Combine(folder, "sub", "parts.xml");

        // The folder is made on the way; the caller's table stays out of the written DataSet.
        Assert.True(TreeXmlSync.TreeXmlBridge.SaveTable(path, parts, false));
        Assert.Null(parts.DataSet);
        DataTable read = (DataTable)TreeXmlExport.TreeExportHelper.LoadTable(path, false);
        Assert.Equal(typeof(int), read.Columns["Count"].DataType);
        Assert.Equal(4, read.Rows[0]["Count"]);

        DataSet sheets = new DataSet();
        sheets.Tables.Add(parts.Copy());
        sheets.Tables.Add(new DataTable("Empty"));
        Assert.True(TreeXmlExport.TreeExportHelper.SaveDataSet(path, sheets, false));
        DataSet back = (DataSet)TreeXmlSync.TreeXmlBridge.LoadDataSet(path);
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

    // The outline editor (TreeEditor.MainForm, id 500) keeps its tree beside the program: startup folder + S115972.
    private static readonly string SavedOutlineTree = Application.StartupPath + "S115972";

    private static TreeEditor.MainForm OpenOutlineEditor()
    {
        File.Delete(SavedOutlineTree);
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(500, false);
        return Assert.IsType<TreeEditor.MainForm>(form);
    }

    private static void ClickItem(object form, string name) => Field<ToolStripItem>(form, name).PerformClick();

    [Fact]
    public void Outline_editor_loads_edits_searches_and_saves_a_text_outline_and_keeps_its_tree_on_close()
    {
        TreeEditor.MainForm form = OpenOutlineEditor();
        TreeView tree = Field<TreeView>(form, "treeView");
        Assert.Empty(tree.Nodes);
        // One level of indent is the hidden text S116158; the loader strips 3 characters per level (the hidden
        // text's length), so under the placeholder a child keeps "6158" before its text.
        string outline = Path.Combine(folder, "outline.txt");
        File.WriteAllText(outline, "\r\nHoles\r\nS116158M6\r\nS116158M8\r\n\r\nSlots\r\n");
        LauncherTests.Invoke(form, "LoadTreeFromText", outline, false);
        Assert.Equal(new[] { "Holes", "Slots" }, Texts(tree.Nodes));
        Assert.Equal(new[] { "6158M6", "6158M8" }, Texts(tree.Nodes[0].Nodes));
        Assert.Equal(0, tree.Nodes[0].ImageIndex);

        // Context menu: move M8 up, indent Slots under Holes, then un-indent it back to the top before Holes.
        tree.SelectedNode = tree.Nodes[0].Nodes[1];
        ClickItem(form, "tooltipText");
        Assert.Equal(new[] { "6158M8", "6158M6" }, Texts(tree.Nodes[0].Nodes));
        tree.SelectedNode = tree.Nodes[1];
        ClickItem(form, "buildNumber");
        Assert.Equal(new[] { "6158M8", "6158M6", "Slots" }, Texts(tree.Nodes[0].Nodes));
        ClickItem(form, "encodingName");
        Assert.Equal(new[] { "Slots", "Holes" }, Texts(tree.Nodes));

        // Search marks the matches; "insert" copies the node's text into the text box, once.
        Field<ToolStripTextBox>(form, "inputBox").Text = "M6";
        ClickItem(form, "lockToken");
        TreeNode m6 = tree.Nodes[1].Nodes[1];
        Assert.NotEqual(tree.BackColor, m6.BackColor);
        Assert.Equal(tree.BackColor, tree.Nodes[0].BackColor);
        tree.SelectedNode = m6;
        form.CurrentFilePath.Text = "";
        ClickItem(form, "modeName");
        ClickItem(form, "modeName");
        Assert.Equal("6158M6", form.CurrentFilePath.Text);

        // Save as text: the indent text once per level.
        string saved = Path.Combine(folder, "saved.txt");
        Exception opened = Record.Exception(() => LauncherTests.Invoke(form, "SaveTreeAsText", tree, saved));
        Assert.True(opened == null || opened.InnerException is System.ComponentModel.Win32Exception);  // no program opens .txt here
        Assert.Equal(new[] { "Slots", "Holes", "S1161586158M8", "S1161586158M6" }, File.ReadAllLines(saved).Where(l => l.Length > 0));

        form.Close();
        TreeEditor.MainForm again = Assert.IsType<TreeEditor.MainForm>(ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(500, false));
        Assert.NotSame(form, again);
        Assert.Equal(new[] { "Slots", "Holes" }, Texts(Field<TreeView>(again, "treeView").Nodes));
        again.Close();
        File.Delete(SavedOutlineTree);
    }

    [Fact]
    public void Outline_editor_tells_of_an_unreadable_saved_tree_and_does_not_write_over_it()
    {
        File.WriteAllText(SavedOutlineTree, "<TreeView><node text=\"Holes\"");
        int told = 0;
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) => { foreach (Form shown in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { told++; shown.Close(); } };
        closer.Start();
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(500, false);
        form.Close();
        closer.Stop();
        Assert.Equal(1, told);
        Assert.Equal("<TreeView><node text=\"Holes\"", File.ReadAllText(SavedOutlineTree));
        File.Delete(SavedOutlineTree);
    }

    [Fact]
    public void Outline_editor_text_box_lines_lose_their_numbers_and_only_top_level_deletes_ask()
    {
        TreeEditor.MainForm form = OpenOutlineEditor();
        TextBox box = form.CurrentFilePath;
        box.Lines = new[] { "12Bolt", "3x", "Nut" };
        ClickItem(form, "hoverIndex");
        Assert.Equal(new[] { "Bolt", "x", "Nut" }, box.Lines);

        TreeView tree = Field<TreeView>(form, "treeView");
        TreeNode top = tree.Nodes.Add("Top");
        top.Nodes.Add("Child");
        tree.SelectedNode = top.Nodes[0];
        ClickItem(form, "lastError");
        Assert.Empty(top.Nodes);
        tree.SelectedNode = top;
        Timer closer = new Timer { Interval = 200 };
        bool asked = false;
        closer.Tick += (s, e) => { foreach (Form shown in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { asked = true; shown.Close(); } };
        closer.Start();
        ClickItem(form, "lastError");
        closer.Stop();
        Assert.True(asked);
        Assert.Single(tree.Nodes);
        form.Close();
        File.Delete(SavedOutlineTree);
    }

    private static DrawingDocument ActiveDrawing(string path)
    {
        SldWorksApplication app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        DrawingDocument drawing = new DrawingDocument(app, path);
        app.Documents.Add(drawing);
        app.Active = drawing;
        return drawing;
    }

    [Fact]
    public void Outline_editor_reads_the_selected_drawing_note_into_the_tree()
    {
        DrawingDocument drawing = ActiveDrawing(Path.Combine(folder, "plate.slddrw"));
        SwNote note = drawing.CurrentSheet.SheetView.AddNote("n1", "BREAK EDGES\r\n\r\nDEBURR");
        ((SwSelectionMgr)drawing.SelectionManager).Select(note, false, 0);
        TreeEditor.MainForm form = OpenOutlineEditor();
        // The entry dialog offers the title (hidden text + document title) and the note's lines; OK takes them.
        Timer ok = new Timer { Interval = 200 };
        ok.Tick += (s, e) => { foreach (Form shown in Application.OpenForms.OfType<TreeViewEditor2.FileSaveDialog>().ToList()) { shown.DialogResult = DialogResult.OK; } };
        ok.Start();
        Field<Button>(form, "scrollOffset").PerformClick();
        ok.Stop();
        TreeView tree = Field<TreeView>(form, "treeView");
        TreeNode entry = tree.Nodes.Cast<TreeNode>().Single();
        Assert.Equal("S117274" + ((ModelDoc2)drawing).GetTitle(), entry.Text);
        Assert.Equal(new[] { "BREAK EDGES", "DEBURR" }, Texts(entry.Nodes));
        form.Close();
        File.Delete(SavedOutlineTree);
    }

    [Fact]
    public void Outline_editor_inserts_the_selected_text_as_a_note_that_follows_the_mouse_until_a_click()
    {
        DrawingDocument drawing = ActiveDrawing(Path.Combine(folder, "notes.slddrw"));
        TreeEditor.MainForm form = OpenOutlineEditor();
        // Character height and size boxes hold hidden texts until the user picks a number.
        Field<ComboBox>(form, "sidebarWidth").Text = "5";
        Field<ComboBox>(form, "headerLabel").Text = "3";
        Field<ComboBox>(form, "currentText").Text = "Arial";
        form.CurrentFilePath.Text = "M6 THRU";
        form.CurrentFilePath.SelectAll();
        Field<Button>(form, "searchTerm").PerformClick();
        SwNote note = drawing.CurrentSheet.SheetView.Notes.Single();
        Assert.Equal("S1176183S117644M6 THRU", note.PropertyLinkedText);
        Assert.Equal(0.005, note.Annotation.TextFormat.CharHeight, 6);
        Assert.Equal("Arial", note.Annotation.TextFormat.TypeFaceName);
        SwMouse mouse = (SwMouse)((IModelDoc2)drawing).IActiveView.GetMouse();
        mouse.Move(10, 20);
        Assert.Equal(new double[] { 10, 20, 0 }, (double[])note.Annotation.GetPosition());
        mouse.LeftButtonDown(30, 40);
        mouse.Move(1, 1);
        Assert.Equal(new double[] { 30, 40, 0 }, (double[])note.Annotation.GetPosition());
        form.Close();
        File.Delete(SavedOutlineTree);
    }

    [Fact]
    public void Outline_editor_note_tools_without_a_drawing_only_tell_the_user()
    {
        SldWorksApplication app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        PartDocument part = new PartDocument(app, Path.Combine(folder, "p.sldprt"));
        app.Documents.Add(part);
        app.Active = part;
        TreeEditor.MainForm form = OpenOutlineEditor();
        form.CurrentFilePath.Text = "x";
        form.CurrentFilePath.SelectAll();
        int told = 0;
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) => { foreach (Form shown in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { told++; shown.Close(); } };
        closer.Start();
        Field<Button>(form, "scrollOffset").PerformClick();
        Field<Button>(form, "searchTerm").PerformClick();
        closer.Stop();
        Assert.Equal(2, told);
        Assert.Empty(Field<TreeView>(form, "treeView").Nodes);
        form.Close();
        File.Delete(SavedOutlineTree);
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

    [Fact]
    public void Folder_tools_merge_keeps_a_cell_with_a_number_marker_that_is_not_a_number()
    {
        // The two number markers are hidden texts (placeholders S120922, S120938): a name holding one is no number.
        string root = Path.Combine(folder, "S120648.x");
        TableTextIO.TableTextConverter io = new TableTextIO.TableTextConverter();
        DataTable main = new DataTable();
        main.Columns.Add("Name");
        main.Rows.Add("boltS120922");
        io.WriteTxt(Path.Combine(root, "S120612"), io.BuildTableText(main), null);
        DataTable pair = new DataTable();
        pair.Columns.Add("Size");
        pair.Rows.Add("M6");
        io.WriteTxt(Path.Combine(folder, "S120660.x", "S120612"), io.BuildTableText(pair), null);
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(501, false);
        Type(form, "folderPathTextBox", root);
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { box.Close(); } };
        closer.Start();
        Click(form, "tableButton");
        closer.Stop();
        DataSet merged = new DataSet();
        merged.ReadXml(Path.Combine(folder, "S120648S116670"));
        Assert.Equal("boltS120922", merged.Tables[0].Rows[0]["Name"]);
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
            foreach (TableEditor.InputDialog dialog in Application.OpenForms.OfType<TableEditor.InputDialog>().ToList())
            {
                dialog.ValueTextBox.Text = name;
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
