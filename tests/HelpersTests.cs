using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>The shared helpers (tool-host panel, message collector, tree file, zip) and the Office/QR stand-ins.</summary>
public class HelpersTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "helpers-" + Guid.NewGuid().ToString("N"));

    public HelpersTests() { Directory.CreateDirectory(folder); }

    public void Dispose() { Directory.Delete(folder, true); }

    private string Part(SldWorksApplication app, string name)
    {
        string path = Path.Combine(folder, name);
        SwDocument.Create(app, SwDocument.TypeOf(path), path).SaveAs(path);
        return path;
    }

    [Fact]
    public void ToolPanelRunsTheActionOnEachListedDocumentThenTheHandler()
    {
        SldWorksApplication app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        string first = Part(app, "a.sldprt");
        string second = Part(app, "b.sldprt");
        app.CloseAllDocuments(true);
        string missing = Path.Combine(folder, "missing.sldprt");
        using (Form host = new Form())
        {
            SwToolbarForms.ToolbarForm panel = new SwToolbarForms.ToolbarForm("13", host);
            panel.PresentationHost.Parent = host;
            panel.AddFiles(new[] { first, second, missing });
            Button run = new Button();
            List<string> seen = new List<string>();
            bool finished = false;
            panel.ConfigureButton(null, run, (model, single) => { seen.Add(model.GetPathName()); return model.GetPathName() == second ? "bad" : ""; }, () => finished = true);
            run.PerformClick();
            Assert.Equal(new[] { first, second }, seen);
            Assert.True(finished);
            Assert.Equal(new[] { "a.sldprt: done", "b.sldprt: bad", "missing.sldprt: cannot be opened" }, panel.OutputTextBox.Lines);
            // The documents the run opened are closed again.
            Assert.Empty(app.Documents);
            Assert.Equal(new List<string> { first, second, missing }, panel.GetItems(false));
        }
    }

    [Fact]
    public void ProgressPanelOnTheActiveDocumentSourceRunsOnItAlone()
    {
        SldWorksApplication app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        string first = Part(app, "a.sldprt");
        string active = Part(app, "b.sldasm");
        BinderServices.SolidWorksSessionManager.OpenDocument(first, true);
        BinderServices.SolidWorksSessionManager.OpenDocument(active, true);
        using (Form host = new Form())
        {
            AuthorPanelTools.ProgressDialog dialog = new AuthorPanelTools.ProgressDialog("1", host);
            Button run = new Button();
            bool? wasSingle = null;
            dialog.JNRQ5PTWvTB(null, run, (model, single) => { wasSingle = single; Assert.Equal(active, model.GetPathName()); return ""; }, null);
            run.PerformClick();
            Assert.True(wasSingle);
            Assert.Equal(new[] { "b.sldasm: done" }, dialog.OutputTextBox.Lines);
            Assert.Equal(2, app.Documents.Count);
        }
    }

    [Fact]
    public void MessageCollectorJoinsEntriesUnderTheTitleAndResets()
    {
        ShellHelpers.ProcessLauncher.UpdateStatus();
        ShellHelpers.ProcessLauncher.AppendReplaced("Name: ", "a");
        ShellHelpers.ProcessLauncher.AppendReplacedTwice("GetRadName: ", "b", "failed");
        ProcessAutomation.WindowAutomator.SetEntryFlag("skipped", false);
        Assert.Equal("T" + Environment.NewLine + "Name: a" + Environment.NewLine + "GetRadName: b failed", ShellHelpers.ProcessLauncher.JoinLines("T"));
        ProcessAutomation.WindowAutomator.ResetEntries();
        Assert.Equal("", ProcessAutomation.WindowAutomator.BuildLines(""));
    }

    [Fact]
    public void TreeFileRoundTripsNodesWithTheirChildren()
    {
        string path = Path.Combine(folder, "tree.xml");
        TreeView tree = new TreeView();
        TreeNode root = tree.Nodes.Add("root");
        root.Tag = "r";
        root.Nodes.Add("child").Checked = true;
        tree.Nodes.Add("second");
        new TreeInfo.TreeViewSeri().SaveTVData(tree, path);
        TreeView loaded = new TreeView();
        loaded.Nodes.Add("old");
        new TreeInfo.TreeViewSeri().LoadTVData(loaded, path);
        Assert.Equal(new[] { "root", "second" }, loaded.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal("r", loaded.Nodes[0].Tag);
        Assert.True(loaded.Nodes[0].Nodes[0].Checked);
        Assert.Null(loaded.Nodes[1].Tag);
    }

    [Fact]
    public void ZipOfAFolderHoldsItsFilesUnderTheirRelativePaths()
    {
        string source = Path.Combine(folder, "src");
        Directory.CreateDirectory(Path.Combine(source, "sub"));
        Directory.CreateDirectory(Path.Combine(source, "empty"));
        File.WriteAllText(Path.Combine(source, "sub", "a.txt"), "alpha");
        string zip = Path.Combine(folder, "out.zip");
        ZipArchiving.ZipArchiveHelper.CreateZipArchive(zip, source);
        using (ICSharpCode.SharpZipLib.Zip.ZipFile archive = new ICSharpCode.SharpZipLib.Zip.ZipFile(zip))
        {
            ICSharpCode.SharpZipLib.Zip.ZipEntry entry = archive.GetEntry("sub/a.txt");
            using (StreamReader reader = new StreamReader(archive.GetInputStream(entry)))
            {
                Assert.Equal("alpha", reader.ReadToEnd());
            }
            // Empty folders are kept.
            Assert.NotNull(archive.GetEntry("empty/"));
        }
    }

    [Fact]
    public void QrCodeIsBuiltAndATextTooLongForTheVersionThrows()
    {
        ThoughtWorks.QRCode.Codec.QRCodeEncoder encoder = new ThoughtWorks.QRCode.Codec.QRCodeEncoder { QRCodeVersion = 1, QRCodeScale = 2 };
        using (Bitmap image = encoder.Encode("HELLO", Encoding.UTF8))
        {
            // Version 1 is 21 modules, with a quiet zone of 4 on each side.
            Assert.Equal((21 + 8) * 2, image.Width);
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), image.GetPixel(4 * 2, 4 * 2).ToArgb());
        }
        Assert.Throws<ThoughtWorks.QRCode.ExceptionHandler.InvalidVersionException>(() => encoder.Encode(new string('x', 200), Encoding.UTF8));
    }

    [Fact]
    public void DocxIsWrittenAndReadBack()
    {
        string path = Path.Combine(folder, "a.docx");
        using (Xceed.Words.NET.DocX document = Xceed.Words.NET.DocX.Create(path))
        {
            document.InsertParagraph().Append("Hello").Append(" world");
            document.Save("");
        }
        using (Xceed.Words.NET.DocX document = Xceed.Words.NET.DocX.Load(path))
        {
            Assert.Equal("Hello world", document.Paragraphs.Single().Text);
            document.InsertParagraph().Append("second");
            document.SaveAs(Path.Combine(folder, "b.docx"), "");
        }
        using (Xceed.Words.NET.DocX document = Xceed.Words.NET.DocX.Load(Path.Combine(folder, "b.docx")))
        {
            Assert.Equal(new[] { "Hello world", "second" }, document.Paragraphs.Select(p => p.Text));
        }
    }

    [Fact]
    public void ExcelWorkbookIsWrittenAndReadBack()
    {
        string path = Path.Combine(folder, "a.xlsx");
        Microsoft.Office.Interop.Excel.ApplicationClass excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
        Microsoft.Office.Interop.Excel.Workbook book = excel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
        Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)book.Worksheets.get_Item(1);
        sheet.Name = "Parts";
        ((Microsoft.Office.Interop.Excel.Range)sheet.Cells[1, 1]).Value2 = "name";
        ((Microsoft.Office.Interop.Excel.Range)sheet.Cells[2, 2]).Value2 = 2.5;
        book.SaveAs(path);
        book.Close(false);
        excel.Quit();
        Microsoft.Office.Interop.Excel.ApplicationClass again = new Microsoft.Office.Interop.Excel.ApplicationClass();
        Microsoft.Office.Interop.Excel.Worksheet read = (Microsoft.Office.Interop.Excel.Worksheet)again.Workbooks.Open(path).Worksheets.get_Item("Parts");
        Assert.Equal("name", ((Microsoft.Office.Interop.Excel.Range)read.Cells[1, 1]).Value2);
        Assert.Equal(2.5, ((Microsoft.Office.Interop.Excel.Range)read.get_Range("B2")).Value2);
        Assert.Null(((Microsoft.Office.Interop.Excel.Range)read.Cells[3, 1]).Value2);
    }
}
