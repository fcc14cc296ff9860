// Tests of App.Resources.CanvasForm (id 975), the gear-pair designer: opened as the launcher opens it, its fields are
// filled, its build button makes a part in the stand-in host (read back from its saved XML) and its export menu writes
// the pair's rows; the mode radios and the field rules are driven through its own handlers. Captions and property names
// are hidden texts: they run on placeholders ("S" + id).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class GearPairDesignerTests : IDisposable
{
    private readonly SldWorksApplication app = new SldWorksApplication();

    public GearPairDesignerTests()
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
    }

    public void Dispose()
    {
        foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>())) open.Close();
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private static object Snapshot(Form form) =>
        form.GetType().GetMethod("BuildSnapshot", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

    private static Measurements.SectionGeometry Section(Form form, string name) =>
        (Measurements.SectionGeometry)Snapshot(form).GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Snapshot(form));

    /// <summary>The form as the launcher opens it, with a 2 mm module, 20/40 teeth, 20 degree pressure angle and 20 mm faces.</summary>
    private static Form Open()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(975, false);
        form.Show();
        // The ruler's digit rounding compares against hidden texts (the decimal point and zero): on the placeholders a
        // fractional ruler step overflows, so the preview is kept below its 15 px border, where nothing is drawn.
        SplitContainer split = Field<SplitContainer>(form, "spareSlotO");
        split.Panel2MinSize = 0;
        split.SplitterDistance = split.Height - 6;
        Field<ComboBox>(form, "SpeedSource").Text = "2";
        Field<ComboBox>(form, "ProductCode").Text = "20";
        Field<ComboBox>(form, "SecondCountSource").Text = "40";
        Field<ComboBox>(form, "DualToleranceText").Text = "20";
        Field<ComboBox>(form, "AltitudeSource").Text = "1";
        Field<ComboBox>(form, "CustomerName").Text = "0.25";
        Field<TextBox>(form, "CompanyName").Text = "20";
        Field<TextBox>(form, "EmailAddress").Text = "20";
        return form;
    }

    private static void CloseModalsWhile(Action action)
    {
        Timer timer = new Timer { Interval = 300 };
        timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (f.Modal) f.Close(); };
        timer.Start();
        action();
        timer.Stop();
    }

    [Fact]
    public void Build_makes_a_new_part_with_the_gear_sketches_and_body()
    {
        Form form = Open();
        int before = app.Documents.Count;

        CloseModalsWhile(() => Field<Button>(form, "spareSlotJ").PerformClick());

        Assert.Equal(before + 1, app.Documents.Count);
        SwDocument part = app.Documents.Last();
        Assert.Equal(1, ((IModelDoc2)part).GetType());
        Assert.Contains("S116256", part.NewTitle);
        Assert.Contains("20", part.NewTitle);
        // The built part, saved and read back: blank sketch and extrusion, the tooth sketch with its four circle
        // dimensions (diameters: tip 2 * (20 + 2) = 44 mm, root 2 * (20 - 2.5) = 35 mm, pitch 2 * 20 = 40 mm), the tooth
        // gap cut, its circular pattern and the pair's properties (tooth count 20).
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gear975.sldprt");
        Assert.True(part.SaveAs(path));
        XElement saved = XElement.Load(path);
        System.IO.File.Delete(path);
        Assert.Equal(new[] { "ProfileFeature", "Extrusion", "ProfileFeature", "Cut", "CircularPattern" },
            saved.Elements("feature").Select(f => (string)f.Attribute("type")));
        Dictionary<string, double> dimensions = saved.Elements("feature").ElementAt(2).Elements("dimension")
            .ToDictionary(d => (string)d.Attribute("name"), d => (double)d.Attribute("value"));
        Assert.Equal(new[] { "S116408", "S116416", "S116424", "S116432" }, dimensions.Keys);
        Assert.Equal(0.044, dimensions["S116416"], 9);
        Assert.Equal(0.035, dimensions["S116424"], 9);
        Assert.Equal(0.040, dimensions["S116432"], 9);
        Assert.Equal("20", (string)saved.Elements("property").Single(e => (string)e.Attribute("name") == "S32480").Attribute("value"));
    }

    [Fact]
    public void Export_writes_the_pair_rows_into_a_result_window()
    {
        Form form = Open();
        form.GetType().GetMethod("ExportRows", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        ImportHelper.ColumnMapper window = Application.OpenForms.OfType<ImportHelper.ColumnMapper>().Last();
        Assert.Equal("S117292", window.Text);
        DataTable table = (DataTable)window.Grid.DataSource;
        Assert.Equal(30, table.Rows.Count);
        Assert.Equal("S117124", table.Rows[1][0]);
        Assert.Equal("2", table.Rows[1][1]);
        // Centre distance of 20 and 40 teeth of module 2: (40 + 80) / 2 = 60 mm.
        Assert.Equal("S117182", table.Rows[5][0]);
        Assert.Equal(60d, double.Parse((string)table.Rows[5][1]), 6);
    }

    [Fact]
    public void Mode_radios_set_the_pair_kind_and_the_build_button_caption()
    {
        Form form = Open();
        Button build = Field<Button>(form, "spareSlotL");

        Field<RadioButton>(form, "spareSlotK").Checked = true;
        Assert.False(Section(form, "Secondary").Mirrored);
        Assert.Equal("S116242", build.Text);

        Field<RadioButton>(form, "GateSource").Checked = true;
        Assert.Equal("S116230", build.Text);

        Field<RadioButton>(form, "ModeSource").Checked = true;
        Assert.True(Section(form, "Secondary").Mirrored);
        Assert.Equal("S116242", build.Text);
    }
}
