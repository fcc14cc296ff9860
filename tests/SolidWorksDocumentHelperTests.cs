// Tests of the document helper SolidWorksDocumentTasks.SolidWorksDocumentHelper (open, resolve, save, close) on
// stand-in documents written to a temp folder, with the application held as Program.Main holds it.
// Built with the document-helper chain (tests/parts/DocumentHelperChain.props), which compiles SolidWorksDocumentTasks.
using System;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using Xunit;
using Helper = SolidWorksDocumentTasks.SolidWorksDocumentHelper;

public class SolidWorksDocumentHelperTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "swlibdoc-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public SolidWorksDocumentHelperTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
    }

    public void Dispose()
    {
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    private string Write(string name, string xml)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml);
        return path;
    }

    [Fact]
    public void GetDocument_OpensEachTypeOnceAndSaveAndCloseWritesIt()
    {
        string part = Write("p.sldprt", "<document type='1'><configuration name='Default' /></document>");
        string assembly = Write("a.sldasm", "<document type='2'><configuration name='Default' /></document>");
        string drawing = Write("d.slddrw", "<document type='3'><configuration name='Default' /></document>");

        ModelDoc2 p = Helper.GetDocument(part);
        Assert.Equal(new[] { 1, 2, 3 }, new[] { p, Helper.GetDocument(assembly), Helper.GetDocument(drawing) }
            .Select(Helper.GetDocumentTypeCode));
        Assert.Same(p, Helper.GetDocument(part));   // an open document is found, not opened again
        Assert.Equal(3, app.Documents.Count);

        p.Extension.get_CustomPropertyManager("").Add3("Material", 30, "Steel", 1);
        Assert.True(Helper.SaveAndCloseDocument(p, true));
        Assert.Null(app.GetOpenDocument(part));
        Assert.Contains("Steel", File.ReadAllText(part));
    }

    [Fact]
    public void GetDocumentByPath_ShowsTheConfigurationAndReportsAnUnknownOne()
    {
        string part = Write("c.sldprt", "<document type='1'><configuration name='Default' /><configuration name='Long' /></document>");

        ModelDoc2 doc = Helper.GetDocumentByPath(part, "Long");
        Assert.Equal("Long", ((Configuration)doc.GetActiveConfiguration()).Name);

        string message = "";
        Assert.Same(doc, Helper.GetDocumentWithPath(part, "Missing", ref message));
        Assert.NotEqual("", message);
        Assert.Equal("Long", ((Configuration)doc.GetActiveConfiguration()).Name);
    }

    [Fact]
    public void MissingFile_GivesNullAndAMessageAndGoesToTheReport()
    {
        string missing = Path.Combine(dir, "none.sldprt");
        string message = "";
        Assert.Null(Helper.GetDocumentWithPath(missing, "", ref message));
        Assert.EndsWith(missing, message);
        Assert.Equal(message, Helper.GetDocumentPath(missing, false));

        DrawingDocs.SlideExporter report = null;
        Assert.Null(Helper.GetOrOpenDocument(missing, "", true, ref report));
        Assert.NotNull(report);
        Assert.Empty(app.Documents);
    }

    [Fact]
    public void SaveDocumentAsWithMode3_WritesTheNewFileAndOpensIt()
    {
        string part = Write("s.sldprt", "<document type='1'><configuration name='Default' /></document>");
        string copy = Path.Combine(dir, "s2.sldprt");
        ModelDoc2 doc = Helper.GetDocument(part);

        Assert.True(Helper.SaveDocumentAsWithMode(doc, copy, 3));
        Assert.True(File.Exists(copy));
        Assert.NotNull(app.GetOpenDocument(copy));
    }

    [Fact]
    public void CloseUnlistedDocument_ClosesWhenNoListIsKept_AndCloseOpenDocumentSavesOnlyChanged()
    {
        string part = Write("u.sldprt", "<document type='1'><configuration name='Default' /></document>");
        ActiveDocumentAccess.SolidWorksDocumentHelper.DocumentPaths = null;
        ModelDoc2 doc = Helper.GetDocument(part);
        Helper.CloseUnlistedDocument(doc, "");
        Assert.Null(app.GetOpenDocument(part));

        doc = Helper.GetDocument(part);
        File.SetLastWriteTimeUtc(part, new DateTime(2000, 1, 1));
        Helper.CloseOpenDocument(part, true);   // unchanged: not rewritten
        Assert.Equal(new DateTime(2000, 1, 1), File.GetLastWriteTimeUtc(part));
        Assert.Null(app.GetOpenDocument(part));
    }
}
