using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>The shaft-fit lookup panel (ColorLabelDemo), the fit editor of the tolerance tool.</summary>
public class ShaftFitPanelTests : IDisposable
{
    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
    }

    [Fact]
    public void Fit_panel_looks_up_the_limits_of_the_clicked_fit_and_puts_the_larger_first()
    {
        ColorLabelDemo.MainForm form = new ColorLabelDemo.MainForm();
        form.Show();
        form.CodeText = "20";
        LauncherTests.Invoke(form, "OnCategoryLabelClick", form.Controls.Find("fitH7", true).Single(label => label.Text == "H7"), EventArgs.Empty);
        Assert.Equal("H7", form.TitleText);
        Assert.Equal("S711560.021", form.ValueText.Replace(",", "."));
        Assert.Equal("S8932", form.ResultText);
        // Without a size nothing is looked up; the size box takes the focus.
        form.CodeText = " ";
        form.ValueText = "";
        LauncherTests.Invoke(form, "OnCalculateClick", null, EventArgs.Empty);
        Assert.Equal("", form.ValueText);
    }
}
