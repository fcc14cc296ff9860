// Tests of jobs that no other test ran, on stand-in documents written to a temp folder.
using System;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using Xunit;

public class AssemblyInspectorTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "auditA-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public AssemblyInspectorTests() => Directory.CreateDirectory(dir);
    public void Dispose() => Directory.Delete(dir, true);

    // A component feature of the assembly's tree: its type name and the component it stands for.
    private static Feature ComponentFeatureOf(string type, SwComponent component) =>
        new SwFeature((SwDocument)component.Assembly, null, component.Name2, type) { Component = component };

    [Fact]
    public void AssemblyInspector_HandsEachComponentFeatureToBomExporter2_AndAPassedOneOnlyOnce()
    {
        // The three component feature types are hidden texts: they run on their placeholders (S9512, S9534, S9566).
        string bolt = Path.Combine(dir, "bolt.sldprt"), nut = Path.Combine(dir, "nut.sldprt");
        File.WriteAllText(bolt, "<document type='1'><configuration name='Default' /></document>");
        File.WriteAllText(nut, "<document type='1'><configuration name='Default' /></document>");
        string path = Path.Combine(dir, "frame.sldasm");
        File.WriteAllText(path, "<document type='2'><configuration name='Default' />" +
            $"<component name='bolt-1' path='{bolt}' configuration='Default' /><component name='nut-1' path='{nut}' configuration='Default' suppression='0' /></document>");
        int errors = 0, warnings = 0;
        var assembly = (AssemblyDocument)app.OpenDoc6(path, 2, 1, "", ref errors, ref warnings);
        SwComponent shown = assembly.Components[0], suppressed = assembly.Components[1];
        var inspector = new AssemblyAutomation.AssemblyInspector { Exporter = new BomExport2.BomExporter2(91) };

        // A suppressed component is kept back by the exporter (handled: counted, its key not kept).
        bool exported = false;
        Assert.Same(suppressed, inspector.FindComponentForFeature(ComponentFeatureOf("S9566", suppressed), ref exported));
        Assert.True(exported);
        Assert.Equal(1, inspector.FeatureCount);

        // A shown component passes (counting off): its key is kept and the next feature of it is skipped.
        Assert.Same(shown, inspector.FindComponentForFeature(ComponentFeatureOf("S9512", shown), ref exported));
        Assert.False(exported);
        exported = true;
        Assert.Null(inspector.FindComponentForFeature(ComponentFeatureOf("S9534", shown), ref exported));
        Assert.True(exported);
        Assert.Null(inspector.FindComponentForFeature(ComponentFeatureOf("RefPlane", shown), ref exported));
        Assert.Equal(2, inspector.ComponentIndex);
        Assert.Equal(nut.ToLower() + "S30242default", inspector.BuildReferenceKey(suppressed));
    }
}
