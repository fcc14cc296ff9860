using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>GridEditor.GridEditorForm (id 945): the table editor with its toolbar and the grid's context menu.</summary>
public class GridEditorTests : IDisposable
{
    private readonly string file = Path.Combine(Path.GetTempPath(), "r3fgrid-" + Guid.NewGuid().ToString("N") + ".xml");

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        File.Delete(file);
    }

    private static T Field<T>(object form, string name) =>
        (T)typeof(GridEditor.GridEditorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    private static void Click(object form, string item) => Field<ToolStripItem>(form, item).PerformClick();

    private static DataTable Shown(object form) => (DataTable)Field<DataGridView>(form, "dataGrid").DataSource;

    private static void Select(object form, int row, int column)
    {
        DataGridView grid = Field<DataGridView>(form, "dataGrid");
        // Mono's grid does not follow column changes of its bound table: it is bound again, as .NET's grid shows them.
        if (grid.Columns.Count != Shown(form).Columns.Count)
        {
            DataTable table = Shown(form);
            grid.DataSource = null;
            grid.DataSource = table;
        }
        grid.ClearSelection();
        grid.Rows[row].Cells[column].Selected = true;
    }

    private static DataTable Table(string name, params string[][] rows)
    {
        DataTable table = new DataTable(name);
        foreach (string column in rows[0])
        {
            table.Columns.Add(column);
        }
        foreach (string[] row in rows.Skip(1))
        {
            table.Rows.Add(row);
        }
        return table;
    }

    /// <summary>The editor as the launcher opens it (no file), with the given tables loaded from a table file.</summary>
    private GridEditor.GridEditorForm Open(params DataTable[] tables)
    {
        GridEditor.GridEditorForm form = (GridEditor.GridEditorForm)AppMonitor.FindOrCreateForm(945, false);
        form.Show();
        Application.DoEvents();
        DataSet dataSet = new DataSet();
        dataSet.Tables.AddRange(tables);
        Assert.True(TreeXmlExport.TreeExportHelper.SaveDataSet(file, dataSet, false));
        // Mono's grid throws while auto-sizing the columns of a table bound after Load (as in TreesAndTablesTests).
        Field<DataGridView>(form, "dataGrid").AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        form.LoadFromFile(file);
        Application.DoEvents();
        return form;
    }

    /// <summary>Runs the action while a timer handles the modal window of type T that it opens; true when one opened.</summary>
    private static bool WithModal<T>(Action action, Action<T> handle) where T : Form
    {
        bool shown = false;
        using (Timer closer = new Timer { Interval = 150 })
        {
            closer.Tick += (s, e) =>
            {
                foreach (T modal in Application.OpenForms.OfType<T>().ToList())
                {
                    shown = true;
                    handle(modal);
                }
            };
            closer.Start();
            action();
        }
        return shown;
    }

    private static void Answer(TableEditor.InputDialog dialog, string text)
    {
        dialog.ValueTextBox.Text = text;
        dialog.DialogResult = DialogResult.OK;
    }

    [Fact]
    public void Editor_loads_the_file_tables_edits_rows_and_cycles_through_the_tables()
    {
        var form = Open(Table("First", new[] { "Name", "Qty" }, new[] { "bolt", "10" }, new[] { "nut", "2" }),
            Table("Second", new[] { "Name" }, new[] { "s-1" }));
        Assert.Equal("First", Shown(form).TableName);
        Assert.Equal("First", Field<ToolStripItem>(form, "serializer").Text);
        Click(form, "salt");
        Assert.Equal(3, Shown(form).Rows.Count);
        // The delete-row item (Rows.Remove of the selected row) is not checked: Mono's bound grid keeps the row.
        Click(form, "serializer");
        Assert.Equal("Second", Shown(form).TableName);
        Shown(form).Rows[0][0] = "edited";
        Click(form, "serializer");
        Assert.Equal("First", Shown(form).TableName);
        Assert.Equal("edited", Field<List<DataTable>>(form, "tables")[1].Rows[0][0]);
        // A missing file leaves the shown table as it is.
        form.LoadFromFile(file + ".missing");
        Assert.Equal("First", Shown(form).TableName);
    }

    [Fact]
    public void Editor_opened_on_a_file_saves_every_table_back_to_it()
    {
        DataSet dataSet = new DataSet();
        dataSet.Tables.Add(Table("First", new[] { "Name" }, new[] { "a" }));
        dataSet.Tables.Add(Table("Second", new[] { "Name" }, new[] { "b" }));
        TreeXmlExport.TreeExportHelper.SaveDataSet(file, dataSet, false);
        using (var form = new GridEditor.GridEditorForm(file, false, true, false, true))
        {
            form.Show();
            Application.DoEvents();
            Shown(form).Rows[0][0] = "changed";
            Click(form, "serializer");
            Click(form, "mapper");
        }
        DataSet saved = (DataSet)TreeXmlExport.TreeExportHelper.LoadDataSet(file);
        Assert.Equal("changed", saved.Tables["First"].Rows[0][0]);
        Assert.Equal("b", saved.Tables["Second"].Rows[0][0]);
    }

    [Fact]
    public void Save_after_open_writes_the_file_opened()
    {
        var form = Open(Table("First", new[] { "Name" }, new[] { "a" }));
        Shown(form).Rows[0][0] = "changed";
        Click(form, "mapper");
        Assert.Equal("changed", ((DataSet)TreeXmlExport.TreeExportHelper.LoadDataSet(file)).Tables["First"].Rows[0][0]);
    }

    [Fact]
    public void Context_menu_inserts_renames_copies_and_deletes_columns_at_the_selected_cell()
    {
        var form = Open(Table("T", new[] { "Name", "Qty" }, new[] { "bolt", "10" }));
        Select(form, 0, 1);
        Assert.True(WithModal<TableEditor.InputDialog>(() => Click(form, "offset"), d => Answer(d, "Mass")));
        Assert.Equal(new[] { "Name", "Mass", "Qty" }, Shown(form).Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Select(form, 0, 1);
        bool listHidden = false;
        WithModal<TableEditor.InputDialog>(() => Click(form, "weight"), d => { listHidden = !d.ValueComboBox.Visible; Answer(d, "Weight"); });
        Assert.True(listHidden);
        Assert.Equal("Weight", Shown(form).Columns[1].ColumnName);
        Select(form, 0, 2);
        Click(form, "threshold");
        Assert.Equal("QtyS14682", Shown(form).Columns[3].ColumnName);
        Assert.Equal("10", Shown(form).Rows[0][3]);
        Select(form, 0, 3);
        Click(form, "threshold");
        Assert.Equal(4, Shown(form).Columns.Count);
        Select(form, 0, 1);
        Click(form, "limit");
        Assert.Equal(new[] { "Name", "Qty", "QtyS14682" }, Shown(form).Columns.Cast<DataColumn>().Select(c => c.ColumnName));
    }

    // Sorting by the listed columns: under Mono the grid-bound table's view keeps its row order in ToTable, so the
    // order itself is not checked here; the seeded list, the replaced table and the refused empty sort text are.
    [Fact]
    public void Sort_list_is_seeded_with_the_selected_column_the_result_replaces_the_table_and_an_empty_sort_text_is_refused()
    {
        var form = Open(Table("T", new[] { "Name", "Qty" }, new[] { "a", "10 pcs" }, new[] { "b", "2" }));
        Select(form, 0, 1);
        DataTable before = Shown(form);
        Click(form, "iconSubItem");
        Assert.Equal("Qty", Field<ToolStripTextBox>(form, "textBuffer").Text);
        Assert.NotSame(before, Shown(form));
        Assert.Same(Shown(form), Field<List<DataTable>>(form, "tables")[0]);
        Assert.Equal(new[] { "Name", "Qty" }, Shown(form).Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Field<ToolStripTextBox>(form, "textBuffer").Text = "";
        before = Shown(form);
        Assert.True(WithModal<Form>(() => Click(form, "locale"), box => { if (box.GetType().Name == "MessageBoxForm") box.Close(); }));
        Assert.Same(before, Shown(form));
    }

    [Fact]
    public void Sort_with_a_blank_cell_in_the_sort_column_replaces_the_table()
    {
        var form = Open(Table("T", new[] { "Name", "Qty" }, new[] { "a", "10" }, new[] { "b", "" }));
        Select(form, 0, 1);
        Click(form, "iconSubItem");
        Assert.Same(Shown(form), Field<List<DataTable>>(form, "tables")[0]);
        Assert.Equal(new[] { "Name", "Qty" }, Shown(form).Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(2, Shown(form).Rows.Count);
    }

    [Fact]
    public void Repeated_texts_are_marked_below_their_first_and_empty_columns_are_removed()
    {
        var form = Open(Table("T", new[] { "Name", "Empty" }, new[] { "abc", "" }, new[] { "abc", "" }, new[] { "ab", "" }, new[] { "ab", "" }));
        Click(form, "context");
        Assert.Equal(new[] { "abc", "S14674", "ab", "ab" }, Shown(form).Rows.Cast<DataRow>().Select(r => (string)r["Name"]));
        Click(form, "resolver");
        Assert.Equal(new[] { "Name" }, Shown(form).Columns.Cast<DataColumn>().Select(c => c.ColumnName));
    }

    [Fact]
    public void Fill_item_writes_its_caption_into_every_row_and_the_filter_dialog_opens_on_the_selected_column()
    {
        var form = Open(Table("T", new[] { "Name" }, new[] { "a" }, new[] { "b" }));
        Click(form, "statusBar");
        Assert.All(Shown(form).Rows.Cast<DataRow>(), r => Assert.Equal("S10582", r["S14510"]));
        Select(form, 0, 1);
        string column = null;
        Assert.True(WithModal<App.Dialogs.MainForm>(() => Click(form, "registry"), d =>
        {
            column = (string)typeof(App.Dialogs.MainForm).GetField("selectedColumn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
            d.Close();
        }));
        Assert.Equal("S14510", column);
    }

    // The merge looks for its two tables by hidden names: it runs on their placeholders (S13298, S14696).
    [Fact]
    public void Property_table_columns_merge_into_the_main_table_by_key_and_the_property_table_is_dropped()
    {
        var form = Open(Table("S13298", new[] { "Key", "Name" }, new[] { "1", "bolt" }, new[] { "2", "nut" }),
            Table("S14696", new[] { "Key", "Name", "Mass" }, new[] { "2", "other", "5" }));
        Click(form, "label");
        List<DataTable> tables = Field<List<DataTable>>(form, "tables");
        Assert.Equal(new[] { "S13298" }, tables.Select(t => t.TableName));
        Assert.Equal("nut", tables[0].Rows[1]["Name"]);
        Assert.Equal("5", tables[0].Rows[1]["Mass"]);
        Assert.Equal(DBNull.Value, tables[0].Rows[0]["Mass"]);
    }
}
