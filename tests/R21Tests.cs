// Tests of the R2-1 helper folders that the assembly/BOM jobs rest on, on stand-in assemblies and parts written to a
// temp folder as their XML files and opened through the stand-in application.
using System;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using Xunit;

public class R21Tests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r21-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public R21Tests() => Directory.CreateDirectory(dir);
    public void Dispose() => Directory.Delete(dir, true);

    private ModelDoc2 Open(string name, string xml)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml);
        int errors = 0, warnings = 0;
        return app.OpenDoc6(path, SwDocument.TypeOf(path), 1, "", ref errors, ref warnings);
    }

    private SwComponent[] Assembly(params string[] componentXml)
    {
        File.WriteAllText(Path.Combine(dir, "bolt.sldprt"), "<document type='1'><configuration name='Default' /></document>");
        var assembly = (AssemblyDocument)Open("frame.sldasm",
            "<document type='2'><configuration name='Default' />" + string.Concat(componentXml) + "</document>");
        return assembly.Components.ToArray();
    }

    private string Bolt => Path.Combine(dir, "bolt.sldprt");

    [Fact]
    public void ComponentSuppressor_ResolvesASuppressedComponentToReachItsModel()
    {
        SwComponent bolt = Assembly($"<component name='bolt-1' path='{Bolt}' configuration='Default' suppression='0' />")[0];
        int before = 99;

        ModelDoc2 model = ComponentSuppression.ComponentSuppressor.ResolveModelDoc(bolt, true, ref before);

        Assert.Equal(Bolt, model.GetPathName());
        // The caller gets the earlier state back, to restore it, and the component is left resolved.
        Assert.Equal(0, before);
        Assert.Equal(2, bolt.GetSuppression());
    }

    [Fact]
    public void ComponentSuppressor_LeavesAResolvedComponentAsItIs()
    {
        SwComponent bolt = Assembly($"<component name='bolt-1' path='{Bolt}' configuration='Default' suppression='1' />")[0];

        Assert.Equal(-1, ComponentSuppression.ComponentSuppressor.ApplySuppression(bolt));
        Assert.Equal(1, bolt.GetSuppression());
        int state = 7;
        Assert.Null(ComponentSuppression.ComponentSuppressor.ResolveModelDoc(null, true, ref state));
        Assert.Equal(7, state);
    }

    [Fact]
    public void ComponentSnapshot_RecordsTheComponentsPlacementAtThatMoment()
    {
        SwComponent bolt = Assembly($"<component name='bolt-1' path='{Bolt}' configuration='Default' />")[0];
        var snapshot = new ComponentSnapshots.ComponentSnapshot(bolt);
        // A later move gives the component a new transform; the snapshot keeps the one it took.
        bolt.Transform2 = new SwMathTransform { Translation = new[] { 0.1, 0, 0 } };

        Assert.Equal("bolt-1", snapshot.ComponentName);
        Assert.Equal(new double[3], ((SwMathTransform)snapshot.Transform).Translation);
    }

    [Fact]
    public void BodyFeatureScanner_FindsTheSheetMetalFeaturesOfABody()
    {
        var part = (PartDocument)Open("plate.sldprt", "<document type='1'><configuration name='Default' />" +
            "<body name='Plate' box='0 0 0 0.1 0.05 0.002' sheetMetal='true' /></document>");
        SwBody body = part.Bodies[0];
        // The two sheet-metal feature types are hidden texts: they run here on their placeholders.
        SwFeature baseFlange = new SwFeature((SwDocument)part, null, "Base-Flange1", "Extrusion");
        SwFeature flatPattern = new SwFeature((SwDocument)part, null, "Flat-Pattern1", "S271850");
        SwFeature sheetMetal = new SwFeature((SwDocument)part, null, "Sheet-Metal1", "S271824");
        body.Features.AddRange(new[] { baseFlange, flatPattern, sheetMetal });

        var scanner = new BodyInspection.BodyFeatureScanner(body);

        Assert.Equal("Plate", scanner.BodyName);
        Assert.Equal(3, scanner.FeatureCount);
        Assert.Same(baseFlange, scanner.CurrentFeature);
        Assert.Same(flatPattern, scanner.PreviousFeature);
        Assert.Same(sheetMetal, scanner.ResultFeature);
    }

    [Fact]
    public void BodyFeatureScanner_StopsAtTheFirstFeatureOfAPlainBody()
    {
        var part = (PartDocument)Open("block.sldprt", "<document type='1'><configuration name='Default' />" +
            "<body name='Block' box='0 0 0 0.1 0.05 0.02' sheetMetal='false' /></document>");
        SwBody body = part.Bodies[0];
        SwFeature first = new SwFeature((SwDocument)part, null, "Boss-Extrude1", "Extrusion");
        body.Features.AddRange(new[] { first, new SwFeature((SwDocument)part, null, "Sheet-Metal1", "S271824") });

        var scanner = new BodyInspection.BodyFeatureScanner(body);

        Assert.False(scanner.IsSheetMetal);
        Assert.Same(first, scanner.CurrentFeature);
        Assert.Null(scanner.ResultFeature);
    }
}
