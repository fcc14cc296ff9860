// Audit A: tests of jobs that no other test ran, on stand-in documents written to a temp folder.
using System;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using SolidWorks.Interop.sldworks;
using Xunit;

public class AuditATests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "auditA-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public AuditATests() => Directory.CreateDirectory(dir);
    public void Dispose() => Directory.Delete(dir, true);

    // A component feature of the assembly's tree: its type name and the component it stands for (the stand-in's
    // features hand back themselves from GetSpecificFeature2, so the component feature is given here).
    private sealed class ComponentFeature : RealProxy
    {
        private readonly string type;
        private readonly Component2 component;
        public ComponentFeature(string type, Component2 component) : base(typeof(Feature)) { this.type = type; this.component = component; }
        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            object[] args = call.Args;
            object result = null;
            if (call.MethodName == "GetTypeName2") result = type;
            else if (call.MethodName == "GetSpecificFeature2") result = component;
            else if (call.MethodName == "GetNameForSelection") { args[0] = "Component"; result = component.Name2; }
            return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
        }
        public static Feature Of(string type, Component2 component) => (Feature)new ComponentFeature(type, component).GetTransparentProxy();
    }

    [Fact]
    public void AssemblyInspector_HandsEachComponentFeatureToBomExporter2_AndAFailedOneOnlyOnce()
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

        bool exported = false;
        Assert.Same(shown, inspector.FindComponentForFeature(ComponentFeature.Of("S9512", shown), ref exported));
        Assert.True(exported);
        Assert.Equal(1, inspector.FeatureCount);

        // A suppressed component is refused (counting off): its key is kept and the next feature of it is skipped.
        Assert.Same(suppressed, inspector.FindComponentForFeature(ComponentFeature.Of("S9566", suppressed), ref exported));
        Assert.False(exported);
        exported = true;
        Assert.Null(inspector.FindComponentForFeature(ComponentFeature.Of("S9534", suppressed), ref exported));
        Assert.True(exported);
        Assert.Null(inspector.FindComponentForFeature(ComponentFeature.Of("RefPlane", shown), ref exported));
        Assert.Equal(2, inspector.ComponentIndex);
        Assert.Equal(nut.ToLower() + "S30242default", inspector.BuildReferenceKey(suppressed));
    }
}
