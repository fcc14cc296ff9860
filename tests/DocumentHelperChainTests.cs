// Tests of the document-helper chain (SolidWorksDocumentTasks, ActiveDocumentAccess, DocumentAutomation,
// SolidWorksDrawingTools2, SolidWorksDocumentTools2, SolidWorksSelection): the open-document list and the
// active document, an assembly's components, a drawing's views and notes, the dependency list of an
// assembly, on stand-in documents written to a temp folder, with the application held as Program.Main holds it.
using System;
using System.Collections.Generic;
using System.IO;
using SolidWorks.Interop.sldworks;
using Xunit;
using DocHelper = SolidWorksDocumentTasks.SolidWorksDocumentHelper;
using Utils = DocumentAutomation.SolidWorksDocumentUtils;

public class DocumentHelperChainTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "docchain-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public DocumentHelperChainTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
    }

    public void Dispose()
    {
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    private string Write(string name, string xml)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml);
        return path;
    }

    // An assembly with a sub-assembly: b.sldprt appears twice, at the top and inside the sub-assembly.
    private string Assembly()
    {
        string a = Path.Combine(dir, "a.sldprt"), b = Path.Combine(dir, "b.sldprt"), s = Path.Combine(dir, "s.sldasm");
        return Write("top.sldasm", "<document type='2'><configuration name='Default' />"
            + "<component name='a-1' path='" + a + "' configuration='Default' />"
            + "<component name='b-1' path='" + b + "' configuration='Default' />"
            + "<component name='s-1' path='" + s + "' configuration='Default'>"
            + "<component name='b-2' path='" + b + "' configuration='Default' /></component></document>");
    }

    [Fact]
    public void OpenDocumentList_FiltersByTypeAndTheActiveDocumentGivesItsFolder()
    {
        string part = Write("p.sldprt", "<document type='1'><configuration name='Default' /></document>");
        string drawing = Write("d.slddrw", "<document type='3'><configuration name='Default' /></document>");
        DocHelper.GetDocument(Assembly());
        DocHelper.GetDocument(drawing);
        DocHelper.GetDocument(part);

        Assert.Equal(3, Utils.GetOpenDocumentPaths(false, true, true, true, false).Count);
        Assert.Equal(new[] { part }, Utils.GetOpenDocumentPaths(false, false, false, true, false));
        Assert.Same(app.GetOpenDocument(drawing), Utils.FindOpenDocument(drawing.ToUpper()));   // case-insensitive scan

        ModelDoc2 active = ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveDocument();
        Assert.Equal(part, active.GetPathName());
        Assert.Equal(dir, ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveDocumentFolder());

        ActiveDocumentAccess.SolidWorksDocumentHelper.RefreshDocumentCache(false, -1);
        Assert.Equal(3, ActiveDocumentAccess.SolidWorksDocumentHelper.DocumentPaths.Count);
    }

    [Fact]
    public void AssemblyComponents_AreListedOnceEachAndByLevel()
    {
        ModelDoc2 assembly = DocHelper.GetDocument(Assembly());

        Assert.Equal(3, Utils.GetFilteredComponentPaths(assembly, 0).Count);   // a, b, s: b only once
        Assert.Equal(3, Utils.GetComponentPathList(true).Count);               // top level of the active assembly
        Assert.Equal(4, Utils.GetComponentPathList(false).Count);              // with b inside s
        Assert.Equal(3, Utils.GetComponentPaths().Count);
        Assert.Equal(3, SolidWorksDocumentTools2.DocumentHelpers.GetRootComponentPaths().Count);
    }

    [Fact]
    public void ComponentLists_OfAPartAreEmpty()
    {
        DocHelper.GetDocument(Write("p.sldprt", "<document type='1'><configuration name='Default' /></document>"));
        Assert.Null(Utils.GetAllChildComponents(true));
        Assert.Empty(Utils.GetComponentPaths());
        Assert.Null(Utils.GetSelectedComponent(null));
    }

    [Fact]
    public void DependencyList_OfAnAssemblyHoldsItsComponentFiles()
    {
        string top = Assembly();
        ModelDoc2 assembly = DocHelper.GetDocument(top);
        List<string> paths = Utils.GetAssemblyComponentPaths(assembly);
        Assert.Equal(new[] { "a.sldprt", "b.sldprt", "s.sldasm" }, paths.ConvertAll(Path.GetFileName).ToArray());
    }

    [Fact]
    public void Drawing_ViewsNotesAndReferencedModelAreRead()
    {
        string part = Write("p.sldprt", "<document type='1'><configuration name='Default' /><configuration name='Long' /></document>");
        string drawing = Write("d.slddrw", "<document type='3'><configuration name='Default' />"
            + "<sheet name='Sheet1'><view name='Front' model='" + part + "' configuration='Long'><note name='n1' text='WELD ALL' /></view>"
            + "<view name='Top' model='" + part + "' configuration='Long'><note name='n2' text='DEBURR' /></view></sheet></document>");
        ModelDoc2 doc = DocHelper.GetDocument(drawing);

        Assert.Equal(new[] { "Front", "Top" }, SolidWorksDrawingTools2.DrawingViewHelper.GetDrawingViews(doc).ConvertAll(v => v.Name).ToArray());

        string[] info = new SolidWorksDrawingTools2.DrawingViewHelper().CollectDrawingInfo(doc, false, true, false, false, false);
        Assert.Contains("WELD ALL", info[1]);
        Assert.Contains("DEBURR", info[1]);
        Assert.Equal("", info[3]);

        string configuration = "";
        ModelDoc2 model = Utils.GetReferencedDocument(doc, null, ref configuration);
        Assert.Equal(part, model.GetPathName());
        Assert.Equal("Long", configuration);
    }

    [Fact]
    public void OpenDocument_ClosesOnlyWhatItOpened()
    {
        string part = Write("p.sldprt", "<document type='1'><configuration name='Default' /></document>");
        bool opened = true;
        Assert.Null(Utils.OpenDocument(Path.Combine(dir, "none.sldprt"), "", ref opened, 1));
        Assert.False(opened);

        ModelDoc2 doc = Utils.OpenDocument(part, "", ref opened, 1);
        Assert.True(opened);
        Assert.Same(doc, Utils.OpenDocument(part, "", ref opened, 1));
        Assert.False(opened);
    }

    [Fact]
    public void SelectionTracker_ReadsTheActiveDocumentAndAnEmptySelection()
    {
        string part = Write("p.sldprt", "<document type='1'><configuration name='Default' /></document>");
        DocHelper.GetDocument(part);
        var tracker = new SolidWorksSelection.SelectionTracker();
        Assert.Equal(part, tracker.DocumentPath);
        Assert.Null(tracker.RootComponent);   // only an assembly has one

        DocHelper.GetDocument(Assembly());
        tracker = new SolidWorksSelection.SelectionTracker();
        Assert.Equal(2, tracker.SelectionState);
        Assert.NotNull(tracker.RootComponent);
        tracker.UpdateSelectedComponent();   // nothing selected
        Assert.Null(tracker.SelectedComponent);
    }
}
