using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>R2-4: the hole-fit lookup panel (ConfigEditor, id 140) and the expression parser.</summary>
public class R24Tests : IDisposable
{
    internal static readonly string FitTable = AppStorage.UserDataStore.GetExecutableFolder() + "H7S71162S19666";

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        File.Delete(FitTable);
    }

    /// <summary>
    /// A fit table as the panel reads it (names are the placeholders of the hidden texts): the kind
    /// in the first column (S19528 = upper deviation row, S71174 = lower), the size range
    /// S71174 &lt; size &lt;= S71180, and one deviation column (µm) per fit.
    /// </summary>
    internal static void WriteFitTable()
    {
        DataTable table = new DataTable("Fits");
        table.Columns.Add("Kind");
        table.Columns.Add("S71174", typeof(double));
        table.Columns.Add("S71180", typeof(double));
        table.Columns.Add("S71168H7", typeof(double));
        table.Rows.Add("S19528", 10, 18, 18);
        table.Rows.Add("s71174 ", 10, 18, 0);
        table.Rows.Add("S19528", 18, 30, 21);
        table.WriteXml(FitTable, XmlWriteMode.WriteSchema);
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
        WriteFitTable();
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
        WriteFitTable();
        ConfigEditor.MainForm form = OpenHoleFitPanel();
        form.TitleText = "18";
        ClickFit(form, "H7");
        Assert.Equal("S711560.018", form.LabelText.Replace(",", "."));
        form.TitleText = "18.5";
        ClickFit(form, "H7");
        Assert.Equal("S711560.021", form.LabelText.Replace(",", "."));
        // No row for the size: both limits are empty.
        form.TitleText = "50";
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
        ClickFit(form, "G7");
        Assert.Equal("", form.LabelText);
        Assert.Equal("", form.CaptionText);
        // A size that is no number stops the lookup with an error.
        WriteFitTable();
        form.TitleText = "twelve";
        Exception error = Record.Exception(() => ClickFit(form, "H7"));
        Assert.IsType<FormatException>(error.InnerException);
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
    public void Expression_evaluator_gives_null_for_blank_or_unjoined_operands()
    {
        Calculator.ExpressionEvaluator evaluator = new Calculator.ExpressionEvaluator();
        Assert.Null(evaluator.Evaluate("   "));
        Assert.Null(evaluator.Evaluate("(2)(3)"));
    }
}
