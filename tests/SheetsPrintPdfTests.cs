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

/// <summary>The page import that the PDF tool (PptPdfTools) runs through PdfMerger, the text-block dialog
/// (ReportViewer, opened by its tools as new MainForm(mode)) and the slide-text table (PptExport.SlideExporter); the
/// sheet batches (SheetConfigTools 741, PresentationAuthorTools 742, SheetExport2 743, SheetForms 973), ReportGridApp (744),
/// the image tool (PptAuthorAddin 746).</summary>
public class SheetsPrintPdfTests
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
        // The page's content is turned back with it, so the source page fills the output page instead of being clipped.
        Assert.Contains("0 -1 1 0 0 612 cm /Xf1 Do", System.Text.Encoding.ASCII.GetString(result.GetPageContent(1)).Replace("\n", " "));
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

    /// <summary>The dialog as its tools open it: the flat-pattern tool's (562) report link shows it modally; OK hands
    /// its rows back as the tool's text segments and joined report text.</summary>
    [Fact]
    public void ReportViewer_OpenedByTheFlatPatternToolsReportLink_OkHandsTheRowsBack()
    {
        Form tool = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(562, false);
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            foreach (ReportViewer.MainForm dialog in Application.OpenForms.OfType<ReportViewer.MainForm>().ToList())
            {
                closer.Stop();
                Grid(dialog).Rows.Add("First", "2", "250", "100");
                Grid(dialog).Rows.Add("Second", null, null, null);
                Field<Button>(dialog, "okButton").PerformClick();
            }
        };
        closer.Start();
        Click(tool, "ReportLink_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
        closer.Stop();
        List<AnnotationItems.TextSegment> segments = Field<List<AnnotationItems.TextSegment>>(tool, "textSegments");
        Assert.Equal(new[] { "First", "Second" }, segments.Select(entry => (string)entry.SourceText));
        Assert.Equal(0.25, segments[0].StartPosition, 9);
        Assert.Equal("First" + Environment.NewLine + Environment.NewLine + "Second", Field<TextBox>(tool, "reportTextBox").Text);
        tool.Close();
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

    private static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>An active stand-in drawing with an A4 sheet and an A3 sheet (sizes in metres, user-defined code).</summary>
    private static DrawingDocument ActiveDrawing(string path)
    {
        SldWorksApplication app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        DrawingDocument drawing = new DrawingDocument(app, path);
        drawing.CurrentSheet.Name = "Sheet1";
        drawing.CurrentSheet.Width = 0.297;
        drawing.CurrentSheet.Height = 0.21;
        drawing.AddSheet("Sheet2");
        app.Documents.Add(drawing);
        app.Active = drawing;
        return drawing;
    }

    /// <summary>Runs the sheet tool (973; App/Views' options link opens it too) on the given document.</summary>
    private static TextBox RunSheetForm(SheetForms.MainForm form, string propertyName, bool configuration, string path)
    {
        Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm").AddFiles(new[] { path });
        Field<TextBox>(form, "settingControl1").Text = propertyName;
        Field<RadioButton>(form, configuration ? "settingControl3" : "settingControl2").Checked = true;
        Field<Button>(form, "reservedField4").PerformClick();
        return Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm").OutputTextBox;
    }

    [Fact]
    public void SheetForms_WritesTheFirstSheetsPaperSizeToThePropertyLogsEachSheetAndSaves()
    {
        string path = Path.Combine(Path.GetTempPath(), "r4a-sheet-" + Guid.NewGuid().ToString("N") + ".slddrw");
        DrawingDocument drawing = ActiveDrawing(path);
        using (SheetForms.MainForm form = (SheetForms.MainForm)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(973, false))
        {
            Application.DoEvents();
            TextBox output = RunSheetForm(form, "PAPER", false, path);
            Assert.Equal(Path.GetFileName(path) + ": done", output.Lines.Last());
            // A4 by its size (placeholder name of the hidden text 154708); the file is saved with it.
            Assert.Equal("S154708", drawing.PropertiesOf("")["PAPER"]);
            Assert.Contains("'PAPER'", File.ReadAllText(path).Replace('"', '\''));
            DataTable log = Field<DrawingDocs.SlideExporter>(form, "exportTarget").DataTableSource;
            Assert.Equal(2, log.Rows.Count);
            Assert.Equal("S154716", log.Rows[1][Field<DrawingDocs.SlideExporter>(form, "exportTarget").NotesColumn]);
        }
        File.Delete(path);
    }

    [Fact]
    public void SheetForms_ConfigurationOptionEmptyNameAndNoDrawing()
    {
        string path = Path.Combine(Path.GetTempPath(), "r4a-sheet-" + Guid.NewGuid().ToString("N") + ".slddrw");
        DrawingDocument drawing = ActiveDrawing(path);
        using (SheetForms.MainForm form = (SheetForms.MainForm)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(973, false))
        {
            form.Show();
            Application.DoEvents();
            string configuration = ((Configuration)drawing.GetActiveConfiguration()).Name;
            RunSheetForm(form, "PAPER", true, path);
            Assert.Equal("S154708", drawing.PropertiesOf(configuration)["PAPER"]);
            Assert.False(drawing.PropertiesOf("").ContainsKey("PAPER"));
            // An empty name writes no property.
            RunSheetForm(form, "", false, path);
            Assert.False(drawing.PropertiesOf("").ContainsKey(""));
            // A document that is no drawing fails on its own line.
            SldWorksApplication app = (SldWorksApplication)BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
            PartDocument part = new PartDocument(app, "/tmp/r4a-part.sldprt");
            app.Documents.Add(part);
            app.Active = part;
            TextBox output = RunSheetForm(form, "PAPER", false, "/tmp/r4a-part.sldprt");
            Assert.StartsWith("r4a-part.sldprt: ", output.Lines.Last());
            Assert.NotEqual("r4a-part.sldprt: done", output.Lines.Last());
        }
        File.Delete(path);
    }

    /// <summary>
    /// The merger opens each PDF through the shell (Process.Start) before reading it. Mono starts only executable
    /// files that way (there is no file-type viewer here), so the test's inputs are marked executable: the start then
    /// runs nothing and the read goes ahead.
    /// </summary>
    private static void WritePdf(string path, byte[] bytes)
    {
        File.WriteAllBytes(path, bytes);
        System.Diagnostics.Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
    }

    private static Form RunPdfTool(string[] files, string name, bool perSize)
    {
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(740, false);
        form.Show();
        Application.DoEvents();
        Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm").AddFiles(files);
        Field<TextBox>(form, "optionControl3").Text = name;
        Field<RadioButton>(form, perSize ? "optionControl2" : "optionControl1").Checked = true;
        Field<Button>(form, "control5").PerformClick();
        return form;
    }

    [Fact]
    public void PptPdfTools_MergesThePagesOfTheListedPdfsIntoOneFile()
    {
        string dir = Path.Combine(Path.GetTempPath(), "r4a-pdf-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            string a4 = Path.Combine(dir, "a.pdf"), a3 = Path.Combine(dir, "b.pdf"), text = Path.Combine(dir, "c.txt");
            WritePdf(a4, MakePdf(PageSize.A4));
            WritePdf(a3, MakePdf(PageSize.A3));
            File.WriteAllText(text, "no pdf");
            using (Form form = RunPdfTool(new[] { a4, a3, text }, "all", false))
            {
                PdfReader result = new PdfReader(Path.Combine(dir, "all.pdf"));
                Assert.Equal(2, result.NumberOfPages);
                Assert.Equal(PageSize.A4.Width, result.GetPageSize(1).Width);
                Assert.Equal(PageSize.A3.Width, result.GetPageSize(2).Width);
                result.Close();
                Assert.Equal(Path.Combine(dir, "all.pdf"), Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm").OutputTextBox.Lines.Last());
            }
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void PptPdfTools_PerSizeOptionWritesOneFilePerPaperSize_AndAnUnreadableFileIsReported()
    {
        string dir = Path.Combine(Path.GetTempPath(), "r4a-pdf-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            string a4 = Path.Combine(dir, "a.pdf"), a3 = Path.Combine(dir, "b.pdf"), bad = Path.Combine(dir, "bad.pdf");
            WritePdf(a4, MakePdf(PageSize.A4));
            WritePdf(a3, MakePdf(PageSize.A3.Rotate()));
            WritePdf(bad, new byte[] { 1, 2 });
            // With no name in the box the output is named after the first PDF (S79130 before its extension).
            using (Form form = RunPdfTool(new[] { a4, bad, a3 }, "", true))
            {
                string[] outputs = Directory.GetFiles(dir, "a*_*.pdf").OrderBy(f => f).ToArray();
                // Paper names are the placeholders of the hidden texts (A4 154708, A3 154716, portrait mark 79448); the
                // unrotated page size counts.
                Assert.Equal(2, outputs.Length);
                Assert.EndsWith("aS79130_S154708S79448.pdf", outputs[0]);
                Assert.EndsWith("aS79130_S154716S79448.pdf", outputs[1]);
                string[] lines = Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm").OutputTextBox.Lines;
                Assert.Contains(bad + ": S79330", lines);
            }
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    /// <summary>Runs the form's sheet link handler; the picker that opens gets the name typed and is closed by OK or Cancel.</summary>
    private static string PickSheet(Form form, string box, string name, bool ok)
    {
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            foreach (SolidWorksSheetDialog.SheetNameForm picker in Application.OpenForms.OfType<SolidWorksSheetDialog.SheetNameForm>().ToList())
            {
                closer.Stop();
                Field<TextBox>(picker, "SheetNameBox").Text = name;
                Field<Button>(picker, ok ? "dialogControl1" : "dialogControl2").PerformClick();
            }
        };
        closer.Start();
        Click(form, "OnSelectSheetLinkClicked", new LinkLabelLinkClickedEventArgs(null));
        closer.Stop();
        return Field<TextBox>(form, box).Text;
    }

    /// <summary>
    /// The options are stored on close under the form's key (placeholder S23504). Their text is made by
    /// SettingsStore.SettingsManager, which picks controls by a hidden prefix and joins them with a hidden separator: on
    /// the placeholders each control is stored as its ToString and the text does not read back into the controls.
    /// </summary>
    [Fact]
    public void SheetConfigTools_HostsTheToolbar_TheCheckboxDrivesThePathBuilder_CloseStoresTheOptions()
    {
        using (Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(741, false))
        {
            form.Show();
            Application.DoEvents();
            Control host = Field<Panel>(form, "hostPanel");
            Assert.Same(Field<SwToolbarForms.ToolbarForm>(form, "toolbar").PresentationHost, host.Controls[0]);
            Field<CheckBox>(form, "defaultDirectoryCheckBox").Checked = true;
            Assert.True(Field<PathUtilities.OutputPathBuilder>(form, "outputPath").useDefaultDirectory);
            Field<CheckBox>(form, "defaultDirectoryCheckBox").Checked = false;
            Assert.False(Field<PathUtilities.OutputPathBuilder>(form, "outputPath").useDefaultDirectory);
            Field<TextBox>(form, "sheetNameTextBox").Text = "Sheet2";
            // The sheet picker: OK copies its sheet name into the box, Cancel keeps the box.
            Assert.Equal("Sheet3", PickSheet(form, "sheetNameTextBox", "Sheet3", true));
            Assert.Equal("Sheet3", PickSheet(form, "sheetNameTextBox", "Other", false));
            form.Close();
            Assert.Contains("Text: Sheet3", SettingsPersistence.SettingsManager.GetSettingValue("S23504"));
        }
    }

    /// <summary>Two active stand-in drawings (each with Sheet1 and Sheet2) in a temp folder; the second joins the first's session.</summary>
    private static string TwoDrawings(out DrawingDocument first, out DrawingDocument second)
    {
        string dir = Path.Combine(Path.GetTempPath(), "r4a-batch-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        first = ActiveDrawing(Path.Combine(dir, "a.slddrw"));
        SldWorksApplication app = (SldWorksApplication)BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
        second = new DrawingDocument(app, Path.Combine(dir, "b.slddrw"));
        second.CurrentSheet.Name = "Sheet1";
        second.AddSheet("Sheet2");
        app.Documents.Add(second);
        // The PDF export data asks the update check; a check just made is skipped (no check thread starts).
        swtoolbar.Properties.Settings.Default.KY_UpdateDistance = 1;
        swtoolbar.Properties.Settings.Default.KY_UpdateLastCheckTime = DateTime.Now;
        return dir;
    }

    /// <summary>The twin sheet PDF batches (741 on the tool-host panel, 742 on the progress panel) over two drawings: each
    /// sheet becomes a PDF named by the pattern (document name and sheet name: the tokens are the placeholders of the
    /// hidden texts 156160 and 156228) in the output folder; the stand-in writes the drawing's XML as the PDF. A folder
    /// that does not exist fails each document on its line.</summary>
    [Theory]
    [InlineData(741, "toolbar", "settingControl12", "sheetNameTextBox", "defaultDirectoryCheckBox", "element4")]
    [InlineData(742, "progressDialog", "settingControl13", "sheetNameControl", "settingCheckBox", "uiElement4")]
    public void SheetPdfBatches_SaveEachSheetAsAPdfNamedByThePatternInTheOutputFolder_AMissingFolderFails(int id, string panelField, string folderBox, string patternBox, string defaultBox, string runButton)
    {
        string dir = TwoDrawings(out DrawingDocument first, out DrawingDocument second);
        string output = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(id, false);
        try
        {
            Application.DoEvents();
            object panel = Field<object>(form, panelField);
            TextBox lines = panel is SwToolbarForms.ToolbarForm toolbar ? toolbar.OutputTextBox : ((AuthorPanelTools.ProgressDialog)panel).OutputTextBox;
            string[] files = { first.GetPathName(), second.GetPathName() };
            if (panel is SwToolbarForms.ToolbarForm host) host.AddFiles(files); else ((AuthorPanelTools.ProgressDialog)panel).AddFiles(files);
            Field<CheckBox>(form, defaultBox).Checked = false;
            Field<TextBox>(form, folderBox).Text = output;
            Field<TextBox>(form, patternBox).Text = "{S156160}-{S156228}";
            Field<Button>(form, runButton).PerformClick();
            Assert.Equal(new[] { "a.slddrw: done", "b.slddrw: done" }, lines.Lines);
            Assert.Equal(new[] { "a-Sheet1.pdf", "a-Sheet2.pdf", "b-Sheet1.pdf", "b-Sheet2.pdf" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal("3", System.Xml.Linq.XElement.Load(Path.Combine(output, "b-Sheet2.pdf")).Attribute("type").Value);
            Assert.Equal(Path.Combine(dir, "a.slddrw"), first.GetPathName());

            Field<TextBox>(form, folderBox).Text = Path.Combine(dir, "missing");
            Field<Button>(form, runButton).PerformClick();
            Assert.All(lines.Lines, line => Assert.DoesNotContain(": done", line));
            Assert.False(Directory.Exists(Path.Combine(dir, "missing")));
        }
        finally
        {
            form.Close();
            Directory.Delete(dir, true);
        }
    }

    /// <summary>The slide-sheet tool: the same options window as SheetConfigTools around the progress panel (key S98060).</summary>
    [Fact]
    public void PresentationAuthorTools_HostsTheProgressPanel_PicksASheet_CheckboxDrivesItsSetting_CloseStoresTheOptions()
    {
        using (Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(742, false))
        {
            form.Show();
            Application.DoEvents();
            Assert.Same(Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog").xHZQTHtkcua, Field<Panel>(form, "dialogHost").Controls[0]);
            Field<CheckBox>(form, "settingCheckBox").Checked = true;
            Assert.True(Field<PathUtilities.OutputPathBuilder>(form, "authorSettings").useDefaultDirectory);
            Assert.Equal("Sheet3", PickSheet(form, "sheetNameControl", "Sheet3", true));
            Assert.Equal("Sheet3", PickSheet(form, "sheetNameControl", "Other", false));
            form.Close();
            Assert.Contains("Text: Sheet3", SettingsPersistence.SettingsManager.GetSettingValue("S98060"));
        }
    }

    /// <summary>The sheet PDF batch window: the progress panel moves in on load; the option box shows only with pending text.</summary>
    [Fact]
    public void SheetExport2_HostsTheProgressPanel_OptionBoxHiddenWithoutPendingText_CloseStoresTheOptions()
    {
        using (Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(743, false))
        {
            form.Show();
            Application.DoEvents();
            Assert.Same(Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog").ContentPanel, Field<Panel>(form, "dialogHost").Controls[0]);
            CheckBox option = Field<CheckBox>(form, "optionCheckBox");
            Assert.False(option.Visible);
            option.Checked = true;
            Assert.True(Field<bool>(form, "optionChecked"));
            Field<TextBox>(form, "control20").Text = "out";
            form.Close();
            Assert.Contains("Text: out", SettingsPersistence.SettingsManager.GetSettingValue("S334644"));
        }
    }

    /// <summary>The sheet PDF batch with progress panel (743) over two drawings: each is rebuilt and saved as a PDF in the
    /// output folder (made when missing; the stand-in writes the drawing's XML); its log row lists the views with a scale
    /// of their own and the PDF path. A PDF path that cannot be written (a folder stands there) fails its line.</summary>
    [Fact]
    public void SheetExport2_SavesEachDrawingAsAPdfInTheOutputFolder_LogsViewsWithTheirOwnScale()
    {
        string dir = TwoDrawings(out DrawingDocument first, out DrawingDocument second);
        first.CurrentSheet.AddView("Front", "", "").ScaleDecimal = 0.5;
        first.CurrentSheet.AddView("Top", "", "");
        string output = Path.Combine(dir, "out");
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(743, false);
        try
        {
            Application.DoEvents();
            AuthorPanelTools.ProgressDialog panel = Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog");
            panel.AddFiles(new[] { first.GetPathName(), second.GetPathName() });
            Field<TextBox>(form, "control20").Text = output;
            Field<Button>(form, "element01").PerformClick();
            Assert.Equal(new[] { "a.slddrw: done", "b.slddrw: done" }, panel.OutputTextBox.Lines);
            Assert.Equal("3", System.Xml.Linq.XElement.Load(Path.Combine(output, "a.pdf")).Attribute("type").Value);
            PptExport.SlideExporter log = Field<PptExport.SlideExporter>(form, "MainPanel");
            DataTable rows = (DataTable)log.PageTable;
            Assert.Equal(first.GetPathName(), rows.Rows[0][(string)log.CaptionText]);
            Assert.Equal("Front 0.5", rows.Rows[0][log.LayoutColumn]);
            Assert.Equal(Path.Combine(output, "b.pdf"), rows.Rows[1][(string)log.BodyText]);

            File.Delete(Path.Combine(output, "b.pdf"));
            Directory.CreateDirectory(Path.Combine(output, "b.pdf"));
            Field<Button>(form, "element01").PerformClick();
            Assert.Equal("a.slddrw: done", panel.OutputTextBox.Lines[0]);
            Assert.NotEqual("b.slddrw: done", panel.OutputTextBox.Lines[1]);
        }
        finally
        {
            form.Close();
            Directory.Delete(dir, true);
        }
    }

    /// <summary>ReportViewer's smaller sibling: its rows become TextSegments (row 0 anchored, the reverse box centres),
    /// show in the preview, and merge into row 0.</summary>
    [Fact]
    public void ReportGridApp_RowsShowInThePreviewAndMergeIntoRowZero()
    {
        using (Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(744, false))
        {
            form.Show();
            Application.DoEvents();
            DataGridView grid = Grid(form);
            grid.Rows.Add("First", "2", "250", "100");
            grid.Rows.Add("Second", null, "x", "50");
            form.Controls.OfType<CheckBox>().Single().Checked = true;
            List<App.Layout.LayoutMetrics> entries = ((ReportGridApp.ReportGridForm)form).CollectLayouts();
            Assert.Equal(0.25, entries[0].StartPosition, 9);
            Assert.Equal("2", entries[0].Value);
            Assert.True(entries[0].IsAnchored && !entries[1].IsAnchored && entries[1].IsReversed);

            Click(form, "OnShowPreviewLinkClicked", new LinkLabelLinkClickedEventArgs(null));
            Panel preview = form.Controls.OfType<Panel>().Single();
            Assert.True(preview.Visible);
            Assert.Equal(new[] { "First", "Second" }, preview.Controls.OfType<Label>().Where(label => !(label is LinkLabel)).Select(label => label.Text).OrderBy(text => text));

            form.Controls.OfType<Button>().Single(button => button.Name == "mergeRowsButton").PerformClick();
            string nl = Environment.NewLine;
            Assert.Equal("First" + nl + "Second" + nl, grid.Rows[0].Cells[0].Value);
            Assert.Equal(1, grid.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow));
        }
    }

    /// <summary>Opens the batch print tool (745) as the launcher does, on the given active drawing.</summary>
    private static Form PrintTool(string printer)
    {
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(745, false);
        Field<ComboBox>(form, "comboPrinter").Text = printer;
        return form;
    }

    [Fact]
    public void PrintSetup_PrintsTheActiveDrawingWithItsPageSetupAndFilledHeader()
    {
        string path = Path.Combine(Path.GetTempPath(), "r4a-print-" + Guid.NewGuid().ToString("N") + ".slddrw");
        DrawingDocument drawing = ActiveDrawing(path);
        drawing.PropertiesOf("")["TITLE"] = "Plan";
        using (Form form = PrintTool("Printer1"))
        {
            Field<CheckBox>(form, "option07").Checked = true;
            Field<TextBox>(form, "option01").Text = "[TITLE]";
            Field<TextBox>(form, "option06").Text = "[NOPE] x";
            Field<RadioButton>(form, "option09").Checked = true;
            Field<NumericUpDown>(form, "option13").Value = 2;
            Field<DataGridView>(form, "gridSettings").Rows.Add("Sheet1", "a", "b", "c");
            Field<Button>(form, "control05").PerformClick();
            SwPrintJob job = ((SldWorksApplication)BinderServices.SolidWorksSessionManager.GetSldWorksInstance()).PrintJobs.Last();
            Assert.Equal("Printer1", job.Printer);
            Assert.Equal(2, job.Copies);
            Assert.Equal("1,2", job.Pages);
            // A known field takes the property's value, an unknown one stays as written.
            Assert.Equal("Plan||", job.Header);
            Assert.Equal("||[NOPE] x", job.Footer);
            SwPageSetup setup = (SwPageSetup)drawing.PageSetup;
            Assert.Equal(2, setup.Orientation);
            Assert.Equal(Field<LinkLabel>(form, "labelFont").Font.Name, ((ITextFormat)setup.HeaderTextFormat).TypeFaceName);
            // The sheet grid is kept in the settings file and comes back on reload.
            Field<DataGridView>(form, "gridSettings").Rows.Clear();
            Field<Button>(form, "control06").PerformClick();
            Assert.Equal("c", Field<DataGridView>(form, "gridSettings").Rows[0].Cells[3].Value);
            form.Close();
        }
    }

    [Fact]
    public void PrintSetup_HeaderOffKeepsPageTexts_PrintToFile_OnlyDrawingsPrint()
    {
        string folder = Path.Combine(Path.GetTempPath(), "r4a-prn-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string path = Path.Combine(folder, "d1.slddrw");
        DrawingDocument drawing = ActiveDrawing(path);
        SldWorksApplication app = (SldWorksApplication)BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
        ((SwPageSetup)drawing.PageSetup).LeftHeader = "kept";
        using (Form form = PrintTool("P2"))
        {
            // Header/footer off: the page setup keeps its own texts; only the active sheet prints.
            Field<TextBox>(form, "option01").Text = "new";
            Field<CheckBox>(form, "option19").Checked = false;
            Field<CheckBox>(form, "option14").Checked = true;
            Field<TextBox>(form, "option15").Text = folder;
            Field<Button>(form, "control05").PerformClick();
            Assert.Equal("kept||", app.PrintJobs.Last().Header);
            Assert.Equal("1,1", app.PrintJobs.Last().Pages);
            Assert.True(File.Exists(Path.Combine(folder, "d1.prn")));
            // A part as active document prints nothing; "all open" prints each drawing and skips the part.
            PartDocument part = new PartDocument(app, Path.Combine(folder, "p.sldprt"));
            app.Documents.Add(part);
            app.Active = part;
            int jobs = app.PrintJobs.Count;
            Field<Button>(form, "control05").PerformClick();
            Assert.Equal(jobs, app.PrintJobs.Count);
            Field<RadioButton>(form, "option28").Checked = true;
            Field<Button>(form, "control05").PerformClick();
            Assert.Equal(jobs + 1, app.PrintJobs.Count);
            Assert.Equal(path, app.PrintJobs.Last().Document);
            form.Close();
        }
        Directory.Delete(folder, true);
    }

    [Fact]
    public void PrintSetup_PrintsWhenASheetRowKeyIsTheSubstituteOfAnother()
    {
        // The key S374992 is stored as S71174 (placeholders of the hidden texts); the earlier row of that key wins.
        string path = Path.Combine(Path.GetTempPath(), "r4a-print-" + Guid.NewGuid().ToString("N") + ".slddrw");
        ActiveDrawing(path);
        SldWorksApplication app = (SldWorksApplication)BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
        using (Form form = PrintTool("P3"))
        {
            DataGridView grid = Field<DataGridView>(form, "gridSettings");
            grid.Rows.Add("S71174", "a", "b", "c");
            grid.Rows.Add("S374992", "x", "y", "z");
            int jobs = app.PrintJobs.Count;
            Field<Button>(form, "control05").PerformClick();
            Assert.Equal(jobs + 1, app.PrintJobs.Count);
            Assert.Equal("a", Field<System.Collections.Hashtable>(form, "columnOneValues")["S71174"]);
            // The grid is stored in the settings file; it is left empty again.
            grid.Rows.Clear();
            Field<Button>(form, "control05").PerformClick();
            form.Close();
        }
    }

    [Fact]
    public void PptAuthorAddin_HostsTheToolPanel_OpensItsSettings_SavesOptionsOnClose()
    {
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(746, false);
        Application.DoEvents();
        Assert.Same(Field<SwToolbarForms.ToolbarForm>(form, "control22").PresentationHost, Field<Panel>(form, "control04").Controls[0]);
        Field<TextBox>(form, "control02").Text = "r4a-name-template";
        Click(form, "SettingsLink_LinkClicked", null);
        Form settings = Application.OpenForms.OfType<SettingsViews.SettingsModel>().Single();
        settings.Close();
        form.Close();
        // The ten options are stored under the form's settings key when it closes.
        Assert.Contains("r4a-name-template", SettingsStore.SettingsManager.ReadStringSetting(StringResources.StringTable.GetString(415980)));
    }

    /// <summary>The image tool (746) over two drawings: each is zoomed to fit, its picture saved as a copy named from the
    /// property template (NUMBER) in the folder of the second box and sized to the panel (260 x 360), logged in the notes and closed. An image that cannot be written (a folder
    /// stands there) fails its line.</summary>
    [Fact]
    public void PptAuthorAddin_SavesAnImageOfEachModelNamedFromItsPropertyTemplate_AndClosesIt()
    {
        string dir = TwoDrawings(out DrawingDocument first, out DrawingDocument second);
        first.PropertiesOf("")["NUMBER"] = "P-1";
        second.PropertiesOf("")["NUMBER"] = "P-2";
        first.Save();
        second.Save();
        string output = Directory.CreateDirectory(Path.Combine(dir, "img")).FullName;
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(746, false);
        try
        {
            Application.DoEvents();
            SwToolbarForms.ToolbarForm panel = Field<SwToolbarForms.ToolbarForm>(form, "control22");
            panel.AddFiles(new[] { first.GetPathName(), second.GetPathName() });
            // A template without braced names is one property name.
            Field<TextBox>(form, "control02").Text = "NUMBER";
            Field<TextBox>(form, "control06").Text = output;
            Field<Button>(form, "control21").PerformClick();
            Assert.Equal(new[] { "a.slddrw: done", "b.slddrw: done" }, panel.OutputTextBox.Lines);
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(Path.Combine(output, "P-2.png")))
            {
                Assert.Equal(new System.Drawing.Size(260, 360), image.Size);
            }
            DrawingDocs.SlideExporter log = Field<DrawingDocs.SlideExporter>(form, "SharedResource");
            Assert.Equal(Path.Combine(output, "P-1.png"), log.DataTableSource.Rows[0][log.NotesColumn]);
            Assert.Null(BinderServices.SolidWorksSessionManager.GetSldWorksInstance().GetOpenDocument(first.GetPathName()));

            File.Delete(Path.Combine(output, "P-2.png"));
            Directory.CreateDirectory(Path.Combine(output, "P-2.png"));
            Field<Button>(form, "control21").PerformClick();
            Assert.Equal(new[] { "a.slddrw: done", "b.slddrw: " + Path.Combine(output, "P-2.png") }, panel.OutputTextBox.Lines);
        }
        finally
        {
            form.Close();
            Directory.Delete(dir, true);
        }
    }

    /// <summary>Opens the sheet-stamp tool (747) as the launcher does, with one drawing (NUMBER = D-1) in its tool panel.</summary>
    private static Form OpenSheetSetup(string path, out DrawingDocument drawing)
    {
        drawing = ActiveDrawing(path);
        drawing.PropertiesOf("")["NUMBER"] = "D-1";
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(747, false);
        form.Show();
        Application.DoEvents();
        Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm").AddFiles(new[] { path });
        // [NUMBER] names the property; its marker is the name between the placeholders of the hidden texts 9662 and 9668.
        Field<TextBox>(form, "sheetNamesTextBox").Text = "[NUMBER] No. S9662NUMBERS9668";
        return form;
    }

    private static List<string> SheetNotes(DrawingDocument drawing, string sheet)
    {
        return drawing.Sheets.Single(s => s.Name == sheet).SheetView.Notes.Select(n => n.GetText()).ToList();
    }

    [Fact]
    public void SheetSetup_StampsTheFilledInTextAsNoteAndQrCodeOnEverySheetAndNumbersThePages()
    {
        string path = Path.Combine(Path.GetTempPath(), "r4a-stamp-" + Guid.NewGuid().ToString("N") + ".slddrw");
        Form form = OpenSheetSetup(path, out DrawingDocument drawing);
        try
        {
            Assert.Same(Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm").PresentationHost, Field<Panel>(form, "toolbarHostPanel").Controls[0]);
            Field<Button>(form, "control03").PerformClick();
            Assert.Equal(Path.GetFileName(path) + ": done", Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm").OutputTextBox.Lines.Last());
            Assert.Contains(SheetNotes(drawing, "Sheet1"), t => t.EndsWith("No. D-1"));
            Assert.Contains(SheetNotes(drawing, "Sheet2"), t => t.EndsWith("No. D-1"));
            // Rebuilt and saved (the drawing had no file before the run).
            Assert.True(File.Exists(path));
            // The QR code goes onto each sheet, 25 mm (spacing 25 x 0.001) in from the lower right corner.
            Field<Button>(form, "control02").PerformClick();
            Assert.Equal(new[] { "Sheet1", "Sheet2" }, drawing.SketchPictures.Select(p => p.Sheet).ToArray());
            Assert.True(File.Exists(drawing.SketchPictures[0].FileName));
            Assert.Equal(0.025, drawing.SketchPictures[0].Y, 6);
            // Page numbers: first page 1, three digits by default.
            Field<Button>(form, "control05").PerformClick();
            Assert.Contains(SheetNotes(drawing, "Sheet1"), t => t.EndsWith("001"));
            Assert.Contains(SheetNotes(drawing, "Sheet2"), t => t.EndsWith("002"));
            Assert.Equal("Sheet1", ((Sheet)drawing.GetCurrentSheet()).GetName());
        }
        finally
        {
            form.Close();
            File.Delete(path);
        }
    }

    [Fact]
    public void SheetSetup_RefusesAnEmptyText_FailsANonDrawingOnItsLine_StoresTheOptionsOnClose()
    {
        string path = Path.Combine(Path.GetTempPath(), "r4a-stamp-" + Guid.NewGuid().ToString("N") + ".slddrw");
        Form form = OpenSheetSetup(path, out DrawingDocument drawing);
        try
        {
            Field<TextBox>(form, "sheetNamesTextBox").Text = "";
            string notice = null;
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { notice = f.Text; f.Close(); } };
            closer.Start();
            Field<Button>(form, "control03").PerformClick();
            closer.Stop();
            Assert.NotNull(notice);
            Assert.Empty(SheetNotes(drawing, "Sheet1"));

            SldWorksApplication app = (SldWorksApplication)BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
            PartDocument part = new PartDocument(app, "/tmp/r4a-stamp-part.sldprt");
            app.Documents.Add(part);
            Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm").AddFiles(new[] { "/tmp/r4a-stamp-part.sldprt" });
            Field<TextBox>(form, "sheetNamesTextBox").Text = "r4a-stamp-text";
            Field<Button>(form, "control03").PerformClick();
            // The part is no drawing: its line carries the placeholder of the hidden text 38104; the drawing is stamped.
            Assert.Equal("r4a-stamp-part.sldprt: S38104", Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm").OutputTextBox.Lines.Last());
            Assert.Contains(SheetNotes(drawing, "Sheet2"), t => t.EndsWith("r4a-stamp-text"));
        }
        finally
        {
            form.Close();
            File.Delete(path);
        }
        // The 19 option controls are stored under the form's section (hidden text 37948) on closing.
        Assert.Contains("r4a-stamp-text", SettingsStore.SettingsManager.ReadStringSetting("S37948"));
    }

    [Fact]
    public void SheetSetupAndPptAuthorToolbar_AnEmptySpacingBoxKeepsThe25mmDefault()
    {
        string path = Path.Combine(Path.GetTempPath(), "r4a-spacing-" + Guid.NewGuid().ToString("N") + ".slddrw");
        Form form = OpenSheetSetup(path, out DrawingDocument drawing);
        try
        {
            Field<TextBox>(form, "spacingTextBox").Text = "";
            Field<Button>(form, "control02").PerformClick();
            Assert.Equal(0.025, drawing.SketchPictures[0].Y, 6);
        }
        finally
        {
            form.Close();
            File.Delete(path);
        }
        drawing = ActiveDrawing(path);
        form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(748, false);
        form.Show();
        Application.DoEvents();
        try
        {
            Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog").AddFiles(new[] { path });
            Field<TextBox>(form, "sheetTextBox").Text = "r4a-spacing";
            Field<TextBox>(form, "spacingTextBox").Text = "";
            Field<Button>(form, "formControl1").PerformClick();
            Assert.Equal(0.025, drawing.SketchPictures[0].Y, 6);
        }
        finally
        {
            form.Close();
            File.Delete(path);
        }
    }

    [Fact]
    public void PptAuthorToolbar_StampsTheFilledInTextOnEverySheet_RefusesAnEmptyText()
    {
        string path = Path.Combine(Path.GetTempPath(), "r4a-ppt-" + Guid.NewGuid().ToString("N") + ".slddrw");
        DrawingDocument drawing = ActiveDrawing(path);
        drawing.PropertiesOf("")["NUMBER"] = "D-2";
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(748, false);
        form.Show();
        Application.DoEvents();
        try
        {
            AuthorPanelTools.ProgressDialog panel = Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog");
            panel.AddFiles(new[] { path });
            // [NUMBER] names the property; its marker is the name between the placeholders of the hidden texts 3960 and 3954.
            Field<TextBox>(form, "sheetTextBox").Text = "[NUMBER] No. S3960NUMBERS3954";
            Field<Button>(form, "formControl4").PerformClick();
            Assert.Equal(Path.GetFileName(path) + ": done", panel.OutputTextBox.Lines.Last());
            Assert.Contains(SheetNotes(drawing, "Sheet2"), t => t.EndsWith("No. D-2"));
            Field<Button>(form, "formControl1").PerformClick();
            Assert.Equal(2, drawing.SketchPictures.Count);

            Field<TextBox>(form, "sheetTextBox").Text = "";
            string notice = null;
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { notice = f.Text; f.Close(); } };
            closer.Start();
            Field<Button>(form, "formControl3").PerformClick();
            closer.Stop();
            Assert.NotNull(notice);
            Assert.Single(SheetNotes(drawing, "Sheet1"));
        }
        finally
        {
            form.Close();
            File.Delete(path);
        }
    }
}

