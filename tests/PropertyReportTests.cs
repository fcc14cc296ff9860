using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>The property report to INI and Excel (921 ExcelReportTool.ReportMainForm), opened through the
/// launcher's id table.</summary>
public class PropertyReportTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r25doc-" + Guid.NewGuid().ToString("N"));
    private readonly SolidWorks.Interop.sldworks.SldWorksApplication app = new SolidWorks.Interop.sldworks.SldWorksApplication();

    public PropertyReportTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    private static object Field(object target, string name)
    {
        return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    private static object Call(object target, string name, params object[] args)
    {
        return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
    }

    [Fact]
    public void ReportMainForm_writes_the_active_models_properties_to_its_ini_file_and_a_workbook()
    {
        // The model path carries a backslash, as the report's path split expects (MONO_IOMAP maps it for the file calls).
        string path = dir + "\\Bracket.sldprt";
        File.WriteAllText(Path.Combine(dir, "Bracket.sldprt"), "<document type='1'><configuration name='Default' />"
            + "<property configuration='' name='Material' value='Steel' /><property configuration='' name='Mass' value='2.5' /></document>");
        var model = SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(path);
        Assert.NotNull(model);
        Form form = (Form)AppMonitor.FindOrCreateForm(921, false);
        Assert.IsType<ExcelReportTool.ReportMainForm>(form);
        Call(form, "OnFormShown", form, EventArgs.Empty);
        string ini = dir + "S32000";
        try
        {
            ((Button)Field(form, "uiElement1")).PerformClick();
            // The INI file sits at the model's folder plus a hidden suffix; keys are the lower-cased base name, a hidden
            // separator and the property name (the INI writer's key/value separator is hidden too: S4318).
            string text = File.ReadAllText(ini);
            Assert.Contains("bracketS2652MaterialS4318Steel", text);
            Assert.Contains("bracketS2652MassS43182.5", text);
            string workbook = (string)Field(form, "textValue7");
            using (XLWorkbook saved = new XLWorkbook(workbook))
            {
                IXLWorksheet sheet = saved.Worksheet(1);
                Assert.Equal("Material", sheet.Cell(2, 2).GetString());
                Assert.Equal("Steel", sheet.Cell(2, 3).GetString());
                Assert.Equal("2.5", sheet.Cell(3, 3).GetString());
            }
        }
        finally
        {
            File.Delete(ini);
        }
    }

    // Clicks a link of the report window while a timer acts on the modal dialog it opens (on the dialog's own thread).
    private static void ClickLink<T>(Form form, string handler, Action<T> onDialog) where T : Form
    {
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
            if (dialog == null) return;
            timer.Stop();
            dialog.BeginInvoke((Action)(() => onDialog(dialog)));
        };
        timer.Start();
        LinkLabel link = new LinkLabel();
        Call(form, handler, link, new LinkLabelLinkClickedEventArgs(link.Links[0]));
        timer.Stop();
    }

    // The dimension link opens the dimensioning options (mode 4); on OK its settings come back into the text box, one
    // per line (the dialog's separator is a hidden text: S32070).
    [Fact]
    public void ReportMainForm_dimension_link_puts_the_chosen_dimension_settings_in_its_text_box()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(921, false);
        ClickLink<DimensionTool.DimensionForm>(form, "dimensionLink_LinkClicked", d =>
        {
            d.Controls.Find("layerInput", true).Single().Text = "DIMS";
            ((Button)d.Controls.Find("okButton", true).Single()).PerformClick();
        });
        Assert.StartsWith("DIMS" + Environment.NewLine, ((TextBox)Field(form, "dimensionTextBox")).Text);
    }

    // The settings link opens the program's settings window; a value edited there is stored on OK.
    [Fact]
    public void ReportMainForm_settings_link_opens_the_settings_window_which_stores_an_edited_value()
    {
        SettingsStore.SettingsManager.SaveSetting("r25docKey", "old", false);
        Form form = (Form)AppMonitor.FindOrCreateForm(921, false);
        ClickLink<SettingsDialogs.SettingsForm>(form, "settingsLink_LinkClicked", d =>
        {
            d.SettingsGrid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "r25docKey").Cells[1].Value = "new";
            d.OkButton.PerformClick();
        });
        Assert.Equal("new", ((System.Collections.Hashtable)SettingsStore.SettingsManager.GetSettingsTable())["r25docKey"]);
    }
}
