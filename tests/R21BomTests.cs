// Tests of R2-1's BOM property writer (BomTools.BomImportForm, id 860: its write job) and the BOM export engine
// (BomExport.BomExporter) on stand-in parts and assemblies written to a temp folder and opened through the stand-in
// application. Message boxes the jobs show are closed by a timer.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

public class R21BomTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r21bom-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public R21BomTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
    }

    public void Dispose()
    {
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    private string Write(string name, string xml)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml);
        return path;
    }

    private static string Part(string properties = "") =>
        "<document type='1'><configuration name='Default' /><configuration name='Long' />" + properties + "</document>";

    // The property as the saved file holds it (a fresh application reads the file).
    private static string Saved(string path, string configuration, string name)
    {
        int errors = 0, warnings = 0;
        ModelDoc2 doc = new SldWorksApplication().OpenDoc6(path, SwDocument.TypeOf(path), 1, "", ref errors, ref warnings);
        doc.Extension.get_CustomPropertyManager(configuration).Get4(name, false, out string value, out string resolved);
        return value;
    }

    private static Timer CloseMessages()
    {
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.OK; };
        timer.Start();
        return timer;
    }

    // Opens the writer the way the launcher does (id 860) and hands it the host grid as its constructors do.
    private static Form OpenWriter(DataGridView grid, string property, string field, bool inConfiguration)
    {
        var form = (BomTools.BomImportForm)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(860, false);
        typeof(BomTools.BomImportForm).GetField("hostGrid", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, grid);
        form.Controls.Find("txtNumberReg", true).Single().Text = property;
        form.Controls.Find("txtFieldBhPpt", true).Single().Text = field;
        ((RadioButton)form.Controls.Find(inConfiguration ? "radInConfig" : "radPPTCustom", true).Single()).Checked = true;
        return form;
    }

    private static DataGridView Grid(params string[][] rows)
    {
        var grid = new DataGridView { AllowUserToAddRows = false };
        grid.Columns.Add("Path", "Path");
        grid.Columns.Add("Code", "Code");
        grid.Columns.Add("Weight", "Weight");
        foreach (string[] row in rows) grid.Rows.Add(row);
        return grid;
    }

    [Fact]
    public void BomImportForm_WritesEachRowsFieldIntoItsModelsActiveConfiguration()
    {
        string bolt = Write("bolt.sldprt", Part()), plate = Write("plate.sldprt", Part());
        var grid = Grid(new[] { bolt, "ABCDEF", "2.34567" }, new[] { plate, "XYZ", "1" }, new[] { "", "none", "3" });
        var form = OpenWriter(grid, "Mass", "S7990WeightS7996", true);
        using (Timer closer = CloseMessages())
        {
            // The button runs behind the licence gate: unlicensed, nothing is written.
            form.Controls.Find("btnWritePPT", true).OfType<Button>().Single().PerformClick();
            Assert.Equal("", Saved(bolt, "Default", "Mass"));

            // Below the gate: the two rows with a model are written, numbers rounded to the precision (0.001).
            Assert.Equal(2, ((BomTools.BomImportForm)form).WriteToModels());
        }
        form.Dispose();
        Assert.Equal((2.346).ToString("F3"), Saved(bolt, "Default", "Mass"));
        Assert.Equal((1.0).ToString("F3"), Saved(plate, "Default", "Mass"));
        Assert.Equal("", Saved(bolt, "", "Mass"));
    }

    [Fact]
    public void BomImportForm_TakesPartOfAFieldPlainTextAndChecksItsEntries()
    {
        string bolt = Write("bolt.sldprt", Part());
        var grid = Grid(new[] { "code", "ABCDEF", "2" }, new[] { bolt, "ABCDEF", "2" });
        using (Timer closer = CloseMessages())
        {
            // "[start,length]" takes part of the column's value; the file's own properties without the option.
            var form = (BomTools.BomImportForm)OpenWriter(grid, "Code", "S7990Code[2,3]S7996", false);
            Assert.Equal(1, form.WriteToModels());
            Assert.Equal("BCD", Saved(bolt, "", "Code"));

            // Text that names no column is written as it is.
            form.Controls.Find("txtFieldBhPpt", true).Single().Text = "Fixed";
            Assert.Equal(1, form.WriteToModels());
            Assert.Equal("Fixed", Saved(bolt, "", "Code"));

            // A column the host grid lacks, or no property name: nothing is written.
            form.Controls.Find("txtFieldBhPpt", true).Single().Text = "S7990ColourS7996";
            Assert.Equal(-1, form.WriteToModels());
            form.Controls.Find("txtNumberReg", true).Single().Text = " ";
            Assert.Equal(-1, form.WriteToModels());
            form.Dispose();
        }
        Assert.Equal("Fixed", Saved(bolt, "", "Code"));
    }

    [Fact]
    public void BomExporter_WalksTheActiveAssemblyCountsQuantitiesAndReadsEachComponentOnce()
    {
        string bolt = Write("bolt.sldprt", Part("<property configuration='Default' name='Material' value='Steel' />"));
        string sub = Write("sub.sldasm", "<document type='2'><configuration name='Default' /></document>");
        string bolts = $"<component name='bolt-1' path='{bolt}' configuration='Default' /><component name='bolt-2' path='{bolt}' configuration='Default' />";
        string frame = Write("frame.sldasm", "<document type='2'><configuration name='Default' />" +
            $"<component name='sub-1' path='{sub}' configuration='Default'>{bolts}</component><component name='sub-2' path='{sub}' configuration='Default'>{bolts}</component>" +
            $"<component name='bolt-3' path='{bolt}' configuration='Default' /></document>");
        int errors = 0, warnings = 0;
        app.OpenDoc6(frame, 2, 1, "", ref errors, ref warnings);
        var exporter = new BomExport.BomExporter { treeView = new TreeView(), columnNames = new System.Collections.Generic.List<string> { "Material", "Code", "Qty" } };
        using (Timer closer = CloseMessages())
        {
            exporter.ExportBom();
        }

        // (The third column is the sheets' quantity column.) frame -> sub (twice) -> bolt (twice per sub), and one bolt of its own.
        TreeNode root = ((TreeView)exporter.treeView).Nodes.Cast<TreeNode>().Single();
        TreeNode subNode = root.Nodes.Cast<TreeNode>().Single(n => n.Text == "sub");
        Assert.Equal(2, subNode.ImageIndex);
        Assert.Equal(2, subNode.Nodes.Cast<TreeNode>().Single().ImageIndex);
        // Totals over the tree: 2 x 2 in the subs and the frame's own bolt, under the bolt's one key.
        var totals = (Hashtable)typeof(BomExport.BomExporter).GetField("htTitlesBayonetList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(exporter);
        Assert.Equal(5, totals[subNode.Nodes[0].Name]);
        // Each component's column values are read once, from its referenced configuration.
        var values = (Hashtable)typeof(BomExport.BomExporter).GetField("nodeData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(exporter);
        Assert.Equal(new[] { "Steel", "", "" }, (string[])values[subNode.Nodes[0].Name]);
    }

    [Fact]
    public void BomExporter_NeedsAnOpenAssembly()
    {
        string bolt = Write("bolt.sldprt", Part());
        int errors = 0, warnings = 0;
        app.OpenDoc6(bolt, 1, 1, "", ref errors, ref warnings);
        var exporter = new BomExport.BomExporter { treeView = new TreeView(), columnNames = new System.Collections.Generic.List<string> { "Material" } };
        using (Timer closer = CloseMessages())
        {
            exporter.ExportBom();
        }
        Assert.Empty(((TreeView)exporter.treeView).Nodes);
    }
}
