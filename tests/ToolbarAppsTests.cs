using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>The small dialogs (message, countdown, item picker) and SwToolbar2's show-GCD options dialog,
/// opened through the launcher's id table.</summary>
public class ToolbarAppsTests : IDisposable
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
        // Title and message handed to the constructor are shown on Load.
        TextDialogs.MessageDialog dialog = new TextDialogs.MessageDialog("Title", "Line 1\r\nLine 2");
        dialog.Show();
        Application.DoEvents();
        Assert.Equal("Title", dialog.Text);
        TextBox box = (TextBox)Field(dialog, "messageTextBox");
        Assert.Equal("Line 1\r\nLine 2", box.Text);
        Assert.True(box.ReadOnly && box.Multiline);
    }

    [Fact]
    public void Countdown_form_closes_itself_at_zero()
    {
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
        var form = new ItemSelection.SelectItemForm(new List<string> { "Part_A", "Part_B" }, "Part_");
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
        bool saved = ItemSelection.SelectItemForm.NoAsk;
        try
        {
            var form = new ItemSelection.SelectItemForm(new List<string> { "x1" }, "x");
            form.Show();
            ((CheckBox)Field(form, "noAskCheckBox")).Checked = !saved;
            form.Close();
            Assert.Equal(!saved, ItemSelection.SelectItemForm.NoAsk);
            var next = new ItemSelection.SelectItemForm(new List<string> { "x1" }, "x");
            Assert.Equal(!saved, ((CheckBox)Field(next, "noAskCheckBox")).Checked);
            next.Dispose();
        }
        finally
        {
            ItemSelection.SelectItemForm.NoAsk = saved;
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

    // ---- lookups from the shipped table files (ToolbarHost, ToolbarReports, TextFormApp); hidden names run on their
    // placeholders: kind, lower, upper, a value column per grade ----

    /// <summary>Runs the action while a timer closes any message box it shows; returns the messages reported meanwhile.</summary>
    private static string WithMessagesClosed(Action action)
    {
        string before = ComHelpers.ComHelper.ReportedMessages;
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { box.Close(); } };
        closer.Start();
        try
        {
            action();
        }
        finally
        {
            closer.Stop();
        }
        return ComHelpers.ComHelper.ReportedMessages.Substring(before.Length);
    }

    private static TextBox Box(object form, string name)
    {
        return (TextBox)Field(form, name);
    }

    [Fact]
    public void Parameter_lookup_reads_the_level_column_of_the_band_and_saves_the_level()
    {
        swtoolbar.Properties.Settings settings = swtoolbar.Properties.Settings.Default;
        int saved = settings.GC_XingWeiJiBie;
        try
        {
            Form form = (Form)AppMonitor.FindOrCreateForm(386, false);
            Application.DoEvents();
            Box(form, "inputBox").Text = "10";
            Box(form, "levelBox").Text = "7";
            Call(form, "CalculateAndSave", null, EventArgs.Empty);
            // IT7 over 6 to 10 mm: 15 µm (S10685230.xls).
            Assert.Equal(new ToolbarHost_Format().Of(0.015), Box(form, "outputBox").Text);
            Assert.Equal(7, settings.GC_XingWeiJiBie);

            // A size in no band finds no value row, and the missing value shows as the zero text.
            Box(form, "inputBox").Text = "600";
            Call(form, "CalculateAndSave", null, EventArgs.Empty);
            Assert.Equal("S7740", Box(form, "outputBox").Text);

            // A level that is no number still recalculates, then reports the failed save and keeps the saved level.
            Box(form, "inputBox").Text = "12";
            Box(form, "levelBox").Text = "x";
            string told = WithMessagesClosed(() => Call(form, "CalculateAndSave", null, EventArgs.Empty));
            Assert.Equal(7, settings.GC_XingWeiJiBie);
            Assert.NotEqual("", told);

            // A size that is no number reports the lookup error and clears the result.
            Box(form, "levelBox").Text = "7";
            Box(form, "inputBox").Text = "abc";
            told = WithMessagesClosed(() => Call(form, "CalculateAndSave", null, EventArgs.Empty));
            Assert.Contains("参数查询出错:", told);
            Assert.Equal("", Box(form, "outputBox").Text);
        }
        finally
        {
            settings.GC_XingWeiJiBie = saved;
            settings.Save();
        }
    }

    private class ToolbarHost_Format
    {
        internal string Of(double value) { return new ValueComparison.TextFileHelper().FormatWithDigits(value, Conversion.UnitConverter.DefaultDigits); }
    }

    [Fact]
    public void Deviation_lookup_takes_the_grade_column_of_the_band_and_the_saved_grade_reopens()
    {
        swtoolbar.Properties.Settings settings = swtoolbar.Properties.Settings.Default;
        int saved = settings.GC_XingWeiJiBie;
        try
        {
            Form form = (Form)AppMonitor.FindOrCreateForm(387, false);
            Application.DoEvents();
            Box(form, "sizeInput").Text = "12";
            Box(form, "gradeInput").Text = "8";
            Call(form, "OnGradeChanged", null, EventArgs.Empty);
            string result = Box(form, "resultOutput").Text;
            Assert.Equal(0.027, double.Parse(result, System.Globalization.CultureInfo.CurrentCulture), 6);
            Assert.Equal(8, settings.GC_XingWeiJiBie);
            form.Close();

            // The saved grade is put back into the grade box when the form opens again.
            Form again = (Form)AppMonitor.FindOrCreateForm(387, false);
            Application.DoEvents();
            Assert.Equal("8", Box(again, "gradeInput").Text);

            // A size in no band: no row matches, and the missing value shows as the zero text.
            Box(again, "sizeInput").Text = "600";
            Call(again, "OnGradeChanged", null, EventArgs.Empty);
            Assert.Equal("S18348", Box(again, "resultOutput").Text);

            // A grade with no column in the table: nothing is found and the result is cleared.
            Box(again, "sizeInput").Text = "12";
            Box(again, "gradeInput").Text = "19";
            Call(again, "OnGradeChanged", null, EventArgs.Empty);
            Assert.Equal("", Box(again, "resultOutput").Text);
            Assert.Equal(19, settings.GC_XingWeiJiBie);
        }
        finally
        {
            settings.GC_XingWeiJiBie = saved;
            settings.Save();
        }
    }

    [Fact]
    public void Limit_lookup_splits_code_and_grade_and_shows_upper_and_lower_limits()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(388, false);
        Application.DoEvents();
        Label code = (Label)Field(form, "control1");
        code.Text = "p6";
        Box(form, "subtitleControl").Text = "8";
        Call(form, "OnLabelClick", code, EventArgs.Empty);
        Assert.Equal("p6", Box(form, "titleControl").Text);
        // p6 over 6 to 10 mm: +24 / +15 µm. The limit box puts the plus-sign text before a value that starts with
        // neither sign text; on the placeholders ("S30242", "S9452") that is every number.
        Assert.Equal("S30242" + new ToolbarHost_Format().Of(0.024), ((TextBox)Field(form, "errorText2Control")).Text);
        Assert.Equal("S30242" + new ToolbarHost_Format().Of(0.015), ((TextBox)Field(form, "statusText2Control")).Text);

        // A blank size looks nothing up and leaves the limits as they were.
        Box(form, "subtitleControl").Text = " ";
        Call(form, "OnCalculateClick", null, EventArgs.Empty);
        Assert.Equal("S30242" + new ToolbarHost_Format().Of(0.015), ((TextBox)Field(form, "statusText2Control")).Text);

        // A code whose table is missing blanks both limits.
        Box(form, "titleControl").Text = "X7";
        Box(form, "subtitleControl").Text = "8";
        Call(form, "OnCalculateClick", null, EventArgs.Empty);
        Assert.Equal("", ((TextBox)Field(form, "errorText2Control")).Text);
        Assert.Equal("", ((TextBox)Field(form, "statusText2Control")).Text);
    }

    [Fact]
    public void Preference_form_hosts_the_toolbar_enables_the_checked_mode_and_keeps_its_options()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(389, false);
        form.Show();
        Application.DoEvents();
        Control host = (Control)Field(form, "presentationParent");
        RadioButton first = (RadioButton)Field(form, "firstModeRadio");
        RadioButton second = (RadioButton)Field(form, "secondModeRadio");
        Assert.Equal(1, host.Controls.Count);
        Assert.True(((Control)Field(form, "firstModePanel")).Enabled);
        Assert.False(((Control)Field(form, "secondModePanel")).Enabled);

        // The other mode's radio enables its own panel only.
        second.Checked = true;
        Assert.False(((Control)Field(form, "firstModePanel")).Enabled);
        Assert.True(((Control)Field(form, "secondModePanel")).Enabled);

        // Closing saves the option list under the form's key. The control-kind test inside the store compares against a
        // hidden text; on the placeholder each control is stored by its ToString, which holds the check state.
        ((CheckBox)Field(form, "settingControl12")).Checked = true;
        form.Close();
        string saved = SettingsStore.SettingsManager.ReadStringSetting("S194572");
        Assert.Contains("CheckState: 1", saved);
        Assert.NotSame(form, AppMonitor.FindOrCreateForm(389, false));
    }

    [Fact]
    public void Preference_form_writes_its_saved_preferences_back_to_solidworks()
    {
        SolidWorks.Interop.sldworks.ISldWorks app = SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
        app.SetUserPreferenceIntegerValue(6, 4);
        app.SetUserPreferenceIntegerValue(305, 9);
        SolidWorksPreferenceTool.PreferenceForm form = new SolidWorksPreferenceTool.PreferenceForm();
        typeof(SolidWorksPreferenceTool.PreferenceForm).GetField("savedPreference305", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 2);
        Call(form, "RestoreUserPreferences");
        // Preference 6 starts at -1, the others at 0 unless saved.
        Assert.Equal(-1, app.GetUserPreferenceIntegerValue(6));
        Assert.Equal(2, app.GetUserPreferenceIntegerValue(305));
        Assert.Equal(0, app.GetUserPreferenceIntegerValue(99));
        form.Dispose();
    }

    private static bool Align(SolidWorksPreferenceTool.PreferenceForm form, string path, SolidWorks.Interop.sldworks.ModelView view)
    {
        return (bool)typeof(SolidWorksPreferenceTool.PreferenceForm).GetMethod("AlignViewToImage", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(form, new object[] { path, view, new[] { 100d, 100d } });
    }

    private static string Shot(int x, int y, int width, int height)
    {
        string path = Path.Combine(Path.GetTempPath(), "R55shot" + Guid.NewGuid().ToString("N") + ".png");
        using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(400, 400))
        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
        {
            g.Clear(System.Drawing.Color.White);
            g.FillRectangle(System.Drawing.Brushes.Black, x, y, width, height);
            bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
        }
        return path;
    }

    [Fact]
    public void Preference_form_pans_the_view_towards_off_centre_content_and_leaves_centred_or_full_content()
    {
        SolidWorksPreferenceTool.PreferenceForm form = new SolidWorksPreferenceTool.PreferenceForm();
        SolidWorks.Interop.sldworks.SwModelView view = new SolidWorks.Interop.sldworks.SwModelView(null);

        // Content 20 px from the left and 281 px from the right (equal top and bottom): the view moves sideways only.
        Assert.True(Align(form, Shot(20, 150, 100, 100), view));
        // Content 99 px wide at scale 0.99 leaves 150.5 px margins when centred: the 281 px right margin gives a shift
        // of (281 - 150.5) / 0.99 model units.
        Assert.Equal((281 - 150.5) / 0.99, view.TranslationX, 6);
        Assert.Equal(0d, view.TranslationY);

        // Centred content and content filling the picture leave the view where it is.
        SolidWorks.Interop.sldworks.SwModelView still = new SolidWorks.Interop.sldworks.SwModelView(null);
        Assert.False(Align(form, Shot(150, 150, 100, 100), still));
        Assert.False(Align(form, Shot(0, 0, 400, 400), still));
        Assert.Equal(0d, still.TranslationX);
        Assert.Equal(0d, still.TranslationY);
        form.Dispose();
    }

    [Fact]
    public void Setup_panel_hosts_the_toolbar_and_saves_its_option_panels_on_closing()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(390, false);
        form.Show();
        Application.DoEvents();
        Assert.IsType<ToolbarSetup.MainForm>(form);
        Assert.Equal(1, ((Control)Field(form, "presenterHost")).Controls.Count);
        Assert.False((bool)Field(form, "isInitializing"));

        // As in the preference form, the store keeps each panel by its ToString on the placeholder texts.
        ((CheckBox)Field(form, "settingsPanel4")).Checked = true;
        form.Close();
        string saved = SettingsStore.SettingsManager.ReadStringSetting("S195200");
        Assert.Contains("CheckState: 1", saved);
    }

    [Fact]
    public void Setup_panel_writes_back_the_preferences_it_found_at_its_first_apply()
    {
        SolidWorks.Interop.sldworks.ISldWorks app = SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
        app.SetUserPreferenceIntegerValue(305, 3);
        app.SetUserPreferenceIntegerValue(99, 7);
        ToolbarSetup.MainForm form = new ToolbarSetup.MainForm();
        Call(form, "ApplyUserPreferences");
        app.SetUserPreferenceIntegerValue(305, 8);
        app.SetUserPreferenceIntegerValue(99, 1);
        Call(form, "ApplyUserPreferences");
        Assert.Equal(3, app.GetUserPreferenceIntegerValue(305));
        Assert.Equal(7, app.GetUserPreferenceIntegerValue(99));
        form.Dispose();
    }

    [Fact]
    public void Report_options_radios_switch_the_option_panel_and_closing_saves_the_choice()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(392, false);
        Application.DoEvents();
        Assert.IsType<SolidWorksReport.MainForm>(form);
        Assert.Equal(1, ((Control)Field(form, "progressHost")).Controls.Count);
        ((RadioButton)Field(form, "fourthRadio")).Checked = true;
        Assert.False(((Control)Field(form, "checkBox1")).Enabled);
        Assert.True(((Control)Field(form, "checkBox3")).Enabled && ((Control)Field(form, "firstRadio")).Enabled);
        form.Close();

        // Closing saves the nineteen controls in order under the settings key (fifth radio first); the restore on
        // reopening compares against hidden texts, so it runs on the placeholders and the saved entries are read here.
        string[] saved = SettingsStore.SettingsManager.ReadStringSetting("S354022").Split(new[] { "S59318" }, StringSplitOptions.None);
        Assert.Equal(19, saved.Length);
        Assert.Contains("Checked: True", saved[1]);
        Assert.Contains("Checked: False", saved[4]);
    }

    [Fact]
    public void Drawing_collector_hands_on_the_drawing_beside_each_listed_model_and_drops_models_without_one()
    {
        string dir = Path.Combine(Path.GetTempPath(), "r55coll" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // The separator and the extensions are hidden texts: on the placeholders the drawing of an upper-case model
        // path is its folder + "S7498" + its name + "S22320".
        string drawing = dir + "S7498" + "BRACKET" + "S22320";
        File.WriteAllText(drawing, "");
        // Opened with a caller's list, the drawings go into that list once each.
        ListBox target = new ListBox();
        ToolbarApp.DrawingCollectorForm withList = new ToolbarApp.DrawingCollectorForm(ref target);
        ListBox pending = (ListBox)Field(withList, "pendingItemsList");
        for (int i = 0; i < 2; i++)
        {
            pending.Items.AddRange(new object[] { Path.Combine(dir, "BRACKET.SLDPRT"), Path.Combine(dir, "missing.sldprt") });
            Call(withList, "CollectButton_Click", null, EventArgs.Empty);
        }
        Assert.Equal(new object[] { drawing }, target.Items.Cast<object>().ToArray());
        withList.Dispose();
    }

    [Fact]
    public void Toolbar_options_tick_names_into_the_list_and_apply_them_to_the_flags()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(10, false);
        form.Show();
        Application.DoEvents();
        CheckBox setting = (CheckBox)Field(form, "settingCheckBox01");
        TextBox names = (TextBox)Field(form, "selectedNamesTextBox");
        setting.Checked = true;
        Assert.Equal(new[] { setting.Text }, names.Lines);
        ((RadioButton)Field(form, "optionControl06")).Checked = true;
        Call(form, "ProcessLink_LinkClicked", null, null);
        Assert.True(Runtime.FeatureFlags.QTYxs5HANH);
        Assert.Equal(1, Runtime.FeatureFlags.retryCount);
        Assert.True(Runtime.FeatureFlags.isVisible);

        // Unticking takes the name out again; reset empties the list the flags are read from.
        setting.Checked = false;
        Assert.Empty(names.Lines);
        Call(form, "ResetLink_LinkClicked", null, null);
        Assert.False(Runtime.FeatureFlags.QTYxs5HANH);
    }

    [Fact]
    public void Toolbar_options_read_feature_boxes_as_off_below_version_2012()
    {
        int saved = PptAuthorTools.PresentationAddin.BaseYear;
        try
        {
            Form form = (Form)AppMonitor.FindOrCreateForm(10, false);
            form.Show();
            Application.DoEvents();
            ((CheckBox)Field(form, "featureCheckBox06")).Checked = true;
            PptAuthorTools.PresentationAddin.BaseYear = 2011;
            Call(form, "ProcessLink_LinkClicked", null, null);
            Assert.False(PatternFlags.FlagStore.HasPendingLines);
            Assert.False(PatternFlags.FlagStore.ScanCompleted);
            PptAuthorTools.PresentationAddin.BaseYear = 2012;
            Call(form, "ProcessLink_LinkClicked", null, null);
            Assert.True(PatternFlags.FlagStore.HasPendingLines);
            Assert.True(PatternFlags.FlagStore.ScanCompleted);
        }
        finally
        {
            PptAuthorTools.PresentationAddin.BaseYear = saved;
        }
    }

    [Fact]
    public void File_copy_grid_moves_a_file_when_its_name_cell_is_edited_and_reports_an_existing_target()
    {
        string dir = Path.Combine(Path.GetTempPath(), "r55copy" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "part1.sldprt"), "1");
        File.WriteAllText(Path.Combine(dir, "part2.sldprt"), "2");
        Form form = (Form)AppMonitor.FindOrCreateForm(395, false);
        form.Show();
        Application.DoEvents();
        // Unlicensed: the readiness check fails, so browsing and copying stay disabled.
        Assert.False(((Button)Field(form, "btnBrowse")).Enabled);
        Assert.False(((Button)Field(form, "btnCopy")).Enabled);

        ((TextBox)Field(form, "txtDefFolderPath")).Text = dir;
        ((CheckBox)Field(form, "chkTarget")).Checked = true;
        Call(form, "ReloadGrid", null, null);
        DataGridView grid = (DataGridView)Field(form, "dgvFiles");
        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colRelativePath"].Value == "part1");
        row.Cells["colRelativePath"].Value = "renamed";
        Assert.True(File.Exists(Path.Combine(dir, "renamed.sldprt")));
        Assert.False(File.Exists(Path.Combine(dir, "part1.sldprt")));
        Assert.Equal("S18926", row.Cells["colStatus"].Value);

        // A target that exists already is not overwritten.
        row.Cells["colRelativePath"].Value = "part2";
        Assert.Equal("S66868", row.Cells["colStatus"].Value);
        Assert.Equal("2", File.ReadAllText(Path.Combine(dir, "part2.sldprt")));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void File_copy_grid_keeps_its_file_rows_on_their_files_when_their_folder_is_renamed()
    {
        string dir = Path.Combine(Path.GetTempPath(), "r55copy" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "A"));
        File.WriteAllText(Path.Combine(dir, "A", "part1.sldprt"), "1");
        Form form = (Form)AppMonitor.FindOrCreateForm(395, false);
        form.Show();
        Application.DoEvents();
        ((TextBox)Field(form, "txtDefFolderPath")).Text = dir;
        ((CheckBox)Field(form, "chkTarget")).Checked = true;
        ((CheckBox)Field(form, "chkCopyMidasho")).Checked = true;
        Call(form, "ReloadGrid", null, null);
        DataGridView grid = (DataGridView)Field(form, "dgvFiles");
        DataGridViewRow folder = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colChk"].Value == "S66756");
        DataGridViewRow file = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colRelativePath"].Value == "part1");
        folder.Cells["colCopy2"].Value = "B";
        Assert.True(Directory.Exists(Path.Combine(dir, "B")));
        Assert.True(File.Exists((string)file.Cells["colPath"].Value));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void File_copy_grid_reports_an_empty_folder_box_on_reload()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(395, false);
        form.Show();
        Application.DoEvents();
        ((TextBox)Field(form, "txtDefFolderPath")).Text = "";
        bool shown = false;
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { shown = true; box.Close(); } };
        closer.Start();
        try
        {
            Call(form, "ReloadGrid", null, null);
        }
        finally
        {
            closer.Stop();
        }
        Assert.True(shown);
    }

    [Fact]
    public void Options_page_opens_the_toolbar_options_and_saves_its_tab_under_its_key()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(398, false);
        form.Show();
        Application.DoEvents();
        TabControl tabs = (TabControl)Field(form, "persistedControl");
        Call(form, "ToolbarLink_LinkClicked", null, null);
        Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is ToolbarApp.MainForm);
        // The control types are told apart by a hidden text: on its placeholder the tab control is saved as its text.
        Call(form, "SaveShortcut_Click", null, EventArgs.Empty);
        Assert.Equal(tabs.ToString(), SettingsStore.SettingsManager.ReadStringSetting("S440170"));

        // The int constructor picks the start page.
        var second = new ProgramOptions.OptionsForm(1);
        second.Show();
        Application.DoEvents();
        Assert.Equal(1, ((TabControl)Field(second, "persistedControl")).SelectedIndex);
    }

    [Fact]
    public void Setup_page_saves_each_box_to_its_entry_and_loads_them_back()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(101, false);
        form.Show();
        Application.DoEvents();
        ((CheckBox)Field(form, "flagOneCheckBox")).Checked = true;
        ((CheckBox)Field(form, "templateCheckBox")).Checked = true;
        ((RadioButton)Field(form, "stepFourRadioButton")).Checked = true;
        ((TextBox)Field(form, "distanceTextBox")).Text = "12";
        ((TextBox)Field(form, "recordTextBox")).Text = "rec";
        Call(form, "saveButton_Click", null, EventArgs.Empty);
        Assert.True(form.IsDisposed);
        Assert.Equal(4, AppStorage.UserDataStore.GetErrorCode());
        Assert.True(AppStorage.UserDataStore.GetFlag1() && swtoolbar.Properties.Settings.Default.setKYTemplate);
        Assert.Equal(12, swtoolbar.Properties.Settings.Default.KY_UpdateDistance);
        Assert.True(SettingsPersistence.SettingsManager.GetRunFlag());

        // A new page shows the stored values; the int constructor picks the requested tab.
        var again = new ToolbarSetup2.ToolbarSetupForm(1);
        again.Show();
        Application.DoEvents();
        Assert.True(((RadioButton)Field(again, "stepFourRadioButton")).Checked && ((CheckBox)Field(again, "flagOneCheckBox")).Checked);
        Assert.Equal("rec", ((TextBox)Field(again, "recordTextBox")).Text);
        Assert.Equal(1, ((TabControl)Field(again, "trackedControl")).SelectedIndex);

        // A distance that is no number is told; the page stays open and writes none of the flags below.
        ((TextBox)Field(again, "distanceTextBox")).Text = "x";
        ((RadioButton)Field(again, "stepFiveRadioButton")).Checked = true;
        WithMessagesClosed(() => Call(again, "saveButton_Click", null, EventArgs.Empty));
        Assert.Equal(4, AppStorage.UserDataStore.GetErrorCode());
        Assert.False(again.IsDisposed);
    }

    [Fact]
    public void Setup_page_opens_the_toolbar_options_and_launcher_it_shares_with_the_options_page()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(101, false);
        form.Show();
        Application.DoEvents();
        Call(form, "settingsLink_LinkClicked", null, null);
        Call(form, "launcherLink_LinkClicked", null, null);
        Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is ToolbarApp.MainForm);
        Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is LinkLauncher.MainForm);
    }

    [Fact]
    public void Renaming_page_previews_both_replacements_and_counts_its_uses()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(406, false);
        form.Show();
        Application.DoEvents();
        ((Label)Field(form, "BaseLabel")).Text = "part-old-A";
        ((TextBox)Field(form, "findBox1")).Text = "old";
        ((TextBox)Field(form, "replaceBox1")).Text = "new";
        ((TextBox)Field(form, "findBox2")).Text = "-A";
        ((TextBox)Field(form, "replaceBox2")).Text = "_B";
        Assert.Equal("part-new_B", ((TextBox)Field(form, "control13")).Text);
        NumericUpDown counter = (NumericUpDown)Field(form, "usageCounter");
        decimal uses = counter.Value;
        form.Close();
        // Closing counts one more use and saves the controls under the form's key (on the placeholder prefix each
        // control is saved as its text form).
        Assert.Equal(uses + 1, counter.Value);
        Assert.Contains("Text: old", SettingsStore.SettingsManager.ReadStringSetting("S426704"));

        Form again = (Form)AppMonitor.FindOrCreateForm(406, false);
        again.Show();
        Application.DoEvents();
        Call(again, "SetupLink_LinkClicked", null, null);
        Assert.Single(Application.OpenForms.Cast<Form>().OfType<ToolbarSetup2.ToolbarSetupForm>());
    }

    [Fact]
    public void Renaming_page_closes_and_saves_with_its_counter_at_the_maximum()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(406, false);
        form.Show();
        Application.DoEvents();
        ((TextBox)Field(form, "findBox1")).Text = "top";
        NumericUpDown counter = (NumericUpDown)Field(form, "usageCounter");
        counter.Value = counter.Maximum;
        form.Close();
        Assert.True(form.IsDisposed);
        Assert.Equal(counter.Maximum, counter.Value);
        Assert.Contains("Text: top", SettingsStore.SettingsManager.ReadStringSetting("S426704"));
    }

    [Fact]
    public void Renaming_page_previews_with_a_cleared_find_box()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(406, false);
        form.Show();
        Application.DoEvents();
        ((Label)Field(form, "BaseLabel")).Text = "part-old";
        // An empty find box replaces nothing; the other pair still applies.
        ((TextBox)Field(form, "findBox2")).Text = "";
        ((TextBox)Field(form, "findBox1")).Text = "old";
        ((TextBox)Field(form, "replaceBox1")).Text = "new";
        Assert.Equal("part-new", ((TextBox)Field(form, "control13")).Text);
    }

    [Fact]
    public void Renaming_page_form_button_opens_the_toolbar_options()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(406, false);
        form.Show();
        ((TabControl)Field(form, "tabControl")).SelectedIndex = 1;
        Application.DoEvents();
        // Id 10 is the toolbar options page (its log link carries 10).
        ((Button)form.Controls.Find("formButton", true)[0]).PerformClick();
        Assert.Single(Application.OpenForms.OfType<ToolbarApp.MainForm>());
    }
}
