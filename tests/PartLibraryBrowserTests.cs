using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>
/// The part-library browser (App.Automation.ConfigurationForm, id 760). Its hidden texts are placeholders, the
/// path separator too ("S2712"), so the library root of mode 0 is the folder named base + "S27120S2712" and a node's
/// path is that root followed directly by the node's name.
/// </summary>
public class PartLibraryBrowserTests : IDisposable
{
    readonly string library = Path.Combine(Path.GetTempPath(), "r15-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
    readonly SldWorksApplication app;
    readonly string savedTree = AppStorage.UserDataStore.GetDataFilePath() + "S27120S284352";
    readonly string fallbackRoot = AppStorage.UserDataStore.GetDataFilePath() + "S27120S2712";

    public PartLibraryBrowserTests()
    {
        Directory.CreateDirectory(library);
        app = (SldWorksApplication)Microsoft.VisualBasic.Interaction.CreateObject("SldWorks.Application");
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.AttachAndShowApp(app);
        AppStorage.UserDataStore.strLibPath = library;
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        AppState.TreeNodeBuilder.UsePrimaryRoot = false;
        AppStorage.UserDataStore.strLibPath = "";
        Directory.Delete(library, true);
        File.Delete(savedTree);
        File.Delete(fallbackRoot + "bracket.sldprt");
    }

    static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    static App.Automation.ConfigurationForm Open()
    {
        App.Automation.ConfigurationForm form = (App.Automation.ConfigurationForm)AppMonitor.FindOrCreateForm(760, false);
        form.Show();
        Application.DoEvents();
        return form;
    }

    static TreeView Tree(Form form) => Field<TreeView>(form, "treeView");

    static void Menu(Form form, int index) => Field<ContextMenuStrip>(form, "control02").Items[index].PerformClick();

    /// <summary>The library on the primary root: folders Bolts and Nuts, and the files of the Bolts node.</summary>
    string MakeLibrary()
    {
        string root = library + "S27120S2712";
        Directory.CreateDirectory(Path.Combine(root, "Bolts"));
        Directory.CreateDirectory(Path.Combine(root, "Nuts"));
        // The Bolts node's own folder: the root joined to its name by the (placeholder) separator.
        Directory.CreateDirectory(Path.Combine(root + "Bolts", "M6"));
        // A library file: its second and third lines name the model (no extension matches the placeholders: no node).
        File.WriteAllLines(Path.Combine(root + "Bolts", "m6x20.sldprt"), new[] { "", "m6x20", ".sldprt" });
        AppState.TreeNodeBuilder.UsePrimaryRoot = true;
        return root;
    }

    /// <summary>The tree saved at the last close (user-data root), holding one part node, and that part's file.</summary>
    string MakeSavedPart()
    {
        File.WriteAllText(savedTree, "<TreeView><node text=\"bracket\" name=\"bracket.sldprt\" tag=\"\" imageindex=\"1\" selectedimageindex=\"1\" checked=\"False\" /></TreeView>");
        string part = fallbackRoot + "bracket.sldprt";
        File.WriteAllText(part, "");
        return part;
    }

    static void Select(Form form, string name)
    {
        Tree(form).SelectedNode = Tree(form).Nodes[name];
        Application.DoEvents();
    }

    [Fact]
    public void The_tree_lists_the_library_folders_and_a_selected_folder_lists_its_files()
    {
        MakeLibrary();
        Form form = Open();

        Assert.Equal(new[] { "Bolts", "Nuts" }, Tree(form).Nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(n => n));
        Tree(form).Nodes["Bolts"].Expand();
        Assert.Equal(new[] { "M6" }, Tree(form).Nodes["Bolts"].Nodes.Cast<TreeNode>().Select(n => n.Name));

        Select(form, "Bolts");
        DataGridView grid = Field<DataGridView>(form, "gridSource");
        Assert.Equal("m6x20.sldprt", grid.Rows[0].Cells[0].Value);
        Assert.EndsWith("m6x20.sldprt", (string)grid.Rows[0].Tag);
        Assert.Equal(Color(System.Drawing.Color.Blue), Color(Tree(form).Nodes["Bolts"].ForeColor));
    }

    static int Color(System.Drawing.Color color) => color.ToArgb();

    [Fact]
    public void A_click_on_a_column_header_of_the_file_list_is_ignored()
    {
        MakeLibrary();
        Form form = Open();
        Select(form, "Bolts");
        DataGridView grid = Field<DataGridView>(form, "gridSource");
        // A click on a header cell reaches the grid's CellClick handler with row index -1 (Mono's grid does not raise it).
        typeof(App.Automation.ConfigurationForm).GetMethod("OnGridCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(0, -1) });
        Assert.Equal("m6x20.sldprt", grid.Rows[0].Cells[0].Value);
    }

    [Fact]
    public void Switching_the_root_rebuilds_the_tree_from_the_other_folder()
    {
        MakeLibrary();
        MakeSavedPart();
        Form form = Open();
        Assert.NotNull(Tree(form).Nodes["Bolts"]);

        Field<RadioButton>(form, "control47").Checked = true;
        Application.DoEvents();

        Assert.False(AppState.TreeNodeBuilder.UsePrimaryRoot);
        Assert.Equal(new[] { "bracket.sldprt" }, Tree(form).Nodes.Cast<TreeNode>().Select(n => n.Name));
    }

    [Fact]
    public void Open_file_opens_the_selected_library_model_in_SolidWorks()
    {
        string part = MakeSavedPart();
        Form form = Open();
        Select(form, "bracket.sldprt");

        Menu(form, 3);

        Assert.NotNull(app.GetOpenDocument(part));
    }

    [Fact]
    public void Opening_with_a_configuration_does_nothing_while_unlicensed()
    {
        string part = MakeSavedPart();
        Form form = Open();
        Select(form, "bracket.sldprt");
        Field<TextBox>(form, "control06").Text = "Long";
        Field<CheckBox>(form, "control08").Checked = true;

        Menu(form, 2);

        Assert.Null(app.GetOpenDocument(part));
    }

    [Fact]
    public void Insert_adds_the_selected_file_to_the_active_assembly_only()
    {
        string part = MakeSavedPart();
        string assemblyPath = Path.Combine(library, "frame.sldasm");
        File.WriteAllText(assemblyPath, "");
        Form form = Open();
        Select(form, "bracket.sldprt");
        int errors = 0, warnings = 0;
        string drawingPath = Path.Combine(library, "frame.slddrw");
        File.WriteAllText(drawingPath, "");

        app.OpenDoc6(drawingPath, 3, 0, "", ref errors, ref warnings);
        Menu(form, 4);
        AssemblyDocument assembly = (AssemblyDocument)app.OpenDoc6(assemblyPath, 2, 0, "", ref errors, ref warnings);
        Menu(form, 4);

        Assert.Equal(new[] { part }, assembly.Components.Select(c => c.GetPathName()));
    }

    [Fact]
    public void The_settings_form_opens_for_the_selected_file()
    {
        string part = MakeSavedPart();
        Form form = Open();
        Select(form, "bracket.sldprt");

        Menu(form, 5);
        Menu(form, 6);

        Form[] settings = Application.OpenForms.OfType<Commands.MainForm>().ToArray();
        Assert.Equal(new[] { part, part }, settings.Select(f => Field<object>(f, "inputText")));
        Assert.Equal(new[] { 0, 1 }, settings.Select(f => Field<int>(f, "inputOption")));
    }

    [Fact]
    public void Save_table_writes_the_folder_table_and_the_next_selection_reads_it_back()
    {
        MakeLibrary();
        Form form = Open();
        Select(form, "Bolts");
        DataTable table = new DataTable("Sizes");
        table.Columns.Add("Size");
        table.Rows.Add("M6");
        Field<DataGridView>(form, "dataSource").DataSource = table;

        Menu(form, 9);
        Select(form, "Nuts");
        Select(form, "Bolts");

        DataTable read = (DataTable)Field<DataGridView>(form, "dataSource").DataSource;
        Assert.Equal("M6", read.Rows[0][0]);
    }

    [Fact]
    public void Help_opens_the_help_window()
    {
        Form form = Open();

        Menu(form, 13);

        Assert.Single(Application.OpenForms.OfType<HelpDialogs.HelpDialog>());
    }

    [Fact]
    public void Closing_saves_the_tree_of_the_user_data_root_but_never_that_of_the_library_root()
    {
        MakeLibrary();
        Open().Close();
        Assert.False(File.Exists(savedTree));

        AppState.TreeNodeBuilder.UsePrimaryRoot = false;
        Directory.CreateDirectory(Path.Combine(fallbackRoot, "Screws"));
        try
        {
            Open().Close();
            Assert.Contains("Screws", File.ReadAllText(savedTree));
        }
        finally
        {
            Directory.Delete(fallbackRoot, true);
        }
    }

    /// <summary>
    /// The reference-table window (DataGridApp.ReferenceForm, ReferenceForm.cs), opened the way DrawingExport2's reference
    /// link opens it: the shared table filled with the listed files, then the window shows that table. A refresh with no
    /// row looked up yet makes the empty lookup and changes no row; once a lookup has run, each named row's second
    /// column is written with the lookup of its file (name, extension) and rows with no name are skipped.
    /// </summary>
    [Fact]
    public void Reference_window_shows_the_shared_table_and_refreshes_only_named_rows()
    {
        try
        {
            App.ReferenceUi.ReferenceHelper.FillReferenceTable(true, new System.Collections.Generic.List<string> { @"C:\lib\bolt.sldprt", "" });
            DataTable table = (DataTable)App.ReferenceUi.ReferenceHelper.ReferenceTable;
            DataGridApp.ReferenceForm form = new DataGridApp.ReferenceForm();
            form.Show();
            Application.DoEvents();
            Assert.Same(table, Field<DataGridView>(form, "dataGrid").DataSource);
            Assert.Equal(2, Field<DataGridView>(form, "dataGrid").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

            App.ReferenceUi.ReferenceHelper.LastSelected = null;
            Field<Button>(form, "actionButton").PerformClick();
            Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal(DBNull.Value, r[1]));

            App.ReferenceUi.ReferenceHelper.LastSelected = table.Rows[0];
            Field<Button>(form, "actionButton").PerformClick();
            Assert.IsType<string>(table.Rows[0][1]);
            Assert.Equal(DBNull.Value, table.Rows[1][1]);
        }
        finally
        {
            App.ReferenceUi.ReferenceHelper.ReferenceTable = null;
            App.ReferenceUi.ReferenceHelper.LastSelected = null;
        }
    }
}
