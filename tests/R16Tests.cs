using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>R1-6: the small App dialogs, opened through the launcher's id table.</summary>
public class R16Tests : IDisposable
{
    // The key/value table file: the program folder (no trailing separator) + the hidden file name, here its placeholder.
    private static readonly string TablePath = AddInHost.AppInstance.MZsmUINcdlB() + "S392298";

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
        TableLoader.NfjoFbJ5kw(TablePath, table, false);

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
        TableLoader.NfjoFbJ5kw(TablePath, empty, false);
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
        Form form = new AboutDialogApp.AboutForm("");
        MethodInfo format = typeof(AboutDialogApp.AboutForm).GetMethod("FormatInGroups", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.Equal("ABCDS50EFGHS50IJS50", format.Invoke(form, new object[] { "ABCDEFGHIJ" }));
        Assert.Equal("", format.Invoke(form, new object[] { "" }));
        form.Dispose();
    }
}
