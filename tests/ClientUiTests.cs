// Tests of ClientUi.MainForm (id 925), the batch DWG/DXF export of part files: opened as the launcher opens it, a list
// of stand-in part files is run through its run button (statusLabel) and the export files and report rows are read
// back. The target name's separator and extension and the report texts are hidden texts: they run on placeholders.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class ClientUiTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r22c-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public ClientUiTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
    }

    public void Dispose()
    {
        foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>())) open.Close();
        Directory.Delete(dir, true);
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private string Part(string name, bool flat)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, "<document type='1'><configuration name='Default' />"
            + (flat ? "<feature name='Flat-Pattern1' type='FlatPattern' />" : "") + "</document>");
        return path;
    }

    /// <summary>The run button stops at the licence gate unlicensed (BatchExport_stops_at_the_licence_gate_unlicensed): the
    /// export below it is started on the files as the button starts it for up to two; the report window it opens at the
    /// end is closed by a timer.</summary>
    private static DataTable Run(ClientUi.MainForm form, params string[] paths)
    {
        var table = new DataTable();
        foreach (string column in new[] { "S2718", "S3968", "S103300" }) table.Columns.Add(column);
        var state = new Dictionary<string, object> { ["documentService"] = new SketchGeometry.RecordReader(), ["dataTable"] = table,
            ["pendingPaths"] = paths.ToList(), ["bufferSize"] = 2049 };   // no option ticked, host version 22 or later
        foreach (var pair in state) typeof(ClientUi.MainForm).GetField(pair.Key, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, pair.Value);
        Timer timer = new Timer { Interval = 300 };
        timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (f.Modal) f.Close(); };
        timer.Start();
        typeof(ClientUi.MainForm).GetMethod("ProcessSourceNames", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        timer.Stop();
        return table;
    }

    [Fact]
    public void BatchExport_writes_the_flat_pattern_of_each_listed_part_and_reports_each_file()
    {
        var form = (ClientUi.MainForm)AppMonitor.FindOrCreateForm(925, false);
        form.Show();
        string flat = Part("plate.sldprt", true), plain = Part("block.sldprt", false), missing = Path.Combine(dir, "gone.sldprt");

        DataTable report = Run(form, flat, plain);

        string[] written = Directory.GetFiles(dir).Where(f => !f.EndsWith(".sldprt")).ToArray();
        Assert.Single(written);
        string dxf = File.ReadAllText(written[0]);
        Assert.Contains(flat, dxf);
        Assert.Contains("ACTION 1", dxf);
        Assert.Contains("FEATURE Flat-Pattern1", dxf);
        Assert.Equal(written[0], report.Rows[0][2]);
        Assert.Equal(plain, report.Rows[1][1]);
        Assert.Equal("S102188", report.Rows[1][0]);
        Assert.Null(app.GetOpenDocument(flat));

        // A listed file that no longer exists gets the "not found" text and nothing is opened or written.
        report = Run(form, missing);
        Assert.Equal("S77712", report.Rows[0][0]);
        Assert.Single(Directory.GetFiles(dir).Where(f => !f.EndsWith(".sldprt")));
        form.Close(); Assert.NotEmpty(SettingsStore.SettingsManager.ReadStringSetting("S102058")); // closing saves the option controls' states
    }

    [Fact]
    public void BatchExport_stops_at_the_licence_gate_unlicensed()
    {
        var form = (ClientUi.MainForm)AppMonitor.FindOrCreateForm(925, false);
        Field<ListBox>(form, "outputSheet").Items.Add(Part("plate.sldprt", true));
        string count = AppStorage.UserDataStore.Read("S102994");
        Field<Button>(form, "statusLabel").PerformClick();
        Assert.Null(Field<DataTable>(form, "dataTable"));
        Assert.Single(Directory.GetFiles(dir));
        Assert.Equal(count, AppStorage.UserDataStore.Read("S102994"));   // the use count below the gate is not raised
        form.Close();
    }

    [Fact]
    public void ExportFolder_names_the_common_folder_of_the_listed_files_and_the_list_rules()
    {
        Assert.Equal(Path.Combine(dir, "a") + Path.DirectorySeparatorChar,
            DrawingTables.CurveFileHelper.GetCommonFolder(new List<string> { Path.Combine(dir, "a", "x.sldprt"), Path.Combine(dir, "a", "b", "y.sldprt") }));
        Assert.Equal("", DrawingTables.CurveFileHelper.GetCommonFolder(new List<string>()));
        Assert.Equal(new[] { "A", "B" }, DrawingTables.CurveFileHelper.SplitNames("A, B;;").ToArray());
    }
}
