using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PageImport;
using PdfMerging;
using Xunit;

/// <summary>R4-A: the page import that the PDF tool (PptPdfTools) runs through PdfMerger.</summary>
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
}
