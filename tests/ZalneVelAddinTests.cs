// Tests of the 003_ZalneVel add-in, driven through the host example (stubs/SolidWorks/Host) as it connects the add-in,
// on stand-in documents made in a temp folder. The add-in's hidden texts run on their placeholders ("S" + id): a user
// turns a setting on with the placeholder of the hidden "on" text and names files by the hidden extensions' ones.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorksHost;
using Xunit;

public class ZalneVelAddinTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "addin3-" + Guid.NewGuid().ToString("N"));
    private readonly AddinHost host;

    static ZalneVelAddinTests()
    {
        // The settings store's file (My Documents + its hidden name): a user's settings with the store's section, the
        // author on a first save turned on ("on" is hidden text 378).
        File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "S96", "<settings><S270><autoAddAuthor>S378</autoAddAuthor></S270></settings>");
    }

    public ZalneVelAddinTests()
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

    /// <summary>Opens the model with its drawing "<stem>S488" beside it (a hidden text) and saves it under the target name,
    /// answering the add-in's prompt; returns the prompt's text.</summary>
    private string SaveAsWithDrawing(string model, string target, DialogResult answer)
    {
        MakeFile(model);
        File.WriteAllText(Path.Combine(dir, Path.GetFileNameWithoutExtension(model) + "S488"), "<document type='3' />");
        host.Connect();
        SwDocument document = host.Open(Path.Combine(dir, model));
        string prompt = null;
        using (Timer watch = WatchDialogs(text => prompt = text, answer))
        {
            Assert.True(host.SaveAs(document, Path.Combine(dir, target)));
        }
        return prompt;
    }

    [Fact]
    public void SaveAsOfAPartAnsweredYesSavesItsDrawingUnderTheNewName()
    {
        // The drawing follows when the new name ends with "S506" (a hidden text).
        Assert.NotNull(SaveAsWithDrawing("a.sldprt", "b.S506", DialogResult.Yes));
        Assert.True(File.Exists(Path.Combine(dir, "bS488")));
    }

    [Fact]
    public void SaveAsOfAnAssemblyAnsweredNoLeavesItsDrawing()
    {
        Assert.NotNull(SaveAsWithDrawing("c.sldasm", "d.s524", DialogResult.No));
        Assert.True(File.Exists(Path.Combine(dir, "d.s524")));
        Assert.False(File.Exists(Path.Combine(dir, "dS488")));
    }

    [Fact]
    public void AFirstSaveWritesTheUserNameAsAuthor()
    {
        host.Connect();
        SwDocument part = host.New("part.prtdot");
        Assert.True(host.SaveAs(part, Path.Combine(dir, "new.sldprt")));

        XElement author = XElement.Load(Path.Combine(dir, "new.sldprt")).Elements("property").Single(p => (string)p.Attribute("name") == "S834");
        Assert.Equal(Environment.UserName.Trim(), (string)author.Attribute("value"));
    }

    [Fact]
    public void ResolvingALightweightComponentGivesItsModelAHandler()
    {
        string model = MakeFile("k.sldprt");
        File.WriteAllText(Path.Combine(dir, "g.sldasm"), "<document type='2'><component name='k-1' path='" + model + "' suppression='1' /></document>");
        host.Connect();
        host.Resolve(host.Open(Path.Combine(dir, "g.sldasm")));

        Assert.IsType<ZalneVel.PartEventHandler>(Addin.OpenDocs[host.App.GetOpenDocument(model)]);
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

    [Fact]
    public void TimerFormWaitsWhileAnotherDocumentIsActiveThenSavesItsModel()
    {
        host.Connect();
        SwDocument part = host.Open(MakeFile("a.sldprt"));
        host.Open(MakeFile("b.sldprt"));   // active at the form's first check (its third tick)
        SolidWorksAddin.MainForm form = new SolidWorksAddin.MainForm
        {
            ActiveModel = part,
            ReferenceTitle = part.GetTitle(),
            DocumentPath = Path.Combine(dir, "copy.sldasm")
        };
        int errors = 0;
        Timer later = new Timer { Interval = 3500 };
        later.Tick += (s, e) => { later.Stop(); host.App.ActivateDoc2(part.GetTitle(), true, ref errors); };
        later.Start();
        Application.Run(form);

        Assert.True(File.Exists(Path.Combine(dir, "copy.SLDPRT")));
    }

    [Fact]
    public void TimerFormTakesTheDrawingOfTheReferenceNameAndSavesItsModel()
    {
        host.Connect();
        SwDocument part = host.Open(MakeFile("a.sldprt"));
        host.Open(MakeFile("Frame.SLDDRW"));   // active: the drawing of the reference name
        SolidWorksAddin.MainForm form = new SolidWorksAddin.MainForm
        {
            ActiveModel = part,
            ReferenceTitle = "frame",
            DocumentPath = Path.Combine(dir, "copy.sldasm")
        };
        Application.Run(form);

        Assert.True(File.Exists(Path.Combine(dir, "copy.SLDPRT")));
    }

    [Fact]
    public void TheAutoSaveOptionTurnedOnReadsBackOn()
    {
        ZalneVel.WelteVo.bAutoSaveAsDrawing = true;
        Assert.True(ZalneVel.WelteVo.bAutoSaveAsDrawing);
    }

    /// <summary>Reports the text of any message box that opens while it runs, and answers it.</summary>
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
