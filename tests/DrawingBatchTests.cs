// Tests of DrawingBatchTool.MainForm (id 926) DrawingExport.ExportForm (id 927, with DimensionTool.DimensionForm's run) and FlatPatternExport.FlatPatternExportForm (id 928), the batch task over a file list: opened as the launcher opens it, stand-in
// documents are run through its run button and the map file / saved notes and result rows are read back. The map file's
// suffix, the key separator and the failure marker are hidden texts: they run on placeholders. The tool splits paths at
// '\', so the listed paths are written with backslashes (MONO_IOMAP=all maps them).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class DrawingBatchTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r22b-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public DrawingBatchTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
    }

    public void Dispose()
    {
        foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>())) open.Close();
        Directory.Delete(dir, true);
        if (File.Exists(dir + "S297296")) File.Delete(dir + "S297296");
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private string Write(string name, string xml)
    {
        File.WriteAllText(Path.Combine(dir, name), xml);
        return Path.Combine(dir, name).Replace('/', '\\');
    }

    private static DataTable Run(Form form, params string[] paths)
    {
        ListBox list = Field<ListBox>(form, "_fileListBox");
        list.Items.Clear();
        list.Items.AddRange(paths);
        Field<Button>(form, "_processButton").PerformClick();
        return Field<DataTable>(form, "_resultTable");
    }

    [Fact]
    public void StandardTask_writes_each_documents_custom_properties_to_the_folders_map_file()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(926, false);
        string part = Write("Bracket.sldprt", "<document type='1'><configuration name='Default' />"
            + "<property configuration='' name='Material' value='Steel' /><property configuration='' name='Mass' value='2' /></document>");
        string text = Write("notes.txt", "not a model");
        DataTable result = Run(form, part, text);
        Dictionary<string, string> map = new Listing.ResourceMapLoader().ReadMap(dir + "S297296");
        Assert.Equal("Steel", map["bracketS7114Material"]);
        Assert.Equal("2", map["bracketS7114Mass"]);
        Assert.Equal(2, result.Rows.Count);
        Assert.Equal("S57944", result.Rows[0][0]);
        Assert.Equal("S57852", result.Rows[1][0]);
        Assert.Equal(new[] { text }, Field<List<string>>(form, "_failedFiles"));
        Assert.True(Field<Button>(form, "_processButton").Enabled);
    }

    [Fact]
    public void AlternateTask_adds_the_layout_lines_as_notes_and_saves_the_drawing()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(926, false);
        ((CheckBox)Field<Control>(form, "_settingControl01")).Checked = true;
        Field<Control>(form, "_layoutTextBox").Text = "Overall" + Environment.NewLine + "Holes";
        string drawing = Write("Plate.slddrw", "<document type='3'><sheet name='Sheet1'><view name='Drawing View1' model='' configuration='' /></sheet></document>");
        DataTable result = Run(form, drawing);
        Assert.Equal("S57944", result.Rows[0][0]);
        string saved = File.ReadAllText(Path.Combine(dir, "Plate.slddrw"));
        Assert.Contains("Overall", saved);
        Assert.Contains("Holes", saved);
    }

    [Fact]
    public void AlternateTask_fails_the_file_when_the_layout_text_is_empty()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(926, false);
        ((CheckBox)Field<Control>(form, "_settingControl01")).Checked = true;
        Field<Control>(form, "_layoutTextBox").Text = "";
        string drawing = Write("Plate.slddrw", "<document type='3'><sheet name='Sheet1'><view name='Drawing View1' model='' configuration='' /></sheet></document>");
        Run(form, drawing);
        Assert.Single(Field<List<string>>(form, "_failedFiles"));
        Assert.DoesNotContain("note", File.ReadAllText(Path.Combine(dir, "Plate.slddrw")));
    }

    [Fact]
    public void Remove_and_the_Delete_key_take_the_selected_files_off_the_list()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(926, false);
        ListBox list = Field<ListBox>(form, "_fileListBox");
        list.Items.AddRange(new object[] { "a", "b", "c" });
        list.SetSelected(0, true); list.SetSelected(2, true);
        form.GetType().GetMethod("FileList_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { list, new KeyEventArgs(Keys.Delete) });
        Assert.Equal(new object[] { "b" }, list.Items.Cast<object>().ToArray());
    }

    private Form OpenExportForm(string activePath)
    {
        int errors = 0, warnings = 0;
        app.OpenDoc6(activePath, SwDocument.TypeOf(activePath), 0, "", ref errors, ref warnings);
        return (Form)AppMonitor.FindOrCreateForm(927, false);
    }

    private static void ClickClosingDialogs(Button button)
    {
        Timer timer = new Timer { Interval = 300 };
        timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (f.Modal) f.Close(); };
        timer.Start();
        button.PerformClick();
        timer.Stop();
    }

    private string FlatPart() => Path.Combine(dir, "bracket.sldprt");

    [Fact]
    public void ExportForm_exports_the_active_sheet_metal_part_to_dwg()
    {
        File.WriteAllText(FlatPart(), "<document type='1'><configuration name='Default' /><feature name='Flat-Pattern1' type='FlatPattern' /></document>");
        Form form = OpenExportForm(FlatPart());
        ClickClosingDialogs(Field<Button>(form, "dwgButton"));
        string dxf = File.ReadAllText(Path.Combine(dir, "bracket.S187540"));
        Assert.Contains("FEATURE Flat-Pattern1", dxf);
    }

    [Fact]
    public void ExportForm_makes_a_flat_pattern_drawing_of_the_active_part()
    {
        File.WriteAllText(FlatPart(), "<document type='1'><configuration name='Default' /><feature name='Flat-Pattern1' type='FlatPattern' /></document>");
        Form form = OpenExportForm(FlatPart());
        Field<TextBox>(form, "thirdPageControl5").Text = Path.Combine(dir, "a4.drwdot");
        ClickClosingDialogs(Field<Button>(form, "drawingButton"));
        string drawing = File.ReadAllText(Path.Combine(dir, "bracket.slddrw"));
        Assert.Contains("flatPattern", drawing);
        Assert.Equal(new[] { "bracket.sldprt: done" }, Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog").OutputTextBox.Lines);
    }

    [Fact]
    public void ExportForm_writes_nothing_when_the_active_document_is_no_part()
    {
        string drawing = Write("Plate.slddrw", "<document type='3'><sheet name='Sheet1' /></document>").Replace('\\', '/');
        Form form = OpenExportForm(drawing);
        ClickClosingDialogs(Field<Button>(form, "dwgButton"));
        ClickClosingDialogs(Field<Button>(form, "drawingButton"));
        Assert.Single(Directory.GetFiles(dir));
        Assert.Equal(new[] { "Plate.slddrw: S184828" }, Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog").OutputTextBox.Lines);
    }

    // The panel runs the drawing on each document of its list; a document that is no part gets the refusal text (hidden).
    [Fact]
    public void FlatPatternExportForm_makes_the_flat_pattern_drawing_and_its_second_format_of_each_part_in_its_panel()
    {
        string sheetMetal = "<document type='1'><configuration name='Default' /><feature name='Flat-Pattern1' type='FlatPattern' /></document>";
        File.WriteAllText(FlatPart(), sheetMetal);
        File.WriteAllText(Path.Combine(dir, "cover.sldprt"), sheetMetal);
        File.WriteAllText(Path.Combine(dir, "frame.sldasm"), "<document type='2'><configuration name='Default' /></document>");
        Form form = (Form)AppMonitor.FindOrCreateForm(928, false);
        form.Show();
        var panel = Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog");
        panel.AddFiles(new[] { FlatPart(), Path.Combine(dir, "cover.sldprt"), Path.Combine(dir, "frame.sldasm") });
        Field<DrawingNotes.NoteBendHelper>(form, "bendHelper").Label = Path.Combine(dir, "a4.drwdot");
        ClickClosingDialogs(Field<Button>(form, "startOtherButton"));
        Assert.Equal(new[] { "bracket.sldprt: done", "cover.sldprt: done", "frame.sldasm: S29998" }, panel.OutputTextBox.Lines);
        Assert.Contains("flatPattern", File.ReadAllText(Path.Combine(dir, "bracket.slddrw")));
        Assert.Contains("flatPattern", File.ReadAllText(Path.Combine(dir, "cover.slddrw")));
        Assert.True(File.Exists(Path.Combine(dir, "coverS4136")));
        Assert.False(File.Exists(Path.Combine(dir, "frame.slddrw")));
    }

    // The flat view takes the part's configuration named by the view's own one (in the stand-in "") and the hidden flat
    // suffix S69252, and keeps it.
    [Fact]
    public void FlatPatternExportForm_keeps_the_flat_view_on_the_parts_flat_configuration()
    {
        File.WriteAllText(FlatPart(), "<document type='1'><configuration name='Default' /><configuration name='S69252' /><feature name='Flat-Pattern1' type='FlatPattern' /></document>");
        Form form = (Form)AppMonitor.FindOrCreateForm(928, false);
        form.Show();
        Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog").AddFiles(new[] { FlatPart() });
        Field<DrawingNotes.NoteBendHelper>(form, "bendHelper").Label = Path.Combine(dir, "a4.drwdot");
        ClickClosingDialogs(Field<Button>(form, "startOtherButton"));
        var flatView = System.Xml.Linq.XDocument.Load(Path.Combine(dir, "bracket.slddrw")).Descendants("view").Single(v => v.Attribute("flatPattern") != null);
        Assert.Equal("S69252", (string)flatView.Attribute("configuration"));
    }

    [Fact]
    public void FlatPatternExportForm_makes_nothing_without_a_template()
    {
        File.WriteAllText(FlatPart(), "<document type='1'><configuration name='Default' /></document>");
        int errors = 0, warnings = 0;
        app.OpenDoc6(FlatPart(), 1, 0, "", ref errors, ref warnings);
        Form form = (Form)AppMonitor.FindOrCreateForm(928, false);
        Field<DrawingNotes.NoteBendHelper>(form, "bendHelper").Label = null;
        ClickClosingDialogs(Field<Button>(form, "startButton"));
        Assert.Single(Directory.GetFiles(dir));
    }

    [Fact]
    public void ExportForm_dimensions_the_flat_pattern_view_through_the_dimension_form()
    {
        File.WriteAllText(FlatPart(), "<document type='1'><configuration name='Default' /><feature name='Flat-Pattern1' type='FlatPattern' />"
            + "<body name='B' box='-0.05 -0.02 0 0.05 0.02 0.002' sheetMetal='true' /></document>");
        Form form = OpenExportForm(FlatPart());
        Field<TextBox>(form, "thirdPageControl5").Text = Path.Combine(dir, "a4.drwdot");
        ((CheckBox)Field<object>(form, "secondPageControl14")).Checked = true;      // IsAutoFlip: the dimensioning run
        ((CheckBox)Field<object>(form, "customOptionControl1")).Checked = false;    // IsAlternateEnabled off
        ClickClosingDialogs(Field<Button>(form, "drawingButton"));
        var values = System.Xml.Linq.XDocument.Load(Path.Combine(dir, "bracket.slddrw")).Descendants("dimension")
            .Select(d => Math.Round((double)d.Attribute("value"), 6)).OrderBy(v => v);
        Assert.Equal(new[] { 0.04, 0.1 }, values);
    }
}
