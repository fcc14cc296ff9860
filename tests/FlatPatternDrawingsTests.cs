// Tests of the flat-pattern drawing jobs: the drafting-standard form (id 560), opened as the launcher opens it,
// applied to a stand-in part written to a temp folder; the dimensioning options form (id 561) and the sheet list, PDF
// export data and lookup table of DrawingExport.DrawingSheetExporter; the flat-pattern drawing form (id 562) and the
// export sequence of the form it opens (DrawingExport2: drawing + DXF of a sheet-metal part), the option page
// DrawingExport.DrawingExportForm (id 563). Standard names, the lookup table's key and index column names,
// dimension-name separators and the settings store's control tokens
// are hidden texts: they run on placeholders.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using View = SolidWorks.Interop.sldworks.View;
using Xunit;

public class FlatPatternDrawingsTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r22-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public FlatPatternDrawingsTests() => Directory.CreateDirectory(dir);

    public void Dispose()
    {
        foreach (Form open in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>())) open.Close();
        Directory.Delete(dir, true);
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private SwDocument Part()
    {
        string path = Path.Combine(dir, "plate.sldprt");
        File.WriteAllText(path, "<document type='1'><configuration name='Default' /></document>");
        int errors = 0, warnings = 0;
        return (SwDocument)app.OpenDoc6(path, SwDocument.TypeOf(path), 1, "", ref errors, ref warnings);
    }

    private static DraftingStandard.DraftingStandardForm OpenForm()
    {
        var form = (DraftingStandard.DraftingStandardForm)AppMonitor.FindOrCreateForm(560, false);
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void DraftingStandard_sets_standard_unit_system_and_loads_the_standard_file()
    {
        var form = OpenForm();
        string standardFile = Path.Combine(dir, "shop.sldstd");
        File.WriteAllText(standardFile, "standard");
        Field<CheckBox>(form, "standardCheckBox").Checked = true;
        Field<ComboBox>(form, "standardComboBox").SelectedIndex = 2;         // S67396 -> standard 1
        Field<CheckBox>(form, "loadStandardFileCheckBox").Checked = true;
        Field<TextBox>(form, "standardFileTextBox").Text = standardFile;
        Field<CheckBox>(form, "unitSystemCheckBox").Checked = true;
        Field<RadioButton>(form, "unitOption3RadioButton").Checked = true;
        SwDocument part = Part();

        form.ApplyDraftingPreferences(part);

        Assert.Equal(1, part.GetUserPreferenceDoubleValue(13));
        Assert.Equal(3, part.GetUserPreferenceDoubleValue(263));
        Assert.Equal(standardFile, part.DraftingStandardFile);
    }

    [Fact]
    public void DraftingStandard_skips_an_unknown_standard_and_a_missing_file_and_still_sets_units()
    {
        var form = OpenForm();
        Field<CheckBox>(form, "standardCheckBox").Checked = true;
        Field<ComboBox>(form, "standardComboBox").Text = "no such standard";
        Field<CheckBox>(form, "loadStandardFileCheckBox").Checked = true;
        Field<TextBox>(form, "standardFileTextBox").Text = Path.Combine(dir, "missing.sldstd");
        Field<CheckBox>(form, "unitSystemCheckBox").Checked = true;
        Field<RadioButton>(form, "unitOption5RadioButton").Checked = true;
        SwDocument part = Part();

        form.ApplyDraftingPreferences(part);

        Assert.Equal(0, part.GetUserPreferenceDoubleValue(13));
        Assert.Null(part.DraftingStandardFile);
        Assert.Equal(5, part.GetUserPreferenceDoubleValue(263));
    }

    [Fact]
    public void DraftingStandard_writes_nothing_for_unticked_sections()
    {
        var form = OpenForm();
        Field<ComboBox>(form, "standardComboBox").SelectedIndex = 0;
        SwDocument part = Part();

        form.ApplyDraftingPreferences(part);

        Assert.Equal(0, part.GetUserPreferenceDoubleValue(13));
        Assert.Equal(0, part.GetUserPreferenceDoubleValue(263));
    }

    private static T Control<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    [Fact]
    public void DimensionOptions_ok_closes_with_the_chosen_options_in_the_fields_its_callers_read()
    {
        var form = (DrawingAutomation2.DrawingDimensionForm)AppMonitor.FindOrCreateForm(561, false);
        Application.DoEvents();
        Assert.Equal(0.015, form.gapTolerance, 6);
        Assert.Equal(1, form.direction);
        Control<NumericUpDown>(form, "gapToleranceInput").Value = 40;
        Control<NumericUpDown>(form, "lineToleranceInput").Value = 2;
        Control<TextBox>(form, "layerInput").Text = "FLAT-DIMS";
        Control<CheckBox>(form, "verticalCheckBox").Checked = false;
        Control<RadioButton>(form, "direction4Radio").Checked = true;

        Control<Button>(form, "okButton").PerformClick();

        Assert.True(form.IsDisposed);
        Assert.Equal(0.04, form.gapTolerance, 6);
        Assert.Equal(0.002, form.lineTolerance, 6);
        Assert.Equal("FLAT-DIMS", form.layerName);
        Assert.False(form.isVertical);
        Assert.Equal(4, form.direction);
    }

    [Fact]
    public void DimensionOptions_colour_text_sets_the_swatch_and_packs_red_low()
    {
        using (var form = new DrawingAutomation2.DrawingDimensionForm(5))
        {
            Control<ComboBox>(form, "fontColorCombo").Text = "10,20,30";
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), Control<Button>(form, "fontColorButton").BackColor.ToArgb());
            Control<ComboBox>(form, "annotationColorCombo").Text = "not a colour";
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), Control<Button>(form, "fontColorButton").BackColor.ToArgb());

            Assert.Equal(33023, form.PackRgbFromText(-1, 0, 0, "255,128,0"));
            Assert.Equal(255 + 256 * 255 + 65536 * 255, form.PackRgbFromText(-1, 0, 0, "300,999,256"));
            Assert.Equal(0, form.PackRgbFromText(-1, 0, 0, "red,green,blue"));
            Assert.Equal(65536 * 3 + 256 * 2 + 1, form.PackRgbFromText(1, 2, 3, "ignored"));
        }
    }

    private DrawingDocument Drawing(params string[] sheets)
    {
        string path = Path.Combine(dir, "flat.slddrw");
        string xml = "<document type='3'>";
        foreach (string sheet in sheets) xml += "<sheet name='" + sheet + "' />";
        File.WriteAllText(path, xml + "</document>");
        int errors = 0, warnings = 0;
        return (DrawingDocument)app.OpenDoc6(path, SwDocument.TypeOf(path), 1, "", ref errors, ref warnings);
    }

    [Fact]
    public void SheetExporter_lists_the_current_sheet_first_then_the_others_or_only_one_by_mode()
    {
        var exporter = new DrawingExport.DrawingSheetExporter();
        DrawingDocument drawing = Drawing("A", "B", "C");
        drawing.ActivateSheet("B");

        Assert.Equal(new[] { "B", "A", "C" }, exporter.CollectSheetNames(drawing, 0));
        Assert.Equal(new[] { "B" }, exporter.CollectSheetNames(drawing, 1));
        Assert.Equal(new[] { "A" }, exporter.CollectSheetNames(drawing, 2));
        Assert.Equal("A", ((Sheet)drawing.GetCurrentSheet()).GetName());
    }

    [Fact]
    public void SheetExporter_pdf_data_takes_all_sheets_or_the_current_one_and_3d_only_for_parts()
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        var exporter = new DrawingExport.DrawingSheetExporter();
        DrawingDocument drawing = Drawing("A", "B");

        var all = (SwExportPdfData)exporter.BuildPdfExportData(drawing, true, 3);
        Assert.Equal(2, all.Sheets.Length);
        Assert.False(all.ExportAs3D);
        Assert.False(all.ViewPdfAfterSaving);
        var current = (SwExportPdfData)exporter.BuildPdfExportData(drawing, true, 1);
        Assert.Null(current.Sheets);
        Assert.NotEqual(all.SheetsToExport, current.SheetsToExport);
        Assert.True(((SwExportPdfData)exporter.BuildPdfExportData(Part(), true, 3)).ExportAs3D);
    }

    [Fact]
    public void SheetExporter_lookup_returns_the_first_matching_row_with_its_index_or_an_empty_table()
    {
        var exporter = new DrawingExport.DrawingSheetExporter();
        Assert.Empty(exporter.BuildLookupTable("P-2"));
        var table = new DataTable();
        table.Columns.Add("S16100");
        table.Columns.Add("material");
        table.Rows.Add("P-1", "steel");
        table.Rows.Add("P-2", "brass");
        table.Rows.Add("P-2", "copper");
        exporter.DataSource = table;

        Hashtable row = exporter.BuildLookupTable("P-2");

        Assert.Equal("brass", row["material"]);
        Assert.Equal(1, row["S322238"]);
        Assert.Empty(exporter.BuildLookupTable("p-2"));
    }

    private T Invoke<T>(object target, string name, params object[] args) =>
        (T)target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(target, args);

    private DrawingAutomation.MainForm FlatPatternForm()
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        var form = (DrawingAutomation.MainForm)AppMonitor.FindOrCreateForm(562, false);
        Application.DoEvents();
        Field<App.DrawingViews.ViewNoteExporter>(form, "viewNoteExporter").buffer = Path.Combine(dir, "a3.drwdot");
        return form;
    }

    [Fact]
    public void FlatPatternDrawing_run_saves_a_drawing_with_the_flat_pattern_of_the_active_part()
    {
        SwDocument part = Part();
        var form = FlatPatternForm();

        ((Button)Field<object>(form, "control1")).PerformClick();

        string drawingPath = Path.Combine(dir, "plate.slddrw");
        Assert.True(File.Exists(drawingPath));
        Assert.Null(app.GetOpenDocument(drawingPath));
        int errors = 0, warnings = 0;
        var drawing = (DrawingDocument)app.OpenDoc6(drawingPath, 3, 1, "", ref errors, ref warnings);
        var view = (SwView)((View)drawing.GetFirstView()).GetNextView();
        Assert.True(view.FlatPattern);
        Assert.Equal(part.GetPathName(), view.Model);
        Assert.Equal(0.21, view.X, 6);
        Assert.Equal(0.1485, view.Y, 6);
    }

    [Fact]
    public void FlatPatternDrawing_run_makes_nothing_when_the_active_document_is_no_part()
    {
        Drawing("A");
        var form = FlatPatternForm();

        ((Button)Field<object>(form, "control4")).PerformClick();

        Assert.Equal(new[] { "flat.slddrw" }, Directory.GetFiles(dir).Select(Path.GetFileName).ToArray());
    }

    [Fact]
    public void FlatPatternDrawing_option_radio_switches_between_the_offset_and_the_position_controls()
    {
        var form = FlatPatternForm();
        var option = Field<RadioButton>(form, "optionRadioButton");
        option.Checked = true;
        Assert.True(((Control)Field<object>(form, "optionControl")).Enabled);
        Assert.False(((Control)Field<object>(form, "positionControl1")).Enabled);
        ((RadioButton)Field<object>(form, "control26")).Checked = true;
        Assert.False(((Control)Field<object>(form, "optionControl")).Enabled);
        Assert.True(((Control)Field<object>(form, "positionControl2")).Enabled);
    }

    private DrawingExport2.DrawingExportForm ExportOptions(DrawingAutomation.MainForm form)
    {
        Invoke<object>(form, "ExportLink_Click", null, EventArgs.Empty);
        Application.DoEvents();
        return Application.OpenForms.OfType<DrawingExport2.DrawingExportForm>().Last();
    }

    [Fact]
    public void ExportOptions_opened_from_the_flat_pattern_form_apply_their_enable_rules()
    {
        var options = ExportOptions(FlatPatternForm());
        Field<RadioButton>(options, "defaultModeRadioButton").Checked = true;
        Assert.False(Field<Control>(options, "control14").Enabled);
        ((RadioButton)Field<Control>(options, "control60")).Checked = true;
        Assert.True(Field<Control>(options, "control14").Enabled);
        Field<RadioButton>(options, "fileTypeRadioButton").Checked = true;
        Assert.True(Field<Control>(options, "fileTypePanel").Enabled);
        Assert.False(Field<Control>(options, "control27").Enabled);
    }

    [Fact]
    public void DimensionOptions_note_text_joins_the_text_options_and_a_new_drawing_forgets_earlier_sizes()
    {
        using (var form = new DrawingAutomation2.DrawingDimensionForm(1))
        {
            form.layerName = "DIMS";
            form.fontName = "1,2,3";
            Assert.Equal("DIMSS104042S104042" + "1,2,3S104042", form.GetNoteText());
            form.PrepareDrawing(null, null);
            Assert.Null(Field<object>(form, "processedKeys"));
            Assert.Equal("", Field<object>(form, "lastModelName"));
        }
    }

    /// <summary>A value typed on the option page is stored on closing and restored by the next page.</summary>
    [Fact]
    public void OptionPage_keeps_a_typed_value_for_the_next_time()
    {
        var page = (DrawingExport.DrawingExportForm)AppMonitor.FindOrCreateForm(563, false);
        page.Show();
        Field<Control>(page, "control21").Text = "12.5";
        page.Close();
        page = (DrawingExport.DrawingExportForm)AppMonitor.FindOrCreateForm(563, false);
        page.Show();
        Assert.Equal("12.5", Field<Control>(page, "control21").Text);
        page.Close();
    }

    [Fact]
    public void OptionPage_places_the_second_of_two_tall_views_beside_the_first_and_aligns_it()
    {
        var page = (DrawingExport.DrawingExportForm)AppMonitor.FindOrCreateForm(563, false);
        DrawingDocument drawing = Drawing("A");
        var first = (SwView)drawing.CreateDrawViewFromModelView3("p.sldprt", "", 0.1, 0.1, 0);
        var second = (SwView)drawing.CreateDrawViewFromModelView3("p.sldprt", "", 0.3, 0.2, 0);
        second.HalfWidth = 0.04;

        page.AlignDrawingViews(drawing, drawing, new System.Collections.Generic.List<View> { first, second });

        Assert.Equal(0.1 + (0.1 + 0.08) * 1.5, second.X, 6);
        Assert.Equal(0.1, second.Y, 6);
        second.HalfHeight = 0.01;
        second.X = 0.3;
        page.AlignDrawingViews(drawing, drawing, new System.Collections.Generic.List<View> { first, second });
        Assert.Equal(0.3, second.X, 6);
    }

    [Fact]
    public void OptionPage_marks_for_drawing_exactly_the_listed_dimensions()
    {
        var page = new DrawingExport.DrawingExportForm("");
        string path = Path.Combine(dir, "boss.sldprt");
        File.WriteAllText(path, "<document type='1'><feature name='Boss' type='Extrusion'><dimension name='D1' value='0.01' />" +
            "<dimension name='D2' value='0.02' /></feature></document>");
        int errors = 0, warnings = 0;
        var part = (SwDocument)app.OpenDoc6(path, 1, 1, "", ref errors, ref warnings);
        var table = new DataTable();
        table.Columns.Add("name");
        table.Rows.Add("D2S8328Boss");
        table.Rows.Add("");

        ArrayList names = page.CollectDimensionNames(part, table);

        Assert.Equal(new object[] { "D2S8328Boss" }, names.ToArray());
        var feature = (SwFeature)part.FirstFeature();
        Assert.False(feature.Dimensions[0].MarkedForDrawing);
        Assert.True(feature.Dimensions[1].MarkedForDrawing);
    }

    private DrawingExport2.DrawingExportForm RunExportSequence(string partXml)
    {
        string path = Path.Combine(dir, "plate.sldprt");
        File.WriteAllText(path, partXml);
        int errors = 0, warnings = 0;
        app.OpenDoc6(path, 1, 1, "", ref errors, ref warnings);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;              // as the launcher's Main hands it on
        var options = ExportOptions(FlatPatternForm());
        // No control of this form picks the template (DrawingAutomation's template link fills its own exporter's).
        Field<App.DrawingViews.ViewNoteExporter>(options, "viewNoteExporter").buffer = Path.Combine(dir, "a3.drwdot");
        Field<RadioButton>(options, "option1RadioButton").Checked = true;          // the flat pattern as sheet metal
        ((CheckBox)Field<Control>(options, "control23")).Checked = true;            // dimensions via the dimension form
        options.Controls.OfType<Button>().Single().PerformClick();
        return options;
    }

    [Fact]
    public void ExportSequence_writes_the_dimensioned_flat_pattern_drawing_and_the_dxf_of_a_sheet_metal_part()
    {
        RunExportSequence("<document type='1'><configuration name='Default' /><feature name='Sheet-Metal1' type='SheetMetal' />"
            + "<body name='B' box='-0.06 -0.03 0 0.06 0.03 0.002' sheetMetal='true' /></document>");

        var saved = System.Xml.Linq.XDocument.Load(Path.Combine(dir, "plate.slddrw")).Descendants("view").Single();
        Assert.Equal("true", (string)saved.Attribute("flatPattern"));
        Assert.Equal(new[] { 0.06, 0.12 }, saved.Elements("dimension").Select(d => Math.Round((double)d.Attribute("value"), 6)).OrderBy(v => v));
        string dxf = File.ReadAllText(Path.Combine(dir, "plate.dxf"));
        Assert.Contains("ACTION 1 OPTIONS 0", dxf);
        Assert.Contains("FEATURE Sheet-Metal1", dxf);
    }

    [Fact]
    public void ExportSequence_skips_a_part_without_sheet_metal()
    {
        var options = RunExportSequence("<document type='1'><configuration name='Default' /><body name='B' box='0 0 0 0.1 0.1 0.1' /></document>");

        Assert.Equal("plate.sldprt: no sheet-metal part", Field<SwToolbarApp.ToolbarForm>(options, "toolbarForm").OutputTextBox.Text);
        Assert.Equal(new[] { "plate.sldprt" }, Directory.GetFiles(dir).Select(Path.GetFileName).ToArray());
    }
}
