// Tests of the BOM export engine (BomExport.BomExporter) on stand-in parts and assemblies written to a temp folder and opened through the stand-in
// application. Message boxes the jobs show are closed by a timer.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

public class BomExporterTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r21bom-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public BomExporterTests()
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

    private static Timer CloseMessages()
    {
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.OK; };
        timer.Start();
        return timer;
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
