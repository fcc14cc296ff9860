using System;
using System.Collections;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Data;
using System.Windows.Forms;
using App.GridHelpers;
using Xunit;

/// <summary>
/// App helpers: the rules the helpers hold for their callers (units, conversions, storage, colours,
/// key/value files, angles). Hidden texts run on their placeholders ("S" + id).
/// </summary>
public class AppHelpersTests : IDisposable
{
    private readonly string root = Path.Combine(Path.GetTempPath(), "r11-" + Guid.NewGuid().ToString("N"));

    public AppHelpersTests()
    {
        Directory.CreateDirectory(root);
    }

    public void Dispose()
    {
        Directory.Delete(root, true);
    }

    [Fact]
    public void UnitConverterBuildsMassFactorsAsTheCutListAsksForThem()
    {
        // The cut list asks for a factor from the document's unit code to the target code.
        Assert.Equal(1.0, App.Units.UnitConverter.ConvertWeight("5", 1));
        Assert.Equal(0.45359249794295803 * 1000.0, App.Units.UnitConverter.ConvertWeight("5", 2), 9);
        Assert.Equal(0.001 * 2.204622, App.Units.UnitConverter.ConvertWeight("2", 5), 9);
        Assert.Equal(1.0, App.Units.UnitConverter.ConvertWeight("3", 3));
    }

    [Fact]
    public void UnitConverterScalesBeforeRoundingAndKeepsTextItCannotParse()
    {
        Assert.Equal(5.512, App.Units.UnitConverter.ScaleAndRound(2.5, 3, 2.204622));
        Assert.Equal("abc", App.Units.UnitConverter.ConvertOrFallback("abc", 2, 10.0));
        Assert.Equal(12.35.ToString(), App.Units.UnitConverter.ConvertOrFallback(1.2346.ToString(), 2, 10.0));
        // Without the imperial switch no unit text is appended.
        Assert.Equal(3.0.ToString(), App.Units.UnitConverter.FormatConvertedValue(1.5, 0, 2.0, true));
    }

    [Fact]
    public void ValueConverterFormatsScaledValuesAsTheCutListExportDoes()
    {
        Assert.Equal(12.346.ToString(), App.Conversion.ValueConverter.FormatScaled(1.23456, 3, 10.0, false));
        // With the unit label switched off (the default) nothing is appended.
        Assert.Equal(12.346.ToString(), App.Conversion.ValueConverter.FormatScaled(1.23456, 3, 10.0, true));
        Assert.Equal("x1", App.Conversion.ValueConverter.ParseAndScale("x1", 2, 1.0));
    }

    [Fact]
    public void ValueConverterUnitLabelFollowsTheModeAndTheCallersInput()
    {
        bool enabled = App.Conversion.ValueConverter.IsEnabled;
        short mode = App.Conversion.ValueConverter.DefaultMode;
        try
        {
            App.Conversion.ValueConverter.IsEnabled = true;
            App.Conversion.ValueConverter.DefaultMode = 0;
            Assert.Equal("S185562", App.Conversion.ValueConverter.ClassifyInput("2"));
            App.Conversion.ValueConverter.DefaultMode = 1;
            Assert.Equal("S185570", App.Conversion.ValueConverter.ClassifyInput("2"));
            Assert.Equal("S185562", App.Conversion.ValueConverter.ClassifyInput("5"));
            Assert.Equal("S185600", App.Conversion.ValueConverter.ClassifyInput("9"));
        }
        finally
        {
            App.Conversion.ValueConverter.IsEnabled = enabled;
            App.Conversion.ValueConverter.DefaultMode = mode;
        }
    }

    [Fact]
    public void ValueCacheHandsOutOneRecordPerKey()
    {
        // DrawingViewAutomation and the Excel report read the records through the shared table.
        App.Storage.ValueCache first = App.Storage.ValueCache.ResolveInstance("r11-key");
        first.Maximum = 7.0;
        App.Storage.ValueCache again = App.Storage.ValueCache.ResolveInstance("r11-key");
        Assert.Same(first, again);
        Assert.Equal(7.0, again.Maximum);
        Assert.NotSame(first, App.Storage.ValueCache.ResolveInstance("r11-other"));
        Assert.Contains(first, App.Storage.ValueCache.SharedTable.Values.Cast<object>());
        Assert.Throws<ArgumentNullException>(() => App.Storage.ValueCache.ResolveInstance(null));
    }

    [Fact]
    public void ColorNormalizerScalesChannelsToOne()
    {
        double[] rgb = App.ColorConversion.ColorNormalizer.ToNormalizedRgb(Color.FromArgb(10, 255, 128, 0));
        Assert.Equal(new[] { 1.0, 128 / 255.0, 0.0 }, rgb);
    }

    [Fact]
    public void ConfigFileReadsUpdatesAndWritesKeyValueLines()
    {
        // The key/value separator is a hidden text: the lines use its placeholder.
        string sep = "S20218";
        string path = Path.Combine(root, "grid.cfg");
        File.WriteAllLines(path, new[] { "width" + sep + "12", "name" + sep + "a", "name" + sep + "b" });
        AppConfiguration.ConfigFile file = new AppConfiguration.ConfigFile(path);
        Assert.Equal("b", file.GetValue("name"));
        Assert.Equal(12, file.GetInt("width"));
        Assert.Equal(0, file.GetInt("missing"));

        file.Upsert("width", "14");
        file.Update("height", "3");
        Assert.Contains("width" + sep + "14", File.ReadAllLines(path));
        Assert.DoesNotContain("height" + sep + "3", File.ReadAllLines(path));
        file.Insert("depth", "5");
        Assert.Equal("5", new AppConfiguration.ConfigFile(path).GetValue("depth"));
        Assert.Equal("3", new AppConfiguration.ConfigFile(path).GetValue("height"));
    }

    [Fact]
    public void AngleTrackerFindsTheFirstObliqueAngle()
    {
        Angles.AngleTracker angles = new Angles.AngleTracker(Math.PI / 2, Math.PI / 6, 0);
        Assert.True(angles.IsFirstVertical());
        Assert.True(angles.IsSecondOblique());
        Assert.Equal(30.0, angles.ActiveDegrees(), 6);
        Assert.True(new Angles.AngleTracker(-1, Math.PI, 0).IsAllOblique());
    }

    private static DataGridView Grid(int columns, params string[][] rows)
    {
        DataGridView grid = new DataGridView { AllowUserToAddRows = false };
        for (int i = 0; i < columns; i++)
        {
            grid.Columns.Add("c" + i, "c" + i);
        }
        foreach (string[] row in rows)
        {
            grid.Rows.Add(row);
        }
        return grid;
    }

    private static string[] Column(DataGridView grid, int column)
    {
        return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
    }

    [Fact]
    public void GridRowsBecomeRecordsWithTheirFlagsAndTags()
    {
        // The configuration suffix rule runs on its placeholders (S117126 ... S9668).
        DataGridView grid = Grid(3,
            new[] { "k1", "v1", "" },
            new[] { "k2", "{a}{b}", "False" },
            new[] { "", "x", "True" },
            new[] { "k3", "S117126 y [cfg]S9668", "junk" });
        var records = GridHelper.WrapRows(grid);
        Assert.Equal(new object[] { "k1", "k2", "k3" }, records.Select(r => r.Key).ToArray());
        Assert.False(records[0].IsActive);
        Assert.Equal(new[] { "v1" }, records[0].Tags);
        Assert.False(records[0].IsHidden);
        Assert.False(records[1].IsActive);
        Assert.Equal(new[] { "a", "b" }, records[1].Tags);
        Assert.True(records[1].IsHidden);
        // Text that is no boolean leaves the record active; the bracketed configuration is cut off.
        Assert.True(records[2].IsActive);
        Assert.Equal("S117126 y", records[2].Value);
        Assert.Equal(3, GridRecords.GridRecord.ReadRows(grid).Count);
    }

    [Fact]
    public void RepeatedMatchingRowSearchFindsEachOfMatchesThatAreNotAdjacent()
    {
        DataGridView grid = Grid(1, new[] { "bolt" }, new[] { "nut" }, new[] { "bolt" }, new[] { "nut" }, new[] { "bolt" });
        int[] found = Enumerable.Range(0, 3).Select(i => GridHelper.FindMatchingRow("c0", "bolt", ref grid).Index).ToArray();
        Assert.Equal(new[] { 0, 2, 4 }, found.OrderBy(i => i).ToArray());
    }

    [Fact]
    public void RowDictionaryKeepsTheFirstKeyAndSkipsSelfPairs()
    {
        DataGridView grid = Grid(2, new[] { "a", "1" }, new[] { "a", "2" }, new[] { "b", "b" }, new[] { "c", "" }, new[] { " ", " " });
        var map = GridHelper.BuildRowDictionary(grid, null);
        Assert.Equal(new[] { "a", "c" }, map.Keys.ToArray());
        Assert.Equal("1", map["a"]);
        Assert.Equal("", map["c"]);
    }

    [Fact]
    public void DeletingSelectedRowsRemovesEachSelectedRowOnce()
    {
        DataGridView grid = Grid(2, new[] { "0", "a" }, new[] { "1", "b" }, new[] { "2", "c" }, new[] { "3", "d" }, new[] { "4", "e" });
        // Cells of two columns in rows 3 and 1: each row counts once, and removal runs from the highest index down.
        grid.Rows[3].Cells[0].Selected = true;
        grid.Rows[3].Cells[1].Selected = true;
        grid.Rows[1].Cells[1].Selected = true;
        Assert.Equal(new[] { 1, 3 }, GridHelper.CollectRowIndexes(true, false, true, ref grid));
        GridHelper.FreezeColumns(ref grid);
        Assert.Equal(new[] { "0", "2", "4" }, Column(grid, 0));

        grid.ClearSelection();
        grid.Rows[1].Visible = false;
        Assert.Equal(new[] { 0, 2 }, GridHelper.CollectRowIndexes(false, false, true, ref grid));
        Assert.Equal(new[] { 0, 1, 2 }, GridHelper.CollectRowIndexes(false, true, true, ref grid));
    }

    [Fact]
    public void MovingARowDownStopsAtTheLastRow()
    {
        DataGridView grid = Grid(1, new[] { "a" }, new[] { "b" }, new[] { "c" }, new[] { "d" });
        grid.Rows[1].Cells[0].Selected = true;
        GridHelper.RemoveRowsFromIndex(ref grid, 10);
        Assert.Equal(new[] { "a", "c", "d", "b" }, Column(grid, 0));
        // The last row has nowhere to go.
        grid.ClearSelection();
        grid.Rows[3].Cells[0].Selected = true;
        GridHelper.RemoveRowsFromIndex(ref grid, 1);
        Assert.Equal(new[] { "a", "c", "d", "b" }, Column(grid, 0));
    }

    [Fact]
    public void NewRowTakesOnlyAsManyValuesAsTheGridHasColumns()
    {
        DataGridView grid = Grid(2);
        Assert.Equal("ab", new GridHelper().BuildRowText(new object[] { "a", "b", "c" }, grid));
        Assert.Equal(new[] { "a" }, Column(grid, 0));
        Assert.Equal("b", grid.Rows[0].Cells[1].Value);
    }

    [Fact]
    public void GridSavedToATableFileLoadsBackIntoAnotherGrid()
    {
        string path = Path.Combine(root, "grid.xml");
        DataGridView source = Grid(2, new[] { "k1", "v1" }, new[] { "k2", "v2" });
        GridHelper helper = new GridHelper();
        Assert.True(helper.ImportFromFile(ref source, path, "parts"));
        Assert.True(File.Exists(path));

        DataGridView target = new DataGridView { AllowUserToAddRows = false };
        Assert.True(helper.LoadTableIntoGrid(ref target, path, "", false));
        Assert.Equal(path, target.Tag);
        Assert.Equal(new[] { "k1", "k2" }, Column(target, 0));
        Assert.Equal(new[] { "v1", "v2" }, Column(target, 1));
        // A table name the file does not hold loads nothing; a missing file neither.
        Assert.False(helper.LoadTableIntoGrid(ref target, path, "other", false));
        Assert.False(helper.LoadTableIntoGrid(ref target, path + ".none", "", false));
        DataGridView bound = new DataGridView();
        Assert.True(helper.LoadTableIntoGrid(ref bound, path, "parts", true));
        Assert.Equal(2, ((DataTable)bound.DataSource).Rows.Count);
    }

    [Fact]
    public void ColumnWidthsAreKeptPerGridWithinTheirLimits()
    {
        string name = "r11-" + Guid.NewGuid().ToString("N");
        DataGridView grid = Grid(3);
        grid.Columns[0].Width = 150;
        grid.Columns[2].Width = 600;
        GridHelper helper = new GridHelper();
        helper.SaveColumnSettings(ref grid, name);

        DataGridView again = Grid(3);
        helper.ApplyColumnWidths(ref again, name);
        Assert.Equal(150, again.Columns[0].Width);
        Assert.Equal(100, again.Columns[1].Width);
        // A stored width of 500 or more is not applied.
        Assert.Equal(100, again.Columns[2].Width);
        DataGridView other = Grid(3);
        helper.ApplyColumnWidths(ref other, name + "-other");
        Assert.Equal(100, other.Columns[0].Width);
    }

    [Fact]
    public void SelectedGridPathOpensAndActivatesItsDocument()
    {
        SolidWorks.Interop.sldworks.SldWorksApplication app = new SolidWorks.Interop.sldworks.SldWorksApplication();
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
        try
        {
            string part = Path.Combine(root, "p.sldprt"), other = Path.Combine(root, "q.sldprt");
            File.WriteAllText(part, "<document type='1'><configuration name='Default' /></document>");
            File.WriteAllText(other, "<document type='1'><configuration name='Default' /></document>");
            DataGridView grid = Grid(2, new[] { "p", part }, new[] { "missing", Path.Combine(root, "none.sldprt") });
            SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(other);
            // A path of no file leaves the active document as it is.
            grid.Rows[1].Cells[1].Selected = true;
            GridHelper.ActivateSelectedDocument(ref grid);
            Assert.Equal(other, ((SolidWorks.Interop.sldworks.ModelDoc2)app.ActiveDoc).GetPathName());

            grid.ClearSelection();
            grid.Rows[0].Cells[1].Selected = true;
            GridHelper.ActivateSelectedDocument(ref grid);
            Assert.Equal(part, ((SolidWorks.Interop.sldworks.ModelDoc2)app.ActiveDoc).GetPathName());
        }
        finally
        {
            BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
            SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        }
    }

    [Fact]
    public void PastedLinesFillTheGridFromTheSelectedCells()
    {
        DataGridView grid = Grid(2, new[] { "a", "b" }, new[] { "c", "d" });
        Clipboard.SetText("x\ty\r\nz\tw\r\nv\r\n");
        // With one cell selected the grid's own key handling is left alone.
        grid.Rows[0].Cells[1].Selected = true;
        Assert.False(GridHelper.ProcessCopyPasteKey(ref Unused, Keys.V | Keys.Control, grid, ref grid));
        grid.Rows[1].Cells[1].Selected = true;
        Assert.False(GridHelper.ProcessCopyPasteKey(ref Unused, Keys.V | Keys.Control, new TextBox(), ref grid));
        Assert.True(GridHelper.ProcessCopyPasteKey(ref Unused, Keys.V | Keys.Control, grid, ref grid));
        // Lines go down from the first selected cell, values past the last column are dropped, a row is added.
        Assert.Equal(new[] { "a", "c", "" }, Column(grid, 0));
        Assert.Equal(new[] { "x", "z", "v" }, Column(grid, 1));
    }

    private static Message Unused;

    [Fact]
    public void TreeNodePathsRunFromTheRootThroughFoldersOnly()
    {
        // The path separator is a hidden text: paths hold its placeholder S20140.
        TreeNodeExport.TreeNodeBuilder builder = new TreeNodeExport.TreeNodeBuilder { secondPath = "C:\\lib\\" };
        TreeNode folder = new TreeNode { Name = "A", ImageIndex = 0 };
        TreeNode assembly = new TreeNode { Name = "s.sldasm", ImageIndex = 2 };
        TreeNode part = new TreeNode { Name = "p.sldprt", ImageIndex = 1 };
        folder.Nodes.Add(assembly);
        assembly.Nodes.Add(part);

        App.TreeNodes.TreeNodeFileLoader folderNode = new App.TreeNodes.TreeNodeFileLoader(folder, builder);
        Assert.True(folderNode.IsFolderNode());
        Assert.Equal("C:\\lib\\A", folderNode.FilePath);
        Assert.Equal("C:\\lib\\A", folderNode.GetDirectoryPath());
        // The assembly node is left out of its component's path.
        App.TreeNodes.TreeNodeFileLoader partNode = new App.TreeNodes.TreeNodeFileLoader(part, builder);
        Assert.Equal("C:\\lib\\AS20140p.sldprt", partNode.ResolvedValue);
        Assert.Equal("C:\\lib", partNode.GetDirectoryPath());
        Assert.False(partNode.IsFolderNode() || partNode.IsFileNode());
        Assert.Equal("", new App.TreeNodes.TreeNodeFileLoader(null, builder).ResolvedValue);
    }
}

/// <summary>The note writer (AnnotationTools.DrawingNoteWriter) with its labels (App.Layout.LayoutMetrics, which is
/// AnnotationItems.TextSegment under its callers' names). Each note it writes starts the update check (tested in UpdateTests);
/// in the "Update" collection because it shares the check's settings.</summary>
[Collection("Update")]
public class NoteWriterTests
{
    [Fact]
    public void LabelsGoFromTheViewCornerOnTheTagLayerAndEachNoteRunsTheUpdateCheck()
    {
        swtoolbar.Properties.Settings settings = swtoolbar.Properties.Settings.Default;
        settings.KY_UpdateDistance = 1;
        settings.KY_UpdateLastCheckTime = DateTime.Now;
        AppUpdate.UpdateChecker.UpdateInProgress = false;
        int skipped = settings.Z_TM2;
        var drawing = new SolidWorks.Interop.sldworks.DrawingDocument(new SolidWorks.Interop.sldworks.SldWorksApplication(), Path.Combine(Path.GetTempPath(), "r11-notes.slddrw"));
        var view = drawing.CurrentSheet.AddView("Front", "", "");
        view.X = 0.2;
        view.Y = 0.1;
        view.HalfWidth = 0.05;
        view.HalfHeight = 0.04;
        var writer = new AnnotationTools.DrawingNoteWriter { Justification = 2, FontName = "", TextHeight = 3.5, LineSpacing = 5, UseFallbackPosition = true, Tag = "LABELS", NoteColor = Color.FromArgb(0, 2, 0) };
        var items = new System.Collections.Generic.List<App.Layout.LayoutMetrics>
        {
            new App.Layout.LayoutMetrics("A", 0.01, 0.02, 6),
            new App.Layout.LayoutMetrics("", 0.0, 0.0, 6),
            new App.Layout.LayoutMetrics("B", 0.03, 0.0, 6) { IsReversed = true },
        };
        writer.PlaceLabelsOnView(drawing, null, view, items);

        // The empty label is skipped; offsets count from the outline's lower-left corner (0.15, 0.06), a reversed
        // (centred) label from the middle of its width. The note text holds the height, between placeholders.
        var notes = drawing.CurrentSheet.SheetView.Notes;
        Assert.Equal(2, notes.Count);
        Assert.Equal("S138788" + 3.5 + "S138814A", notes[0].GetText());
        double[] first = (double[])notes[0].Annotation.GetPosition(), second = (double[])notes[1].Annotation.GetPosition();
        Assert.Equal(0.16, first[0], 9);
        Assert.Equal(0.08, first[1], 9);
        Assert.Equal(0.23, second[0], 9);
        Assert.Equal(0.06, second[1], 9);
        Assert.Equal(0.005, notes[0].Annotation.TextFormat.LineSpacing, 9);
        Assert.All(notes, n => Assert.Equal("LABELS", n.Annotation.Layer));
        Assert.Equal(2 * 256, drawing.Layers.Single(l => l.Name == "LABELS").Color);
        // Checked today: each note's check is skipped and counted.
        Assert.Equal(skipped + 2, settings.Z_TM2);
    }
}
