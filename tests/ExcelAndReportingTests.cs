using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ClosedXML.Excel;
using Excel = Microsoft.Office.Interop.Excel;

/// <summary>The table-to-text export (FileWorkflow) and the Excel helpers (ExcelExporter) writing and reading
/// real workbooks through the Excel stand-in.</summary>
public class ExcelAndReportingTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "r3e-" + Guid.NewGuid().ToString("N"));

    public ExcelAndReportingTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    [Fact]
    public void Table_export_writes_tab_separated_lines_into_a_new_folder_and_replaces_a_read_only_file()
    {
        DataTable table = new DataTable();
        table.Columns.Add("Name");
        table.Columns.Add("Qty");
        table.Rows.Add("bolt", "4");
        string path = Path.Combine(folder, "sub", "list.txt");
        new FileWorkflow.AppLauncher().exportDTToCSV(table, path);
        Assert.Equal(new[] { "Name\tQty", "bolt\t4" }, File.ReadAllLines(path));

        new FileInfo(path).IsReadOnly = true;
        table.Rows[0][1] = "6";
        new FileWorkflow.AppLauncher().exportDTToCSV(table, path);
        Assert.Equal("bolt\t6", File.ReadAllLines(path)[1]);
        Assert.False(new FileInfo(path).IsReadOnly);
    }

    /// <summary>Runs the action while closing each message box it shows; returns the texts shown.</summary>
    private static List<string> ClosingMessages(Action action)
    {
        List<string> texts = new List<string>();
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
            {
                texts.Add(string.Join(" ", box.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                box.Close();
            }
        };
        closer.Start();
        try
        {
            action();
        }
        finally
        {
            closer.Stop();
        }
        return texts;
    }

    private static DataTable Parts()
    {
        DataTable table = new DataTable();
        table.Columns.Add("Part");
        table.Columns.Add("Qty", typeof(int));
        table.Rows.Add("bracket", 2);
        table.Rows.Add("plate", 5);
        return table;
    }

    [Fact]
    public void Data_table_written_to_a_sheet_is_read_back_with_its_header_styling_and_highlight()
    {
        ExcelExport.ExcelExporter exporter = new ExcelExport.ExcelExporter();
        Excel._Workbook workbook = exporter.GetOrOpenWorkbook();
        exporter.WriteDataTableToSheet(Parts(), workbook, 1, new List<int> { 1, 0 });
        string path = Path.Combine(folder, "parts.xlsx");
        ((Excel.Workbook)workbook).SaveAs(path);

        using (XLWorkbook saved = new XLWorkbook(path))
        {
            IXLWorksheet sheet = saved.Worksheet(1);
            Assert.Equal("Part", sheet.Cell("A1").GetString());
            Assert.Equal(5, sheet.Cell("B3").GetDouble());
            Assert.Equal(XLAlignmentHorizontalValues.Center, sheet.Cell("B1").Style.Alignment.Horizontal);
            Assert.Equal(XLBorderStyleValues.Thin, sheet.Cell("B3").Style.Border.BottomBorder);
            Assert.Equal(10, sheet.Cell("A2").Style.Font.FontSize);
            Assert.Equal(XLColor.FromIndex(38), sheet.Cell("A3").Style.Fill.BackgroundColor);
        }

        DataTable read = exporter.ReadSheetToDataTable(path);
        Assert.Equal(new[] { "Part", "Qty" }, new[] { read.Columns[0].ColumnName, read.Columns[1].ColumnName });
        // The header row names the columns and is not read as a row; cells come back as text.
        Assert.Equal(2, read.Rows.Count);
        Assert.Equal("bracket", read.Rows[0][0]);
        Assert.Equal("plate", read.Rows[1][0]);
        Assert.Equal("5", read.Rows[1][1]);
    }

    private static DataGridView PartsGrid(Form form)
    {
        DataGridView grid = new DataGridView { AllowUserToAddRows = false, Parent = form };
        grid.Columns.Add("Part", "Part");
        grid.Columns.Add("Qty", "Qty");
        grid.Columns.Add("Note", "Note");
        grid.Columns[2].Visible = false;
        grid.Rows.Add("bracket", "2", "x");
        grid.Rows.Add("plate", "5", "y");
        grid.Rows.Add("pin", "8", "z");
        form.Show();
        grid.ClearSelection();
        return grid;
    }

    [Fact]
    public void Grid_export_writes_the_selected_rows_or_the_visible_grid_and_saves_the_workbook()
    {
        using (Form form = new Form())
        {
            DataGridView grid = PartsGrid(form);
            grid.Rows[1].Cells[0].Selected = true;
            grid.Rows[2].Cells[0].Selected = true;
            string path = Path.Combine(folder, "grid.xlsx");
            new ExcelExport.ExcelExporter().ExportGridToExcel(grid, false, true, path, false);

            using (XLWorkbook saved = new XLWorkbook(path))
            {
                IXLWorksheet sheet = saved.Worksheet(1);
                // Without exportAll the hidden column is written too (the flag is passed on as includeHidden = !exportAll).
                Assert.Equal(new[] { "Part", "Qty", "Note" }, new[] { sheet.Cell("A1").GetString(), sheet.Cell("B1").GetString(), sheet.Cell("C1").GetString() });
                Assert.Equal(new[] { "plate", "pin", "" }, new[] { sheet.Cell("A2").GetString(), sheet.Cell("A3").GetString(), sheet.Cell("A4").GetString() });
                Assert.Equal("8", sheet.Cell("B3").GetString());
                Assert.Equal("z", sheet.Cell("C3").GetString());
            }

            // Cells selected in two columns give no rows: nothing is written.
            grid.Rows[0].Cells[1].Selected = true;
            string second = Path.Combine(folder, "none.xlsx");
            new ExcelExport.ExcelExporter().ExportGridToExcel(grid, false, true, second, false);
            Assert.False(File.Exists(second));

            // exportAll without the row filter: every row, the visible columns only.
            new ExcelExport.ExcelExporter().ExportGridToExcel(grid, true, false, second, false);
            using (XLWorkbook saved = new XLWorkbook(second))
            {
                Assert.Equal("pin", saved.Worksheet(1).Cell("A4").GetString());
                Assert.True(saved.Worksheet(1).Cell("C1").IsEmpty());
            }
        }
    }

    [Fact]
    public void Reading_a_missing_workbook_gives_null_and_an_empty_table_writes_nothing()
    {
        ExcelExport.ExcelExporter exporter = new ExcelExport.ExcelExporter();
        Assert.Null(exporter.ReadSheetToDataTable(Path.Combine(folder, "none.xlsx")));

        Excel._Workbook workbook = exporter.GetOrOpenWorkbook();
        exporter.WriteDataTableToSheet(Parts().Clone(), workbook, 1, null);
        Assert.Null(((Excel.Worksheet)workbook.Worksheets[1]).UsedRange.Value2);
    }

    [Fact]
    public void Column_letters_and_numbers_convert_both_ways_for_one_and_two_letters()
    {
        ExcelExport.ExcelExporter exporter = new ExcelExport.ExcelExporter();
        Assert.Equal("Z", exporter.NumberToColumnName(26));
        Assert.Equal("AZ", exporter.NumberToColumnName(52));
        Assert.Equal(28, exporter.ColumnNameToNumber("ab"));
        Assert.Equal(7, exporter.ColumnNameToNumber("7"));
        int number = 0;
        // A name of three letters is not mapped: it is reported (hidden text S315668) and column 30 comes back.
        Assert.Single(ClosingMessages(() => number = exporter.ColumnNameToNumber("ABC")));
        Assert.Equal(30, number);
    }

    [Fact]
    public void Grid_with_a_header_row_and_column_is_complete_only_when_zero_based()
    {
        ExcelExport.ExcelExporter exporter = new ExcelExport.ExcelExporter();
        object[,] grid = new object[3, 3];
        grid[1, 1] = "x";
        Assert.True(exporter.IsGridComplete(grid));
        grid[0, 2] = "header";
        Assert.False(exporter.IsGridComplete(grid));
        Assert.False(exporter.IsGridComplete((object[,])Array.CreateInstance(typeof(object), new[] { 3, 3 }, new[] { 1, 1 })));
    }

    [Fact]
    public void Image_marker_cells_become_pictures_and_a_missing_image_is_reported()
    {
        // The markers around an image path are hidden texts: S4012 before it, S4072 after it, S315746/S4054 around the link.
        string image = Path.Combine(folder, "thumb.png");
        using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(20, 10))
        {
            bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
        }
        string link = Path.Combine(folder, "part.sldprt");
        File.WriteAllText(link, "");
        ExcelExport.ExcelExporter exporter = new ExcelExport.ExcelExporter();
        Excel._Workbook workbook = exporter.GetOrOpenWorkbook();
        Excel.Worksheet sheet = (Excel.Worksheet)workbook.Worksheets[1];
        exporter.SetRangeValue(sheet, "A1", "Name");
        exporter.SetRangeValue(sheet, "B2", "S4012" + image + "S4072S315746" + link + "S4054");
        // Column widths are left alone: their address "B" + hidden ":" (S4224) + "B" does not parse on the placeholder.
        Assert.Empty(ClosingMessages(() => exporter.ApplySheetFormatting(sheet, false)));
        string path = Path.Combine(folder, "pictures.xlsx");
        ((Excel.Workbook)workbook).SaveAs(path);

        using (XLWorkbook saved = new XLWorkbook(path))
        {
            IXLWorksheet ws = saved.Worksheet(1);
            Assert.Equal(1, ws.Pictures.Count);
            Assert.True(ws.Cell("B2").IsEmpty());
            Assert.Equal(74, ws.Row(2).Height);
            // The link target is read 6 characters after its marker, which on the 7-character placeholder S315746 gives a
            // path that does not exist: the picture gets no link.
            Assert.False(ws.Cell("B2").HasHyperlink);
        }

        exporter.SetRangeValue(sheet, "C2", "S4012" + Path.Combine(folder, "none.png") + "S4072");
        Assert.Single(ClosingMessages(() => exporter.ApplySheetFormatting(sheet, false)));
        Assert.Equal(1, ((XLWorkbook)typeof(Excel.Workbook).GetField("Book", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(workbook)).Worksheet(1).Pictures.Count);
    }

    /// <summary>A template: sheet 1 with a placeholder cell and a column of equal values, sheet 2 the settings key table.</summary>
    private static Excel.Workbook Template()
    {
        Excel.Workbook book = new Excel.ApplicationClass().Workbooks.Add();
        Excel.Worksheet data = (Excel.Worksheet)book.Worksheets[1];
        data.get_Range("A1").Value2 = "{name} S17002nameS17008";
        data.get_Range("A2").Value2 = "bolt";
        data.get_Range("A3").Value2 = "bolt";
        data.get_Range("A4").Value2 = "nut";
        Excel.Worksheet settings = (Excel.Worksheet)book.Worksheets.Add();
        settings.get_Range("A1").Value2 = "startIndex";
        settings.get_Range("B1").Value2 = 2;
        settings.get_Range("A2").Value2 = "rawColumnList";
        settings.get_Range("B2").Value2 = "A";
        return book;
    }

    [Fact]
    public void Worksheet_processor_reads_the_settings_sheet_fills_placeholders_and_merges_equal_cells()
    {
        Excel.Workbook book = Template();
        ExcelReportTools.WorksheetProcessor processor = new ExcelReportTools.WorksheetProcessor();

        Excel.Worksheet sheet = (Excel.Worksheet)processor.ReadTemplateSettings(book);
        processor.StoreValue("name", "Bolt M8");
        processor.ResetSheet(sheet);
        processor.FormatSheet(sheet);

        // The settings sheet is read and removed; the placeholder text is the hidden pair 17002/17008 (placeholders).
        Assert.Equal(1, book.Worksheets.Count);
        Assert.Equal(2, processor.startIndex);
        Assert.Equal("{name} Bolt M8", sheet.get_Range("A1").Value2);
        Assert.Equal(true, sheet.get_Range("A2", "A3").MergeCells);
        Assert.Equal(false, sheet.get_Range("A4").MergeCells);
    }

    [Fact]
    public void Worksheet_processor_keeps_unknown_placeholders_and_deletes_rows_only_when_asked()
    {
        Excel.Workbook book = Template();
        ExcelReportTools.WorksheetProcessor processor = new ExcelReportTools.WorksheetProcessor();
        Excel.Worksheet sheet = (Excel.Worksheet)processor.ReadTemplateSettings(book);

        processor.ResetSheet(sheet);
        processor.DeleteRowRange(sheet, 2, 3);

        Assert.Equal("{name} S17002nameS17008", sheet.get_Range("A1").Value2);
        Assert.Equal("bolt", sheet.get_Range("A2").Value2);
    }

    [Fact]
    public void Sheet_exporter_fills_a_workbook_from_a_grid_row_and_merges_the_listed_columns()
    {
        Excel.Workbook book = Template();
        DataGridView grid = new DataGridView();
        grid.Columns.Add("name", "name");
        grid.Rows.Add("Plate");
        ((Excel.Worksheet)book.Worksheets[1]).get_Range("B1").Value2 = "<%=name%> ({name})";
        object[,] settings = { { "FirstDataRow", 2 }, { "ColumnNames", "A" } };

        ExcelExport2.SheetExporter exporter = new ExcelExport2.SheetExporter(book, settings, grid.Rows[0]);
        Excel.Worksheet sheet = (Excel.Worksheet)book.Worksheets[1];
        exporter.ProcessSheet(sheet);
        exporter.WriteSheetData(sheet);

        Assert.Equal("Plate ({name})", sheet.get_Range("B1").Value2);
        Assert.Equal(true, sheet.get_Range("A2", "A3").MergeCells);
        Assert.Equal(2, book.Worksheets.Count);
    }
}
