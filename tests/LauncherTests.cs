using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ContentTools;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>The launcher as Program.Main builds it, on the entries file shipped next to the exe.</summary>
public class LauncherTests : IDisposable
{
    private readonly SolidWorksToolbar2.ToolbarForm form;

    public LauncherTests()
    {
        ISldWorks app = (ISldWorks)Microsoft.VisualBasic.Interaction.CreateObject("SldWorks.Application");
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.AttachAndShowApp(app);
        form = new SolidWorksToolbar2.ToolbarForm();
        form.Show();
        Application.DoEvents();
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        foreach (string key in new[] { "ToolbarS74326", "ToolbarS74334", "ToolbarS74342", "ToolbarS74350" })
        {
            SettingsStore.SettingsManager.SaveSetting(key, "", true);
        }
    }

    internal static object Invoke(object target, string name, params object[] args)
    {
        return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
    }

    private object Call(string name, params object[] args) => Invoke(form, name, args);

    private T Field<T>(string name) => (T)typeof(SolidWorksToolbar2.ToolbarForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    private Button[] Buttons => Field<FlowLayoutPanel>("buttonPanel").Controls.Cast<Button>().ToArray();

    private Button ButtonOf(string id) => Buttons.First(b => ((ConfigEntry)b.Tag).Value == id);

    private void Click(Button button) => Call("Button_MouseClick", button, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

    private void Hover(string id) => Call("Button_MouseEnter", ButtonOf(id), EventArgs.Empty);

    private void Filter(string item) => Field<ToolStripMenuItem>(item).PerformClick();

    /// <summary>The ids of the enabled lines of the shipped entries file that pass the test, in file order.</summary>
    private static string[] Ids(Func<string[], bool> test) => File.ReadAllLines(AppStorage.UserDataStore.GetExecutableFolder() + "S74470")
        .Select(line => line.Split(new[] { ',' }, 4)).Where(fields => fields[0] == "1" && test(fields)).Select(fields => fields[1]).ToArray();

    [Fact]
    public void Opens_with_one_button_per_enabled_entry()
    {
        string[] enabled = File.ReadAllLines(AppStorage.UserDataStore.GetExecutableFolder() + "S74470")
            .Where(line => line.StartsWith("1,")).Select(line => line.Split(new[] { ',' }, 4)[3]).ToArray();
        Assert.NotEmpty(enabled);
        Assert.Equal(enabled, Buttons.Select(b => b.Text));
    }

    [Fact]
    public void A_click_opens_the_entry_form_and_a_second_click_brings_the_same_form_forward()
    {
        Click(ButtonOf("120"));
        Form first = Application.OpenForms.OfType<AboutDialogApp.AboutForm>().Single();
        first.WindowState = FormWindowState.Minimized;
        Click(ButtonOf("120"));
        Assert.Same(first, Application.OpenForms.OfType<AboutDialogApp.AboutForm>().Single());
        Assert.Equal(FormWindowState.Normal, first.WindowState);
    }

    [Fact]
    public void Search_highlights_the_matching_buttons_only()
    {
        Field<TextBox>("searchTextBox").Text = "message";
        Call("SearchButton_Click", null, EventArgs.Empty);
        Assert.NotEqual(ColorPalette.ThemePalette.IceWhite, ButtonOf("181").BackColor);
        Assert.Equal(ColorPalette.ThemePalette.IceWhite, ButtonOf("120").BackColor);
    }

    [Fact]
    public void Filters_show_all_visible_favourites_and_each_category()
    {
        Hover("181");
        Call("AddFavoriteMenuItem_Click", null, EventArgs.Empty);
        Hover("120");
        Call("HideMenuItem_Click", null, EventArgs.Empty);
        Filter("filterFavoritesItem");
        Assert.Equal(new[] { "181" }, Buttons.Select(b => ((ConfigEntry)b.Tag).Value));
        Filter("filterVisibleItem");
        Assert.Equal(Ids(line => line[1] != "120"), Buttons.Select(b => ((ConfigEntry)b.Tag).Value));
        Filter("filterCategory1Item");
        Assert.Equal(Ids(line => line[2] == "S508"), Buttons.Select(b => ((ConfigEntry)b.Tag).Value));
        Filter("filterCategory2Item");
        Assert.Equal(Ids(line => line[2] == "S528"), Buttons.Select(b => ((ConfigEntry)b.Tag).Value));
        Filter("filterAllItem");
        Assert.Equal(Ids(line => true), Buttons.Select(b => ((ConfigEntry)b.Tag).Value));
    }

    [Fact]
    public void Favourites_and_hidden_entries_are_restored_at_the_next_start_and_reset_clears_hidden()
    {
        Hover("120");
        Call("AddFavoriteMenuItem_Click", null, EventArgs.Empty);
        Hover("181");
        Call("HideMenuItem_Click", null, EventArgs.Empty);
        form.Close();
        ConfigEntry.PrimaryPath = ConfigEntry.SecondaryPath = "";
        SettingsStore.SettingsManager.ResetSettings();
        using (SolidWorksToolbar2.ToolbarForm next = new SolidWorksToolbar2.ToolbarForm())
        {
            next.Show();
            Application.DoEvents();
            Button[] buttons = ((FlowLayoutPanel)typeof(SolidWorksToolbar2.ToolbarForm).GetField("buttonPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(next)).Controls.Cast<Button>().ToArray();
            Assert.True(((ConfigEntry)buttons.First(b => ((ConfigEntry)b.Tag).Value == "120").Tag).PrimaryContainsValue());
            Assert.True(((ConfigEntry)buttons.First(b => ((ConfigEntry)b.Tag).Value == "181").Tag).SecondaryContainsValue());
            Invoke(next, "ResetMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("", SettingsStore.SettingsManager.ReadStringSetting("ToolbarS74334"));
        }
    }

    [Fact]
    public void A_click_opens_nothing_once_the_stored_trial_has_expired()
    {
        AppStorage.UserDataStore.SetFlag0(true);
        try
        {
            Click(ButtonOf("120"));
            Assert.Empty(Application.OpenForms.OfType<AboutDialogApp.AboutForm>());
        }
        finally { AppStorage.UserDataStore.SetFlag0(false); }
    }

    [Fact]
    public void Info_item_opens_the_info_form_and_clear_cache_empties_the_cache_folder()
    {
        Timer closer = new Timer { Interval = 200 };
        bool shown = false;
        closer.Tick += (s, e) => { foreach (InfoViewer.InfoForm info in Application.OpenForms.OfType<InfoViewer.InfoForm>().ToList()) { shown = true; info.Close(); } };
        closer.Start();
        Call("InfoMenuItem_Click", null, EventArgs.Empty);
        closer.Stop();
        Assert.True(shown);

        string cache = AppStorage.UserDataStore.GetExecutableFolder() + "S74566";
        Directory.CreateDirectory(Path.Combine(cache, "sub"));
        File.WriteAllText(Path.Combine(cache, "a.tmp"), "x");
        Call("ClearCacheMenuItem_Click", null, EventArgs.Empty);
        Assert.Empty(Directory.GetFileSystemEntries(cache));
    }

    [Fact]
    public void The_marker_file_makes_the_launcher_exit_when_activated()
    {
        string marker = AppStorage.UserDataStore.GetExecutableFolder() + "S74402";
        File.WriteAllText(marker, "");
        try
        {
            Call("CheckEnvironment");
            Assert.Equal(0, typeof(SolidWorksToolbar2.ToolbarForm).GetField("checkState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
        }
        finally
        {
            File.Delete(marker);
        }
    }

    [Fact]
    public void Entries_file_lines_parse_into_enabled_id_category_and_text()
    {
        ConfigEntry entry = new ConfigEntry("1,41,S508,RENAME, PARTS");
        Assert.True(entry.IsEnabled);
        Assert.Equal(("41", "S508", "RENAME, PARTS"), (entry.Value, entry.Key, entry.Section));
        Assert.False(new ConfigEntry("0,41,S508,X").IsEnabled);
        Assert.False(new ConfigEntry("garbage").IsEnabled);
        ConfigEntry.PrimaryPath = "S9686" + "141" + "S9686";
        Assert.False(entry.PrimaryContainsValue());
        ConfigEntry.PrimaryPath = "S9686" + "41" + "S9686";
        Assert.True(entry.PrimaryContainsValue());
        ConfigEntry.PrimaryPath = "";
    }

    [Fact]
    public void Settings_survive_a_reload_from_the_settings_file_and_digit_keys_are_prefixed()
    {
        SettingsStore.SettingsManager.SaveSetting("9key", "value 1", true);
        SettingsStore.SettingsManager.SaveSetting("other", "not saved", false);
        SettingsStore.SettingsManager.ResetSettings();
        Assert.Equal("value 1", SettingsStore.SettingsManager.ReadStringSetting("9key"));
        Assert.Equal("", SettingsStore.SettingsManager.ReadStringSetting("other"));
    }

    [Fact]
    public void A_fault_in_a_tool_shows_its_message_and_the_launcher_goes_on()
    {
        // The program as Program.Main starts it; a click on 900 faults in its Load (it parses a placeholder text).
        string message = null;
        int ticks = 0;
        Timer click = new Timer { Interval = 300 }, user = new Timer { Interval = 300 };
        click.Tick += (s, e) =>
        {
            click.Stop();
            Invoke(Application.OpenForms.OfType<SolidWorksToolbar2.ToolbarForm>().Last(), "Button_MouseClick", ButtonOf("900"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        };
        user.Tick += (s, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "MessageBoxForm");
            if (box != null)
            {
                message = message ?? (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            }
            else if (++ticks > 10)
            {
                user.Stop();
                Application.OpenForms.OfType<SolidWorksToolbar2.ToolbarForm>().Last().Close();
            }
        };
        click.Start();
        user.Start();
        try
        {
            typeof(swtoolbar.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
        finally
        {
            Application.ThreadException -= swtoolbar.Program.ShowFault;
        }
        Assert.Equal("Input string was not in a correct format.", message);
        // The launcher ran on until it was closed, and the other windows stay open.
        Assert.True(form.Visible);
    }

    [Fact]
    public void The_id_table_opens_nothing_for_an_unknown_id()
    {
        Assert.Null(AppMonitor.FindOrCreateForm(99999, false));
    }
}

/// <summary>
/// A fault raised inside the shared message loop (Mono's own menu painting can fault on a menu whose window is gone)
/// would otherwise open Mono's modal error dialog and stop the whole run: it is written to the log instead.
/// </summary>
internal static class MessageLoopFaults
{
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void Log() => Application.ThreadException += (s, e) => Console.Error.WriteLine("message loop fault: " + e.Exception.GetType().Name + ": " + e.Exception.Message);
}

namespace System.Runtime.CompilerServices
{
    /// <summary>The compiler's module-initializer marker, which net48 does not ship.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
