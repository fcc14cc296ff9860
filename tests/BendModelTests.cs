using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>The bend-model (spring) calculator and generator, App.Forms.BendModelForm (id 905).</summary>
public class BendModelTests : IDisposable
{
    // With no database the form's queries (constructor, table) report the failure in a modal dialog: closed here.
    readonly Timer closer = new Timer { Interval = 200 };
    int closed;

    public BendModelTests()
    {
        closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { closed++; box.Close(); } };
        closer.Start();
    }

    public void Dispose()
    {
        closer.Stop();
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
    }

    static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    static object Call(object form, string name, params object[] args) => form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

    /// <summary>The form as the launcher opens it, in "entered values" mode: wire 2, outer 22, 5 turns, pitch 4 (mm).</summary>
    Form Entered()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(905, false);
        form.Show();
        Field<RadioButton>(form, "exponentBox").Checked = true;
        Field<TextBox>(form, "footerLabel").Text = "2";
        Field<TextBox>(form, "cityBox").Text = "22";
        Field<TextBox>(form, "activeCheckBox").Text = "5";
        Field<TextBox>(form, "activePanel").Text = "4";
        return form;
    }

    static double Value(DataGridView grid, int row) => Convert.ToDouble(grid.Rows[row].Cells[1].Value);

    [Fact]
    public void Entered_values_give_the_free_length_and_wire_length_in_the_report()
    {
        Form form = Entered();
        Call(form, "OnHoverEnd", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        DataGridView grid = Field<DataGridView>(form, "reportCell");
        Assert.Equal(7, grid.Rows.Count);
        Assert.Equal(new[] { 22d, 20d, 5d, 2d, 4d }, Enumerable.Range(0, 5).Select(i => Value(grid, i)));
        // Closed ends (first radio): length (5 + 1) * 2 + 2 * 20 = 52; wire pi * 20 * 5 + three quarters of a turn.
        Assert.Equal(52d, Value(grid, 5));
        Assert.Equal(Math.Round(Math.PI * 20 * 5 + 2 * Math.PI * 20 * 0.75, 4), Value(grid, 6));
        // Unchanged inputs leave the report as it is; cleared Tag makes it recompute.
        grid.Rows[0].Cells[1].Value = 0d;
        Call(form, "Recalculate", false);
        Assert.Equal(0d, Value(grid, 0));
    }

    [Fact]
    public void Pitch_is_computed_from_the_length_when_its_box_is_off_and_the_other_end_type_adds_half_a_turn()
    {
        Form form = Entered();
        Field<CheckBox>(form, "printerBox").Checked = false;
        Field<TextBox>(form, "inactivePanel").Text = "70";
        Field<RadioButton>(form, "cutterBody").Enabled = true;
        Field<RadioButton>(form, "cutterBody").Checked = true;
        Call(form, "Recalculate", false);
        DataGridView grid = Field<DataGridView>(form, "reportCell");
        Assert.Equal((70 - 40) / 6.5, Value(grid, 4), 4);
        Assert.Equal(6.5 * 2 + 40, Value(grid, 5));
        Assert.False(Field<TextBox>(form, "activePanel").Enabled);
    }

    [Fact]
    public void A_length_too_short_is_refused_with_the_minimum_and_no_model_is_built()
    {
        Form form = Entered();
        Field<TextBox>(form, "OIOKO2oAOU").Text = "50";
        int before = ((SolidWorks.Interop.sldworks.SldWorksApplication)BinderServices.SolidWorksSessionManager.GetSldWorksInstance()).Documents.Count;
        closed = 0;
        Field<Button>(form, "actionButton").PerformClick();
        Assert.Equal(1, closed);
        Assert.Equal(before, ((SolidWorks.Interop.sldworks.SldWorksApplication)BinderServices.SolidWorksSessionManager.GetSldWorksInstance()).Documents.Count);
    }

    [Fact]
    public void Table_mode_with_no_row_within_the_limit_shows_the_no_match_warning()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(905, false);
        form.Show();
        foreach (string box in new[] { "filterTextBox", "exportButton", "angleBox", "betaBox", "gammaBox" })
        {
            Field<TextBox>(form, box).Text = "10";
        }
        Field<TextBox>(form, "betaBox").Text = "-1";
        Call(form, "Recalculate", false);
        Assert.True(Field<Label>(form, "copyButton").Visible);
        Assert.Empty(Field<DataGridView>(form, "reportCell").Rows.Cast<DataGridViewRow>());
    }
}
