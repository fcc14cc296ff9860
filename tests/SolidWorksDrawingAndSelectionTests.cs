// Tests of the SolidWorks helper jobs no other test ran: a drawing's sheets, paper, notes and dimensions (SolidWorksDrawingTools2), the
// dependency list of an assembly (SolidWorksDependencies), the launcher's SolidWorks checks, the open-document list
// (SolidWorksDocumentTools2), a component selection (SolidWorksSelection) and the bend/BOM tables (SolidWorksTableExport),
// on stand-in documents written to a temp folder, with the application held as Program.Main holds it. Hidden texts are
// their placeholders: paper names "S154716" (A3) / "S154708" (A4), the dimension joiners "S59540" / "S20218", the bend
// table's id and name column titles "S123494" / "S123502", its template "S123414" and missing-template message "S123474".
using System;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using Xunit;
using DocHelper = SolidWorksDocumentTasks.SolidWorksDocumentHelper;
using SwLauncher = SolidWorksAutomation2.SolidWorksLauncher;

public class SolidWorksDrawingAndSelectionTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "swlib3-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public SolidWorksDrawingAndSelectionTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SwLauncher.SolidWorksApp = app;
    }

    public void Dispose()
    {
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SwLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    private string Write(string name, string xml)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml);
        return path;
    }

    private string Part(string name) => Write(name, "<document type='1'><configuration name='Default' /></document>");

    private string Assembly()
    {
        string a = Part("a.sldprt"), b = Part("b.sldprt");
        string s = Write("s.sldasm", "<document type='2'><configuration name='Default' /><component name='b-2' path='" + b + "' configuration='Default' /></document>");
        return Write("top.sldasm", "<document type='2'><configuration name='Default' />"
            + "<component name='a-1' path='" + a + "' configuration='Default' /><component name='b-1' path='" + b + "' configuration='Default' />"
            + "<component name='s-1' path='" + s + "' configuration='Default' /></document>");
    }

    [Fact]
    public void DrawingInfo_ReadsEachSheetsPaperAndTheViewsNotesAndDimensions()
    {
        string part = Part("p.sldprt");
        ModelDoc2 doc = DocHelper.GetDocument(Write("d.slddrw", "<document type='3'><configuration name='Default' />"
            + "<sheet name='Sheet1' paper='12' width='0.42' height='0.297'><view name='Front' model='" + part + "' configuration='Default'>"
            + "<note name='n1' text='WELD ALL' /><dimension name='D1' value='0.012345' /></view>"
            + "<view name='Top' model='" + part + "' configuration='Default' /></sheet>"
            + "<sheet name='Sheet2' paper='0' width='0.297' height='0.21' /></document>"));
        var helper = new SolidWorksDrawingTools2.DrawingViewHelper();

        Assert.Equal(new[] { "Sheet1", "Sheet2" }, (string[])((DrawingDoc)doc).GetSheetNames());
        Assert.Equal(new[] { 0.42, 0.297 }, helper.GetSheetSize(doc, null));
        string[] info = helper.CollectDrawingInfo(doc, true, true, true, false, false);
        Assert.Equal("S154716", info[0]);   // user size 420 x 297: A3 by its size
        Assert.Equal("WELD ALL" + Environment.NewLine, info[1]);
        Assert.Equal("D1S59540FrontS2021812.345" + Environment.NewLine, info[2]);   // Value in mm, 4 places

        ((DrawingDoc)doc).ActivateSheet("Sheet2");
        Assert.Equal("S154708", helper.CollectDrawingInfo(doc, true, false, false, false, false)[0]);   // paper code A4
        Assert.Equal("", helper.CollectDrawingInfo(doc, true, true, true, false, false)[2]);   // no views on Sheet2
    }

    [Fact]
    public void DependencyLoader_TypesThePathByItsExtension_WhichRunsOnThePlaceholders()
    {
        // The extension is compared with the hidden type names (placeholders here): no path is a part, assembly or
        // drawing, so the loader stops before asking for the list and leaves it null, without throwing.
        var loader = new SolidWorksDependencies.DocumentDependencyLoader(Assembly());
        Assert.Equal(-1, loader.DocumentType);
        Assert.Null(loader.DependencyPaths);
        Assert.Null(new SolidWorksDependencies.DocumentDependencyLoader(Path.Combine(dir, "none.sldasm")).DependencyPaths);
    }

    [Fact]
    public void LauncherChecks_InstalledRunningAndRevision()
    {
        bool debug = ProcessMonitor.Utilities.AppMonitor.IsDebugMode;
        ProcessMonitor.Utilities.AppMonitor.IsDebugMode = false;
        try
        {
            Assert.True(SolidWorksToolbar2.ToolbarForm.IsSolidWorksInstalled());   // the launcher's start check
            Assert.True(SwLauncher.HasActiveApp());
            Assert.True(SwLauncher.IsApplicationReady(false));
            Assert.Equal(30, SwLauncher.GetMajorVersion());   // revision "30.0.0"
            Assert.Equal(30, BinderServices.SolidWorksSessionManager.GetMajorVersion());
            Assert.True(SwLauncher.IsVersionAtLeast(2022));
            Assert.False(SwLauncher.IsVersionAtLeast(2023));

            // No application held, none running and no install keys: not installed.
            SwLauncher.SolidWorksApp = null;
            Assert.False(SwLauncher.HasActiveApp());
            Assert.False(SolidWorksToolbar2.ToolbarForm.IsSolidWorksInstalled());
        }
        finally
        {
            ProcessMonitor.Utilities.AppMonitor.IsDebugMode = debug;
        }
    }

    [Fact]
    public void OpenDocumentList_ByTypeAndTheActiveDocument()
    {
        string part = Part("p.sldprt");
        string drawing = Write("d.slddrw", "<document type='3'><configuration name='Default' /></document>");
        DocHelper.GetDocument(Assembly());
        DocHelper.GetDocument(drawing);
        ModelDoc2 p = DocHelper.GetDocument(part);

        Assert.Equal(3, SolidWorksDocumentTools2.DocumentHelpers.GetOpenDocumentPaths(false, true, true, true, false).Count);
        Assert.Equal(new[] { part.ToLower() }, SolidWorksDocumentTools2.DocumentHelpers.GetOpenDocumentPaths(false, false, false, true, true));
        Assert.Equal(new[] { drawing }, SolidWorksDocumentTools2.DocumentHelpers.GetOpenModelDocs(false, false, true, false).Select(d => d.GetPathName()));
        Assert.Same(p, SolidWorksDocumentTools2.DocumentHelpers.FindOpenDocumentByPath(part.ToUpper()));
        Assert.Null(SolidWorksDocumentTools2.DocumentHelpers.FindOpenDocumentByPath(Path.Combine(dir, "none.sldprt")));
        Assert.Same(p, SwLauncher.GetActiveDocument());
    }

    [Fact]
    public void SelectionTracker_TakesTheSelectedComponent_KeepsItWhenTheSelectionEmpties_AndClearsItInAPart()
    {
        ModelDoc2 assembly = DocHelper.GetDocument(Assembly());
        Component2 second = (Component2)((object[])((AssemblyDoc)assembly).GetComponents(true))[1];
        var tracker = new SolidWorksSelection.SelectionTracker(assembly);
        second.Select4(false, null, false);
        tracker.UpdateSelectedComponent();
        Assert.Same(second, tracker.SelectedComponent);

        assembly.ClearSelection2(true);
        tracker.UpdateSelectedComponent();
        Assert.Same(second, tracker.SelectedComponent);

        tracker.LoadDocumentState(DocHelper.GetDocument(Part("p.sldprt")));   // a part: no component to select
        tracker.UpdateSelectedComponent();
        Assert.Null(tracker.SelectedComponent);
    }

    [Fact]
    public void TableExporter_NamesTheBendRowsAndSizesTheBomTable()
    {
        string part = Write("sm.sldprt", "<document type='1'><configuration name='Default' /><feature name='Base-Flange1' type='SheetMetal' />"
            + "<feature name='Flat-Pattern1' type='FlatPattern'><feature name='Bend-A' type='Bend' /><feature name='Bend-B' type='Bend' /></feature></document>");
        string top = Assembly();
        ModelDoc2 doc = DocHelper.GetDocument(Write("t.slddrw", "<document type='3'><configuration name='Default' /><sheet name='Sheet1'>"
            + "<view name='Flat' model='" + part + "' configuration='Default' flatPattern='true' />"
            + "<view name='Iso' model='" + top + "' configuration='Default' /></sheet></document>"));
        DrawingDoc drawing = (DrawingDoc)doc;
        View flat = (View)((object[])((Sheet)drawing.GetCurrentSheet()).GetViews())[0];
        var exporter = new SolidWorksTableExport.DrawingTableExporter();
        string template = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar + "S123414";
        string bom = Write("bom.sldbomtbt", "");
        try
        {
            Assert.Equal("S123474", exporter.ReadBendTableText(drawing, flat, null));   // no template
            File.WriteAllText(template, "S123494\tS123502\tANGLE");
            Assert.Equal("", exporter.ReadBendTableText(drawing, flat, null));
        }
        finally
        {
            File.Delete(template);
        }
        ITableAnnotation table = ((SwView)flat).Tables.OfType<ITableAnnotation>().Last();
        Assert.Equal(new[] { "Bend-A", "Bend-B" }, new[] { table.get_Text(1, 1), table.get_Text(2, 1) });

        drawing.ActivateView("Iso");
        Assert.Equal(0.007 * 5, exporter.GetBomTableHeight(bom, DocHelper.GetDocument(top), drawing), 9);   // titles + a, b, s
    }
}
