using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>The three-grid forms (App.Options.OptionsForm and its twin App.Export.ExportForm), opened through the launcher's id table.</summary>
public class OptionsAndExportFormTests : IDisposable
{
    private static readonly string TableFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "r16rules.xml");

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        File.Delete(TableFile);
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    [Fact]
    public void Options_form_fills_each_grid_from_the_table_file_its_combo_names_and_hides_on_request()
    {
        DataTable table = new DataTable("Rules");
        table.Columns.Add("Name");
        table.Columns.Add("Value");
        table.Columns.Add("Flag");
        table.Rows.Add("Material", "{S235}{S355}", "True");
        table.Rows.Add("", "orphan", "");
        Assert.True(TreeXmlExport.TreeExportHelper.SaveTable(TableFile, table, false));

        Form form = (Form)AppMonitor.FindOrCreateForm(700, false);
        form.Show();
        Application.DoEvents();
        ComboBox second = Field<ComboBox>(form, "secondCombo");
        second.SelectedItem = "r16rules";
        DataGridView grid = Field<DataGridView>(form, "secondGrid");
        Assert.Equal(new[] { "Material", "" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value));
        var rows = Field<System.Collections.Generic.List<GridRowSnapshots.DataRowSnapshot>>(form, "secondRows");
        Assert.Equal(new[] { "S235", "S355" }, rows.Single().Items);

        Field<CheckBox>(form, "secondGridHideCheckBox").Checked = true;
        Assert.False(grid.Visible);
        Assert.False(second.Visible);
    }
    [Fact]
    public void Export_form_fills_its_grid_from_the_chosen_table_file_and_keeps_the_keyed_records()
    {
        DataTable table = new DataTable("Rules");
        table.Columns.Add("Key");
        table.Columns.Add("Value");
        table.Rows.Add("Revision", "{A}{B}");
        table.Rows.Add("", "no key");
        Assert.True(TreeXmlExport.TreeExportHelper.SaveTable(TableFile, table, false));

        Form form = (Form)AppMonitor.FindOrCreateForm(702, false);
        Application.DoEvents();
        ComboBox first = Field<ComboBox>(form, "firstFilterComboBox");
        first.SelectedItem = "r16rules";
        DataGridView grid = Field<DataGridView>(form, "firstGrid");
        Assert.Equal(new[] { "Revision", "" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value));
        var records = Field<System.Collections.Generic.List<App.Records.RowRecord>>(form, "rowList1");
        Assert.Equal(new[] { "A", "B" }, records.Single().Tags);

        Field<CheckBox>(form, "thirdToggleCheckBox").Checked = true;
        Assert.False(Field<DataGridView>(form, "thirdGrid").Visible);
    }
}
