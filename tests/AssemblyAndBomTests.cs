// Tests of the helper folders that the assembly/BOM jobs rest on, on stand-in assemblies and parts written to a
// temp folder as their XML files and opened through the stand-in application.
using System;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using Xunit;

public class AssemblyAndBomTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r21-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public AssemblyAndBomTests() => Directory.CreateDirectory(dir);
    public void Dispose()
    {
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    private ModelDoc2 Open(string name, string xml)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml);
        int errors = 0, warnings = 0;
        return app.OpenDoc6(path, SwDocument.TypeOf(path), 1, "", ref errors, ref warnings);
    }

    private SwComponent[] Assembly(params string[] componentXml)
    {
        File.WriteAllText(Path.Combine(dir, "bolt.sldprt"), "<document type='1'><configuration name='Default' /></document>");
        var assembly = (AssemblyDocument)Open("frame.sldasm",
            "<document type='2'><configuration name='Default' />" + string.Concat(componentXml) + "</document>");
        return assembly.Components.ToArray();
    }

    private string Bolt => Path.Combine(dir, "bolt.sldprt");

    [Fact]
    public void ComponentSuppressor_ResolvesASuppressedComponentToReachItsModel()
    {
        SwComponent bolt = Assembly($"<component name='bolt-1' path='{Bolt}' configuration='Default' suppression='0' />")[0];
        int before = 99;

        ModelDoc2 model = ComponentSuppression.ComponentSuppressor.ResolveModelDoc(bolt, true, ref before);

        Assert.Equal(Bolt, model.GetPathName());
        // The caller gets the earlier state back, to restore it, and the component is left resolved.
        Assert.Equal(0, before);
        Assert.Equal(2, bolt.GetSuppression());
    }

    [Fact]
    public void ComponentSuppressor_LeavesAResolvedComponentAsItIs()
    {
        SwComponent bolt = Assembly($"<component name='bolt-1' path='{Bolt}' configuration='Default' suppression='1' />")[0];

        Assert.Equal(-1, ComponentSuppression.ComponentSuppressor.ApplySuppression(bolt));
        Assert.Equal(1, bolt.GetSuppression());
        int state = 7;
        Assert.Null(ComponentSuppression.ComponentSuppressor.ResolveModelDoc(null, true, ref state));
        Assert.Equal(7, state);
    }

    [Fact]
    public void ComponentSnapshot_RecordsTheComponentsPlacementAtThatMoment()
    {
        SwComponent bolt = Assembly($"<component name='bolt-1' path='{Bolt}' configuration='Default' />")[0];
        var snapshot = new ComponentSnapshots.ComponentSnapshot(bolt);
        // A later move gives the component a new transform; the snapshot keeps the one it took.
        bolt.Transform2 = new SwMathTransform { Translation = new[] { 0.1, 0, 0 } };

        Assert.Equal("bolt-1", snapshot.ComponentName);
        Assert.Equal(new double[3], ((SwMathTransform)snapshot.Transform).Translation);
    }

    [Fact]
    public void BodyFeatureScanner_FindsTheSheetMetalFeaturesOfABody()
    {
        var part = (PartDocument)Open("plate.sldprt", "<document type='1'><configuration name='Default' />" +
            "<body name='Plate' box='0 0 0 0.1 0.05 0.002' sheetMetal='true' /></document>");
        SwBody body = part.Bodies[0];
        // The two sheet-metal feature types are hidden texts: they run here on their placeholders.
        SwFeature baseFlange = new SwFeature((SwDocument)part, null, "Base-Flange1", "Extrusion");
        SwFeature flatPattern = new SwFeature((SwDocument)part, null, "Flat-Pattern1", "S271850");
        SwFeature sheetMetal = new SwFeature((SwDocument)part, null, "Sheet-Metal1", "S271824");
        body.Features.AddRange(new[] { baseFlange, flatPattern, sheetMetal });

        var scanner = new BodyInspection.BodyFeatureScanner(body);

        Assert.Equal("Plate", scanner.BodyName);
        Assert.Equal(3, scanner.FeatureCount);
        Assert.Same(baseFlange, scanner.CurrentFeature);
        Assert.Same(flatPattern, scanner.PreviousFeature);
        Assert.Same(sheetMetal, scanner.ResultFeature);
    }

    [Fact]
    public void BodyFeatureScanner_StopsAtTheFirstFeatureOfAPlainBody()
    {
        var part = (PartDocument)Open("block.sldprt", "<document type='1'><configuration name='Default' />" +
            "<body name='Block' box='0 0 0 0.1 0.05 0.02' sheetMetal='false' /></document>");
        SwBody body = part.Bodies[0];
        SwFeature first = new SwFeature((SwDocument)part, null, "Boss-Extrude1", "Extrusion");
        body.Features.AddRange(new[] { first, new SwFeature((SwDocument)part, null, "Sheet-Metal1", "S271824") });

        var scanner = new BodyInspection.BodyFeatureScanner(body);

        Assert.False(scanner.IsSheetMetal);
        Assert.Same(first, scanner.CurrentFeature);
        Assert.Null(scanner.ResultFeature);
    }

    private ModelDoc2 BoltAssembly(string features, string components)
    {
        File.WriteAllText(Bolt, "<document type='1'><configuration name='Default' /></document>");
        return Open("rack.sldasm", "<document type='2'><configuration name='Default' />" + features + components + "</document>");
    }

    [Fact]
    public void DependencyScanner_ListsEachComponentFileOnceFromTheComponentFeatures()
    {
        // The component feature types are hidden texts: they run here on their placeholder S346026.
        ModelDoc2 rack = BoltAssembly("<feature name='bolt-1' type='S346026' /><feature name='bolt-2' type='S346026' /><feature name='Plane1' type='RefPlane' />",
            $"<component name='bolt-1' path='{Bolt}' /><component name='bolt-2' path='{Bolt}' />");
        var scanner = new AssemblyDependencies.DependencyScanner();

        Assert.Equal(new[] { Bolt }, scanner.GetComponentPaths(rack).ToArray());
        Assert.Equal(new[] { "bolt" }, scanner.GetUniqueBaseNames(rack).ToArray());
        Assert.Equal(2, scanner.GetDependentComponents(rack, ((Configuration)rack.GetActiveConfiguration()).GetRootComponent3(true)).Count);
    }

    [Fact]
    public void DependencyScanner_RotatesADraggedComponentAboutTheZAxisThroughThePoint()
    {
        ModelDoc2 rack = BoltAssembly("", $"<component name='bolt-1' path='{Bolt}' />");
        SwComponent bolt = ((AssemblyDocument)rack).Components[0];
        BinderServices.SolidWorksSessionManager.SolidWorksApp = app;

        new AssemblyDependencies.DependencyScanner().ApplyComponentDragTransform(rack, (AssemblyDoc)rack, bolt, Math.PI / 2, 1, 0, 0);

        // The angle is negated: a quarter turn about (1, 0, 0) takes the origin to (1, 1, 0).
        double[] moved = ((SwMathTransform)bolt.Transform2).Apply(new double[3]);
        Assert.Equal(new[] { 1.0, 1.0, 0.0 }, moved.Select(v => Math.Round(v, 9)).ToArray());
    }

    [Fact]
    public void DependencyScanner_NamesAndCountsComponents()
    {
        var scanner = new AssemblyDependencies.DependencyScanner();
        Assert.Equal("Bolt", scanner.GetComponentBaseName("Sub/Bolt-3"));
        Assert.Equal("Bolt", scanner.GetComponentBaseName("Bolt"));

        ModelDoc2 rack = BoltAssembly("", $"<component name='bolt-1' path='{Bolt}' /><component name='nut-1' path='{Bolt}' suppression='0' /><component name='bolt-2' path='{Bolt}' />");
        // Suppressed components are not counted; a part document counts nothing.
        Assert.Equal(2, scanner.ComputeComponentValue(rack, true, "bolt"));
        Assert.Equal(0, scanner.ComputeComponentValue(rack, true, "nut"));
        Assert.Equal(0, scanner.ComputeComponentValue(Open("plate.sldprt", "<document type='1'><configuration name='Default' /></document>"), true, ""));
        BinderServices.SolidWorksSessionManager.SolidWorksApp = app;
        Assert.Equal(9999, scanner.CountDocumentDependencies(null, true));
    }

    [Fact]
    public void BodyInfo_MatchesBodiesOfTheSameShapeByTheirFingerprint()
    {
        BodyMetrics.BodyInfo Plate(string name, string box) =>
            new BodyMetrics.BodyInfo(null, Open(name, $"<document type='1'><configuration name='Default' /><body name='Plate' box='{box}' /></document>"));
        var candidates = new System.Collections.Generic.List<BodyMetrics.BodyInfo> { Plate("long.sldprt", "0 0 0 0.2 0.05 0.002"), Plate("a.sldprt", "0 0 0 0.1 0.05 0.002") };

        // The same plate turned about Z (x and y swapped) is the same shape; a longer one is not.
        Assert.Same(candidates[1], BodyMetrics.BodyInfo.FindByFingerprint(Plate("b.sldprt", "0 0 0 0.05 0.1 0.002"), candidates));
        Assert.Null(BodyMetrics.BodyInfo.FindByFingerprint(Plate("c.sldprt", "0 0 0 0.3 0.05 0.002"), candidates));
        Assert.Equal("", new BodyMetrics.BodyInfo(null, null).Fingerprint);
    }

    [Fact]
    public void BomTableReader_ReadsTheSelectedBomIntoATableWithEachRowsModel()
    {
        string plate = Path.Combine(dir, "plate.sldprt");
        File.WriteAllText(plate, "<document type='1'><configuration name='Default' /></document>");
        ModelDoc2 rack = BoltAssembly("", $"<component name='bolt-1' path='{Bolt}' /><component name='bolt-2' path='{Bolt}' /><component name='plate-1' path='{plate}' />");
        ModelDoc2 drawing = Open("rack.slddrw", $"<document type='3'><sheet name='Sheet1'><view name='Front' model='{rack.GetPathName()}' /></sheet></document>");
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
        var reader = new BomTableExport.BomTableReader();

        // Nothing selected: no table.
        Assert.Null(reader.ReadBomTable());

        SwView front = ((DrawingDocument)drawing).Sheets[0].Views[0];
        BomTableAnnotation bom = front.InsertBomTable2(false, 0, 0, 1, 1, "Default", "");
        ((SwSelectionMgr)drawing.SelectionManager).Select(bom.BomFeature, false, 0);
        System.Data.DataTable table = reader.ReadBomTable();

        // One row per component file (the header row has no model); the new columns' names are hidden texts (placeholders here).
        Assert.Equal(2, table.Rows.Count);
        Assert.Equal(new[] { "bolt", "2" }, new[] { table.Rows[0]["PART NUMBER"], table.Rows[0]["QTY."] });
        Assert.Equal("plate", table.Rows[1]["PART NUMBER"]);
        Assert.Contains("sldprt", (string)table.Rows[1]["S34736"]);
    }

    // Opens the BOM exporter the way the launcher does (id 9) with its property list set to the given rows.
    private BomExporter.BomExportForm OpenBomExporter(params string[][] rows)
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        var form = (BomExporter.BomExportForm)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(9, false);
        var grid = Controls(form).OfType<System.Windows.Forms.DataGridView>().Single();
        grid.Rows.Clear();
        foreach (string[] row in rows)
            grid.Rows.Add(row);
        return form;
    }

    private static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> Controls(System.Windows.Forms.Control parent)
    {
        foreach (System.Windows.Forms.Control child in parent.Controls)
        {
            yield return child;
            foreach (System.Windows.Forms.Control inner in Controls(child))
                yield return inner;
        }
    }

    [Fact]
    public void BomExporter_WalksTheActiveAssemblyAndCountsEachPartOnce()
    {
        File.WriteAllText(Bolt, "<document type='1'><configuration name='Default' /><property configuration='' name='Material' value='Steel' /></document>");
        Open("frame.sldasm", "<document type='2'><configuration name='Default' />" +
            $"<component name='bolt-1' path='{Bolt}' configuration='Default' /><component name='bolt-2' path='{Bolt}' configuration='Default' /></document>");
        var form = OpenBomExporter(new[] { "Material", "Material" });
        var closer = new System.Windows.Forms.Timer { Interval = 200 };
        try
        {
            // A message box the run may show (a component that does not resolve) is closed here.
            closer.Tick += (s, e) => { foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(x => x != form).ToList()) f.Close(); };
            closer.Start();
            Controls(form).OfType<System.Windows.Forms.Button>().First(b => b.Text == StringResources.StringTable.GetString(302108)).PerformClick();
            // The properties are read on the worker; its end (on this thread's queue) writes the sheets and the totals.
            var quantities = typeof(BomExporter.BomExportForm).GetField("quantityTable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            for (int i = 0; i < 500 && quantities.GetValue(form) == null; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }

            var root = ((System.Windows.Forms.TreeView)form.componentTree).Nodes.Cast<System.Windows.Forms.TreeNode>().Single();
            var bolt = root.Nodes.Cast<System.Windows.Forms.TreeNode>().Single();
            Assert.Equal("bolt", bolt.Text);
            Assert.Equal(2, bolt.ImageIndex);
            Assert.Equal(2, ((System.Collections.Hashtable)quantities.GetValue(form))[bolt.Name]);
        }
        finally { closer.Stop(); form.Close(); }
    }

    [Fact]
    public void BomExporter_NeedsAnAssemblyAndKeepsItsPropertyListInItsFile()
    {
        Open("bolt.sldprt", "<document type='1'><configuration name='Default' /></document>");
        var form = OpenBomExporter(new[] { "Material", "Werkstoff" });
        try
        {
            // A part is no assembly: nothing is walked.
            Controls(form).OfType<System.Windows.Forms.Button>().First(b => b.Text == StringResources.StringTable.GetString(302108)).PerformClick();
            Assert.Null(form.componentTree);
            // Apply writes the list to its file; the next dialog reads it back.
            typeof(BomExporter.BomExportForm).GetMethod("OnApplyLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, null });
        }
        finally { form.Close(); }
        var again = (BomExporter.BomExportForm)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(9, false);
        try
        {
            var row = Controls(again).OfType<System.Windows.Forms.DataGridView>().Single().Rows[0];
            Assert.Equal(new object[] { "Material", "Werkstoff" }, new[] { row.Cells[0].Value, row.Cells[1].Value });
        }
        finally { again.Close(); }
    }

    [Fact]
    public void DependencyCollector_TakesOnlyModelFiles()
    {
        // The model kinds are told by extensions that are hidden texts (placeholders here), so a real
        // extension is not recognised either: only the file path is kept, and no dependency is asked for.
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        string notes = Path.Combine(dir, "notes.txt");
        File.WriteAllText(notes, "");

        var collector = new DocumentDependencies.DependencyCollector(notes);

        Assert.Equal(notes, collector.FilePath);
        Assert.Null(collector.DependencyPaths);
    }

    [Fact]
    public void ComponentNode_ReadsTheHolesOfTheComponentsPartOnceAndASnapshotPerCall()
    {
        SwComponent bolt = Assembly($"<component name='bolt-1' path='{Bolt}' configuration='Default' />")[0];
        var part = (PartDocument)bolt.GetModelDoc2();
        part.AddFeature("Boss1", "Extrusion");
        SwFeature hole = part.AddFeature("Hole1", "HoleWzd");
        hole.ModifyDefinition(new SwWizardHoleFeatureData2 { HoleDiameter = 6 }, null, null);
        var node = new AssemblyTraversal.ComponentNode("bolt");

        node.Populate(bolt);
        node.Populate(bolt);

        Assert.Equal("Hole1", node.ChildItems.Single().FeatureName);
        Assert.Equal(2, node.Snapshots.Count);
    }

    // The document-list menu (DocumentListTools, embedded in ComponentRenamer): each item fills the caller's text box.
    private static void Click(DocumentListTools.DocumentListForm form, string name) =>
        ((System.Windows.Forms.ContextMenuStrip)form.ExtraText).Items.OfType<System.Windows.Forms.ToolStripMenuItem>()
            .SelectMany(group => group.DropDownItems.Cast<System.Windows.Forms.ToolStripItem>()).Single(item => item.Name == name).PerformClick();

    [Fact]
    public void DocumentListForm_ListsTheActiveAssemblyAndItsComponentsInTheCallersTextBox()
    {
        ModelDoc2 rack = BoltAssembly("", $"<component name='bolt-1' path='{Bolt}' /><component name='bolt-2' path='{Bolt}' />");
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        var box = new System.Windows.Forms.TextBox { Multiline = true };
        using (var form = new DocumentListTools.DocumentListForm(ref box, "", "3"))
        {
            Click(form, "ActiveDocumentOnly");
            Assert.Equal(new[] { rack.GetPathName() }, box.Lines);
            // The assembly test compares the extension with a hidden text: on the placeholder no components are added.
            Click(form, "RebuildWithComponents");
            Assert.Equal(new[] { rack.GetPathName() }, box.Lines);
            // A second list merges into the first: each path once.
            Click(form, "RelatedDocuments");
            Assert.Equal(new[] { rack.GetPathName(), Bolt }, box.Lines);
            Click(form, "ClearButton");
            Assert.Equal("", box.Text);
        }
    }

    [Fact]
    public void DocumentListForm_FindsTheDocumentsThatReferenceTheActiveModelAndFiltersByExtension()
    {
        ModelDoc2 rack = BoltAssembly("", $"<component name='bolt-1' path='{Bolt}' />");
        File.WriteAllText(Path.Combine(dir, "other.sldasm"), "<document type='2'><configuration name='Default' /></document>");
        ModelDoc2 bolt = Open("bolt.sldprt", File.ReadAllText(Bolt));
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        var box = new System.Windows.Forms.TextBox { Multiline = true };
        var form = new DocumentListTools.DocumentListForm(ref box, "", "3");

        Click(form, "RelatedDocumentsSecond");
        Assert.Equal(new[] { rack.GetPathName() }, box.Lines);
        box.Text = Bolt + Environment.NewLine + rack.GetPathName();
        form.FilterDocuments("", ".SLDASM");
        Assert.Equal(new[] { Bolt }, box.Lines);
        form.FilterDocuments(".sldasm", "");
        Assert.Equal("", box.Text);
    }

    [Fact]
    public void DocumentListForm_DoesNothingWithoutAnActiveDocument()
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        var box = new System.Windows.Forms.TextBox { Multiline = true, Text = "kept" };
        var form = new DocumentListTools.DocumentListForm(ref box, "", "3");

        Click(form, "ActiveDocumentOnly");
        Click(form, "LoadComponents");
        Assert.Equal("kept", box.Text);
    }

    [Fact]
    public void DocumentListForm_CollectsNoComponentsWhenTheActiveDocumentIsAPart()
    {
        Open("bolt.sldprt", "<document type='1'><configuration name='Default' /></document>");
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        var box = new System.Windows.Forms.TextBox { Multiline = true, Text = "kept" };
        var form = new DocumentListTools.DocumentListForm(ref box, "", "3");

        Click(form, "CollectLevelTwo");
        Assert.Equal("kept", box.Text);
    }

    [Fact]
    public void BomExporter2_KeepsBackHiddenComponentsAndCountsOthersOnlyWhenItsDialogSaysSo()
    {
        SwComponent[] parts = Assembly($"<component name='bolt-1' path='{Bolt}' configuration='Default' />",
            $"<component name='bolt-2' path='{Bolt}' configuration='Default' suppression='0' />");
        string output = "";

        var exporter = new BomExport2.BomExporter2(77);
        // A suppressed component is kept back (its callers skip it); a shown one is not while counting is off (the default).
        Assert.True(exporter.TryExportComponent(parts[1], ref output));
        Assert.Equal(Bolt + "\tDefault", output);
        Assert.False(exporter.TryExportComponent(parts[0], ref output));

        // The option dialog of tag 77 turns counting on; a new exporter of that tag counts the component.
        using (var dialog = new ConfigurationDialogs.SettingsForm(77))
        {
            dialog.Show();
            dialog.OptionBoxes[1].Checked = true;
            dialog.OkButton.PerformClick();
        }
        exporter = new BomExport2.BomExporter2(77);
        Assert.True(exporter.TryExportComponent(parts[0], ref output));
        Assert.Equal(Bolt + "\t1", output);
        Assert.False(new BomExport2.BomExporter2(78).IsCountEnabled);
    }

    [Fact]
    public void BomExport3Exporter_TakesShownComponentsAndRejectsExcludedOnes()
    {
        SwComponent[] parts = Assembly($"<component name='bolt-1' path='{Bolt}' configuration='Default' />",
            $"<component name='bolt-2' path='{Bolt}' configuration='Default' />");
        parts[1].ExcludeFromBOM = true;
        string output = "";
        var exporter = new BomExport3.BomExporter(2);

        Assert.True(exporter.TryIncludeComponent(parts[0], ref output));
        Assert.Equal(Bolt + "\tDefault", output);
        Assert.False(exporter.TryIncludeComponent(parts[1], ref output));
        exporter.isSkipHidden = true;
        Assert.True(exporter.TryIncludeComponent(parts[1], ref output));
        Assert.Equal(Bolt + "\t1", output);
    }

    [Fact]
    public void AssemblyInspector_ReadsTheActiveAssemblysComponentsAndIgnoresAPart()
    {
        ModelDoc2 rack = BoltAssembly("", $"<component name='bolt-1' path='{Bolt}' /><component name='bolt-2' path='{Bolt}' />");
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        var inspector = new AssemblyAutomation.AssemblyInspector();

        inspector.ProcessDocument(true);
        Assert.Same(rack, inspector.ActiveModel);
        Assert.Contains(Bolt, inspector.ComponentNames);

        Open("bolt.sldprt", File.ReadAllText(Bolt));
        var second = new AssemblyAutomation.AssemblyInspector();
        second.ProcessDocument(true);
        Assert.Null(second.ActiveModel);
    }

    [Fact]
    public void BomTableExportForm_ListsEachTableAndConfigurationOfABomFeature()
    {
        ModelDoc2 rack = BoltAssembly("", $"<component name='bolt-1' path='{Bolt}' />");
        ModelDoc2 drawing = Open("rack.slddrw", $"<document type='3'><sheet name='Sheet1'><view name='Front' model='{rack.GetPathName()}' /></sheet></document>");
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        BomTableAnnotation bom = ((DrawingDocument)drawing).Sheets[0].Views[0].InsertBomTable2(false, 0, 0, 1, 1, "Default", "");
        var form = (BomExport.BomExportForm)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(840, false);
        ProcessAutomation.WindowAutomator.ResetEntries();

        form.ExportBomTables(drawing, bom.BomFeature);
        // Two entries per table and configuration; the texts are hidden (placeholders here).
        Assert.Equal(new[] { "S322436", "S322550Default" }, ProcessAutomation.WindowAutomator.Entries);

        // The Run button walks the drawing's features: with no BOM feature in it nothing is listed or shown.
        form.Show();
        Controls(form).OfType<System.Windows.Forms.Button>().Single(b => b.Name == "btn_ok").PerformClick();
        Assert.Empty(ProcessAutomation.WindowAutomator.Entries);
        form.Close();
    }
}
