// Tests of the 002_TaltaZo add-in, driven through the host example (stubs/SolidWorks/Host) as it connects the add-in,
// on stand-in documents made in a temp folder. The add-in's hidden texts run on their placeholders ("S" + id): a
// setting is on when its value is the placeholder of the hidden "on" text, as a user writes it in the settings file.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorksHost;
using Xunit;

public class TaltaZoAddinTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "addin2-" + Guid.NewGuid().ToString("N"));
    private readonly AddinHost host;

    static TaltaZoAddinTests()
    {
        // A first start: the settings store's file (My Documents + its hidden name) is copied from the template shipped
        // beside the add-in, as are the right-click items' icons (without them it reports the first one missing). The
        // user then turns the author on a first save on in that file (key 1384; "on" is hidden text 1340).
        string settings = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "S1012";
        File.Delete(settings);
        XDocument copied = XDocument.Load((string)WindowLayoutTools.SettingsStore.GetSettingsXmlText());
        copied.Root.Element("S1186").Add(new XElement("S1384", "S1340"));
        copied.Save(settings);
    }

    public TaltaZoAddinTests()
    {
        Directory.CreateDirectory(dir);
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
    private string PathOf(string name) => Path.Combine(dir, name);

    [Fact]
    public void ConnectRegistersTheCommandGroupAndHooksDocumentsDisconnectRemovesThem()
    {
        SwDocument part = host.Open(MakeFile("a.sldprt"));
        string message = null;
        using (Timer watch = WatchDialogs(text => message = text, DialogResult.OK))
        {
            Assert.True(host.Connect());
        }
        Assert.Null(message);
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
        // Its disconnect has nothing to remove.
        Assert.True(host.Disconnect());
    }

    [Fact]
    public void ACommandItemAsksForTheToolOfItsTagOnlyWithAnActiveDocument()
    {
        // Tag 9 names the configurations-to-parts tool, which is in no file (001's form 9 is another tool): nothing opens.
        host.Connect();
        Assert.False(host.Click("配置转为零件"));   // enabled only when a document is active
        host.Open(MakeFile("a.sldprt"));
        int open = Application.OpenForms.Count;
        Assert.True(host.Click("配置转为零件"));
        Assert.Equal(open, Application.OpenForms.Count);
    }

    [Fact]
    public void AMappedCommandItemOpensTheSuitesToolOfItsTag()
    {
        host.Connect();
        host.Open(MakeFile("a.sldprt"));
        Assert.True(host.Click("实体绘制圆孔特征"));   // tag 32: form 32
        Assert.Single(Application.OpenForms.OfType<swtoolbar.hole1>());
        Assert.True(host.Click("焊件切割清单"));   // tag 4: form 964, the weldment cut list
        Assert.Single(Application.OpenForms.OfType<SolidWorksToolbar2.DrawingConversionForm>());
    }

    [Fact]
    public void AMappedCommandItemOpensNothingOnceTheStoredTrialHasExpired()
    {
        host.Connect();
        host.Open(MakeFile("a.sldprt"));
        AppStorage.UserDataStore.SetFlag0(true);
        try
        {
            Assert.True(host.Click("焊件切割清单"));   // tag 4: form 964, as the launcher's buttons refuse
            Assert.Empty(Application.OpenForms.OfType<SolidWorksToolbar2.DrawingConversionForm>());
        }
        finally { AppStorage.UserDataStore.SetFlag0(false); }
    }

    [Fact]
    public void SaveAsOfAPartAnsweredYesSavesItsDrawingUnderTheNewNameWithTheReferenceRepointed()
    {
        // The part handler's drawing extension is the literal ".SLCBOX"; the stand-in types documents by extension, so
        // the drawing is made and opened here as a drawing document.
        string oldPart = MakeFile("a.sldprt");
        string oldDrawing = PathOf("a.SLCBOX");
        host.Connect();
        DrawingDocument drawing = new DrawingDocument(host.App, oldDrawing);
        drawing.CreateDrawViewFromModelView3(oldPart, "*Front", 0.1, 0.1, 0);
        drawing.Save();
        SwDocument part = host.Open(oldPart);
        string prompt = null;
        using (Timer watch = WatchDialogs(text => prompt = text, DialogResult.Yes))
        {
            Assert.True(host.SaveAs(part, PathOf("b.sldprt")));
        }

        Assert.NotNull(prompt);
        Assert.Equal(3, SolidWorksAuthorTagging.SolidWorksAuthorWriter.SeparatorIndex);
        Assert.True(File.Exists(PathOf("b.SLCBOX")));
        Assert.True(File.Exists(oldDrawing));
        // The new drawing's view now names the new part (by its file name, as the handler passes it); the old one is kept.
        Assert.Equal(new[] { "b.sldprt" }, ViewModels(PathOf("b.SLCBOX")));
        Assert.Equal(new[] { oldPart }, ViewModels(oldDrawing));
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
    public void SaveAsOfAnAssemblyAnsweredYesCopiesItsDrawingWithTheReferenceRepointed()
    {
        // The assembly handler's extensions are hidden: its drawing is "<name>S1690" and the new name ends with "S1726"
        // (a user names the files by the placeholders, in any case).
        string oldAssembly = MakeFile("c.sldasm");
        File.WriteAllText(PathOf("cS1690"), "<document type='3'><sheet name='S'><view name='V' model='" + oldAssembly + "' /></sheet></document>");
        host.Connect();
        SwDocument assembly = host.Open(oldAssembly);
        using (Timer watch = WatchDialogs(text => { }, DialogResult.Yes))
        {
            Assert.True(host.SaveAs(assembly, PathOf("d.s1726")));
        }
        Assert.Equal(new[] { "d.s1726" }, ViewModels(PathOf("dS1690")));
    }

    [Fact]
    public void AFirstSaveWritesTheNameTypedInTheUserNameDialogAsAuthor()
    {
        using (LoginApp.LoginForm form = new LoginApp.LoginForm())
        {
            form.Show();
            form.Controls.OfType<TextBox>().Single().Text = " Li Wei ";
            form.Controls.OfType<Button>().Single().PerformClick();
        }
        host.Connect();
        SwDocument part = host.New("part.prtdot");
        Assert.True(host.SaveAs(part, PathOf("new.sldprt")));

        XElement author = XElement.Load(PathOf("new.sldprt")).Elements("property").Single(p => (string)p.Attribute("name") == "Author");
        Assert.Equal("Li Wei", (string)author.Attribute("value"));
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

    [Fact]
    public void NumberedItemPickerListsTheNumberedNamesAndStoresTheChosenNumberInItsSlot()
    {
        // The list file beside the add-in (its directory + hidden name): "key=number=name" lines; comment lines start
        // with a hidden prefix, numbers of 200 and up are not listed, the first of a repeated name wins.
        string listFile = WindowLayoutTools.SettingsStore.GetExecutableDirectory() + "S2130";
        File.WriteAllLines(listFile, new[] { "a=5=Bolt", "b=7=Bolt", "c=250=Frame", "S2168d=3=Note", "no number", "e=12=Nut" });
        string[] listed = null;
        using (ComboDialog.MainForm form = new ComboDialog.MainForm(3))
        using (Timer pick = new Timer { Interval = 100 })
        {
            pick.Tick += (s, e) =>
            {
                pick.Stop();
                ComboBox combo = form.Controls.OfType<ComboBox>().Single();
                listed = combo.Items.Cast<string>().ToArray();
                combo.Text = "Bolt";
                form.Controls.OfType<Button>().Single().PerformClick();
            };
            pick.Start();
            form.ShowDialog();
        }
        File.Delete(listFile);

        Assert.Equal(new[] { "Bolt", "Nut" }, listed);
        // The personal settings file (home + hidden folder + hidden name): the store takes a path with no backslash
        // and shorter than 20 as a name beside the add-in (+ a hidden folder text). The slot's key is a hidden prefix +
        // the slot number; the key/value separator is hidden too (its placeholder "S30" holds no '=': read the raw line).
        string settingsFile = WindowLayoutTools.SettingsStore.GetPersonalSettingsPath() + "S2218";
        if (settingsFile.Length < 20) settingsFile = WindowLayoutTools.SettingsStore.GetExecutableDirectory() + "S18" + settingsFile;
        Assert.Contains("S2120" + "3" + "S30" + "5", File.ReadAllLines(settingsFile));
        File.Delete(settingsFile);
    }

    [Fact]
    public void MessageWindowShowsTheTextNewestFirstAndClosesItselfWhenAutoCloseIsOn()
    {
        using (Settings.Dialog.SettingsForm form = new Settings.Dialog.SettingsForm())
        {
            form.SetPageText("second");
            form.PrependLine("first");
            TextBox text = form.Controls.OfType<TextBox>().Single();
            Assert.Equal("first" + Environment.NewLine + Environment.NewLine + "second", text.Text);
            form.RemoveText("second");
            Assert.Equal("first" + Environment.NewLine + Environment.NewLine, text.Text);

            // Shown as a dialog (its button answers OK); turning auto-close on starts the countdown that closes it.
            bool forced = false;
            DateTime started = DateTime.Now;
            using (Timer watch = new Timer { Interval = 200 })
            {
                watch.Tick += (s, e) =>
                {
                    CheckBox autoClose = form.Controls.OfType<CheckBox>().Single(c => c.Name == "S6850");
                    if (!autoClose.Checked) autoClose.Checked = true;
                    else if (DateTime.Now - started > TimeSpan.FromSeconds(15)) { forced = true; form.Close(); }
                };
                watch.Start();
                form.ShowDialog();
            }
            Assert.False(forced);
            Assert.EndsWith("0S6774", form.Controls.OfType<Button>().Single().Text);
        }
    }

    [Fact]
    public void SaveAsStlTimerFormSavesTheTargetModelAsStlBesideItsSourceAndClosesIt()
    {
        host.Connect();
        string source = MakeFile("a.sldprt");
        SwDocument part = host.Open(source);
        bool forced = false;
        using (DocumentSaver.DocumentWatcherForm form = new DocumentSaver.DocumentWatcherForm
            { currentModel = part, targetTitle = "a.sldprt", sourcePath = source })
        using (Timer answer = WatchDialogs(text => { }, DialogResult.No))
        {
            form.Show();
            DateTime started = DateTime.Now;
            while (form.Visible && !forced)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                forced = DateTime.Now - started > TimeSpan.FromSeconds(10);
            }
        }
        Assert.False(forced);
        Assert.True(File.Exists(PathOf("a.11.stl")));
        Assert.DoesNotContain(part, host.App.Documents);
    }

    [Fact]
    public void SaveAsStlTimerFormMatchesATitleCarryingTheHiddenExtensionInAnyCase()
    {
        host.Connect();
        File.WriteAllText(PathOf("aS70"), "<document type=\"1\" />");   // a part named with the hidden extension's placeholder
        SwDocument part = host.Open(PathOf("aS70"));
        using (DocumentSaver.DocumentWatcherForm form = new DocumentSaver.DocumentWatcherForm
            { currentModel = part, targetTitle = "A", sourcePath = PathOf("a.sldprt") })
        {
            form.Show();
            DateTime started = DateTime.Now;
            while (form.Visible && DateTime.Now - started < TimeSpan.FromSeconds(10))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
        Assert.True(File.Exists(PathOf("a.11.stl")));
    }

    [Fact]
    public void SlotSettingsOkSavesTheCodeOfTheNameAndMarksTextWithNoCode()
    {
        // The saved line is key + separator + code; the separator is hidden text 5416, so each save adds a line.
        string table = PathSettings.SettingsStore.GetAssemblyDirectory() + "S886";
        string saved = PathSettings.SettingsStore.ResolveDataFolder() + "S974";
        if (saved.Length < 20) saved = PathSettings.SettingsStore.GetAssemblyDirectory() + "S106" + saved;
        File.WriteAllText(table, "a = 12 = Frame\nb = 7 = Beam2\n");
        try
        {
            foreach (var (typed, code) in new[] { ("Beam2", "7"), ("Frame", "12"), ("Plate", "-2"), ("", "-2") })
            {
                using (SettingsApp.SettingsForm form = new SettingsApp.SettingsForm(3))
                {
                    form.Show();
                    form.Controls.OfType<ComboBox>().Single().Text = typed;
                    form.Controls.OfType<Button>().Single().PerformClick();
                }
                Assert.Equal("S8763S5416" + code, File.ReadAllLines(saved).Last());
            }
        }
        finally { File.Delete(table); File.Delete(saved); }
    }

    [Fact]
    public void UserNameDialogShowsTheNameSavedForThisLoginAgain()
    {
        string kept = TaltaZo.Properties.Settings.Default.Z_UserName;
        try
        {
            using (UserNameDialog.UserNameForm form = new UserNameDialog.UserNameForm())
            {
                form.Show();
                form.userNameTextBox.Text = " Li Wei ";
                form.Controls.OfType<Button>().Single().PerformClick();
            }
            using (UserNameDialog.UserNameForm again = new UserNameDialog.UserNameForm())
            {
                again.Show();
                Assert.Equal("Li Wei", again.userNameTextBox.Text);
            }
        }
        finally { TaltaZo.Properties.Settings.Default.Z_UserName = kept; }
    }

    [Fact]
    public void ASettingIsSavedInANewFileNamedByALongBareName()
    {
        string cwd = Environment.CurrentDirectory;
        Environment.CurrentDirectory = dir;
        try
        {
            Assert.True(new App.Configuration.SettingsFile("twenty-character-name.txt").SetValue("k", "v"));
        }
        finally { Environment.CurrentDirectory = cwd; }
        Assert.True(File.Exists(PathOf("twenty-character-name.txt")));
    }

    [Fact]
    public void TextHelpersTruncateToTheStepRoundNegativesAwayFromZeroAndSortNamesSharingAKey()
    {
        // 1234 to a step of 10 is 1230; -1.006 to two places is -1.01; the same file name in two folders sorts.
        string[] sameName = { "a\\1.txt", "b\\1.txt" };
        Assert.Equal(1230, TextFileUtilities.TextUtilities.TruncateToStep(1234, 10));
        Assert.Equal("-1.01", new TextFileUtilities.TextUtilities().RoundToDecimalPlaces("-1.006", 2));
        Assert.Equal(sameName, new TextFileUtilities.TextUtilities().SortByFileName(sameName.ToList()));

        Assert.Equal(1230, FileIO.FileTextHelper.DivideToPrecision(1234, 10));
        Assert.Equal("-1.01", new FileIO.FileTextHelper().RoundDecimalString("-1.006", 2));
        Assert.Equal(sameName, new FileIO.FileTextHelper().SortByFileName(sameName.ToList()));
    }

    [Fact]
    public void LineReadersGiveAnExistingFileItsOwnLines()
    {
        string path = PathOf("read.txt");
        File.WriteAllText(path, "first\n\nthird\n");
        string[] lines = { "first", "", "third" };
        Assert.Equal(lines, TextFileUtilities.TextUtilities.ReadLines(path, System.Text.Encoding.UTF8, true));
        Assert.Equal(lines, FileIO.FileTextHelper.ReadLines(path, System.Text.Encoding.UTF8, true));
    }

    private static string[] ViewModels(string drawingFile) =>
        XElement.Load(drawingFile).Descendants("view").Select(v => (string)v.Attribute("model")).ToArray();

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
