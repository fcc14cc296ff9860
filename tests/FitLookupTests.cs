using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>The fit/tolerance lookup (App.Forms.MainForm, tool (c) of App/Forms, id 460).</summary>
public class FitLookupTests : IDisposable
{
    // The shipped table of fit "H7": program folder + StripPattern("H7") + S78486 + S32736 (placeholders of the hidden
    // texts); kind in the first column (S32760 = upper limit row, S32748 = lower), the size range S32748 &lt; size &lt;=
    // S32754, one column per grade (S25918 + grade digits), values in µm.
    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
    }

    static App.Forms.MainForm Lookup(string size, string fit = "H7")
    {
        App.Forms.MainForm form = (App.Forms.MainForm)AppMonitor.FindOrCreateForm(460, false);
        form.SetTitleText(fit);
        form.SetSubtitleText(size);
        Control.ControlCollection panel = ((Control)form.SharedControl).Controls;
        ((Button)panel["calculateButton"]).PerformClick();
        return form;
    }

    [Fact]
    public void FitLookupShowsBothLimitsOfTheSizeRange()
    {
        App.Forms.MainForm form = Lookup("20");
        Assert.Equal("S30242" + 0.021.ToString("0.000"), form.GetDetailText());
        // A zero limit shows the zero text.
        Assert.Equal("S18348", form.GetStatusText());
        form = Lookup("20", "g6");
        Assert.Equal("S30242" + (-0.007).ToString("0.000"), form.GetDetailText());
        // A missing fraction digit is padded with the pad text (S18348).
        Assert.Equal("S30242" + (-0.02).ToString("0.00") + "S18348", form.GetStatusText());
    }

    [Fact]
    public void EachOfferedFitLabelShowsItsOwnLimits()
    {
        App.Forms.MainForm form = Lookup("12");
        // The lookup names its table by the upper-cased fit: a label differing from another in case alone read its table.
        Label[] labels = ((Control)form.SharedControl).Controls.OfType<Label>().Where(label => label.Name.StartsWith("fit")).ToArray();
        string[] limits = labels.Select(label =>
        {
            LauncherTests.Invoke(form, "OnOptionLabelClick", label, EventArgs.Empty);
            return form.GetDetailText() + " / " + form.GetStatusText();
        }).ToArray();
        Assert.Equal(labels.Length, limits.Distinct().Count());
        Assert.Equal("S30242" + 0.018.ToString("0.000") + " / S18348", limits[Array.FindIndex(labels, label => label.Text == "H7")]);
    }

    [Fact]
    public void SizeOnALowerBoundFallsInThePreviousRange()
    {
        App.Forms.MainForm form = Lookup("18");
        Assert.Equal("S30242" + 0.018.ToString("0.000"), form.GetDetailText());
    }

    [Fact]
    public void SizeThatIsNotANumberLooksNothingUp()
    {
        App.Forms.MainForm form = Lookup("20");
        form.SetSubtitleText("20x");
        ((Button)((Control)form.SharedControl).Controls["calculateButton"]).PerformClick();
        Assert.Equal("S30242" + 0.021.ToString("0.000"), form.GetDetailText());
    }

    [Fact]
    public void MissingTableClearsStaleLimitsAndEmptySizeLooksNothingUp()
    {
        App.Forms.MainForm form = Lookup("20");
        // A fit with no table.
        form.SetTitleText("X7");
        ((Button)((Control)form.SharedControl).Controls["calculateButton"]).PerformClick();
        Assert.Equal("", form.GetDetailText());
        Assert.Equal("", form.GetStatusText());

        form.SetTitleText("H7");
        form.SetSubtitleText("  ");
        ((Button)((Control)form.SharedControl).Controls["calculateButton"]).PerformClick();
        Assert.Equal("", form.GetDetailText());
    }
}
