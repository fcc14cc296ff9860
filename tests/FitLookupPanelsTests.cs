using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>
/// The fit lookup panels (ConfigEditor 140, ConfigBrowser 141, DataEntryApp 142, DataLookupApp 143)
/// and the expression parser.
/// </summary>
public class FitLookupPanelsTests : IDisposable
{
    // The panels read the shipped fit tables of the program folder (names are the placeholders of their hidden texts):
    // the kind in the first column (upper deviation row, lower), the size range lower &lt; size &lt;= upper and one
    // deviation column (µm) per fit, e.g. H7S71162S19666 (140), H7S71162S105012 (141), H7S71162S32736 (142, 143).
    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
    }

    private static void ClickLabel(Form form, string handler, string fit) => LauncherTests.Invoke(form, handler, Find(form, "fit" + fit), EventArgs.Empty);

    [Fact]
    public void Browser_panel_looks_up_the_limits_of_the_clicked_fit_larger_first()
    {
        ConfigBrowser.MainForm form = (ConfigBrowser.MainForm)AppMonitor.FindOrCreateForm(141, false);
        form.Threshold = "12";
        ClickLabel(form, "XMFZmfC2ER", "K7");
        Assert.Equal("K7", form.PathText);
        // Deviations in µm become mm; the limit boxes put the prefix (S106876) before a value.
        Assert.Equal("S1068760.006", form.Filter.Replace(",", "."));
        Assert.Equal("S106876-0.012", form.Output.Replace(",", "."));
    }

    [Fact]
    public void Browser_panel_clears_the_limits_for_a_size_that_is_no_number()
    {
        ConfigBrowser.MainForm form = (ConfigBrowser.MainForm)AppMonitor.FindOrCreateForm(141, false);
        form.Threshold = "12";
        ClickLabel(form, "XMFZmfC2ER", "K7");
        form.Threshold = "twelve";
        ClickLabel(form, "XMFZmfC2ER", "K7");
        Assert.Equal("", form.Filter);
        Assert.Equal("", form.Output);
    }

    [Fact]
    public void Entry_panel_looks_up_the_limits_of_the_clicked_fit_larger_first()
    {
        DataEntryApp.MainForm form = (DataEntryApp.MainForm)AppMonitor.FindOrCreateForm(142, false);
        form.WriteCodeText("25");
        ClickLabel(form, "ApplyChanges", "h7");
        Assert.Equal("h7", form.ReadNameText());
        // h7 over 18 to 30: 0 / -21 µm; the zero limit is shown as the empty-limit text (S18348).
        Assert.Equal("S18348", form.ReadPathText());
        Assert.Equal("S30242-0.021", form.ReadTitleText().Replace(",", "."));
        ClickLabel(form, "ApplyChanges", "g6");
        // A missing fraction digit is padded with the pad text (S18348, a hidden "0").
        Assert.Equal("S30242-0.02S18348", form.ReadTitleText().Replace(",", "."));
    }

    [Fact]
    public void Lookup_panel_looks_up_the_limits_of_the_clicked_fit_larger_first()
    {
        DataLookupApp.MainForm form = (DataLookupApp.MainForm)AppMonitor.FindOrCreateForm(143, false);
        form.SetNameText("12");
        ClickLabel(form, "KiNNzGY7gJf", "N7");
        Assert.Equal("N7", form.GetPathText());
        Assert.Equal("S30242-0.005", form.GetValueText().Replace(",", "."));
        Assert.Equal("S30242-0.023", form.GetCodeText().Replace(",", "."));
    }

    [Fact]
    public void Lookup_panel_clears_limits_for_a_size_that_is_no_number_or_without_a_table()
    {
        DataLookupApp.MainForm form = (DataLookupApp.MainForm)AppMonitor.FindOrCreateForm(143, false);
        form.SetNameText("12");
        form.SetValueText("1");
        // No table for the fit: both limits are cleared.
        form.SetPathText("X7");
        LauncherTests.Invoke(form, "KiNNzGY7gJf", null, EventArgs.Empty);
        Assert.Equal("", form.GetValueText());
        Assert.Equal("", form.GetCodeText());
        // A size that is no number finds no limits, as a fit with no table.
        form.SetNameText("twelve");
        form.SetValueText("5");
        ClickLabel(form, "KiNNzGY7gJf", "H7");
        Assert.Equal("", form.GetValueText());
    }

    [Fact]
    public void Entry_panel_hands_the_fit_parts_to_each_button_of_the_host_form()
    {
        DataEntryApp.MainForm panel = (DataEntryApp.MainForm)AppMonitor.FindOrCreateForm(142, false);
        using (Form host = new Form())
        {
            Button target = new Button();
            string[] received = null;
            target.Click += (sender, e) => received = (string[])((Button)sender).Tag;
            host.Controls.Add(target);
            host.Controls.Add((Control)panel.SharedState);
            host.Show();
            panel.WriteNameText("H7/g6");
            LauncherTests.Invoke(panel, "ClickFormButtons", null, EventArgs.Empty);
            Assert.Equal(new[] { "H7", "g6" }, received);
        }
    }

    private static ConfigEditor.MainForm OpenHoleFitPanel()
    {
        return (ConfigEditor.MainForm)AppMonitor.FindOrCreateForm(140, false);
    }

    private static Control Find(Form form, string name) => form.Controls.Find(name, true).Single();

    private static void ClickFit(Form form, string fit)
    {
        Control label = Find(form, "fit" + fit);
        LauncherTests.Invoke(form, "omS9Po4XRuZ", label, EventArgs.Empty);
    }

    [Fact]
    public void Hole_fit_panel_looks_up_the_limits_of_the_clicked_fit_for_the_size()
    {
        ConfigEditor.MainForm form = OpenHoleFitPanel();
        form.TitleText = "12";
        ClickFit(form, "H7");
        Assert.Equal("H7", form.PathText);
        // The limit boxes put the sign prefix (S71156) before a value.
        Assert.Equal("S711560.018", form.LabelText.Replace(",", "."));
        // A zero deviation is shown as the empty-limit text.
        Assert.Equal("S8932", form.CaptionText);
    }

    [Fact]
    public void Hole_fit_lookup_range_is_open_below_and_closed_above()
    {
        ConfigEditor.MainForm form = OpenHoleFitPanel();
        form.TitleText = "18";
        ClickFit(form, "H7");
        Assert.Equal("S711560.018", form.LabelText.Replace(",", "."));
        form.TitleText = "18.5";
        ClickFit(form, "H7");
        Assert.Equal("S711560.021", form.LabelText.Replace(",", "."));
        // No row for the size: both limits are empty.
        form.TitleText = "600";
        ClickFit(form, "H7");
        Assert.Equal("S8932", form.LabelText);
        Assert.Equal("S8932", form.CaptionText);
    }

    [Fact]
    public void Hole_fit_lookup_without_size_or_table_writes_no_limits()
    {
        ConfigEditor.MainForm form = OpenHoleFitPanel();
        form.LabelText = "";
        ClickFit(form, "H7");
        Assert.Equal("", form.LabelText);
        // A fit with no table clears the limits.
        form.TitleText = "12";
        form.LabelText = "S71156 1";
        form.PathText = "X7";
        LauncherTests.Invoke(form, "omS9Po4XRuZ", null, EventArgs.Empty);
        Assert.Equal("", form.LabelText);
        Assert.Equal("", form.CaptionText);
        // A size that is no number finds no limits, as a fit with no table.
        form.TitleText = "twelve";
        form.LabelText = "S71156 1";
        ClickFit(form, "H7");
        Assert.Equal("", form.LabelText);
    }

    [Fact]
    public void Limit_boxes_get_the_prefix_and_marker_only_text_collapses()
    {
        ConfigEditor.MainForm form = OpenHoleFitPanel();
        form.LabelText = "0.5";
        Assert.Equal("S711560.5", form.LabelText);
        form.CaptionText = "S31888S2652x";
        Assert.Equal("S71156S31888S2652x", form.CaptionText);
        form.CaptionText = "S31888";
        Assert.Equal("S8932", form.CaptionText);
    }

    [Fact]
    public void Expression_evaluator_follows_precedence_and_parentheses()
    {
        Calculator.ExpressionEvaluator evaluator = new Calculator.ExpressionEvaluator();
        Assert.Equal(14d, evaluator.Evaluate("2*(3+4)"));
        Assert.Equal(-5d, evaluator.Evaluate("-(2+3)"));
        Assert.Equal(64d, evaluator.Evaluate("2^3^2"));
    }

    [Fact]
    public void Both_expression_evaluators_negate_after_the_power()
    {
        Calculator.ExpressionEvaluator evaluator = new Calculator.ExpressionEvaluator();
        ExpressionEngine.Calculator2 calculator = new ExpressionEngine.Calculator2();
        Assert.Equal(-4d, evaluator.Evaluate("-2^2"));
        Assert.Equal(-4d, calculator.Calculate("-2^2"));
        Assert.Equal(-18d, evaluator.Evaluate("2*-3^2"));
        Assert.Equal(-18d, calculator.Calculate("2*-3^2"));
        Assert.Equal(0.25d, calculator.Calculate("2^-2"));
    }

    [Fact]
    public void Expression_evaluator_gives_null_for_blank_or_unjoined_operands()
    {
        Calculator.ExpressionEvaluator evaluator = new Calculator.ExpressionEvaluator();
        Assert.Null(evaluator.Evaluate("   "));
        Assert.Null(evaluator.Evaluate("(2)(3)"));
    }

    [Fact]
    public void Tolerance_editor_passes_over_a_selection_that_is_no_dimension()
    {
        SolidWorks.Interop.sldworks.SldWorksApplication app = new SolidWorks.Interop.sldworks.SldWorksApplication();
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorks.Interop.sldworks.PartDocument part = new SolidWorks.Interop.sldworks.PartDocument(app, Path.Combine(Path.GetTempPath(), "r24-no-dimension.sldprt"));
        SolidWorks.Interop.sldworks.SwFeature boss = part.AddFeature("Boss1", "Extrusion");
        app.Documents.Add(part);
        app.Active = part;
        Form form = (Form)AppMonitor.FindOrCreateForm(144, false);
        form.Show();
        Application.DoEvents();

        part.Selection.Select(boss, false, 0);
        Assert.False((bool)form.GetType().GetField("dimensionLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form));
        form.Close();
    }

    [Fact]
    public void Tolerance_editor_reads_the_selected_dimension_into_its_panel_and_writes_the_edited_fit_back()
    {
        SolidWorks.Interop.sldworks.SldWorksApplication app = new SolidWorks.Interop.sldworks.SldWorksApplication();
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorks.Interop.sldworks.PartDocument part = new SolidWorks.Interop.sldworks.PartDocument(app, Path.Combine(Path.GetTempPath(), "r24-tolerance.sldprt"));
        SolidWorks.Interop.sldworks.SwDisplayDimension shown = part.AddFeature("Boss1", "Extrusion").AddDimension("D1", 0.025);
        SolidWorks.Interop.sldworks.DimensionTolerance tolerance = shown.Dimension.Tolerance;
        tolerance.SetValues(-0.00001, 0.000025);
        tolerance.SetFitValues("H7", "g6");
        app.Documents.Add(part);
        app.Active = part;
        swtoolbar.Properties.Settings.Default.GC_lastWindow = 1;
        Form form = (Form)AppMonitor.FindOrCreateForm(144, false);
        form.Show();
        Application.DoEvents();

        part.Selection.Select(shown, false, 0);
        LauncherTests.Invoke(form, "RefreshTimer_Tick", null, EventArgs.Empty);
        App.Forms.MainForm panel = (App.Forms.MainForm)form.GetType().GetField("toleranceForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        Assert.Equal("25", panel.GetSubtitleText());
        Assert.Equal("g6", panel.GetTitleText());
        // A positive limit gets the sign prefix (the hidden text S30242 runs on its placeholder).
        Assert.Equal("S302420.025", panel.GetDetailText().Replace(",", "."));

        // The limits would be parsed back from the limit boxes, whose sign prefix is a hidden text (its placeholder does
        // not parse): with the options' limit display off only the fit and the tolerance type are written.
        panel.SetTitleText("h7");
        SwToolbar2.MainForm options = (SwToolbar2.MainForm)form.GetType().GetField("optionsForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        options.ShowHints = false;
        LauncherTests.Invoke(form, "ApplyButton_Click", form, EventArgs.Empty);
        Assert.Equal("h7", tolerance.GetShaftFitValue());
        Assert.Equal(7, tolerance.Type);
        Assert.Equal(-0.00001, tolerance.GetMinValue(), 9);
        form.Close();
        Assert.Equal(1, swtoolbar.Properties.Settings.Default.GC_lastWindow);
    }
}
