using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>The small windows opened through the launcher's id table, and the table/text helpers.</summary>
public class TablesAndSmallWindowsTests : IDisposable
{
    private readonly string root = Path.Combine(Path.GetTempPath(), "r26-" + Guid.NewGuid().ToString("N"));

    public TablesAndSmallWindowsTests()
    {
        Directory.CreateDirectory(root);
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        Directory.Delete(root, true);
    }

    private static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    private static void Call(object target, string name, params object[] args)
    {
        target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
    }

    private static Form Open(int id)
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(id, false);
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void BrowserTabs_opens_on_the_help_address_built_from_the_program_status()
    {
        // Load builds the address (base + hidden template S254514 with the status) and navigates: a text
        // that is no absolute address would throw out of Show. Mono's WebBrowser has no engine here, so
        // the address it was given cannot be read back from it.
        Form form = Open(180);
        Assert.True(form.Visible);
        Assert.True(form.TopMost);
        Assert.True(new Uri(HostBridge.DefaultValues.GetBaseAddress() + "S254514" + Toolbar.Loader.FormHost.StatusText()).IsAbsoluteUri);
    }

    [Fact]
    public void ButtonLayoutDemo_close_button_closes_the_window()
    {
        Form form = Open(181);
        Assert.True(form.Visible);
        Call(form, "closeButton_Click", null, EventArgs.Empty);
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void DirectoryBrowser_lists_the_help_folder_and_highlights_the_clicked_node()
    {
        // The folders, made with the data folder, are named by hidden strings: they run on the placeholders.
        string data = AppStorage.UserDataStore.GetDataFilePath();
        string help = data + "S23620";
        Directory.CreateDirectory(Path.Combine(help, "02_Chapter"));
        Directory.CreateDirectory(Path.Combine(help, "S95686hidden"));
        File.WriteAllText(Path.Combine(help, "03_Intro.txt"), "x");
        File.WriteAllText(Path.Combine(help, "02_Chapter", "page.txt"), "y");
        try
        {
            Form form = Open(182);
            TreeView tree = Field<TreeView>(form, "treeView");
            string[] texts = tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
            Assert.Contains("_Intro.txt", texts);
            Assert.Contains("_Chapter", texts);
            Assert.DoesNotContain(texts, t => t.StartsWith("S95686"));
            TreeNode chapter = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "_Chapter");
            Assert.Equal("page.txt", chapter.Nodes[0].Name);
            TreeNode intro = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "_Intro.txt");
            Call(form, "Tree_MouseDown", tree, new MouseEventArgs(MouseButtons.Left, 1, intro.Bounds.X + 2, intro.Bounds.Y + 2, 0));
            Assert.Same(intro, tree.SelectedNode);
            Assert.Equal(System.Drawing.Color.Blue, intro.ForeColor);
            // A click on empty space changes nothing.
            Call(form, "Tree_MouseDown", tree, new MouseEventArgs(MouseButtons.Left, 1, 2, tree.Height - 2, 0));
            Assert.Same(intro, tree.SelectedNode);
        }
        finally
        {
            Directory.Delete(help, true);
        }
    }

    [Fact]
    public void DirectoryBrowser_lists_a_nested_folder_under_its_parent()
    {
        string help = AppStorage.UserDataStore.GetDataFilePath() + "S23620";
        Directory.CreateDirectory(Path.Combine(help, "Chapter", "Section"));
        try
        {
            TreeView tree = Field<TreeView>(Open(182), "treeView");
            Assert.DoesNotContain(tree.Nodes.Cast<TreeNode>(), n => n.Name == "Section");
            Assert.Equal("Section", tree.Nodes["Chapter"].Nodes["Section"].Name);
        }
        finally
        {
            Directory.Delete(Path.Combine(help, "Chapter"), true);
        }
    }

    [Fact]
    public void DocumentTools_restores_its_drawing_list_deletes_selected_and_saves_on_close()
    {
        // The list is kept under the hidden key S129056, items separated by '∴'.
        SettingsStore.SettingsManager.SaveSetting("S129056", "a.slddrw∴b.slddrw∴c.slddrw", true);
        Form form = Open(183);
        ListBox list = Field<ListBox>(form, "lsDwgPath");
        Assert.Equal(new[] { "a.slddrw", "b.slddrw", "c.slddrw" }, list.Items.Cast<string>());
        // The toolbar panel is hosted inside the window.
        Assert.Same(Field<Panel>(form, "panel1"), Field<SwToolbarForms.ToolbarForm>(form, "toolbar").PresentationHost.Parent);
        list.SelectionMode = SelectionMode.MultiExtended;
        list.SelectedIndices.Add(0);
        list.SelectedIndices.Add(2);
        Call(form, "Lsdwgpath_KeyDown", list, new KeyEventArgs(Keys.Delete));
        Assert.Equal(new[] { "b.slddrw" }, list.Items.Cast<string>());
        // Another key leaves the list alone.
        list.SelectedIndex = 0;
        Call(form, "Lsdwgpath_KeyDown", list, new KeyEventArgs(Keys.Back));
        Assert.Single(list.Items);
        form.Close();
        Assert.Equal("b.slddrw", SettingsStore.SettingsManager.ReadStringSetting("S129056"));
    }

    /// <summary>Runs the action while a timer closes any message box it shows; returns the messages reported meanwhile.</summary>
    private static string WithMessagesClosed(Action action)
    {
        string before = ComHelpers.ComHelper.ReportedMessages;
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { box.Close(); } };
        closer.Start();
        try
        {
            action();
        }
        finally
        {
            closer.Stop();
        }
        return ComHelpers.ComHelper.ReportedMessages.Substring(before.Length);
    }

    [Fact]
    public void GridForm_menu_renames_headers_selects_a_column_and_opens_the_grid_windows()
    {
        // A grid tool borrows the menu as the SQL table editor does (UpdateContextMenu).
        Form host = new Form();
        DataGridView grid = new DataGridView { AllowUserToAddRows = false };
        host.Controls.Add(grid);
        host.Show();
        grid.ContextMenuStrip = (ContextMenuStrip)new DataGridTools.GridForm().contextMenuSource;
        grid.Columns.Add("a", "a");
        grid.Columns.Add("b", "b");
        grid.Columns.Add("c", "c");
        grid.Rows.Add("Id", "", "Id");
        grid.Rows.Add("1", "2", "3");
        ContextMenuStrip menu = grid.ContextMenuStrip;
        // Mono sets the menu's source control only on a real right click; .NET also on Show(control, point).
        typeof(ContextMenuStrip).GetField("source_control", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(menu, grid);
        menu.Show(grid, new System.Drawing.Point(5, 5));
        Application.DoEvents();
        menu.Close();
        ToolStripItem Item(string name) => menu.Items[name];

        Item("control2").PerformClick();
        // Empty header cells and repeated texts keep the old name.
        Assert.Equal(new[] { "Id", "b", "c" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
        Assert.Contains("Id" + Environment.NewLine + "b" + Environment.NewLine + "c", WithMessagesClosed(() => Item("control1").PerformClick()));

        grid.ClearSelection();
        grid.CurrentCell = grid.Rows[1].Cells[2];
        Item("control3").PerformClick();
        Assert.True(grid.Rows[0].Cells[2].Selected && grid.Rows[1].Cells[2].Selected);
        Assert.False(grid.Rows[0].Cells[0].Selected);

        // The column-settings item is shown on request only; both items open their window on the grid.
        Assert.False(Item("visibleTarget").Available);
        Item("visibleTarget").PerformClick();
        Item("Slot44").PerformClick();
        Assert.Single(Application.OpenForms.OfType<App.ColumnSettings.ColumnSettingsForm>());
        Assert.Single(Application.OpenForms.OfType<GridForms.GridReportForm>());
    }

    [Fact]
    public void ColorGridApp_reads_the_mode_list_gives_its_colours_and_saves_it_on_close()
    {
        // Mode 2 (the layer exporter's) keeps its list in the hidden file name S454394 of the data folder.
        string file = AppStorage.UserDataStore.GetDataFilePath() + "S454394";
        File.WriteAllLines(file, new[] { "255,0,0", "1,2", "bad,x,y", "0,128,255" });
        Form form = null;
        string messages = WithMessagesClosed(() => form = Open(184));
        // A text that is no colour is reported and taken as red.
        Assert.Contains("bad,x,y", messages);
        ColorGridApp.MainForm grid = (ColorGridApp.MainForm)form;
        List<System.Drawing.Color> colors = null;
        WithMessagesClosed(() => colors = grid.CollectRowColors());
        Assert.Equal(new[] { System.Drawing.Color.FromArgb(255, 0, 0), System.Drawing.Color.Red, System.Drawing.Color.FromArgb(0, 128, 255) }, colors);
        DataGridView view = Field<DataGridView>(form, "dataGridView1");
        Assert.Equal(System.Drawing.Color.FromArgb(0, 128, 255), view.Rows[3].Cells[0].Style.BackColor);
        view.ClearSelection();
        view.Rows[0].Cells[0].Selected = true;
        Call(form, "deleteButton_Click", null, EventArgs.Empty);
        WithMessagesClosed(() => form.Close());
        // Rows too short to be a colour are dropped on saving.
        Assert.Equal(new[] { "bad,x,y", "0,128,255" }, File.ReadAllLines(file));
        // The layer exporter reads the same list: no bad line is left for it.
        File.Delete(file);
    }

    [Fact]
    public void DataGridApp_shows_the_given_table_and_keeps_its_window_position()
    {
        DataGridApp.MainForm form = new DataGridApp.MainForm(Table(new[] { "a", "b" }, new[] { "c", "d" }));
        form.currentFilter = "x";
        form.Show();
        DataGridView grid = Field<DataGridView>(form, "dataGridView1");
        Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
        Assert.Equal("x", grid.Tag);
        form.Location = new System.Drawing.Point(40, 50);
        form.Close();
        // Saved under the hidden key S140604 (with the settings prefix S329002), parts joined by the hidden S4176.
        Assert.Equal("40S417650", SettingsStore.SettingsManager.ReadStringSetting("S329002S140604"));
    }

    [Fact]
    public void DataGridViewer_shows_the_given_table_and_keeps_its_window_position()
    {
        DataTable table = Table(new[] { "a", "b" }, new[] { "c", "d" }, new[] { "e", "f" });
        DataGridViewer.DataGridViewerForm form = new DataGridViewer.DataGridViewerForm(table);
        form.GridTag = "filter";
        form.Show();
        DataGridView grid = Field<DataGridView>(form, "dataGridView");
        Assert.Same(table, grid.DataSource);
        Assert.Equal("filter", grid.Tag);
        // Edits in the grid reach the caller's table.
        grid.Rows[0].Cells[0].Value = "z";
        grid.EndEdit();
        Assert.Equal("z", table.Rows[0][0]);
        form.Location = new System.Drawing.Point(60, 70);
        form.Close();
        Assert.Equal("60S417670", SettingsStore.SettingsManager.ReadStringSetting("S329002S438858"));
    }

    private static DataTable Table(params string[][] rows)
    {
        DataTable table = new DataTable();
        for (int i = 0; i < rows[0].Length; i++)
        {
            table.Columns.Add("c" + i);
        }
        foreach (string[] row in rows)
        {
            table.Rows.Add(row);
        }
        return table;
    }

    [Fact]
    public void TableUtilities_drops_empty_and_constant_columns_and_empty_rows()
    {
        DataTableTools.TableUtilities tools = new DataTableTools.TableUtilities();
        DataTable table = Table(new[] { "a", "", "k" }, new[] { "b", "", "k" }, new[] { "", "", "" });
        tools.RemoveEmptyRows(table);
        Assert.Equal(2, table.Rows.Count);
        tools.CollapseSingleValueColumns(table);
        Assert.Equal(new[] { "c0" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        // One row: nothing is collapsed.
        DataTable single = Table(new[] { "a", "" });
        Assert.Equal(2, tools.CollapseSingleValueColumns(single).Columns.Count);
        Assert.Equal(1, tools.RemoveEmptyColumns(ref single).Columns.Count);
    }

    [Fact]
    public void TableUtilities_closest_row_above_and_array_copy()
    {
        DataTableTools.TableUtilities tools = new DataTableTools.TableUtilities();
        DataTable table = Table(new[] { "9" }, new[] { "15" }, new[] { "12" });
        Assert.Equal("12", tools.FindClosestRow(table, "c0", 10)[0]);
        Assert.Null(tools.FindClosestRow(table, "c0", 15));
        object[,] array = tools.ToObjectArray(table);
        Assert.Equal("15", array[1, 0]);
        Assert.Equal(3, array.GetLength(0));
    }

    [Fact]
    public void TableExporter_reads_text_files_and_decodes_shifted_text()
    {
        DataTableTextExport.TableExporter exporter = new DataTableTextExport.TableExporter();
        Assert.Equal("", exporter.ReadText(Path.Combine(root, "missing.txt"), Encoding.UTF8, true));
        Assert.Equal("", exporter.ExportTable(null));
        // Two equal marker characters 1111, then each character shifted up by 1, 2, 3, ...
        string encoded = new string((char)1111, 2) + (char)('a' + 1) + (char)('b' + 2) + (char)('c' + 3);
        string path = Path.Combine(root, "enc.txt");
        File.WriteAllText(path, encoded, Encoding.UTF8);
        Assert.Equal("abc", exporter.ReadText(path, Encoding.UTF8, true));
        Assert.Equal(encoded, exporter.ReadText(path, Encoding.UTF8, false));
        // Text without the marker pair is returned as it is.
        Assert.Equal("plain", exporter.ApplyCharShift("plain"));
    }

    [Fact]
    public void Tab_separated_files_load_as_text_tables_and_lookups()
    {
        string path = Path.Combine(root, "t.txt");
        File.WriteAllText(path, "name\tvalue\na\t1\nb\t2\t9\na\t3\nc\n");
        DataTable loaded = CsvImport.CsvTableLoader.ReadDelimitedTable(path, Encoding.UTF8);
        Assert.Equal(typeof(string), loaded.Columns[0].DataType);
        Assert.Equal(4, loaded.Rows.Count);
        Assert.Null(CsvImport.CsvTableLoader.ReadDelimitedTable(Path.Combine(root, "none.txt"), Encoding.UTF8));

        CsvImport.CsvImporter importer = new CsvImport.CsvImporter();
        DataTable table = importer.LoadTable(path);
        Assert.Equal(DBNull.Value, table.Rows[3][1]);
        Dictionary<string, string> lookup = importer.BuildLookup(table, "name", "value");
        // The first row of a key wins; a missing value column gives empty values.
        Assert.Equal("1", lookup["a"]);
        Assert.Equal("", importer.BuildLookup(table, "name", "nothing")["b"]);
        Assert.Empty(importer.BuildLookup(table, "nothing", "value"));
    }

    [Fact]
    public void Tab_separated_files_load_while_another_handle_holds_them_open_for_reading_only()
    {
        string path = Path.Combine(root, "held.txt");
        File.WriteAllText(path, "name\tvalue\na\t1\n");
        using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            Assert.Equal("1", CsvImport.CsvTableLoader.ReadDelimitedTable(path, Encoding.UTF8).Rows[0][1]);
            Assert.Equal("1", new CsvImport.CsvImporter().LoadTable(path).Rows[0][1]);
        }
    }

    [Fact]
    public void CsvConverter_converts_a_table_with_no_columns()
    {
        DataTable table = new DataTable();
        CsvTools.CsvConverter converter = new CsvTools.CsvConverter();
        Assert.Equal("S112400", converter.ToCsv(table));
        table.Rows.Add();
        Assert.Equal("S112400", converter.ToCsv(table));
    }

    [Fact]
    public void DesignerLayout_AClickEmbedsTheTool_ADragSwapsTwoButtons_AndTheOrderIsSavedOnClosing()
    {
        string file = Path.Combine(AppStorage.UserDataStore.GetExecutableFolder(), "DesignerLayout.txt");
        File.Delete(file);
        Form form = Open(880);
        var host = (DesignerLayout.MainForm)form;
        Button a = host.AddToolButton(600, "A", new System.Drawing.Point(5, 5)), b = host.AddToolButton(603, "B", new System.Drawing.Point(5, 60));
        // A press and release within 0.4 s is a click: the tool opens embedded, once.
        Call(form, "OnButtonMouseDown", a, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        Call(form, "OnButtonMouseMove", a, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        Call(form, "ApplyWindowState", 600, false);
        Form tool = Assert.Single(Field<List<Form>>(form, "OpenForms"));
        Assert.IsType<FeatureCleanup.MainForm>(tool);
        Assert.False(tool.TopLevel);
        // The tool has no "ButtonStyle" panel: nothing is adopted, the header shows.
        Assert.True(Field<Panel>(form, "HeaderPanel").Visible);
        // A slower drag that drops A onto B swaps the two.
        Call(form, "OnButtonMouseDown", a, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        form.GetType().GetField("LastClickTicks", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 0L);
        Call(form, "OnButtonMouseMove", a, new MouseEventArgs(MouseButtons.Left, 1, 10, 65, 0));
        Assert.Equal(new System.Drawing.Point(5, 60), a.Location);
        Assert.Equal(new System.Drawing.Point(5, 5), b.Location);
        form.Close();
        Assert.True(tool.IsDisposed);
        Assert.Equal("600,5,60,603,5,5,", File.ReadAllText(file));
        // The next window puts the buttons where the file says.
        form = Open(880);
        host = (DesignerLayout.MainForm)form;
        b = host.AddToolButton(603, "B", new System.Drawing.Point(5, 60));
        Call(form, "LoadControlLayout");
        Assert.Equal(new System.Drawing.Point(5, 5), b.Location);
        File.Delete(file);
    }
}

/// <summary>DataGridTools.DataGridHelper, the grid helper the grid tools hand their grids to.</summary>
public class GridHelperTests : IDisposable
{
    private readonly Form host = new Form();

    public void Dispose()
    {
        host.Dispose();
    }

    /// <summary>A shown grid with the columns given and one row per value array; no new-row placeholder.</summary>
    private DataGridView Grid(string[] columns, params string[][] rows)
    {
        DataGridView grid = new DataGridView { AllowUserToAddRows = false };
        foreach (string column in columns)
        {
            grid.Columns.Add(column, column);
        }
        foreach (string[] row in rows)
        {
            grid.Rows.Add(row);
        }
        host.Controls.Add(grid);
        host.Show();
        grid.ClearSelection();
        return grid;
    }

    private static string[] Column0(DataGridView grid) =>
        grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();

    [Fact]
    public void RowValuesGiveTextsAndNullForBlankRows()
    {
        DataGridView grid = Grid(new[] { "a", "b" }, new[] { "x", null }, new[] { "  ", "" });
        Assert.Equal(new[] { "x", "" }, DataGridTools.DataGridHelper.GetRowValues(grid.Rows[0], true));
        Assert.Null(DataGridTools.DataGridHelper.GetRowValues(grid.Rows[1], true));
        Assert.Equal(new[] { "  ", "" }, DataGridTools.DataGridHelper.GetRowValues(grid.Rows[1], false));
    }

    [Fact]
    public void RepeatedSearchFindsEachOfMatchesThatAreNotAdjacent()
    {
        DataGridView grid = Grid(new[] { "Part" }, new[] { "bolt" }, new[] { "nut" }, new[] { "bolt" }, new[] { "nut" }, new[] { "bolt" });
        int[] found = Enumerable.Range(0, 3).Select(i => DataGridTools.DataGridHelper.FindRowByValue("Part", "bolt", ref grid).Index).ToArray();
        Assert.Equal(new[] { 0, 2, 4 }, found.OrderBy(i => i).ToArray());
    }

    [Fact]
    public void MoveRowUpAndDownSwapFirstCellsAndStopAtTheEnds()
    {
        DataGridView grid = Grid(new[] { "a", "b" }, new[] { "1", "p" }, new[] { "2", "q" }, new[] { "3", "r" });
        grid.Rows[1].Cells[0].Selected = true;
        DataGridTools.DataGridHelper.MoveRowUp(ref grid);
        Assert.Equal(new[] { "2", "1", "3" }, Column0(grid));
        Assert.Equal("q", grid.Rows[1].Cells[1].Value);
        DataGridTools.DataGridHelper.MoveRowUp(ref grid);
        Assert.Equal(new[] { "2", "1", "3" }, Column0(grid));
        grid.ClearSelection();
        grid.Rows[2].Cells[0].Selected = true;
        DataGridTools.DataGridHelper.MoveRowDown(ref grid);
        Assert.Equal(new[] { "2", "1", "3" }, Column0(grid));
    }

    [Fact]
    public void RowMovesReinsertUnboundRowsAndTradeBoundTableRows()
    {
        DataGridView grid = Grid(new[] { "a" }, new[] { "1" }, new[] { "2" }, new[] { "3" }, new[] { "4" });
        grid.Rows[3].Cells[0].Selected = true;
        DataGridTools.DataGridHelper.SyncTableRows(ref grid, 9);
        Assert.Equal(new[] { "4", "1", "2", "3" }, Column0(grid));
        grid.ClearSelection();
        grid.Rows[1].Cells[0].Selected = true;
        DataGridTools.DataGridHelper.SyncDataRowsToGrid(ref grid, 2);
        Assert.Equal(new[] { "4", "2", "3", "1" }, Column0(grid));

        DataTable table = new DataTable();
        table.Columns.Add("a");
        foreach (string value in new[] { "1", "2", "3" })
        {
            table.Rows.Add(value);
        }
        DataGridView bound = new DataGridView { AllowUserToAddRows = false, DataSource = table };
        host.Controls.Add(bound);
        bound.ClearSelection();
        bound.Rows[2].Cells[0].Selected = true;
        DataGridTools.DataGridHelper.SyncTableRows(ref bound, 2);
        Assert.Equal(new[] { "3", "2", "1" }, table.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray());
    }

    [Fact]
    public void DeleteSelectedRowsRemovesEachSelectedRow()
    {
        DataGridView grid = Grid(new[] { "a" }, new[] { "1" }, new[] { "2" }, new[] { "3" }, new[] { "4" }, new[] { "5" });
        grid.Rows[1].Cells[0].Selected = true;
        grid.Rows[3].Cells[0].Selected = true;
        DataGridTools.DataGridHelper.DeleteSelectedRows(ref grid);
        Assert.Equal(new[] { "1", "3", "5" }, Column0(grid));
    }

    [Fact]
    public void ActivateDocumentOpensTheFileNamedInTheSelectedCellsTooltip()
    {
        string dir = Path.Combine(Path.GetTempPath(), "r26grid-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "p.sldprt"), "<document type='1'><configuration name='Default' /></document>");
        SolidWorks.Interop.sldworks.SldWorksApplication app = new SolidWorks.Interop.sldworks.SldWorksApplication();
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
        try
        {
            // A cell whose text starts with the hidden marker 181380 (placeholder S181380) names its document in its tooltip.
            DataGridView grid = Grid(new[] { "a" }, new[] { "S181380 p" }, new[] { "S181380 q" });
            grid.Rows[0].Cells[0].ToolTipText = Path.Combine(dir, "p.sldprt");
            grid.Rows[1].Cells[0].ToolTipText = Path.Combine(dir, "q.sldprt");
            grid.Rows[1].Cells[0].Selected = true;
            DataGridTools.DataGridHelper.ActivateSolidWorksDocument(ref grid);
            Assert.Null(app.ActiveDoc);
            grid.ClearSelection();
            grid.Rows[0].Cells[0].Selected = true;
            DataGridTools.DataGridHelper.ActivateSolidWorksDocument(ref grid);
            Assert.Equal(Path.Combine(dir, "p.sldprt"), ((SolidWorks.Interop.sldworks.ModelDoc2)app.ActiveDoc).GetPathName());
        }
        finally
        {
            BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
            SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void FilePathsComeUniqueFromThePathColumn()
    {
        // The path column's name and the extension are hidden texts: placeholders S16100 and S23720.
        DataGridView grid = Grid(new[] { "S16100" }, new[] { "c:/a/p.sldprt∴Cfg" }, new[] { "c:/a/p.sldprt∴Cfg" },
            new[] { "" }, new[] { "c:/a/q.sldasm" });
        Assert.Equal(new[] { "c:/a/p.sldprt", "c:/a/q.sldasm" }, DataGridTools.DataGridHelper.GetFilePaths(false, true, ref grid, false, false));
        Assert.Equal(new[] { "c:/a/pS23720", "c:/a/qS23720" }, DataGridTools.DataGridHelper.GetFilePaths(false, true, ref grid, true, false));
        Assert.Equal(new[] { "c:/a/p.sldprtS9662CfgS9668", "c:/a/q.sldasm" }, DataGridTools.DataGridHelper.GetFilePaths(false, true, ref grid, false, true));
        DataGridView other = Grid(new[] { "Path" }, new[] { "c:/a/p.sldprt" });
        Assert.Empty(DataGridTools.DataGridHelper.GetFilePaths(false, true, ref other, false, false));
    }
}
