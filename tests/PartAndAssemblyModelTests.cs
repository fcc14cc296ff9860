// Tests of the part and assembly model jobs: FeatureCleanup.MainForm (id 600), ModelDocToolbar.ToolbarForm (id 601),
// FaceAreaTool.FaceAreaForm (id 640), ModelExportApp.ModelExportForm (id 603) and FeatureSuppression2.MainForm (id 604) on stand-in
// documents, and the rules the model-export job rests on (FeatureReport.ModelReport, HoleWizardExport). The feature types FeatureCleanup
// deletes are hidden texts: they run on their placeholders (S80508, S80474).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class PartAndAssemblyModelTests
{
    private readonly SldWorksApplication app = new SldWorksApplication();

    private static object Call(object form, string name, params object[] args)
    {
        try { return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    private static T Field<T>(object form, string name) =>
        (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    private PartDocument ActivePart(string path)
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        PartDocument part = new PartDocument(app, path);
        part.AddFeature("Sketch1", "ProfileFeature");
        part.AddFeature("Cut1", "S80508");
        part.AddFeature("Boss1", "Extrusion");
        part.AddFeature("Cut2", "S80474");
        app.Documents.Add(part);
        app.Active = part;
        return part;
    }

    [Fact]
    public void FeatureCleanup_DeletesTheFoundFeaturesOfTheActiveModelAndSavesIt()
    {
        string path = Path.Combine(Path.GetTempPath(), "r3c-cleanup.sldprt");
        File.Delete(path);
        PartDocument part = ActivePart(path);
        using (Form form = (Form)AppMonitor.FindOrCreateForm(600, false))
        {
            form.Show();
            Application.DoEvents();
            // Load docks the settings panel into the host panel.
            Assert.Single(Field<Panel>(form, "hostPanel").Controls);
            Field<Button>(form, "control1").PerformClick();
            Assert.Equal(new[] { "Sketch1", "Boss1" }, part.Features.Select(f => f.Name).ToArray());
            Assert.Equal("r3c-cleanup.sldprt: 2" + Environment.NewLine, Field<Label>(form, "control3").Text);
            // The save option is on by default: the file holds the model without the deleted features.
            Assert.Equal(new[] { "Sketch1", "Boss1" }, SwDocument.Load(app, path).Features.Select(f => f.Name).ToArray());
            // Nothing left to find: 0, and the document stays as it is.
            Call(form, "OnDeleteClick", null, null);
            Assert.Equal("r3c-cleanup.sldprt: 0" + Environment.NewLine, Field<Label>(form, "control3").Text);
        }
        File.Delete(path);
    }

    [Fact]
    public void FeatureCleanup_ListMode_TakesDroppedFilesOnce_AndReportsAMissingFile()
    {
        string path = Path.Combine(Path.GetTempPath(), "r3c-list.sldprt");
        string missing = Path.Combine(Path.GetTempPath(), "r3c-missing.sldprt");
        File.Delete(missing);
        PartDocument part = ActivePart(path);
        Assert.True(part.SaveAs(path));
        app.Documents.Clear();
        app.Active = null;
        using (Form form = (Form)AppMonitor.FindOrCreateForm(600, false))
        {
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { path, missing });
            Call(form, "OnFileDragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None));
            Call(form, "OnFileDragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None));
            Assert.Equal(new object[] { path, missing }, Field<ListBox>(form, "control2").Items.Cast<object>().ToArray());
            Field<CheckBox>(form, "optionsControl").Checked = true;
            Call(form, "OnDeleteClick", null, null);
            Assert.Equal(new[] { path + ": 2", missing + ": " + (string)TextResources.ResourceStrings.GetString(80094) },
                Field<Label>(form, "control3").Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Equal(new[] { "Sketch1", "Boss1" }, SwDocument.Load(app, path).Features.Select(f => f.Name).ToArray());
            // The close option is on: the file opened from the list is closed again.
            Assert.Empty(app.Documents);
        }
        File.Delete(path);
    }

    [Fact]
    public void FeatureCleanup_WithoutAnActiveModel_ShowsTheMessageAndChangesNothing()
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        app.Active = null;
        using (Form form = (Form)AppMonitor.FindOrCreateForm(600, false))
        {
            bool closed = false;
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { closed = true; box.Close(); } };
            closer.Start();
            Call(form, "OnDeleteClick", null, null);
            closer.Stop();
            Assert.True(closed);
            Assert.False(Field<Label>(form, "control3").Visible);
        }
    }

    [Fact]
    public void ModelDocToolbar_ShowsTheActiveModel_RebuildsOncePerShowing_AndSlidesThePanel()
    {
        PartDocument part = ActivePart("/tmp/r3c-toolbar.sldprt");
        using (Form form = (Form)AppMonitor.FindOrCreateForm(601, false))
        {
            form.Show();
            Application.DoEvents();
            Assert.Equal("/tmp/r3c-toolbar.sldprt", Field<Control>(form, "pathBox").Text);
            Assert.True(Field<Control>(form, "ButtonsGroup").Enabled);
            Assert.Equal(1, part.RebuildCount);
            Call(form, "RebuildAfterBOMMove");
            Assert.Equal(1, part.RebuildCount);
            // The chosen path goes into the log and the panel; the panel slides to the destination box and hands it its text.
            Field<Control>(form, "pathBox").Text = "/tmp/other.sldasm";
            Call(form, "RunDialog");
            Call(form, "ShowPanel", null, EventArgs.Empty);
            Assert.True(Field<Control>(form, "pnlLogMove").Visible);
            Call(form, "MovePanelLink_LinkClicked", null, null);
            Assert.False(Field<Control>(form, "pnlLogMove").Visible);
            Assert.Equal("/tmp/other.sldasm", Field<Control>(form, "destinationBox").Text);
            Assert.Equal("/tmp/other.sldasm" + Environment.NewLine, Field<Control>(form, "LogBox").Text);
        }
    }

    [Fact]
    public void ModelDocToolbar_WithoutAModel_KeepsItsButtonsOff()
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        app.Active = null;
        using (Form form = (Form)AppMonitor.FindOrCreateForm(601, false))
        {
            form.Show();
            Application.DoEvents();
            Assert.Equal("", Field<Control>(form, "pathBox").Text);
            Assert.False(Field<Control>(form, "ButtonsGroup").Enabled);
        }
    }

    [Fact]
    public void FaceMetrics_MeasuresTheOuterLoopOfAFace()
    {
        SwBody plate = new SwBody("Plate") { Box = new double[] { 0, 0, 0, 0.04, 0.025, 0.01 } };
        var top = new FaceGeometryAnalysis.FaceMetrics((Face2)plate.Faces[5]);
        PartDocument part = new PartDocument(app, "/tmp/r3c-plate.sldprt");
        // Length and width of the outline: the longest straight edge and the farthest vertex from it.
        double[] range = top.MeasureLoopDistanceRange(null, part);
        Assert.Equal(0.04, range[0], 9);
        Assert.Equal(0.025, range[1], 9);
        Assert.Equal(0.13, top.GetRoundedLoopLength(null, 20), 9);
        Assert.Equal(0.001, top.Area, 9);
        // No face: -1, -1; a face without holes: no inner loops.
        Assert.Equal(new[] { -1, -1 }, top.GetEdgeIndexTable(null));
        Assert.Equal(new[] { 0, 0 }, top.GetEdgeIndexTable((Face2)plate.Faces[5]));
    }

    [Fact]
    public void FaceAreaTool_LargestFaceOfTheVisibleSolidBodies_ButtonOffWithoutLicence()
    {
        using (Form form = (Form)AppMonitor.FindOrCreateForm(640, false))
        {
            // No licence is stored: the measure button stays disabled, the rest of the form works.
            Assert.False(Field<Button>(form, "firstControl").Enabled);
            PartDocument part = new PartDocument(app, "/tmp/r3c-faces.sldprt");
            part.Bodies.Add(new SwBody("Body1") { Box = new double[] { 0, 0, 0, 0.1, 0.2, 0.01 } });
            part.Bodies.Add(new SwBody("Body2") { Box = new double[] { 0, 0, 0, 0.3, 0.1, 0.02 } });
            Assert.Equal(0.03, (double)Call(form, "GetLargestFaceArea", part), 9);
            // An assembly is no part: the error is logged and the result is 0.
            Assert.Equal(0.0, (double)Call(form, "GetLargestFaceArea", new AssemblyDocument(app, "/tmp/r3c-frame.sldasm")));
        }
    }

    [Fact]
    public void FormatMassProperties_GivesNoValuesForADocumentWithoutMassProperties()
    {
        DrawingDocument drawing = new DrawingDocument(app, "/tmp/r3c.slddrw");

        Assert.Equal(new string[3], FeatureReport.ModelReport.FormatMassProperties(drawing, null, true, true, true));
    }
    [Fact]
    public void ModelExport_OpensWithTheLogoAndOnlyTheDefaultVersionBefore2012()
    {
        int year = PptAuthorTools.PresentationAddin.BaseYear;
        try
        {
            PptAuthorTools.PresentationAddin.BaseYear = 2011;
            using (Form form = (Form)AppMonitor.FindOrCreateForm(603, false))
            {
                Assert.Equal(AppStorage.UserDataStore.GetExecutableFolder() + "S437042", Field<PictureBox>(form, "logoPictureBox").ImageLocation);
                Assert.False(Field<RadioButton>(form, "legacyOption1").Enabled);
                Assert.False(Field<RadioButton>(form, "legacyOption2").Enabled);
                Assert.True(Field<RadioButton>(form, "defaultOptionRadio").Checked);
            }
            // From 2012 the older versions stay selectable.
            PptAuthorTools.PresentationAddin.BaseYear = 2012;
            using (Form form = (Form)AppMonitor.FindOrCreateForm(603, false))
            {
                Assert.True(Field<RadioButton>(form, "legacyOption1").Enabled);
                Assert.True(Field<RadioButton>(form, "legacyOption2").Enabled);
            }
        }
        finally { PptAuthorTools.PresentationAddin.BaseYear = year; }
    }

    // Apply and export as the model wizard's (643); the calculation that fills the grid is in no file, so the test gives the row.
    [Fact]
    public void ModelExport_ApplyDrivesTheActivePartsDimension_ExportWritesTheGrid_NoModelShowsTheMessage()
    {
        string text = AppStorage.UserDataStore.GetExecutableFolder() + "S90328"; // file name: a hidden text (placeholder)
        File.Delete(text);
        PartDocument part = ActivePart(Path.Combine(Path.GetTempPath(), "r3c-export.sldprt"));
        part.Features.First(f => f.Name == "Sketch1").AddDimension("D1", 0.01);
        using (Form form = (Form)AppMonitor.FindOrCreateForm(603, false))
        {
            form.Show();
            Field<DataGridView>(form, "PublicDataSource").Rows.Add("D1@Sketch1", 12.5);
            Field<Button>(form, "control03").PerformClick();
            Assert.Equal(0.0125, ((IDimension)part.Parameter("D1@Sketch1")).SystemValue, 9);
            Assert.Equal(new[] { "\"D1@Sketch1\" = 12.5" }, part.Equations);
            Assert.Equal(1, part.ZoomToFitCount);
            Assert.True(part.RefGeomHidden);
            try
            {
                Field<Button>(form, "control04").PerformClick();
                string written = File.ReadAllText(text, System.Text.Encoding.UTF8);
                Assert.Contains("D1@Sketch1", written);
                Assert.Contains("12.5", written);
            }
            finally { File.Delete(text); }
            // No active model: the message (a hidden text), and nothing more is pushed.
            app.Active = null;
            bool closed = false;
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { closed = true; box.Close(); } };
            closer.Start();
            Field<Button>(form, "control03").PerformClick();
            closer.Stop();
            Assert.True(closed);
            Assert.Single(part.Equations);
            Assert.Equal(1, part.ZoomToFitCount);
        }
    }

    private static SwFeature Hole(PartDocument part, SwWizardHoleFeatureData2 data)
    {
        SwFeature feature = part.AddFeature("Hole1", "HoleWzd");
        Assert.True(feature.ModifyDefinition(data, null, null));
        return feature;
    }

    [Fact]
    public void HoleExport_TakesTheLargestDiameter_OnlyForTheHoleKindsSwitchedOn()
    {
        PartDocument part = new PartDocument(app, "/tmp/r3c-holes.sldprt");
        bool pending = SketchGeometry.SketchPointMath.IsPending, dirty = SketchGeometry.SketchPointMath.IsDirty;
        try
        {
            SketchGeometry.SketchPointMath.IsPending = true;
            SketchGeometry.SketchPointMath.IsDirty = false;
            // A counterbored hole: tap drill 5, counterbore 10 and hole 6 give 10.
            var counterbored = new HoleWizardExport.HoleWizardExporter(Hole(part, new SwWizardHoleFeatureData2 { TapDrillDiameter = 5, CounterBoreDiameter = 10, HoleDiameter = 6 }));
            Assert.Equal(10, counterbored.MaxDepth);
            Assert.NotNull(counterbored.MergedPoints);
            Assert.False(counterbored.HasCosmeticThread());
            // A plain hole while plain holes are off: left out (no depth, no points).
            var plain = new HoleWizardExport.HoleWizardExporter(Hole(part, new SwWizardHoleFeatureData2 { HoleDiameter = 6 }));
            Assert.Equal(0, plain.MaxDepth);
            Assert.Null(plain.MergedPoints);
            // A plain hole with no positive diameter is left out even when plain holes are on.
            SketchGeometry.SketchPointMath.IsDirty = true;
            Assert.Null(new HoleWizardExport.HoleWizardExporter(Hole(part, new SwWizardHoleFeatureData2 { Diameter = 8 })).MergedPoints);
        }
        finally
        {
            SketchGeometry.SketchPointMath.IsPending = pending;
            SketchGeometry.SketchPointMath.IsDirty = dirty;
        }
    }

    [Fact]
    public void HoleExport_LeavesOutASketchPointThatNoHoleEdgeBelongsTo()
    {
        var points = new System.Collections.Generic.List<SketchPoints.PathPoint> { new SketchPoints.PathPoint(), new SketchPoints.PathPoint { X = 5 } };
        var none = new System.Collections.Generic.List<SketchPoints.PathPoint>();
        Assert.Empty(SketchGeometry.SketchPointMath.FindNearestPoints(ref points, ref none, false));
        // Only the first sketch point has an edge centre (3 deep); the second is left out.
        var edges = new System.Collections.Generic.List<SketchPoints.PathPoint> { new SketchPoints.PathPoint { Z = -3, MatchIndex = 0 } };
        SketchPoints.PathPoint merged = SketchGeometry.SketchPointMath.FindNearestPoints(ref points, ref edges, true).Single();
        Assert.Equal(-3, merged.Z);
        Assert.Equal(0, merged.MatchIndex);
    }

    [Fact]
    public void FeatureSuppression2_SumsTheCheckedOptionTags_AndOpensTheLayoutAndSettingsWindows()
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        using (Form form = (Form)AppMonitor.FindOrCreateForm(604, false))
        {
            // Version 30 of the stand-in (22 or more): the 2048 box stays on and counts: 1 + 2048.
            Assert.True(Field<CheckBox>(form, "exportOptionControl").Enabled);
            Assert.Equal(2049, Field<App.DrawingViews.ViewNoteExporter>(form, "noteExporter").sheetMetalOptions);
            int before = Application.OpenForms.Count;
            Field<Button>(form, "control05").PerformClick();
            Form layout = Application.OpenForms.Cast<Form>().Last();
            Assert.IsType<DrawingLayout.DrawingLayoutForm>(layout);
            layout.Close();
            App.State.AppState.IsSaveRequested = false;
            Field<Button>(form, "control06").PerformClick();
            Assert.True(App.State.AppState.IsSaveRequested);
            Form settings = Application.OpenForms.Cast<Form>().Last();
            Assert.IsType<SettingsApp.MainForm>(settings);
            settings.Close();
        }
    }
    // FeatureScanner's looked-for feature type is a hidden text: the run works on its placeholder (S322288).
    private PartDocument SheetMetalPart(string path, bool suppressOption, bool unsuppressOption)
    {
        AppStorage.UserDataStore.SetFlag0(suppressOption);
        AppStorage.UserDataStore.SetFlag1(unsuppressOption);
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        PartDocument part = new PartDocument(app, path);
        part.AddFeature("Sheet-Metal1", "SheetMetal");
        part.AddFeature("Form1", "S322288").Suppressed = unsuppressOption;
        part.AddFeature("Boss1", "Extrusion");
        part.Bodies.Add(new SwBody("Body1") { SheetMetal = true });
        Assert.True(part.SaveAs(path));
        app.Documents.Add(part);
        app.Active = part;
        return part;
    }

    [Fact]
    public void FeatureSuppression2_Run_SuppressesTheScannedFeatures_AndExportsTheSheetMetalToDwg()
    {
        string path = Path.Combine(Path.GetTempPath(), "r3c-suppress.sldprt"), dwg = Path.ChangeExtension(path, ".DWG");
        File.Delete(dwg);
        PartDocument part = SheetMetalPart(path, true, false);
        using (Form form = (Form)AppMonitor.FindOrCreateForm(604, false))
        {
            Field<Button>(form, "control08").PerformClick();
            Assert.Equal(new[] { "Form1", dwg }, Field<TextBox>(form, "control07").Lines);
        }
        // Flag0 is also the stored trial-expired flag (SettingsStore2.IsTrialExpired): set back for the other tests.
        AppStorage.UserDataStore.SetFlag0(false);
        // The scanned feature is suppressed; saved and read back, the document keeps it so.
        Assert.True(part.Save());
        Assert.Equal(new[] { false, true, false }, SwDocument.Load(app, path).Features.Select(f => f.Suppressed).ToArray());
        // The stand-in export names the model and the option code (1 + 2048 from version 22 on).
        string text = File.ReadAllText(dwg);
        Assert.Contains(path, text);
        Assert.Contains("ACTION 1 OPTIONS 2049", text);
        File.Delete(dwg);
        File.Delete(path);
    }

    [Fact]
    public void FeatureSuppression2_Run_UnsuppressOption_UnsuppressesTheScannedFeature()
    {
        string path = Path.Combine(Path.GetTempPath(), "r3c-unsuppress.sldprt");
        PartDocument part = SheetMetalPart(path, false, true);
        part.Bodies.Clear();
        using (Form form = (Form)AppMonitor.FindOrCreateForm(604, false))
        {
            Field<Button>(form, "control08").PerformClick();
            // No sheet-metal body: nothing is exported, only the feature line is shown.
            Assert.Equal(new[] { "Form1" }, Field<TextBox>(form, "control07").Lines);
        }
        Assert.False(part.Features[1].Suppressed);
        File.Delete(path);
    }

    [Fact]
    public void FeatureSuppression2_Run_WithADrawingActive_ShowsTheMessageLineOnly()
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        app.Active = new DrawingDocument(app, "/tmp/r3c-sheet.slddrw");
        using (Form form = (Form)AppMonitor.FindOrCreateForm(604, false))
        {
            Field<Button>(form, "control08").PerformClick();
            Assert.Equal(new[] { "S399148" }, Field<TextBox>(form, "control07").Lines);
        }
    }
}
