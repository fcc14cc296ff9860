using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>The slide/notes table that the PPT
/// export writes its rows into (DrawingDocs.SlideExporter), and the bulk custom-property editor (542) run on stand-in documents.</summary>
public class PropertiesAndOfficeTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r25-" + Guid.NewGuid().ToString("N"));
    private readonly SolidWorks.Interop.sldworks.SldWorksApplication app = new SolidWorks.Interop.sldworks.SldWorksApplication();

    public PropertiesAndOfficeTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    // Opens a stand-in document (it becomes the active one) with properties given as configuration/name/value triples.
    private SolidWorks.Interop.sldworks.ModelDoc2 Open(string name, int type, params string[] properties)
    {
        string xml = "<document type='" + type + "'><configuration name='Default' /><configuration name='Other' />";
        for (int i = 0; i < properties.Length; i += 3)
        {
            xml += "<property configuration='" + properties[i] + "' name='" + properties[i + 1] + "' value='" + properties[i + 2] + "' />";
        }
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml + "</document>");
        return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(path);
    }

    private static Dictionary<string, string> Saved(string path, string configuration)
    {
        var doc = System.Xml.Linq.XDocument.Load(path);
        return doc.Root.Elements("property").Where(e => (string)e.Attribute("configuration") == configuration)
            .ToDictionary(e => (string)e.Attribute("name"), e => (string)e.Attribute("value"));
    }

    // Opens the property editor as the launcher does, fills its name/value grid and runs the pass of the given page.
    private Form RunEditor(int page, Action<Form> options, params string[] rows)
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(542, false);
        TabControl tabs = Field<TabControl>(form, "mainTabControl");
        tabs.SelectedIndex = page;
        DataGridView grid = (DataGridView)Field<object>(form, "sharedControl");
        Assert.Same(tabs.SelectedTab, grid.Parent);
        for (int i = 0; i < rows.Length; i += 2)
        {
            grid.Rows.Add(rows[i], rows[i + 1]);
        }
        options?.Invoke(form);
        Field<Button>(form, "runButton").PerformClick();
        return form;
    }

    private static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    [Fact]
    public void SlideTableRowsCutTheBaseFolderAndAppendByNameAndPosition()
    {
        var exporter = new DrawingDocs.SlideExporter();
        exporter.currentValue = @"C:\docs\";
        exporter.AppendRow(@"C:\docs\a.slddrw");
        exporter.WriteRecord(exporter.TitleColumn, "Part", false);
        exporter.WriteRecord(exporter.TitleColumn, "1", true);
        exporter.WriteRange(exporter.RowIndex, 5, false);
        exporter.WriteRange(exporter.RowIndex, 3, true);
        exporter.AppendRow(@"D:\b.sldprt");
        exporter.WriteRange(exporter.RowIndex, 2, true);

        DataTable table = exporter.DataTableSource;
        Assert.Equal(2, table.Rows.Count);
        Assert.Equal("a.slddrw", table.Rows[0][exporter.PathColumn]);
        Assert.Equal("Part1", table.Rows[0][exporter.TitleColumn]);
        Assert.Equal("8", table.Rows[0][exporter.RowIndex]);
        Assert.Equal(@"D:\b.sldprt", table.Rows[1][exporter.PathColumn]);
        Assert.Equal("2", table.Rows[1][exporter.RowIndex]);
    }

    [Fact]
    public void AWriteBeforeAnyRowStartsOneAndAnUnknownNameAddsAColumn()
    {
        var exporter = new DrawingDocs.SlideExporter();
        Assert.Equal("", exporter.ReadCellText("Extra", -1));
        exporter.WriteRecord("Extra", "y", false);
        exporter.WriteRange(exporter.RowIndex, 4, true);

        Assert.Single(exporter.DataTableSource.Rows);
        Assert.Equal(10, exporter.DataTableSource.Columns.Count);
        Assert.Equal("y", exporter.ReadCellText("Extra", -1));
        Assert.Equal("4", exporter.ReadCellText("", exporter.RowIndex));
        Assert.False(exporter.HasAuthorName("nobody"));
    }

    [Fact]
    public void PropertyEditor_replaces_text_in_values_and_names_of_the_active_configuration_and_saves()
    {
        var doc = Open("p.sldprt", 1, "Default", "Material", "Steel 1", "Default", "OldName", "Steel", "Other", "Material", "Steel", "", "Material", "Steel");
        Form form = RunEditor(0, f => { Field<RadioButton>(f, "textRadio").Checked = true; Field<CheckBox>(f, "replaceInNamesBox").Checked = true; },
            "Steel", "Iron", "Old", "New");

        Assert.Equal("2", Field<Label>(form, "statusLabel").Text);
        var active = Saved(doc.GetPathName(), "Default");
        Assert.Equal("Iron 1", active["Material"]);
        Assert.Equal("Iron", active["NewName"]);
        Assert.False(active.ContainsKey("OldName"));
        // Only the active configuration was in scope.
        Assert.Equal("Steel", Saved(doc.GetPathName(), "Other")["Material"]);
        Assert.Equal("Steel", Saved(doc.GetPathName(), "")["Material"]);
    }

    [Fact]
    public void PropertyEditor_whole_value_replacement_changes_only_values_that_equal_a_key()
    {
        var doc = Open("w.sldprt", 1, "Default", "Material", "Steel", "Default", "Note", "Steel 1");
        Form form = RunEditor(0, null, "Steel", "Iron");

        Assert.Equal("1", Field<Label>(form, "statusLabel").Text);
        Assert.Equal("Iron", Saved(doc.GetPathName(), "Default")["Material"]);
        Assert.Equal("Steel 1", Saved(doc.GetPathName(), "Default")["Note"]);
    }

    [Fact]
    public void PropertyEditor_adds_listed_properties_to_every_configuration_and_keeps_existing_ones_unless_told()
    {
        var doc = Open("a.sldasm", 2, "Default", "Author", "Ann", "Other", "Author", "Ann");
        Form form = RunEditor(1, f => Field<CheckBox>(f, "allConfigurationsBox").Checked = true, "Author", "Bob", "Project", "P1");

        Assert.Equal("2", Field<Label>(form, "statusLabel").Text);
        foreach (string configuration in new[] { "Default", "Other" })
        {
            Assert.Equal("Ann", Saved(doc.GetPathName(), configuration)["Author"]);
            Assert.Equal("P1", Saved(doc.GetPathName(), configuration)["Project"]);
        }
        Assert.Empty(Saved(doc.GetPathName(), ""));

        form.Close();
        form = RunEditor(1, f => Field<CheckBox>(f, "overwriteExistingBox").Checked = true, "Author", "Bob");
        Assert.Equal("Bob", Saved(doc.GetPathName(), "Default")["Author"]);
        Assert.Equal("Ann", Saved(doc.GetPathName(), "Other")["Author"]);
    }

    [Fact]
    public void PropertyEditor_deletes_the_unlisted_properties_of_a_drawing_from_its_file_level_only()
    {
        // A drawing has no configurations in scope: only its own (file-level) properties are touched.
        var doc = Open("d.slddrw", 3, "", "Keep", "1", "", "Drop", "2", "Default", "Drop", "3");
        Form form = RunEditor(1, f => { Field<RadioButton>(f, "deleteRadio").Checked = true; Field<CheckBox>(f, "keepListedBox").Checked = true; },
            "Keep", "");

        Assert.Equal("1", Field<Label>(form, "statusLabel").Text);
        Assert.Equal(new[] { "Keep" }, Saved(doc.GetPathName(), "").Keys);
        Assert.Equal("3", Saved(doc.GetPathName(), "Default")["Drop"]);
    }

    [Fact]
    public void PropertyEditor_does_nothing_without_an_active_document()
    {
        Form form = RunEditor(1, f => Field<RadioButton>(f, "deleteRadio").Checked = true, "Keep", "");
        Assert.Equal("", Field<Label>(form, "statusLabel").Text);
    }

    [Fact]
    public void Document_copy_replaces_an_old_copy_in_the_configured_display_mode()
    {
        // DocumentUtilities.SolidWorksDocumentHelper and DocumentExport.DocumentExporter: two versions of the same save-a-copy step.
        var doc = Open("p.sldprt", 1);
        var save = new Func<object, object, bool, object>[] { DocumentUtilities.SolidWorksDocumentHelper.SaveDocument, DocumentExport.DocumentExporter.SaveDocumentCopy };
        int width = BiVynccGWXvtW0PT1Ku.ValidationStatus.Timeout, width2 = ResourceSettings.RuntimeSettings.DefaultInterval;
        BiVynccGWXvtW0PT1Ku.ValidationStatus.Timeout = 0; ResourceSettings.RuntimeSettings.DefaultInterval = 0;
        try
        {
            foreach (var step in save)
            {
                string copy = Path.Combine(dir, "sub", "copy.sldprt");
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.WriteAllText(copy, "old");
                ((SolidWorks.Interop.sldworks.SwDocument)doc).DisplayMode = 4;
                Assert.Equal(copy, step(doc, copy, true));
                Assert.NotEqual("old", File.ReadAllText(copy));
                Assert.Equal(1, ((SolidWorks.Interop.sldworks.SwDocument)doc).DisplayMode);
                Directory.Delete(Path.GetDirectoryName(copy), true);
            }
        }
        finally
        {
            BiVynccGWXvtW0PT1Ku.ValidationStatus.Timeout = width; ResourceSettings.RuntimeSettings.DefaultInterval = width2;
        }
    }

    [Fact]
    public void Configuration_saver_leaves_the_model_untouched_while_unlicensed()
    {
        var doc = Open("c.sldprt", 1);
        DateTime written = File.GetLastWriteTimeUtc(doc.GetPathName());
        new ConfigurationExport.ConfigurationSaver().SaveAllConfigurations();
        Assert.Empty(((SolidWorks.Interop.sldworks.SwDocument)doc).RebuildSaveMarks);
        Assert.Equal(written, File.GetLastWriteTimeUtc(doc.GetPathName()));
    }

    // A drawing with one view of an assembly of bolt, bolt, nut (suppressed), nut; the drawing is the active document.
    private SolidWorks.Interop.sldworks.DrawingDocument Drawing(out SolidWorks.Interop.sldworks.SwView view)
    {
        string bolt = Path.Combine(dir, "bolt.sldprt"), nut = Path.Combine(dir, "nut.sldprt");
        new SolidWorks.Interop.sldworks.PartDocument(app, bolt).Save();
        new SolidWorks.Interop.sldworks.PartDocument(app, nut).Save();
        var frame = new SolidWorks.Interop.sldworks.AssemblyDocument(app, Path.Combine(dir, "frame.sldasm"));
        frame.AddComponent4(bolt, "", 0, 0, 0);
        frame.AddComponent4(bolt, "", 0, 0, 0);
        ((SolidWorks.Interop.sldworks.SwComponent)frame.AddComponent4(nut, "", 0, 0, 0)).Suppression = 0;
        frame.AddComponent4(nut, "", 0, 0, 0);
        frame.Save();
        var drawing = new SolidWorks.Interop.sldworks.DrawingDocument(app, Path.Combine(dir, "frame.slddrw"));
        view = drawing.CurrentSheet.AddView("Front", frame.GetPathName(), "");
        app.Documents.Add(drawing);
        app.Active = drawing;
        return drawing;
    }

    [Fact]
    public void AuthorPpt_check_puts_each_shown_component_on_its_layer_and_remove_mode_clears_them()
    {
        var drawing = Drawing(out var view);
        Form form = (Form)AppMonitor.FindOrCreateForm(543, false);
        form.GetType().GetMethod("CheckButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        // "bolt-1" and "bolt-2" share the layer "bolt"; the suppressed "nut-1" gets none; the check saves the drawing.
        Assert.Equal(new[] { "bolt", "nut" }, drawing.Layers.Select(l => l.Name));
        Assert.Equal("bolt", view.ComponentDisplay["bolt-2"].Layer);
        Assert.Equal("", view.ComponentDisplay["nut-1"].Layer);
        Assert.True(File.Exists(drawing.GetPathName()));

        // The remove button's settings: the pass the progress panel runs then takes every shown component off its layer.
        var flags = BindingFlags.NonPublic | BindingFlags.Instance;
        form.GetType().GetMethod("ApplySettings", flags).Invoke(form, new object[] { true });
        Assert.Equal("", form.GetType().GetMethod("ProcessDrawing", flags).Invoke(form, new object[] { drawing, true }));
        Assert.Equal("", view.ComponentDisplay["bolt-2"].Layer);
        // A part is no drawing: the pass names the fault instead.
        Assert.NotEqual("", form.GetType().GetMethod("ProcessDrawing", flags).Invoke(form, new object[] { Open("x.sldprt", 1), true }));
    }

    [Fact]
    public void AuthorPpt_check_puts_a_part_inside_a_subassembly_on_the_same_layer_as_at_top_level()
    {
        var drawing = Drawing(out var view);
        var frame = (SolidWorks.Interop.sldworks.AssemblyDocument)view.ReferencedDocument;
        string bolt = frame.Components[0].Path;
        var sub = (SolidWorks.Interop.sldworks.SwComponent)frame.AddComponent4(Path.Combine(Path.GetDirectoryName(bolt), "sub.sldasm"), "", 0, 0, 0);
        sub.AddChild("sub-1/bolt-1", bolt, "Default");
        frame.Save();
        Form form = (Form)AppMonitor.FindOrCreateForm(543, false);
        form.GetType().GetMethod("CheckButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        Assert.Equal(new[] { "bolt", "nut" }, drawing.Layers.Select(l => l.Name));
        Assert.Equal("bolt", view.ComponentDisplay["sub-1/bolt-1"].Layer);
    }
}
