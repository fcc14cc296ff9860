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

/// <summary>R2-6: the small windows opened through the launcher's id table, and the table/text helpers.</summary>
public class R26Tests : IDisposable
{
    private readonly string root = Path.Combine(Path.GetTempPath(), "r26-" + Guid.NewGuid().ToString("N"));

    public R26Tests()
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
        // The folders are named by hidden strings: they run on the placeholders.
        string data = AppStorage.UserDataStore.GetDataFilePath();
        string help = data + "S23620";
        Directory.CreateDirectory(help + "S437338");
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
            Directory.Delete(help + "S437338", true);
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
}
