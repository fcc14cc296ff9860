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
            dialog.Run(null, run, (model, single) => { wasSingle = single; Assert.Equal(active, model.GetPathName()); return ""; }, null);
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

    [Fact]
    public void IniFileValueIsWrittenReadBackAndRewrittenInPlace()
    {
        string ini = Path.Combine(folder, "sub", "tool.ini");
        ConfigFiles.ConfigFile config = new ConfigFiles.ConfigFile(ini);
        Assert.Equal("", config.ReadValue("Width"));
        Assert.True(config.SetValue("Width", "10"));
        Assert.True(config.SetValue("Name", "a=b"));
        Assert.True(config.SetValue("Width", "12"));
        Assert.Equal("12", config.ReadValue("Width"));
        // The value is everything after the first '=', and a changed key keeps its line.
        Assert.Equal("a=b", config.ReadValueFromFile("Name", ini));
        Assert.Equal(new[] { "Width=12", "Name=a=b" }, File.ReadAllLines(ini));
    }

    [Fact]
    public void IniFileTablesKeepTheFirstOfRepeatedKeysAndWriteBackEachEntry()
    {
        string ini = Path.Combine(folder, "store.ini");
        File.WriteAllLines(ini, new[] { "k=1", "no separator", "k=2", "j=3" });
        System.Collections.Hashtable table = new ConfigFiles.ConfigFile(ini).LoadSettings(ini);
        Assert.Equal(2, table.Count);
        Assert.Equal("1", table["k"]);
        Dictionary<string, string> values = new ConfigStore.ConfigFile(ini).LoadValues(ini);
        Assert.Equal("1", values["k"]);
        Assert.Equal("3", values["j"]);
        // Written back into another file, each entry reads again from there.
        string copy = Path.Combine(folder, "copy.ini");
        Assert.True(new ConfigFiles.ConfigFile(copy).SaveSettings(table, copy));
        Assert.Equal("1", new ConfigStore.ConfigFile(copy).ReadValueFromFile("k", copy));
        Assert.Equal("3", new ConfigStore.ConfigFile(copy).GetValue("j"));
    }

    [Fact]
    public void UnitFormatterConvertsBetweenUnitCodesAndRoundsToThePrecision()
    {
        // Codes: 2 mm, 3 cm, 4 m, 5 inch; the source code is read from the value given.
        Assert.Equal(25.4, CultureProvider.UnitFormatter.GetConversionFactor((short)5, 2), 9);
        Assert.Equal(0.03937, CultureProvider.UnitFormatter.GetConversionFactor((short)2, 5), 9);
        Assert.Equal(1.0, CultureProvider.UnitFormatter.GetConversionFactor((short)5, 1));
        Assert.Equal(25.4, CultureProvider.UnitFormatter.ConvertUnits(1, (short)5, 2, 2));
        Assert.Equal(0.0, CultureProvider.UnitFormatter.ConvertUnits(0, "not a unit", 2, 2));
        Assert.Equal(1.24, CultureProvider.UnitFormatter.ScaleAndRound(1.2351, 2, 1));
        // Text that does not parse comes back as it was.
        Assert.Equal("abc", CultureProvider.UnitFormatter.ScaleText("abc", 2, 10));
        Assert.Equal("", CultureProvider.UnitFormatter.FormatWithUnit(null));
    }

    [Fact]
    public void AreaFormattersScaleSquareMetresToSquareInchesInMode5()
    {
        // Areas come in square metres; mode 5 is the square inch (1550.0031 per m², as the unit factors have it).
        Assert.Equal(3100.006, Calculator.NumericFormatter.ComputeScaledValue(2, null, 5, 3));
        Assert.Equal(3100.006, Conversions.NumericFormatter.ApplyScaleFactor(2, null, 5, 3));
    }

    [Fact]
    public void UnitSettingsListFillsEachFormatterByPosition()
    {
        // The true/false tokens are hidden strings: on the placeholders, "S2684" is the true one.
        string[] list = "4∴5∴6∴7∴2∴3∴4∴5∴S2684∴S8932∴S2684∴S8932".Split('∴');
        int precision = 3;
        short unit = 1;
        bool show = false;
        SettingsPersistence.SettingsManager.AssignIntFromArray(ref precision, list, 0);
        SettingsPersistence.SettingsManager.AssignShortFromArray(ref unit, list, 5);
        SettingsPersistence.SettingsManager.AssignBoolFromArray(ref show, list, 8);
        Assert.Equal(4, precision);
        Assert.Equal(3, unit);
        Assert.True(show);
        // An index past the list or a value that does not parse leaves the value as it was.
        SettingsPersistence.SettingsManager.AssignIntFromArray(ref precision, list, 20);
        SettingsPersistence.SettingsManager.AssignIntFromArray(ref precision, list, 8);
        Assert.Equal(4, precision);
    }

    [Fact]
    public void SoapCallFetchesTheServiceDescriptionFromTheLocalServer()
    {
        System.Net.HttpListener listener = new System.Net.HttpListener();
        int port = new Random().Next(20000, 40000);
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        List<string> asked = new List<string>();
        System.Threading.Thread server = new System.Threading.Thread(() =>
        {
            try
            {
                System.Net.HttpListenerContext context = listener.GetContext();
                asked.Add(context.Request.Url.PathAndQuery);
                byte[] body = Encoding.UTF8.GetBytes(Wsdl(port));
                context.Response.ContentType = "text/xml";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch (System.Net.HttpListenerException) { }
        });
        server.Start();
        try
        {
            Exception failure = Assert.ThrowsAny<Exception>(() => new ServiceProxy.WebServiceInvoker().InvokeService("http://127.0.0.1:" + port + "/Calc.asmx", "Calc", "Add", new object[] { 1, 2 }));
            // The description is asked for at the url + the hidden suffix; the generated client is then compiled
            // against assemblies whose names are hidden strings too, so on the placeholders the compile fails.
            Assert.Equal(new[] { "/Calc.asmxS458870" }, asked);
            Assert.Contains("S458884", failure.Message);
        }
        finally
        {
            listener.Close();
            server.Join(5000);
        }
    }

    private static string Wsdl(int port)
    {
        return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<wsdl:definitions xmlns:wsdl=\"http://schemas.xmlsoap.org/wsdl/\" xmlns:soap=\"http://schemas.xmlsoap.org/wsdl/soap/\" xmlns:s=\"http://www.w3.org/2001/XMLSchema\" xmlns:tns=\"urn:calc\" targetNamespace=\"urn:calc\">" +
            "<wsdl:types><s:schema elementFormDefault=\"qualified\" targetNamespace=\"urn:calc\">" +
            "<s:element name=\"Add\"><s:complexType><s:sequence><s:element name=\"a\" type=\"s:int\"/><s:element name=\"b\" type=\"s:int\"/></s:sequence></s:complexType></s:element>" +
            "<s:element name=\"AddResponse\"><s:complexType><s:sequence><s:element name=\"AddResult\" type=\"s:int\"/></s:sequence></s:complexType></s:element>" +
            "</s:schema></wsdl:types>" +
            "<wsdl:message name=\"AddIn\"><wsdl:part name=\"parameters\" element=\"tns:Add\"/></wsdl:message>" +
            "<wsdl:message name=\"AddOut\"><wsdl:part name=\"parameters\" element=\"tns:AddResponse\"/></wsdl:message>" +
            "<wsdl:portType name=\"CalcSoap\"><wsdl:operation name=\"Add\"><wsdl:input message=\"tns:AddIn\"/><wsdl:output message=\"tns:AddOut\"/></wsdl:operation></wsdl:portType>" +
            "<wsdl:binding name=\"CalcSoap\" type=\"tns:CalcSoap\"><soap:binding transport=\"http://schemas.xmlsoap.org/soap/http\"/>" +
            "<wsdl:operation name=\"Add\"><soap:operation soapAction=\"urn:calc/Add\" style=\"document\"/><wsdl:input><soap:body use=\"literal\"/></wsdl:input><wsdl:output><soap:body use=\"literal\"/></wsdl:output></wsdl:operation></wsdl:binding>" +
            "<wsdl:service name=\"Calc\"><wsdl:port name=\"CalcSoap\" binding=\"tns:CalcSoap\"><soap:address location=\"http://127.0.0.1:" + port + "/Calc.asmx\"/></wsdl:port></wsdl:service>" +
            "</wsdl:definitions>";
    }
}
