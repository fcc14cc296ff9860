// Audit B: jobs of issues 14, 17, 20, 23, 24 that had no test of their own. GridColumnEditor.MainForm (id 251; App/Forms
// opens it on a table file): two column operations of its menu on the bound table, saved back to the file.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

public class AuditBTests
{
    private static object Call(object form, string name, params object[] args)
    {
        try { return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    private static T Field<T>(object form, string name) =>
        (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    [Fact]
    public void TableEditor_removes_the_empty_columns_and_the_selected_one_and_saves()
    {
        Assert.IsType<GridColumnEditor.MainForm>(AppMonitor.FindOrCreateForm(251, false));
        string file = Path.Combine(Path.GetTempPath(), "auditb-table-" + Guid.NewGuid().ToString("N") + ".xml");
        DataSet dataSet = new DataSet("Book");
        DataTable source = dataSet.Tables.Add("Parts");
        foreach (string name in new[] { "A", "B", "C" })
        {
            source.Columns.Add(name);
        }
        source.Rows.Add("a1", "", "c1");
        source.Rows.Add("a2", "", "c2");
        Assert.True(TreeXmlExport.TreeExportHelper.SaveDataSet(file, dataSet, false));
        try
        {
            using (Form form = new GridColumnEditor.MainForm(file, false, true, false, true))
            {
                form.Show();
                DataGridView grid = Field<DataGridView>(form, "grid");
                DataTable table = (DataTable)grid.DataSource;
                Call(form, "RemoveEmptyColumns_Click", null, EventArgs.Empty);
                Assert.False(table.Columns.Contains("B"));

                grid.ClearSelection();
                grid.Rows[0].Cells[grid.Columns["C"].Index].Selected = true;
                Call(form, "DeleteColumn_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "A" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
                Call(form, "Save_Click", null, EventArgs.Empty);
            }
            DataTable saved = ((DataSet)TreeXmlExport.TreeExportHelper.LoadDataSet(file)).Tables["Parts"];
            Assert.Equal(new[] { "A" }, saved.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal(new object[] { "a1", "a2" }, saved.Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
        }
        finally
        {
            File.Delete(file);
        }
    }
}
