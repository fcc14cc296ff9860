// Tests of R2-3's dimensioning form (DimensionTool.DimensionForm) as its callers use it: built with a mode, its settings
// read from its controls, and the colour and placement rules its dimensioning rests on.
using System.Windows.Forms;
using Xunit;

public class R23Tests
{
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
}
