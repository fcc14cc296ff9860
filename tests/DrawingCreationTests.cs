// Tests of the drawing-creation jobs: the sheet-name dialog (SolidWorksSheetDialog.SheetNameForm, opened by
// its tools as new SheetNameForm(instance)) composing a drawing sheet's name from its token pattern, and the view-choice
// dialog (SolidWorksDrawingAutomation.DrawingViewForm, id 580) with the routine that places a model view on the sheet.
// The token names and the settings key are hidden texts: they run on placeholders ("S" + id). The drawing-options dialog
// (DrawingOptionsTool.DrawingOptionsForm, id 581): marking listed dimensions for drawing (the name's joiner is a hidden
// text, so the listed names carry its placeholder), aligning two generated views, and the margin check on a sheet image.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class DrawingCreationTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r52-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public DrawingCreationTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = app;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private static void Click(Form form, string handler) =>
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

    private SwDocument Open(string name, string xml)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml);
        int errors = 0, warnings = 0;
        return (SwDocument)app.OpenDoc6(path, SwDocument.TypeOf(path), 1, "", ref errors, ref warnings);
    }

    private SwDocument Drawing(string partNo) => Open("bracket.slddrw",
        "<document type='3'><property configuration='' name='PartNo' value='" + partNo + "' /><sheet name='Sheet1' /></document>");

    private static Sheet FirstSheet(SwDocument drawing) => (Sheet)((DrawingDoc)drawing).GetCurrentSheet();

    [Fact]
    public void SheetName_token_link_and_pattern_compose_the_sheet_name()
    {
        // Opened as its tools open it (new SheetNameForm(instance)); OK keeps the pattern (the settings store's control
        // tokens are hidden texts, so the stored copy is not read back here).
        var form = new SolidWorksSheetDialog.SheetNameForm(3);
        TextBox box = (TextBox)form.SheetNameBox;
        box.Text = "{S156160}_{PartNo}";
        // The token link moves its token to the end of the pattern, once.
        LinkLabel link = Field<LinkLabel>(form, "tokenControl");
        typeof(SolidWorksSheetDialog.SheetNameForm).GetMethod("TokenLink_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { link, null });
        Assert.Equal("_{PartNo}{S156160}", box.Text);
        box.Text = "{PartNo}-{S156160}-{S156228}";
        Click(form, "OkButton_Click");
        Assert.Equal("{PartNo}-{S156160}-{S156228}", form.GetSheetName());

        SwDocument drawing = Drawing("P-100");
        Assert.Equal("P-100-bracket-Sheet1", form.BuildSheetName(drawing, FirstSheet(drawing)));
    }

    [Fact]
    public void SheetName_options_make_the_name_file_safe_and_reuse_a_built_name()
    {
        var form = new SolidWorksSheetDialog.SheetNameForm(7);
        form.SetSheetName("{PartNo}");
        SwDocument drawing = Drawing("A/B");
        Sheet sheet = FirstSheet(drawing);
        // First option (on by default): characters a file name cannot hold are replaced.
        string safe = form.BuildSheetName(drawing, sheet);
        Assert.DoesNotContain("/", safe);
        Field<CheckBox>(form, "firstCheckBox").Checked = false;
        form.LoadOptions();
        Assert.Equal("A/B", form.BuildSheetName(drawing, sheet));

        // Without the fourth option every call reads the property again; with it the first built name stays.
        drawing.Extension.get_CustomPropertyManager("").Set2("PartNo", "C");
        Assert.Equal("C", form.BuildSheetName(drawing, sheet));
        Field<CheckBox>(form, "fourthCheckBox").Checked = true;
        form.LoadOptions();
        drawing.Extension.get_CustomPropertyManager("").Set2("PartNo", "D");
        Assert.Equal("C", form.BuildSheetName(drawing, sheet));
    }

    [Fact]
    public void DrawingViews_choice_sets_the_view_flags_and_front_view_clears_the_others()
    {
        var form = (SolidWorksDrawingAutomation.DrawingViewForm)AppMonitor.FindOrCreateForm(580, false);
        Application.DoEvents();
        Assert.True(form.ShowFrontView);
        Assert.False(Field<CheckBox>(form, "isometricViewCheckBox").Enabled);

        Field<CheckBox>(form, "frontViewCheckBox").Checked = false;
        Field<CheckBox>(form, "isometricViewCheckBox").Checked = true;
        Field<CheckBox>(form, "detailViewCheckBox").Checked = true;
        Click(form, "OkButton_Click");
        Assert.False(form.ShowFrontView);
        Assert.True(form.ShowIsometricView && form.ShowDetailView);

        // Front view is exclusive: with it checked, the other boxes' ticks are not taken.
        var again = new SolidWorksDrawingAutomation.DrawingViewForm();
        Field<CheckBox>(again, "isometricViewCheckBox").Checked = true;
        Field<CheckBox>(again, "detailViewCheckBox").Checked = true;
        Click(again, "OkButton_Click");
        Assert.True(again.ShowFrontView);
        Assert.False(again.ShowIsometricView || again.ShowDetailView);
    }

    [Fact]
    public void DrawingViews_place_the_model_view_and_move_the_cursor_right()
    {
        SwDocument part = Open("block.sldprt",
            "<document type='1'><configuration name='Default' /><body name='Block' box='0 0 0 0.1 0.05 0.02' /></document>");
        SwDocument drawing = Open("block.slddrw", "<document type='3'><sheet name='Sheet1' /></document>");
        var form = new SolidWorksDrawingAutomation.DrawingViewForm();
        var state = new StateTracking.TrackedState { Label = drawing, Tag = drawing, Key = FirstSheet(drawing), Offset = 0.01, Scale = 0.02 };
        var dimensions = new Geometry2.ModelDimensions(part);
        double[] bounds = dimensions.ComputeBounds();

        form.CreateDrawingViews(state, part, dimensions, "");

        SwView view = ((DrawingDocument)drawing).Sheets[0].Views.Single(v => !v.IsSheet);
        Assert.Equal(part.GetPathName(), view.Model);
        Assert.Equal(dimensions.GetShapeKind(), view.Orientation);
        Assert.Equal(0.01 + bounds[0] * 0.5, view.X, 6);
        Assert.Equal(0.01 + bounds[0], state.Offset, 6);
        Assert.Equal(bounds[1], state.Ratio, 6);
    }

    private static object Call(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

    [Fact]
    public void DrawingOptions_mark_exactly_the_listed_dimensions_for_drawing()
    {
        var form = (DrawingOptionsTool.DrawingOptionsForm)AppMonitor.FindOrCreateForm(581, false);
        Application.DoEvents();
        SwDocument part = Open("plate.sldprt", "<document type='1'><configuration name='Default' />" +
            "<feature name='Boss-Extrude1' type='Extrusion'><dimension name='D1' value='0.01' /><dimension name='D2' value='0.02' /></feature>" +
            "<feature name='Fillet1' type='Fillet'><dimension name='D1' value='0.002' /></feature></document>");
        foreach (DisplayDimension d in AllDisplayDimensions(part)) d.MarkedForDrawing = true;
        var table = new System.Data.DataTable();
        table.Columns.Add("Name");
        table.Rows.Add("D2S59486Boss-Extrude1");
        table.Rows.Add("");
        table.Rows.Add("D9S59486Missing1");

        System.Collections.ArrayList listed = form.CollectDimensions(part, table);

        Assert.Equal(new object[] { "D2S59486Boss-Extrude1", "D9S59486Missing1" }, listed.ToArray());
        Assert.True(part.GetUserPreferenceToggle(32));
        Assert.Equal(new[] { "D2@Boss-Extrude1" },
            AllDisplayDimensions(part).Where(d => d.MarkedForDrawing).Select(d => ((Dimension)d.GetDimension()).FullName));
    }

    private static System.Collections.Generic.List<DisplayDimension> AllDisplayDimensions(ModelDoc2 model)
    {
        var all = new System.Collections.Generic.List<DisplayDimension>();
        for (Feature f = (Feature)model.FirstFeature(); f != null; f = (Feature)f.GetNextFeature())
        {
            EnumDisplayDimensions e = f.EnumDisplayDimensions();
            DisplayDimension d = null;
            int fetched = 0;
            for (e.Next(1, out d, ref fetched); d != null; e.Next(1, out d, ref fetched)) all.Add(d);
        }
        return all;
    }

    /// <summary>A folder typed in the options is stored on closing and restored by the next window. The store is the
    /// machine registry key S123584, which the program reads and writes but does not make (its installer's part).</summary>
    [Fact]
    public void DrawingOptions_keep_a_typed_folder_for_the_next_time()
    {
        Microsoft.Win32.Registry.LocalMachine.CreateSubKey("S123584").Close();
        try
        {
            var form = (Form)AppMonitor.FindOrCreateForm(581, false);
            form.Show();
            Field<TextBox>(form, "control28").Text = "/tmp/r52-out";
            form.Close();
            form = (Form)AppMonitor.FindOrCreateForm(581, false);
            form.Show();
            Assert.Equal("/tmp/r52-out", Field<TextBox>(form, "control28").Text);
            form.Close();
        }
        finally
        {
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree("S123584");
        }
    }

    [Fact]
    public void DrawingOptions_align_puts_two_upright_views_side_by_side_and_leaves_one_alone()
    {
        SwDocument drawing = Open("plate.slddrw", "<document type='3'><sheet name='Sheet1'>" +
            "<view name='Drawing View1' x='0.1' y='0.15' /><view name='Drawing View2' x='0.3' y='0.05' /></sheet></document>");
        var form = new DrawingOptionsTool.DrawingOptionsForm("");
        var views = ((DrawingDocument)drawing).Sheets[0].Views.Where(v => !v.IsSheet).Cast<SolidWorks.Interop.sldworks.View>().ToList();

        form.AlignDrawingViews(drawing, (DrawingDoc)drawing, views.Take(1).ToList());
        Assert.Equal(new[] { 0.3, 0.05 }, (double[])views[1].Position);

        // Both views are 0.1 wide and tall: the second goes (0.1 + 0.1) * 1.5 right of the first, on its line.
        form.AlignDrawingViews(drawing, (DrawingDoc)drawing, views);
        double[] moved = (double[])views[1].Position;
        Assert.Equal(0.4, moved[0], 6);
        Assert.Equal(0.15, moved[1], 6);
    }

    [Fact]
    public void DrawingOptions_margin_check_needs_wide_left_top_and_bottom_bands()
    {
        var form = new DrawingOptionsTool.DrawingOptionsForm("");
        string centred = SheetImage("centred.png", 40, 30, 60, 70);
        string topHeavy = SheetImage("top.png", 40, 5, 60, 70);
        Assert.True((bool)Call(form, "HasWideMargins", centred));
        Assert.False((bool)Call(form, "HasWideMargins", topHeavy));
    }

    // A white 100x100 image with a black block from (x0, y0) to (x1, y1).
    private string SheetImage(string name, int x0, int y0, int x1, int y1)
    {
        string path = Path.Combine(dir, name);
        using (var bitmap = new System.Drawing.Bitmap(100, 100))
        {
            for (int y = 0; y < 100; y++)
                for (int x = 0; x < 100; x++)
                    bitmap.SetPixel(x, y, x >= x0 && x < x1 && y >= y0 && y < y1 ? System.Drawing.Color.Black : System.Drawing.Color.White);
            bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
        }
        return path;
    }

    // The batch-drawing pieces in the build (BatchDrawingTool.BatchDrawingForm, its layout still out): the view-display
    // level applied to every model view of a drawing (the sheet's own view is skipped), and the tangent-edge stage.
    private (BatchDrawingTool.BatchDrawingForm form, SwDocument drawing, SwView[] views) BatchDrawing()
    {
        SwDocument drawing = Open("batch.slddrw", "<document type='3'><sheet name='Sheet1'><view name='V1' model='a.sldprt' />" +
            "<view name='V2' model='a.sldprt' /></sheet></document>");
        SwView first = (SwView)((SwView)((DrawingDoc)drawing).GetFirstView()).GetNextView();
        return (new BatchDrawingTool.BatchDrawingForm(), drawing, new[] { first, (SwView)first.GetNextView() });
    }

    private static void SetField(object target, string name, object value) =>
        target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);

    [Fact]
    public void BatchDrawing_view_level_sets_each_model_views_display_mode_and_level_8_leaves_them()
    {
        var (form, drawing, views) = BatchDrawing();
        SetField(form, "displayLevel", 7);
        Assert.True(form.ApplyDisplayLevel((ModelDoc2)(object)drawing, (DrawingDoc)drawing));
        Assert.All(views, v => Assert.Equal(3, v.DisplayMode));
        SetField(form, "displayLevel", 8);
        views[0].DisplayMode = 1;
        Assert.True(form.ApplyDisplayLevel((ModelDoc2)(object)drawing, (DrawingDoc)drawing));
        Assert.Equal(1, views[0].DisplayMode);
        Assert.False(form.ApplyDisplayLevel((ModelDoc2)(object)drawing, null));
        form.Dispose();
    }

    [Fact]
    public void BatchDrawing_stage_sets_tangent_edges_and_stage_1_keeps_them()
    {
        var (form, drawing, views) = BatchDrawing();
        form.GetType().GetMethod("ApplyTangentEdgeStage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { drawing, drawing });
        Assert.All(views, v => Assert.Equal(1, v.TangentEdges));
        SetField(form, "tangentEdgeStage", 3);
        form.GetType().GetMethod("ApplyTangentEdgeStage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { drawing, drawing });
        Assert.All(views, v => Assert.Equal(0, v.TangentEdges));
        form.Dispose();
    }

    // Both view layouts of the batch run (LayoutViews with a template, LayOutViews without) on a drawing of six views: the
    // first five are set apart on the sheet, the sixth keeps its place.
    [Fact]
    public void BatchDrawing_layout_of_six_views_sets_the_first_five_apart_and_leaves_the_sixth()
    {
        foreach (string routine in new[] { "LayoutViews", "LayOutViews" })
        {
            string views = string.Concat(Enumerable.Range(1, 6).Select(i => "<view name='V" + i + "' model='a.sldprt' x='0.3' y='0.2' />"));
            SwDocument drawing = Open(routine + ".slddrw", "<document type='3'><sheet name='Sheet1'>" + views + "</sheet></document>");
            new SheetUtilities.ViewBounds((DrawingDoc)drawing, null, false);
            SheetUtilities.ViewBounds.TableHeight = 0d;
            var form = new BatchDrawingTool.BatchDrawingForm();
            form.GetType().GetMethod(routine, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { drawing, drawing });
            var placed = ((DrawingDocument)drawing).Sheets[0].Views.Where(v => !v.IsSheet).Select(v => (double[])v.Position).ToList();
            Assert.Equal(5, placed.Take(5).Select(p => p[0] + "," + p[1]).Distinct().Count());
            Assert.DoesNotContain(placed.Take(5), p => p[0] == 0d && p[1] == 0d);
            Assert.Equal(new[] { 0.3, 0.2 }, placed[5]);
            form.Dispose();
        }
    }

    // Four views whose fourth, as wide as the tall third, overlaps it and has no room to move right: it is lifted to sit
    // on the third, still on the A3 sheet.
    [Fact]
    public void BatchDrawing_layout_lifts_the_fourth_view_just_clear_of_the_third()
    {
        string views = string.Concat(Enumerable.Range(1, 4).Select(i => "<view name='V" + i + "' model='a.sldprt' />"));
        SwDocument drawing = Open("four.slddrw", "<document type='3'><sheet name='Sheet1'>" + views + "</sheet></document>");
        System.Collections.Generic.List<SwView> placed = ((DrawingDocument)drawing).Sheets[0].Views.Where(v => !v.IsSheet).ToList();
        double[][] halves = { new[] { 0.05, 0.03 }, new[] { 0.05, 0.02 }, new[] { 0.12, 0.08 }, new[] { 0.12, 0.02 } };
        for (int i = 0; i < 4; i++) { placed[i].HalfWidth = halves[i][0]; placed[i].HalfHeight = halves[i][1]; }
        new SheetUtilities.ViewBounds((DrawingDoc)drawing, null, false);
        SheetUtilities.ViewBounds.TableHeight = 0d;
        var form = new BatchDrawingTool.BatchDrawingForm();
        form.GetType().GetMethod("LayOutViews", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { drawing, drawing });
        Assert.Equal(placed[2].Y + placed[2].HalfHeight, placed[3].Y - placed[3].HalfHeight, 9);
        Assert.True(placed[3].Y + placed[3].HalfHeight < 0.297);
        form.Dispose();
    }

    // The batch drawing form (BatchDrawingTool.BatchDrawingForm, id 582) with its layout: the run button makes a drawing
    // of each listed model from the template in the first path box. Entries are taken as files only when they hold a
    // backslash (MONO_IOMAP maps them); the output name's suffix is a hidden text (its placeholder).
    private (BatchDrawingTool.BatchDrawingForm form, string entry) BatchRun(string template)
    {
        File.WriteAllText(Path.Combine(dir, "bracket.sldprt"), "<document type='1'><body name='Block' box='0 0 0 0.1 0.05 0.02' sheetMetal='false' /></document>");
        var form = (BatchDrawingTool.BatchDrawingForm)AppMonitor.FindOrCreateForm(582, false);
        Field<TextBox>(form, "templateBox").Text = template;
        Field<RadioButton>(form, "noAnnotationsRadio").Checked = true;
        Field<CheckBox>(form, "viewsCheckBox").Checked = true;
        string entry = Path.Combine(dir, "bracket.sldprt").Replace('/', '\\');
        Field<ListBox>(form, "fileListBox").Items.Add(entry);
        return (form, entry);
    }

    private static void ClickRun(BatchDrawingTool.BatchDrawingForm form) =>
        form.GetType().GetMethod("OnRunButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { Field<Button>(form, "runButton"), EventArgs.Empty });

    // The run button stops at the licence gate unlicensed (BatchDrawing_run_stops_at_the_licence_gate_unlicensed): the run
    // below it is started on the listed model as the button starts it for one file.
    private static void Run(BatchDrawingTool.BatchDrawingForm form, string entry)
    {
        form.GetType().GetMethod("ReadRunOptions", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        var table = new System.Data.DataTable();
        foreach (string column in new[] { "S3584", "S5292", "S45814" }) table.Columns.Add(column);
        SetField(form, "resultTable", table);
        SetField(form, "failedItems", new System.Collections.Generic.List<string>());
        SetField(form, "fileNames", new System.Collections.Generic.List<string> { entry });
        SetField(form, "excludedFiles", new System.Collections.Generic.List<string>());
        form.GetType().GetMethod("RunBatch", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
    }

    [Fact]
    public void BatchDrawing_run_makes_a_drawing_with_standard_views_of_the_listed_model()
    {
        string template = Path.Combine(dir, "a3.drwdot");
        File.WriteAllText(template, "<document type='3'><sheet name='Sheet1' /></document>");
        var (form, entry) = BatchRun(template);
        Run(form, entry);
        string output = Path.Combine(dir, "bracketS34964");
        Assert.True(File.Exists(output));
        Assert.True(System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(output), "model=").Count >= 3);
        System.Data.DataTable table = Field<System.Data.DataTable>(form, "resultTable");
        Assert.Equal(entry, table.Rows[0][1]);
        Assert.EndsWith("S3954", table.Rows[0][0].ToString());
    }

    [Fact]
    public void BatchDrawing_run_stops_at_the_licence_gate_unlicensed()
    {
        string template = Path.Combine(dir, "a3.drwdot");
        File.WriteAllText(template, "<document type='3'><sheet name='Sheet1' /></document>");
        var (form, entry) = BatchRun(template);
        ClickRun(form);
        Assert.False(File.Exists(Path.Combine(dir, "bracketS34964")));
        Assert.Empty(Field<System.Data.DataTable>(form, "resultTable").Columns);
    }
}
