using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>
/// The project-folder browser (App.ConfigEditor.MainForm, id 910). Its hidden texts are placeholders, the path
/// separator too ("S20140"), so the project root is the folder named library + "S20140S20140", a root node's folder is
/// that root followed directly by its name, and a file node's path is its folder + "S20140" + its name. Only a folder
/// holding the marker file ("S66014", naming the listed extension) gets file nodes (the other extension rules compare
/// with placeholders).
/// </summary>
public class ProjectFolderBrowserTests : IDisposable
{
    readonly string top = Path.Combine(Path.GetTempPath(), "r15c-" + Guid.NewGuid().ToString("N"));
    readonly string root;
    readonly SldWorksApplication app;

    public ProjectFolderBrowserTests()
    {
        string library = Path.Combine(top, "lib");
        root = library + "S20140S20140";
        Directory.CreateDirectory(Path.Combine(root, "Bolts"));
        Directory.CreateDirectory(Path.Combine(root, "01_Nuts"));
        Directory.CreateDirectory(root + "Bolts");
        File.WriteAllText(Path.Combine(root + "Bolts", "S66014"), ".sldprt");
        File.WriteAllText(Path.Combine(root + "Bolts", "m6.sldprt"), "");
        app = (SldWorksApplication)Microsoft.VisualBasic.Interaction.CreateObject("SldWorks.Application");
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.AttachAndShowApp(app);
        AppStorage.UserDataStore.strLibPath = library;
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        app.CloseAllDocuments(true);
        AppStorage.UserDataStore.strLibPath = "";
        Directory.Delete(top, true);
    }

    string PartPath => root + "BoltsS20140m6.sldprt";

    static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    static Form Open()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(910, false);
        form.Show();
        Application.DoEvents();
        return form;
    }

    static TreeView Tree(Form form) => Field<TreeView>(form, "configTree");

    /// <summary>Selects the Bolts folder (filling it) and then its part node m6.</summary>
    static TreeNode SelectPart(Form form)
    {
        TreeNode bolts = Tree(form).Nodes.Cast<TreeNode>().First(n => n.Name == "Bolts");
        Tree(form).SelectedNode = bolts;
        bolts.Expand(); // as a click on its expander: else selecting the child expands it and selects it again
        TreeNode part = bolts.Nodes[0];
        Tree(form).SelectedNode = part;
        return part;
    }

    static void Menu(Form form, int index) => Tree(form).ContextMenuStrip.Items[index].PerformClick();

    /// <summary>A stand-in part with a custom property and a second configuration, saved at path.</summary>
    void MakePart(string path)
    {
        ModelDoc2 doc = (ModelDoc2)app.NewDocument("part.prtdot", 0, 0, 0);
        doc.Extension.get_CustomPropertyManager("").Add3("Material", 30, "Steel", 1);
        doc.AddConfiguration3("Alt", "", "", 0);
        doc.SaveAs(path);
        app.CloseAllDocuments(true);
    }

    [Fact]
    public void TreeAndGalleryListTheProjectFolders()
    {
        Form form = Open();
        Assert.Equal(new[] { "01_Nuts", "Bolts" }, Tree(form).Nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(n => n));
        // a short numeric prefix is cut from the shown text
        Assert.Contains("Nuts", Tree(form).Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(2, Field<List<PictureBox>>(form, "pictureBoxes").Count(p => p.Visible));
    }

    [Fact]
    public void FolderNodeListsItsModelsAndFileNodeShowsItsDetail()
    {
        Form form = Open();
        TreeNode part = SelectPart(form);
        Assert.Equal("m6", part.Text);
        Assert.Equal(4, part.ImageIndex);
        Assert.True(Field<Label>(form, "fileNodeCache").Visible);
        Assert.Equal("m6", Field<Label>(form, "fileNodeCache").Text);
    }

    [Fact]
    public void OpenDocumentOpensTheNodesModel()
    {
        MakePart(PartPath);
        Form form = Open();
        SelectPart(form);
        Menu(form, 0);
        Assert.Equal(PartPath, ((ModelDoc2)app.ActiveDoc).GetPathName());
    }

    [Fact]
    public void CleanBranchClearsPropertiesAndConfigurationsAndStampsTheFile()
    {
        MakePart(PartPath);
        Form form = Open();
        SelectPart(form);
        Menu(form, 13);
        int errors = 0, warnings = 0;
        ModelDoc2 doc = app.OpenDoc6(PartPath, 1, 0, "", ref errors, ref warnings);
        Assert.Null(doc.Extension.get_CustomPropertyManager("").GetNames());
        Assert.Equal(1, doc.GetConfigurationCount());
        Assert.Equal(2012, File.GetLastWriteTime(PartPath).Year);
    }

    [Fact]
    public void CleanBranchSkipsANodeWhoseFileIsMissing()
    {
        Form form = Open();
        SelectPart(form);
        Menu(form, 13);
        Assert.Null(app.ActiveDoc);
        Assert.Equal("", form.Text);
    }

    [Fact]
    public void DrawingDialogMakesTheActiveModelsDrawing()
    {
        MakePart(PartPath);
        Form form = Open();
        SelectPart(form);
        int errors = 0, warnings = 0;
        app.OpenDoc6(PartPath, 1, 0, "", ref errors, ref warnings);
        Timer timer = new Timer { Interval = 200 };
        bool clicked = false;
        timer.Tick += (s, e) =>
        {
            // the sheet size is parsed with the placeholder separator: its error comes as a message box
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close();
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is SolidWorksDrawingTools.DrawingAutomationForm);
            if (dialog == null || clicked) return;
            clicked = true;
            dialog.BeginInvoke((Action)(() =>
            {
                Field<Button>(dialog, "activeModelButton").PerformClick();
                Field<Button>(dialog, "startButton").PerformClick();
            }));
        };
        timer.Start();
        Field<ToolStrip>(form, "pendingWork").Items[3].PerformClick();
        timer.Stop();
        Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(PartPath), Path.GetFileNameWithoutExtension(PartPath) + ".slddrw")));
    }

    [Fact]
    public void DrawingDialogsActiveModelButtonWithNoDocumentOpenDoesNothing()
    {
        Form dialog = new SolidWorksDrawingTools.DrawingAutomationForm("");
        dialog.Show();
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
        timer.Start();
        Field<Button>(dialog, "activeModelButton").PerformClick();
        timer.Stop();
        Assert.Null(app.ActiveDoc);
        Assert.True(dialog.Visible);
    }

    [Fact]
    public void DetailsShowTheNodesDataFile()
    {
        File.WriteAllText(root + "BoltsS20140m6.xml", "<NewDataSet><S66426><S372>D1@Sketch1</S372><S398>D1</S398></S66426></NewDataSet>");
        Form form = Open();
        SelectPart(form);
        Menu(form, 4);
        Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is SheetEditor.SheetEditorForm);
    }

    [Fact]
    public void LongCaptionIsCutToFourteenCharacters()
    {
        Directory.CreateDirectory(Path.Combine(root, "AVeryLongProjectFolderName"));
        Form form = Open();
        Assert.Contains("AVeryLongProjeS449016", Field<List<Label>>(form, "labels").Select(l => l.Text));
    }
}
