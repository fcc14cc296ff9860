using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PageImport;
using PdfMerging;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>R4-A: the page import that the PDF tool (PptPdfTools) runs through PdfMerger, the text-block dialog
/// (ReportViewer, opened by its tools as new MainForm(mode)) and the slide-text table (PptExport.SlideExporter).</summary>
public class R4ATests
{
    /// <summary>A one-page PDF of the given size (a Rotate()d size is written as /Rotate 90).</summary>
    private static byte[] MakePdf(Rectangle size)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            Document document = new Document(size);
            PdfWriter writer = PdfWriter.GetInstance(document, stream);
            document.Open();
            document.Add(new Paragraph("page"));
            document.Close();
            return stream.ToArray();
        }
    }

    [Fact]
    public void ImportPage_CopiesEachPageAtItsRotatedSize()
    {
        PdfMerger merger = new PdfMerger();
        PageImportItem item = new PageImportItem("out.pdf", "A4");
        merger.Items.Add(item);
        MemoryStream output = new MemoryStream();
        Document document = new Document();
        item.Document = document;
        item.Writer = PdfMerger.CreateWriter(document, output);
        PdfMerger.OpenDocument(document);

        merger.ImportPage(new PdfReader(MakePdf(PageSize.Letter.Rotate())), 1, merger.FindItem("A4"));
        merger.ImportPage(new PdfReader(MakePdf(PageSize.A4)), 1, merger.FindItem("A4"));
        document.Close();

        PdfReader result = new PdfReader(output.ToArray());
        // The source page is 612x792 with /Rotate 90: the output page shows at the rotated size, 792x612.
        Assert.Equal(2, result.NumberOfPages);
        Assert.Equal(792f, result.GetPageSizeWithRotation(1).Width);
        Assert.Equal(612f, result.GetPageSizeWithRotation(1).Height);
        Assert.Equal(PageSize.A4.Width, result.GetPageSize(2).Width);
        Assert.Equal("out.pdf", (string)item.Value);
    }

    [Fact]
    public void FindItem_MatchesNameExactlyAndFirstWins_NullListBecomesEmpty()
    {
        PdfMerger merger = new PdfMerger();
        PageImportItem first = new PageImportItem("1.pdf", "A4");
        merger.Items.Add(first);
        merger.Items.Add(new PageImportItem("2.pdf", "A4"));
        Assert.Same(first, merger.FindItem("A4"));
        Assert.Null(merger.FindItem("a4"));

        merger.Items = null;
        Assert.Null(merger.FindItem("A4"));
        Assert.Empty(merger.Items);
    }

    [Fact]
    public void OpenReader_ReturnsNullWhenTheFileCannotBeOpened()
    {
        PdfMerger merger = new PdfMerger();
        Assert.Null(merger.OpenReader(Path.Combine(Path.GetTempPath(), "r4a-missing-" + System.Guid.NewGuid() + ".pdf")));
    }

    private static void Click(object form, string handler, EventArgs args)
    {
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, args });
    }

    private static DataGridView Grid(Form form)
    {
        return form.Controls.OfType<DataGridView>().Single();
    }

    [Fact]
    public void ReportViewer_RowsBecomeTextSegmentsAndShowInThePreview()
    {
        using (ReportViewer.MainForm form = new ReportViewer.MainForm(0))
        {
            form.Show();
            DataGridView grid = Grid(form);
            grid.Rows.Add("First", "2", "250", "100");
            grid.Rows.Add("   ", "1", "1", "1");
            grid.Rows.Add("Second", null, "x", "50");

            List<AnnotationItems.TextSegment> entries = form.BuildEntries();
            Assert.Equal(new[] { "First", "Second" }, entries.Select(entry => (string)entry.SourceText));
            Assert.Equal(0.25, entries[0].StartPosition, 9);
            Assert.Equal(0.1, entries[0].EndPosition, 9);
            Assert.Equal("2", entries[0].Value);
            // A bad offset stays 0 and keeps the row; only grid row 0 is marked wrapped.
            Assert.Equal(0.0, entries[1].StartPosition);
            Assert.True(entries[0].IsWrapped);
            Assert.False(entries[1].IsWrapped);

            Click(form, "PreviewLink_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
            Panel preview = form.Controls.OfType<Panel>().Single();
            Assert.True(preview.Visible);
            Assert.Equal(new[] { "First", "Second" }, preview.Controls.OfType<Label>().Where(label => !(label is LinkLabel) && label.Visible).Select(label => label.Text).OrderBy(text => text));
            Assert.True(form.Width >= 900 && form.Height >= 600);

            // Fewer rows hide the surplus labels instead of removing them.
            grid.Rows.RemoveAt(2);
            Click(form, "RefreshPreviewLink_LinkClicked", null);
            Assert.Equal(new[] { "First" }, preview.Controls.OfType<Label>().Where(label => !(label is LinkLabel) && label.Visible).Select(label => label.Text));
        }
    }

    [Fact]
    public void ReportViewer_MergeRowsJoinsTheTextsIntoRowZero_AndJoinRowTextSeparatesWithABlankLine()
    {
        using (ReportViewer.MainForm form = new ReportViewer.MainForm(1))
        {
            form.Show();
            DataGridView grid = Grid(form);
            grid.Rows.Add("A", null, null, null);
            grid.Rows.Add(" ", null, null, null);
            grid.Rows.Add("B", null, null, null);
            string nl = Environment.NewLine;
            Assert.Equal("A" + nl + nl + "B", form.JoinRowText());

            Click(form, "MergeRowsButton_Click", EventArgs.Empty);
            Assert.Equal("A" + nl + "B" + nl, grid.Rows[0].Cells[0].Value);
            Assert.Equal(1, grid.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow));
        }
    }

    [Fact]
    public void ReportViewer_PositionMenuWritesTheOptionColumnOfSelectedRows_AndTheSelectedOptionFollowsTheRadios()
    {
        using (ReportViewer.MainForm form = new ReportViewer.MainForm(0))
        {
            form.Show();
            DataGridView grid = Grid(form);
            grid.Rows.Add("A", null, null, null);
            grid.Rows.Add("B", null, null, null);
            grid.ClearSelection();
            grid.Rows[1].Cells[0].Selected = true;
            form.GetType().GetMethod("PositionMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { new ToolStripMenuItem("3"), EventArgs.Empty });
            Assert.Null(grid.Rows[0].Cells[1].Value);
            Assert.Equal("3", grid.Rows[1].Cells[1].Value);

            Assert.Equal(1, form.SelectedOption());
            form.Controls.OfType<RadioButton>().Single(radio => radio.Text == "3").Checked = true;
            Assert.Equal(3, form.SelectedOption());
        }
    }

    [Fact]
    public void SlideExporter_WritesReplaceOrAppendInTheCurrentRow_AndNewRowsStartAFreshOne()
    {
        PptExport.SlideExporter exporter = new PptExport.SlideExporter();
        DataTable table = (DataTable)exporter.PageTable;
        // The first write into an empty table starts a row with an empty caption.
        exporter.AppendToBody("Title");
        exporter.AppendLine(" 1");
        Assert.Equal(1, table.Rows.Count);
        Assert.Equal("Title 1", exporter.ReadCellText((string)exporter.BodyText, -1));
        exporter.AppendToBody("Other");
        Assert.Equal("Other", exporter.ReadCellText((string)exporter.BodyText, -1));

        exporter.AppendNewRow("slide2");
        exporter.AppendBodyColumn("x");
        exporter.AppendBodyColumnBold("y");
        Assert.Equal(2, table.Rows.Count);
        Assert.Equal("slide2", table.Rows[1][(string)exporter.CaptionText]);
        Assert.Equal("xy", table.Rows[1][exporter.BodyColumn]);
        Assert.Equal(DBNull.Value, table.Rows[0][exporter.BodyColumn]);
    }

    [Fact]
    public void SlideExporter_AWriteByAnUnknownNameAddsItsColumn_AndUnknownNamesOrIndexesReadEmpty()
    {
        PptExport.SlideExporter exporter = new PptExport.SlideExporter();
        DataTable table = (DataTable)exporter.PageTable;
        Assert.Equal(9, table.Columns.Count);
        Assert.Equal("", exporter.ReadCellText("Extra", -1));
        exporter.WriteCellText("Extra", "v", false);
        Assert.Equal(10, table.Columns.Count);
        Assert.Equal("v", exporter.ReadCellText("Extra", -1));
        Assert.Equal("", exporter.ReadCellText("no such column", -1));
        Assert.Equal("", exporter.ReadCellText("", 40));

        exporter.BulletLines.Add("Item");
        Assert.True(exporter.ContainsIgnoreCase("ITEM"));
        Assert.False(exporter.ContainsIgnoreCase("Items"));
    }

    [Fact]
    public void SheetText_FillsDrawingAndReferencedModelPropertiesIntoTheirMarkers()
    {
        string dir = Path.Combine(Path.GetTempPath(), "r4a-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        SldWorksApplication app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
        try
        {
            string part = Path.Combine(dir, "p.sldprt");
            File.WriteAllText(part, "<document type='1'><configuration name='Default' /><configuration name='Long' />"
                + "<property configuration='' name='Material' value='Steel' /></document>");
            string drawingPath = Path.Combine(dir, "d.slddrw");
            File.WriteAllText(drawingPath, "<document type='3'><configuration name='Default' /><property configuration='' name='Title' value='Frame' />"
                + "<sheet name='Sheet1'><view name='Front' model='" + part + "' configuration='Long' /></sheet></document>");
            int errors = 0, warnings = 0;
            ModelDoc2 drawing = app.OpenDoc6(drawingPath, SwDocument.TypeOf(drawingPath), 1, "", ref errors, ref warnings);

            // Markers are the placeholders of the hidden texts: drawing names between S3960/S3954, model names
            // between S17002/S17008 (SheetTextExport); S9662/S9668 and S25890/S25896 (SheetNaming). Values come from
            // the property façade, with no property manager (it reads the document's), for the drawing and for the model of its view (its
            // configuration Long); markers of names not asked for stay.
            string title = App.CustomProperties.CustomPropertyReader.ResolvePropertyValue(null, "Title", null, drawing, "");
            ModelDoc2 model = app.OpenDoc6(part, SwDocument.TypeOf(part), 1, "", ref errors, ref warnings);
            string material = App.CustomProperties.CustomPropertyReader.ResolvePropertyValue(null, "Material", null, model, "Long");
            // Configuration Long has no Material of its own: the file-level value stands in.
            Assert.Equal(new[] { "Frame", "Steel" }, new[] { title, material });

            SheetTextExport.SheetTextProcessor text = new SheetTextExport.SheetTextProcessor();
            text.accumulatedText = "S3960TitleS3954/S17002MaterialS17008/S3960OtherS3954";
            text.itemNames = new List<string> { "Title" };
            text.labelNames = new List<string> { "Material" };
            Assert.Equal(title + "/" + material + "/S3960OtherS3954", text.BuildReplacedText(drawing, null));

            SheetNaming.SheetProcessor names = new SheetNaming.SheetProcessor();
            names.EmptyLabel = "S9662TitleS9668-S25890MaterialS25896";
            names.SelectedSheetNames = new List<string> { "Title" };
            names.ExtraSheetNames = new List<string>();
            Assert.Equal(title + "-S25890MaterialS25896", names.BuildSheetNames(drawing, null));
            names.ExtraSheetNames.Add("Material");
            Assert.Equal(title + "-" + material, names.BuildSheetNames(drawing, null));
        }
        finally
        {
            BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
            SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
            Directory.Delete(dir, true);
        }
    }
}
