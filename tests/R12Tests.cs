using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>R1-2: the fit/tolerance lookup (App.Forms.MainForm, tool (c) of App/Forms, id 460).</summary>
public class R12Tests : IDisposable
{
    // Table file of fit "H7": program folder + StripPattern("H7") + S78486 + S32736 (placeholders of the hidden texts).
    static readonly string FitTable = AppStorage.UserDataStore.GetExecutableFolder() + "H7S78486S32736";

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        File.Delete(FitTable);
    }

    /// <summary>
    /// Kind in the first column (S32760 = upper limit row, S32748 = lower), the size range S32748 &lt; size &lt;= S32754,
    /// one column per grade (S25918 + grade digits), values in µm.
    /// </summary>
    static void WriteFitTable()
    {
        DataTable table = new DataTable("Fits");
        table.Columns.Add("Kind");
        table.Columns.Add("S32748", typeof(double));
        table.Columns.Add("S32754", typeof(double));
        table.Columns.Add("S259187", typeof(double));
        table.Rows.Add("S32760", 10, 18, 18);
        table.Rows.Add("s32748 ", 10, 18, 2);
        table.Rows.Add("S32760", 18, 30, 21);
        table.Rows.Add("S32748", 18, 30, 5);
        table.WriteXml(FitTable, XmlWriteMode.WriteSchema);
    }

    static App.Forms.MainForm Lookup(string size)
    {
        App.Forms.MainForm form = (App.Forms.MainForm)AppMonitor.FindOrCreateForm(460, false);
        form.SetTitleText("H7");
        form.SetSubtitleText(size);
        Control.ControlCollection panel = ((Control)form.SharedControl).Controls;
        ((Button)panel["calculateButton"]).PerformClick();
        return form;
    }

    [Fact]
    public void FitLookupShowsBothLimitsOfTheSizeRange()
    {
        WriteFitTable();
        App.Forms.MainForm form = Lookup("20");
        Assert.Equal("S30242" + 0.021.ToString("0.000"), form.GetDetailText());
        Assert.Equal("S30242" + 0.005.ToString("0.000"), form.GetStatusText());
    }

    [Fact]
    public void SizeOnALowerBoundFallsInThePreviousRange()
    {
        WriteFitTable();
        App.Forms.MainForm form = Lookup("18");
        Assert.Equal("S30242" + 0.018.ToString("0.000"), form.GetDetailText());
        Assert.Equal("S30242" + 0.002.ToString("0.000"), form.GetStatusText());
    }

    [Fact]
    public void MissingTableClearsStaleLimitsAndEmptySizeLooksNothingUp()
    {
        WriteFitTable();
        App.Forms.MainForm form = Lookup("20");
        File.Delete(FitTable);
        form.SetSubtitleText("25");
        ((Button)((Control)form.SharedControl).Controls["calculateButton"]).PerformClick();
        Assert.Equal("", form.GetDetailText());
        Assert.Equal("", form.GetStatusText());

        WriteFitTable();
        form.SetSubtitleText("  ");
        ((Button)((Control)form.SharedControl).Controls["calculateButton"]).PerformClick();
        Assert.Equal("", form.GetDetailText());
    }
}
