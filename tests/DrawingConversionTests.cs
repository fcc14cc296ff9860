using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>The drawing tool SolidWorksToolbar2.DrawingConversionForm (id 964), opened as the launcher does.</summary>
public class DrawingConversionTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r54t3-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public DrawingConversionTests()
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

    private static void Call(Form form, string name, object sender) => form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { sender, EventArgs.Empty });

    private ModelDoc2 Open(string name, int type, string body)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, "<document type='" + type + "'><configuration name='Default' />" + body + "</document>");
        int errors = 0, warnings = 0;
        return app.OpenDoc6(path, type, 0, "", ref errors, ref warnings);
    }

    private string Weldment() => Open("frame.sldprt", 1, "<feature name='Weldment' type='WeldmentFeature' /><feature name='Cut list' type='SolidBodyFolder'>" +
        "<feature name='Tube' type='CutListFolder'><property name='ながさ' value='1200' /><property name='重量' value='3.5' /></feature></feature>").GetPathName();

    /// <summary>Runs the action while a timer closes the message boxes it shows; returns how many it closed.</summary>
    private static int ClosingMessages(Action action)
    {
        int closed = 0;
        Timer closer = new Timer { Interval = 300 };
        closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { closed++; f.Close(); } };
        closer.Start();
        try { action(); } finally { closer.Stop(); }
        return closed;
    }

    // The cut-list button puts a weldment cut-list table (its template, shipped beside the program, named by the button's
    // tag) on the drawing's view of the weldment part and writes length x weight into the quantity column. The trial limit
    // skips the insert when the second is a multiple of 6: the test clicks outside those seconds.
    [Fact]
    public void CutListButtonInsertsTheWeldmentTableAndFillsTheComputedColumn()
    {
        string part = Weldment();
        Open("frame.slddrw", 3, "<sheet name='Sheet1'><view name='Drawing View1' model='" + part + "' configuration='Default' /></sheet>");
        using (Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(964, false))
        {
            while (DateTime.Now.Second % 6 == 0 || DateTime.Now.Second % 6 == 5) System.Threading.Thread.Sleep(100);
            Assert.Equal(0, ClosingMessages(() => Call(form, "CutListButton_Click", form.Controls.Find("cutListButton1", true).Single())));
        }
        SwView view = ((DrawingDocument)app.ActiveDoc).CurrentSheet.Views[0];
        SwWeldmentCutListAnnotation table = (SwWeldmentCutListAnnotation)view.Tables.Single();
        Assert.Equal(new[] { "4200", "1200", "3.5" }, table.Rows[1]);
        Assert.Equal(0.014, table.RowHeights[1]);
    }

    // The notes button counts the notes and tables of the drawing: none found is told in a message, notes are not.
    [Fact]
    public void NotesButtonTellsWhenTheDrawingHasNoNotes()
    {
        using (Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(964, false))
        {
            Open("empty.slddrw", 3, "<sheet name='Sheet1'><view name='V1' model='' configuration='' /></sheet>");
            Assert.Equal(1, ClosingMessages(() => Call(form, "ExportButton_Click", null)));
            Open("noted.slddrw", 3, "<sheet name='Sheet1'><view name='V1' model='' configuration=''><note name='N1' text='x' /></view></sheet>");
            Assert.Equal(0, ClosingMessages(() => Call(form, "ExportButton_Click", null)));
        }
    }

    // The drawing button opens the drawing options for an active part; for a drawing it only tells that it is no part.
    [Fact]
    public void DrawingButtonOpensTheDrawingOptionsForAPart()
    {
        using (Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(964, false))
        {
            Open("d.slddrw", 3, "<sheet name='Sheet1' />");
            Assert.Equal(1, ClosingMessages(() => Call(form, "DrawingOptionsButton_Click", null)));
            Open("p.sldprt", 1, "");
            Call(form, "DrawingOptionsButton_Click", null);
            Form options = Application.OpenForms.OfType<DrawingOptionsTool.DrawingOptionsForm>().Single();
            options.Close();
        }
    }

    // Unlicensed, the weldment export stops at the licence message before asking for a folder, and nothing is written.
    [Fact]
    public void WeldmentExportStopsAtTheLicenceMessageUnlicensed()
    {
        Weldment();
        using (Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(964, false))
        {
            Assert.Equal(1, ClosingMessages(() => Call(form, "WeldmentExportButton_Click", null)));
            Assert.False(form.Controls.Find("weldmentExportButton", true).Single().Enabled);
        }
        Assert.Single(Directory.GetFiles(dir));
    }

    // The template buttons are disabled unlicensed, so the test calls the handler a left click reaches. The folder is the
    // program folder + hidden names (S112432 + S112372) and counts as prepared with 10 files of the hidden pattern
    // (placeholder S17400). Unprepared, the rebuild question is declined and nothing changes; prepared, the folder is added
    // to the template locations (preference 29) after the hidden separator (S66404) and a message tells so.
    [Fact]
    public void TemplateButtonAddsItsPreparedFolderToTheTemplateLocations()
    {
        string folder = AppStorage.UserDataStore.GetExecutableFolder() + "S112432S112372";
        app.SetUserPreferenceStringValue(29, "old");
        MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        using (Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(964, false))
        {
            MethodInfo handler = form.GetType().GetMethod("TemplateButton1_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.Equal(1, ClosingMessages(() => handler.Invoke(form, new object[] { form, left })));
            Assert.Equal("old", app.GetUserPreferenceStringValue(29));
            try
            {
                for (int i = 0; i < 10; i++) { Directory.CreateDirectory(Path.Combine(folder, "t" + i)); File.WriteAllText(Path.Combine(folder, "t" + i, "S17400"), ""); }
                Assert.Equal(1, ClosingMessages(() => handler.Invoke(form, new object[] { form, left })));
                Assert.Equal("oldS66404" + folder, app.GetUserPreferenceStringValue(29));
            }
            finally { Directory.Delete(folder, true); }
        }
    }

    // The "XLSX⇒SLDDRW" button runs the cut-list handler with its own tag (hidden text, placeholder S10674) as the name
    // of the table template; no workbook is read. Without that template it says so and the drawing stays without a table.
    [Fact]
    public void XlsxButtonNeedsTheTemplateItsTagNames()
    {
        Open("frame.slddrw", 3, "<sheet name='Sheet1'><view name='Drawing View1' model='" + Weldment() + "' configuration='Default' /></sheet>");
        using (Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(964, false))
        {
            Control button = form.Controls.Find("cutListButton3", true).Single();
            Assert.Equal("S10674", button.Tag);
            Assert.Equal(1, ClosingMessages(() => Call(form, "CutListButton_Click", button)));
        }
        Assert.Empty(((DrawingDocument)app.ActiveDoc).CurrentSheet.Views[0].Tables);
    }
}
