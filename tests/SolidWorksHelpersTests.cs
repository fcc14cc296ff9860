// Tests of the SolidWorks helper libraries on stand-in documents written to a temp folder as their XML files and opened
// through the stand-in application, as the program gets it (CreateObject("SldWorks.Application")).
using System;
using System.Collections;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using Xunit;

public class SolidWorksHelpersTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "swlib-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public SolidWorksHelpersTests() => Directory.CreateDirectory(dir);
    public void Dispose() => Directory.Delete(dir, true);

    private ModelDoc2 Open(string name, string xml)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml);
        int errors = 0, warnings = 0;
        return app.OpenDoc6(path, SwDocument.TypeOf(path), 1, "", ref errors, ref warnings);
    }

    private const string Part =
        "<document type='1'><configuration name='Default' />" +
        "<feature name='Sketch1' type='ProfileFeature' />" +
        "<feature name='Boss-Extrude1' type='Extrusion'><dimension name='D1' value='0.01' /><dimension name='D2' value='0.02' /></feature>" +
        "<feature name='Fillet1' type='Fillet'><dimension name='D1' value='0.002' /></feature>" +
        "<equation>\"Width\" = 25</equation><equation>\"Depth\" = 40</equation>" +
        "<body name='Body1' box='0 0 0 0.1 0.05 0.01' sheetMetal='false' /></document>";

    [Fact]
    public void DimensionScanner_WalksTheFeatureTreeAndReadsEquations()
    {
        ModelDoc2 part = Open("bracket.sldprt", Part);
        var scanner = new SolidWorksDimensions.DimensionScanner();

        ArrayList names = scanner.CollectDimensionNames(part);
        Assert.Equal(new[] { "D1", "D2", "D1" }, names.Cast<string>());
        // The scan marks each dimension for drawings and leaves toggle 32 as it found it.
        Assert.All(((SwDocument)part).AllFeatures().SelectMany(f => f.Dimensions), d => Assert.True(d.MarkedForDrawing));
        Assert.False(part.GetUserPreferenceToggle(32));

        Assert.Equal(new[] { 0.01, 0.02, 0.002 }, scanner.CollectFeatureDimensions(part).Cast<Dimension>().Select(d => d.SystemValue));
        Assert.Equal(40.0, scanner.GetEquationValue("depth", part));
    }

    [Fact]
    public void DimensionScanner_UnknownEquationGivesMinusOne()
    {
        ModelDoc2 part = Open("plate.sldprt", Part);
        Assert.Equal(-1.0, new SolidWorksDimensions.DimensionScanner().GetEquationValue("Height", part));
    }

    [Fact]
    public void FeatureSuppressor_SuppressesTheMainKindAndSavesIt()
    {
        string xml = "<document type='1'><feature name='A' type='MainFeatureType' /><feature name='B' type='SubFeatureType' />" +
            "<feature name='C' type='MainFeatureType' /><feature name='D' type='FallbackFeatureType' /></document>";
        ModelDoc2 part = Open("suppress.sldprt", xml);
        var suppressor = new FeatureTypeSuppression.FeatureSuppressor(part);

        // Fallback features are not taken while main-kind features exist.
        Assert.Equal(new[] { "A", "C" }, suppressor.features.Select(f => f.Name));
        Assert.Equal(new[] { "A@suppress", "C@suppress" }, suppressor.selectionNames);
        Assert.Same(suppressor.features[1], suppressor.FindFeature("C"));
        Assert.Null(suppressor.FindFeature("B"));

        suppressor.SelectAllFeatures();
        Assert.True(part.Save());
        app.CloseDoc(part.GetPathName());
        ModelDoc2 reopened = Open("suppress.sldprt", File.ReadAllText(Path.Combine(dir, "suppress.sldprt")));
        Assert.Equal(new[] { true, false, true, false }, ((SwDocument)reopened).Features.Select(f => f.IsSuppressed()));
    }

    [Fact]
    public void FeatureSuppressor_TakesFallbackFeaturesWhenNoMainKindExists()
    {
        ModelDoc2 part = Open("fallback.sldprt", "<document type='1'><feature name='D' type='FallbackFeatureType' /><feature name='E' type='Other' /></document>");
        var suppressor = new FeatureTypeSuppression.FeatureSuppressor(part);
        Assert.Equal(new[] { "D" }, suppressor.features.Select(f => f.Name));
        Assert.True(suppressor.isDirty);
    }

    [Fact]
    public void BodyFeatureScanner_ReadsBodyNameVisibilityAndFirstFeature()
    {
        PartDocument part = (PartDocument)Open("body.sldprt", Part);
        SwBody body = part.Bodies[0];
        body.Features.AddRange(part.Features.Skip(1));

        var scanner = new SolidWorks.BodyFeatures.BodyFeatureScanner(body);
        Assert.Equal("Body1", scanner.BodyName);
        Assert.True(scanner.IsVisible);
        Assert.False(scanner.IsSheetMetal2);
        Assert.Equal(2, scanner.FeatureCount);
        // Not sheet metal: only the first feature is recorded.
        Assert.Equal("Boss-Extrude1", ((Feature)scanner.LastFeature).Name);
        Assert.Null(scanner.CurrentFeature);

        Assert.Equal("", new SolidWorks.BodyFeatures.BodyFeatureScanner(null).BodyName);
    }
}
