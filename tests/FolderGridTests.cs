// The folder grid (703) and the grid column-operation dialog, on folders and grids made in a temp folder.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class FolderGridTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r16g" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public FolderGridTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = app;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private static void Call(object target, string name, params object[] args) =>
        target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

    private static string[][] Rows(DataGridView grid) =>
        grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();

    [Fact]
    public void Folder_grid_lists_the_files_of_a_folder_and_its_sub_folders()
    {
        Directory.CreateDirectory(Path.Combine(dir, "sub"));
        File.WriteAllText(Path.Combine(dir, "plate.sldprt"), "");
        File.WriteAllText(Path.Combine(dir, "sub", "notes.txt"), "");
        Form form = (Form)AppMonitor.FindOrCreateForm(703, false);
        Field<TextBox>(form, "pathTextBox").Text = dir;
        // The list button is locked in the unlicensed program, so its handler is run as its click would run it.
        Call(form, "ListButton_Click", null, EventArgs.Empty);
        DataGridView grid = Field<DataGridView>(form, "folderGrid");
        Assert.Equal(new[] { new[] { "plate", "", ".sldprt" }, new[] { "notes", "sub", ".txt" } }, Rows(grid));
        // Edits after the listing are marked; the rows the listing added were not.
        Assert.NotEqual(Field<DataGridViewCellStyle>(form, "highlightCellStyle"), grid.Rows[0].Cells[0].Style);
        grid.Rows[0].Cells[0].Value = "plate2";
        Assert.Same(Field<DataGridViewCellStyle>(form, "highlightCellStyle"), grid.Rows[0].Cells[0].Style);
    }

    [Fact]
    public void Folder_grid_keeps_its_listing_and_marks_edits_when_the_path_box_names_no_folder()
    {
        File.WriteAllText(Path.Combine(dir, "plate.sldprt"), "");
        Form form = (Form)AppMonitor.FindOrCreateForm(703, false);
        DataGridView grid = Field<DataGridView>(form, "folderGrid");
        foreach (string path in new[] { dir, "", Path.Combine(dir, "missing") })
        {
            Field<TextBox>(form, "pathTextBox").Text = path;
            Call(form, "ListButton_Click", null, EventArgs.Empty);
        }
        Assert.Equal(new[] { new[] { "plate", "", ".sldprt" } }, Rows(grid));
        grid.Rows[0].Cells[0].Value = "plate2";
        Assert.Same(Field<DataGridViewCellStyle>(form, "highlightCellStyle"), grid.Rows[0].Cells[0].Style);
    }

    [Fact]
    public void Folder_grid_is_locked_unlicensed_so_a_dropped_folder_fills_the_path_but_lists_nothing()
    {
        File.WriteAllText(Path.Combine(dir, "a.sldprt"), "");
        Form form = (Form)AppMonitor.FindOrCreateForm(703, false);
        Assert.False(Field<Button>(form, "listButton").Enabled);
        Assert.False(Field<Control>(form, "lockableControl").Enabled);
        DataObject data = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(dir, "a.sldprt"), dir });
        Call(form, "PathTextBox_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        Assert.Equal(dir, Field<TextBox>(form, "pathTextBox").Text);
        Assert.Empty(Rows(Field<DataGridView>(form, "folderGrid")));
    }

    [Fact]
    public void Column_dialog_lists_the_visible_columns_of_its_grid_and_titles_the_chosen_one()
    {
        // As the launcher reaches it: the table editor (945) opens it modally on the selected cell's column.
        var editor = (GridEditor.GridEditorForm)AppMonitor.FindOrCreateForm(945, false);
        DataGridView grid = Field<DataGridView>(editor, "dataGrid");
        grid.DataSource = null;
        grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;   // Mono's grid throws auto-sizing an empty row
        grid.Columns.Add("Width", "W");
        grid.Columns.Add("Hidden", "H");
        grid.Columns.Add("Length", "L");
        grid.Columns["Hidden"].Visible = false;
        grid.Rows.Add();
        grid.ClearSelection();
        grid.Rows[0].Cells[2].Selected = true;
        object[] items = null; string title = null; bool? pageEnabled = null;
        using (Timer closer = new Timer { Interval = 150 })
        {
            closer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.OfType<App.Dialogs.MainForm>().ToList())
                {
                    items = Field<ComboBox>(dialog, "comboBoxTarget").Items.Cast<object>().ToArray();
                    title = dialog.Text;
                    pageEnabled = Field<Button>(dialog, "buttonPage1").Enabled;
                    dialog.BeginInvoke((Action)dialog.Close);
                }
            };
            closer.Start();
            Field<ToolStripItem>(editor, "registry").PerformClick();
        }
        Assert.Equal(new object[] { "Width", "Length" }, items);
        Assert.Equal("S77526LS77538", title);
        // Unlicensed, the six page buttons are disabled.
        Assert.False(pageEnabled);
    }
}
