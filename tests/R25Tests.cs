using System.Data;
using Xunit;

/// <summary>R2-5: the slide/notes table that the PPT export writes its rows into (DrawingDocs.SlideExporter).</summary>
public class R25Tests
{
    [Fact]
    public void SlideTableRowsCutTheBaseFolderAndAppendByNameAndPosition()
    {
        var exporter = new DrawingDocs.SlideExporter();
        exporter.currentValue = @"C:\docs\";
        exporter.AppendRow(@"C:\docs\a.slddrw");
        exporter.WriteRecord(exporter.TitleColumn, "Part", false);
        exporter.WriteRecord(exporter.TitleColumn, "1", true);
        exporter.WriteRange(exporter.RowIndex, 5, false);
        exporter.WriteRange(exporter.RowIndex, 3, true);
        exporter.AppendRow(@"D:\b.sldprt");
        exporter.WriteRange(exporter.RowIndex, 2, true);

        DataTable table = exporter.DataTableSource;
        Assert.Equal(2, table.Rows.Count);
        Assert.Equal("a.slddrw", table.Rows[0][exporter.PathColumn]);
        Assert.Equal("Part1", table.Rows[0][exporter.TitleColumn]);
        Assert.Equal("8", table.Rows[0][exporter.RowIndex]);
        Assert.Equal(@"D:\b.sldprt", table.Rows[1][exporter.PathColumn]);
        Assert.Equal("2", table.Rows[1][exporter.RowIndex]);
    }

    [Fact]
    public void AWriteBeforeAnyRowStartsOneAndAnUnknownNameAddsAColumn()
    {
        var exporter = new DrawingDocs.SlideExporter();
        Assert.Equal("", exporter.ReadCellText("Extra", -1));
        exporter.WriteRecord("Extra", "y", false);
        exporter.WriteRange(exporter.RowIndex, 4, true);

        Assert.Single(exporter.DataTableSource.Rows);
        Assert.Equal(10, exporter.DataTableSource.Columns.Count);
        Assert.Equal("y", exporter.ReadCellText("Extra", -1));
        Assert.Equal("4", exporter.ReadCellText("", exporter.RowIndex));
        Assert.False(exporter.HasAuthorName("nobody"));
    }
}
