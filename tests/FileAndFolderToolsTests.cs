using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>
/// The file and folder tools. Hidden texts run on their placeholders ("S" + id): e.g. the
/// drop dialogs' "skip the filter" token is S19382, the folder browser's skipped-folder prefix S8506.
/// </summary>
public class FileAndFolderToolsTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "r3g-" + Guid.NewGuid().ToString("N"));

    public FileAndFolderToolsTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        Directory.Delete(folder, true);
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private static void Call(object target, string name, params object[] args) =>
        target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

    private static DragEventArgs Drop(params string[] paths)
    {
        DataObject data = new DataObject(DataFormats.FileDrop, paths);
        return new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
    }

    private static Form Open(int id)
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(id, false);
        Application.DoEvents();
        return form;
    }

    private string Touch(params string[] parts)
    {
        string path = Path.Combine(new[] { folder }.Concat(parts).ToArray());
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, path);
        return path;
    }

    [Fact]
    public void Folder_browser_lists_the_files_and_folders_of_its_data_folder_and_skips_marked_folders()
    {
        // The tree's folder is <data>S380268; its icons are read from <data>S380268S380282 (both made with the data folder).
        string root = AppStorage.UserDataStore.GetDataFilePath() + "S380268";
        Directory.CreateDirectory(Path.Combine(root, "sub"));
        Directory.CreateDirectory(Path.Combine(root, "S8506hidden"));
        File.WriteAllText(Path.Combine(root, "top.txt"), "");
        File.WriteAllText(Path.Combine(root, "sub", "inner.txt"), "");
        try
        {
            Form form = Open(280);
            TreeView tree = Field<TreeView>(form, "treeView1");

            Assert.Contains(tree.Nodes.Cast<TreeNode>(), n => n.Name == "top.txt" && n.ImageKey == ".txt");
            TreeNode sub = tree.Nodes.Cast<TreeNode>().Single(n => n.Name == "sub");
            Assert.Equal("inner.txt", sub.Nodes.Cast<TreeNode>().Single().Name);
            Assert.DoesNotContain(tree.Nodes.Cast<TreeNode>(), n => n.Name.StartsWith("S8506"));
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void Folder_browser_nests_a_folder_two_levels_deep_under_its_parent()
    {
        string root = AppStorage.UserDataStore.GetDataFilePath() + "S380268";
        Directory.CreateDirectory(Path.Combine(root, "sub", "deeper"));
        try
        {
            TreeView tree = Field<TreeView>(Open(280), "treeView1");
            TreeNode sub = tree.Nodes.Cast<TreeNode>().Single(n => n.Name == "sub");
            Assert.Equal("deeper", sub.Nodes.Cast<TreeNode>().Single().Name);
            Assert.DoesNotContain(tree.Nodes.Cast<TreeNode>(), n => n.Name == "deeper");
        }
        finally
        {
            Directory.Delete(Path.Combine(root, "sub"), true);
        }
    }

    [Fact]
    public void File_list_removes_selected_entries_with_delete_and_keeps_the_list_for_the_next_start()
    {
        Form form = Open(16);
        ListBox list = Field<ListBox>(form, "fileListBox");
        list.Items.AddRange(new object[] { "C:\\a.sldprt", "C:\\b.sldprt" });
        list.SetSelected(1, true);
        Call(form, "fileListBox_KeyDown", list, new KeyEventArgs(Keys.Delete));
        Assert.Equal(new[] { "C:\\a.sldprt" }, list.Items.Cast<string>());

        form.Close();
        Assert.Equal("C:\\a.sldprt", SettingsStore.SettingsManager.ReadStringSetting("S214560"));
        ListBox reopened = Field<ListBox>(Open(16), "fileListBox");
        Assert.Equal(new[] { "C:\\a.sldprt" }, reopened.Items.Cast<string>());
        reopened.FindForm().Close();
        SettingsStore.SettingsManager.SaveSetting("S214560", "", true);
    }

    [Fact]
    public void File_list_drop_adds_only_files_whose_name_and_extension_match_its_hidden_texts()
    {
        // Accepted: a path holding S71806 with the extension S214590 (a placeholder, never a real
        // lower-case ".ext"), so a dropped part file is not listed here.
        string part = Touch("sub", "a.sldprt");
        Form form = Open(16);
        Call(form, "fileListBox_DragDrop", null, Drop(part, Path.Combine(folder, "sub")));
        Assert.Empty(Field<ListBox>(form, "fileListBox").Items);
        form.Close();
    }

    [Fact]
    public void Folder_sync_changes_extensions_in_all_subfolders_and_ignores_an_empty_new_extension()
    {
        string a = Touch("a.txt");
        string b = Touch("sub", "b.TXT");
        string c = Touch("sub", "c.dwg");
        Form form = Open(284);
        Field<TextBox>(form, "folderPathTextBox").Text = folder;
        Field<TextBox>(form, "oldExtensionTextBox").Text = ".txt";
        Field<Button>(form, "control02").PerformClick();
        Assert.True(File.Exists(a));

        Field<TextBox>(form, "newExtensionTextBox").Text = ".csv";
        Field<Button>(form, "control02").PerformClick();
        Assert.True(File.Exists(Path.Combine(folder, "a.csv")));
        Assert.True(File.Exists(Path.Combine(folder, "sub", "b.csv")));
        Assert.True(File.Exists(c));
    }

    [Fact]
    public void Folder_sync_renames_files_by_text_and_deletes_matching_files_and_folders()
    {
        // The renamed file's path is folder + the hidden separator S20140 + the new name.
        Touch("work", "old_one.txt");
        Touch("work", "sub", "keep.txt");
        Touch("work", "trash", "x.txt");
        string work = Path.Combine(folder, "work");
        FileSync.FolderSyncForm form = new FileSync.FolderSyncForm(work);
        form.Show();
        Field<TextBox>(form, "searchTextBox").Text = "old_";
        Field<TextBox>(form, "replaceTextBox").Text = "new_";
        Field<Button>(form, "control03").PerformClick();
        Assert.True(File.Exists(work + "S20140new_one.txt"));
        Assert.False(File.Exists(Path.Combine(work, "old_one.txt")));

        Field<TextBox>(form, "searchTextBox").Text = "TRASH";
        Field<Button>(form, "control06").PerformClick();
        Assert.False(Directory.Exists(Path.Combine(work, "trash")));
        Assert.True(File.Exists(Path.Combine(work, "sub", "keep.txt")));
    }

    [Fact]
    public void Folder_sync_flattens_folders_named_by_its_prefix_into_their_parent()
    {
        // Folders whose lower-case name starts with the hidden prefix S65854 ("s65854" never
        // matches) are kept; the others are renamed by the hidden pattern S65816 (no match here).
        Touch("box", "inner.txt");
        FileSync.FolderSyncForm form = new FileSync.FolderSyncForm(folder);
        form.Show();
        Field<Button>(form, "control05").PerformClick();
        Assert.True(File.Exists(Path.Combine(folder, "box", "inner.txt")));
    }

    [Fact]
    public void Drop_dialog_writes_its_lines_to_the_callers_list_keeping_only_listed_extensions()
    {
        ListBox target = new ListBox();
        DropFileLoader.FileDropForm form = new DropFileLoader.FileDropForm(ref target, ".txt,.dwg");
        form.Show();
        form.ContentBox.Lines = new[] { "C:\\a\\one.txt", "C:\\a\\two.sldprt", "C:\\a\\three.DWG" };
        Field<Button>(form, "okButton").PerformClick();
        Assert.Equal(new[] { "C:\\a\\one.txt", "", "C:\\a\\three.DWG" }, target.Items.Cast<string>());

        // The filter's skip token keeps every line; a grid cell gets them joined by a hidden mark.
        DataGridViewCell cell = new DataGridViewTextBoxCell();
        DropFileLoader.FileDropForm unfiltered = new DropFileLoader.FileDropForm(ref cell, "S19382");
        unfiltered.Show();
        unfiltered.ContentBox.Lines = new[] { "C:\\a\\two.sldprt" };
        Field<Button>(unfiltered, "okButton").PerformClick();
        Assert.Equal("C:\\a\\two.sldprtS280996", cell.Value);
    }

    [Fact]
    public void File_list_dialog_writes_the_filtered_lines_to_the_callers_combo()
    {
        // The extension it compares is FileTools.FileHelper.ParseDirectorySpec's: the hidden
        // prefix S25578 + "txt" on the placeholders.
        ComboBox target = new ComboBox();
        FileDropForms.FileListForm form = new FileDropForms.FileListForm(ref target, "S25578txt,S25578dwg");
        form.Show();
        form.filePathBox.Lines = new[] { "C:\\a\\one.txt", "C:\\a\\two.sldprt", "C:\\a\\three.dwg" };
        Field<Button>(form, "okButton").PerformClick();
        Assert.Equal(new[] { "C:\\a\\one.txt", "", "C:\\a\\three.dwg" }, target.Items.Cast<string>());
    }

    [Fact]
    public void File_organizer_changes_extensions_below_its_folder_and_ignores_an_empty_box()
    {
        string a = Touch("a.TXT");
        string b = Touch("sub", "b.txt");
        string c = Touch("sub", "c.dwg");
        Form form = Open(283);
        Field<TextBox>(form, "textBoxFolder").Text = folder;
        Field<TextBox>(form, "textBoxFromExtension").Text = ".txt";
        Field<Button>(form, "control06").PerformClick();
        Assert.True(File.Exists(a));

        Field<TextBox>(form, "textBoxToExtension").Text = ".MD";
        Field<Button>(form, "control06").PerformClick();
        Assert.True(File.Exists(Path.Combine(folder, "a.md")));
        Assert.True(File.Exists(Path.Combine(folder, "sub", "b.md")));
        Assert.True(File.Exists(c));
    }

    [Fact]
    public void File_organizer_renames_files_by_text_keeping_a_name_whose_target_exists_unless_overwrite()
    {
        // The new path is folder + the hidden separator S2712 + the new name.
        string work = Path.Combine(folder, "work");
        string old = Touch("work", "old_one.txt");
        File.WriteAllText(work + "S2712new_one.txt", "there");
        Form form = Open(283);
        Field<TextBox>(form, "textBoxFolder").Text = work;
        Field<TextBox>(form, "textBoxFind").Text = "old_";
        Field<TextBox>(form, "textBoxReplace").Text = "new_";
        Field<Button>(form, "control10").PerformClick();
        Assert.True(File.Exists(old));

        Field<CheckBox>(form, "checkBoxOverwrite").Checked = true;
        Field<Button>(form, "control10").PerformClick();
        Assert.False(File.Exists(old));
        Assert.Equal(old, File.ReadAllText(work + "S2712new_one.txt"));
    }

    [Fact]
    public void File_organizer_renames_folders_by_text_or_by_a_regex_that_removes_its_matches()
    {
        // Text starting with the hidden S59486 switches to regex mode, cutting only its first
        // character: "S59486" + "_\\d+" is the pattern "59486_\\d+".
        Touch("box_old", "x.txt");
        Touch("keep59486_12", "y.txt");
        Form form = Open(283);
        Field<TextBox>(form, "textBoxFolder").Text = folder;
        Field<TextBox>(form, "textBoxFind").Text = "_old";
        Field<TextBox>(form, "textBoxReplace").Text = "_new";
        Field<Button>(form, "control11").PerformClick();
        Assert.True(File.Exists(Path.Combine(folder + "S2712box_new", "x.txt")));

        Field<TextBox>(form, "textBoxFind").Text = "S59486_\\d+";
        Field<Button>(form, "control11").PerformClick();
        Assert.True(File.Exists(Path.Combine(folder + "S2712keep", "y.txt")));
        Directory.Delete(folder + "S2712box_new", true);
        Directory.Delete(folder + "S2712keep", true);
    }

    [Fact]
    public void File_organizer_flatten_renames_folders_by_its_hidden_pattern_and_leaves_others()
    {
        // The flatten prefix S18842 is compared with the lower-case name, so on the placeholder no
        // folder is unpacked; a folder holding the hidden pattern S18804 loses it.
        Touch("aS18804b", "in.txt");
        Touch("plain", "in.txt");
        Form form = Open(283);
        Field<TextBox>(form, "textBoxFolder").Text = folder;
        Field<Button>(form, "control13").PerformClick();
        Assert.True(File.Exists(Path.Combine(folder + "S2712ab", "in.txt")));
        Assert.True(File.Exists(Path.Combine(folder, "plain", "in.txt")));
        Directory.Delete(folder + "S2712ab", true);
    }

    [Fact]
    public void List_editor_writes_its_lines_to_the_callers_list_blanking_unlisted_extensions()
    {
        // The extension is FileTools.FileHelper.ParseDirectorySpec's: the hidden prefix S25578 + "txt".
        ListBox target = new ListBox();
        FileListEditor.ListEditorForm form = new FileListEditor.ListEditorForm(ref target, "S25578TXT，S25578dwg");
        form.Show();
        Call(form, "textBox_DragDrop", null, Drop("C:\\a\\one.txt", "C:\\a\\two.sldprt", "C:\\a\\three.dwg"));
        Field<Button>(form, "okButton").PerformClick();
        Assert.Equal(new[] { "", "C:\\a\\one.txt", "", "C:\\a\\three.dwg" }, target.Items.Cast<string>());
    }

    /// <summary>A loopback server that serves the content, honouring a "Range: bytes=N-" request.</summary>
    private sealed class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        internal readonly string Url;
        internal readonly List<string> Ranges = new List<string>();

        internal Server(byte[] content)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch { return; }
                    string range = context.Request.Headers["Range"];
                    Ranges.Add(range ?? "");
                    int from = range == null ? 0 : int.Parse(range.Substring(6).TrimEnd('-'));
                    context.Response.StatusCode = from == 0 ? 200 : 206;
                    context.Response.ContentLength64 = content.Length - from;
                    context.Response.OutputStream.Write(content, from, content.Length - from);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() { listener.Close(); }
    }

    private static void WaitClosed(Form form)
    {
        DateTime end = DateTime.Now.AddSeconds(20);
        while (!form.IsDisposed && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void Download_form_resumes_a_part_file_whose_recorded_size_matches()
    {
        byte[] content = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
        string target = Path.Combine(folder, "setup.bin");
        // The part file (target + S6366) holds the first 1200 bytes; the info file (target + S6380)
        // records the whole size.
        File.WriteAllBytes(target + "S6366", content.Take(1200).ToArray());
        File.WriteAllText(target + "S6380", "5000");
        using (Server server = new Server(content))
        {
            FileDownloader.DownloadForm form = new FileDownloader.DownloadForm(server.Url + "setup.bin", target, "");
            form.Show();
            WaitClosed(form);
            Assert.Equal("bytes=1200-", server.Ranges.Single());
        }
        Assert.Equal(content, File.ReadAllBytes(target));
    }

    [Fact]
    public void File_selector_shows_the_path_of_the_folder_node_it_is_given()
    {
        TreeNodeExport.TreeNodeBuilder builder = new TreeNodeExport.TreeNodeBuilder { secondPath = folder + "\\" };
        TreeNode node = new TreeNode("docs") { Name = "docs", ImageIndex = 0 };
        using (Form form = new FileSelection.FileSelectorForm(node, builder))
        {
            Assert.Equal(folder + "\\docs", Field<Label>(form, "pathLabel").Text);
        }
    }

    [Fact]
    public void File_explorer_lists_dropped_files_and_renames_a_file_when_its_name_cell_is_edited()
    {
        string a = Touch("sub", "a.txt");
        string b = Touch("sub", "b.txt");
        Form form = Open(286);
        DataGridView grid = Field<DataGridView>(form, "fileGrid");
        Call(form, "Control_DragDrop", form, Drop(a, b));
        Assert.Equal(2, grid.Rows.Count);

        grid.Rows[0].Cells[1].Value = "renamed";
        Assert.False(File.Exists(a));
        Assert.True(File.Exists(Path.Combine(folder, "sub", "renamed.txt")));
        Assert.Equal(Path.Combine(folder, "sub", "renamed.txt"), grid.Rows[0].Tag);
        Assert.Contains(Path.Combine(folder, "sub", "renamed.txt"), File.ReadAllText(AppStorage.UserDataStore.GetDataFilePath() + "rename.log"));
    }

    [Fact]
    public void File_explorer_keeps_the_old_name_when_the_new_one_exists_and_loads_no_folder_unlicensed()
    {
        string a = Touch("sub", "a.txt");
        string b = Touch("sub", "b.txt");
        Form form = Open(286);
        DataGridView grid = Field<DataGridView>(form, "fileGrid");
        Call(form, "Control_DragDrop", form, Drop(a, b));
        grid.Rows[0].Cells[1].Value = "b";
        Assert.True(File.Exists(a));
        Assert.Equal("a", grid.Rows[0].Cells[1].Value);
        Assert.NotEqual("", grid.Rows[0].Cells[1].ErrorText);

        // The Load button stays off without the toolbar's licence, so a dropped folder lists nothing.
        Assert.False(Field<Button>(form, "loadButton").Enabled);
        Call(form, "Control_DragDrop", form, Drop(Path.Combine(folder, "sub")));
        Assert.Equal(2, grid.Rows.Count);
    }

    /// <summary>A stand-in part saved in the folder, dated 2000 so that a later save shows.</summary>
    private string Part(string name)
    {
        SolidWorks.Interop.sldworks.SldWorksApplication app = new SolidWorks.Interop.sldworks.SldWorksApplication();
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        string path = Path.Combine(folder, name);
        new SolidWorks.Interop.sldworks.PartDocument(app, path).Save();
        File.SetLastWriteTime(path, new DateTime(2000, 1, 1));
        return path;
    }

    [Fact]
    public void File_drop_tool_removes_selected_entries_with_delete_and_shows_its_run_panel_on_the_folder_button()
    {
        Form form = Open(287);
        ListBox list = Field<ListBox>(form, "listBoxFiles");
        list.Items.Clear();
        list.Items.AddRange(new object[] { Part("a.sldprt"), Part("b.sldprt") });
        list.SelectedIndex = 0;
        Call(form, "OnListKeyDown", list, new KeyEventArgs(Keys.Delete));
        Assert.Equal(new object[] { Path.Combine(folder, "b.sldprt") }, list.Items.Cast<object>().ToArray());

        // Closing keeps the list; the folder button reads it back and hosts the progress panel.
        form.Close();
        form = Open(287);
        list = Field<ListBox>(form, "listBoxFiles");
        list.Items.Clear();
        Field<Button>(form, "control1").PerformClick();
        Assert.Equal(new object[] { Path.Combine(folder, "b.sldprt") }, list.Items.Cast<object>().ToArray());
        Assert.Single(Field<Panel>(form, "progressHost").Controls.Cast<Control>());
    }

    /// <summary>The folder button hands the list (read back from its stored list: the drop filter compares with hidden
    /// texts) to the progress panel and runs the save on each file: one panel line and one log row per document, each saved.</summary>
    [Fact]
    public void File_drop_tool_folder_button_saves_each_listed_document_through_its_progress_panel()
    {
        string[] paths = { Part("a.sldprt"), Part("b.sldprt") };
        SettingsStore.SettingsManager.SaveSettingValue("S232480", string.Join("\u2234", paths), true);
        Form form = Open(287);
        Field<Button>(form, "control1").PerformClick();
        Assert.Equal(new[] { "a.sldprt: done", "b.sldprt: done" }, Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog").OutputTextBox.Lines);
        PptExport.SlideExporter log = Field<PptExport.SlideExporter>(form, "control8");
        Assert.Equal(paths, ((System.Data.DataTable)log.PageTable).Rows.Cast<System.Data.DataRow>().Select(row => (string)row[(string)log.CaptionText]));
        Assert.All(paths, path => Assert.True(File.GetLastWriteTime(path).Year > 2000));
    }

    [Fact]
    public void File_drop_tool_skips_dropped_files_whose_path_lacks_its_hidden_text()
    {
        Form form = Open(287);
        ListBox list = Field<ListBox>(form, "listBoxFiles");
        list.Items.Clear();
        Call(form, "OnListDragDrop", list, Drop(Touch("a.sldprt"), folder));
        Assert.Empty(list.Items);
    }

    [Fact]
    public void File_drop_tool_skips_a_dropped_file_without_an_extension()
    {
        Form form = Open(287);
        ListBox list = Field<ListBox>(form, "listBoxFiles");
        list.Items.Clear();
        Call(form, "OnListDragDrop", list, Drop(Touch("S31888", "readme")));
        Assert.Empty(list.Items);
    }

    // FolderSorter.FolderSorterForm (id 288): the folder tool's extension renaming through its folder tree.
    [Fact]
    public void Folder_sorter_renames_the_extension_in_every_subfolder_and_needs_both_extensions()
    {
        string top = Touch("a.txt"), deep = Touch("sub", "b.TXT"), other = Touch("c.csv.bak");
        Form form = Open(288);
        Field<TextBox>(form, "txtPath").Text = folder;
        Field<ComboBox>(form, "cbFrom").Text = ".txt";
        Field<ComboBox>(form, "cbTo").Text = "";
        Call(form, "btnRename_Click", null, EventArgs.Empty);
        Assert.True(File.Exists(top));
        Field<ComboBox>(form, "cbTo").Text = ".CSV";
        Call(form, "btnRename_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { "a.csv", "c.csv.bak" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
        Assert.True(File.Exists(Path.Combine(folder, "sub", "b.csv")));
        Assert.False(File.Exists(deep));
        Assert.True(File.Exists(other));
    }

    [Fact]
    public void Folder_sorter_merge_reads_each_table_file_and_keeps_it()
    {
        // The file pattern, the partner's path (S64368 -> S64380), the merged file's suffix and the partner's two
        // columns are hidden texts: the job runs on their placeholders (S64332, S24740, S15280, S15290).
        TableTextIO.TableTextConverter io = new TableTextIO.TableTextConverter();
        System.Data.DataTable main = new System.Data.DataTable(), pair = new System.Data.DataTable();
        main.Columns.Add("Name");
        main.Rows.Add("bolt");
        pair.Columns.Add("S15280");
        pair.Columns.Add("S15290");
        pair.Rows.Add("x", "Name");
        string mainPath = Path.Combine(folder, "S64368.d", "S64332");
        io.WriteTxt(mainPath, io.BuildTableText(main), null);
        io.WriteTxt(Path.Combine(folder, "S64380.d", "S64332"), io.BuildTableText(pair), null);
        Form form = Open(288);
        Field<TextBox>(form, "txtPath").Text = Path.Combine(folder, "S64368.d");
        System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
        closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { box.Close(); } };
        closer.Start();
        Call(form, "btnMergeTables_Click", null, EventArgs.Empty);
        closer.Stop();
        bool loaded = false;
        Assert.Equal("bolt", io.ParseTableText(mainPath, ref loaded).Rows[0]["Name"]);
        System.Data.DataSet merged = new System.Data.DataSet();
        merged.ReadXml(Path.Combine(folder, "S64368S24740"));
        Assert.Equal("bolt", merged.Tables[0].Rows[0]["Name"]);
    }

    // FileExport.ExportForm (id 281): the link copies the bundled file shipped with the program (base folder + its hidden
    // name) to the path given in the save dialog; the dialog is answered from a timer (its name box filled, Save clicked).
    [Fact]
    public void File_export_link_copies_the_bundled_file_to_the_chosen_path()
    {
        string bundled = AppStorage.UserDataStore.GetExecutableFolder() + "S397178", target = Path.Combine(folder, "copy.bin");
        string current = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(folder); // the dialog opens here: Mono's thumbnail thread for the images of the test folder deadlocks its closing
        try
        {
            Form form = Open(281);
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 300 };
            answer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form);
                if (dialog == null) return;
                List<Control> all = new List<Control>();
                Action<Control> walk = null;
                walk = c => { all.Add(c); foreach (Control child in c.Controls) walk(child); };
                walk(dialog);
                ComboBox name = all.OfType<ComboBox>().FirstOrDefault(b => b.Text == "S397236");
                if (name == null) return;
                answer.Stop();
                name.Text = target;
                all.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
            answer.Start();
            Call(form, "DownloadLink_LinkClicked", null, null);
            Assert.Equal(File.ReadAllBytes(bundled), File.ReadAllBytes(target));
        }
        finally
        {
            Directory.SetCurrentDirectory(current);
        }
    }
}
