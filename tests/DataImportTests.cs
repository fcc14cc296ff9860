using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>DataImport.ExportForm (915), the batch that writes or deletes custom properties of listed files, run on
/// stand-in part files through the launcher's id table.</summary>
public class DataImportTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r25d-" + Guid.NewGuid().ToString("N"));
    private readonly SolidWorks.Interop.sldworks.SldWorksApplication app = new SolidWorks.Interop.sldworks.SldWorksApplication();
    private Form form;

    public DataImportTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
    }

    public void Dispose()
    {
        // Disposed, not closed: closing stores the grids next to the program.
        form?.Dispose();
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    private string Part(string name, params string[] properties)
    {
        string xml = "<document type='1'><configuration name='Default' /><configuration name='Other' />";
        for (int i = 0; i < properties.Length; i += 3)
            xml += "<property configuration='" + properties[i] + "' name='" + properties[i + 1] + "' value='" + properties[i + 2] + "' />";
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml + "</document>");
        return path;
    }

    private static Dictionary<string, string> Saved(string path, string configuration)
    {
        return System.Xml.Linq.XDocument.Load(path).Root.Elements("property").Where(e => (string)e.Attribute("configuration") == configuration)
            .ToDictionary(e => (string)e.Attribute("name"), e => (string)e.Attribute("value"));
    }

    private T Field<T>(string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    // Opens the form as the launcher does and drops the files on its list. The run button stops at the licence gate
    // unlicensed (ExportForm_stops_at_the_licence_gate_unlicensed): the run below it is started on the mode and the name
    // map as the button starts it for up to two files.
    private System.Data.DataTable Run(int mode, string[] files, params string[] map)
    {
        form = (Form)AppMonitor.FindOrCreateForm(915, false);
        form.Show();
        var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
        form.GetType().GetMethod("AddDroppedFiles", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, drop });
        Field<CheckBox>("includeConfigsCheck").Checked = true;
        Field<CheckBox>("activeConfigCheck").Checked = false;
        Field<CheckBox>("defaultConfigCheck").Checked = false;
        var table = new System.Data.DataTable();
        table.Columns.Add("S2298"); table.Columns.Add("S3606");
        var settings = new Dictionary<string, string>();
        for (int i = 0; i < map.Length; i += 2) settings.Add(map[i], map[i + 1]);
        var state = new Dictionary<string, object> { ["placeholderValue"] = table, ["names"] = new List<string>(), ["importMode"] = mode,
            ["items"] = Field<ListBox>("deleteTarget").Items.Cast<object>().Select(o => o.ToString()).ToList(), ["settingsMap"] = settings };
        foreach (var pair in state) form.GetType().GetField(pair.Key, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, pair.Value);
        form.GetType().GetMethod("StartImport", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        Assert.NotEmpty(Application.OpenForms.OfType<GridMenuApp.GridMenuForm>());   // the report window
        return table;
    }

    [Fact]
    public void ExportForm_writes_the_mapped_properties_into_every_configuration_of_the_dropped_files()
    {
        string a = Part("a.sldprt", "Default", "Author", "old");
        string b = Part("b.sldprt");
        var report = Run(0, new[] { a, b, Path.Combine(dir, "notes.txt") }, "Author", "Bob", "Material", "Steel");
        Assert.Equal(2, Field<ListBox>("deleteTarget").Items.Count);
        Assert.Equal(new object[] { "4", a }, report.Rows[0].ItemArray);   // 2 properties x 2 configurations
        Assert.Equal(b, report.Rows[1][1]);
        foreach (string path in new[] { a, b })
            foreach (string configuration in new[] { "Default", "Other" })
            {
                var props = Saved(path, configuration);
                Assert.Equal("Bob", props["Author"]);
                Assert.Equal("Steel", props["Material"]);
            }
    }

    [Fact]
    public void ExportForm_deletes_the_properties_named_in_its_list_or_all_but_the_protected_ones()
    {
        string a = Part("a.sldprt", "Default", "Author", "x", "Default", "Mass", "1", "Other", "Author", "y");
        Run(3, new[] { a }, "Author", "");
        Assert.Equal(new[] { "Mass" }, Saved(a, "Default").Keys.ToArray());
        Assert.Empty(Saved(a, "Other"));
        form.Dispose();

        // Mode 5: names in the list are kept when the first option is on, every other property is deleted.
        string b = Part("b.sldprt", "Default", "Author", "x", "Default", "Mass", "1");
        form = (Form)AppMonitor.FindOrCreateForm(915, false);
        Field<RadioButton>("authorCheck").Checked = true;
        Run(5, new[] { b }, "Author", "");
        Assert.Equal(new[] { "Author" }, Saved(b, "Default").Keys.ToArray());
    }

    [Fact]
    public void ExportForm_stops_at_the_licence_gate_unlicensed()
    {
        string a = Part("a.sldprt", "Default", "Author", "x");
        form = (Form)AppMonitor.FindOrCreateForm(915, false);
        Field<ListBox>("deleteTarget").Items.Add(a);
        Field<DataGridView>("gridView").Rows.Add("Author", "Bob");
        Field<Button>("sheetCombo").PerformClick();
        Assert.Null(Field<System.Data.DataTable>("placeholderValue"));
        Assert.Equal("x", Saved(a, "Default")["Author"]);
        Assert.Empty(Application.OpenForms.OfType<GridMenuApp.GridMenuForm>());
    }
}
