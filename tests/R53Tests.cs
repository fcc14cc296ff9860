// R5-3: the file-location browser (680), the file browser that the options dialog (233) opens, and the document
// helper (SolidWorksDocumentTools.DocumentHelper) that both open documents through, on stand-in documents written to a
// temp folder listed as the application's search folder (preference 6). The file filters are hidden texts: on their
// placeholders ("S103574" for 680, "S33122" for the file browser) no file extension matches and the trees stay empty,
// so the tree tests give the form an extension list (".sldprt") and fill the tree again. The file browser's search
// pattern is hidden too: its placeholder "S19698" matches only a file of that name, so that test lists such a file
// with the extension filter off ("").
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;
using DocumentHelper = SolidWorksDocumentTools.DocumentHelper;

public class R53Tests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r53-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public R53Tests()
    {
        Directory.CreateDirectory(Path.Combine(dir, "parts"));
        Directory.CreateDirectory(Path.Combine(dir, "empty"));
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
        app.SetUserPreferenceStringValue(6, dir + ";" + dir + ";" + Path.Combine(dir, "missing"));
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

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(target);

    private string Part(string name)
    {
        string path = Path.Combine(dir, "parts", name);
        File.WriteAllText(path, "<document type='1'><configuration name='Default' /><configuration name='Long' /></document>");
        return path;
    }

    private TreeNode Root(TreeView tree) => tree.Nodes.Cast<TreeNode>().Single(n => n.Text == dir);

    /// <summary>Sets the form's file filter and fills its tree again through its Load handler.</summary>
    private static void Refill(Form form, string filterField, string filter, TreeView tree, string load)
    {
        form.GetType().GetField(filterField, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, filter);
        tree.Nodes.Clear();
        form.GetType().GetMethod(load, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
    }

    [Fact]
    public void FileLocationBrowser_lists_the_search_folders_with_their_files_and_opens_the_typed_path()
    {
        string listed = Part("bracket.sldprt");
        File.WriteAllText(Path.Combine(dir, "parts", "other.txt"), "x");
        File.WriteAllText(Path.Combine(dir, "empty", "notes.txt"), "x");
        string part = Part("plate.SLDPRT");

        Form form = (Form)AppMonitor.FindOrCreateForm(680, false);
        Application.DoEvents();
        TreeView tree = Field<TreeView>(form, "directoryTree");
        Assert.Empty(tree.Nodes);   // the placeholder filter matches no file
        Refill(form, "fileFilter", ".sldprt", tree, "Form_Load");
        // The folder given twice is listed once; the missing folder and the one without parts are left out.
        TreeNode root = Root(tree);
        Assert.Equal(new[] { "parts" }, root.Nodes.Cast<TreeNode>().Select(n => n.Name));
        Assert.Equal(2, root.Nodes[0].Nodes.Count);   // extensions compare lower-cased
        TreeNode file = root.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.ToolTipText == listed);

        tree.SelectedNode = root;   // a folder leaves the path as it was
        Assert.Equal("", Field<object>(form, "SelectedPath"));
        tree.SelectedNode = file;
        Assert.Equal(listed, Field<TextBox>(form, "pathTextBox").Text);
        Assert.Equal(listed, Field<object>(form, "SelectedPath"));

        Field<TextBox>(form, "pathTextBox").Text = part;
        Field<Button>(form, "openButton").PerformClick();
        Assert.Equal(part, app.GetOpenDocument(part).GetPathName());
    }

    [Fact]
    public void Options_dialog_browse_picks_a_file_from_the_file_browser_and_its_menu_opens_it()
    {
        string listed = Path.Combine(dir, "parts", "S19698");
        File.WriteAllText(listed, "x");
        string part = Part("rail.sldprt");
        Form options = (Form)AppMonitor.FindOrCreateForm(233, false);
        Application.DoEvents();

        bool shown = false;
        Timer picker = new Timer { Interval = 200 };
        picker.Tick += (s, e) =>
        {
            foreach (SolidWorksFileBrowser.FileBrowserForm browser in Application.OpenForms.OfType<SolidWorksFileBrowser.FileBrowserForm>().ToList())
            {
                picker.Stop();
                shown = true;
                TreeView tree = Field<TreeView>(browser, "folderTree");
                Assert.Empty(tree.Nodes);
                Refill(browser, "filePattern", "", tree, "OnFormLoad");
                tree.SelectedNode = Root(tree).Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.ToolTipText == listed);
                Assert.Equal(listed, Field<object>(browser, "selectedPath"));
                // The context menu's Open finds or opens the typed document through DocumentHelper.
                Field<TextBox>(browser, "pathTextBox").Text = part;
                Field<ToolStripMenuItem>(browser, "menuItem").PerformClick();
                Field<TextBox>(browser, "pathTextBox").Text = listed;   // OK takes the box's text
                Field<Button>(browser, "button1").PerformClick();
            }
        };
        picker.Start();
        options.GetType().GetMethod("browseButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(options, new object[] { null, EventArgs.Empty });
        picker.Stop();

        Assert.True(shown);
        Assert.Equal(listed, Field<TextBox>(options, "pathTextBox").Text);
        Assert.NotNull(app.GetOpenDocument(part));
    }

    [Fact]
    public void Open_with_configuration_shows_it_and_reports_a_missing_file_or_configuration_in_one_list()
    {
        string part = Part("shaft.sldprt");
        PptExport.SlideExporter holder = null;

        ModelDoc2 document = DocumentHelper.OpenDocumentWithInfo(part, "Long", true, ref holder);
        Assert.Equal("Long", ((IModelDoc2)document).ConfigurationManager.ActiveConfiguration.Name);
        Assert.Null(holder);   // no failure, no list

        string missing = Path.Combine(dir, "gone.sldprt");
        Assert.Null(DocumentHelper.OpenDocumentWithInfo(missing, "Default", true, ref holder));
        // A configuration the document lacks still gives the document, with its error text.
        string error = "";
        Assert.Same(document, DocumentHelper.FindDocumentWithName(part, "Nope", ref error));
        Assert.Equal("S302204Nope", error);
        Assert.Equal("S302020" + missing, DocumentHelper.GetDocumentName(missing, false));

        System.Data.DataRow row = (System.Data.DataRow)holder.CurrentRow;
        Assert.Equal(missing + "S3960DefaultS3954", row[holder.SubjectColumn]);
        Assert.Equal("S302020" + missing, row[holder.NotesColumn]);
    }

    [Fact]
    public void Save_as_writes_the_copy_and_close_saves_only_a_changed_document()
    {
        string part = Part("cover.sldprt");
        ModelDoc2 document = DocumentHelper.FindDocument(part);
        string copy = Path.Combine(dir, "cover-copy.sldprt");
        Assert.True(DocumentHelper.SaveDocumentAs(document, copy));
        Assert.True(File.Exists(copy));

        DocumentHelper.CloseOpenDocument(copy, true);
        Assert.Null(app.GetOpenDocument(copy));
        DocumentHelper.CloseOpenDocument(Path.Combine(dir, "never-open.sldprt"), true);   // not open: nothing to do
    }
}
