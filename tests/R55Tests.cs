using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>R5-5: the small dialogs (message, countdown, item picker) and SwToolbar2's show-GCD options dialog,
/// opened through the launcher's id table.</summary>
public class R55Tests : IDisposable
{
    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
    }

    private static object Field(object target, string name)
    {
        return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    private static void Call(object target, string name, params object[] args)
    {
        target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
    }

    [Fact]
    public void Message_dialog_shows_its_title_and_read_only_message()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(380, false);
        Application.DoEvents();
        TextBox box = (TextBox)Field(form, "messageTextBox");
        Assert.IsType<TextDialogs.MessageDialog>(form);
        Assert.True(box.ReadOnly && box.Multiline);

        // Title and message handed to the constructor are shown on Load.
        TextDialogs.MessageDialog dialog = new TextDialogs.MessageDialog("Title", "Line 1\r\nLine 2");
        dialog.Show();
        Application.DoEvents();
        Assert.Equal("Title", dialog.Text);
        Assert.Equal("Line 1\r\nLine 2", ((TextBox)Field(dialog, "messageTextBox")).Text);
    }

    [Fact]
    public void Countdown_form_counts_down_each_tick_and_closes_itself_at_zero()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(381, false);
        Application.DoEvents();
        Label label = (Label)Field(form, "countdownLabel");
        Assert.Equal("5S304902", label.Text);
        Call(form, "CountdownTimer_Tick", null, EventArgs.Empty);
        Assert.Equal("4S304902", label.Text);
        Assert.False(form.IsDisposed);

        // The timer runs from Load: a one-second countdown closes the window by itself.
        TickerApp.CountdownForm timed = new TickerApp.CountdownForm("Caption", "Message", 1);
        timed.Show();
        Assert.Equal("Caption", timed.Text);
        Assert.Equal("Message", ((TextBox)Field(timed, "messageBox")).Text);
        DateTime end = DateTime.Now.AddSeconds(5);
        while (!timed.IsDisposed && DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        Assert.True(timed.IsDisposed);
    }

    [Fact]
    public void Countdown_form_started_at_zero_closes_on_the_first_tick()
    {
        TickerApp.CountdownForm form = new TickerApp.CountdownForm("c", "m", 0);
        form.Show();
        Call(form, "CountdownTimer_Tick", null, EventArgs.Empty);
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void Item_picker_hides_the_shared_prefix_and_returns_the_full_item()
    {
        // From the launcher the list is empty: OK leaves the result empty.
        Form fromId = (Form)AppMonitor.FindOrCreateForm(382, false);
        Application.DoEvents();
        Call(fromId, "OkButton_Click", null, EventArgs.Empty);
        Assert.Equal("", Field(fromId, "result"));

        var form = new cW3UaodtUNKaatDC1aq.SelectItemForm(new List<string> { "Part_A", "Part_B" }, "Part_");
        form.Show();
        Application.DoEvents();
        Panel panel = (Panel)Field(form, "optionsPanel");
        RadioButton[] radios = panel.Controls.Cast<RadioButton>().ToArray();
        Assert.Equal(new[] { "A", "B" }, radios.Select(r => r.Text));
        Assert.True(radios[0].Checked);
        radios[1].Checked = true;
        Call(form, "OkButton_Click", null, EventArgs.Empty);
        Assert.Equal("Part_B", Field(form, "result"));
    }

    [Fact]
    public void Item_picker_keeps_the_dont_ask_again_choice_for_the_next_opening()
    {
        bool saved = cW3UaodtUNKaatDC1aq.SelectItemForm.NoAsk;
        try
        {
            var form = new cW3UaodtUNKaatDC1aq.SelectItemForm(new List<string> { "x1" }, "x");
            form.Show();
            ((CheckBox)Field(form, "noAskCheckBox")).Checked = !saved;
            form.Close();
            Assert.Equal(!saved, cW3UaodtUNKaatDC1aq.SelectItemForm.NoAsk);
            var next = new cW3UaodtUNKaatDC1aq.SelectItemForm(new List<string> { "x1" }, "x");
            Assert.Equal(!saved, ((CheckBox)Field(next, "noAskCheckBox")).Checked);
            next.Dispose();
        }
        finally
        {
            cW3UaodtUNKaatDC1aq.SelectItemForm.NoAsk = saved;
        }
    }

    [Fact]
    public void Gcd_options_dialog_saves_the_show_gcd_flag_on_ok_and_reads_it_back()
    {
        bool saved = swtoolbar.Properties.Settings.Default.GC_ShowGCD;
        try
        {
            Form form = (Form)AppMonitor.FindOrCreateForm(383, false);
            Application.DoEvents();
            CheckBox showGcd = (CheckBox)Field(form, "showGcdCheckBox");
            showGcd.Checked = false;
            Button ok = (Button)Field(form, "control3");
            ok.PerformClick();
            Assert.True(form.IsDisposed);
            Assert.False(swtoolbar.Properties.Settings.Default.GC_ShowGCD);
            Assert.False(SwToolbar2.MainForm.ReadShowGcdSetting());

            // A new dialog starts from the stored flag; mode 1 and the other options come from the designer state.
            var again = new SwToolbar2.MainForm();
            Assert.False(((CheckBox)Field(again, "showGcdCheckBox")).Checked);
            Assert.Equal(1, again.StateCode);
            Assert.True(again.AutoStart && again.ShowHints && again.IsReady);
            again.Dispose();
        }
        finally
        {
            swtoolbar.Properties.Settings.Default.GC_ShowGCD = saved;
            swtoolbar.Properties.Settings.Default.Save();
        }
    }

    [Fact]
    public void About_box_shows_its_texts_and_closes_on_ok_or_a_click_on_its_body()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(384, false);
        Application.DoEvents();
        Assert.Equal("S148570", form.Text);
        Assert.Equal("S148542", ((LinkLabel)Field(form, "control6")).Text);
        ((Button)Field(form, "control7")).PerformClick();
        Assert.True(form.IsDisposed);

        Form again = (Form)AppMonitor.FindOrCreateForm(384, false);
        Assert.NotSame(form, again);
        Call(again, "AboutForm_Click", null, EventArgs.Empty);
        Assert.True(again.IsDisposed);
    }

    [Fact]
    public void Ignore_keys_dialog_shows_the_stored_keys_saves_the_edit_and_close_discards_it()
    {
        var settings = swtoolbar.Properties.Settings.Default;
        string saved = settings.RepTemplate_IgnoreKeys;
        try
        {
            settings.RepTemplate_IgnoreKeys = "KEY1";
            Form form = (Form)AppMonitor.FindOrCreateForm(385, false);
            Application.DoEvents();
            TextBox keys = (TextBox)Field(form, "txtIgnoreKeys");
            Assert.Equal("KEY1", keys.Text);
            keys.Text = "KEY1\r\nKEY2";
            ((Button)Field(form, "control2")).PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal("KEY1\r\nKEY2", settings.RepTemplate_IgnoreKeys);

            form = (Form)AppMonitor.FindOrCreateForm(385, false);
            Application.DoEvents();
            ((TextBox)Field(form, "txtIgnoreKeys")).Text = "";
            ((Button)Field(form, "control3")).PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal("KEY1\r\nKEY2", settings.RepTemplate_IgnoreKeys);
        }
        finally
        {
            settings.RepTemplate_IgnoreKeys = saved;
            settings.Save();
        }
    }
}
