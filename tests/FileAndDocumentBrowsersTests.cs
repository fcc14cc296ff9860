// The file-location browser (680), the file browser that the options dialog (233) opens, and the document
// helper (SolidWorksDocumentTasks.SolidWorksDocumentHelper) that both open documents through, on stand-in documents written to a
// temp folder listed as the application's search folder (preference 6). The file filters are hidden texts: on their
// placeholders ("S103574" for 680, "S33122" for the file browser) no file extension matches and the trees stay empty,
// so the tree tests give the form an extension list (".sldprt") and fill the tree again. The file browser's search
// pattern is hidden too: its placeholder "S19698" matches only a file of that name, so that test lists such a file
// with the extension filter off ("").
// The document tools (681) list the files of a folder named by the hidden search pattern under the data folder: on its
// placeholder that folder is "S363240" (+ "S363222" and the last character of a filter label's text, e.g. "S3632228").
// A folder's files are listed through FileHelper.ListFiles with its default pattern, hidden too: on its placeholder only
// files named "S6812" are listed (in subfolders too), so these tests name their files so. Their run buttons pass the licence check first: unlicensed, a run only takes the form's choices and stops.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;
using DocumentHelper = SolidWorksDocumentTasks.SolidWorksDocumentHelper;

public class FileAndDocumentBrowsersTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r53-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public FileAndDocumentBrowsersTests()
    {
        Directory.CreateDirectory(Path.Combine(dir, "parts"));
        Directory.CreateDirectory(Path.Combine(dir, "empty"));
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
        app.SetUserPreferenceStringValue(6, dir + ";" + dir + ";" + Path.Combine(dir, "missing"));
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

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(target);

    private string Part(string name)
    {
        string path = Path.Combine(dir, "parts", name);
        File.WriteAllText(path, "<document type='1'><configuration name='Default' /><configuration name='Long' /></document>");
        return path;
    }

    private TreeNode Root(TreeView tree) => tree.Nodes.Cast<TreeNode>().Single(n => n.Text == dir);

    /// <summary>Sets the form's file filter and fills its tree again through its Load handler.</summary>
    private static void Refill(Form form, string filterField, string filter, TreeView tree, string load)
    {
        form.GetType().GetField(filterField, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, filter);
        tree.Nodes.Clear();
        form.GetType().GetMethod(load, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
    }

    [Fact]
    public void FileLocationBrowser_lists_the_search_folders_with_their_files_and_opens_the_typed_path()
    {
        string listed = Part("bracket.sldprt");
        File.WriteAllText(Path.Combine(dir, "parts", "other.txt"), "x");
        File.WriteAllText(Path.Combine(dir, "empty", "notes.txt"), "x");
        string part = Part("plate.SLDPRT");

        Form form = (Form)AppMonitor.FindOrCreateForm(680, false);
        Application.DoEvents();
        TreeView tree = Field<TreeView>(form, "directoryTree");
        Assert.Empty(tree.Nodes);   // the placeholder filter matches no file
        Refill(form, "fileFilter", ".sldprt", tree, "Form_Load");
        // The folder given twice is listed once; the missing folder and the one without parts are left out.
        TreeNode root = Root(tree);
        Assert.Equal(new[] { "parts" }, root.Nodes.Cast<TreeNode>().Select(n => n.Name));
        Assert.Equal(2, root.Nodes[0].Nodes.Count);   // extensions compare lower-cased
        TreeNode file = root.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.ToolTipText == listed);

        tree.SelectedNode = root;   // a folder leaves the path as it was
        Assert.Equal("", Field<object>(form, "SelectedPath"));
        tree.SelectedNode = file;
        Assert.Equal(listed, Field<TextBox>(form, "pathTextBox").Text);
        Assert.Equal(listed, Field<object>(form, "SelectedPath"));

        Field<TextBox>(form, "pathTextBox").Text = part;
        Field<Button>(form, "openButton").PerformClick();
        Assert.Equal(part, app.GetOpenDocument(part).GetPathName());
    }

    [Fact]
    public void Options_dialog_browse_picks_a_file_from_the_file_browser_and_its_menu_opens_it()
    {
        string listed = Path.Combine(dir, "parts", "S19698");
        File.WriteAllText(listed, "x");
        string part = Part("rail.sldprt");
        Form options = (Form)AppMonitor.FindOrCreateForm(233, false);
        Application.DoEvents();

        bool shown = false;
        Timer picker = new Timer { Interval = 200 };
        picker.Tick += (s, e) =>
        {
            foreach (SolidWorksFileBrowser.FileBrowserForm browser in Application.OpenForms.OfType<SolidWorksFileBrowser.FileBrowserForm>().ToList())
            {
                picker.Stop();
                shown = true;
                TreeView tree = Field<TreeView>(browser, "folderTree");
                Assert.Empty(tree.Nodes);
                Refill(browser, "filePattern", "", tree, "OnFormLoad");
                tree.SelectedNode = Root(tree).Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.ToolTipText == listed);
                Assert.Equal(listed, Field<object>(browser, "selectedPath"));
                // The context menu's Open finds or opens the typed document through DocumentHelper.
                Field<TextBox>(browser, "pathTextBox").Text = part;
                Field<ToolStripMenuItem>(browser, "menuItem").PerformClick();
                Field<TextBox>(browser, "pathTextBox").Text = listed;   // OK takes the box's text
                Field<Button>(browser, "button1").PerformClick();
            }
        };
        picker.Start();
        options.GetType().GetMethod("browseButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(options, new object[] { null, EventArgs.Empty });
        picker.Stop();

        Assert.True(shown);
        Assert.Equal(listed, Field<TextBox>(options, "pathTextBox").Text);
        Assert.NotNull(app.GetOpenDocument(part));
    }

    private static string DataFolder(string name)
    {
        string folder = Path.Combine(AppStorage.UserDataStore.GetDataFilePath(), name);
        Directory.CreateDirectory(folder);
        return folder;
    }

    private static DataGridView Grid(Form form) => Field<DataGridView>(form, "fileGrid");

    [Fact]
    public void Document_tools_list_the_search_folder_and_a_filter_label_switches_and_reset_returns()
    {
        string listed = Path.Combine(DataFolder("S363240"), "S6812");
        File.WriteAllText(listed, "x");
        File.WriteAllText(Path.Combine(DataFolder("S363240"), "other.sldprt"), "x");
        string filtered = Path.Combine(DataFolder("S363240S3632228"), "S6812");   // the first label's text ends in 8
        File.WriteAllText(filtered, "x");
        try
        {
            Form form = (Form)AppMonitor.FindOrCreateForm(681, false);
            Application.DoEvents();
            Assert.Contains(listed, Grid(form).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));

            Label filter = Field<Label[]>(form, "filterLabels")[0];
            form.GetType().GetMethod("OnFilterMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { filter, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            Assert.Equal(new[] { filtered }, Grid(form).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));

            Field<Button>(form, "resetButton").PerformClick();
            Assert.Contains(listed, Grid(form).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
        }
        finally
        {
            Directory.Delete(DataFolder("S363240"), true);
            Directory.Delete(DataFolder("S363240S3632228"), true);
        }
    }

    [Fact]
    public void Document_tools_clean_empties_the_data_search_folder_only_when_it_holds_over_100_files()
    {
        string folder = DataFolder("S363240");
        string sub = DataFolder(Path.Combine("S363240S363210", "old"));
        try
        {
            for (int i = 0; i < 100; i++)
            {
                File.WriteAllText(Path.Combine(DataFolder(Path.Combine("S363240", i.ToString())), "S6812"), "x");
            }
            Form form = (Form)AppMonitor.FindOrCreateForm(681, false);
            Button clean = Field<Button>(form, "cleanButton");
            clean.PerformClick();   // 100 files are not enough: the program folder is picked, the data folder stays
            Assert.Equal(100, Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Length);

            File.WriteAllText(Path.Combine(folder, "S6812"), "x");
            Field<Button>(form, "reloadButton").PerformClick();   // the folder is picked again on the next clean
            clean.PerformClick();
            Assert.Empty(Directory.GetFiles(folder, "*", SearchOption.AllDirectories));
            Assert.False(Directory.Exists(sub));
        }
        finally
        {
            Directory.Delete(folder, true);
            Directory.Delete(DataFolder("S363240S363210"), true);
        }
    }

    [Fact]
    public void Document_tools_options_link_shows_the_checked_options_and_an_unlicensed_run_only_takes_the_choices()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(681, false);
        Application.DoEvents();
        Label result = (Label)Field<Control>(form, "resultLabel");

        Timer picker = new Timer { Interval = 200 };
        picker.Tick += (s, e) =>
        {
            foreach (OptionsApp.OptionsForm options in Application.OpenForms.OfType<OptionsApp.OptionsForm>().ToList())
            {
                picker.Stop();
                foreach (CheckBox box in options.Controls.OfType<CheckBox>())
                {
                    box.Checked = box.Name == Field<CheckBox>(options, "checkBox1").Name;
                }
                options.DialogResult = DialogResult.OK;
            }
        };
        picker.Start();
        form.GetType().GetMethod("OnOptionsLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
        picker.Stop();
        // The checked box and the radio button checked by default, nothing else.
        Assert.Equal(new[] { "S194354", "S194908" }, result.Text.Split(';').OrderBy(t => t));

        // Unlicensed: the run buttons are disabled, and a run takes mode and path but starts no batch.
        Button run = (Button)Field<Control>(form, "versionControl5");
        Assert.False(run.Enabled);
        Field<RadioButton>(form, "modeRadioButton3").Checked = true;
        ((TextBox)Field<Control>(form, "pathTextBox")).Text = dir + "\\parts";
        form.GetType().GetMethod("OnRunClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { run, EventArgs.Empty });
        Assert.Equal(3, Field<int>(form, "selectedMode"));
        Assert.Equal(dir + "\\parts", Field<string>(form, "selectedPath"));
        Assert.Equal("", ((SwToolbarApp.ToolbarForm)Field<object>(form, "toolbarForm")).OutputTextBox.Text);
    }

    [Fact]
    public void Component_list_shows_the_assembly_tree_and_moving_then_applying_reorders_it()
    {
        string assembly = Path.Combine(dir, "frame.sldasm");
        File.WriteAllText(assembly, "<document type='2'><configuration name='Default' />" +
            "<component name='a-1' path='a.sldprt' configuration='Default' /><component name='b-1' path='b.sldprt' configuration='Default' />" +
            "<component name='c-1' path='c.sldprt' configuration='Default' /></document>");
        IAssemblyDoc document = (IAssemblyDoc)DocumentHelper.GetDocument(assembly);

        Form form = (Form)AppMonitor.FindOrCreateForm(682, false);
        Application.DoEvents();
        ListBox list = Field<ListBox>(form, "componentListBox");
        Assert.Equal(new[] { "a-1", "b-1", "c-1" }, list.Items.Cast<string>());

        list.SelectedIndex = 2;
        Field<Button>(form, "control1").PerformClick();   // up
        Assert.Equal(new[] { "a-1", "c-1", "b-1" }, list.Items.Cast<string>());
        Field<Button>(form, "control3").PerformClick();   // apply to the tree
        Assert.Equal(new[] { "a-1", "c-1", "b-1" }, ((object[])document.GetComponents(true)).Cast<Component2>().Select(c => c.Name2));
    }

    // The first two entries moved up stay where they are, in their order, and stay selected.
    [Fact]
    public void Component_list_moving_up_the_top_two_entries_keeps_their_order_and_selection()
    {
        string assembly = Path.Combine(dir, "frame.sldasm");
        File.WriteAllText(assembly, "<document type='2'><configuration name='Default' />" +
            "<component name='a-1' path='a.sldprt' configuration='Default' /><component name='b-1' path='b.sldprt' configuration='Default' />" +
            "<component name='c-1' path='c.sldprt' configuration='Default' /></document>");
        DocumentHelper.GetDocument(assembly);

        Form form = (Form)AppMonitor.FindOrCreateForm(682, false);
        Application.DoEvents();
        ListBox list = Field<ListBox>(form, "componentListBox");
        list.SetSelected(0, true);
        list.SetSelected(1, true);
        Field<Button>(form, "control1").PerformClick();   // up
        Assert.Equal(new[] { "a-1", "b-1", "c-1" }, list.Items.Cast<string>());
        Assert.Equal(new[] { 0, 1 }, list.SelectedIndices.Cast<int>());
    }

    [Fact]
    public void Component_list_of_a_part_is_empty_and_cannot_be_applied()
    {
        DocumentHelper.GetDocument(Part("pin.sldprt"));
        Form form = (Form)AppMonitor.FindOrCreateForm(682, false);
        Application.DoEvents();
        Assert.Empty(Field<ListBox>(form, "componentListBox").Items);
        Assert.False(Field<Button>(form, "control3").Enabled);
    }

    [Fact]
    public void Face_report_counts_the_part_faces_and_gives_the_largest_area_and_its_action_is_licence_gated()
    {
        string part = Path.Combine(dir, "block.sldprt");
        File.WriteAllText(part, "<document type='1'><configuration name='Default' /><body name='b1' box='0 0 0 2 3 4' /><body name='b2' box='0 0 0 1 1 1' /></document>");
        DocumentHelper.GetDocument(part);
        Form form = (Form)AppMonitor.FindOrCreateForm(683, false);
        Application.DoEvents();
        Assert.False(Field<Button>(form, "actionControl").Enabled);   // unlicensed
        form.GetType().GetMethod("OnActionClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        Assert.Equal("12; 12", Field<Label>(form, "control2").Text);   // 6 + 6 faces, largest face 3 x 4
    }

    [Fact]
    public void Four_setting_dialog_names_the_feature_of_the_searched_type_and_saves_its_boxes_on_closing()
    {
        string part = Path.Combine(dir, "plate2.sldprt");
        File.WriteAllText(part, "<document type='1'><configuration name='Default' /><feature name='Boss' type='Extrusion' /><feature name='List1' type='S314942' /></document>");
        DocumentHelper.GetDocument(part);
        Form form = (Form)AppMonitor.FindOrCreateForm(684, false);
        form.Show();
        Application.DoEvents();
        Assert.Equal("List1", Field<Label>(form, "statusLabel").Text);   // on the placeholder type names
        Field<CheckBox>(form, "settingControl2").Checked = true;
        Field<Button>(form, "control01").PerformClick();
        // Closing saves the four boxes under the dialog's key, parted by the placeholder separator; on the placeholder of
        // the control-type prefix each box is stored as its own text, so it is not read back into the box.
        string[] saved = SettingsStore.SettingsManager.ReadStringSetting("S314912").Split(new[] { "S59318" }, StringSplitOptions.None);
        Assert.Equal(4, saved.Length);
        Assert.EndsWith("CheckState: 1", saved[1]);
        Assert.EndsWith("CheckState: 0", saved[0]);
    }

    // The smaller windows of these tools: the file-filter options (685), the property tool window (686), the weldment options (687) and the
    // toolbar options (271). The property tool parts the model path at '\' (the test runs under MONO_IOMAP=all).
    // The filter's rule separator is hidden: on its placeholder a property rule reads "<name>S20218<value>".
    private static object Call(object target, string name, params object[] args) =>
        target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

    private ModelDoc2 PropertyPart(string name, string material)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, "<document type='1'><configuration name='Default' /><property configuration='' name='Material' value='" + material + "' /></document>");
        return DocumentHelper.GetDocument(path);
    }

    [Fact]
    public void Filter_options_save_takes_the_rules_and_the_first_filter_passes_only_matching_documents()
    {
        ModelDoc2 steel = PropertyPart("steel.sldprt", "Steel");
        ModelDoc2 alu = PropertyPart("alu.sldprt", "Alu");
        ModelDoc2 bracket = PropertyPart("bracket.sldprt", "Alu");
        Form form = (Form)AppMonitor.FindOrCreateForm(685, false);
        form.Show();
        Application.DoEvents();
        Field<RadioButton>(form, "radioButtonFirstFilter").Checked = true;
        Assert.True(Field<TabControl>(form, "tabControlFilters").Enabled);
        Assert.False(Field<TextBox>(form, "optionInput1").Enabled);
        Field<CheckBox>(form, "checkBoxOption1").Checked = true;
        Field<CheckBox>(form, "optionControl2").Checked = true;   // file properties
        Field<TextBox>(form, "optionInput1").Text = "MaterialS20218Steel\r\n\r\n";
        Field<CheckBox>(form, "checkBoxOption2").Checked = true;
        Field<TextBox>(form, "optionInput2").Text = "bracket";
        Assert.True(Field<TextBox>(form, "optionInput1").Enabled);
        Field<Button>(form, "formControl1").PerformClick();
        Assert.Equal(1, Field<int>(form, "ExportMode"));
        Assert.Equal(2, Call(form, "EvaluateDocumentFilter", steel, "Default"));
        Assert.Equal(2, Call(form, "EvaluateDocumentFilter", bracket, "Default"));   // by its path
        Assert.Equal(1, Call(form, "EvaluateDocumentFilter", alu, "Default"));
    }

    [Fact]
    public void Filter_options_second_filter_rejects_matches_and_no_filter_passes_everything()
    {
        ModelDoc2 steel = PropertyPart("steel.sldprt", "Steel");
        ModelDoc2 alu = PropertyPart("alu.sldprt", "Alu");
        Form form = (Form)AppMonitor.FindOrCreateForm(685, false);
        form.Show();
        Application.DoEvents();
        Field<RadioButton>(form, "radioButtonSecondFilter").Checked = true;
        Assert.Equal(1, Field<TabControl>(form, "tabControlFilters").SelectedIndex);
        Field<CheckBox>(form, "checkBoxOption3").Checked = true;
        Field<CheckBox>(form, "optionControl2").Checked = true;
        Field<TextBox>(form, "optionInput3").Text = "MaterialS20218Steel";
        Call(form, "LoadOptions");
        Assert.Equal(1, Call(form, "EvaluateDocumentFilter", steel, ""));
        Assert.Equal(2, Call(form, "EvaluateDocumentFilter", alu, ""));
        Field<RadioButton>(form, "radioButtonNoFilter").Checked = true;
        Assert.False(Field<TabControl>(form, "tabControlFilters").Enabled);
        Call(form, "LoadOptions");
        Assert.Equal(2, Call(form, "EvaluateDocumentFilter", steel, ""));
    }

    [Fact]
    public void Property_tool_run_copies_the_model_properties_beside_it_and_rebuilds_tracked_drawings()
    {
        Directory.CreateDirectory(Path.Combine(dir, "sub"));
        File.WriteAllText(Path.Combine(dir, "sub", "props.sldprt"), "<document type='1'><configuration name='Default' /><property configuration='' name='Material' value='Steel' /></document>");
        ModelDoc2 model = DocumentHelper.GetDocument(dir + "/sub\\props.sldprt");   // the tool parts its path at '\'
        string drawingPath = Path.Combine(dir, "sheet.slddrw");
        File.WriteAllText(drawingPath, "<document type='3' />");
        SwDocument drawing = (SwDocument)DocumentHelper.GetDocument(drawingPath);
        int errors = 0;
        app.ActivateDoc2(model.GetPathName(), false, ref errors);
        StateTracking.TrackedState state = StateTracking.TrackedState.GetOrCreateState(this);
        state.Label = model;
        state.Tag = drawing;
        int rebuilds = drawing.RebuildCount;
        Form form = (Form)AppMonitor.FindOrCreateForm(686, false);
        Field<Button>(form, "control01").PerformClick();
        ((System.Collections.Hashtable)StateTracking.TrackedState.StateTable).Remove(this);
        Assert.Contains("S9452MaterialS20218Steel", File.ReadAllText(Path.Combine(dir, "subS261188")));
        Assert.Equal(rebuilds + 1, drawing.RebuildCount);
    }

    /// <summary>Before any tool has made the shared state table, the run makes it (as TrackedState does) and walks it.</summary>
    [Fact]
    public void Property_tool_run_makes_the_state_table_when_no_tool_has_yet()
    {
        StateTracking.TrackedState.StateTable = null;
        Form form = (Form)AppMonitor.FindOrCreateForm(686, false);
        Field<Button>(form, "control01").PerformClick();
        Assert.IsType<System.Collections.Hashtable>(StateTracking.TrackedState.StateTable);
    }

    [Fact]
    public void Property_tool_links_open_the_font_colour_and_drawing_dimension_dialogs_and_keep_their_choices()
    {
        // Each link opens its dialog modally; a timer fills it and presses its OK/save button. The font-colour dialog
        // (instance 0) saves its choices under its key (hidden prefix: placeholder "S14166" + "0"); the dimension
        // dialog's text options come back into the tool's text box, one per line (their separator is hidden, "S104042").
        Form form = (Form)AppMonitor.FindOrCreateForm(686, false);
        var answer = new System.Windows.Forms.Timer { Interval = 100 };
        answer.Tick += (s, e) =>
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                if (dialog is FontColorPicker.FontColorForm) Field<TextBox>(dialog, "colorTextBox").Text = "10,20,30";
                else dialog.Controls.Find("layerInput", true)[0].Text = "DIMS";
                Button ok = dialog is FontColorPicker.FontColorForm ? Field<Button>(dialog, "control01") : (Button)dialog.Controls.Find("okButton", true)[0];
                dialog.BeginInvoke((Action)ok.PerformClick);
            }
        };
        answer.Start();
        try
        {
            Call(form, "OnFontColorLinkClicked", null, null);
            Call(form, "OnDrawingDimensionLinkClicked", null, null);
        }
        finally { answer.Stop(); }
        Assert.Contains("10,20,30", (string)SettingsStore.SettingsManager.ReadStringSetting("S141660"));
        Assert.StartsWith("DIMS" + Environment.NewLine, Field<TextBox>(form, "persistedControl10").Text);
    }

    [Fact]
    public void Weldment_options_ticked_labels_make_the_result_text_and_mode_2_hides_the_path_captions()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(687, false);
        form.Show();
        Application.DoEvents();
        GroupBox options = Field<GroupBox>(form, "optionsGroupBox");
        CheckBox first = (CheckBox)options.Controls[0];
        CheckBox second = (CheckBox)options.Controls[1];
        foreach (CheckBox box in new[] { first, second, first })
        {
            box.Checked = !box.Checked;   // a click toggles first, then the handler reads the new state
            Call(form, "OptionCheckBox_MouseClick", box, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }
        Assert.Equal(second.Text, Field<TextBox>(form, "selectionTextBox").Text);
        Field<Button>(form, "otherControl1").PerformClick();
        Assert.Equal(second.Text, ((WeldmentTools.WeldmentForm)form).GetResultText());
        Assert.True(Field<Label>(form, "extraControl1").Visible);
        using (WeldmentTools.WeldmentForm authorMode = new WeldmentTools.WeldmentForm(2))
        {
            authorMode.Show();
            Assert.False(Field<Label>(authorMode, "extraControl1").Visible);
            Assert.Equal("DD\\M.S", authorMode.BuildPath("DD\\part.sldprt", "M", ".S"));
        }
    }

    [Fact]
    public void Toolbar_options_run_counts_the_dependencies_apply_writes_the_thickness_and_disable_locks_the_scope()
    {
        string sub = Path.Combine(dir, "sub.sldasm");
        File.WriteAllText(sub, "<document type='2'><configuration name='Default' /><component name='x-1' path='" + Path.Combine(dir, "x.sldprt") +
            "' configuration='Default' /><component name='y-1' path='" + Path.Combine(dir, "y.sldprt") + "' configuration='Default' /></document>");
        string top = Path.Combine(dir, "top.sldasm");
        File.WriteAllText(top, "<document type='2'><configuration name='Default' /><component name='sub-1' path='" + sub +
            "' configuration='Default' /><component name='a-1' path='" + Path.Combine(dir, "a.sldprt") + "' configuration='Default' /></document>");
        ModelDoc2 assembly = DocumentHelper.GetDocument(top);
        Form form = (Form)AppMonitor.FindOrCreateForm(271, false);
        form.Show();
        Application.DoEvents();
        Label result = Field<Label>(form, "formElement10");
        Field<Button>(form, "formElement4").PerformClick();
        Assert.EndsWith(" 2", result.Text);   // direct dependencies only
        Field<RadioButton>(form, "optionControl3").Checked = true;
        Field<Button>(form, "formElement4").PerformClick();
        Assert.EndsWith(" 4", result.Text);   // all levels
        Field<NumericUpDown>(form, "counterUpDown").Value = 3;
        Field<Button>(form, "formElement5").PerformClick();
        Assert.Equal("3", assembly.Extension.get_CustomPropertyManager("").Get("S339056"));
        Field<Button>(form, "formElement7").PerformClick();
        Assert.False(Field<RadioButton>(form, "optionControl2").Enabled);
        Field<Button>(form, "formElement6").PerformClick();
        Assert.True(Field<CheckBox>(form, "optionControl6").Enabled);
    }
}
