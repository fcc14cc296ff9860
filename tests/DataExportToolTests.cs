using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>DataExportTool.MainForm (916), the reference grid of a folder's models: listing, rename with the parents'
/// references repointed, Excel export, the row tree, and the jobs that stay locked while the tool runs unlicensed.
/// Hidden texts are placeholders ("S" + id): the folder separator, the file patterns and the row kinds run on them.</summary>
public class DataExportToolTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r25e-" + Guid.NewGuid().ToString("N"));
    private readonly SolidWorks.Interop.sldworks.SldWorksApplication app = new SolidWorks.Interop.sldworks.SldWorksApplication();
    private readonly Form form;
    private readonly DataGridView grid;

    public DataExportToolTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
        form = (Form)AppMonitor.FindOrCreateForm(916, false);
        form.Show();
        grid = Field<DataGridView>("dataGrid");
    }

    public void Dispose()
    {
        form.Dispose();   // disposed, not closed: closing stores the settings file
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    private T Field<T>(string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    private void Call(string name, params object[] args) => form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

    private DataGridViewRow Row(string kind, string path, string name, string parent = null)
    {
        DataGridViewRow row = grid.Rows[grid.Rows.Add()];
        row.Cells["S87566"].Value = row.Index;
        row.Cells["S66772"].Value = kind;
        row.Cells["S66784"].Value = path;
        row.Cells["S87510"].Value = name;
        row.Cells["S87548"].Value = name;
        row.Cells["S87574"].Value = parent;
        return row;
    }

    // Runs the action while a timer closes each message box, and returns their captions.
    private static List<string> Notices(Action action)
    {
        var notices = new List<string>();
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { notices.Add(f.Text); f.Close(); }
            foreach (DialogsUi.SelectionDialog d in Application.OpenForms.OfType<DialogsUi.SelectionDialog>().ToList()) { d.SelectionBox.Text = "Steel"; d.DialogResult = DialogResult.OK; }
        };
        timer.Start();
        try { action(); } finally { timer.Stop(); }
        return notices;
    }

    [Fact]
    public void MainForm_lists_the_model_files_of_the_chosen_folder()
    {
        // The folder gets the separator text appended, and the three file patterns are the placeholders.
        string folder = Path.Combine(dir, "w.x") + "S2002";
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        Directory.CreateDirectory(Path.Combine(dir, "w.x"));
        File.WriteAllText(Path.Combine(folder, "S88128"), "<document type='1' />");
        File.WriteAllText(Path.Combine(folder, "sub", "S88148"), "<document type='2' />");
        Field<TextBox>("displayColumn").Text = Path.Combine(dir, "w.x");
        Field<Button>("reportToggle").PerformClick();
        Assert.Equal(2, grid.Rows.Count);
        // The name column shows the file without its folder where the path uses backslashes; here it is the whole path.
        string[] files = { Path.Combine(folder, "S88128"), Path.Combine(folder, "sub", "S88148") };
        Assert.Equal(files, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["S66784"].Value));
        Assert.Equal(files, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["S87548"].Value));
        Assert.Equal("1", grid.Rows[0].Cells["S66772"].Value);   // a plain model row: no child rows to expand
        Assert.Null(grid.Rows[0].Cells[0].Tag);
    }

    [Fact]
    public void MainForm_renames_a_model_and_repoints_the_assembly_that_uses_it()
    {
        string part = Path.Combine(dir, "a.sldprt"), assembly = Path.Combine(dir, "top.sldasm");
        File.WriteAllText(part, "<document type='1' />");
        File.WriteAllText(assembly, "<document type='2'><component path='" + part + "' /></document>");
        // Into the folder of the form (the option tells of it once).
        Assert.Equal(new[] { "S2298" }, Notices(() => Field<RadioButton>("columnSource").Checked = true));
        Field<TextBox>("displayColumn").Text = Path.Combine(dir, "S2002");
        Row("2", assembly, "top");
        Row("S7234", part, "a", "0");   // the assembly's reference row
        DataGridViewRow renamed = Row("1", part, "b");
        Assert.Empty(Notices(() => Call("HandleCellContentClick", grid, new DataGridViewCellEventArgs(4, renamed.Index))));

        string moved = Path.Combine(dir, "S2002b.sldprt");
        Assert.True(File.Exists(moved));
        Assert.False(File.Exists(part));
        Assert.Contains("path=\"" + moved + "\"", File.ReadAllText(assembly));
        Assert.Equal(moved, grid.Rows[1].Cells["S66784"].Value);
        Assert.Equal("S885861", renamed.Cells["S66924"].Value);   // one parent repointed

        // A target that exists already is never overwritten: the name goes back and nothing moves.
        File.WriteAllText(Path.Combine(dir, "S2002c.sldprt"), "");
        DataGridViewRow second = Row("1", moved, "c");
        var notices = Notices(() => Call("HandleCellContentClick", grid, new DataGridViewCellEventArgs(4, second.Index)));
        Assert.Equal(new[] { "S66940" }, notices);
        Assert.True(File.Exists(moved));
        Assert.Equal("b.sldprt", second.Cells["S87548"].Value);   // the name read back from the path
    }

    [Fact]
    public void MainForm_exports_the_shown_rows_to_a_workbook_without_a_notice()
    {
        // The workbook goes to a new (stand-in) Excel that is only shown, so the run is checked, not its sheet.
        Row("S920", "p1", "one");
        Row("S3360", "p2", "two").Visible = false;
        Row("4", "p4", "four");
        Assert.Empty(Notices(() => Field<ToolStripMenuItem>("exportPath").PerformClick()));
    }

    [Fact]
    public void MainForm_expands_and_collapses_the_rows_of_a_model()
    {
        DataGridViewRow parent = Row("2", "top.sldasm", "top");
        parent.Cells[0].Tag = "S11034";
        DataGridViewRow child = Row("4", "a.sldprt", "a", "0");
        child.Visible = false;
        Row("4", "b.sldprt", "b", "7").Visible = false;
        var click = new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Call("OnGridCellMouseClick", grid, click);
        Assert.True(child.Visible);
        Assert.False(grid.Rows[2].Visible);   // another parent's row stays hidden
        Assert.Equal("true", parent.Cells[0].Tag);
        // The open state is the hidden text (its placeholder here): a click on an open row hides its rows again.
        parent.Cells[0].Tag = "S11004";
        Call("OnGridCellMouseClick", grid, click);
        Assert.False(child.Visible);
    }

    [Fact]
    public void MainForm_jobs_that_need_a_licence_refuse_and_change_nothing_unlicensed()
    {
        Row("S920", "p1", "one");
        Field<TextBox>("valueTextBox").Text = "o";
        Field<TextBox>("exitButton").Text = "0";
        var notices = Notices(() =>
        {
            Field<Button>("searchBox").PerformClick();          // replace text
            Field<Button>("previewPane").PerformClick();        // hide rows
            Call("ShiftRowValuesDown", null, EventArgs.Empty);
            Call("OnExportClick", null, EventArgs.Empty);       // apply materials (after its dialog)
        });
        Assert.Equal(new[] { "S2298", "S2298", "S2298", "S2298" }, notices);
        Assert.Equal("one", grid.Rows[0].Cells["S87548"].Value);
        Assert.True(grid.Rows[0].Visible);
        // The empty grid is refused first.
        grid.Rows.Clear();
        Assert.Equal(new[] { "S21418" }, Notices(() => Call("HideBlankRows", null, EventArgs.Empty)));
    }
}
