using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>The small forms opened through the launcher's id table, and the cipher and machine-id helpers.</summary>
public class LoginAndMachineIdTests : IDisposable
{
    // The setting the link launcher keeps its text under (the model report's saved file list, id 100042), and
    // the window-bounds key the settings store makes from it (its hidden prefix 329002): both placeholders.
    private const string ListKey = "S100042";
    private const string BoundsKey = "S329002S100042";

    private readonly string folder = Path.Combine(Path.GetTempPath(), "r3i-" + Guid.NewGuid().ToString("N"));

    public LoginAndMachineIdTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        SettingsStore.SettingsManager.SaveSetting(ListKey, "", true);
        SettingsStore.SettingsManager.SaveSetting(BoundsKey, "", true);
        Directory.Delete(folder, true);
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private static Form Open(int id)
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(id, false);
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void Link_launcher_saves_its_text_on_ok_and_shows_it_again_when_reopened()
    {
        Form form = Open(230);
        string list = "C:\\models\\a.sldprt" + Environment.NewLine + "C:\\models\\b.sldasm";
        Field<TextBox>(form, "textBox").Text = list;
        Field<Button>(form, "control2").PerformClick();
        Application.DoEvents();

        Assert.True(form.IsDisposed);
        Assert.Equal(list, SettingsStore.SettingsManager.ReadStringSetting(ListKey));
        Assert.Equal(list, Field<TextBox>(Open(230), "textBox").Text);
    }

    [Fact]
    public void Link_launcher_closed_without_ok_keeps_the_old_text_but_saves_its_window_bounds()
    {
        SettingsStore.SettingsManager.SaveSetting(ListKey, "kept", true);
        Form form = Open(230);
        Field<TextBox>(form, "textBox").Text = "typed, then cancelled";
        form.Close();

        Assert.Equal("kept", SettingsStore.SettingsManager.ReadStringSetting(ListKey));
        Assert.NotEqual("", SettingsStore.SettingsManager.ReadStringSetting(BoundsKey));
    }

    [Fact]
    public void Login_dialog_closes_on_its_close_button()
    {
        Form form = Open(231);
        Assert.Equal("S348734", form.Text);
        Field<Button>(form, "closeButton").PerformClick();
        Application.DoEvents();
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void Notice_form_shows_its_notice_and_its_button_answers_that_the_screen_does_not_apply()
    {
        Form form = Open(232);
        Assert.Equal("S220086", Field<Label>(form, "label1").Text);
        bool shown = false;
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                shown = true;
                box.Close();
            }
        };
        closer.Start();
        Field<Button>(form, "button1").PerformClick();
        closer.Stop();
        Assert.True(shown);
    }

    [Fact]
    public void Notice_form_finds_the_form_click_handlers_in_subscription_order_and_none_for_an_unknown_event()
    {
        // The label re-raises the handlers kept under Control's click key: "EventClick" on .NET, "ClickEvent" on Mono.
        string key = typeof(Control).GetField("EventClick", BindingFlags.NonPublic | BindingFlags.Static) != null ? "EventClick" : "ClickEvent";
        Form form = Open(232);
        Assert.Null(FormsApp.MainForm.GetEventHandlers(form, key, typeof(Control)));

        EventHandler first = (s, e) => { };
        EventHandler second = (s, e) => { };
        form.Click += first;
        form.Click += second;
        Assert.Equal(new Delegate[] { first, second }, FormsApp.MainForm.GetEventHandlers(form, key, typeof(Control)));
        Assert.Null(FormsApp.MainForm.GetEventHandlers(form, "NoSuchEvent", typeof(Control)));
    }

    [Fact]
    public void Cipher_round_trips_text_and_leaves_text_that_is_not_its_output_as_it_was()
    {
        string secret = Encryption.DesCipher.EncryptString("Part-4711 Ä", "key");
        Assert.NotEqual("Part-4711 Ä", secret);
        Assert.Equal("Part-4711 Ä", Encryption.DesCipher.DecryptString(secret, "key"));
        Assert.NotEqual("Part-4711 Ä", Encryption.DesCipher.DecryptString(secret, "other"));
        Assert.Equal("not base64!", Encryption.DesCipher.DecryptString("not base64!", "key"));
    }

    [Fact]
    public void File_cipher_encrypts_in_place_with_a_trailer_and_decrypts_only_with_the_same_key()
    {
        string path = Path.Combine(folder, "drawing.txt");
        File.WriteAllText(path, "a file longer than ten bytes");
        DateTime written = File.GetLastWriteTime(path);

        Assert.Equal("S26982", Encryption.DesCipher.EncryptFileInPlace(path, path, "key"));
        byte[] encrypted = File.ReadAllBytes(path);
        Assert.Equal(new byte[] { 88, 89 }, encrypted.Skip(encrypted.Length - 2));
        Assert.True((File.GetLastWriteTime(path) - written).Duration() < TimeSpan.FromMilliseconds(1));
        Assert.Equal("S133024", Encryption.DesCipher.EncryptFileInPlace(path, path, "key"));   // already encrypted

        Assert.Equal("S133044", Encryption.DesCipher.DecryptFileInPlace(path, path, "other")); // wrong key
        Assert.Equal(encrypted, File.ReadAllBytes(path));
        Assert.Equal("S26982", Encryption.DesCipher.DecryptFileInPlace(path, path, "key"));
        Assert.Equal("a file longer than ten bytes", File.ReadAllText(path));
    }

    [Fact]
    public void File_cipher_refuses_a_missing_or_too_short_file_and_decrypts_no_file_without_its_trailer()
    {
        Assert.Equal("S89152", Encryption.DesCipher.EncryptFileInPlace(Path.Combine(folder, "none"), Path.Combine(folder, "out"), "key"));
        string path = Path.Combine(folder, "short.txt");
        File.WriteAllText(path, "short");
        Assert.Equal("S133008", Encryption.DesCipher.EncryptFileInPlace(path, path, "key"));
        Assert.Equal("short", File.ReadAllText(path));
        File.WriteAllText(path, new string('x', 100));
        Assert.Equal("S89048", Encryption.DesCipher.DecryptFileInPlace(path, path, "key"));     // no trailer: not encrypted
    }

    [Fact]
    public void Machine_id_takes_only_bare_twelve_digit_adapter_addresses_of_real_adapters()
    {
        HardwareProfiling.HardwareIdentifier reader = new HardwareProfiling.HardwareIdentifier();
        Func<string, string, bool> valid = (address, description) => (bool)typeof(HardwareProfiling.HardwareIdentifier)
            .GetMethod("IsValidAdapter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(reader, new object[] { address, description });

        Assert.True(valid("001B0A2C3D4E", "Ethernet adapter"));
        Assert.False(valid("00-1B-0A-2C-3D-4E", "Ethernet adapter"));   // separators left in
        Assert.False(valid("001B0", "Ethernet adapter"));               // too short
        Assert.False(valid("001B0A2C3D4E", "S20144"));                  // the excluded adapter description (placeholder)
    }

    [Fact]
    public void Licence_check_answers_unlicensed_with_no_stored_licence_and_for_a_made_up_key()
    {
        LicenseValidation.LicenseVerifier verifier = new LicenseValidation.LicenseVerifier();
        Assert.False(verifier.ValidateLicense("MACHINE-01", ""));
        Assert.False(verifier.ValidateLicense("MACHINE-01", "[AAAA-BBBB]"));
        Assert.False(verifier.ValidateKeyParts("MACHINE-01", ""));
        Assert.False(verifier.ValidateKeyParts("MACHINE-01", "AAAA-BBBB"));
    }
}
