using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>The profile cut calculator (SolidWorksToolbar.ProfileCutForm, id 960), opened the way the
/// launcher does.</summary>
public class ProfileCutTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r54t-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public ProfileCutTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
    }

    public void Dispose()
    {
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    private static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

    private static void Call(Form form, string name, params object[] args) => form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);

    // Greedy pass, largest first: 6000 fits, 4000 would overshoot 9000, 2500 fits: 8500 used. The joining sign is a
    // hidden text, so the pieces are read around its placeholder.
    [Fact]
    public void CutCalculatorTakesTheLargestStockLengthsThatStillFit()
    {
        using (var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(960, false))
        {
            Field<TextBox>(form, "txtStockLengths").Text = "4000,\r\n2500，6000";
            Field<TextBox>(form, "txtGianCat").Text = "9000";
            Assert.Equal("6000S28902500S2890", Field<TextBox>(form, "txtDen").Text);
            Assert.Equal("S8148500", Field<Label>(form, "labelRefWeight").Text);
            Field<TextBox>(form, "txtGianCat").Text = "2000";
            Assert.Equal("S58800", Field<TextBox>(form, "txtDen").Text);
            Assert.Equal("S8140", Field<Label>(form, "labelRefWeight").Text);
        }
    }

    [Fact]
    public void CutCalculatorExportWritesTheDrawingsViewListBesideIt()
    {
        string part = Path.Combine(dir, "beam.sldprt"), drawing = Path.Combine(dir, "beam.slddrw");
        File.WriteAllText(part, "<document type='1'><configuration name='Default' /></document>");
        File.WriteAllText(drawing, "<document type='3'><sheet name='Sheet1'><view name='Front' model='" + part + "' /></sheet></document>");
        int errors = 0, warnings = 0;
        app.OpenDoc6(drawing, 3, 0, "", ref errors, ref warnings);
        var closer = new Timer { Interval = 100 };
        closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.OK; };
        closer.Start();
        using (var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(960, false))
        {
            Field<Button>(form, "btnAddRow").PerformClick();
        }
        closer.Stop();
        string csv = Path.Combine(dir, "beam.csv");
        Assert.True(File.Exists(csv));
        Assert.Equal("Front," + part, File.ReadAllText(csv).Trim());
    }

    [Fact]
    public void CutCalculatorSavesItsStockListAndSkipsTheSaveOnAnUnreadableProfile()
    {
        using (var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(960, false))
        {
            Field<TextBox>(form, "txtStockLengths").Text = "1000,500";
            Field<ComboBox>(form, "cmbProfile").Text = "1500";
            Call(form, "MainForm_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.Equal("1000,500", swtoolbar.Properties.Settings.Default.BJ_ZWDao);
            Assert.Equal(1500.0, swtoolbar.Properties.Settings.Default.BJ_ZWKC);
            Field<ComboBox>(form, "cmbProfile").Text = "wide";
            Call(form, "MainForm_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.Equal(1500.0, swtoolbar.Properties.Settings.Default.BJ_ZWKC);
        }
    }

    private static int ClosingMessages(Action action)
    {
        int closed = 0;
        Timer closer = new Timer { Interval = 300 };
        closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { closed++; f.Close(); } };
        closer.Start();
        try { action(); } finally { closer.Stop(); }
        return closed;
    }

    // Toolbar.MainForm (400): its two document buttons open the program folder + a hidden name (placeholders S103778,
    // S113004), run on stand-in documents put there; a missing one is named in a message and nothing opens.
    [Fact]
    public void ToolbarMainFormOpensItsTwoBundledDocuments()
    {
        string first = AppStorage.UserDataStore.GetExecutableFolder() + "S103778", second = AppStorage.UserDataStore.GetExecutableFolder() + "S113004";
        try
        {
            using (var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(400, false))
            {
                Assert.Equal(1, ClosingMessages(() => Field<Button>(form, "control7").PerformClick()));
                Assert.Null(app.ActiveDoc);
                File.WriteAllText(first, "<document type='1'><configuration name='Default' /></document>");
                File.WriteAllText(second, "<document type='2'><configuration name='Default' /></document>");
                Field<Button>(form, "control7").PerformClick();
                Assert.Equal(first, ((ModelDoc2)app.ActiveDoc).GetPathName());
                Field<Button>(form, "control8").PerformClick();
                Assert.Equal(second, ((ModelDoc2)app.ActiveDoc).GetPathName());
            }
        }
        finally { File.Delete(first); File.Delete(second); }
    }

    // Its calculator (BuildDetails): the stock lengths of the list box, largest first, each taken once while it fits; the
    // joining sign (S2890), the total's prefix (S20218) and the too-short answer (S58800) are hidden texts.
    [Fact]
    public void ToolbarMainFormCalculatesTheStockLengthsOfAnAmount()
    {
        using (var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(400, false))
        {
            Field<ComboBox>(form, "control5").Text = "2500,6000\r\n,4000";
            Field<TextBox>(form, "amountTextBox").Text = "9000";
            Field<Button>(form, "control6").PerformClick();
            Assert.Equal("6000S28902500S2890", Field<TextBox>(form, "resultTextBox").Text);
            Assert.Equal("S202188500", Field<Label>(form, "countLabel").Text);
            Field<TextBox>(form, "amountTextBox").Text = "2000";   // shorter than every stock length
            Field<Button>(form, "control6").PerformClick();
            Assert.Equal("S58800", Field<TextBox>(form, "resultTextBox").Text);
            Assert.Equal("S202180", Field<Label>(form, "countLabel").Text);
        }
    }

    // Its command link hands 51 to Authoring.ShellHelper.WriteIntegerLine, the help-topic opener (Workspace2.LogId, as
    // SolidWorksToolbar.MainForm's help does with its own 42): the shell opens help/51.htm beside the program. The page
    // here is a script the shell runs (no browser under Xvfb), so its mark tells what was opened.
    [Fact]
    public void ToolbarMainFormCommandLinkOpensHelpPage51()
    {
        string help = AppStorage.UserDataStore.GetExecutableFolder() + "help", mark = Path.Combine(dir, "opened");
        File.WriteAllText(Path.Combine(help, "51.htm"), "#!/bin/sh\necho 51 > " + mark + "\n");
        System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(help, "51.htm")).WaitForExit();
        try
        {
            using (var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(400, false))
            {
                LinkLabel link = Field<LinkLabel>(form, "control9");
                Call(form, "CommandLink_LinkClicked", link, new LinkLabelLinkClickedEventArgs(link.Links[0]));
            }
            for (int i = 0; i < 50 && !File.Exists(mark); i++) System.Threading.Thread.Sleep(100);
            Assert.Equal("51", File.ReadAllText(mark).Trim());
        }
        finally { File.Delete(Path.Combine(help, "51.htm")); }
    }

    // The delay (ms) and folder boxes show the stored settings (an empty folder shows the hidden default: S111162) and are
    // stored on closing; DelaySeconds then gives seconds. A delay that is no number keeps the stored one.
    [Fact]
    public void ToolbarMainFormShowsAndStoresItsDelayAndFolder()
    {
        swtoolbar.Properties.Settings settings = swtoolbar.Properties.Settings.Default;
        settings.BJ_ZWKC = 1500;
        settings.BJ_ZWDao = "";
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(400, false);
        Assert.Equal("1500", Field<TextBox>(form, "delayTextBox").Text);
        Assert.Equal("S111162", Field<TextBox>(form, "pathTextBox").Text);
        Field<TextBox>(form, "delayTextBox").Text = "250";
        Field<TextBox>(form, "pathTextBox").Text = dir;
        form.Close();
        Assert.Equal(250, settings.BJ_ZWKC);
        Assert.Equal(dir, settings.BJ_ZWDao);
        Toolbar.MainForm.CachedDelay = -1.0;
        Assert.Equal(0.25, Toolbar.MainForm.DelaySeconds());
        form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(400, false);
        Field<TextBox>(form, "delayTextBox").Text = "soon";
        Field<TextBox>(form, "pathTextBox").Text = "elsewhere";
        form.Close();
        Assert.Equal(250, settings.BJ_ZWKC);
        Assert.Equal("elsewhere", settings.BJ_ZWDao);
        Toolbar.MainForm.CachedDelay = -1.0;
    }
}
