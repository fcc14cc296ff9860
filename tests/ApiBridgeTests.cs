using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;
using View = SolidWorks.Interop.sldworks.View;

/// <summary>Batch flat-pattern export of sheet-metal parts to DWG/DXF (ApiBridge.MainForm, id 930).</summary>
public class ApiBridgeTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "r14api-" + Guid.NewGuid().ToString("N"));
    readonly SldWorksApplication app;

    public ApiBridgeTests()
    {
        Directory.CreateDirectory(Path.Combine(folder, "out"));
        app = (SldWorksApplication)Microsoft.VisualBasic.Interaction.CreateObject("SldWorks.Application");
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        Directory.Delete(folder, true);
    }

    string Part(string name, bool flat = true)
    {
        string path = Path.Combine(folder, name);
        File.WriteAllText(path, "<document type='1'><configuration name='Default' /><feature name='Base' type='SheetMetal' />"
            + (flat ? "<feature name='Flat-Pattern1' type='FlatPattern' />" : "") + "</document>");
        return Win(path);
    }

    /// <summary>The tool cuts names at the last backslash (Windows paths; MONO_IOMAP=all maps them).</summary>
    static string Win(string path) => path.Replace('/', '\\');

    /// <summary>Where an export lands: the output folder, the hidden separator (placeholder S7340), the name.</summary>
    string Output(string name) => Path.Combine(folder, "outS7340" + name);

    static T Field<T>(object form, string name) => (T)typeof(ApiBridge.MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    static void Call(object form, string name, params object[] args) => typeof(ApiBridge.MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

    ApiBridge.MainForm Open(params string[] files)
    {
        var form = (ApiBridge.MainForm)AppMonitor.FindOrCreateForm(930, false);
        Application.DoEvents();
        // The options come back as the last close stored them: start from none.
        foreach (string box in new[] { "Holder170", "Holder171", "Holder172", "Holder173", "Holder200", "Holder201" }) Field<CheckBox>(form, box).Checked = false;
        var data = new DataObject(DataFormats.FileDrop, files);
        Call(form, "HandleFileDropped", Field<ListBox>(form, "Holder163"), new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        Field<TextBox>(form, "Holder250").Text = Win(Path.Combine(folder, "out"));
        return form;
    }

    /// <summary>Starts the export as Export does past its licence gate (Export_stops_at_the_licence_gate_unlicensed) and waits
    /// for the worker (starting clear of the tool's second-divisible-by-6 exit).</summary>
    static DataTable Run(ApiBridge.MainForm form)
    {
        while (DateTime.Now.Second % 6 == 0 || DateTime.Now.Second % 6 == 5) Thread.Sleep(50);
        Call(form, "StartExport");
        var worker = Field<System.ComponentModel.BackgroundWorker>(form, "Holder164");
        for (int i = 0; i < 500 && (worker.IsBusy || !Field<Button>(form, "Holder167").Enabled); i++) { Application.DoEvents(); Thread.Sleep(10); }
        return Field<DataTable>(form, "Holder084");
    }

    [Fact]
    public void Export_stops_at_the_licence_gate_unlicensed()
    {
        var form = Open(Part("a.sldprt"));
        Field<Button>(form, "Holder167").PerformClick();
        Assert.False(Field<System.ComponentModel.BackgroundWorker>(form, "Holder164").IsBusy);
        Assert.Empty(Directory.GetFiles(Path.Combine(folder, "out")));
    }

    [Fact]
    public void Export_writes_the_flat_pattern_of_each_dropped_part_and_lists_each_file_with_its_result()
    {
        string a = Part("a.sldprt"), b = Part("b.sldprt", flat: false);
        var form = Open(a, b, Path.Combine(folder, "notes.txt"));
        Assert.Equal(new[] { a, b }, Field<ListBox>(form, "Holder163").Items.Cast<string>());
        Field<CheckBox>(form, "Holder173").Checked = true;   // report

        DataTable table = Run(form);

        Assert.Equal(new[] { a, b }, table.Rows.Cast<DataRow>().Select(r => (string)r[1]));
        Assert.Equal("", table.Rows[0][0]);
        Assert.Equal("S58946", table.Rows[1][0]);             // no flat-pattern feature (placeholder text)
        string dwg = Output("a.DWG");
        Assert.False(File.Exists(Output("b.DWG")));
        string text = File.ReadAllText(dwg);
        Assert.Contains(a, text);
        Assert.Contains("ACTION 1 ", text);                   // mode 1: the sheet-metal flat pattern
        Assert.Contains("FEATURE Flat-Pattern1", text);
        Assert.Equal(new[] { a }, File.ReadAllLines(Path.Combine(folder, "out", "S40220.txt")));
    }

    [Fact]
    public void Export_through_a_temporary_drawing_saves_a_drawing_with_the_centred_flat_pattern_view()
    {
        string a = Part("plate.sldprt");
        var form = Open(a);
        Field<CheckBox>(form, "Holder170").Checked = true;   // temporary drawing

        DataTable table = Run(form);

        Assert.Equal("", table.Rows[0][0]);
        // The temporary drawing is saved under the export name (the stand-in writes its XML there).
        var root = System.Xml.Linq.XElement.Load(Output("plate.DWG"));
        Assert.Equal("3", (string)root.Attribute("type"));
        var view = root.Descendants("view").Single(v => (string)v.Attribute("flatPattern") == "true");
        Assert.Equal(a, (string)view.Attribute("model"));
        Assert.Equal(0.21, (double)view.Attribute("x"), 6);
    }

    [Fact]
    public void Mode_three_enables_the_view_filter_and_exports_the_checked_views_as_DXF()
    {
        string a = Part("a.sldprt");
        var form = Open(a);
        Field<ToolStripMenuItem>(form, "Holder179").PerformClick();
        var filter = Field<ToolStripMenuItem>(form, "Holder181");
        Assert.True(filter.Enabled);
        Assert.False(Field<ToolStripMenuItem>(form, "Holder177").Checked);
        Assert.False(Field<Panel>(form, "EdqMSVE1a4").Visible);
        filter.DropDownItems.Cast<ToolStripMenuItem>().First(i => (string)i.Tag == "*Top").PerformClick();

        Run(form);

        string text = File.ReadAllText(Output("a.DXF"));
        Assert.Contains("ACTION 3 ", text);
        Assert.Contains("VIEW *Top", text);
        Field<ToolStripMenuItem>(form, "Holder177").PerformClick();
        Assert.False(Field<ToolStripMenuItem>(form, "Holder181").Enabled);
    }

    [Fact]
    public void Missing_files_and_other_types_get_an_error_row_and_the_batch_goes_on()
    {
        string a = Part("a.sldprt");
        var form = Open(a);
        ListBox list = Field<ListBox>(form, "Holder163");
        list.Items.Insert(0, Win(Path.Combine(folder, "gone.sldprt")));

        DataTable table = Run(form);

        Assert.Equal(new object[] { "S58944", "" }, table.Rows.Cast<DataRow>().Select(r => r[0]));
        Assert.True(File.Exists(Output("a.DWG")));
    }

    [Fact]
    public void Delete_key_removes_the_selected_files_and_closing_stores_the_checked_option_tags()
    {
        var form = Open(Part("a.sldprt"), Part("b.sldprt"), Part("c.sldprt"));
        ListBox list = Field<ListBox>(form, "Holder163");
        list.SetSelected(0, true); list.SetSelected(2, true);
        Call(form, "HandleDeleteKeyDown", list, new KeyEventArgs(Keys.Delete));
        Assert.Equal(new[] { "b.sldprt" }, list.Items.Cast<string>().Select(f => f.Substring(f.LastIndexOf('\\') + 1)));

        Panel tags = Field<Panel>(form, "EdqMSVE1a4");
        foreach (CheckBox box in tags.Controls) box.Checked = (string)box.Tag == "BendLines";
        form.Close();
        Assert.Equal("BendLines" + Environment.NewLine, Field<TextBox>(form, "Holder199").Text);
    }
}
