using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

/// <summary>The grid tools (product grid, earlier-value comparison dialogs).</summary>
public class GridToolsTests : IDisposable
{
    // The product grid's table file beside the program (its hidden name 176312: a placeholder).
    private static readonly string ProductFile = AppStorage.UserDataStore.GetExecutableFolder() + "S176312";
    // RowCopyForm's note marker is plain text in its code; TooltipComparisonForm's is hidden (174522).
    private const string CopyMarker = "データ変更前データ：";
    private const string TipMarker = "S174522";

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        if (File.Exists(ProductFile))
        {
            File.Delete(ProductFile);
        }
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private static string[] Row(DataGridView grid, int row) =>
        grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value == null ? null : c.Value.ToString()).ToArray();

    /// <summary>A grid tool's grid: one column "Part", values a, b, c; row 1 carries a change note.</summary>
    private static DataGridView SourceGrid(string marker)
    {
        DataGridView grid = new DataGridView();
        grid.Columns.Add("Part", "Part");
        grid.Rows.Add("a");
        grid.Rows.Add("b");
        grid.Rows.Add("c");
        grid.Rows[1].Cells[0].ToolTipText = "note " + marker + "x " + marker + "old";
        return grid;
    }

    [Fact]
    public void Product_grid_shows_the_default_products_when_no_table_file_exists()
    {
        DataGridView grid = Field<DataGridView>(AppMonitor.FindOrCreateForm(250, false), "_dgvTDX");
        Application.DoEvents();

        Assert.Equal(new[] { "S176348", "PID1Omschrijving" }, Row(grid, 0));
        Assert.Equal(new[] { "S176414", "" }, Row(grid, 2));
        Assert.Equal(4, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
    }

    [Fact]
    public void Product_grid_shows_the_table_file_beside_the_program()
    {
        DataTable table = new DataTable("Products");
        table.Columns.Add("Name");
        table.Columns.Add("Text");
        table.Rows.Add("P-100", "Bracket");
        table.Rows.Add("P-200", "Plate");
        Assert.True(TreeXmlExport.TreeExportHelper.SaveTable(ProductFile, table, false));

        DataGridView grid = Field<DataGridView>(AppMonitor.FindOrCreateForm(250, false), "_dgvTDX");
        Application.DoEvents();

        Assert.Equal(new[] { "P-200", "Plate" }, Row(grid, 1));
        Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
    }

    [Fact]
    public void Row_copy_shows_the_newest_earlier_value_and_marks_changes()
    {
        DataGridView source = SourceGrid(CopyMarker);
        GridRowCopy.RowCopyForm form = new GridRowCopy.RowCopyForm(new List<int> { 0, 1 }, ref source, "Part");
        DataGridView target = Field<DataGridView>(form, "targetGrid");
        Assert.Equal(new[] { "a", "a" }, Row(target, 0));
        Assert.Equal(new[] { "b", "old" }, Row(target, 1));
        Assert.Equal(Color.FromArgb(255, 230, 230), target.Rows[1].Cells[1].Style.BackColor);
        Assert.NotEqual(Color.FromArgb(255, 230, 230), target.Rows[0].Cells[1].Style.BackColor);
    }

    [Fact]
    public void Tooltip_comparison_shows_the_earlier_value()
    {
        DataGridView source = SourceGrid(TipMarker);
        GridTooltips.TooltipComparisonForm form = new GridTooltips.TooltipComparisonForm(new List<int> { 1, 2 }, ref source, "Part");
        DataGridView target = (DataGridView)form.targetGrid;
        Assert.Equal(new[] { "b", "old" }, Row(target, 0));
        Assert.Equal(new[] { "c", "c" }, Row(target, 1));
        Assert.Equal(Color.FromArgb(255, 230, 230), target.Rows[0].Cells[1].Style.BackColor);
    }

    [Fact]
    public void Comparison_dialogs_refuse_a_column_the_grid_does_not_have()
    {
        DataGridView source = SourceGrid(TipMarker);
        Assert.ThrowsAny<Exception>(() => new GridTooltips.TooltipComparisonForm(new List<int> { 0 }, ref source, "Missing"));
        Assert.ThrowsAny<Exception>(() => new GridRowCopy.RowCopyForm(new List<int> { 5 }, ref source, "Part"));
    }
}

/// <summary>GridRowSnapshots.DataRowSnapshot, a name/value/flag row as the grid helper hands it on.</summary>
public class GridSnapshotTests
{
    private static DataTable Table(params string[][] rows)
    {
        DataTable table = new DataTable();
        table.Columns.Add("name");
        table.Columns.Add("value");
        table.Columns.Add("flag");
        foreach (string[] row in rows)
        {
            table.Rows.Add(row);
        }
        return table;
    }

    [Fact]
    public void CheckedRowWrappersKeepNamedRowsWithTheirBracedItems()
    {
        DataGridView grid = new DataGridView { AllowUserToAddRows = false, DataSource = Table(new[] { "A", "{x}{y}", "False" }, new[] { "", "v", "" }, new[] { "B", "plain", "" }) };
        using (Form host = new Form())
        {
            host.Controls.Add(grid);
            host.Show();
            List<GridRowSnapshots.DataRowSnapshot> rows = DataGridTools.DataGridHelper.GetCheckedRowWrappers(grid);
            Assert.Equal(new object[] { "A", "B" }, rows.Select(r => r.CellName).ToArray());
            Assert.Equal(new[] { "x", "y" }, rows[0].Items);
            Assert.True(rows[0].IsDirty);
            Assert.False(rows[0].HasError);
            Assert.Equal(new[] { "plain" }, rows[1].Items);
            Assert.False(rows[1].IsDirty);
        }
    }

    [Fact]
    public void FlagTextThatIsNoBooleanLeavesTheErrorSetAndShortRowsStayUnmarked()
    {
        DataTable table = Table(new[] { "A", "v", "maybe" });
        Assert.True(new GridRowSnapshots.DataRowSnapshot(table.Rows[0]).HasError);
        DataTable single = new DataTable();
        single.Columns.Add("name");
        single.Rows.Add("A");
        GridRowSnapshots.DataRowSnapshot snapshot = new GridRowSnapshots.DataRowSnapshot(single.Rows[0]);
        Assert.False(snapshot.IsMarked);
        Assert.Null(snapshot.Items);
    }
}

/// <summary>
/// The grid toolbar's context menu on a grid; the result grid that the folder grid opens. A grid: columns Part and Qty, rows (bolt, 2), (nut, x), (washer, 4).
/// </summary>
public class GridToolTests : IDisposable
{
    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
    }

    private static DataGridView Grid(Form host)
    {
        DataGridView grid = new DataGridView { AllowUserToAddRows = false };
        grid.Columns.Add("Part", "Part");
        grid.Columns.Add("Qty", "Qty");
        grid.Rows.Add("bolt", "2");
        grid.Rows.Add("nut", "x");
        grid.Rows.Add("washer", "4");
        host.Controls.Add(grid);
        host.Show();
        Application.DoEvents();
        return grid;
    }

    private static void Select(DataGridView grid, params int[][] cells)
    {
        grid.ClearSelection();
        foreach (int[] cell in cells)
        {
            grid.Rows[cell[0]].Cells[cell[1]].Selected = true;
        }
    }

    /// <summary>Borrows the toolbar's menu from the rule tables of 700 (their grids share one) for the grid and opens it
    /// there, as a right click does.</summary>
    private static ContextMenuStrip OpenMenu(DataGridView grid)
    {
        ContextMenuStrip menu = Field<DataGridView>(AppMonitor.FindOrCreateForm(700, false), "firstGrid").ContextMenuStrip;
        grid.ContextMenuStrip = menu;
        // Mono sets the menu's source control only on a real right click; .NET also on Show(control, point).
        typeof(ContextMenuStrip).GetField("source_control", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(menu, grid);
        menu.Show(grid, Point.Empty);
        Application.DoEvents();
        return menu;
    }

    private static ToolStripItem Item(ToolStrip menu, string name)
    {
        foreach (ToolStripItem item in menu.Items)
        {
            ToolStripItem found = item.Name == name ? item : item is ToolStripDropDownItem drop ? Item(drop.DropDown, name) : null;
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    private static IEnumerable<Control> All(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

    private static T Open<T>() where T : Form
    {
        Application.DoEvents();
        return Application.OpenForms.OfType<T>().Single();
    }

    private static void Invoke(object target, string handler) =>
        target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, null });

    /// <summary>The operation button with this code, on its tab (the operations tab, index 1), as a user reaches it.</summary>
    private static Button Coded(Form form, int code)
    {
        All(form).OfType<TabControl>().Single().SelectedIndex = 1;
        return All(form).OfType<Button>().Single(b => Equals(b.Tag, code));
    }

    [Fact]
    public void Toolbar_menu_takes_headers_from_the_first_row_and_finds_text_below_them()
    {
        using (Form host = new Form())
        {
            DataGridView grid = Grid(host);
            ContextMenuStrip menu = OpenMenu(grid);

            Item(menu, "element4").PerformClick();
            Assert.Equal(new[] { "bolt", "2" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
            Assert.Equal("bolt", grid.Columns[0].Name);

            Item(menu, "searchBox").Text = "ASH";
            Item(menu, "element2").PerformClick();
            Assert.Equal(new[] { 2, 0 }, new[] { grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex });
            // Nothing matches: the current cell stays.
            Item(menu, "searchBox").Text = "rivet";
            Item(menu, "element2").PerformClick();
            Assert.Equal(2, grid.CurrentCell.RowIndex);
            menu.Close();
        }
    }

    [Fact]
    public void Result_grid_replaces_keywords_fills_a_value_and_writes_back_on_reload()
    {
        // Opened as the folder grid (703) opens it, on the folder grid's rows.
        Form folderGrid = (Form)AppMonitor.FindOrCreateForm(703, false);
        {
            DataGridView grid = Field<DataGridView>(folderGrid, "folderGrid");
            grid.Rows.Add("bolt", "", ".sldprt");
            grid.Rows.Add("nut", "", ".sldprt");
            Select(grid, new[] { 0, 0 }, new[] { 1, 0 });
            folderGrid.GetType().GetMethod("GridReport_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(folderGrid, new object[] { null, null });
            GridForms.GridReportForm report = Open<GridForms.GridReportForm>();
            DataGridView result = Field<DataGridView>(report, "dataGridView1");
            DataGridView keywords = Field<DataGridView>(report, "keywordGridView");
            keywords.Rows.Add("ol", "OL");
            Field<RadioButton>(report, "containsRadioButton").Checked = true;

            Coded(report, 77).PerformClick();
            Assert.Equal(new object[] { "bOLt", "nut" }, result.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
            // Exact match: only a whole text equal to a key is replaced.
            Field<RadioButton>(report, "exactMatchRadioButton").Checked = true;
            keywords.Rows.Add("nut", "M8 nut");
            Coded(report, 77).PerformClick();
            Assert.Equal(new object[] { "bolt", "M8 nut" }, result.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());

            Invoke(report, "linkLabel10_LinkClicked");
            Assert.Equal("M8 nut", grid.Rows[1].Cells[0].Value);
            Assert.Equal("M8 nut", result.Rows[1].Cells[0].ToolTipText);
        }
    }

    [Fact]
    public void Summary_tabs_count_only_the_numbers_and_follow_edits()
    {
        using (Form host = new Form())
        {
            DataGridView grid = Grid(host);
            Select(grid, new[] { 0, 1 }, new[] { 1, 1 }, new[] { 2, 1 });
            GridForms.GridReportForm forms = new GridForms.GridReportForm(grid);
            forms.Show();
            GridReports2.ReportForm reports = new GridReports2.ReportForm(grid);
            reports.Show();
            Application.DoEvents();
            foreach (Form report in new Form[] { forms, reports })
            {
                All(report).OfType<TabControl>().Single().SelectedIndex = 2;
                string[] shown = new[] { "countLabel", "sumLabel", "maxLabel", "averageLabel" }
                    .Select(n => Field<object>(report, n)).Cast<Label>().Select(l => l.Text).ToArray();
                Assert.Equal(new[] { "2", "6", "4", "3" }, shown);

                DataGridView result = All(report).OfType<DataGridView>().First();
                result.Rows[1].Cells[0].Value = "6";
                Assert.Equal("3", Field<Label>(report, "countLabel").Text);
            }
        }
    }

    [Fact]
    public void Report_fill_sequence_keeps_a_last_character_that_is_no_latin_letter_or_digit()
    {
        using (Form host = new Form())
        {
            DataGridView grid = Grid(host);
            Select(grid, new[] { 0, 0 }, new[] { 1, 0 });
            GridReports2.ReportForm reports = new GridReports2.ReportForm(grid);
            reports.Show();
            Application.DoEvents();
            Field<ComboBox>(reports, "patternComboBox").Text = "螺栓";
            Invoke(reports, "OnFillSequenceClick");
            DataGridView preview = Field<DataGridView>(reports, "previewGrid");
            Assert.Equal(new object[] { "螺栓", "螺栓" }, new[] { preview.Rows[0].Cells[0].Value, preview.Rows[1].Cells[0].Value });
        }
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(target);
}

/// <summary>
/// The result grids (ResultsForm, GridMenuForm) and the grid
/// file export/import (GridDataExporter). A table: column Part, rows bolt-m8, nut-m8, bolt-m10.
/// </summary>
public class ResultGridTests : IDisposable
{
    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
    }

    private static DataTable Parts()
    {
        DataTable table = new DataTable("Parts");
        table.Columns.Add("Part");
        table.Rows.Add("bolt-m8");
        table.Rows.Add("nut-m8");
        table.Rows.Add("bolt-m10");
        return table;
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(target);

    private static void Call(object target, string name, params object[] args) =>
        target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

    [Fact]
    public void Results_grid_flags_error_cells_and_search_shows_only_matching_rows()
    {
        GridReporting.ResultsForm form = new GridReporting.ResultsForm(Parts(), new List<int> { 1, 0 });
        form.Show();
        Application.DoEvents();
        DataGridView grid = form.dataGrid;
        Assert.Equal(Color.FromArgb(255, 230, 230), grid.Rows[1].Cells[0].Style.BackColor);
        Assert.Equal(Color.Empty, grid.Rows[0].Cells[0].Style.BackColor);

        Field<ToolStripTextBox>(form, "searchTextBox").Text = "bolt";
        Call(form, "Search_Click", form, EventArgs.Empty);

        Assert.Equal(new[] { true, false, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Visible).ToArray());
        Assert.Equal("bolt", Field<TextBox>(form, "lastFilterBox").Text);
    }

    [Fact]
    public void Results_grid_opens_filtered_by_the_saved_search()
    {
        SettingsStore.SettingsManager.SaveSetting("S304740", "False\u2234bolt", false);
        GridReporting.ResultsForm form = new GridReporting.ResultsForm(Parts(), null);
        form.Show();
        Application.DoEvents();
        Assert.Equal(new[] { true, false, true }, form.dataGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Visible).ToArray());
    }

    [Fact]
    public void Grid_menu_form_colours_the_flagged_cells()
    {
        GridMenuApp.GridMenuForm form = new GridMenuApp.GridMenuForm(Parts(), new List<int> { 2, 0 });
        form.Show();
        Application.DoEvents();
        DataGridView grid = Field<DataGridView>(form, "dataGridView");

        Assert.Equal("bolt-m10", grid.Rows[2].Cells[0].Value);
        Assert.Equal(Color.FromArgb(255, 220, 220), grid.Rows[2].Cells[0].Style.BackColor);
        Assert.Equal(Color.Empty, grid.Rows[1].Cells[0].Style.BackColor);
    }

    [Fact]
    public void Grid_saved_to_a_table_file_loads_back_and_a_missing_file_or_table_loads_nothing()
    {
        string path = Path.Combine(Path.GetTempPath(), "r3f-" + Guid.NewGuid().ToString("N") + ".xml");
        GridExport.GridDataExporter exporter = new GridExport.GridDataExporter();
        DataGridView source = new DataGridView { DataSource = Parts() };
        Form host = new Form();
        host.Controls.Add(source);
        host.Show();
        Application.DoEvents();
        DataGridView target = new DataGridView();
        try
        {
            Assert.True(exporter.ExportDataSetToFile(ref source, path, "Parts"));
            Assert.False(exporter.ImportTableFromFile(ref target, path + ".none", "", true));
            Assert.False(exporter.ImportTableFromFile(ref target, path, "Other", true));

            Assert.True(exporter.ImportTableFromFile(ref target, path, "", true));
            DataTable loaded = (DataTable)target.DataSource;
            Assert.Equal(new[] { "bolt-m8", "nut-m8", "bolt-m10" }, loaded.Rows.Cast<DataRow>().Select(r => r["Part"].ToString()).ToArray());
            Assert.Equal(path, target.Tag);
        }
        finally
        {
            File.Delete(path);
        }
    }

    /// <summary>Opens the grid viewer on a workbook as GridDataExporter does; returns the loaded table.</summary>
    private static DataTable ViewWorkbook(params string[] column)
    {
        string path = Path.Combine(Path.GetTempPath(), "r3f-" + Guid.NewGuid().ToString("N") + ".xlsx");
        Excel.Workbook book = new Excel.ApplicationClass().Workbooks.Add();
        for (int i = 0; i < column.Length; i++)
        {
            ((Excel.Worksheet)book.Worksheets[1]).get_Range("A" + (i + 1)).Value2 = column[i];
        }
        book.SaveAs(path);
        DataGridView grid = new DataGridView();
        grid.Columns.Add("Part", "Part");
        App.GridViewer.GridViewerForm viewer = new App.GridViewer.GridViewerForm(ref grid, path);
        return (DataTable)Field<DataGridView>(viewer, "dataGrid").DataSource;
    }

    [Fact]
    public void Grid_viewer_takes_the_workbook_header_row_as_column_names_only()
    {
        DataTable loaded = ViewWorkbook("Part", "bolt-m8", "nut-m8");
        Assert.Equal("Part", loaded.Columns[0].ColumnName);
        Assert.Equal(new[] { "bolt-m8", "nut-m8" }, loaded.Rows.Cast<DataRow>().Select(r => r["Part"].ToString()).ToArray());
    }

    [Fact]
    public void Grid_viewer_loads_a_workbook_of_one_cell()
    {
        DataTable loaded = ViewWorkbook("Part");
        Assert.Equal("Part", loaded.Columns[0].ColumnName);
    }
}
