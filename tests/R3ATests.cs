// R3-A drawing sheet scale: the rules the auto-scale job rests on (the nearest standard scale to a view/sheet ratio,
// restricted to larger or smaller scales by mode; an empty preset list gives -1:-1 so it is never chosen), and the sheet
// scaler of the layout form (DrawingSheetScale.SheetScaler: best of preset, standard and rounded scales set on the sheet).
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using Xunit;
using SheetScaler = DrawingSheetScale.SheetScaler;

public class R3ATests
{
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
