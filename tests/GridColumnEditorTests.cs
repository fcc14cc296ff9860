// A job that had no test of its own: GridColumnEditor.MainForm (the belt designer,
// id 900, opens it on its size table file): two column operations of its menu on the bound table, saved back to the file.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

public class GridColumnEditorTests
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
        // Opened as the belt designer (900) opens it: its export button edits the designer's size table file
        // (S0S50068 in the working folder, a placeholder name), here one with an empty column; the shipped one is put back.
        string file = Path.GetFullPath("S0S50068");
        byte[] shipped = File.ReadAllBytes(file);
        DataTable source = new DataTable("Chains");
        foreach (string name in new[] { "Code", "Pitch", "RollerDiameter", "InnerWidth", "PlateHeight", "Thickness", "TransversePitch", "Width", "Spare" })
        {
            source.Columns.Add(name);
        }
        source.Rows.Add("40", "12.7", "7.95", "7.85", "12", "1.5", "14.4", "7.85", "");
        Assert.True(TreeXmlExport.TreeExportHelper.SaveTable(file, source, false));
        try
        {
            Form designer = (Form)AppMonitor.FindOrCreateForm(900, false);
            Call(designer, "HandleExport", null, EventArgs.Empty);
            using (Form form = Application.OpenForms.OfType<GridColumnEditor.MainForm>().Last())
            {
                DataGridView grid = Field<DataGridView>(form, "grid");
                DataTable table = (DataTable)grid.DataSource;
                Call(form, "RemoveEmptyColumns_Click", null, EventArgs.Empty);
                Assert.False(table.Columns.Contains("Spare"));

                grid.ClearSelection();
                grid.Rows[0].Cells[grid.Columns["Width"].Index].Selected = true;
                Call(form, "DeleteColumn_Click", null, EventArgs.Empty);
                Assert.Equal(7, table.Columns.Count);
                Call(form, "Save_Click", null, EventArgs.Empty);
            }
            designer.Close();
            DataTable saved = ((DataSet)TreeXmlExport.TreeExportHelper.LoadDataSet(file)).Tables["Chains"];
            Assert.Equal("TransversePitch", saved.Columns[saved.Columns.Count - 1].ColumnName);
            Assert.Equal("14.4", saved.Rows[0]["TransversePitch"]);
        }
        finally
        {
            File.WriteAllBytes(file, shipped);
        }
    }
}
