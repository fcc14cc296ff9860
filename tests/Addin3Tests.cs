// Tests of the 003_ZalneVel add-in, driven through the host example (stubs/SolidWorks/Host) as it connects the add-in,
// on stand-in documents made in a temp folder. The add-in's hidden texts run on their placeholders ("S" + id).
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorksHost;
using Xunit;

public class Addin3Tests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "addin3-" + Guid.NewGuid().ToString("N"));
    private readonly AddinHost host;

    static Addin3Tests()
    {
        // The settings store's file (My Documents + its hidden name): a user's settings with the store's section.
        File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "S96", "<settings><S270 /></settings>");
    }

    public Addin3Tests()
    {
        Directory.CreateDirectory(dir);
        host = new AddinHost(typeof(ZalneVel.SwAddin).Assembly.Location);
    }

    public void Dispose()
    {
        host.Disconnect();
        Directory.Delete(dir, true);
    }

    private string MakeFile(string name)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, "");
        return path;
    }

    private ZalneVel.SwAddin Addin => (ZalneVel.SwAddin)host.Addin;

    [Fact]
    public void ConnectHooksOpenAndNewDocumentsAndDisconnectReleasesThem()
    {
        SwDocument part = host.Open(MakeFile("a.sldprt"));
        host.Connect();
        SwDocument assembly = host.New("assembly.asmdot");
        SwDocument drawing = host.Open(MakeFile("a.slddrw"));

        Assert.IsType<ZalneVel.PartEventHandler>(Addin.OpenDocs[part]);
        Assert.IsType<ZalneVel.AssemblyEventHandler>(Addin.OpenDocs[assembly]);
        Assert.IsType<ZalneVel.DrawingEventHandler>(Addin.OpenDocs[drawing]);
        Assert.Same(host.App, ZalneVel.SwAddin.iswapp2);

        host.Close(drawing);
        Assert.False(Addin.OpenDocs.Contains(drawing));
        host.Disconnect();
        Assert.Empty(Addin.OpenDocs);
    }

    [Fact]
    public void SaveAsOfAPartOrAssemblyWithADrawingSavesTheModelAndLeavesTheDrawing()
    {
        // The drawing follows only when the new name ends with the part/assembly extension (hidden texts 506/524);
        // on their placeholders no name matches, so no prompt is shown and the drawing stays as it is. The handlers
        // record the new name (no '\\' in a path here, so the whole path).
        MakeFile("a.slddrw");
        MakeFile("c.slddrw");
        host.Connect();
        SwDocument part = host.Open(MakeFile("a.sldprt"));
        SwDocument assembly = host.Open(MakeFile("c.sldasm"));
        string prompt = null;
        using (Timer watch = WatchDialogs(text => prompt = text))
        {
            Assert.True(host.SaveAs(part, Path.Combine(dir, "b.sldprt")));
            Assert.Equal(Path.Combine(dir, "b.sldprt"), GnP6vlAZvFfjSh9w5k.CustomPropertyHelper.BlankValue);
            Assert.True(host.SaveAs(assembly, Path.Combine(dir, "d.sldasm")));
            Assert.Equal(Path.Combine(dir, "d.sldasm"), GnP6vlAZvFfjSh9w5k.CustomPropertyHelper.BlankValue);
            Application.DoEvents();
        }

        Assert.Null(prompt);
        Assert.Equal(Path.Combine(dir, "b.sldprt"), part.GetPathName());
        Assert.Equal(Path.Combine(dir, "d.sldasm"), assembly.GetPathName());
        Assert.Equal(new[] { "a.slddrw", "a.sldprt", "b.sldprt", "c.sldasm", "c.slddrw", "d.sldasm" },
            Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
    }

    [Fact]
    public void AuthorPropertyIsTheUserNameAndIsSavedWithThePart()
    {
        host.Connect();
        SwDocument part = host.New("part.prtdot");
        Assert.True(host.SaveAs(part, Path.Combine(dir, "new.sldprt")));
        // On the first save the handler writes it when the auto-author setting is on (hidden "on" text 378: never
        // on with its placeholder); the writer it calls:
        GnP6vlAZvFfjSh9w5k.CustomPropertyHelper.ShowPropertyMessage(part);
        Assert.True(part.Save());

        SwDocument read = host.Open(part.GetPathName());
        Assert.Equal(Environment.UserName.Trim(), read.PropertiesOf("Default")["S834"]);
    }

    [Fact]
    public void BothXmlSettingsStoresWriteAndReadBack()
    {
        ZalneVel.WelteVo.SaveOneCfg(ZalneVel.cfgNames.autoAddAuthor, "0", true);
        Assert.True(ZalneVel.WelteVo.bAutoAddAuthor);
        Assert.Equal("0", XDocument.Load(ZalneVel.WelteVo.cfgXmlPath).Root.Element("KYAllCfg").Element("autoAddAuthor").Value);

        ZalneVel.Support.SettingsStore.SetRenameInAssembly(true);
        Assert.Equal("True", ZalneVel.Support.SettingsStore.GetConfigText(ZalneVel.cfgNames.ReNameInAsm));
        string file = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "S96";
        Assert.Equal("True", XDocument.Load(file).Root.Element("S270").Element("ReNameInAsm").Value);
    }

    [Fact]
    public void UserNameDialogStoresTheTypedNameForThisLoginAndShowsItAgain()
    {
        using (ZalneVel.FrmInputName form = new ZalneVel.FrmInputName())
        {
            form.Show();
            form.textBox1.Text = " Zhang ";
            form.Controls.OfType<Button>().Single().PerformClick();
            Assert.Equal(form.UserID + "S965Zhang", ZalneVel.Properties.Settings.Default.Z_UserName);
        }
        using (ZalneVel.FrmInputName again = new ZalneVel.FrmInputName())
        {
            again.Show();
            Assert.EndsWith("Zhang", again.textBox1.Text);
        }
    }

    [Fact]
    public void TimerFormSavesTheActiveModelAsAPartAndClosesIt()
    {
        host.Connect();
        SwDocument part = host.Open(MakeFile("a.sldprt"));
        SolidWorksAddin.MainForm form = new SolidWorksAddin.MainForm
        {
            ActiveModel = part,
            ReferenceTitle = part.GetTitle(),
            DocumentPath = Path.Combine(dir, "copy.sldasm")
        };
        Application.Run(form);

        Assert.True(File.Exists(Path.Combine(dir, "copy.SLDPRT")));
        Assert.DoesNotContain(part, host.App.Documents);
    }

    /// <summary>Reports the text of any message box that opens while it runs, and answers it No.</summary>
    private static Timer WatchDialogs(Action<string> seen)
    {
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                seen(f.Text);
                f.DialogResult = DialogResult.No;
            }
        };
        timer.Start();
        return timer;
    }
}
