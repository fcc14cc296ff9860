using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>Batch custom-property edit (PropertySync.PropertySyncForm, id 940) on the active stand-in part: replace
/// values by the mapping grid, replace text in names/values, add the grid rows as properties, delete keeping listed ones.</summary>
public class PropertySyncTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "r4bsync-" + Guid.NewGuid().ToString("N"));
    readonly SldWorksApplication app;

    public PropertySyncTests()
    {
        Directory.CreateDirectory(folder);
        app = (SldWorksApplication)Microsoft.VisualBasic.Interaction.CreateObject("SldWorks.Application");
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        Directory.Delete(folder, true);
    }

    /// <summary>A part (active) with the given properties on its active configuration "Default".</summary>
    SwDocument MakePart(params string[] nameValues)
    {
        string path = Path.Combine(folder, "p.sldprt");
        File.WriteAllText(path, "");
        int errors = 0, warnings = 0;
        SwDocument doc = (SwDocument)app.OpenDoc6(path, 1, 1, "", ref errors, ref warnings);
        for (int i = 0; i < nameValues.Length; i += 2) doc.PropertiesOf("Default")[nameValues[i]] = nameValues[i + 1];
        return doc;
    }

    static T Field<T>(object form, string name) => (T)typeof(PropertySync.PropertySyncForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    /// <summary>Opens the form as the launcher does, fills the grid, picks page and step, runs; returns the status text.</summary>
    static string Run(int page, string step, string[][] rows, params string[] options)
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(940, false);
        DataGridView grid = Field<DataGridView>(form, "control01");
        foreach (string[] row in rows) grid.Rows.Add(row);
        Field<TabControl>(form, "tabControl").SelectedIndex = page;
        Field<RadioButton>(form, step).Checked = true;
        foreach (string option in options) Field<CheckBox>(form, option).Checked = true;
        Field<Button>(form, "control06").PerformClick();
        return Field<Label>(form, "control07").Text;
    }

    [Fact]
    public void ReplaceValuesByMappingWritesAndSavesTheDocument()
    {
        SwDocument doc = MakePart("Material", "Steel", "Finish", "Steel plated");
        string status = Run(0, "control02", new[] { new[] { "Steel", "Aluminium" } });
        Assert.Equal("Aluminium", doc.PropertiesOf("Default")["Material"]);
        Assert.Equal("Steel plated", doc.PropertiesOf("Default")["Finish"]); // only a whole-value match counts
        Assert.EndsWith("1", status);
        Assert.Contains("Aluminium", File.ReadAllText(Path.Combine(folder, "p.sldprt")));
    }

    [Fact]
    public void ReplaceTextInNamesAndValues()
    {
        SwDocument doc = MakePart("SteelGrade", "Steel S235");
        Run(0, "control03", new[] { new[] { "Steel", "Iron" } }, "control15");
        Assert.Equal("Iron S235", doc.PropertiesOf("Default")["IronGrade"]);
        Assert.False(doc.PropertiesOf("Default").ContainsKey("SteelGrade"));
    }

    [Fact]
    public void ReplaceTextInNamesAppliesEveryKeyFoundInTheName()
    {
        SwDocument doc = MakePart("SteelGrade", "S235");
        Run(0, "control03", new[] { new[] { "Steel", "Iron" }, new[] { "Grade", "Class" } }, "control15");
        Assert.Equal("S235", doc.PropertiesOf("Default")["IronClass"]);
    }

    [Fact]
    public void AddPropertiesKeepsExistingUnlessOverwriteAndReachesDocumentLevel()
    {
        SwDocument doc = MakePart("Author", "Ann");
        Run(1, "control04", new[] { new[] { "Author", "Bob" }, new[] { "Project", "P1" } }, "control12");
        Assert.Equal("Ann", doc.PropertiesOf("Default")["Author"]);
        Assert.Equal("P1", doc.PropertiesOf("Default")["Project"]);
        Assert.Equal("Bob", doc.PropertiesOf("")["Author"]);
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        Run(1, "control04", new[] { new[] { "Author", "Bob" } }, "control13");
        Assert.Equal("Bob", doc.PropertiesOf("Default")["Author"]);
    }

    [Fact]
    public void DeleteKeepsListedOrUnlistedAsSet()
    {
        SwDocument doc = MakePart("Keep", "1", "Drop", "2");
        Run(1, "control05", new[] { new[] { "Keep", "" } }, "control19");
        Assert.Equal(new[] { "Keep" }, doc.PropertiesOf("Default").Keys.ToArray());
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        Run(1, "control05", new string[0][]);
        Assert.Empty(doc.PropertiesOf("Default"));
    }

    [Fact]
    public void NoActiveDocumentShowsTheNoticeAndChangesNothing()
    {
        List<string> notices = new List<string>();
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { notices.Add(f.Text); f.Close(); } };
        closer.Start();
        string status = Run(0, "control02", new[] { new[] { "A", "B" } });
        closer.Stop();
        Assert.Single(notices);
        Assert.Equal("", status);
    }
}

/// <summary>The context-menu front end of the document list (SettingsDialogs.MainForm, id 941).</summary>
public class DocumentListMenuTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "r4bmenu-" + Guid.NewGuid().ToString("N"));

    public DocumentListMenuTests()
    {
        Directory.CreateDirectory(folder);
        SldWorksApplication app = (SldWorksApplication)Microsoft.VisualBasic.Interaction.CreateObject("SldWorks.Application");
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        string path = Path.Combine(folder, "p.sldprt");
        File.WriteAllText(path, "");
        int errors = 0, warnings = 0;
        app.OpenDoc6(path, 1, 1, "", ref errors, ref warnings);
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        Directory.Delete(folder, true);
    }

    static T Field<T>(object form, string name) => (T)typeof(SettingsDialogs.MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    [Fact]
    public void RebuildListsTheActiveDocumentAndListActionSendsItToTheTextBox()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(941, false);
        ContextMenuStrip menu = Field<ContextMenuStrip>(form, "contextMenu");
        menu.Items[0].PerformClick(); // rebuild from the active document
        Assert.Contains("p.sldprt", Field<TextBox>(form, "SelectedValue").Text);
        Field<TextBox>(form, "SelectedValue").Text = "";
        menu.Items[16].PerformClick(); // list action: run the list command, hand the lines on
        Assert.Contains("p.sldprt", Field<TextBox>(form, "SelectedValue").Text);
    }
}
