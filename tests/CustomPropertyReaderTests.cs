// Tests of App.CustomProperties.CustomPropertyReader (custom properties at file and configuration level, of a model and of
// an assembly component) on stand-in documents written to a temp folder as their XML files and opened through the stand-in
// application. Hidden texts are their placeholders ("S" + id): the active-configuration keyword is "S52536" and the
// template markers of ResolvePropertyValue are "S9662"/"S9668".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App.CustomProperties;
using SolidWorks.Interop.sldworks;
using Xunit;

public class CustomPropertyReaderTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "swprops-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public CustomPropertyReaderTests() => Directory.CreateDirectory(dir);
    public void Dispose() => Directory.Delete(dir, true);

    private const string Part = "<document type='1'><configuration name='Default' /><configuration name='Blue' />" +
        "<property configuration='' name='Material' value='Steel' /><property configuration='Default' name='Thickness' value='2' /></document>";

    private string Write(string name, string xml)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml);
        return path;
    }

    private ModelDoc2 Open(string path)
    {
        int errors = 0, warnings = 0;
        return app.OpenDoc6(path, SwDocument.TypeOf(path), 1, "", ref errors, ref warnings);
    }

    private IComponent2 FirstComponent(string partPath, int suppression)
    {
        ModelDoc2 assembly = Open(Write("frame.sldasm", "<document type='2'><component name='plate-1' path='" + partPath +
            "' configuration='Blue' suppression='" + suppression + "' /></document>"));
        return (IComponent2)((object[])((AssemblyDoc)assembly).GetComponents(true))[0];
    }

    [Fact]
    public void ModelProperties_WrittenAtBothLevels_AreReadBackAfterReopening()
    {
        string path = Write("plate.sldprt", Part);
        ModelDoc2 part = Open(path);

        Assert.True(CustomPropertyReader.UpdateCustomProperty(part, "Default", "Thickness", "3"));
        Assert.True(CustomPropertyReader.UpdateCustomProperty(part, "", "Vendor", "ACME"));
        Assert.True(part.Save());
        app.CloseDoc(path);

        ModelDoc2 reopened = Open(path);
        // The configuration lines of the active configuration, then the file lines with all=true.
        Assert.Equal(new[] { "3", "" }, CustomPropertyReader.GetPropertyValues(new List<string> { "Thickness", "Vendor" }, null, reopened, false));
        Assert.Equal(new[] { "Steel", "ACME" }, CustomPropertyReader.GetPropertyValues(new List<string> { "Material", "Vendor" }, null, reopened, true));
        // The keyword configuration name stands for the active configuration.
        Assert.Equal("3", CustomPropertyReader.ReadPropertyValue("Thickness", reopened, false));
        Assert.Equal("ACME", CustomPropertyReader.ReadPropertyValue("Vendor", reopened, true));
    }

    [Fact]
    public void ComponentProperties_GoToTheReferencedConfiguration_AndAMissingFileIsRefused()
    {
        string partPath = Write("plate.sldprt", Part);
        IComponent2 component = FirstComponent(partPath, 2);

        Assert.True(CustomPropertyReader.TryUpdateProperty(component, "Colour", "blue", false));
        Assert.Equal("blue", CustomPropertyReader.GetFirstProperty("Colour", component, false));
        Assert.Equal("blue", ((SwDocument)app.GetOpenDocument(partPath)).PropertiesOf("Blue")["Colour"]);

        File.Delete(partPath);
        app.CloseDoc(partPath);
        Assert.False(CustomPropertyReader.TryUpdateProperty(component, "Colour", "red", false));
    }

    [Fact]
    public void CollectComponents_ListsConfigurationLinesFirst_AndSuppressesTheComponentAgain()
    {
        string partPath = Write("plate.sldprt", Part.Replace("<property configuration='Default'", "<property configuration='Blue'"));
        IComponent2 component = FirstComponent(partPath, 0);

        List<App.Config2.ConfigHolder> lines = CustomPropertyReader.CollectComponents(null, component, true, true, null);

        Assert.Equal(new[] { "Thickness", "Material" }, lines.Select(l => (string)l.Label));
        Assert.Equal(new[] { true, false }, lines.Select(l => l.IsInitialized));
        Assert.Equal("Steel", lines[1].ProtectedSecondary);
        Assert.True(component.IsSuppressed());
    }

    [Fact]
    public void ResolvePropertyValue_FallsBackToTheFile_AndAppliesATemplate()
    {
        ModelDoc2 part = Open(Write("plate.sldprt", Part));
        CustomPropertyManager blue = part.Extension.get_CustomPropertyManager("Blue");

        // Material is empty in configuration Blue: the file's value is taken.
        Assert.Equal("Steel", CustomPropertyReader.ResolvePropertyValue(blue, "Material", null, part, "Blue"));
        // Material[left][3]: the first three characters of the value.
        Assert.Equal("Ste", CustomPropertyReader.ResolvePropertyValue(blue, "Material[left][3]S9662S9668", null, part, "Blue"));
    }

    [Fact]
    public void PropertyText_ExpandsBracedNames_AndKeepsPlainText()
    {
        ModelDoc2 part = Open(Write("plate.sldprt", Part));
        CustomPropertyManager config = part.Extension.get_CustomPropertyManager("Default");

        // A braced name is replaced where it stands between the placeholder marks S25890/S25896.
        Assert.Equal("{Material}{Thickness}: Steel-2",
            CustomPropertyReader.GetPropertyText(part, "Default", "{Material}{Thickness}: S25890MaterialS25896-S25890ThicknessS25896", config));
        Assert.Equal("Plain text", CustomPropertyReader.GetPropertyText(part, "Default", "Plain text", config));
    }

    [Fact]
    public void TemplateParser_AppliesItsOperations_AndAMissingMarkerOnlyEmptiesWithBang()
    {
        Assert.Equal("A_B_2", new TemplateEngine.TemplateParser("Name<replace><-><_>S9446").Apply("A-B-2"));
        Assert.Equal("2", new TemplateEngine.TemplateParser("Name<split><-><-1>S9446").Apply("A-B-2"));
        Assert.Equal("A-B-2", new TemplateEngine.TemplateParser("Name<right><#>S9446").Apply("A-B-2"));
        Assert.Equal("", new TemplateEngine.TemplateParser("Name<!right><#>S9446").Apply("A-B-2"));
    }
}

/// <summary>Toolbar.MainForm (stock lengths), opened as the launcher opens it.</summary>
public class ToolbarStockTests
{
    [Fact]
    public void Stock_lengths_are_taken_largest_first_once_each_while_they_fit()
    {
        var form = (System.Windows.Forms.Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(400, false);
        try
        {
            T Field<T>(string name) => (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
            Field<System.Windows.Forms.ComboBox>("control5").Text = "2500,6000," + Environment.NewLine + "4000";
            Field<System.Windows.Forms.TextBox>("amountTextBox").Text = "9000";
            Field<System.Windows.Forms.Button>("control6").PerformClick();
            Assert.Equal("6000S28902500S2890", Field<System.Windows.Forms.TextBox>("resultTextBox").Text);
            Assert.Equal("S202188500", Field<System.Windows.Forms.Label>("countLabel").Text);
            // Below the smallest length nothing fits.
            Field<System.Windows.Forms.TextBox>("amountTextBox").Text = "2000";
            Field<System.Windows.Forms.Button>("control6").PerformClick();
            Assert.Equal("S58800", Field<System.Windows.Forms.TextBox>("resultTextBox").Text);
        }
        finally
        {
            form.Close();
        }
    }
}
