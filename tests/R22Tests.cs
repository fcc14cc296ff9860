// Tests of the R2-2 jobs that are in the build: the drafting-standard form (id 560), opened as the launcher opens it,
// applied to a stand-in part written to a temp folder. The standard names are hidden texts: they run on placeholders.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class R22Tests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r22-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public R22Tests() => Directory.CreateDirectory(dir);

    public void Dispose()
    {
        foreach (Form open in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>())) open.Close();
        Directory.Delete(dir, true);
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private SwDocument Part()
    {
        string path = Path.Combine(dir, "plate.sldprt");
        File.WriteAllText(path, "<document type='1'><configuration name='Default' /></document>");
        int errors = 0, warnings = 0;
        return (SwDocument)app.OpenDoc6(path, SwDocument.TypeOf(path), 1, "", ref errors, ref warnings);
    }

    private static DraftingStandard.DraftingStandardForm OpenForm()
    {
        var form = (DraftingStandard.DraftingStandardForm)AppMonitor.FindOrCreateForm(560, false);
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void DraftingStandard_sets_standard_unit_system_and_loads_the_standard_file()
    {
        var form = OpenForm();
        string standardFile = Path.Combine(dir, "shop.sldstd");
        File.WriteAllText(standardFile, "standard");
        Field<CheckBox>(form, "standardCheckBox").Checked = true;
        Field<ComboBox>(form, "standardComboBox").SelectedIndex = 2;         // S67396 -> standard 1
        Field<CheckBox>(form, "loadStandardFileCheckBox").Checked = true;
        Field<TextBox>(form, "standardFileTextBox").Text = standardFile;
        Field<CheckBox>(form, "unitSystemCheckBox").Checked = true;
        Field<RadioButton>(form, "unitOption3RadioButton").Checked = true;
        SwDocument part = Part();

        form.ApplyDraftingPreferences(part);

        Assert.Equal(1, part.GetUserPreferenceDoubleValue(13));
        Assert.Equal(3, part.GetUserPreferenceDoubleValue(263));
        Assert.Equal(standardFile, part.DraftingStandardFile);
    }

    [Fact]
    public void DraftingStandard_skips_an_unknown_standard_and_a_missing_file_and_still_sets_units()
    {
        var form = OpenForm();
        Field<CheckBox>(form, "standardCheckBox").Checked = true;
        Field<ComboBox>(form, "standardComboBox").Text = "no such standard";
        Field<CheckBox>(form, "loadStandardFileCheckBox").Checked = true;
        Field<TextBox>(form, "standardFileTextBox").Text = Path.Combine(dir, "missing.sldstd");
        Field<CheckBox>(form, "unitSystemCheckBox").Checked = true;
        Field<RadioButton>(form, "unitOption5RadioButton").Checked = true;
        SwDocument part = Part();

        form.ApplyDraftingPreferences(part);

        Assert.Equal(0, part.GetUserPreferenceDoubleValue(13));
        Assert.Null(part.DraftingStandardFile);
        Assert.Equal(5, part.GetUserPreferenceDoubleValue(263));
    }

    [Fact]
    public void DraftingStandard_writes_nothing_for_unticked_sections()
    {
        var form = OpenForm();
        Field<ComboBox>(form, "standardComboBox").SelectedIndex = 0;
        SwDocument part = Part();

        form.ApplyDraftingPreferences(part);

        Assert.Equal(0, part.GetUserPreferenceDoubleValue(13));
        Assert.Equal(0, part.GetUserPreferenceDoubleValue(263));
    }
}
