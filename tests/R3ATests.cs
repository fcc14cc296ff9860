// R3-A drawing sheet scale: the rules the auto-scale job rests on (the nearest standard scale to a view/sheet ratio,
// restricted to larger or smaller scales by mode; an empty preset list gives -1:-1 so it is never chosen).
using System.Collections.Generic;
using Xunit;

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
}
