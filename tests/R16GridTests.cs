// R1-6: the folder grid (703), the grid property writer (704) and the grid column-operation dialog, on folders, grids
// and stand-in parts made in a temp folder.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class R16GridTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r16g" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public R16GridTests()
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

    private string Part(string name)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, "<document type='1'><configuration name='Default' /></document>");
        return path;
    }

    private static string Property(string path, string configuration, string name)
    {
        int errors = 0, warnings = 0;
        var doc = new SldWorksApplication().OpenDoc6(path, 1, 1, "", ref errors, ref warnings);
        string value, resolved; bool wasResolved;
        doc.Extension.get_CustomPropertyManager(configuration).Get5(name, false, out value, out resolved, out wasResolved);
        return value;
    }

    private Form PropertyWriter(params string[] paths)
    {
        // The caller's grid of models: its path column is named by a hidden text, here its placeholder.
        DataGridView grid = new DataGridView { AllowUserToAddRows = false };
        grid.Columns.Add("S16100", "S16100");
        foreach (string path in paths)
        {
            grid.Rows.Add(path);
        }
        Form form = (Form)AppMonitor.FindOrCreateForm(704, false);
        form.GetType().GetField("dataGridView", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, grid);
        form.Show();
        Field<ComboBox>(form, "savedControl1").Text = "Material";
        Field<RadioButton>(form, "secondaryRadioButton").Checked = true;
        Field<TextBox>(form, "secondaryControl").Text = "Steel";
        return form;
    }

    [Fact]
    public void Property_writer_writes_the_property_to_each_model_of_the_grid()
    {
        string first = Part("a.sldprt"), second = Part("b.sldprt");
        Form form = PropertyWriter(first, Path.Combine(dir, "missing.sldprt"), second);
        Field<Button>(form, "okButton").PerformClick();
        Assert.Equal("Steel", Property(first, "Default", "Material"));
        Assert.Equal("Steel", Property(second, "Default", "Material"));
    }

    [Fact]
    public void Property_writer_links_to_the_file_and_skips_an_empty_name()
    {
        string part = Part("c.sldprt");
        // The file name is read after the last backslash, as the program's Windows paths give it (MONO_IOMAP maps them).
        Form form = PropertyWriter(part.Replace('/', '\\'));
        Field<CheckBox>(form, "optionsCheckBox").Checked = true;
        Assert.True(Field<RadioButton>(form, "dependentControl2").Enabled);
        Field<RadioButton>(form, "dependentControl2").Checked = true;
        // The linked form: hidden prefix, file name, hidden suffix (their placeholders), on the file's properties.
        Field<Button>(form, "okButton").PerformClick();
        Assert.Equal("S190720c.sldprtS66556", Property(part, "", "Material"));

        string other = Part("d.sldprt");
        form.Close();
        form = PropertyWriter(other);
        Field<ComboBox>(form, "savedControl1").Text = "  ";
        Field<Button>(form, "okButton").PerformClick();
        Assert.Equal("", Property(other, "Default", "Material"));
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

    [Fact]
    public void Workbook_viewer_loads_the_first_sheet_and_maps_each_grid_column_by_name_else_by_position()
    {
        string path = Path.Combine(dir, "parts.xlsx");
        using (var book = new ClosedXML.Excel.XLWorkbook())
        {
            var sheet = book.AddWorksheet("Parts");
            sheet.Cell(1, 1).Value = "Qty"; sheet.Cell(1, 2).Value = "Part";
            sheet.Cell(2, 1).Value = "4"; sheet.Cell(2, 2).Value = "bolt";
            book.SaveAs(path);
        }
        var form = (App.GridViewer.GridViewerForm)AppMonitor.FindOrCreateForm(978, false);
        form.gridSource.Columns.Add("Part", "Part");
        form.gridSource.Columns.Add("Note", "Note");
        // The step its open button reaches after the file dialog.
        Call(form, "LoadFile", path);
        // The reader takes the header row as the column names and keeps it as the first row too.
        Assert.Equal(new[] { new[] { "Qty", "Part" }, new[] { "4", "bolt" } }, Rows(Field<DataGridView>(form, "dataGrid")));
        DataGridView mapping = Field<DataGridView>(form, "mappingGrid");
        Assert.Equal(new object[] { "Part", "Part" }, mapping.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
    }
}
