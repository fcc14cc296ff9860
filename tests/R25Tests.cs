using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>R2-5: the PPT tool windows opened through the launcher's id table (540 AuthorPptTools, 541 AutoAuthorPpt), and the slide/notes table that the PPT
/// export writes its rows into (DrawingDocs.SlideExporter).</summary>
public class R25Tests : IDisposable
{
    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
    }

    private static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    [Fact]
    public void AuthorPptTools_hosts_the_toolbar_restores_its_options_and_saves_them_on_close()
    {
        // The options are kept under the hidden key S388450, one part per option, separated by '∴'.
        SettingsStore.SettingsManager.SaveSetting("S388450", "True∴False∴True", true);
        Form form = (Form)AppMonitor.FindOrCreateForm(540, false);
        Assert.IsType<AuthorPptTools.MainForm>(form);
        CheckBox[] options = { Field<CheckBox>(form, "optionControl1"), Field<CheckBox>(form, "optionControl2"), Field<CheckBox>(form, "optionControl3") };
        Assert.Equal(new[] { true, false, true }, options.Select(o => o.Checked));
        // The tool-host panel's presentation host is moved into the window.
        Assert.Same(Field<Panel>(form, "hostPanel"), Field<SwToolbarForms.ToolbarForm>(form, "toolbarForm").PresentationHost.Parent);
        Assert.False(Field<bool>(form, "isLoading"));

        options[1].Checked = true;
        options[2].Checked = false;
        form.Close();
        // The saved text names each box's state in order (the checked token is hidden, so each box is written by its
        // own text; the separator is the hidden S59318).
        string saved = SettingsStore.SettingsManager.ReadStringSetting("S388450");
        string[] parts = saved.Split(new[] { "S59318" }, StringSplitOptions.None);
        Assert.Equal(3, parts.Length);
        Assert.EndsWith("CheckState: 1", parts[0]);
        Assert.EndsWith("CheckState: 1", parts[1]);
        Assert.EndsWith("CheckState: 0", parts[2]);
    }

    [Fact]
    public void AuthorPptTools_leaves_an_option_alone_when_its_stored_part_is_unreadable_or_missing()
    {
        SettingsStore.SettingsManager.SaveSetting("S388450", "maybe∴True", true);
        Form form = (Form)AppMonitor.FindOrCreateForm(540, false);
        Assert.False(Field<CheckBox>(form, "optionControl1").Checked);
        Assert.True(Field<CheckBox>(form, "optionControl2").Checked);
        Assert.False(Field<CheckBox>(form, "optionControl3").Checked);
        form.Close();
    }

    [Fact]
    public void AutoAuthorPpt_embeds_the_progress_panel_restores_its_options_and_saves_them_on_close()
    {
        // The two options and the author text are kept under the hidden key S271062, separated by '∴'.
        SettingsStore.SettingsManager.SaveSetting("S271062", "False∴True∴Alice", true);
        Form form = (Form)AppMonitor.FindOrCreateForm(541, false);
        // AutoAuthorPpt builds with SolidWorksDocumentTools (R5-3), so the test names its type by text.
        Assert.Equal("AutoAuthorPpt.MainForm", form.GetType().FullName);
        Assert.False(Field<RadioButton>(form, "firstOption").Checked);
        Assert.True(Field<RadioButton>(form, "secondOption").Checked);
        Assert.Equal("Alice", Field<TextBox>(form, "authorTextBox").Text);
        // The progress dialog's panel shows inside the window.
        Assert.Same(Field<Panel>(form, "progressHost"), Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog").xHZQTHtkcua.Parent);

        Field<TextBox>(form, "authorTextBox").Text = "Bob";
        form.Close();
        string[] parts = SettingsStore.SettingsManager.ReadStringSetting("S271062").Split(new[] { "S59318" }, StringSplitOptions.None);
        Assert.Equal(3, parts.Length);
        // Each control is written by its own text (the prefix that picks the per-type value is hidden).
        Assert.EndsWith("Text: Bob", parts[2]);
    }

    [Fact]
    public void AutoAuthorPpt_starts_on_the_first_option_with_the_stored_author_value_when_nothing_was_saved()
    {
        SettingsStore.SettingsManager.SaveSetting("S271062", "", true);
        Form form = (Form)AppMonitor.FindOrCreateForm(541, false);
        Assert.True(Field<RadioButton>(form, "firstOption").Checked);
        Assert.False(Field<RadioButton>(form, "secondOption").Checked);
        Assert.Equal((string)Factories.SettingsStore2.bAutoAddAuthorPPTValue ?? "", Field<TextBox>(form, "authorTextBox").Text);
        form.Close();
    }

    [Fact]
    public void SlideTableRowsCutTheBaseFolderAndAppendByNameAndPosition()
    {
        var exporter = new DrawingDocs.SlideExporter();
        exporter.currentValue = @"C:\docs\";
        exporter.AppendRow(@"C:\docs\a.slddrw");
        exporter.WriteRecord(exporter.TitleColumn, "Part", false);
        exporter.WriteRecord(exporter.TitleColumn, "1", true);
        exporter.WriteRange(exporter.RowIndex, 5, false);
        exporter.WriteRange(exporter.RowIndex, 3, true);
        exporter.AppendRow(@"D:\b.sldprt");
        exporter.WriteRange(exporter.RowIndex, 2, true);

        DataTable table = exporter.DataTableSource;
        Assert.Equal(2, table.Rows.Count);
        Assert.Equal("a.slddrw", table.Rows[0][exporter.PathColumn]);
        Assert.Equal("Part1", table.Rows[0][exporter.TitleColumn]);
        Assert.Equal("8", table.Rows[0][exporter.RowIndex]);
        Assert.Equal(@"D:\b.sldprt", table.Rows[1][exporter.PathColumn]);
        Assert.Equal("2", table.Rows[1][exporter.RowIndex]);
    }

    [Fact]
    public void AWriteBeforeAnyRowStartsOneAndAnUnknownNameAddsAColumn()
    {
        var exporter = new DrawingDocs.SlideExporter();
        Assert.Equal("", exporter.ReadCellText("Extra", -1));
        exporter.WriteRecord("Extra", "y", false);
        exporter.WriteRange(exporter.RowIndex, 4, true);

        Assert.Single(exporter.DataTableSource.Rows);
        Assert.Equal(10, exporter.DataTableSource.Columns.Count);
        Assert.Equal("y", exporter.ReadCellText("Extra", -1));
        Assert.Equal("4", exporter.ReadCellText("", exporter.RowIndex));
        Assert.False(exporter.HasAuthorName("nobody"));
    }
}
