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

/// <summary>R3-F: the grid tools that build now (product grid, earlier-value comparison dialogs).</summary>
public class R3FTests : IDisposable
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
    public void Row_copy_shows_the_newest_earlier_value_marks_changes_and_clears_the_notes()
    {
        DataGridView source = SourceGrid(CopyMarker);
        GridRowCopy.RowCopyForm form = new GridRowCopy.RowCopyForm(new List<int> { 0, 1 }, ref source, "Part");
        DataGridView target = Field<DataGridView>(form, "targetGrid");
        form.Show();
        Application.DoEvents();

        Assert.Equal(new[] { "a", "a" }, Row(target, 0));
        Assert.Equal(new[] { "b", "old" }, Row(target, 1));
        Assert.Equal(Color.FromArgb(255, 230, 230), target.Rows[1].Cells[1].Style.BackColor);
        Assert.NotEqual(Color.FromArgb(255, 230, 230), target.Rows[0].Cells[1].Style.BackColor);

        Field<Button>(form, "button2").PerformClick();
        Assert.Equal("note ", source.Rows[1].Cells[0].ToolTipText);
        Assert.Equal("", source.Rows[0].Cells[0].ToolTipText);
    }

    [Fact]
    public void Tooltip_comparison_shows_the_earlier_value_and_confirm_cuts_the_notes_at_the_first_marker()
    {
        DataGridView source = SourceGrid(TipMarker);
        GridTooltips.TooltipComparisonForm form = new GridTooltips.TooltipComparisonForm(new List<int> { 1, 2 }, ref source, "Part");
        DataGridView target = (DataGridView)form.targetGrid;
        form.Show();
        Application.DoEvents();

        Assert.Equal(new[] { "b", "old" }, Row(target, 0));
        Assert.Equal(new[] { "c", "c" }, Row(target, 1));
        Assert.Equal(Color.FromArgb(255, 230, 230), target.Rows[0].Cells[1].Style.BackColor);

        form.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.None).PerformClick();
        Assert.Equal("note ", source.Rows[1].Cells[0].ToolTipText);
        // A second confirm finds no marker left and changes nothing.
        form.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.None).PerformClick();
        Assert.Equal("note ", source.Rows[1].Cells[0].ToolTipText);
    }

    [Fact]
    public void Comparison_dialogs_refuse_a_column_the_grid_does_not_have()
    {
        DataGridView source = SourceGrid(TipMarker);
        Assert.ThrowsAny<Exception>(() => new GridTooltips.TooltipComparisonForm(new List<int> { 0 }, ref source, "Missing"));
        Assert.ThrowsAny<Exception>(() => new GridRowCopy.RowCopyForm(new List<int> { 5 }, ref source, "Part"));
    }

    [Fact]
    public void Comparison_dialogs_show_one_blank_row_for_no_chosen_rows()
    {
        DataGridView source = SourceGrid(CopyMarker);
        GridRowCopy.RowCopyForm form = new GridRowCopy.RowCopyForm(new List<int>(), ref source, "Part");
        DataGridView target = Field<DataGridView>(form, "targetGrid");
        Assert.Equal(new string[] { null, null }, Row(target, 0));
    }
}

/// <summary>R3-F: GridRowSnapshots.DataRowSnapshot, a name/value/flag row as the grid helper hands it on.</summary>
public class R3FSnapshotTests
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
