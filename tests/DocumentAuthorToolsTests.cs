using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>DocumentAuthorTools: the author/deck window (922) opened through the launcher's id table and run on stand-in
/// documents: the add-author step, the licence gate of the update/export runs, and those runs below the gate.</summary>
public class DocumentAuthorToolsTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r25a-" + Guid.NewGuid().ToString("N"));
    private readonly SolidWorks.Interop.sldworks.SldWorksApplication app = new SolidWorks.Interop.sldworks.SldWorksApplication();
    private readonly string authorName = Factories.SettingsStore2.bAutoAddAuthorPPTName;

    public DocumentAuthorToolsTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
        Factories.SettingsStore2.bAutoAddAuthorPPTName = "Author";
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        Factories.SettingsStore2.bAutoAddAuthorPPTName = authorName;
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    // A stand-in part with a cut list holding one cut-list folder, opened (it becomes the active document).
    private SolidWorks.Interop.sldworks.ModelDoc2 OpenPart(string name)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, "<document type='1'><configuration name='Default' /><feature name='Boss1' type='Extrusion' />" +
            "<feature name='Cut list' type='SolidBodyFolder'><feature name='Folder1' type='CutListFolder' /></feature></document>");
        return BinderServices.SolidWorksSessionManager.OpenDocument(path, true);
    }

    private static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    private static string Property(SolidWorks.Interop.sldworks.CustomPropertyManager manager, string name)
    {
        string value, resolved;
        manager.Get4(name, false, out value, out resolved);
        return value;
    }

    // Runs one of the form's progress actions on the active document through its progress dialog, as its buttons do.
    private static string RunAction(Form form, string action)
    {
        form.GetType().GetField("slideExporter", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new PptExport.SlideExporter());
        var dialog = Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog");
        var run = (AuthorPanelTools.ProgressDialog.ActionKind)Delegate.CreateDelegate(typeof(AuthorPanelTools.ProgressDialog.ActionKind), form, action);
        dialog.Run(Field<object>(form, "slideExporter"), new Button(), run, null);
        return dialog.OutputTextBox.Text;
    }

    [Fact]
    public void AddAuthor_writes_the_author_into_the_active_document()
    {
        var part = OpenPart("a.sldprt");
        Form form = (Form)AppMonitor.FindOrCreateForm(922, false);
        Assert.IsType<DocumentAuthorTools.AuthorPropertiesForm>(form);
        // The progress dialog's panel shows inside the window.
        Assert.Same(Field<Control>(form, "progressContainer"), Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog").ContentPanel.Parent);
        Field<TextBox>(form, "nameTextBox").Text = "Alice";
        Field<Button>(form, "addButton").PerformClick();
        Assert.Equal("Alice", Property(part.Extension.get_CustomPropertyManager(""), "Author"));
        Assert.True(part.GetSaveFlag());
        Assert.Equal("a.sldprt: done", Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog").OutputTextBox.Text);
    }

    /// <summary>The property name is the one kept in the settings file (settings.xml, under the member's name).</summary>
    [Fact]
    public void AddAuthor_names_the_property_as_the_settings_file_keeps_it()
    {
        SettingsStore.SettingsManager.SaveSetting("bAutoAddAuthorPPTName", "Writer", true);
        var part = OpenPart("c.sldprt");
        Form form = (Form)AppMonitor.FindOrCreateForm(922, false);
        Field<TextBox>(form, "nameTextBox").Text = "Alice";
        Field<Button>(form, "addButton").PerformClick();
        Assert.Equal("Alice", Property(part.Extension.get_CustomPropertyManager(""), "Writer"));
    }

    [Fact]
    public void AddAuthor_does_nothing_without_an_author_or_without_the_property_name()
    {
        var part = OpenPart("b.sldprt");
        Form form = (Form)AppMonitor.FindOrCreateForm(922, false);
        Field<TextBox>(form, "nameTextBox").Text = "";
        // The add button is off while the name box is empty; the handler itself refuses as well.
        Assert.False(Field<Button>(form, "addButton").Enabled);
        form.GetType().GetMethod("OnAddAuthorClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        form.Close();
        // No property name in the settings (read when the window opens): nothing is written either.
        Factories.SettingsStore2.bAutoAddAuthorPPTName = "";
        form = (Form)AppMonitor.FindOrCreateForm(922, false);
        Field<TextBox>(form, "nameTextBox").Text = "Alice";
        Field<Button>(form, "addButton").PerformClick();
        Assert.Equal("", Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog").OutputTextBox.Text);
        Assert.Empty((string[])part.Extension.get_CustomPropertyManager("").GetNames() ?? new string[0]);
    }

    [Fact]
    public void Unlicensed_the_update_and_export_runs_stay_off()
    {
        OpenPart("c.sldprt");
        Form form = (Form)AppMonitor.FindOrCreateForm(922, false);
        // No stored licence: the update button and the licensed links are disabled, and the export button's run is refused.
        Assert.False(Field<Button>(form, "actionButton").Enabled);
        Assert.False(Field<Control>(form, "licensedControl1").Enabled);
        Field<Button>(form, "control01").PerformClick();
        Assert.Equal("", Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog").OutputTextBox.Text);
    }

    [Fact]
    public void Update_run_writes_the_author_into_cut_list_folders_and_saves_only_then()
    {
        var part = OpenPart("d.sldprt");
        string path = part.GetPathName();
        Form form = (Form)AppMonitor.FindOrCreateForm(922, false);
        Field<TextBox>(form, "nameTextBox").Text = "Bob";
        // One cut-list folder took the author: the count is the result, and the part was saved with it.
        Assert.Equal("d.sldprt: 1", RunAction(form, "UpdateAction"));
        Assert.Contains("value=\"Bob\"", File.ReadAllText(path));
        // Every feature is a deck row, with its 1-based index.
        DataTable rows = (DataTable)Field<PptExport.SlideExporter>(form, "slideExporter").PageTable;
        Assert.Equal(3, rows.Rows.Count);

        // Without an author no folder changes: count 0, no save.
        File.WriteAllText(path, File.ReadAllText(path).Replace("Bob", "Old"));
        app.CloseDoc(path);
        OpenPart("e.sldprt");
        Field<TextBox>(form, "nameTextBox").Text = "";
        Assert.Equal("e.sldprt: 0", RunAction(form, "UpdateAction"));
    }

    [Fact]
    public void Export_run_writes_a_deck_row_for_the_document_and_in_mode_3_one_per_file_of_the_folder()
    {
        var part = OpenPart("f.sldprt");
        File.WriteAllText(Path.Combine(dir, "g.txt"), "");
        Form form = (Form)AppMonitor.FindOrCreateForm(922, false);
        Assert.Equal("f.sldprt: done", RunAction(form, "ExportAction"));
        Assert.Single(((DataTable)Field<PptExport.SlideExporter>(form, "slideExporter").PageTable).Rows.Cast<DataRow>());

        form.GetType().GetField("exportMode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 3);
        form.GetType().GetField("currentPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, dir.Replace('/', '\\'));
        RunAction(form, "ExportAction");
        // The document's row, then f.sldprt and g.txt from the folder.
        Assert.Equal(3, ((DataTable)Field<PptExport.SlideExporter>(form, "slideExporter").PageTable).Rows.Count);
    }

    [Fact]
    public void The_deck_link_points_beside_the_active_document_or_into_the_mode_3_folder()
    {
        OpenPart("h.sldprt");
        Form form = (Form)AppMonitor.FindOrCreateForm(922, false);
        Assert.Equal(Path.Combine(dir, "h.pptx"), Field<LinkLabel>(form, "saveLocationLink").Tag);
        // A rooted folder path is a Windows one (MONO_IOMAP maps it).
        string other = dir.Replace('/', '\\');
        Field<TextBox>(form, "pathTextBox").Text = other;
        Field<RadioButton>(form, "modeRadio3").Checked = true;
        Assert.True(Field<TextBox>(form, "pathTextBox").Enabled);
        Assert.Equal(Path.Combine(other, "h.pptx"), Field<LinkLabel>(form, "saveLocationLink").Tag);
    }

    [Fact]
    public void Create_folder_makes_the_pressed_links_folder_in_the_users_folder()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(922, false);
        // A right press on folder link 2 picks its folder without opening it; the folder name is the hidden S409632,
        // the link's part the hidden S409614 and the link text's last character.
        form.GetType().GetMethod("OnFolderLinkMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { Field<Control>(form, "control12"), new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) });
        Field<Button>(form, "control08").PerformClick();
        // No shared folder is set and the user's folder is writable, so the user's folder is the target.
        string user = AppStorage.UserDataStore.GetDataFilePath();
        Assert.Equal(user, Field<object>(form, "targetFolder"));
        Assert.True(Directory.Exists(user + "S409632S4096142"));
        Directory.Delete(user + "S409632S4096142");
    }
}
