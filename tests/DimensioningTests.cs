// Tests of the dimensioning form (DimensionTool.DimensionForm) as its callers use it: built with a mode, its settings
// read from its controls, and the colour and placement rules its dimensioning rests on; then its helpers on stand-in
// drawings and parts: dimension positions saved and restored (DrawingDimensions), dimension labels and equations listed
// (DimensionExtraction), and the note rules (Drawing.Annotations).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

public class DimensioningTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r23-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public DimensioningTests() => Directory.CreateDirectory(dir);

    public void Dispose() => Directory.Delete(dir, true);

    private SwDocument Open(string name, string xml)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml);
        int errors = 0, warnings = 0;
        return (SwDocument)app.OpenDoc6(path, SwDocument.TypeOf(path), 1, "", ref errors, ref warnings);
    }

    // A drawing with two views, each holding one dimension whose label sits at a known place.
    private DrawingDocument TwoViewDrawing()
    {
        var drawing = (DrawingDocument)Open("views.slddrw", "<document type='3'><sheet name='A' /></document>");
        SwView front = drawing.CurrentSheet.AddView("Front", "", "");
        SwView top = drawing.CurrentSheet.AddView("Top", "", "");
        front.AddDimension("D1", 0.05).Annotation.SetPosition(0.1, 0.2, 0);
        top.AddDimension("D2", 0.02).Annotation.SetPosition(0.3, 0.4, 0);
        return drawing;
    }

    private static double[] At(SwView view, int index) => (double[])view.Dimensions[index].Annotation.GetPosition();
    [Fact]
    public void DimensionFormReadsItsSettingsFromItsControls()
    {
        using (var form = new DimensionTool.DimensionForm(1))
        {
            Assert.Equal(0.015, form.dimensionOffset, 6);
            Assert.Equal(1, form.unitMode);
            Assert.True(form.showDimensions);
        }
    }

    [Fact]
    public void ColourTextPacksRedIntoTheLowByteAndCapsAt255()
    {
        using (var form = new DimensionTool.DimensionForm(1))
        {
            Assert.Equal(33023, form.ParseColorCode(-1, 0, 0, "255,128,0"));
            Assert.Equal(255 + 256 * 255 + 65536 * 255, form.ParseColorCode(-1, 0, 0, "300,999,256"));
            Assert.Equal(0, form.ParseColorCode(-1, 0, 0, "red,green,blue"));
            Assert.Equal(65536 * 3 + 256 * 2 + 1, form.ParseColorCode(1, 2, 3, "ignored"));
        }
    }

    [Fact]
    public void LinesAreSidedAroundTheViewCentre()
    {
        using (var form = new DimensionTool.DimensionForm(1))
        {
            double[] centre = { 0, 0 };
            Assert.Equal(1, form.ClassifyPosition(new double[] { -1, 1 }, new double[] { 1, 1 }, centre));
            Assert.Equal(3, form.ClassifyPosition(new double[] { -1, -1 }, new double[] { 1, -1 }, centre));
            Assert.Equal(4, form.ClassifyPosition(new double[] { -1, -1 }, new double[] { -1, 1 }, centre));
            Assert.Equal(6, form.ClassifyPosition(new double[] { 1, -1 }, new double[] { 1, 1 }, centre));
            Assert.Equal(0, form.ClassifyPosition(new double[] { 0, 0 }, new double[] { 1, 1 }, centre));
        }
    }

    [Fact]
    public void PositionerRestoresSavedLabelsByFullNameAndLeavesNewOnesWhereTheyAre()
    {
        DrawingDocument drawing = TwoViewDrawing();
        SwView front = drawing.CurrentSheet.Views[0], top = drawing.CurrentSheet.Views[1];
        var positioner = new DrawingDimensions.DimensionPositioner(new Label());

        front.Dimensions[0].Annotation.SetPosition(0.9, 0.9, 0);
        positioner.RestoreDimensionPositions(drawing, drawing);
        Assert.Equal(new[] { 0.9, 0.9, 0 }, At(front, 0));

        positioner.SaveDimensionPositions(drawing, drawing);
        front.Dimensions[0].Annotation.SetPosition(0.5, 0.5, 0);
        top.Dimensions[0].Annotation.SetPosition(0.6, 0.6, 0);
        top.AddDimension("D3", 0.01).Annotation.SetPosition(0.7, 0.7, 0);
        positioner.RestoreDimensionPositions(drawing, drawing);

        Assert.Equal(new[] { 0.9, 0.9, 0 }, At(front, 0));
        Assert.Equal(new[] { 0.3, 0.4, 0 }, At(top, 0));
        Assert.Equal(new[] { 0.7, 0.7, 0 }, At(top, 1));
    }

    [Fact]
    public void LabelControllerPutsCollectedLabelsBackOnlyAfterACollect()
    {
        DrawingDocument drawing = TwoViewDrawing();
        SwView front = drawing.CurrentSheet.Views[0];
        var controller = new DrawingDimensions.DimensionLabelController(new Label());

        front.Dimensions[0].Annotation.SetPosition(0.8, 0.8, 0);
        controller.RestoreDimensions(drawing, drawing);
        Assert.Equal(new[] { 0.8, 0.8, 0 }, At(front, 0));

        controller.CollectDimensionNames(drawing, drawing);
        front.Dimensions[0].Annotation.SetPosition(0.1, 0.1, 0);
        controller.RestoreDimensions(drawing, drawing);
        Assert.Equal(new[] { 0.8, 0.8, 0 }, At(front, 0));
        Assert.Equal(2, controller.dimensionValues.Count);
    }

    [Fact]
    public void ScannerLabelsViewDimensionsInLowerCaseAndSkipsTheSheet()
    {
        DrawingDocument drawing = TwoViewDrawing();
        drawing.CurrentSheet.SheetView.AddDimension("S1", 1);
        var scanner = new DimensionExtraction.DimensionScanner();

        // The separator is a hidden text: it runs on its placeholder, S59540.
        Assert.Equal(new[] { "d1s59540front", "d2s59540top" }, scanner.GetViewDimensionLabels(drawing, drawing));
    }

    [Fact]
    public void EquationsAreNamedWithoutQuotesAndFoundIgnoringCaseOrMinusOne()
    {
        SwDocument part = Open("plate.sldprt", "<document type='1'><configuration name='Default' />"
            + "<equation>\"Width\" = 40</equation><equation>\"Depth\"= 2.5</equation><equation>a = b = c</equation></document>");
        var scanner = new DimensionExtraction.DimensionScanner();
        var reader = new DimensionExtraction.DimensionReader();

        Assert.Equal(new List<string> { "Width ", "Depth" }, reader.GetEquationNames(part));
        Assert.Equal(" 40", reader.GetEquationTable(part)["Width "]);
        Assert.Equal(40, reader.GetEquationValue("WIDTH", part));
        Assert.Equal(-1, reader.GetEquationValue("Height", part));
        // The scanner strips a hidden text instead of the quotes: on its placeholder the quotes stay in the name.
        Assert.Equal(2.5, scanner.GetEquationValue("\"depth\"", part));
        Assert.Equal(-1, scanner.GetEquationValue("depth", part));
    }

    [Fact]
    public void NoteIsResolvedInTheCornerWindowAndListedOrMismatchedByItsLinkedText()
    {
        var drawing = (DrawingDocument)Open("notes.slddrw", "<document type='3'><sheet name='A' /></document>");
        SwView view = drawing.CurrentSheet.AddView("Front", "", "");
        SwNote inside = view.AddNote("N1", "PART-1");
        inside.Annotation.SetPosition(0.3, 0.05, 0);
        SwNote listed = view.AddNote("N2", "PART-2");
        listed.Annotation.SetPosition(0.41, 0.05, 0);
        SwNote marked = view.AddNote("N3", "S174908 tail");
        Drawing.Annotations.NoteAnnotation.BaseOffset = 0.42;
        Drawing.Annotations.NoteAnnotation.SetCurrentNote(new ArrayList { "PART-2" });

        var first = new Drawing.Annotations.NoteAnnotation(inside);
        var second = new Drawing.Annotations.NoteAnnotation(listed);
        var third = new Drawing.Annotations.NoteAnnotation(marked);

        Assert.True(first.isResolved);
        Assert.False(first.isDuplicate || first.isMismatch);
        Assert.False(second.isResolved);
        Assert.True(second.isDuplicate);
        Assert.True(third.isMismatch);
        var notes = new List<Drawing.Annotations.NoteAnnotation> { second, first };
        Assert.Same(second, Drawing.Annotations.NoteAnnotation.FindByText(notes, "PART-2", true, false));
        Assert.Null(Drawing.Annotations.NoteAnnotation.FindByText(notes, "PART-2", false, true));
        Assert.Same(first, Drawing.Annotations.NoteAnnotation.FindByText(notes, "PART-1", false, true));
    }
}
