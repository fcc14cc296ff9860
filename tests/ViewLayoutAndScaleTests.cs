// Drawing sheet scale: the rules the auto-scale job rests on (the nearest standard scale to a view/sheet ratio,
// restricted to larger or smaller scales by mode; an empty preset list gives -1:-1 so it is never chosen), and the sheet
// scaler of the layout form (DrawingSheetScale.SheetScaler: best of preset, standard and rounded scales set on the sheet).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;
using SheetScaler = DrawingSheetScale.SheetScaler;
using View = SolidWorks.Interop.sldworks.View;

public class ViewLayoutAndScaleTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r3a-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();
    private Form form;

    public ViewLayoutAndScaleTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
    }

    public void Dispose()
    {
        form?.Close();
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    /// <summary>A 1:1 A3 drawing with small views, written to its file and opened as the active document.</summary>
    private DrawingDocument ActiveDrawing(int views, Action<SwSheet> more = null)
    {
        string path = Path.Combine(dir, "layout.slddrw");
        var drawing = new DrawingDocument(app, path);
        for (int i = 0; i < views; i++)
        {
            SwView view = drawing.CurrentSheet.AddView("View" + (i + 1), "", "");
            view.HalfWidth = 0.02; view.HalfHeight = 0.015;
        }
        more?.Invoke(drawing.CurrentSheet);
        drawing.SaveAs(path);
        int errors = 0, warnings = 0;
        return (DrawingDocument)app.OpenDoc6(path, 3, 1, "", ref errors, ref warnings);
    }

    /// <summary>Opens the layout form as the launcher does (id 780) and clicks one of its run buttons; returns the panel's result lines.</summary>
    private string[] RunLayoutButton(string button)
    {
        form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(780, false);
        form.Show();
        Application.DoEvents();
        ((Button)Field(form, button)).PerformClick();
        return ((SwToolbarApp.ToolbarForm)Field(form, "Spare064")).DocumentTextBox.Lines;
    }

    private static object Field(object target, string name) =>
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

    [Fact]
    public void LayoutForm_AutoScalesTheSheetAndPlacesItsViews()
    {
        DrawingDocument drawing = ActiveDrawing(2);

        Assert.Equal(new[] { "layout.slddrw: done" }, RunLayoutButton("Spare214"));
        SwSheet sheet = drawing.CurrentSheet;
        // The small views leave the sheet nearly empty, so the scale grows past 1:1 to a standard scale.
        Assert.True(sheet.ScaleNumerator / sheet.ScaleDenominator > 1);
        Assert.Equal(Math.Round(sheet.ScaleNumerator), sheet.ScaleNumerator);
        // Both views are placed on the sheet, apart from each other.
        SwView first = sheet.Views[0], second = sheet.Views[1];
        Assert.NotEqual(new[] { first.X, first.Y }, new[] { second.X, second.Y });
        Assert.All(sheet.Views, v => Assert.InRange(v.X, 0, sheet.Width));
        Assert.All(sheet.Views, v => Assert.InRange(v.Y, 0, sheet.Height));
    }

    [Fact]
    public void LayoutForm_ReportsADocumentThatIsNoDrawing()
    {
        string path = Path.Combine(dir, "plate.sldprt");
        File.WriteAllText(path, "<document type='1'><configuration name='Default' /></document>");
        int errors = 0, warnings = 0;
        app.OpenDoc6(path, 1, 1, "", ref errors, ref warnings);

        Assert.Equal(new[] { "plate.sldprt: not a drawing" }, RunLayoutButton("Spare214"));
    }

    [Fact]
    public void LayoutForm_DeletesDimensionsWhoseValueRepeats_KeepingTheOneMetFromTheLastView()
    {
        DrawingDocument drawing = ActiveDrawing(2, sheet =>
        {
            sheet.Views[0].AddDimension("D1", 0.05);
            sheet.Views[0].AddDimension("D2", 0.03);
            sheet.Views[1].AddDimension("D1", 0.05);
        });

        Assert.Equal(new[] { "layout.slddrw: done" }, RunLayoutButton("Spare279"));
        Assert.Equal(new[] { "D2" }, drawing.CurrentSheet.Views[0].Dimensions.Select(d => d.Dimension.Name));
        Assert.Equal(new[] { "D1" }, drawing.CurrentSheet.Views[1].Dimensions.Select(d => d.Dimension.Name));
    }

    [Fact]
    public void LayoutForm_SavesACopyWithItsViewsReplacedBySketches()
    {
        DrawingDocument drawing = ActiveDrawing(1);

        Assert.Equal(new[] { "layout.slddrw: done" }, RunLayoutButton("Spare251"));
        Assert.True(File.Exists(Path.Combine(dir, "layout_sketch.slddrw")));
        Assert.True(drawing.CurrentSheet.Views[0].IsSketch);
    }

    [Fact]
    public void LayoutForm_SketchCopyFileHoldsTheViewsReplacedBySketches()
    {
        ActiveDrawing(1, sheet => sheet.Views[0].Model = Path.Combine(dir, "plate.sldprt"));

        Assert.Equal(new[] { "layout.slddrw: done" }, RunLayoutButton("Spare251"));
        // A view replaced by a sketch keeps no model link in the copy's file.
        Assert.Equal("", (string)System.Xml.Linq.XDocument.Load(Path.Combine(dir, "layout_sketch.slddrw")).Descendants("view").Single().Attribute("model"));
    }

    [Fact]
    public void LayoutForm_SketchCopyRunsWhenAViewIsKeptByItsOrientation()
    {
        // The orientation filter is a hidden text: its placeholder S103970 names the kept view.
        ActiveDrawing(2, sheet => sheet.Views[0].Orientation = "S103970");

        Assert.Equal(new[] { "layout.slddrw: done" }, RunLayoutButton("Spare251"));
    }

    [Fact]
    public void LayoutForm_AutoScaleStopsBelowTheScaleAtWhichTheViewsFillTheSheet()
    {
        // One view this large fits the A3 sheet up to about 1.54:1; growing in steps of 0.2 from 1:1 passes it after 1.4.
        DrawingDocument drawing = ActiveDrawing(1);
        drawing.CurrentSheet.Views[0].HalfWidth = 0.12;
        drawing.CurrentSheet.Views[0].HalfHeight = 0.09;

        Assert.Equal(new[] { "layout.slddrw: done" }, RunLayoutButton("Spare214"));
        Assert.InRange(drawing.CurrentSheet.ScaleNumerator / drawing.CurrentSheet.ScaleDenominator, 1, 1.5);
    }

    [Theory]
    // Five views (half widths, half heights) for which the layout picks its arrangements 5, 6 and 7 of nine: the views
    // below the second are placed from the second view's height, and arrangement 7 spaces its views by its own free space.
    [InlineData(new[] { 0.06, 0.06, 0.06, 0.07, 0.06 }, new[] { 0.01, 0.04, 0.01, 0.01, 0.01 })]
    [InlineData(new[] { 0.08, 0.03, 0.03, 0.08, 0.03 }, new[] { 0.01, 0.04, 0.01, 0.01, 0.02 })]
    [InlineData(new[] { 0.01, 0.06, 0.01, 0.06, 0.06 }, new[] { 0.01, 0.01, 0.02, 0.01, 0.05 })]
    public void LayoutForm_PlacesFiveViewsWithoutOverlap(double[] halfWidths, double[] halfHeights)
    {
        DrawingDocument drawing = ActiveDrawing(5);
        List<SwView> views = drawing.CurrentSheet.Views;
        for (int i = 0; i < 5; i++) { views[i].HalfWidth = halfWidths[i]; views[i].HalfHeight = halfHeights[i]; }

        Assert.Equal(new[] { "layout.slddrw: done" }, RunLayoutButton("Spare214"));
        for (int i = 0; i < 5; i++)
            for (int j = i + 1; j < 5; j++)
                Assert.False(Math.Abs(views[i].X - views[j].X) < views[i].HalfWidth + views[j].HalfWidth
                    && Math.Abs(views[i].Y - views[j].Y) < views[i].HalfHeight + views[j].HalfHeight, $"views {i + 1} and {j + 1} overlap");
    }

    [Fact]
    public void LayoutForm_SetsTheFirstFiveOfSixViewsApartOnTheSheet()
    {
        DrawingDocument drawing = ActiveDrawing(6);
        List<SwView> views = drawing.CurrentSheet.Views;

        Assert.Equal(new[] { "layout.slddrw: done" }, RunLayoutButton("Spare214"));
        Assert.Equal(5, views.Take(5).Select(v => v.X + "," + v.Y).Distinct().Count());
        Assert.DoesNotContain(views.Take(5), v => v.X == 0 && v.Y == 0);
    }

    [Fact]
    public void ThreeViewLayout_SetsTheFirstThreeOfSixViewsApartOnTheSheet()
    {
        DrawingDocument drawing = ActiveDrawing(6);
        form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(780, false);

        form.GetType().GetMethod("ArrangeViewsOnSheet", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { drawing, drawing });
        Assert.Equal(3, drawing.CurrentSheet.Views.Take(3).Select(v => v.X + "," + v.Y).Distinct().Count());
    }

    [Fact]
    public void PresetScale_TakesTheNearestStandardScale_OrOnlyLargerOrSmallerByMode()
    {
        Assert.Equal(new[] { 1d, 2d }, DrawingScaling.SheetScaleCalculator.FindPresetScale(0.45, 1));
        Assert.Equal(new[] { 1d, 2d }, DrawingScaling.SheetScaleCalculator.FindPresetScale(0.3, 2));
        Assert.Equal(new[] { 1d, 5d }, DrawingScaling.SheetScaleCalculator.FindPresetScale(0.3, 0));
        Assert.Equal(new[] { 2d, 1d }, DrawingSheetScaling.DrawingSheetScaler.FindStandardScale(2.2, 1));
    }

    [Fact]
    public void EmptyPresetList_GivesMinusOneSoItIsNeverChosen()
    {
        Assert.Equal(new[] { -1d, -1d }, DrawingScaling.SheetScaleCalculator.FindNearestScaleEntry(0.5, 1, new List<string>()));
    }

    [Fact]
    public void ApplyBestScale_SetsTheSheetToTheClosestOfPresetStandardAndRoundedScales()
    {
        var drawing = new DrawingDocument(new SldWorksApplication(), "/tmp/r3a-scale.slddrw");
        SwSheet sheet = drawing.CurrentSheet;
        Assert.True(SheetScaler.ApplyBestScale(sheet, 3, 7, true, false, new List<string> { "3:7" }));
        Assert.Equal(new[] { 3d, 7d }, new[] { sheet.ScaleNumerator, sheet.ScaleDenominator });
        SheetScaler.ApplyBestScale(sheet, 0.45, 1, true, false, new List<string> { "1:3" });
        Assert.Equal(new[] { 11d, 25d }, new[] { sheet.ScaleNumerator, sheet.ScaleDenominator });
        SheetScaler.ApplyBestScale(sheet, 0.5, 1, true, false, null);
        Assert.Equal(new[] { 1d, 2d }, new[] { sheet.ScaleNumerator, sheet.ScaleDenominator });
    }

    [Fact]
    public void PresetEntries_UnreadableCountAsOneToOne_ThreePartsAreNeverChosen_FullWidthColonIsRead()
    {
        Assert.Equal(new[] { 1d, 1d }, SheetScaler.FindNearestScale(0.9, 1, new List<string> { "x:y", "1:4" }));
        Assert.Equal(new[] { -1d, -1d }, SheetScaler.FindNearestScale(0.9, 1, new List<string> { "1:2:3" }));
        Assert.Equal(new[] { 1d, 4d }, SheetScaler.FindNearestScale(0.3, 1, new List<string> { "1\uFF1A4", "1:1" }));
    }

    [Fact]
    public void SheetScaler_ReadsTheCurrentSheet_AndAreasScaleBackByTheSheetScale()
    {
        var drawing = new DrawingDocument(new SldWorksApplication(), "/tmp/r3a-area.slddrw");
        drawing.CurrentSheet.SetScale(1, 2, true, false);
        SwView view = drawing.CurrentSheet.AddView("Front", "", "");
        view.HalfWidth = 0.05; view.HalfHeight = 0.025;
        new SheetScaler(drawing, null);
        Assert.Equal(0.42, SheetScaler.SheetOffsetY, 6);
        Assert.Equal(0.005, SheetScaler.SumViewAreas(new List<View> { view }, false), 6);
        Assert.Equal(0.02, SheetScaler.SumViewAreas(new List<View> { view }, true), 6);
    }
}
