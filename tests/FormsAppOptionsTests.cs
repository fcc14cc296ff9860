using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>The options dialog (FormsApp2), opened through the launcher's id table.</summary>
public class FormsAppOptionsTests : IDisposable
{
    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        Startup2.Initializer.Entries.Clear();
        Caching.CacheEntry.ShortRate = 0.025;   // the shared values Apply set, back to their starting values
        Caching.CacheEntry.IsReady = false;
        Caching.CacheEntry.Multiplier = 2.0;
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    [Fact]
    public void Options_dialog_applies_the_scaled_values_the_folder_and_the_property_entries()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(233, false);
        Application.DoEvents();
        // An empty folder box gets the default folder (the program folder) and its hidden suffix (placeholder).
        Assert.Equal(AddInHost.AppInstance.GetExecutableFolder() + "S229946", Field<TextBox>(form, "pathTextBox").Text);

        Field<NumericUpDown>(form, "firstNumeric").Value = 30m;
        Field<NumericUpDown>(form, "multiplierNumeric").Value = 3000m;
        Field<CheckBox>(form, "multiplierCheckBox").Checked = true;
        Field<TextBox>(form, "pathTextBox").Text = "C:\\export\\";
        Field<TextBox>(form, "propertiesTextBox").Text = "{Material}{Finish}{Material}";
        Field<Button>(form, "control1").PerformClick();

        Assert.Equal(0.03, Field<double>(form, "firstValue"), 9);
        Assert.Equal(0.03, Caching.CacheEntry.ShortRate, 9);
        Assert.Equal(3.0, Caching.CacheEntry.Multiplier, 9);
        Assert.True(Caching.CacheEntry.IsReady);
        Assert.Equal("C:\\export\\", Field<object>(form, "outputPath"));
        Assert.Equal(new[] { "Material", "Finish" }, Startup2.Initializer.Entries);
        Assert.True(form.Visible);   // Apply keeps the dialog open
    }

    [Fact]
    public void Options_dialog_enables_the_entry_box_and_the_multiplier_only_while_their_boxes_are_checked()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(233, false);
        Application.DoEvents();
        Assert.True(Field<TextBox>(form, "propertiesTextBox").Enabled);
        Assert.False(Field<Panel>(form, "multiplierPanel").Enabled);
        Field<CheckBox>(form, "propertiesCheckBox").Checked = false;
        Field<CheckBox>(form, "multiplierCheckBox").Checked = true;
        Assert.False(Field<TextBox>(form, "propertiesTextBox").Enabled);
        Assert.True(Field<Panel>(form, "multiplierPanel").Enabled);
    }
}
