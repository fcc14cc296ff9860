using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>Batch apply of drawing/document settings (App.Shell.DataImportForm, id 520), QR stamps on drawings
/// (App.Windows.DrawingExportForm, id 521) and batch print of drawings (App.Windows.ImportForm, id 522).</summary>
public class AppShellAndWindowsTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "r14-" + Guid.NewGuid().ToString("N"));
    readonly SldWorksApplication app;

    public AppShellAndWindowsTests()
    {
        Directory.CreateDirectory(folder);
        app = (SldWorksApplication)Microsoft.VisualBasic.Interaction.CreateObject("SldWorks.Application");
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        Directory.Delete(folder, true);
    }

    /// <summary>Empty files: the stand-in opens each as a new document of its extension's type.</summary>
    string[] MakeFiles(params string[] names)
    {
        return names.Select(name => { string path = Path.Combine(folder, name); File.WriteAllText(path, ""); return path; }).ToArray();
    }

    static T Field<T>(object form, string name) => (T)typeof(App.Shell.DataImportForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    static App.Shell.DataImportForm Open(params string[] files)
    {
        App.Shell.DataImportForm form = (App.Shell.DataImportForm)AppMonitor.FindOrCreateForm(520, false);
        form.AddFileNames(files);
        return form;
    }

    /// <summary>Run stops at the licence gate unlicensed (Run_stops_at_the_licence_gate_unlicensed): the batch below it is
    /// started as Run starts it (worker for more than two files), and the result window is awaited.</summary>
    static DataTable Run(App.Shell.DataImportForm form)
    {
        var files = Field<ListBox>(form, "sourceRows").Items.Cast<string>().ToList();
        typeof(App.Shell.DataImportForm).GetField("fileNames", Own).SetValue(form, files);
        typeof(App.Shell.DataImportForm).GetMethod("RunExportWorkflow", Own).Invoke(form, null);
        DataTable result = new DataTable();
        result.Columns.Add("S3584");
        result.Columns.Add("S5292");
        typeof(App.Shell.DataImportForm).GetField("dataTable", Own).SetValue(form, result);
        if (files.Count <= 2) typeof(App.Shell.DataImportForm).GetMethod("ExportAllFiles", Own).Invoke(form, null);
        else Field<System.ComponentModel.BackgroundWorker>(form, "backgroundWorker").RunWorkerAsync(null);
        for (int i = 0; i < 200 && !Application.OpenForms.OfType<ImportHelper.ColumnMapper>().Any(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return (DataTable)Application.OpenForms.OfType<ImportHelper.ColumnMapper>().Single().Grid.DataSource;
    }

    [Fact]
    public void Run_applies_the_chosen_preferences_to_each_listed_file_and_lists_the_results()
    {
        string[] files = MakeFiles("a.sldprt", "b.slddrw");
        App.Shell.DataImportForm form = Open(files);
        Field<RadioButton>(form, "browseButton").Checked = true;
        Field<CheckBox>(form, "columnMapBox").Checked = false;
        Field<ComboBox>(form, "formatText").SelectedIndex = 2;

        DataTable table = Run(form);

        Assert.Equal(files, table.Rows.Cast<DataRow>().Select(r => (string)r[1]));
        // The result column joins the ten set-preference answers after the hidden label (placeholder S36718), lower-cased.
        Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal("s36718" + string.Concat(Enumerable.Repeat("true", 10)), (string)r[0]));
        ModelDoc2 doc = app.GetOpenDocument(files[1]);
        Assert.Equal(4, doc.GetUserPreferenceDoubleValue(263));
        Assert.Equal(4, doc.GetUserPreferenceDoubleValue(337));
    }

    [Fact]
    public void A_file_that_cannot_be_opened_gets_an_error_row_and_the_batch_goes_on_in_the_worker()
    {
        string[] files = MakeFiles("a.sldprt", "c.sldasm");
        App.Shell.DataImportForm form = Open(files[0], Path.Combine(folder, "missing.sldprt"), files[1]);

        DataTable table = Run(form);

        DataRow[] rows = table.Rows.Cast<DataRow>().Where(r => !(r[1] is DBNull)).ToArray();
        Assert.Equal(3, rows.Length);
        Assert.StartsWith("S4980", (string)rows[1][0]);
        Assert.StartsWith("s36718", (string)rows[2][0]);
        // Mode 1 (first radio) writes only the three basic preferences, and the files are closed after.
        Assert.Equal("s36718truetruetrue", (string)rows[0][0]);
        Assert.Null(app.GetOpenDocument(files[0]));
        Assert.False(Field<ProgressBar>(form, "progressBar").Visible);
    }

    [Fact]
    public void Delete_key_removes_the_selected_files_from_the_list()
    {
        App.Shell.DataImportForm form = Open("x.sldprt", "y.sldprt", "z.sldprt");
        ListBox list = Field<ListBox>(form, "sourceRows");
        list.SelectedIndices.Add(1);
        typeof(App.Shell.DataImportForm).GetMethod("OnDeleteKeyPressed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { list, new KeyEventArgs(Keys.Delete) });
        Assert.Equal(new object[] { "x.sldprt", "z.sldprt" }, list.Items.Cast<object>());
    }

    [Fact]
    public void Run_stops_at_the_licence_gate_unlicensed()
    {
        string[] files = MakeFiles("a.sldprt");
        App.Shell.DataImportForm form = Open(files);
        Field<Button>(form, "statusLabel2").PerformClick();
        Assert.Null(Field<object>(form, "dataTable"));
        Assert.Empty(Application.OpenForms.OfType<ImportHelper.ColumnMapper>());
    }

    // ---- QR stamps (App.Windows.DrawingExportForm, id 521) ----

    static T QrField<T>(object form, string name) => (T)typeof(App.Windows.DrawingExportForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    /// <summary>A part with a material and a two-sheet drawing (scale 1:2 on the first) of it, the drawing active.</summary>
    DrawingDocument MakeDrawing()
    {
        string part = MakeFiles("p.sldprt")[0];
        string drawing = MakeFiles("d.slddrw")[0];
        int errors = 0, warnings = 0;
        SwDocument model = (SwDocument)app.OpenDoc6(part, 1, 1, "", ref errors, ref warnings);
        model.PropertiesOf("").Add("Material", "Steel");
        DrawingDocument doc = (DrawingDocument)app.OpenDoc6(drawing, 3, 1, "", ref errors, ref warnings);
        doc.PropertiesOf("").Add("Number", "A-1");
        doc.CurrentSheet.AddView("Drawing View1", part, "Default");
        doc.CurrentSheet.ScaleDenominator = 2;
        doc.AddSheet("Sheet2");
        return doc;
    }

    /// <summary>The stamp button stops at the licence gate unlicensed (Stamp_stops_at_the_licence_gate_unlicensed): the
    /// run below it is started on the drawing as the button starts it for one drawing.</summary>
    static void Stamp(App.Windows.DrawingExportForm form, string drawing)
    {
        DataTable table = new DataTable();
        foreach (string column in new[] { "S20400", "S3968", "S20408", "S20418" }) table.Columns.Add(column);
        typeof(App.Windows.DrawingExportForm).GetField("exportTable", Own).SetValue(form, table);
        typeof(App.Windows.DrawingExportForm).GetField("inputSegments", Own).SetValue(form, new System.Collections.Generic.List<string> { drawing });
        typeof(App.Windows.DrawingExportForm).GetMethod("ReadSettings", Own).Invoke(form, null);
        typeof(App.Windows.DrawingExportForm).GetMethod("RunExport", Own).Invoke(form, null);
    }

    [Fact]
    public void Stamp_puts_a_qr_code_of_the_chosen_properties_on_every_sheet_of_the_active_drawing()
    {
        DrawingDocument doc = MakeDrawing();
        App.Windows.DrawingExportForm form = (App.Windows.DrawingExportForm)AppMonitor.FindOrCreateForm(521, false);
        // {name}: a property of the drawing; [name]: a property of the model its view shows.
        QrField<TextBox>(form, "folderInput").Text = "{Number}[Material]";

        Stamp(form, doc.GetPathName());

        DataTable table = (DataTable)Application.OpenForms.OfType<ImportHelper.ColumnMapper>().Single().Grid.DataSource;
        Assert.Equal(new[] { "OK!", "OK!" }, table.Rows.Cast<DataRow>().Select(r => (string)r[0]));
        Assert.Equal(new[] { "Sheet1", "Sheet2" }, table.Rows.Cast<DataRow>().Select(r => (string)r[2]));
        Assert.Equal("{Number}[Material]【Number】:\tA-1\r\n【Material】:\tSteel", (string)table.Rows[0][3]);
        Assert.Equal(new[] { "Sheet1", "Sheet2" }, doc.SketchPictures.Select(p => p.Sheet));
        Assert.All(doc.SketchPictures, p => Assert.True(File.Exists(p.FileName)));
        // 25 mm at corner 3 (top right, 5 mm in), all times the sheet's scale ratio (1:2 on the first sheet).
        SwSketchPicture first = doc.SketchPictures[0], second = doc.SketchPictures[1];
        Assert.Equal(0.0125, first.Width, 6);
        Assert.Equal((0.42 - 0.005) * 0.5 - 0.0125, first.X, 6);
        Assert.Equal((0.297 - 0.005) * 0.5 - 0.0125, first.Y, 6);
        Assert.Equal(0.025, second.Width, 6);
        Assert.Equal(0.42 - 0.005 - 0.025, second.X, 6);
        foreach (SwSketchPicture picture in doc.SketchPictures) File.Delete(picture.FileName);
    }

    [Fact]
    public void Stamp_stops_at_the_licence_gate_unlicensed()
    {
        DrawingDocument doc = MakeDrawing();
        App.Windows.DrawingExportForm form = (App.Windows.DrawingExportForm)AppMonitor.FindOrCreateForm(521, false);
        QrField<TextBox>(form, "folderInput").Text = "{Number}";
        QrField<Button>(form, "saveDialog").PerformClick();
        Assert.Null(QrField<object>(form, "exportTable"));
        Assert.Empty(doc.SketchPictures);
    }

    // ---- Batch print (App.Windows.ImportForm, id 522) ----

    static readonly BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;
    static T PrintField<T>(object form, string name) => (T)typeof(App.Windows.ImportForm).GetField(name, Own).GetValue(form);
    static object CallPrint(object form, string name, params object[] args) => typeof(App.Windows.ImportForm).GetMethod(name, Own).Invoke(form, args);

    /// <summary>Opens the form as the launcher does; with no printer installed its paper-source list reports an error
    /// on load, which is closed here.</summary>
    static App.Windows.ImportForm OpenPrint(params string[] files)
    {
        System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
        closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) f.Close(); };
        closer.Start();
        App.Windows.ImportForm form = (App.Windows.ImportForm)AppMonitor.FindOrCreateForm(522, false);
        closer.Stop();
        PrintField<ListBox>(form, "Queue").Items.AddRange(files);
        PrintField<ComboBox>(form, "SourceQueue").Text = "printer";
        return form;
    }

    [Fact]
    public void Print_runs_the_listed_drawings_in_the_worker_and_lists_a_result_row_for_each()
    {
        // The drawing-extension check runs on its placeholder (S16724), which no lower-cased name ends with, so each
        // drawing gets the "not a drawing" result (placeholder S71302).
        string[] files = { @"C:\dwg\a.slddrw", @"C:\dwg\b.slddrw", @"C:\dwg\c.slddrw" };
        App.Windows.ImportForm form = RunPrint(files);

        ImportHelper.ColumnMapper result = Application.OpenForms.OfType<ImportHelper.ColumnMapper>().Single();
        Assert.Equal("S71250", result.Text);
        DataRow[] rows = ((DataTable)result.Grid.DataSource).Rows.Cast<DataRow>().Where(r => !(r[1] is DBNull)).ToArray();
        Assert.Equal(files, rows.Select(r => (string)r[1]));
        Assert.All(rows, r => Assert.Equal("S71302", r[0]));
        Assert.Equal("S71146", PrintField<Button>(form, "StatusLabel").Text);
        Assert.False(PrintField<ProgressBar>(form, "DrawingProgressBar").Visible);
    }

    /// <summary>Print stops at the licence gate unlicensed (Print_stops_at_the_licence_gate_unlicensed): the worker below
    /// it is started on the listed files as Print starts it, and the result window waited for.</summary>
    static App.Windows.ImportForm RunPrint(params string[] files)
    {
        App.Windows.ImportForm form = OpenPrint(files);
        typeof(App.Windows.ImportForm).GetMethod("CheckDocuments", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { true });
        typeof(App.Windows.ImportForm).GetField("Messages", Own).SetValue(form, new System.Collections.Generic.List<string>());
        typeof(App.Windows.ImportForm).GetField("SelectedItems", Own).SetValue(form, new DocumentUtilities.ConfigurationPathResolver().GetConfigurationPaths(false));
        typeof(App.Windows.ImportForm).GetField("pendingFiles", Own).SetValue(form, files.ToList());
        DataTable table = new DataTable();
        for (int i = 1; i <= 5; i++) table.Columns.Add("Column" + i);
        typeof(App.Windows.ImportForm).GetField("ResultTable", Own).SetValue(form, table);
        PrintField<System.ComponentModel.BackgroundWorker>(form, "ErrorSink").RunWorkerAsync(null);
        for (int i = 0; i < 200 && !Application.OpenForms.OfType<ImportHelper.ColumnMapper>().Any(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return form;
    }

    [Fact]
    public void Print_takes_a_drawing_whose_lowered_name_ends_with_the_hidden_drawing_extension()
    {
        // A name ending with the extension's placeholder (S16724) stands for a drawing: lowered, it still matches.
        string file = Path.Combine(folder, "d.S16724");
        MakeDrawing().SaveAs(file);
        RunPrint(file);
        DataTable table = (DataTable)Application.OpenForms.OfType<ImportHelper.ColumnMapper>().Single().Grid.DataSource;
        // Opened and its sheet read: the paper-size names are hidden too, so the sheet gets the "no paper" mark.
        Assert.Equal("S71328", table.Rows[0][0]);
    }

    [Fact]
    public void Print_stops_at_the_licence_gate_unlicensed()
    {
        App.Windows.ImportForm form = OpenPrint(Enumerable.Range(0, 12).Select(i => @"C:\dwg\" + i + ".slddrw").ToArray());
        PrintField<Button>(form, "StatusLabel").PerformClick();
        Assert.Null(PrintField<object>(form, "pendingFiles"));
        Assert.Equal(12, PrintField<ListBox>(form, "Queue").Items.Count);
    }

    [Fact]
    public void Paper_overrides_take_the_first_row_of_each_format_with_defaults_for_blank_cells()
    {
        App.Windows.ImportForm form = OpenPrint();
        DataGridView grid = PrintField<DataGridView>(form, "dataGridSource");
        grid.Rows.Add("A3", "", "", "");
        grid.Rows.Add("A3", "A4", "other", "tray");
        grid.Rows.Add("S71138", "A2", "plotter", "tray 2");
        CallPrint(form, "LoadGridRows");

        System.Collections.Hashtable papers = PrintField<System.Collections.Hashtable>(form, "errorLookup");
        System.Collections.Hashtable printers = PrintField<System.Collections.Hashtable>(form, "rowLookup");
        System.Collections.Hashtable sources = PrintField<System.Collections.Hashtable>(form, "duplicateLookup");
        // The first A3 row wins (blank paper -> the default placeholder S71098); the format named by S71138 is stored
        // under S60546.
        Assert.Equal("S71098", papers["A3"]);
        Assert.Equal("", printers["A3"]);
        Assert.False(sources.ContainsKey("A3"));
        Assert.Equal("A2", papers["S60546"]);
        Assert.Equal("plotter", printers["S60546"]);
        Assert.Equal("tray 2", sources["S60546"]);
        Assert.Equal(2, papers.Count);
    }

    [Fact]
    public void Header_and_footer_texts_get_their_tokens_and_font_on_the_page_setup()
    {
        DrawingDocument doc = MakeDrawing();
        App.Windows.ImportForm form = OpenPrint();
        typeof(App.Windows.ImportForm).GetField("IsLocked", Own).SetValue(form, true);
        typeof(App.Windows.ImportForm).GetField("TotalCount", Own).SetValue(form, 7);
        System.Drawing.Font font = new System.Drawing.Font("Arial", 12f);
        typeof(App.Windows.ImportForm).GetField("NextValue", Own).SetValue(form, font);
        // The page, total, file-name and title tokens are placeholders (S71550, S71562, S71574, S71588).
        typeof(App.Windows.ImportForm).GetField("PreviousValue", Own).SetValue(form, "S71550/S71562");
        typeof(App.Windows.ImportForm).GetField("SourceValue", Own).SetValue(form, "S71574");
        SwPageSetup setup = (SwPageSetup)doc.PageSetup;

        CallPrint(form, "ApplyPageSetup", setup, doc);

        Assert.Equal("1/7", setup.LeftHeader);
        Assert.Equal("", setup.CenterHeader);
        Assert.Equal("d", setup.LeftFooter);
        Assert.Equal(font.Name, ((ITextFormat)setup.HeaderTextFormat).TypeFaceName);
        Assert.Equal(12, ((ITextFormat)setup.FooterTextFormat).CharHeightInPts);
        typeof(App.Windows.ImportForm).GetField("IsLocked", Own).SetValue(form, false);
        setup.LeftHeader = "";
        CallPrint(form, "ApplyPageSetup", setup, doc);
        Assert.Equal("", setup.LeftHeader);
    }
}
