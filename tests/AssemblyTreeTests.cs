// Tests of the assembly tree + component grid App.Forms2.MainForm (id 161), on stand-in assemblies and parts written to a temp folder. The key column's name
// and the node texts' brackets are hidden texts: they run on their placeholders (S4116, S3960/S3954).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class AssemblyTreeTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r13-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public AssemblyTreeTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
    }

    public void Dispose()
    {
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    private static object Call(object form, string name, params object[] args)
    {
        try { return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    private static T Field<T>(object form, string name) =>
        (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    private string Write(string name, string xml)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml);
        return path;
    }

    /// <summary>frame.sldasm: two bolts (one model) and a plate, the plate with a second-level bolt under it.</summary>
    private ModelDoc2 ActiveAssembly()
    {
        string bolt = Write("bolt.sldprt", "<document type='1'><configuration name='Default' />" +
            "<property configuration='' name='Material' value='Steel' /></document>");
        string plate = Write("plate.sldprt", "<document type='1'><configuration name='Default' />" +
            "<property configuration='' name='Material' value='Alu' /><property configuration='' name='Note' value='' /></document>");
        string path = Write("frame.sldasm", "<document type='2'><configuration name='Default' />" +
            $"<component name='bolt-1' path='{bolt}' configuration='Default' suppression='2' />" +
            $"<component name='bolt-2' path='{bolt}' configuration='Default' suppression='2' />" +
            $"<component name='plate-1' path='{plate}' configuration='Default' suppression='2' />" +
            $"<component name='bolt-3' path='{bolt}' configuration='Default' suppression='0' /></document>");
        int errors = 0, warnings = 0;
        ModelDoc2 assembly = app.OpenDoc6(path, SwDocument.TypeOf(path), 1, "", ref errors, ref warnings);
        app.Active = (SwDocument)assembly;
        return assembly;
    }

    private static Form Open(int id)
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(id, false);
        form.Show();
        Application.DoEvents();
        return form;
    }

    private static DataGridViewRow Row(Form form, string file) =>
        Field<DataGridView>(form, "gridView").Rows.Cast<DataGridViewRow>()
            .Single(r => r.Cells["S4116"].Value.ToString().Contains(file));

    private static void Load(Form form) => Field<ToolStripButton>(form, "Value259").PerformClick();

    [Fact]
    public void TreeForm_LoadsTheActiveAssemblyIntoTreeAndGrid()
    {
        ActiveAssembly();
        using (Form form = Open(161))
        {
            Load(form);
            TreeView tree = Field<TreeView>(form, "treeView");
            TreeNode root = tree.Nodes.Cast<TreeNode>().Single();
            // The suppressed bolt-3 is left out; the two bolts share one row with a count of 2.
            Assert.Equal(new[] { "boltS3960DefaultS3954", "boltS3960DefaultS3954", "plateS3960DefaultS3954" },
                root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.Equal(3, Field<DataGridView>(form, "gridView").Rows.Count);
            DataGridViewRow bolt = Row(form, "bolt.sldprt");
            Assert.Equal("2", bolt.Cells["S472726"].Value);
            Assert.Equal("Steel", bolt.Cells["Material"].Value);
            Assert.Equal("Alu", Row(form, "plate.sldprt").Cells["Material"].Value);
            // Positions below the root: bolt 1 (its second instance keeps its row), plate 3.
            Assert.Equal("1", bolt.Cells["S472740"].Value);
            Assert.Equal("3", Row(form, "plate.sldprt").Cells["S472740"].Value);
        }
    }

    [Fact]
    public void TreeForm_WithoutAnActiveDocumentLoadsNothing()
    {
        using (Form form = Open(161))
        {
            Load(form);
            Assert.Empty(Field<TreeView>(form, "treeView").Nodes);
            Assert.Empty(Field<DataGridView>(form, "gridView").Rows);
        }
    }

    [Fact]
    public void TreeForm_SelectingANodeSelectsItsRowAndUncheckedNodesHideTheirRows()
    {
        ActiveAssembly();
        using (Form form = Open(161))
        {
            Load(form);
            TreeView tree = Field<TreeView>(form, "treeView");
            TreeNode plate = tree.Nodes[0].Nodes[2];
            tree.SelectedNode = plate;
            // The tree's AfterSelect handler, as a click on the node runs it.
            Call(form, "OnTreeNodeSelected", tree, new TreeViewEventArgs(plate));
            Assert.True(Row(form, "plate.sldprt").Selected);
            // Clear all unchecks every node: rows hidden, counts 0; select all brings them back.
            Call(form, "OnClearAllClick", null, EventArgs.Empty);
            Assert.False(Row(form, "plate.sldprt").Visible);
            Assert.Equal("0", Row(form, "bolt.sldprt").Cells["S472726"].Value);
            Call(form, "OnSelectAllClick", null, EventArgs.Empty);
            Assert.True(Row(form, "plate.sldprt").Visible);
            Assert.Equal("2", Row(form, "bolt.sldprt").Cells["S472726"].Value);
        }
    }

    [Fact]
    public void TreeForm_ShowsTheSelectedNodesModelInItsConfiguration()
    {
        string plate = Write("plate.sldprt", "<document type='1'><configuration name='Default' /><configuration name='Long' /></document>");
        string path = Write("frame.sldasm", "<document type='2'><configuration name='Default' />" +
            $"<component name='plate-1' path='{plate}' configuration='Long' suppression='2' /></document>");
        int errors = 0, warnings = 0;
        app.Active = (SwDocument)app.OpenDoc6(path, 2, 1, "", ref errors, ref warnings);
        using (Form form = Open(161))
        {
            Load(form);
            TreeView tree = Field<TreeView>(form, "treeView");
            ModelDoc2 model = app.GetOpenDocument(plate);
            model.ShowConfiguration2("Default");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Call(form, "ShowSelectedPage", null, EventArgs.Empty);
            Assert.Equal("Long", ((Configuration)model.GetActiveConfiguration()).Name);
            // No node selected: nothing changes.
            model.ShowConfiguration2("Default");
            tree.SelectedNode = null;
            Call(form, "ShowSelectedPage", null, EventArgs.Empty);
            Assert.Equal("Default", ((Configuration)model.GetActiveConfiguration()).Name);
        }
    }

    [Fact]
    public void TreeForm_HidesColumnsWithoutValuesAndShowsThemAgain()
    {
        ActiveAssembly();
        using (Form form = Open(161))
        {
            Load(form);
            DataGridView grid = Field<DataGridView>(form, "gridView");
            ToolStripMenuItem hideEmpty = Field<ToolStripMenuItem>(form, "Value286");
            hideEmpty.PerformClick();
            // Note is empty on every row; Material is filled on the parts.
            Assert.False(grid.Columns["Note"].Visible);
            Assert.True(grid.Columns["Material"].Visible);
            Assert.True(hideEmpty.Checked);
            hideEmpty.PerformClick();
            Assert.True(grid.Columns["Note"].Visible);
            // Show all columns keeps only the key column hidden.
            Field<ToolStripMenuItem>(form, "Value273").PerformClick();
            Assert.Equal(new[] { "S4116" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => !c.Visible).Select(c => c.Name).ToArray());
        }
    }

    [Fact]
    public void TreeForm_FilterAndSearchFindRowsByName()
    {
        ActiveAssembly();
        using (Form form = Open(161))
        {
            Load(form);
            Field<ToolStripTextBox>(form, "Value321").Text = "PLATE";
            Assert.True(Row(form, "plate.sldprt").Visible);
            Assert.False(Row(form, "bolt.sldprt").Visible);
            // Blank text clears the filter: every row shows again.
            Field<ToolStripTextBox>(form, "Value321").Text = "  ";
            Assert.True(Row(form, "bolt.sldprt").Visible);

            Field<ToolStripTextBox>(form, "Value321").Text = "o";
            Field<ToolStripTextBox>(form, "Value422").Text = "Steel";
            Call(form, "HandleEnterKey2", null, new KeyEventArgs(Keys.Return));
            Assert.True(Row(form, "bolt.sldprt").Selected);
            Assert.False(Row(form, "plate.sldprt").Selected);
        }
    }

    [Fact]
    public void TreeForm_EnterInTheImageBoxSetsANumberAndIgnoresOtherText()
    {
        ActiveAssembly();
        using (Form form = Open(161))
        {
            Load(form);
            TreeNode plate = Field<TreeView>(form, "treeView").Nodes[0].Nodes[2];
            plate.TreeView.SelectedNode = plate;
            foreach (string text in new[] { "3", "abc", "40000" })
            {
                Field<ToolStripTextBox>(form, "Value298").Text = text;
                Call(form, "HandleEnterKey", null, new KeyEventArgs(Keys.Return));
            }
            Assert.Equal(3, plate.ImageIndex);
        }
    }

    [Fact]
    public void TreeForm_ReloadsAPartDocumentByItsPath()
    {
        string part = Write("plate.sldprt", "<document type='1'><configuration name='Default' /></document>");
        int errors = 0, warnings = 0;
        app.Active = (SwDocument)app.OpenDoc6(part, 1, 1, "", ref errors, ref warnings);
        using (Form form = Open(161))
        {
            Load(form);
            Assert.Equal("plateS3960DefaultS3954", Field<TreeView>(form, "treeView").Nodes.Cast<TreeNode>().Single().Text);
            Assert.Single(Field<DataGridView>(form, "gridView").Rows);
        }
    }
}
