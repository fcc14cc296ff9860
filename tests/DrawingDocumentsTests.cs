using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>Drawing documents. FontColorForm (opened by other tools' forms, no id of its own) and the annotation
/// settings it builds for them; the sheet-note replacer (id 320), the drafting standard (id 321) and the sheet-scale
/// window (id 322), opened as the
/// launcher opens them, on stand-in documents.</summary>
public class DrawingDocumentsTests : IDisposable
{
    private const int Instance = 627;

    public void Dispose()
    {
        // Forget what the tests saved under this instance's key.
        SettingsStore.SettingsManager.SaveSetting(StringResources.StringTable.GetString(14166) + Instance, "", true);
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
    }

    private static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    private static void Click(object form, string handler) =>
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

    [Fact]
    public void FontColorForm_PreviewsColourAndBuildsSettings()
    {
        var form = new FontColorPicker.FontColorForm(Instance);
        form.Show();
        Application.DoEvents();
        Assert.EndsWith(Instance.ToString(), form.Text);
        Field<TextBox>(form, "colorTextBox").Text = "10,20，30";
        Assert.Equal(Color.FromArgb(10, 20, 30), Field<Panel>(form, "colorPreview").BackColor);
        Field<TextBox>(form, "fontNameTextBox").Text = "Arial";
        Field<TextBox>(form, "primaryValueTextBox").Text = "2500";
        Field<TextBox>(form, "tagTextBox").Text = "NOTES";
        Field<RadioButton>(form, "option3RadioButton").Checked = true;
        Field<CheckBox>(form, "showOnSheetCheckBox").Checked = true;
        // Saving goes through the settings store; on the placeholder texts the control values are not serialised
        // (the control-type prefix is a hidden text), so only the call is made here.
        Click(form, "OnSaveClick");
        var settings = form.BuildSettings();
        Assert.Equal("Arial", settings.FontFaceName);
        Assert.Equal(3, settings.Justification);
        Assert.Equal(2500, settings.RawWidth);
        Assert.True(settings.ShowOnSheet);
        Assert.Equal("NOTES", settings.Tag);
        Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), settings.TextColor.ToArgb());
    }

    [Fact]
    public void FontColorForm_BadInputKeepsLastColourAndDefaults()
    {
        var form = new FontColorPicker.FontColorForm(Instance);
        var box = Field<TextBox>(form, "colorTextBox");
        box.Text = "1,2,3";
        box.Text = "300,0,0";
        box.Text = "a,b,c";
        box.Text = "4,5";
        Assert.Equal(Color.FromArgb(1, 2, 3), Field<Panel>(form, "colorPreview").BackColor);
        Field<TextBox>(form, "primaryValueTextBox").Text = "x";
        Field<TextBox>(form, "countTextBox").Text = "1.5";
        var settings = form.BuildSettings();
        Assert.Equal(7d, settings.RawWidth);
        Assert.Equal(3d, settings.RawLineSpacing);
        // Without the sheet flag the colour and tag are not taken.
        Assert.False(settings.ShowOnSheet);
        Assert.Equal(Color.Black.ToArgb(), settings.TextColor.ToArgb());
        form.Dispose();
    }

    [Fact]
    public void AnnotationSettings_PlaceNoteOnColouredLayer()
    {
        var drawing = new DrawingDocument(new SldWorksApplication(), "/tmp/r3b-notes.slddrw");
        var settings = new DrawingAnnotations.AnnotationBuilder("Arial", 2, 3000, 4000) { ShowOnSheet = true, Tag = "NOTES", TextColor = Color.FromArgb(255, 0, 1) };
        var annotation = settings.InsertAnnotation(drawing, "PART-1", 0.1, 0.2);
        SwNote note = drawing.CurrentSheet.SheetView.Notes.Single();
        Assert.Same(note.Annotation, annotation);
        Assert.EndsWith("PART-1", note.PropertyLinkedText);
        Assert.Equal(2, note.Justification);
        Assert.Equal(new[] { 0.1, 0.2, 0 }, (double[])annotation.GetPosition());
        Assert.Equal("Arial", note.Annotation.TextFormat.TypeFaceName);
        Assert.Equal(4.0, note.Annotation.TextFormat.LineSpacing);
        Assert.Equal("NOTES", annotation.Layer);
        Assert.Equal(255 + 65536, drawing.Layers.Single(l => l.Name == "NOTES").Color);
        // A part has no sheet to take the note.
        Assert.Null(((ModelDoc2)new PartDocument(new SldWorksApplication(), "/tmp/r3b.sldprt")).InsertNote("x"));
    }

    [Fact]
    public void LayerColours_CyclePaletteOncePerName()
    {
        var colorizer = new MaterialTools.MaterialColorizer { useFixedColor = false, Colors = new System.Collections.Generic.List<Color> { Color.FromArgb(1, 2, 3), Color.FromArgb(4, 5, 6) } };
        Assert.Equal(1 + 2 * 256 + 3 * 65536, colorizer.GetColorValue("A"));
        Assert.Equal(4 + 5 * 256 + 6 * 65536, colorizer.GetColorValue("B"));
        Assert.Equal(1 + 2 * 256 + 3 * 65536, colorizer.GetColorValue("C"));
        // A name keeps the colour it first got.
        Assert.Equal(4 + 5 * 256 + 6 * 65536, colorizer.GetColorValue("B"));
    }

    private static System.Collections.Generic.List<string> Texts(SwView view) => view.Notes.Select(n => n.GetText()).ToList();

    /// <summary>An active stand-in drawing: two sheets with a note of their own each, and a note in a drawing view.</summary>
    private static DrawingDocument ActiveDrawing(string path)
    {
        var app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        var drawing = new DrawingDocument(app, path);
        drawing.CurrentSheet.Name = "Sheet1";
        drawing.CurrentSheet.SheetView.AddNote("n0", "MAT STEEL");
        drawing.CurrentSheet.AddView("Front", "", "").AddNote("n1", "STEEL");
        drawing.AddSheet("Sheet2").SheetView.AddNote("n2", "STEEL");
        app.Documents.Add(drawing);
        app.Active = drawing;
        return drawing;
    }

    private static Form SheetNotesForm() => Application.OpenForms.Cast<Form>().Single(f => f is DrawingSheetForms.DrawingSheetForm);

    /// <summary>Opens the replacer through the launcher's table, fills its grid and runs it on the active drawing.</summary>
    private static TextBox RunSheetNotes(string[][] rows, bool exact)
    {
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(320, false);
        form.Show();
        Application.DoEvents();
        var grid = Field<DataGridView>(form, "replacementGrid");
        foreach (string[] row in rows) grid.Rows.Add(row);
        Field<RadioButton>(form, exact ? "optionRadioButton" : "alternateOption").Checked = true;
        var run = Field<Button>(form, "runButton");
        run.PerformClick();
        return Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm").OutputTextBox;
    }

    [Fact]
    public void DrawingSheetForm_ReplacesSheetNoteTextsOnEverySheetAndSaves()
    {
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "r3b-sheets-" + Guid.NewGuid().ToString("N") + ".slddrw");
        DrawingDocument drawing = ActiveDrawing(path);
        TextBox output = RunSheetNotes(new[] { new[] { "STEEL", "S355" } }, false);
        Assert.Equal(System.IO.Path.GetFileName(path) + ": done", output.Lines.Last());
        Assert.Equal(new[] { "MAT S355" }, Texts(drawing.Sheets[0].SheetView));
        Assert.Equal(new[] { "S355" }, Texts(drawing.Sheets[1].SheetView));
        // Notes of the drawing views are not the sheet's own.
        Assert.Equal(new[] { "STEEL" }, Texts(drawing.Sheets[0].Views[0]));
        Assert.False(drawing.EditingTemplate);
        Assert.True(System.IO.File.Exists(path));
        System.IO.File.Delete(path);
    }

    /// <summary>Each matching row applies in turn to the note's text as the rows before it left it.</summary>
    [Fact]
    public void DrawingSheetForm_AppliesEachMatchingRowInTurn()
    {
        DrawingDocument drawing = ActiveDrawing("/tmp/r3b-turn.slddrw");
        drawing.Sheets[1].SheetView.Notes[0].SetText("STEEL PLATE");
        RunSheetNotes(new[] { new[] { "STEEL", "S355" }, new[] { "PLATE", "PL" } }, false);
        Assert.Equal(new[] { "S355 PL" }, Texts(drawing.Sheets[1].SheetView));
    }

    [Fact]
    public void DrawingSheetForm_ExactMatchOptionsAndNoDrawing()
    {
        DrawingDocument drawing = ActiveDrawing("/tmp/r3b-exact.slddrw");
        // An empty key and a pair that changes nothing are left out; the first row of a key wins.
        RunSheetNotes(new[] { new[] { "", "X" }, new[] { "MAT STEEL", "MAT STEEL" }, new[] { "STEEL", "S235" }, new[] { "STEEL", "S355" } }, true);
        Assert.Equal(new[] { "MAT STEEL" }, Texts(drawing.Sheets[0].SheetView));
        Assert.Equal(new[] { "S235" }, Texts(drawing.Sheets[1].SheetView));
        // Without the sheet-notes option the sheet's notes stay.
        Form form = SheetNotesForm();
        Field<CheckBox>(form, "firstCheckBox").Checked = false;
        Field<DataGridView>(form, "replacementGrid").Rows.Add("S235", "X");
        Field<Button>(form, "runButton").PerformClick();
        Assert.Equal(new[] { "S235" }, Texts(drawing.Sheets[1].SheetView));
        // A document that is no drawing fails on its own line.
        var app = (SldWorksApplication)BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
        var part = new PartDocument(app, "/tmp/r3b-part.sldprt");
        app.Documents.Add(part);
        app.Active = part;
        Field<Button>(form, "runButton").PerformClick();
        TextBox output = Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm").OutputTextBox;
        Assert.StartsWith("r3b-part.sldprt: ", output.Lines.Last());
        Assert.NotEqual("r3b-part.sldprt: done", output.Lines.Last());
    }

    private static DrawingStandards.DraftingStandardForm OpenStandardForm() =>
        (DrawingStandards.DraftingStandardForm)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(321, false);

    [Fact]
    public void DraftingStandardForm_AppliesStandardFileAndUnits()
    {
        var form = OpenStandardForm();
        string file = System.IO.Path.GetTempFileName();
        Field<CheckBox>(form, "setStandardCheckBox").Checked = true;
        Field<ComboBox>(form, "standardComboBox").SelectedIndex = 0;
        Field<CheckBox>(form, "loadStandardFileCheckBox").Checked = true;
        Field<TextBox>(form, "standardFileTextBox").Text = file;
        Field<CheckBox>(form, "setUnitsCheckBox").Checked = true;
        Field<RadioButton>(form, "unitOption4RadioButton").Checked = true;
        var part = new PartDocument(new SldWorksApplication(), "/tmp/r3b-standard.sldprt");
        form.ApplyDraftingStandard(part);
        Assert.Equal(7, part.GetUserPreferenceDoubleValue(13));
        Assert.Equal(file, part.DraftingStandardFile);
        Assert.Equal(4, part.GetUserPreferenceDoubleValue(263));
        System.IO.File.Delete(file);
    }

    [Fact]
    public void DraftingStandardForm_LeavesUnknownStandardMissingFileAndNoUnit()
    {
        var form = OpenStandardForm();
        Field<CheckBox>(form, "setStandardCheckBox").Checked = true;
        Field<ComboBox>(form, "standardComboBox").Text = "no such standard";
        Field<CheckBox>(form, "loadStandardFileCheckBox").Checked = true;
        Field<TextBox>(form, "standardFileTextBox").Text = "/tmp/r3b-missing.sldstd";
        Field<CheckBox>(form, "setUnitsCheckBox").Checked = true;
        foreach (string radio in new[] { "unitOption1RadioButton", "unitOption2RadioButton", "unitOption3RadioButton", "unitOption4RadioButton", "unitOption5RadioButton" })
            Field<RadioButton>(form, radio).Checked = false;
        var part = new PartDocument(new SldWorksApplication(), "/tmp/r3b-standard.sldprt");
        form.ApplyDraftingStandard(part);
        Assert.Equal(0, part.GetUserPreferenceDoubleValue(13));
        Assert.Null(part.DraftingStandardFile);
        Assert.Equal(0, part.GetUserPreferenceDoubleValue(263));
    }

    private static SheetSetupWindow OpenScaleWindow(SwDocument active)
    {
        var app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        app.Documents.Add(active);
        app.Active = active;
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(322, false);
        form.Show();
        Application.DoEvents();
        return new SheetSetupWindow(form);
    }

    private sealed class SheetSetupWindow
    {
        internal readonly Form Form;
        internal SheetSetupWindow(Form form) { Form = form; }
        internal Label Scale => Field<Label>(Form, "scaleLabel");
        internal void Enlarge() => Click(Form, "EnlargeLink_Click");
        internal void Reduce() => Click(Form, "ReduceLink_Click");
        internal void Reset() => Form.GetType().GetMethod("ResetLink_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { null, new LinkLabelLinkClickedEventArgs(null) });
    }

    private static string ScaleText(double numerator, double denominator) =>
        StringResources.StringTable.GetString(33356) + numerator + StringResources.StringTable.GetString(9676) + denominator;

    [Fact]
    public void SheetSetupForm_EnlargesReducesAndResetsTheSheetScale()
    {
        var drawing = new DrawingDocument(new SldWorksApplication(), "/tmp/r3b-scale.slddrw");
        SwSheet sheet = drawing.CurrentSheet;
        sheet.ScaleDenominator = 2;
        SheetSetupWindow window = OpenScaleWindow(drawing);
        Assert.Equal(ScaleText(1, 2), window.Scale.Text);
        window.Enlarge();
        Assert.Equal(new[] { 1d, 1d }, new[] { sheet.ScaleNumerator, sheet.ScaleDenominator });
        window.Enlarge();
        Assert.Equal(new[] { 2d, 1d }, new[] { sheet.ScaleNumerator, sheet.ScaleDenominator });
        Assert.Equal(ScaleText(2, 1), window.Scale.Text);
        window.Reduce();
        window.Reduce();
        Assert.Equal(new[] { 1d, 2d }, new[] { sheet.ScaleNumerator, sheet.ScaleDenominator });
        window.Reset();
        Assert.Equal(new[] { 1d, 1d }, new[] { sheet.ScaleNumerator, sheet.ScaleDenominator });
        Assert.Equal(StringResources.StringTable.GetString(33378), window.Scale.Text);
        Assert.Equal(5, drawing.RebuildCount);
    }

    [Fact]
    public void SheetSetupForm_BeyondTheTableReducesThePairAndIgnoresParts()
    {
        var drawing = new DrawingDocument(new SldWorksApplication(), "/tmp/r3b-scale.slddrw");
        SwSheet sheet = drawing.CurrentSheet;
        sheet.ScaleNumerator = 50;
        // No standard scale lies above 50:1: the pair itself is scaled (55 : 0.909) and reduced to a plain 61:1.
        SheetSetupWindow window = OpenScaleWindow(drawing);
        window.Enlarge();
        Assert.Equal(new[] { 61d, 1d }, new[] { sheet.ScaleNumerator, sheet.ScaleDenominator });
        Assert.Equal(1, drawing.RebuildCount);
        window.Form.Close();
        // With a part active the window changes nothing and shows no scale.
        var part = new PartDocument(new SldWorksApplication(), "/tmp/r3b-scale.sldprt");
        window = OpenScaleWindow(part);
        window.Enlarge();
        Assert.False(window.Scale.Visible);
        Assert.Equal(0, part.RebuildCount);
    }
    // DrawingSheetTools.MainForm (id 323): the batch list of drawing files beside the shared toolbar panel.
    private static Form OpenSheetTools() => (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(323, false);

    private static void Handle(object form, string handler, object args) =>
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, args });

    [Fact]
    public void SheetToolsForm_DeletesSelectedFilesAndKeepsTheListForNextTime()
    {
        var form = OpenSheetTools();
        var list = Field<ListBox>(form, "fileListBox");
        list.Items.Clear();
        list.Items.AddRange(new object[] { "/tmp/r3b-a.slddrw", "/tmp/r3b-b.slddrw", "/tmp/r3b-c.sldprt" });
        list.SelectedIndices.Add(0);
        list.SelectedIndices.Add(2);
        Handle(form, "OnListKeyDown", new KeyEventArgs(Keys.Delete));
        Assert.Equal(new[] { "/tmp/r3b-b.slddrw" }, list.Items.Cast<string>());
        form.Close();
        form = OpenSheetTools();
        Assert.Equal(new[] { "/tmp/r3b-b.slddrw" }, Field<ListBox>(form, "fileListBox").Items.Cast<string>());
        Field<ListBox>(form, "fileListBox").Items.Clear();
        form.Close();
    }

    [Fact]
    public void SheetToolsForm_HandsThePanelFilesToTheToolItOpens()
    {
        var form = OpenSheetTools();
        var panel = Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm");
        Assert.Same(form, panel.PresentationHost.FindForm());
        panel.AddFiles(new[] { "/tmp/r3b-x.slddrw", "/tmp/r3b-y.slddrw" });
        Field<ToolStrip>(form, "control1").Items["action5"].PerformClick();
        Assert.Equal(new[] { "/tmp/r3b-x.slddrw", "/tmp/r3b-y.slddrw" }, SwToolbarApp.ToolbarForm.ItemNames);
        // Id 47 is the note replacer (its help item carries 47), built on the files handed on.
        var notes = Application.OpenForms.OfType<DrawingNoteExport.NoteExportForm>().Single();
        Assert.Equal(SwToolbarApp.ToolbarForm.ItemNames, Field<ListBox>(notes, "fileListBox").Items.Cast<string>());
        form.Close();
    }

    [Fact]
    public void SheetToolsForm_FileListButtonOpensTheFileListTool()
    {
        var form = OpenSheetTools();
        // Id 16 is the file list (its help button carries 16).
        Field<ToolStrip>(form, "control1").Items["action2"].PerformClick();
        Assert.Single(Application.OpenForms.OfType<FileListing.MainForm>());
    }

    [Fact]
    public void SheetToolsForm_TakesOnlyFileDropsAndSkipsMissingOrForeignPaths()
    {
        var form = OpenSheetTools();
        var list = Field<ListBox>(form, "fileListBox");
        list.Items.Clear();
        var text = new DragEventArgs(new DataObject(DataFormats.Text, "x"), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        Handle(form, "OnListDragEnter", text);
        Assert.Equal(DragDropEffects.None, text.Effect);
        string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "r3b-drop.slddrw");
        System.IO.File.WriteAllText(file, "");
        var files = new DataObject(DataFormats.FileDrop, new[] { file, "/tmp/r3b-missing.slddrw" });
        var drop = new DragEventArgs(files, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        Handle(form, "OnListDragEnter", drop);
        Assert.Equal(DragDropEffects.All, drop.Effect);
        // A path must hold the folder fragment and one of three extensions, all hidden texts: on the placeholders the
        // dropped drawing is not taken, and the missing path never reaches that check.
        Handle(form, "OnListDragDrop", drop);
        Assert.Empty(list.Items);
        form.Close();
    }
    // DrawingLayerExport.LayerExportForm (id 324): one layer per component shown in the drawing's views.
    private static DrawingDocument FrameDrawing(out SwView front, out SwView top)
    {
        string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "r3b-layers-" + Guid.NewGuid().ToString("N"));
        System.IO.Directory.CreateDirectory(folder);
        var app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        string bolt = System.IO.Path.Combine(folder, "bolt.sldprt"), nut = System.IO.Path.Combine(folder, "nut.sldprt");
        new PartDocument(app, bolt).Save();
        new PartDocument(app, nut).Save();
        var frame = new AssemblyDocument(app, System.IO.Path.Combine(folder, "frame.sldasm"));
        frame.AddComponent4(bolt, "", 0, 0, 0);
        frame.AddComponent4(bolt, "", 0, 0, 0);
        ((SwComponent)frame.AddComponent4(nut, "", 0, 0, 0)).Suppression = 0;
        frame.AddComponent4(nut, "", 0, 0, 0);
        frame.Save();
        var drawing = new DrawingDocument(app, System.IO.Path.Combine(folder, "frame.slddrw"));
        front = drawing.CurrentSheet.AddView("Front", frame.GetPathName(), "");
        top = drawing.AddSheet("Sheet2").AddView("Top", frame.GetPathName(), "");
        app.Documents.Add(drawing);
        app.Active = drawing;
        return drawing;
    }

    [Fact]
    public void LayerExportForm_PutsEachShownComponentOnItsLayerAndSaves()
    {
        DrawingDocument drawing = FrameDrawing(out SwView front, out SwView top);
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(324, false);
        Click(form, "RunButton_Click");
        // "bolt-1" and "bolt-2" share the layer "bolt"; the suppressed "nut-1" gets none.
        Assert.Equal(new[] { "bolt", "nut" }, drawing.Layers.Select(l => l.Name));
        foreach (SwView view in new[] { front, top })
        {
            Assert.Equal("bolt", view.ComponentDisplay["bolt-2"].Layer);
            Assert.Equal("nut", view.ComponentDisplay["nut-2"].Layer);
            Assert.Equal("", view.ComponentDisplay["nut-1"].Layer);
        }
        Assert.True(System.IO.File.Exists(drawing.GetPathName()));
        form.Close();
    }

    [Fact]
    public void LayerExportForm_RunsTheListedDrawingsThroughTheToolbarPanel()
    {
        DrawingDocument drawing = FrameDrawing(out SwView front, out SwView top);
        drawing.Save();
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(324, false);
        var panel = Field<SwToolbarForms.ToolbarForm>(form, "toolbar");
        panel.AddFiles(new[] { drawing.GetPathName() });
        Field<Button>(form, "exportButton").PerformClick();
        Assert.Equal("frame.slddrw: done", panel.OutputTextBox.Lines.Last());
        Assert.Equal(new[] { "bolt", "nut" }, drawing.Layers.Select(l => l.Name));
        Assert.Equal("bolt", top.ComponentDisplay["bolt-1"].Layer);
        form.Close();
    }

    [Fact]
    public void LayerExportForm_RefusesADocumentThatIsNoDrawing()
    {
        var app = new SldWorksApplication();
        var part = new PartDocument(app, "/tmp/r3b-layers.sldprt");
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(324, false);
        var run = form.GetType().GetMethod("IsMenuItemAvailable", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.Equal(StringResources.StringTable.GetString(86734), run.Invoke(form, new object[] { part, false }));
        Assert.Equal(StringResources.StringTable.GetString(86734), run.Invoke(form, new object[] { null, false }));
        form.Close();
    }
    // DrawingNoteExport.NoteExportForm (id 47): find/replace in the notes of a list of drawings.
    private static Form OpenNoteReplacer() => (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(47, false);

    [Fact]
    public void NoteExportForm_KeepsTheFindReplaceTableForNextTime()
    {
        string saved = AppStorage.UserDataStore.GetExecutableFolder() + StringResources.StringTable.GetString(41310);
        System.IO.File.Delete(saved);
        var form = OpenNoteReplacer();
        Field<DataGridView>(form, "replaceGrid").Rows.Add("STEEL", "S355");
        form.Close();
        Assert.True(System.IO.File.Exists(saved));
        form = OpenNoteReplacer();
        var grid = Field<DataGridView>(form, "replaceGrid");
        Assert.Equal("STEEL", grid.Rows[0].Cells[0].Value);
        Assert.Equal("S355", grid.Rows[0].Cells[1].Value);
        // An emptied grid leaves the saved table as it was.
        grid.Rows.Clear();
        form.Close();
        Assert.True(System.IO.File.Exists(saved));
        System.IO.File.Delete(saved);
    }

    [Fact]
    public void NoteExportForm_ListsDroppedDrawingsOnceAndRemovesSelected()
    {
        string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "r3b-notes-" + Guid.NewGuid().ToString("N"));
        System.IO.Directory.CreateDirectory(folder);
        string first = System.IO.Path.Combine(folder, "a.slddrw"), second = System.IO.Path.Combine(folder, "b.slddrw");
        foreach (string file in new[] { first, second, System.IO.Path.Combine(folder, "c.sldprt") }) System.IO.File.WriteAllText(file, "");
        var form = OpenNoteReplacer();
        var list = Field<ListBox>(form, "fileListBox");
        list.Items.Clear();
        var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { first, folder, "/tmp/r3b-none.slddrw" }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        Handle(form, "fileListBox_DragDrop", drop);
        Assert.Equal(new[] { first, second }, list.Items.Cast<string>());
        list.SelectedIndex = 0;
        Handle(form, "fileListBox_KeyDown", new KeyEventArgs(Keys.Delete));
        Assert.Equal(new[] { second }, list.Items.Cast<string>());
        Click(form, "clearMenuItem_Click");
        Assert.Empty(list.Items);
        form.Close();
    }

    [Fact]
    public void NoteExportForm_RunStopsAtTheLicenceGateUnlicensed()
    {
        DrawingDocument drawing = ActiveDrawing("/tmp/r3b-gate.slddrw");
        var form = OpenNoteReplacer();
        Field<ListBox>(form, "fileListBox").Items.Add(drawing.GetPathName());
        Field<DataGridView>(form, "replaceGrid").Rows.Add("STEEL", "S355");
        Click(form, "runButton_Click");
        Assert.Equal(new[] { "STEEL" }, Texts(drawing.Sheets[1].SheetView));
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Reporting.SheetWriter);
        Field<DataGridView>(form, "replaceGrid").Rows.Clear();
        form.Close();
    }

    // DrawingSetupTool.DrawingSetupForm (id 326): sheet names, rebuild and PDF of the drawings listed in its toolbar panel.
    private static Form OpenDrawingSetup()
    {
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(326, false);
        form.Show();
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void DrawingSetupForm_RenamesSheetsFromThePatternAndWritesThePdf()
    {
        string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "r3b-setup-" + Guid.NewGuid().ToString("N"));
        string output = System.IO.Path.Combine(folder, "out");
        System.IO.Directory.CreateDirectory(output);
        DrawingDocument drawing = ActiveDrawing(System.IO.Path.Combine(folder, "frame.slddrw"));
        drawing.Save();
        var form = OpenDrawingSetup();
        // The file-name and sheet-name tokens of SheetNameForm (placeholder texts).
        Field<TextBox>(form, "sheetNameTextBox").Text = "{" + StringResources.StringTable.GetString(156160) + "}-{" + StringResources.StringTable.GetString(156228) + "}";
        Field<TextBox>(form, "basePathTextBox").Text = output;
        Field<CheckBox>(form, "settingControl01").Checked = true;
        Field<CheckBox>(form, "settingControl04").Checked = true;
        var panel = Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm");
        panel.AddFiles(new[] { drawing.GetPathName() });
        Field<Button>(form, "control08").PerformClick();
        Assert.Equal("frame.slddrw: done", panel.OutputTextBox.Lines.Last());
        Assert.Equal(new[] { "frame-Sheet1", "frame-Sheet2" }, drawing.Sheets.Select(sheet => sheet.Name));
        Assert.True(System.IO.File.Exists(System.IO.Path.Combine(output, "frame.pdf")));
        form.Close();
    }

    [Fact]
    public void DrawingSetupForm_LoadDropsANameWithoutTheTokenAndAMissingFolder_AndRefusesAPart()
    {
        var form = OpenDrawingSetup();
        Field<TextBox>(form, "sheetNameTextBox").Text = "plain";
        Field<TextBox>(form, "basePathTextBox").Text = "/tmp/r3b-no-such-folder";
        Click(form, "OnApplyClicked");
        Assert.Equal("", Field<TextBox>(form, "sheetNameTextBox").Text);
        Assert.Equal("", Field<TextBox>(form, "basePathTextBox").Text);
        // The right panel is shown, so the default-directory box is locked off.
        Assert.False(Field<CheckBox>(form, "defaultDirectoryCheckBox").Enabled);
        var run = form.GetType().GetMethod("ProcessDrawing", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.Equal(StringResources.StringTable.GetString(86734), run.Invoke(form, new object[] { new PartDocument(new SldWorksApplication(), "/tmp/r3b-setup.sldprt"), false }));
        form.Close();
    }

    // DrawingLayers.LayerSettingsForm (id 327): the batch version of the layer run, on a background worker.
    private static Form RunLayerBatch(params string[] files)
    {
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(327, false);
        Field<ListBox>(form, "fileListBox").Items.AddRange(files);
        var worker = Field<System.ComponentModel.BackgroundWorker>(form, "layerWorker");
        // Unlicensed, the run button starts nothing; the run is driven behind that check.
        Field<Button>(form, "control03").PerformClick();
        Assert.False(worker.IsBusy);
        form.GetType().GetMethod("StartLayerRun", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        for (int i = 0; i < 500 && (worker.IsBusy || !Field<Button>(form, "control03").Enabled); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        return form;
    }

    [Fact]
    public void LayerSettingsForm_ColoursEachComponentLayerFromTheGridInTurn()
    {
        DrawingDocument drawing = FrameDrawing(out SwView front, out SwView top);
        drawing.Save();
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(327, false);
        Field<RadioButton>(form, "colorTableRadio").Checked = true;
        Field<DataGridView>(form, "colorGrid").Rows.Add("255,0,0");
        Field<DataGridView>(form, "colorGrid").Rows.Add("0,0,255");
        RunLayerBatch(drawing.GetPathName());
        Assert.Equal(new[] { "bolt", "nut" }, drawing.Layers.Select(l => l.Name));
        // Packed as 65536 * B + 256 * G + R.
        Assert.Equal(new[] { 255, 255 * 65536 }, drawing.Layers.Select(l => l.Color));
        Assert.Equal("nut", top.ComponentDisplay["nut-2"].Layer);
        Assert.Equal("", Field<Label>(form, "control10").Text);
        form.Close();
    }

    [Fact]
    public void LayerSettingsForm_ListsWhatIsNoDrawingAndDropRefusesOtherFiles()
    {
        var part = new PartDocument(new SldWorksApplication(), "/tmp/r3b-batch.sldprt");
        part.Save();
        var form = RunLayerBatch(part.GetPathName(), "/tmp/r3b-batch-none.slddrw");
        string message = StringResources.StringTable.GetString(31906);
        Assert.Equal("r3b-batch.sldprt: " + message + "\r\nr3b-batch-none.slddrw: " + message, Field<Label>(form, "control10").Text);
        // The drop keeps files with the drawing extension, a hidden text: a name ending with its placeholder (S16488) passes.
        var list = Field<ListBox>(form, "fileListBox");
        list.Items.Clear();
        string drawing = "/tmp/r3b-batch.S16488";
        System.IO.File.WriteAllText(drawing, "");
        var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { part.GetPathName(), drawing }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        form.GetType().GetMethod("FileListDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, drop });
        Assert.Equal(new object[] { drawing }, list.Items.Cast<object>());
        System.IO.File.Delete(drawing);
        form.Close();
    }
}
