using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>The belt/chain-drive designer (900). Its size table is the shipped file the form names (placeholder
/// "S0S50068", read from the working folder: the test runner's is the program folder); the table's columns are the member
/// names of PanelSpec.Body.</summary>
public class BeltDriveTests : IDisposable
{
    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
    }

    private static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    // Opens the designer as the launcher does, on an 08A chain with 17 and 34 teeth and a 30-pitch centre distance. The
    // default texts of the fields are hidden (placeholders, no numbers), so the drive built on opening fails to parse;
    // a drive is held while the fields are filled, then dropped so the next read builds it from them.
    private static Form Open()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(900, false);
        FieldInfo drive = form.GetType().GetField("ComponentSlot30", BindingFlags.NonPublic | BindingFlags.Instance);
        PanelSpec.Body body = new PanelSpec.Body("08A", 1, (DataTable)LauncherTests.Invoke(form, "Table"));
        drive.SetValue(form, new Orbital.Simulation.OrbitalPairModel(body, new ProfileData.BendSettings(body, 17), new ProfileData.BendSettings(body, 34), 30));
        Field<ComboBox>(form, "ComponentSlot27").Text = "30";
        Field<ComboBox>(form, "ComponentSlot06").Text = "17";
        Field<ComboBox>(form, "ComponentSlot05").Text = "34";
        Field<ComboBox>(form, "ComponentSlot01").Text = "08A";
        drive.SetValue(form, null);
        return form;
    }

    private static Orbital.Simulation.OrbitalPairModel Plot(Form form) => (Orbital.Simulation.OrbitalPairModel)LauncherTests.Invoke(form, "CurrentPlot");

    [Fact]
    public void Designer_computes_the_centre_distance_from_the_chain_and_the_two_wheels()
    {
        Form form = Open();
        LauncherTests.Invoke(form, "RecalculateResult", null, EventArgs.Empty);
        // C = p/4 · (L − (z1+z2)/2 + √((L − (z1+z2)/2)² − 8·((z2−z1)/2π)²)), L = 86 links for 30 pitches (85.52 made even).
        double y = 86 - 25.5, x = Math.Pow(17 / (2 * Math.PI), 2);
        double centre = Math.Round(12.7 * 0.25 * (y + Math.Sqrt(y * y - 8 * x)), 2);
        Assert.Equal(centre.ToString(), Field<TextBox>(form, "ComponentSlot26").Text);
        // The result becomes the drive's centre distance: link count and chain length follow it.
        Assert.Equal(Plot(form).CountIterations().ToString(), Field<TextBox>(form, "ComponentSlot14").Text);
        Assert.Equal(centre, Plot(form).Scale);
    }

    [Fact]
    public void Designer_lists_the_drive_data_in_a_grid_window()
    {
        Form form = Open();
        LauncherTests.Invoke(form, "PopulateTable", null, EventArgs.Empty);
        GridMenuApp.GridMenuForm grid = Application.OpenForms.OfType<GridMenuApp.GridMenuForm>().Last();
        DataTable table = (DataTable)grid.GetType().GetField("dataTable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
        Assert.Equal("12.7", table.Rows[1][1]);
        Assert.Equal("17", table.Rows[10][1]);
        Assert.Equal("34", table.Rows[17][1]);
        // Its first menu item exports the table to a new workbook, left open in the (stand-in) Excel it started.
        Field<ContextMenuStrip>(grid, "gridContextMenu").Items[0].PerformClick();
        Microsoft.Office.Interop.Excel.ApplicationClass excel = Microsoft.Office.Interop.Excel.ApplicationClass.Running.Last();
        var sheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.Workbooks[1].Worksheets[1];
        excel.Quit();
        Assert.Equal("12.7", ((Microsoft.Office.Interop.Excel.Range)sheet.Cells[3, 2]).Value2);
    }

    [Fact]
    public void Designer_opens_its_size_table_for_editing()
    {
        Form form = Open();
        LauncherTests.Invoke(form, "HandleExport", null, EventArgs.Empty);
        // The table file exists, so the editor opens it with the short constructor and the first title suffix.
        Form editor = Application.OpenForms.OfType<GridColumnEditor.MainForm>().Last();
        Assert.EndsWith("S50390", editor.Text);
        // An edit saved there is written back into the size table (the shipped one is put back).
        string file = Path.GetFullPath("S0S50068");
        byte[] shipped = File.ReadAllBytes(file);
        ((DataTable)Field<DataGridView>(editor, "grid").DataSource).Rows[0]["Pitch"] = "12.8";
        LauncherTests.Invoke(editor, "Save_Click", null, EventArgs.Empty);
        try
        {
            Assert.Equal("12.8", ((DataSet)TreeXmlExport.TreeExportHelper.LoadDataSet(file)).Tables[0].Rows[0]["Pitch"]);
        }
        finally
        {
            File.WriteAllBytes(file, shipped);
        }
    }

    [Fact]
    public void Bore_above_four_fifths_of_the_hub_limit_is_flagged_and_the_limit_offered()
    {
        Form form = Open();
        ComboBox bore = Field<ComboBox>(form, "ComponentSlot11");
        double limit = ((ProfileData.BendSettings)Plot(form).StartBend).HubLimit * 0.8;
        bore.Text = (Math.Floor(limit) + 1).ToString();
        Assert.Equal(System.Drawing.Color.FromArgb(255, 128, 128), bore.BackColor);
        Assert.Equal(Math.Round(limit).ToString(), bore.Items.Cast<object>().Single());
        bore.Text = "1";
        Assert.Equal(System.Drawing.Color.White, bore.BackColor);
    }

    [Fact]
    public void Generators_stop_unlicensed_before_any_document_is_made()
    {
        SldWorksApplication app = new SldWorksApplication();
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        Form form = Open();
        LauncherTests.Invoke(form, "HandleFirstValueChanged", null, EventArgs.Empty);
        LauncherTests.Invoke(form, "GenerateButton_Click", null, EventArgs.Empty);
        LauncherTests.Invoke(form, "GenerateAssemblyClick", null, EventArgs.Empty);
        Assert.Empty(app.Documents);
    }
}
