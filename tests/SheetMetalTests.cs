// Tests of the sheet-metal check SheetMetalTools.SheetMetalHelper.GetCachedPathResult (the mode-11 filter of
// DocumentAutomation and SolidWorksDocumentTools2) on stand-in documents.
using System;
using SolidWorks.Interop.sldworks;
using Xunit;
using Helper = SheetMetalTools.SheetMetalHelper;

public class SheetMetalTests
{
    private static readonly SldWorksApplication app = new SldWorksApplication();

    private static PartDocument Part(string path, bool sheetMetal)
    {
        PartDocument part = new PartDocument(app, path);
        part.Bodies.Add(new SwBody("Body1") { SheetMetal = sheetMetal });
        return part;
    }

    [Fact]
    public void Check_TrueForSheetMetalPart_FalseForPlainPartAndAssembly()
    {
        Helper.PathCache = null;
        Helper helper = new Helper();
        Assert.True(helper.GetCachedPathResult(Part(@"C:\work\parts\bracket.sldprt", true)));
        Assert.False(helper.GetCachedPathResult(Part(@"C:\work\parts\block.sldprt", false)));
        Assert.False(helper.GetCachedPathResult(new AssemblyDocument(app, @"C:\work\parts\frame.sldasm")));
        Assert.False(helper.GetCachedPathResult(null));
    }

    [Fact]
    public void Check_CachesByFileNameOnly_UnsavedDocumentsAreNotCached()
    {
        Helper.PathCache = null;
        Helper helper = new Helper();
        Assert.True(helper.GetCachedPathResult(Part(@"C:\work\a\plate.sldprt", true)));
        // Same file name in another folder: the cached answer of the first one is given.
        Assert.True(helper.GetCachedPathResult(Part(@"C:\work\b\PLATE.sldprt", false)));
        Assert.True(helper.GetCachedPathResult(Part("", true)));
        Assert.False(helper.GetCachedPathResult(Part("", false)));
        Assert.Single(Helper.PathCache);
    }

    [Fact]
    public void CutList_AnAssemblyAfterAPart_KeepsNoPartOfTheEarlierCall()
    {
        PartDocument part = Part(@"C:\work\parts\plate.sldprt", false);
        AssemblyDocument frame = new AssemblyDocument(app, @"C:\work\parts\frame.sldasm");
        CutListTools.CutListBuilder.InitializeState(part, false, true, false, false);
        Assert.Same(part, CutListTools.CutListBuilder.ActivePart);
        // An assembly is no part: it becomes the model with no part and no entries.
        CutListTools.CutListBuilder.InitializeState(frame, false, true, false, false);
        Assert.Same(frame, CutListTools.CutListBuilder.ActiveModel);
        Assert.Null(CutListTools.CutListBuilder.ActivePart);
        Assert.Empty(CutListTools.CutListBuilder.CutListEntries);
    }
}
