using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>The file-list tool (ToolbarApp2.ToolbarForm, id 962) driving the file-list form
/// SolidWorksToolbar.ToolbarForm, opened the way the launcher does.</summary>
public class FileListToolbarTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r54t2-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public FileListToolbarTests()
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

    private static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

    private static Button ButtonOf(Form form, string name) => (Button)form.Controls.Find(name, true).Single();

    private string Part(string name)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, "<document type='1'><configuration name='Default' /></document>");
        return path;
    }

    private string Assembly(params string[] parts)
    {
        string path = Path.Combine(dir, "top.sldasm");
        File.WriteAllText(path, "<document type='2'><configuration name='Default' />" + string.Concat(parts.Select((p, i) =>
            "<component name='c-" + i + "' path='" + p + "' configuration='Default' /><feature name='c-" + i + "' type='S346026' />")) + "</document>");
        int errors = 0, warnings = 0;
        app.OpenDoc6(path, 2, 0, "", ref errors, ref warnings);
        return path;
    }

    // The path button lists the active document (its kind is read from a hidden text, so on the placeholder the assembly
    // stands alone); the component button adds the components (component features, whose type is a hidden text: the
    // placeholder) below the lines already listed, each file once.
    [Fact]
    public void FileListToolListsTheActiveAssemblyAndItsComponents()
    {
        string a = Part("a.sldprt"), b = Part("b.sldprt");
        using (var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(962, false))
        {
            TextBox output = Field<TextBox>(form, "ToolbarTargetValue");
            ButtonOf(form, "LoadPathsButton").PerformClick();
            Assert.Empty(output.Lines);
            string top = Assembly(a, b, a);
            ButtonOf(form, "LoadPathsButton").PerformClick();
            Assert.Equal(new[] { top }, output.Lines);
            ButtonOf(form, "RecentListSecondButton").PerformClick();
            Assert.Equal(new[] { top, a, b }, output.Lines);
        }
    }

    // The activate button opens each listed file that exists and makes the last one active; missing files are skipped.
    [Fact]
    public void FileListToolOpensTheListedDocuments()
    {
        string a = Part("a.sldprt"), top = Assembly();
        using (var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(962, false))
        {
            Field<TextBox>(form, "ToolbarTargetValue").Text = Path.Combine(dir, "missing.sldprt") + "\r\n" + a;
            ButtonOf(form, "ActivateButton").PerformClick();
            Assert.Equal(a, ((IModelDoc2)app.ActiveDoc).GetPathName());
            Assert.Equal(2, app.GetDocumentCount());
        }
    }

    // The sheet-renaming panel (SolidWorksToolbar3.ToolbarForm, id 963) on an active two-sheet drawing: before a pattern
    // is chosen a run only logs (S315628, a hidden text's placeholder); after the sheet link's dialog gives the pattern
    // (tokens S156160 = file name, S156228 = sheet name, placeholders), run-all renames every sheet and logs each.
    [Fact]
    public void SheetPanelRenamesEverySheetByThePickedPattern()
    {
        var drawing = new DrawingDocument(app, Path.Combine(dir, "plan.slddrw"));
        drawing.CurrentSheet.Name = "Sheet1";
        drawing.AddSheet("Sheet2");
        drawing.ActivateSheet("Sheet1");
        app.Documents.Add(drawing);
        app.Active = drawing;
        using (var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(963, false))
        {
            form.Show();
            Application.DoEvents();
            TextBox log = Field<TextBox>(form, "logTextBox");
            Assert.Equal(new[] { "Sheet1", "Sheet2" }, ((TextBox)Field<object>(form, "inputTextBox")).Lines);
            form.GetType().GetMethod("runAllLink_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
            Assert.Equal("S315628", log.Lines.Last());
            Assert.Equal(new[] { "Sheet1", "Sheet2" }, (string[])drawing.GetSheetNames());
            var closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (SolidWorksSheetDialog.SheetNameForm picker in Application.OpenForms.OfType<SolidWorksSheetDialog.SheetNameForm>().ToList())
                {
                    closer.Stop();
                    Field<TextBox>(picker, "SheetNameBox").Text = "{S156160}_{S156228}";
                    Field<Button>(picker, "dialogControl1").PerformClick();
                }
            };
            closer.Start();
            form.GetType().GetMethod("sheetLink_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
            closer.Stop();
            form.GetType().GetMethod("runAllLink_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
            Assert.Equal(new[] { "plan_Sheet1", "plan_Sheet2" }, (string[])drawing.GetSheetNames());
            Assert.Equal(new[] { "Sheet1 -> plan_Sheet1", "Sheet2 -> plan_Sheet2" }, log.Lines.Skip(log.Lines.Length - 2).ToArray());
            Assert.Equal("plan_Sheet1", Field<LinkLabel>(form, "movingLink").Text);
        }
    }
}
