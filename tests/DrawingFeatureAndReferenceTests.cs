// Tests of DrawingFeatureHelper, CallDispatcher, the view settings and the
// component reference scan) on stand-in documents written to a temp folder and opened through the stand-in application.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

public class DrawingFeatureAndReferenceTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "swlib2-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public DrawingFeatureAndReferenceTests() => Directory.CreateDirectory(dir);
    public void Dispose() => Directory.Delete(dir, true);

    private ModelDoc2 Open(string name, string xml)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml);
        int errors = 0, warnings = 0;
        return app.OpenDoc6(path, SwDocument.TypeOf(path), 1, "", ref errors, ref warnings);
    }

    private string Bolt() => Open("bolt.sldprt", "<document type='1'><configuration name='Default' /><configuration name='Long' />" +
        "<property configuration='Default' name='Weight' value='2.5' /><property configuration='Long' name='Weight' value='4' />" +
        "<property configuration='' name='Code' value='ABCDEFG' /></document>").GetPathName();

    [Fact]
    public void DrawingFeatureHelper_TotalsAPropertyOverTheAssemblysComponentsOnce()
    {
        string bolt = Bolt();
        ModelDoc2 rack = Open("rack.sldasm", "<document type='2'>" +
            $"<component name='bolt-1' path='{bolt}' configuration='Default' /><component name='bolt-2' path='{bolt}' configuration='Long' />" +
            $"<component name='bolt-3' path='{bolt}' configuration='Long' suppression='0' /></document>");
        var helper = new SolidWorksAutomation2.DrawingFeatureHelper();

        // Each unsuppressed component adds its referenced configuration's value; the suppressed one adds nothing.
        Assert.Equal(6.5, helper.ComputeConfigurationValue(rack, false, "Weight"));
        // Only assemblies have components to total.
        Assert.Equal(0.0, helper.ComputeConfigurationValue(Open("bolt.sldprt", File.ReadAllText(bolt)), false, "Weight"));
    }

    [Fact]
    public void CustomPropertyHelper_ReadsConfigurationFileAndBracketedValues()
    {
        ModelDoc2 bolt = Open("bolt.sldprt", File.ReadAllText(Bolt()));
        Assert.Equal("4", CallDispatcher.CustomPropertyHelper.GetPropertyValue("Weight", bolt, "Long"));
        Assert.Equal("ABCDEFG", CallDispatcher.CustomPropertyHelper.GetPropertyValue("Code", bolt, ""));
        Assert.Equal("", CallDispatcher.CustomPropertyHelper.GetPropertyValue("", bolt, "Long"));

        // "Name[start,length]" + the hidden suffix (its placeholder here) takes part of the value; other names read it whole.
        object manager = bolt.Extension.get_CustomPropertyManager("");
        Assert.Equal("BCD", CallDispatcher.CustomPropertyHelper.ResolveBracketedValue(manager, "Code[2,3]S7996", null, bolt, ""));
        Assert.Equal("ABCDEFG", CallDispatcher.CustomPropertyHelper.ResolveBracketedValue(manager, "Code", null, bolt, ""));

        // Each configuration maps to its property entries.
        var table = new CallDispatcher.CustomPropertyHelper().GetConfigurationPropertyTable(bolt);
        Assert.Equal("4", ((ConfigurationModels.ConfigurationInfo[])table["Long"]).Single().ResolvedValue);
    }
}
