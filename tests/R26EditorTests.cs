using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>R2-6: the SQL table editor (built with HelpersRest.props, which brings its data access).</summary>
public class R26EditorTests : IDisposable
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

    private static string WithMessagesClosed(Action action)
    {
        string before = ComHelpers.ComHelper.ReportedMessages;
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { box.Close(); } };
        closer.Start();
        try
        {
            action();
        }
        finally
        {
            closer.Stop();
        }
        return ComHelpers.ComHelper.ReportedMessages.Substring(before.Length);
    }

    [Fact]
    public void DataGridEditor_without_a_table_loads_nothing_and_a_save_is_only_logged()
    {
        // The editor reads its SQL table through the site's connection text; with no table name nothing is read.
        Form form = (Form)AppMonitor.FindOrCreateForm(187, false);
        DataGridView grid = Field<DataGridView>(form, "dataGridView1");
        Assert.Empty(grid.Columns);
        Assert.True(Field<ToolStripItem>(form, "btnsave").Enabled);
        Assert.False(grid.AllowUserToAddRows);
        Assert.NotEqual("", WithMessagesClosed(() => Field<ToolStripItem>(form, "btnsave").PerformClick()));
        // Read-only mode disables saving.
        DataGridEditor.TableEditorForm readOnly = new DataGridEditor.TableEditorForm("", "", true);
        readOnly.Show();
        Assert.False(Field<ToolStripItem>(readOnly, "btnsave").Enabled);
    }
}
