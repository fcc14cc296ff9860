using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>The drawing-sheet panel SheetRenaming.PanelLayoutForm (id 970).</summary>
public class SheetPanelTests
{
    private static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static void Call(object form, string method, params object[] args)
    {
        form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    /// <summary>An active stand-in drawing with two sheets, and the panel opened on it as the launcher does.</summary>
    private static Form OpenPanel(out DrawingDocument drawing)
    {
        SldWorksApplication app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        drawing = new DrawingDocument(app, Path.Combine(Path.GetTempPath(), "r4as-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".slddrw"));
        drawing.CurrentSheet.Name = "Sheet1";
        drawing.AddSheet("Sheet2");
        drawing.ActivateSheet("Sheet1");
        app.Documents.Add(drawing);
        app.Active = drawing;
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(970, false);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>Runs the sheet link: the sheet-name dialog that opens gets the pattern typed and is closed by OK.</summary>
    private static void PickPattern(Form form, string pattern)
    {
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            foreach (SolidWorksSheetDialog.SheetNameForm picker in Application.OpenForms.OfType<SolidWorksSheetDialog.SheetNameForm>().ToList())
            {
                closer.Stop();
                Field<TextBox>(picker, "SheetNameBox").Text = pattern;
                Field<Button>(picker, "dialogControl1").PerformClick();
            }
        };
        closer.Start();
        Call(form, "OnSelectSheetLinkClicked", null, new LinkLabelLinkClickedEventArgs(null));
        closer.Stop();
    }

    /// <summary>Tokens: S156160 = the document's file name, S156228 = the sheet's name (placeholders of the hidden texts).</summary>
    [Fact]
    public void PanelLayout_PickedPatternRenamesEverySheet_TheMovingLinkCarriesTheNewName()
    {
        DrawingDocument drawing;
        using (Form form = OpenPanel(out drawing))
        {
            string file = Path.GetFileNameWithoutExtension(drawing.GetPathName());
            Assert.Equal(file, ((TextBox)Field<object>(form, "componentTextControl")).Text);
            Assert.Equal("Sheet1", ((Label)Field<object>(form, "targetControl")).Text);
            PickPattern(form, "{S156160}_{S156228}");
            Assert.Equal(new[] { file + "_Sheet1", file + "_Sheet2" }, (string[])drawing.GetSheetNames());
            Assert.Equal("Sheet1 -> " + file + "_Sheet1", ((TextBox)Field<object>(form, "infoTextBox")).Lines[0]);
            Assert.Equal(file + "_Sheet1", ((Sheet)drawing.GetCurrentSheet()).GetName());
            // The moving link appeared beside the pattern link; clicking it slides the new name onto the sheet label.
            LinkLabel moving = (LinkLabel)Field<object>(form, "movingControl");
            Assert.True(moving.Visible);
            Call(form, "OnMoveLinkClicked", null, new LinkLabelLinkClickedEventArgs(null));
            Assert.False(moving.Visible);
            Assert.Equal(file + "_Sheet1", ((Label)Field<object>(form, "targetControl")).Text);
        }
    }

    [Fact]
    public void PanelLayout_InfoListsTheCurrentSheet_FullInfoEverySheet()
    {
        DrawingDocument drawing;
        using (Form form = OpenPanel(out drawing))
        {
            TextBox info = (TextBox)Field<object>(form, "infoTextBox");
            Call(form, "OnInfoLinkClicked", null, new LinkLabelLinkClickedEventArgs(null));
            Assert.Equal(drawing.GetPathName(), info.Lines[0]);
            Assert.Equal("Sheet1", info.Lines.Last());
            Call(form, "OnFullInfoLinkClicked", null, new LinkLabelLinkClickedEventArgs(null));
            Assert.Equal(new[] { "Sheet1", "Sheet2" }, info.Lines.Skip(3).ToArray());
            Assert.Equal("Sheet1", ((Sheet)drawing.GetCurrentSheet()).GetName());
        }
    }

    /// <summary>On a part the sheet link is off, and the sheet run leaves the document alone (message S278984 in the box).</summary>
    [Fact]
    public void PanelLayout_OnAPartTheSheetJobIsOffAndChangesNothing()
    {
        SldWorksApplication app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        string path = Path.Combine(Path.GetTempPath(), "r4as-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".sldprt");
        File.WriteAllText(path, "<document type='1'><configuration name='Default' /></document>");
        try
        {
            int errors = 0, warnings = 0;
            app.OpenDoc6(path, 1, 1, "", ref errors, ref warnings);
            using (Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(970, false))
            {
                form.Show();
                Application.DoEvents();
                Assert.False(((LinkLabel)Field<object>(form, "anchorControl")).Enabled);
                form.GetType().GetField("sheetExporter", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new SolidWorksSheetDialog.SheetNameForm(3));
                Call(form, "UpdateSheets");
                Assert.Equal("S278984", ((TextBox)Field<object>(form, "infoTextBox")).Text);
            }
        }
        finally
        {
            File.Delete(path);
        }
    }

    /// <summary>The author-tool option window (971): on load the progress panel moves into its host panel and the editor
    /// takes the text box's text.</summary>
    [Fact]
    public void Forms3Settings_HostsTheProgressPanelAndHandsTheTextToTheEditor()
    {
        using (Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(971, false))
        {
            form.Show();
            Application.DoEvents();
            Panel host = Field<Panel>(form, "hostPanel");
            Assert.Same(((AuthorPanelTools.ProgressDialog)Field<object>(form, "progressDialog")).xHZQTHtkcua, host.Controls.Cast<Control>().Single());
            // The editor gets the text box's text as the stored settings left it on load.
            Assert.Equal(Field<TextBox>(form, "settingControl6").Text, ((AeG4WZYKSMS5A5TZV9e.yOiEq5YJs37QNHT6WGX)Field<object>(form, "editor")).Text);
            form.Close();
        }
    }

    /// <summary>971's run over two listed drawings: each is activated, logged with its sheets' size names (placeholders: A4 S374910, A3 S374918), rebuilt and
    /// saved as a PDF with its export data beside it (the stand-in writes the drawing's XML); one panel line each.</summary>
    [Fact]
    public void Forms3Settings_RunSavesEachListedDrawingAsAPdfBesideIt_AndLogsItsSheetSizes()
    {
        SldWorksApplication app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "r4as-" + Guid.NewGuid().ToString("N"))).FullName;
        string[] paths = { Path.Combine(dir, "a.slddrw"), Path.Combine(dir, "b.slddrw") };
        foreach (string path in paths)
        {
            DrawingDocument drawing = new DrawingDocument(app, path);
            drawing.CurrentSheet.Name = "Sheet1";
            drawing.CurrentSheet.Width = 0.297;
            drawing.CurrentSheet.Height = 0.21;
            drawing.AddSheet("Sheet2");
            drawing.Save();
        }
        swtoolbar.Properties.Settings.Default.KY_UpdateDistance = 1;
        swtoolbar.Properties.Settings.Default.KY_UpdateLastCheckTime = DateTime.Now;
        using (Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(971, false))
        {
            form.Show();
            Application.DoEvents();
            AuthorPanelTools.ProgressDialog panel = (AuthorPanelTools.ProgressDialog)Field<object>(form, "progressDialog");
            panel.AddFiles(paths);
            form.Controls.OfType<Button>().Single(b => b.Name == "runButton").PerformClick();
            Assert.Equal(new[] { "a.slddrw: done", "b.slddrw: done" }, panel.OutputTextBox.Lines);
            Assert.Equal("3", System.Xml.Linq.XElement.Load(Path.Combine(dir, "b.pdf")).Attribute("type").Value);
            PptExport.SlideExporter log = (PptExport.SlideExporter)Field<object>(form, "controlG");
            System.Data.DataTable rows = (System.Data.DataTable)log.PageTable;
            Assert.Equal(paths[0], rows.Rows[0][(string)log.CaptionText]);
            Assert.Equal("S374910 S374918", rows.Rows[0][log.LayoutColumn]);
            Assert.Equal(Path.Combine(dir, "b.pdf"), rows.Rows[1][log.BodyColumn]);
            form.Close();
        }
        Directory.Delete(dir, true);
    }
}
