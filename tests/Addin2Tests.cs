// Tests of the 002_TaltaZo add-in, driven through the host example (stubs/SolidWorks/Host) as it connects the add-in,
// on stand-in documents made in a temp folder. The add-in's hidden texts run on their placeholders ("S" + id): its
// settings compare lower-cased values with them, so every "on"/"off" test reads the setting as unset.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorksHost;
using Xunit;

public class Addin2Tests : IDisposable
{
    // The handlers take a path as local only when it holds a '\\': the files here are named "w\\<name>" in a temp folder.
    private readonly string dir = Path.Combine(Path.GetTempPath(), "addin2-" + Guid.NewGuid().ToString("N"));
    private readonly AddinHost host;

    static Addin2Tests()
    {
        // The settings store's file (My Documents + its hidden name): a user's settings with the store's section.
        File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "S1012", "<settings><S1186 /></settings>");
        // The right-click items' icons beside the add-in (without them it reports the first one missing).
        string addinDir = Path.GetDirectoryName(typeof(TaltaZo.SwAddin).Assembly.Location);
        foreach (string icon in new[] { "Popup1.bmp", "Popup2.bmp" })
        {
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(16, 16)) bitmap.Save(Path.Combine(addinDir, icon));
        }
    }

    public Addin2Tests()
    {
        Directory.CreateDirectory(Path.Combine(dir, "w"));
        File.Delete(LockFile);
        host = new AddinHost(typeof(TaltaZo.SwAddin).Assembly.Location);
        SolidWorksAuthorTagging.SolidWorksAuthorWriter.SeparatorIndex = -1;
    }

    public void Dispose()
    {
        host.Disconnect();
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
        File.Delete(LockFile);
        Directory.Delete(dir, true);
    }

    private static string LockFile => TaltaZo.Model.SwTools.SwEventsFrame.GetConfigPath() + "\\lock.dat";
    private TaltaZo.SwAddin Addin => (TaltaZo.SwAddin)host.Addin;
    private string PathOf(string name) => Path.Combine(dir, "w\\" + name);

    [Fact]
    public void ConnectRegistersTheCommandGroupAndHooksDocumentsDisconnectRemovesThem()
    {
        SwDocument part = host.Open(MakeFile("a.sldprt"));
        Assert.True(host.Connect());
        SwDocument assembly = host.New("assembly.asmdot");

        Assert.Equal(31, host.App.Commands.Groups.Single(g => g.UserID == 77).Items.Count);
        Assert.Equal("GongNeng1", host.CommandItems()[0].CallbackFunction);
        Assert.Equal(new[] { "GongNeng301", "GongNeng401" }, host.App.MainFrame.PopupItems.Select(i => i.CallbackFunction));
        Assert.IsType<TaltaZo.PartEventHandler>(Addin.OpenDocs[part]);
        Assert.IsType<TaltaZo.AssemblyEventHandler>(Addin.OpenDocs[assembly]);

        host.Disconnect();
        Assert.Empty(host.App.Commands.Groups);
        Assert.Empty(Addin.OpenDocs);
    }

    [Fact]
    public void WithLockFileConnectShowsTheDisabledMessageAndAddsNoCommands()
    {
        File.WriteAllText(LockFile, "");
        string message = null;
        using (Timer watch = WatchDialogs(text => message = text, DialogResult.OK))
        {
            Assert.True(host.Connect());
        }
        Assert.NotNull(message);
        Assert.Empty(host.CommandItems());
        Assert.Null(Addin.OpenDocs);
        // Its disconnect then fails on the command manager it never got (as the start file's comment says).
        Assert.Throws<NullReferenceException>(() => host.Disconnect());
    }

    [Fact]
    public void ACommandItemOpensTheToolOfItsTagOnlyWithAnActiveDocument()
    {
        host.Connect();
        Assert.False(host.Click("修改构型名称"));   // enabled only when a document is active
        host.Open(MakeFile("a.sldprt"));
        Assert.True(host.Click("修改构型名称"));
        Assert.Contains(Application.OpenForms.Cast<Form>(), f => Equals(f.Tag, 1));
    }

    [Fact]
    public void SaveAsOfAPartAnsweredYesSavesItsDrawingUnderTheNewNameWithTheReferenceRepointed()
    {
        // The part handler's drawing extension is the literal ".SLCBOX"; the stand-in types documents by extension, so
        // the drawing is made and opened here as a drawing document.
        string oldPart = MakeFile("a.sldprt");
        string oldDrawing = PathOf("a.SLCBOX");
        File.WriteAllText(oldDrawing, new XElement("document", new XAttribute("type", 3),
            new XElement("view", new XAttribute("model", oldPart))).ToString());
        host.Connect();
        DrawingDocument drawing = new DrawingDocument(host.App, oldDrawing);
        host.App.Documents.Add(drawing);
        SwDocument part = host.Open(oldPart);
        string prompt = null;
        using (Timer watch = WatchDialogs(text => prompt = text, DialogResult.Yes))
        {
            Assert.True(host.SaveAs(part, PathOf("b.sldprt")));
        }

        Assert.NotNull(prompt);
        Assert.Equal(3, SolidWorksAuthorTagging.SolidWorksAuthorWriter.SeparatorIndex);
        Assert.True(File.Exists(PathOf("b.SLCBOX")));
        Assert.DoesNotContain(drawing, host.App.Documents);
        Assert.True(File.Exists(oldDrawing));
    }

    [Fact]
    public void SaveAsAnsweredNoLeavesTheDrawingAndTheAnswerIsKept()
    {
        string oldPart = MakeFile("a.sldprt");
        MakeFile("a.SLCBOX");
        host.Connect();
        SwDocument part = host.Open(oldPart);
        using (Timer watch = WatchDialogs(text => { }, DialogResult.No))
        {
            host.SaveAs(part, PathOf("b.sldprt"));
        }
        Assert.Equal(4, SolidWorksAuthorTagging.SolidWorksAuthorWriter.SeparatorIndex);
        Assert.False(File.Exists(PathOf("b.SLCBOX")));

        string prompt = null;
        using (Timer watch = WatchDialogs(text => prompt = text, DialogResult.Yes))
        {
            host.SaveAs(part, PathOf("c.sldprt"));   // the remembered No: no prompt, no drawing
        }
        Assert.Null(prompt);
        Assert.False(File.Exists(PathOf("c.SLCBOX")));
    }

    [Fact]
    public void AuthorPropertyIsTheNameTypedInTheUserNameDialog()
    {
        using (LoginApp.LoginForm form = new LoginApp.LoginForm())
        {
            form.Show();
            form.Controls.OfType<TextBox>().Single().Text = " Li Wei ";
            form.Controls.OfType<Button>().Single().PerformClick();
        }
        host.Connect();
        SwDocument part = host.New("part.prtdot");
        // On the first save the handler writes it when the auto-author setting is on (never on with the placeholders);
        // the writer it calls:
        SolidWorksAuthorTagging.SolidWorksAuthorWriter.ApplyAuthorProperty(part);
        Assert.True(host.SaveAs(part, PathOf("new.sldprt")));

        Assert.Equal("Li Wei", host.Open(part.GetPathName()).PropertiesOf("Default")["Author"]);
    }

    [Fact]
    public void PropertyManagerPageShowsItsTwoGroupsWithTheirControls()
    {
        host.Connect();
        Addin.AddPMP();
        Addin.ShowPMP();

        SwPropertyManagerPage page = host.App.ShownPage;
        Assert.Equal(new[] { 6, 3 }, page.Groups.Select(g => g.Controls.Count));
        Assert.Equal(new[] { "A1", "A2", "A3", "A4" }, page.Groups[0].Controls.Last().Items);
        Assert.Equal(50, page.Groups[1].Controls[1].Value);
    }

    private string MakeFile(string name)
    {
        string path = PathOf(name);
        File.WriteAllText(path, "");
        return path;
    }

    /// <summary>Reports the text of any modal window that opens while it runs, and answers it.</summary>
    private static Timer WatchDialogs(Action<string> seen, DialogResult answer)
    {
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                seen(f.Text);
                f.DialogResult = answer;
            }
        };
        timer.Start();
        return timer;
    }
}
