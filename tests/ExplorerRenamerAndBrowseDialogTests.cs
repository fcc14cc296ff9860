// Jobs that had no test: FileExplorer's report, column-settings and export buttons
// (id 286), the reference collector behind the renamer's include-components box
// (SolidWorksAssemblyTools.AssemblyReferenceCollector, id 41) and the OK/Cancel options dialog
// WeldmentTools.WeldmentForm(3) that ModelDocToolbar (id 601) opens from its browse link.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class ExplorerRenamerAndBrowseDialogTests : IDisposable
{
    private readonly SldWorksApplication app = new SldWorksApplication();
    private readonly string folder = Path.Combine(Path.GetTempPath(), "auditc-" + Guid.NewGuid().ToString("N"));

    public ExplorerRenamerAndBrowseDialogTests()
    {
        Directory.CreateDirectory(folder);
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        Directory.Delete(folder, true);
    }

    private static object Call(object target, string name, params object[] args)
    {
        try { return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private string Touch(string name)
    {
        string path = Path.Combine(folder, name);
        File.WriteAllText(path, name);
        return path;
    }

    // FileExplorer.MainForm (id 286): the report button opens the grid report on the explorer's own grid; the report
    // takes the selected name cells; the export writes the grid.
    [Fact]
    public void File_explorer_report_shows_the_selected_names_and_export_writes_the_grid()
    {
        string a = Touch("a.txt"), b = Touch("b.txt");
        Form form = (Form)AppMonitor.FindOrCreateForm(286, false);
        Application.DoEvents();
        DataGridView grid = Field<DataGridView>(form, "fileGrid");
        DataObject data = new DataObject(DataFormats.FileDrop, new[] { a, b });
        Call(form, "Control_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None));
        Assert.Equal(2, grid.Rows.Count);
        grid.ClearSelection();
        grid.Rows[0].Cells[1].Selected = true;
        grid.Rows[1].Cells[1].Selected = true;

        Call(form, "ReportButton_Click", null, EventArgs.Empty);
        GridReports2.ReportForm report = Application.OpenForms.OfType<GridReports2.ReportForm>().Single();
        DataGridView preview = Field<DataGridView>(report, "previewGrid");
        Assert.Equal(new object[] { "a", "b" }, preview.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).OrderBy(v => v).ToArray());

        // The column-settings button opens the settings of the selected cell's column (the name column, hidden name S331692).
        Call(form, "ColumnSettings_Click", null, EventArgs.Empty);
        Assert.Equal("S331692", Field<object>(Application.OpenForms.OfType<App.ColumnSettings.ColumnSettingsForm>().Single(), "columnName"));

        // The export button (off without the toolbar's licence: its handler is called) writes the grid to a new workbook
        // left open in the Excel it started (the stand-in's last running application): a header row, a row per file.
        Call(form, "ExportButton_Click", null, EventArgs.Empty);
        Microsoft.Office.Interop.Excel.ApplicationClass excel = Microsoft.Office.Interop.Excel.ApplicationClass.Running.Last();
        object[,] cells = (object[,])((Microsoft.Office.Interop.Excel.Worksheet)excel.Workbooks[1].Worksheets[1]).UsedRange.Value2;
        excel.Quit();
        Assert.Equal(new object[] { "a", "b" }, new[] { cells[2, 2], cells[3, 2] });
    }

    // PartRenamer.PartRenameForm (id 41): ticking "include components" loads the documents the reference collector lists,
    // the open assemblies (GetOpenDocumentPaths(visible, assemblies only)); an open part is not listed.
    [Fact]
    public void Renamer_include_components_loads_the_open_assembly_the_reference_collector_lists()
    {
        string partPath = Path.Combine(folder, "pin.sldprt"), asmPath = Path.Combine(folder, "frame.sldasm");
        PartDocument part = new PartDocument(app, partPath);
        part.Save();
        AssemblyDocument assembly = new AssemblyDocument(app, asmPath);
        assembly.AddComponent4(partPath, "", 0, 0, 0);
        assembly.Save();
        app.Documents.Add(part);
        app.Documents.Add(assembly);
        app.Active = assembly;
        using (Form form = (Form)AppMonitor.FindOrCreateForm(41, false))
        {
            form.Show();
            Application.DoEvents();
            DataGridView grid = Field<DataGridView>(form, "dataGridView");
            Assert.Equal(0, grid.Rows.Count);
            ((CheckBox)Field<object>(form, "includeComponentsCheckBox")).Checked = true;
            Assert.Equal(new[] { asmPath }, grid.Rows.Cast<DataGridViewRow>().Select(r => new FileRenameGrid.FileRenameRow(r).fullpath).ToArray());
        }
    }

    // ModelDocToolbar.ToolbarForm (id 601): its browse link opens the options dialog WeldmentTools.WeldmentForm(3);
    // Cancel keeps the path box; OK after an option is ticked puts the dialog's result text (the ticked option's label,
    // a placeholder) in the path box and hands it to the log.
    [Fact]
    public void Model_toolbar_browse_dialog_cancel_keeps_the_path_and_ok_hands_on_its_result()
    {
        PartDocument part = new PartDocument(app, Path.Combine(folder, "plate.sldprt"));
        app.Documents.Add(part);
        app.Active = part;
        using (Form form = (Form)AppMonitor.FindOrCreateForm(601, false))
        {
            form.Show();
            Application.DoEvents();
            Control pathBox = Field<Control>(form, "pathBox");
            Assert.Equal(part.GetPathName(), pathBox.Text);
            foreach (bool ok in new[] { false, true })
            {
                bool shown = false;
                Timer answer = new Timer { Interval = 200 };
                answer.Tick += (s, e) =>
                {
                    foreach (WeldmentTools.WeldmentForm dialog in Application.OpenForms.OfType<WeldmentTools.WeldmentForm>().Where(d => d.Visible).ToList())
                    {
                        shown = true;
                        CheckBox option = (CheckBox)Field<GroupBox>(dialog, "optionsGroupBox").Controls["option0"];
                        option.Checked = true;
                        typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(option, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                        ((Button)(ok ? dialog.AcceptButton : dialog.CancelButton)).PerformClick();
                    }
                };
                answer.Start();
                Call(form, "BrowseLink_LinkClicked", null, null);
                answer.Stop();
                Assert.True(shown);
                Assert.Equal(ok ? "S30286" : part.GetPathName(), pathBox.Text);
            }
            Assert.Equal("S30286" + Environment.NewLine, Field<Control>(form, "LogBox").Text);
        }
    }
}
