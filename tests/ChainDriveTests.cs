using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>The chain-drive calculator (145) and its tolerance dialog. Dimension names are the placeholders of
/// their hidden texts; the chain is the built-in 12.7 mm row (no table file in the data folder).</summary>
public class ChainDriveTests : IDisposable
{
    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
    }

    private static Form Open() => (Form)AppMonitor.FindOrCreateForm(145, false);

    private static Orbital.OrbitSolver Solver(Form form) => (Orbital.OrbitSolver)LauncherTests.Invoke(form, "GetSolver");

    private static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);

    private static PartDocument ActivePart(string name, params string[] dimensions)
    {
        SldWorksApplication app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        PartDocument part = new PartDocument(app, Path.Combine(Path.GetTempPath(), name));
        var feature = part.AddFeature("Sketch1", "ProfileFeature");
        foreach (string dimension in dimensions) feature.AddDimension(dimension, 0.001);
        app.Documents.Add(part);
        app.Active = part;
        return part;
    }

    [Fact]
    public void Calculator_computes_the_centre_distance_for_the_chain_length_less_the_tolerance()
    {
        Form form = Open();
        Field<TextBox>(form, "chainLengthTextBox").Text = "100";
        LauncherTests.Invoke(form, "CalculateCenterDistance", null, EventArgs.Empty);
        // Equal 20-tooth sprockets: C = p / 2 · (N − 20) with N the solver's link count, less 0.4 %.
        int links = Solver(form).SolveIterations();
        double expected = Math.Round(12.7 * 0.5 * (links - 20) * (1 - 0.004), 2);
        Assert.Equal(expected, double.Parse(Field<TextBox>(form, "centerDistanceTextBox").Text));
    }

    [Fact]
    public void Calculator_writes_the_chain_parameters_into_the_active_chain_model_in_metres()
    {
        PartDocument part = ActivePart("r24-chain.sldprt", "S180968", "S181058", "S182062", "S182086", "S182110", "S182134", "S182158");
        Form form = Open();
        LauncherTests.Invoke(form, "OnApplySecondaryClick", null, EventArgs.Empty);
        Assert.Equal(0.0127, ((IDimension)part.Parameter("S180968")).SystemValue, 9);
        Assert.Equal(0.01118, ((IDimension)part.Parameter("S182062")).SystemValue, 9);
        Assert.Equal(0.012070 * 0.9, ((IDimension)part.Parameter("S182158")).SystemValue, 9);
    }

    [Fact]
    public void Calculator_writes_a_sprocket_tooth_form_into_the_active_part()
    {
        PartDocument part = ActivePart("r24-sprocket.sldprt", "S181342", "S181368");
        Form form = Open();
        LauncherTests.Invoke(form, "OnEditFirstSprocketClick", null, EventArgs.Empty);
        // Grade 1 and a 12.7 mm pitch take 0.95 of BaseValue 7.75 mm; with no pitch-diameter dimension only the widths land.
        Assert.Equal(0.95 * 0.00775, ((IDimension)part.Parameter("S181342")).SystemValue, 9);
    }

    [Fact]
    public void Sprocket_tooth_form_follows_the_chain_when_the_pitch_diameter_is_already_current()
    {
        // The pitch diameter of the built-in 12.7 mm chain on 20 teeth is already in the part: the root diameter still
        // follows the roller diameter (Limit 8.51 mm).
        double pitchDiameter = 0.0127 / Math.Sin(Math.PI / 20);
        PartDocument part = ActivePart("r24-sprocket-current.sldprt", "S181342", "S181368", "S181404", "S181472");
        ((IDimension)part.Parameter("S181404")).SystemValue = pitchDiameter;
        Form form = Open();
        LauncherTests.Invoke(form, "OnEditFirstSprocketClick", null, EventArgs.Empty);
        Assert.Equal(pitchDiameter - 0.00851, ((IDimension)part.Parameter("S181472")).SystemValue, 9);
    }

    [Fact]
    public void Offset_above_four_fifths_of_the_sprocket_height_is_flagged_and_the_limit_offered()
    {
        Form form = Open();
        ComboBox offset = Field<ComboBox>(form, "firstOffsetComboBox");
        double limit = ((Sectors.SectorCalculator)Solver(form).FirstPoint).ExcessOverLimit() * 0.8;
        offset.Text = (Math.Floor(limit) + 1).ToString();
        Assert.Equal(System.Drawing.Color.FromArgb(255, 128, 128), offset.BackColor);
        Assert.Equal(Math.Round(limit).ToString(), offset.Items.Cast<object>().Single());
        offset.Text = "0";
        Assert.Equal(System.Drawing.Color.White, offset.BackColor);
    }

    [Fact]
    public void Tolerance_dialog_shows_the_solver_tolerance_and_recomputes_the_distance_for_a_new_one()
    {
        Form form = Open();
        Orbital.OrbitSolver solver = Solver(form);
        using (Dialogs.ConfigForm dialog = new Dialogs.ConfigForm(solver))
        {
            Assert.Equal(0.004.ToString(), ((Control)dialog.TargetControl).Text);
            ((Control)dialog.TargetControl).Text = "0";
            int links = solver.SolveIterations();
            Assert.Equal(Math.Round(12.7 * 0.5 * (links - 20), 2), double.Parse(((Control)dialog.ScrollPanel).Text));
            ((Control)dialog.TargetControl).Text = "x";
            Assert.Equal(Math.Round(12.7 * 0.5 * (links - 20), 2), double.Parse(((Control)dialog.ScrollPanel).Text));
        }
    }
}
