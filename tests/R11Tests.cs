using System;
using System.Collections;
using System.Linq;
using System.Drawing;
using System.IO;
using Xunit;

/// <summary>
/// R1-1 App helpers: the rules the helpers hold for their callers (units, conversions, storage, colours,
/// key/value files, angles). Hidden texts run on their placeholders ("S" + id).
/// </summary>
public class R11Tests : IDisposable
{
    private readonly string root = Path.Combine(Path.GetTempPath(), "r11-" + Guid.NewGuid().ToString("N"));

    public R11Tests()
    {
        Directory.CreateDirectory(root);
    }

    public void Dispose()
    {
        Directory.Delete(root, true);
    }

    [Fact]
    public void UnitConverterBuildsMassFactorsAsTheCutListAsksForThem()
    {
        // The cut list asks for a factor from the document's unit code to the target code.
        Assert.Equal(1.0, App.Units.UnitConverter.ConvertWeight("5", 1));
        Assert.Equal(0.45359249794295803 * 1000.0, App.Units.UnitConverter.ConvertWeight("5", 2), 9);
        Assert.Equal(0.001 * 2.204622, App.Units.UnitConverter.ConvertWeight("2", 5), 9);
        Assert.Equal(1.0, App.Units.UnitConverter.ConvertWeight("3", 3));
    }

    [Fact]
    public void UnitConverterScalesBeforeRoundingAndKeepsTextItCannotParse()
    {
        Assert.Equal(5.512, App.Units.UnitConverter.ScaleAndRound(2.5, 3, 2.204622));
        Assert.Equal("abc", App.Units.UnitConverter.ConvertOrFallback("abc", 2, 10.0));
        Assert.Equal(12.35.ToString(), App.Units.UnitConverter.ConvertOrFallback(1.2346.ToString(), 2, 10.0));
        // Without the imperial switch no unit text is appended.
        Assert.Equal(3.0.ToString(), App.Units.UnitConverter.FormatConvertedValue(1.5, 0, 2.0, true));
    }

    [Fact]
    public void ValueConverterFormatsScaledValuesAsTheCutListExportDoes()
    {
        Assert.Equal(12.346.ToString(), App.Conversion.ValueConverter.FormatScaled(1.23456, 3, 10.0, false));
        // With the unit label switched off (the default) nothing is appended.
        Assert.Equal(12.346.ToString(), App.Conversion.ValueConverter.FormatScaled(1.23456, 3, 10.0, true));
        Assert.Equal("x1", App.Conversion.ValueConverter.ParseAndScale("x1", 2, 1.0));
    }

    [Fact]
    public void ValueConverterUnitLabelFollowsTheModeAndTheCallersInput()
    {
        bool enabled = App.Conversion.ValueConverter.IsEnabled;
        short mode = App.Conversion.ValueConverter.DefaultMode;
        try
        {
            App.Conversion.ValueConverter.IsEnabled = true;
            App.Conversion.ValueConverter.DefaultMode = 0;
            Assert.Equal("S185562", App.Conversion.ValueConverter.ClassifyInput("2"));
            App.Conversion.ValueConverter.DefaultMode = 1;
            Assert.Equal("S185570", App.Conversion.ValueConverter.ClassifyInput("2"));
            Assert.Equal("S185562", App.Conversion.ValueConverter.ClassifyInput("5"));
            Assert.Equal("S185600", App.Conversion.ValueConverter.ClassifyInput("9"));
        }
        finally
        {
            App.Conversion.ValueConverter.IsEnabled = enabled;
            App.Conversion.ValueConverter.DefaultMode = mode;
        }
    }

    [Fact]
    public void ValueCacheHandsOutOneRecordPerKey()
    {
        // DrawingViewAutomation and the Excel report read the records through the shared table.
        App.Storage.ValueCache first = App.Storage.ValueCache.ResolveInstance("r11-key");
        first.Maximum = 7.0;
        App.Storage.ValueCache again = App.Storage.ValueCache.ResolveInstance("r11-key");
        Assert.Same(first, again);
        Assert.Equal(7.0, again.Maximum);
        Assert.NotSame(first, App.Storage.ValueCache.ResolveInstance("r11-other"));
        Assert.Contains(first, App.Storage.ValueCache.SharedTable.Values.Cast<object>());
        Assert.Throws<ArgumentNullException>(() => App.Storage.ValueCache.ResolveInstance(null));
    }

    [Fact]
    public void ColorNormalizerScalesChannelsToOne()
    {
        double[] rgb = App.ColorConversion.ColorNormalizer.ToNormalizedRgb(Color.FromArgb(10, 255, 128, 0));
        Assert.Equal(new[] { 1.0, 128 / 255.0, 0.0 }, rgb);
    }

    [Fact]
    public void ConfigFileReadsUpdatesAndWritesKeyValueLines()
    {
        // The key/value separator is a hidden text: the lines use its placeholder.
        string sep = "S20218";
        string path = Path.Combine(root, "grid.cfg");
        File.WriteAllLines(path, new[] { "width" + sep + "12", "name" + sep + "a", "name" + sep + "b" });
        AppConfiguration.ConfigFile file = new AppConfiguration.ConfigFile(path);
        Assert.Equal("b", file.GetValue("name"));
        Assert.Equal(12, file.GetInt("width"));
        Assert.Equal(0, file.GetInt("missing"));

        file.Upsert("width", "14");
        file.Update("height", "3");
        Assert.Contains("width" + sep + "14", File.ReadAllLines(path));
        Assert.DoesNotContain("height" + sep + "3", File.ReadAllLines(path));
        file.Insert("depth", "5");
        Assert.Equal("5", new AppConfiguration.ConfigFile(path).GetValue("depth"));
        Assert.Equal("3", new AppConfiguration.ConfigFile(path).GetValue("height"));
    }

    [Fact]
    public void AngleTrackerFindsTheFirstObliqueAngle()
    {
        Angles.AngleTracker angles = new Angles.AngleTracker(Math.PI / 2, Math.PI / 6, 0);
        Assert.True(angles.IsFirstVertical());
        Assert.True(angles.IsSecondOblique());
        Assert.Equal(30.0, angles.ActiveDegrees(), 6);
        Assert.True(new Angles.AngleTracker(-1, Math.PI, 0).IsAllOblique());
    }
}
