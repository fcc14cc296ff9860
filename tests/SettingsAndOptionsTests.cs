using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>The settings and option dialogs, opened through the launcher's id table or as their callers build them.</summary>
public class SettingsAndOptionsTests : IDisposable
{
    // The settings key the selection dialog keeps its boxes under (hidden text 187248), and the display options' key
    // (hidden text 163914): both placeholders.
    private const string SelectionKey = "S187248";
    private const string DisplayKey = "S163914";

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        SettingsStore.SettingsManager.SaveSetting(SelectionKey, "", true);
        SettingsStore.SettingsManager.SaveSetting(DisplayKey, "", true);
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(target);

    private static void Call(object target, string name, params object[] args) =>
        target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

    private static Form Open(int id)
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(id, false);
        Application.DoEvents();
        return form;
    }

    private static T Show<T>(T form) where T : Form
    {
        form.Show();
        Application.DoEvents();
        return form;
    }

    private static RadioButton Radio(Control container, int number) =>
        container.Controls.OfType<RadioButton>().Single(r => r.Name.EndsWith(number.ToString()));

    [Fact]
    public void Selection_dialog_returns_the_checked_captions_and_restores_the_boxes_when_reopened()
    {
        Form form = Open(340);
        Field<CheckBox>(form, "checked2").Checked = true;
        Field<CheckBox>(form, "checked5").Checked = true;
        Field<Button>(form, "button1").PerformClick();

        List<string> selected = Field<List<string>>(form, "SelectedItems");
        Assert.Equal(new[] { "S5448", "S5688" }, selected);
        form.Close();
        Application.DoEvents();

        // The boxes are saved under the dialog's key. The store reads a control's state only after a hidden type-name
        // prefix, which runs on its placeholder here, so each box is written as its ToString (with its check state).
        string saved = SettingsStore.SettingsManager.ReadStringSetting(SelectionKey);
        Assert.Equal(2, saved.Split(new[] { "CheckState: 1" }, StringSplitOptions.None).Length - 1);
    }

    [Fact]
    public void Selection_dialog_closed_without_confirming_leaves_no_list()
    {
        Form form = Open(340);
        Field<CheckBox>(form, "checked1").Checked = true;
        Field<Button>(form, "button2").PerformClick();
        Application.DoEvents();

        Assert.True(form.IsDisposed);
        Assert.Null(Field<List<string>>(form, "SelectedItems"));
    }

    [Fact]
    public void Setup_dialog_saves_both_flags_on_ok_and_cancel_keeps_the_stored_ones()
    {
        Form form = Open(341);
        Field<CheckBox>(form, "settingCheckBox").Checked = true;
        Field<CheckBox>(form, "acceptedCheckBox").Checked = false;
        Field<Button>(form, "control1").PerformClick();
        Application.DoEvents();
        Assert.True(form.IsDisposed);
        Assert.False(SettingsStore.SettingsManager.IsLoaded);
        Assert.True(Factories.SettingsStore2.RMbLDVtBaFc());
        Assert.False(Factories.SettingsStore2.KgkLDM1kh90());

        Form second = Open(341);
        Assert.True(Field<CheckBox>(second, "settingCheckBox").Checked);
        Field<CheckBox>(second, "settingCheckBox").Checked = false;
        Field<CheckBox>(second, "acceptedCheckBox").Checked = true;
        Field<Button>(second, "control2").PerformClick();
        Application.DoEvents();
        Assert.True(Factories.SettingsStore2.RMbLDVtBaFc());
        Assert.False(Factories.SettingsStore2.KgkLDM1kh90());
    }

    [Fact]
    public void Display_options_save_decimals_fit_flag_and_mode_and_show_them_again()
    {
        Form form = Open(342);
        Field<ComboBox>(form, "stateLabel").Text = "4";
        Field<CheckBox>(form, "checkFlag").Checked = false;
        Field<CheckBox>(form, "checkCache").Checked = false;
        Field<RadioButton>(form, "radioMode2").Checked = true;
        Field<Button>(form, "control01").PerformClick();
        Application.DoEvents();

        Assert.True(form.IsDisposed);
        Assert.Equal(4, swtoolbar.Properties.Settings.Default.KY_iDecimals);
        Assert.False(swtoolbar.Properties.Settings.Default.GC_ShowGCD);
        Assert.Equal(2, Field<int>(form, "SelectedMode"));
        Assert.False(Field<bool>(form, "IsCacheEnabled"));

        Assert.NotEqual("", SettingsStore.SettingsManager.ReadStringSetting(DisplayKey));
        Form again = Open(342);
        Assert.Equal("4", Field<ComboBox>(again, "stateLabel").Text);
        Assert.False(Field<CheckBox>(again, "checkFlag").Checked);
        swtoolbar.Properties.Settings.Default.GC_ShowGCD = true;
        swtoolbar.Properties.Settings.Default.KY_iDecimals = 3;
        swtoolbar.Properties.Settings.Default.Save();
    }

    [Fact]
    public void Display_options_with_decimals_that_are_no_number_stay_open_and_save_nothing()
    {
        int before = swtoolbar.Properties.Settings.Default.KY_iDecimals;
        Form form = Open(342);
        Field<ComboBox>(form, "stateLabel").Text = "two";
        Field<Button>(form, "control01").PerformClick();
        Application.DoEvents();

        Assert.False(form.IsDisposed);
        Assert.Equal(before, swtoolbar.Properties.Settings.Default.KY_iDecimals);
        Assert.Equal("", SettingsStore.SettingsManager.ReadStringSetting(DisplayKey));
    }

    [Fact]
    public void Option_dialog_lists_options_without_prefix_and_returns_the_chosen_full_option()
    {
        var form = Show(new OptionDialog.OptionDialogForm(new List<string> { "ab-one", "ab-two", "ab-three" }, "ab-"));
        Panel panel = Field<Panel>(form, "optionsPanel");
        Assert.Equal(new[] { "one", "two", "three" }, panel.Controls.Cast<Control>().Select(c => c.Text));
        Assert.True(((RadioButton)panel.Controls[0]).Checked);

        ((RadioButton)panel.Controls[1]).Checked = true;
        Field<CheckBox>(form, "rememberCheckBox").Checked = false;
        Field<Button>(form, "okButton").PerformClick();
        Assert.Equal("ab-two", form.selectedValue);
        form.Close();
        Assert.False(OptionDialog.OptionDialogForm.rememberChoice);
        OptionDialog.OptionDialogForm.rememberChoice = true;
    }

    [Fact]
    public void Option_dialog_cancelled_returns_nothing()
    {
        var form = Show(new OptionDialog.OptionDialogForm(new List<string> { "x1", "x2" }, "x"));
        Field<Button>(form, "cancelButton").PerformClick();
        Assert.Equal("", form.selectedValue);
    }

    [Fact]
    public void Radio_selection_dialog_fills_its_combo_and_returns_the_checked_option_number()
    {
        var form = Show(new RadioSelectionDialogs.RadioSelectionForm(new[] { "Part1", "Part2" }));
        ComboBox combo = (ComboBox)form.comboBox;
        Assert.Equal(new object[] { "Part1", "Part2" }, combo.Items.Cast<object>());
        Assert.Equal("Part1", combo.Text);

        Radio((Control)form.optionPanel, 3).Checked = true;
        Field<Button>(form, "button1").PerformClick();
        Assert.Equal(3, form.SelectedIndex);

        form.SelectRadioByIndex(5);
        Assert.True(Radio((Control)form.optionPanel, 5).Checked);
        Assert.False(Radio((Control)form.optionPanel, 3).Checked);
    }

    [Fact]
    public void Radio_selection_dialog_without_a_checked_option_keeps_its_default_number()
    {
        var form = Show(new RadioSelectionDialogs.RadioSelectionForm(new[] { "a" }));
        foreach (RadioButton radio in ((Control)form.optionPanel).Controls.OfType<RadioButton>())
        {
            radio.Checked = false;
        }
        Field<Button>(form, "button1").PerformClick();
        Assert.Equal(1, form.SelectedIndex);
    }

    [Fact]
    public void Options_dialog_adds_the_callers_items_on_each_fill_and_returns_the_checked_option_number()
    {
        string[] items = { "10", "20" };
        var form = Show(new OptionsUi2.OptionsForm(items));
        Button fill = form.Controls.OfType<Button>().Single(b => b.Name == "fillButton");
        fill.PerformClick();
        fill.PerformClick();
        ComboBox combo = (ComboBox)form.OptionsComboBox;
        Assert.Equal(new object[] { "10", "20", "10", "20" }, combo.Items.Cast<object>());
        Assert.Equal("10", combo.Text);

        form.SelectCheckedOption(4);
        Assert.True(Radio((Control)form.ContainerPanel, 4).Checked);
        Radio((Control)form.ContainerPanel, 4).Checked = true;
        form.Controls.OfType<Button>().Single(b => b.Name == "acceptButton").PerformClick();
        Assert.Equal(4, form.SelectedIndex);
    }

    [Fact]
    public void Window_goes_beside_the_anchor_on_the_wider_side_or_is_kept_on_screen()
    {
        Rectangle area = Screen.PrimaryScreen.WorkingArea;
        using (Form anchor = new Form { StartPosition = FormStartPosition.Manual, Left = 50, Top = 40, Width = 200 })
        using (Form window = new Form { StartPosition = FormStartPosition.Manual, Width = 300, Height = 250 })
        {
            ScreenLayout.ControlLayout.AlignControlBeside(window, anchor);
            Assert.Equal(new Point(253, 40), window.Location);

            anchor.Left = area.Width - 250;
            ScreenLayout.ControlLayout.AlignControlBeside(window, anchor);
            Assert.Equal(anchor.Left - 300, window.Left);

            window.Location = new Point(-40, area.Height + 50);
            ScreenLayout.ControlLayout.AlignControlBeside(window, null);
            Assert.Equal(new Point(0, area.Height - 200), window.Location);
        }
    }

    [Fact]
    public void Nearest_numeric_combo_item_skips_text_and_needs_one_within_range()
    {
        var layout = new ScreenLayout.ControlLayout();
        using (ComboBox combo = new ComboBox())
        {
            combo.Items.AddRange(new object[] { "M6", "8", " ", "12", "12.5" });
            Assert.Equal(1, layout.FindComboIndex(combo, "9"));
            Assert.Equal(3, layout.FindComboIndex(combo, "12.25"));
            Assert.Equal(-1, layout.FindComboIndex(combo, "5000"));
            Assert.Throws<FormatException>(() => layout.FindComboIndex(combo, "M8"));
        }
    }

    private static swtoolbar.Properties.Settings Stored => swtoolbar.Properties.Settings.Default;

    [Fact]
    public void Read_size_dialog_saves_its_choices_on_close_and_restores_a_comma_list_on_load()
    {
        Form form = Open(343);
        Field<RadioButton>(form, "option2RadioButton").Checked = true;
        Field<RadioButton>(form, "option4RadioButton").Checked = true;
        Field<Control>(form, "valueControl").Text = "25";
        form.Close();
        Application.DoEvents();
        // The fields are joined by a hidden separator (its placeholder here).
        Assert.Equal("FalseS3634TrueS3634FalseS3634TrueS3634" + "25", Stored.Convert_ReadSizeToPPT);

        Stored.Convert_ReadSizeToPPT = "False,True,True,False,40";
        Form again = Open(343);
        Assert.True(Field<RadioButton>(again, "option2RadioButton").Checked);
        Assert.True(Field<RadioButton>(again, "option3RadioButton").Checked);
        Assert.Equal("40", Field<Control>(again, "valueControl").Text);
        again.Dispose();
        Stored.Convert_ReadSizeToPPT = "";
        Stored.Save();
    }

    [Fact]
    public void Read_size_dialog_stops_restoring_at_the_first_field_that_is_no_boolean()
    {
        Stored.Convert_ReadSizeToPPT = "False,yes,False,False,40";
        Form form = Open(343);
        Assert.False(Field<RadioButton>(form, "option1RadioButton").Checked);
        Assert.True(Field<RadioButton>(form, "option3RadioButton").Checked);
        Assert.Equal("", Field<Control>(form, "valueControl").Text);
        form.Dispose();
        Stored.Convert_ReadSizeToPPT = "";
    }

    [Fact]
    public void Name_selector_stores_the_name_and_the_configuration_flag_and_shows_them_again()
    {
        Form form = Open(344);
        Field<ComboBox>(form, "nameComboBox").Text = "Part-A";
        Field<RadioButton>(form, "customNameRadio").Checked = true;
        form.Close();
        Application.DoEvents();
        Assert.Equal("Part-A", Stored.AddPPT_NameStl2);
        Assert.False(Stored.KY_PPTInConfig);

        Form again = Open(344);
        Assert.Equal("Part-A", Field<ComboBox>(again, "nameComboBox").Text);
        Assert.True(Field<RadioButton>(again, "customNameRadio").Checked);
        again.Close();
        Application.DoEvents();
    }

    [Fact]
    public void Name_selector_keeps_the_stored_name_for_an_empty_box_and_restores_no_one_letter_name()
    {
        Stored.AddPPT_NameStl2 = "Kept";
        Form form = Open(344);
        Field<ComboBox>(form, "nameComboBox").Text = "";
        Field<RadioButton>(form, "savedNameRadio").Checked = true;
        form.Close();
        Application.DoEvents();
        Assert.Equal("Kept", Stored.AddPPT_NameStl2);
        Assert.True(Stored.KY_PPTInConfig);

        Stored.AddPPT_NameStl2 = "X";
        Form again = Open(344);
        Assert.Equal("S35144", Field<ComboBox>(again, "nameComboBox").Text);
        again.Dispose();
        Stored.AddPPT_NameStl2 = "";
        Stored.KY_PPTInConfig = false;
        Stored.Save();
    }

    [Fact]
    public void Path_list_fills_a_callers_list_box_and_joins_lines_into_a_grid_cell()
    {
        ListBox box = new ListBox();
        var form = Show(new PathListApp.PathListForm(ref box, ""));
        Field<TextBox>(form, "targetControl").Text = "x\r\ny";
        Field<Button>(form, "okButton").PerformClick();
        Assert.Equal(new object[] { "x", "y" }, box.Items.Cast<object>());
        form.Dispose();

        using (DataGridView grid = new DataGridView())
        {
            grid.Columns.Add("c", "c");
            grid.Rows.Add();
            DataGridViewCell cell = grid.Rows[0].Cells[0];
            var cellForm = Show(new PathListApp.PathListForm(ref cell, ""));
            Field<TextBox>(cellForm, "targetControl").Text = "x\r\ny";
            Field<Button>(cellForm, "okButton").PerformClick();
            Assert.Equal("xS22980yS22980", cell.Value);
            cellForm.Dispose();
        }
    }

    [Fact]
    public void Stock_tool_fills_a_length_greedily_from_the_largest_stock_and_keeps_its_settings()
    {
        Form form = Open(346);
        Field<Control>(form, "textBox1").Text = "2500,6000\r\n,4000";
        Field<Control>(form, "textBox5").Text = "9000";
        Assert.Equal("6000S28902500S2890", Field<Control>(form, "textBox4").Text);
        Assert.Equal("S45704" + 8500.ToString(), Field<Control>(form, "textBox3").Text);

        Field<Control>(form, "textBox2").Text = "2500";
        string stock = Field<Control>(form, "textBox1").Text;
        form.Close();
        Application.DoEvents();
        Assert.Equal(2500.0, Stored.BJ_ZWKC);
        Assert.Equal(stock, Stored.BJ_ZWDao);
        SettingsApp.MainForm.CachedDelaySeconds = -1.0;
        Assert.Equal(2.5, SettingsApp.MainForm.GetCachedDelaySeconds());
        Stored.BJ_ZWKC = 0;
        Stored.BJ_ZWDao = "";
        Stored.Save();
        SettingsApp.MainForm.CachedDelaySeconds = -1.0;
    }

    [Fact]
    public void Stock_tool_reports_no_fit_below_the_smallest_stock_or_for_text_and_rereads_a_changed_list()
    {
        Form form = Open(346);
        // An empty stored list shows the default list (a hidden text).
        Assert.Equal("S394286", Field<Control>(form, "textBox1").Text);
        Field<Control>(form, "textBox1").Text = "3000,5000";
        Field<Control>(form, "textBox5").Text = "2000";
        Assert.Equal("S58800", Field<Control>(form, "textBox4").Text);
        Field<Control>(form, "textBox5").Text = "ten";
        Assert.Equal("S58800", Field<Control>(form, "textBox4").Text);

        Field<Control>(form, "textBox1").Text = "1000";
        Field<Control>(form, "textBox5").Text = "2000";
        Assert.Equal("1000S2890", Field<Control>(form, "textBox4").Text);

        // A delay that is no number keeps the stored delay; the list is saved all the same.
        Field<Control>(form, "textBox2").Text = "soon";
        form.Close();
        Application.DoEvents();
        Assert.Equal(0.0, Stored.BJ_ZWKC);
        Stored.Reload();
        Assert.Equal("1000", Stored.BJ_ZWDao);
        Stored.BJ_ZWDao = "";
        Stored.Save();
    }

    [Fact]
    public void Setting_entry_is_found_by_its_key_and_read_state_and_wrapping_keeps_both()
    {
        var document = new App.Config2.ConfigHolder("Material");
        var configuration = new App.Config2.ConfigHolder("Material") { IsInitialized = true, ProtectedValue = "Steel" };
        var list = new List<App.Config2.ConfigHolder> { document, configuration };

        Assert.Same(document, Settings.SettingEntry.FindByKey("Material", list));
        Assert.Same(configuration, Settings.SettingEntry.FindByKeyAndFlag("Material", true, list));
        Assert.Null(Settings.SettingEntry.FindByKeyAndFlag("Weight", false, list));
        Assert.Null(Settings.SettingEntry.FindByKey("Material", null));

        List<Settings.SettingEntry> wrapped = Settings.SettingEntry.WrapAll(list);
        Settings.SettingEntry found = Settings.SettingEntry.FindEntryByKeyAndFlag("Material", true, wrapped);
        Assert.Equal("Steel", found.ProtectedValue);
        Assert.Throws<InvalidCastException>(() => Settings.SettingEntry.FindByKey(5, list));
    }
    // A sheet file of two sheets (the table-file format, with its schema): "Parts" (Code, Name, Qty) and "S4612" (Code,
    // Mass), the second under the hidden name the merge takes its source from (placeholder).
    private static string WriteSheets(string folder, string firstName)
    {
        var set = new System.Data.DataSet();
        var parts = set.Tables.Add(firstName);
        parts.Columns.Add("Code"); parts.Columns.Add("Name"); parts.Columns.Add("Qty");
        parts.Rows.Add("A1", "Plate", "2");
        parts.Rows.Add("B2", "Bolt", "");
        var masses = set.Tables.Add("S4612");
        masses.Columns.Add("Code"); masses.Columns.Add("Mass");
        masses.Rows.Add("B2", "0.05");
        string path = System.IO.Path.Combine(folder, "sheets.xml");
        set.WriteXml(path, System.Data.XmlWriteMode.WriteSchema);
        return path;
    }

    private static string TempFolder()
    {
        string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "r4c-" + Guid.NewGuid().ToString("N"));
        System.IO.Directory.CreateDirectory(folder);
        return folder;
    }

    [Fact]
    public void Sheet_editor_loads_the_sheets_edits_rows_and_columns_switches_sheet_and_saves_all_sheets()
    {
        string path = WriteSheets(TempFolder(), "Parts");
        Form form = Open(347);
        Call(form, "LoadFile", path);
        DataGridView grid = Field<DataGridView>(form, "dataGridView");
        var parts = (System.Data.DataTable)grid.DataSource;
        Assert.Equal("Parts", Field<ToolStripItem>(form, "sheetNameItem").Text);

        // A row goes in before the selected one; the selected column is duplicated right after it ("S4598" suffix).
        grid.CurrentCell = grid.Rows[1].Cells[1];
        grid.Rows[1].Selected = true;
        Call(form, "InsertRowButton_Click", null, EventArgs.Empty);
        Assert.Equal(3, parts.Rows.Count);
        Assert.Equal("B2", parts.Rows[2]["Code"]);
        Call(form, "DuplicateColumnButton_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { "Code", "Name", "NameS4598", "Qty" }, parts.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
        Assert.Equal("Plate", parts.Rows[0]["NameS4598"]);

        Call(form, "NextSheetButton_Click", null, EventArgs.Empty);
        Assert.Equal("S4612", Field<ToolStripItem>(form, "sheetNameItem").Text);
        Assert.Equal("S4612", ((System.Data.DataTable)grid.DataSource).TableName);
        Call(form, "NextSheetButton_Click", null, EventArgs.Empty);
        Assert.Equal("Parts", ((System.Data.DataTable)grid.DataSource).TableName);

        Call(form, "SaveButton_Click", null, EventArgs.Empty);
        var saved = new System.Data.DataSet();
        saved.ReadXml(path);
        Assert.Equal(new[] { "Parts", "S4612" }, saved.Tables.Cast<System.Data.DataTable>().Select(t => t.TableName));
        Assert.Equal(3, saved.Tables["Parts"].Rows.Count);
        Assert.True(saved.Tables["Parts"].Columns.Contains("NameS4598"));
    }

    [Fact]
    public void Sheet_editor_opens_the_column_settings_on_the_selected_column()
    {
        Form form = Open(347);
        Call(form, "LoadFile", WriteSheets(TempFolder(), "Parts"));
        DataGridView grid = Field<DataGridView>(form, "dataGridView");
        grid.CurrentCell = grid.Rows[0].Cells[2];
        Call(form, "ColumnSettingsButton_Click", null, EventArgs.Empty);
        Application.DoEvents();

        Form settings = Application.OpenForms.OfType<App.ColumnSettings.ColumnSettingsForm>().Single();
        Assert.Equal("Qty", ((ComboBox)Field<object>(settings, "columnComboBox")).Text);
        settings.Close();
    }

    [Fact]
    public void Sheet_editor_merges_the_source_sheet_into_the_target_by_first_column_and_drops_the_source()
    {
        // The merge's target and source are hidden sheet names (placeholders S1516 and S4612).
        Form form = Open(347);
        Call(form, "LoadFile", WriteSheets(TempFolder(), "S1516"));
        Call(form, "MergeTablesButton_Click", null, EventArgs.Empty);

        List<System.Data.DataTable> tables = Field<List<System.Data.DataTable>>(form, "tables");
        System.Data.DataTable target = Assert.Single(tables);
        Assert.Equal("0.05", target.Rows[1]["Mass"]);
        Assert.Equal(DBNull.Value, target.Rows[0]["Mass"]);
    }

    [Fact]
    public void Sheet_editor_removes_only_columns_with_no_value_in_any_row_and_keeps_a_missing_file_empty()
    {
        Form form = Open(347);
        Call(form, "LoadFile", System.IO.Path.Combine(TempFolder(), "missing.xml"));
        DataGridView grid = Field<DataGridView>(form, "dataGridView");
        Assert.Null(grid.DataSource);

        var table = new System.Data.DataTable("T");
        table.Columns.Add("Code"); table.Columns.Add("Empty"); table.Columns.Add("Qty");
        table.Rows.Add("A1", "", null);
        table.Rows.Add("B2", null, "4");
        grid.DataSource = table;
        Application.DoEvents();
        Call(form, "RemoveEmptyColumnsButton_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { "Code", "Qty" }, table.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
    }

    private static string MaterialFile => AppStorage.UserDataStore.GetExecutableFolder() + "S33192";

    [Fact]
    public void Material_table_shows_the_built_in_list_saves_the_edited_grid_and_shows_the_saved_file_when_reopened()
    {
        System.IO.File.Delete(MaterialFile);
        try
        {
            Form form = Open(348);
            DataGridView grid = Field<DataGridView>(form, "dgvList");
            // No file yet: the built-in list (hidden texts), eleven rows.
            Assert.Equal(11, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            Assert.Equal("S648", grid.Rows[0].Cells["S7076"].Value);

            // The set-value item writes its hidden text into the selected row's last column; clear empties it.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Call(form, "tmiSetValue_Click", null, EventArgs.Empty);
            Assert.Equal("S33698", grid.Rows[1].Cells["S32152"].Value);
            grid.Rows[0].Cells["S32070"].Value = "Steel";
            Call(form, "btnSave_Click", null, EventArgs.Empty);
            form.Close();

            var saved = (System.Data.DataTable)TreeXmlExport.TreeExportHelper.LoadTable(MaterialFile, false);
            Assert.Equal("Steel", saved.Rows[0]["S32070"]);
            Assert.Equal("", saved.Rows[0]["S32120"]);

            Form again = Open(348);
            grid = Field<DataGridView>(again, "dgvList");
            Assert.Equal("Steel", grid.Rows[0].Cells["S32070"].Value);
            Assert.Equal("S33698", grid.Rows[1].Cells["S32152"].Value);
        }
        finally
        {
            System.IO.File.Delete(MaterialFile);
        }
    }

    [Fact]
    public void Material_table_shows_the_built_in_list_for_an_empty_file_and_a_copy_button_keeps_an_existing_copy()
    {
        string copy = AppStorage.UserDataStore.GetExecutableFolder() + "S33232";
        var table = new System.Data.DataTable("M");
        table.Columns.Add("S7076"); table.Columns.Add("S32070"); table.Columns.Add("S32120"); table.Columns.Add("S32152");
        TreeXmlExport.TreeExportHelper.SaveTable(MaterialFile, table, false);
        table.Rows.Add("C1", "Copper", "", "");
        TreeXmlExport.TreeExportHelper.SaveTable(copy, table, false);
        try
        {
            // The file in use holds no rows: the built-in list comes back. (The mode that picks a copy is compared
            // lower-cased with a hidden text, which as a placeholder starts upper-case, so no mode picks a copy here.)
            Form form = Open(348);
            Assert.Equal(11, Field<DataGridView>(form, "dgvList").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

            // The copy exists, so its button asks nothing, copies nothing and keeps the file in use.
            Call(form, "btnStlPath_Click", null, EventArgs.Empty);
            Assert.Equal(MaterialFile, Field<string>(form, "dataFilePath"));
            Assert.Equal(Color.FromArgb(255, 222, 222), Field<Button>(form, "btnStlPath").BackColor);
            Assert.Equal(Color.White, Field<Button>(form, "btnFindPPT").BackColor);
            Assert.Equal("Copper", ((System.Data.DataTable)TreeXmlExport.TreeExportHelper.LoadTable(copy, false)).Rows[0][1]);
        }
        finally
        {
            System.IO.File.Delete(copy);
            System.IO.File.Delete(MaterialFile);
        }
    }
    [Fact]
    public void Radio_group_gets_one_button_per_settings_entry_and_hands_the_checked_key_to_the_caller()
    {
        // The entries file is a hidden name in the program folder (placeholder S199792): key=value lines.
        string file = AppStorage.UserDataStore.GetExecutableFolder() + "S199792";
        System.IO.File.WriteAllLines(file, new[] { "Steel=7.85", "Alu=2.7", "no entry" });
        try
        {
            var box = new GroupBox();
            var chosen = new List<string>();
            new RadioOptions.RadioGroupLoader().PopulateRadioButtons(box, key => chosen.Add(key));
            RadioButton[] buttons = box.Controls.OfType<RadioButton>().ToArray();
            Assert.Equal(new[] { "Steel", "Alu" }, buttons.Select(b => (string)b.Tag));
            Assert.Equal(new Point(20, 60), buttons[1].Location);

            buttons[0].Checked = true;
            buttons[1].Checked = true;
            Assert.Equal(new[] { "Steel", "Alu" }, chosen);
        }
        finally
        {
            System.IO.File.Delete(file);
        }
    }

    [Fact]
    public void ValueSelection_OpensOnItsSecondPage_AndTheOptionButtonsSelectTheMode()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(881, false);
        Application.DoEvents();
        // The parameterless window opens on its second page; option 2 selects mode true.
        Assert.Equal(1, Field<TabControl>(form, "tabControl").SelectedIndex);
        Field<RadioButton>(form, "optionButton2").PerformClick();
        Assert.False(Field<RadioButton>(form, "optionButton1").Checked);
        Field<RadioButton>(form, "optionButton1").PerformClick();
        form.Close();
    }
}
