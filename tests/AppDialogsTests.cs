using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>The small App dialogs, opened through the launcher's id table.</summary>
public class AppDialogsTests : IDisposable
{
    // The key/value table file: the program folder (no trailing separator) + the hidden file name, here its placeholder.
    private static readonly string TablePath = AddInHost.AppInstance.GetExecutableFolder() + "S392298";

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        File.Delete(TablePath);
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private static string[][] GridRows(Form form) =>
        Field<DataGridView>(form, "dataGridView").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
            .Select(r => new[] { (string)r.Cells[0].Value, (string)r.Cells[1].Value }).ToArray();

    [Fact]
    public void Data_grid_form_shows_the_key_value_table_of_its_data_file()
    {
        DataTable table = new DataTable("Table");
        table.Columns.Add("Key");
        table.Columns.Add("Value");
        table.Rows.Add("Material", "S235");
        table.Rows.Add("Finish", "galvanized");
        TableLoader.SaveTable(TablePath, table, false);

        Form form = (Form)AppMonitor.FindOrCreateForm(121, false);
        Application.DoEvents();

        Assert.Equal(new[] { new[] { "Material", "S235" }, new[] { "Finish", "galvanized" } }, GridRows(form));
    }

    [Fact]
    public void Data_grid_form_falls_back_to_the_default_rows_for_a_missing_or_empty_file()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(121, false);
        Application.DoEvents();
        Assert.Equal(new[] { "S235168", "S70824", "S392358", "" }, GridRows(form).Select(r => r[0]));
        form.Close();

        DataTable empty = new DataTable("Table");
        empty.Columns.Add("Key");
        empty.Columns.Add("Value");
        TableLoader.SaveTable(TablePath, empty, false);
        form = (Form)AppMonitor.FindOrCreateForm(121, false);
        Application.DoEvents();
        Assert.Equal(4, GridRows(form).Length);
    }

    [Fact]
    public void About_dialog_opens_from_its_id_and_its_close_button_closes_it()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(120, false);
        Application.DoEvents();
        Assert.True(form.Visible);
        Field<Button>(form, "closeButton").PerformClick();
        Application.DoEvents();
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void About_dialog_groups_a_code_in_fours_with_the_separator_after_each_group()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(120, false);
        MethodInfo format = typeof(AboutDialogApp.AboutForm).GetMethod("FormatInGroups", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.Equal("ABCDS50EFGHS50IJS50", format.Invoke(form, new object[] { "ABCDEFGHIJ" }));
        Assert.Equal("", format.Invoke(form, new object[] { "" }));
        form.Dispose();
    }
    [Fact]
    public void Text_dialog_opens_from_its_id_with_the_full_edition_options_off_while_unlicensed()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(701, false);
        Application.DoEvents();
        Assert.True(form.Visible);
        Assert.True(Field<CheckBox>(form, "optionControl1").Enabled);
        Assert.False(Field<CheckBox>(form, "optionControl4").Enabled);
        Assert.False(Field<CheckBox>(form, "optionControl5").Enabled);
        Assert.True(Toolbar.Installer.SetupHelper.HasPendingChange());
        // Its job: the options and texts are saved on closing under its key. Reading them back into the controls
        // rests on hidden texts (the control-type prefix S328932 and the separator), so on the placeholders each
        // control is saved as its ToString and only that is checked.
        Field<TextBox>(form, "sourceTextControl").Text = "r16 source";
        form.Close();
        Assert.Contains("r16 source", SettingsStore.SettingsManager.ReadStringSetting(Field<object>(form, "settingsKey")));
    }

    [Fact]
    public void Text_dialog_wraps_a_bare_grid_text_in_the_caption_marks_once()
    {
        DataGridView grid = new DataGridView();
        Form form = new App.Dialogs2.MainForm(ref grid, "Width");
        Assert.Equal("S17002WidthS17008", Field<TextBox>(form, "titleTextControl").Text);
        form.Dispose();
        form = new App.Dialogs2.MainForm(ref grid, "S17002Width");
        Assert.Equal("S17002Width", Field<TextBox>(form, "titleTextControl").Text);
        form.Dispose();
    }

    // The QR code form (976) encodes its link address, a hidden text: here its placeholder "S389336".
    [Fact]
    public void Qr_code_form_shows_the_code_of_its_link_text_at_the_smallest_version()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(976, false);
        Bitmap image = (Bitmap)Field<PictureBox>(form, "qrPictureBox").Image;
        // Version 5: 37 modules + 2 x 4 quiet-zone modules, 4 px each.
        Assert.Equal(new Size(180, 180), image.Size);
        Assert.Equal(Color.Black.ToArgb(), image.GetPixel(16, 16).ToArgb());
        Assert.Equal("S389336", Field<LinkLabel>(form, "linkLabel").Text);
    }

    [Fact]
    public void Qr_code_form_steps_up_the_version_until_the_text_fits_and_gives_none_past_version_8()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(976, false);
        MethodInfo encode = form.GetType().GetMethod("EncodeImage", BindingFlags.NonPublic | BindingFlags.Instance);
        // Level Q holds 60 bytes at version 5 and 108 at version 8.
        Assert.Equal(228, ((Image)encode.Invoke(form, new object[] { new string('a', 100) })).Width);
        Assert.Null(encode.Invoke(form, new object[] { new string('a', 109) }));
        Assert.Null(encode.Invoke(form, new object[] { "  " }));
    }

    [Fact]
    public void Qr_code_form_keeps_the_chosen_encoding_option()
    {
        swtoolbar.Properties.Settings.Default.QR_sEncoding = "";
        Form form = (Form)AppMonitor.FindOrCreateForm(976, false);
        Assert.True(Field<RadioButton>(form, "defaultOptionRadioButton").Checked);
        Field<RadioButton>(form, "secondOptionRadioButton").Checked = true;
        form.Close();
        Assert.Equal("S452", swtoolbar.Properties.Settings.Default.QR_sEncoding);
        form = (Form)AppMonitor.FindOrCreateForm(976, false);
        Assert.True(Field<RadioButton>(form, "secondOptionRadioButton").Checked);
    }
}
