using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>The coil designer (146). Its grid columns are named by the placeholders of their hidden texts; with no
/// saved table it starts from two rows: the start and ten turns at pitch 5 on diameter 20.</summary>
public class CoilDesignerTests : IDisposable
{
    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        File.Delete(AppStorage.UserDataStore.GetDataFilePath() + "S227372");
    }

    private static Form Open()
    {
        File.Delete(AppStorage.UserDataStore.GetDataFilePath() + "S227372");
        return (Form)AppMonitor.FindOrCreateForm(146, false);
    }

    private static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);

    [Fact]
    public void Coil_designer_inserts_its_curve_into_the_active_part_in_metres()
    {
        SldWorksApplication app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        PartDocument part = new PartDocument(app, Path.Combine(Path.GetTempPath(), "r24-coil.sldprt"));
        app.Documents.Add(part);
        app.Active = part;
        Form form = Open();
        LauncherTests.Invoke(form, "OnCreateCurveClick", null, EventArgs.Empty);
        var points = part.CurvePoints["Curve1"];
        // Diameter 20 mm: every point lies 10 mm off the axis; the coil ends before 50 mm along it.
        Assert.All(points, p => Assert.Equal(0.010, Math.Sqrt(p[0] * p[0] + p[1] * p[1]), 6));
        Assert.InRange(points.Max(p => p[2]), 0.045, 0.050);
    }

    [Fact]
    public void Each_curve_mode_computes_its_column_from_the_other_two()
    {
        Form form = Open();
        DataGridView grid = Field<DataGridView>(form, "gridView");
        // Distance mode: 10 turns at pitch 5 give 50.
        Assert.Equal(50.0, Convert.ToDouble(grid.Rows[1].Cells["S307154"].Value));
        ((RadioButton)Field<object>(form, "computeAltitudeRadio")).Checked = true;
        grid.Rows[1].Cells["S307154"].Value = "100";
        Assert.Equal(20.0, Convert.ToDouble(grid.Rows[1].Cells["S307182"].Value));
        ((RadioButton)Field<object>(form, "computeSpeedRadio")).Checked = true;
        grid.Rows[1].Cells["S307154"].Value = "140";
        // Mean pitch 140 / 20 = 7 from a start pitch of 5 gives an end pitch of 9.
        Assert.Equal(9.0, Convert.ToDouble(grid.Rows[1].Cells["S307168"].Value));
    }

    /// <summary>391 as 146 opens it (modal): the picker lists the coil tables there are (the user's kept table, data
    /// folder + S227372); the one chosen with Select is loaded into the grid.</summary>
    [Fact]
    public void Import_lists_the_kept_table_in_the_list_picker_and_loads_the_one_chosen_with_Select()
    {
        Form form = Open();
        DataGridView grid = Field<DataGridView>(form, "gridView");
        System.Data.DataTable table = new System.Data.DataTable("Coil");
        foreach (DataGridViewColumn column in grid.Columns) table.Columns.Add(column.Name);
        table.Rows.Add("0", "5", "0", "20", "0", "");
        table.Rows.Add("50", "5", "10", "30", "0", "");
        string file = AppStorage.UserDataStore.GetDataFilePath() + "S227372";
        table.WriteXml(file, System.Data.XmlWriteMode.WriteSchema);
        object[] listed = null;
        using (Timer picker = new Timer { Interval = 200 })
        {
            picker.Tick += (s, e) =>
            {
                ToolbarApp.ListPickerForm dialog = Application.OpenForms.OfType<ToolbarApp.ListPickerForm>().FirstOrDefault();
                if (dialog == null || !dialog.Visible) return;
                picker.Stop();
                ListBox list = (ListBox)typeof(ToolbarApp.ListPickerForm).GetField("itemListBox", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                listed = list.Items.Cast<object>().ToArray();
                list.SelectedIndex = Array.IndexOf(listed, file);
                ((Button)(list.SelectedIndex < 0 ? dialog.CancelButton : dialog.AcceptButton)).PerformClick();
            };
            picker.Start();
            ((Button)Field<object>(form, "control1")).PerformClick();
        }
        Assert.Equal(new object[] { file }, listed);
        Assert.Equal("30", grid.Rows[1].Cells[3].Value);
    }

    [Fact]
    public void A_row_left_out_of_the_curve_keeps_its_text_and_the_next_row_gets_its_own_value()
    {
        Form form = Open();
        DataGridView grid = Field<DataGridView>(form, "gridView");
        // A middle row without a pitch is left out of the curve.
        grid.Rows.Insert(1, "25", "0", "5", "20", "0", "");
        grid.Rows[2].Cells["S307182"].Value = "20";
        // Distance mode: 20 turns at pitch 5 give 100, written to the row that holds them.
        Assert.Equal(100.0, Convert.ToDouble(grid.Rows[2].Cells["S307154"].Value));
        Assert.Equal("25", grid.Rows[1].Cells["S307154"].Value);
    }

    [Fact]
    public void Bend_mode_splits_the_bend_over_the_segments_by_length_and_locks_the_bend_column()
    {
        Form form = Open();
        DataGridView grid = Field<DataGridView>(form, "gridView");
        ((NumericUpDown)Field<object>(form, "bendAngleInput")).Value = 90;
        ((RadioButton)Field<object>(form, "bendRadio")).Checked = true;
        Assert.True(grid.Columns["S307218"].ReadOnly);
        Assert.Equal(90.0, Convert.ToDouble(grid.Rows[1].Cells["S307218"].Value), 6);
    }

    [Fact]
    public void Closing_keeps_the_grid_and_settings_and_the_next_window_takes_them_back()
    {
        Form form = Open();
        ((NumericUpDown)Field<object>(form, "startAngleInput")).Value = 30;
        ((RadioButton)Field<object>(form, "computeAltitudeRadio")).Checked = true;
        Field<DataGridView>(form, "gridView").Rows[1].Cells["S307154"].Value = "80";
        form.Close();
        Form again = (Form)AppMonitor.FindOrCreateForm(146, false);
        Assert.NotSame(form, again);
        Assert.Equal(30m, ((NumericUpDown)Field<object>(again, "startAngleInput")).Value);
        Assert.True(((RadioButton)Field<object>(again, "computeAltitudeRadio")).Checked);
        Assert.Equal(16.0, Convert.ToDouble(Field<DataGridView>(again, "gridView").Rows[1].Cells["S307182"].Value));
    }
}
