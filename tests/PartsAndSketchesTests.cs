// Tests of the parts and sketch jobs: the face-area form (id 640; its largest-face job is tested in PartAndAssemblyModelTests) on export-size text files;
// PartsManagement.PartsForm (id 641), the parts-in-configurations table saved next to the program; OptionsDialog.MainForm
// (id 642), the custom-property tool: values from the file name written as properties, the file saved under a name built
// from a template, and the assembly's components numbered one property each (hidden texts run on their "S" + id placeholders).
// SketchAutomation.MainForm (644) and ModelWizard.MainForm (643): version limits, option rules, apply and export; SelectionWizard's
// open-document dialog; SettingsDialogs.SettingsForm, the settings window the tool forms open.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class PartsAndSketchesTests
{
    private static readonly SldWorksApplication app = new SldWorksApplication();

    private static object Call(object form, string name, params object[] args)
    {
        try { return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    private static Form OpenFaceAreaForm()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(640, false);
        Assert.IsType<FaceAreaTool.FaceAreaForm>(form);
        return form;
    }

    [Fact]
    public void ExportSize_ReadsFlatTriples_SkipsBlankAndShortLines_ThrowsOnNonNumber()
    {
        string file = Path.GetTempFileName();
        try
        {
            using (Form form = OpenFaceAreaForm())
            {
                File.WriteAllText(file, "1,2,3\n\n   \n4,5\n6,7,8,9\n");
                Assert.Equal(new double[] { 1, 2, 3, 6, 7, 8 }, (double[])Call(form, "ReadCoordinates", file));
                File.WriteAllText(file, "1,x,3\n");
                Assert.Throws<FormatException>(() => Call(form, "ReadCoordinates", file));
                File.Delete(file);
                Assert.Empty((double[])Call(form, "ReadCoordinates", file));
            }
        }
        finally { File.Delete(file); }
    }

    private static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static readonly string partsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PartsInCfg.dat");

    private static Form OpenPartsForm()
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(641, false);
        Assert.IsType<PartsManagement.PartsForm>(form);
        form.Show();
        return form;
    }

    [Fact]
    public void PartsTable_EditSavedOnOk_ReloadedNextTime_BlankRowsDropped()
    {
        File.Delete(partsFile);
        try
        {
            Form form = OpenPartsForm();
            DataGridView grid = Field<DataGridView>(form, "PartDataGridView");
            Assert.Equal("Sample1", grid.Rows[0].Cells[0].Value);
            grid.Rows[0].Cells[0].Value = "  Bracket ";
            grid.Rows[0].Cells[1].Value = "Default";
            Field<Button>(form, "btnPartsOK").PerformClick();
            Assert.True(form.IsDisposed);

            DataTable saved = (DataTable)TableStorage.TableLoader.LoadTable(partsFile, false);
            Assert.Equal(9, saved.Rows.Count);  // the blank tenth sample row is not written
            Assert.Equal("Bracket", saved.Rows[0][0]);

            using (Form again = OpenPartsForm())
            {
                grid = Field<DataGridView>(again, "PartDataGridView");
                Assert.Equal("Bracket", grid.Rows[0].Cells[0].Value);
                Assert.Equal("Default", grid.Rows[0].Cells[1].Value);
                // Cancel writes nothing.
                grid.Rows[1].Cells[0].Value = "Changed";
                Field<Button>(again, "btnPartsCancel").PerformClick();
            }
            saved = (DataTable)TableStorage.TableLoader.LoadTable(partsFile, false);
            Assert.Equal("Sample2", saved.Rows[1][0]);
        }
        finally { File.Delete(partsFile); }
    }

    [Fact]
    public void PartsTable_EmptyOrUnreadableFile_BringsBackTheSampleRows()
    {
        try
        {
            DataTable empty = new DataTable("Table");
            empty.Columns.Add("Part", typeof(string));
            empty.Columns.Add("InCfgs", typeof(string));
            empty.WriteXml(partsFile, XmlWriteMode.WriteSchema);
            using (Form form = OpenPartsForm())
            {
                Assert.Equal(10, ((DataTable)Field<DataGridView>(form, "PartDataGridView").DataSource).Rows.Count);
            }
            File.WriteAllText(partsFile, "not a table");
            using (Form form = OpenPartsForm())
            {
                Assert.Equal("Sample1", Field<DataGridView>(form, "PartDataGridView").Rows[0].Cells[0].Value);
            }
        }
        finally { File.Delete(partsFile); }
    }

    private static readonly string optionsFolder = Path.Combine(Path.GetTempPath(), "r4b-options", "sub");

    private static PartDocument ActiveDocument(string name, out string path)
    {
        Directory.CreateDirectory(optionsFolder);
        path = Path.Combine(optionsFolder, name);
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        PartDocument part = new PartDocument(app, path);
        part.Save();
        app.Documents.Add(part);
        app.Active = part;
        return part;
    }

    /// <summary>Answers every modal window (message boxes) while it runs, keeping their texts.</summary>
    private static Timer AnswerDialogs(List<string> seen, DialogResult answer)
    {
        Timer timer = new Timer { Interval = 10 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                seen.Add(f.Text + "|" + (message == null ? "" : message.GetValue(f)));
                f.DialogResult = answer;
            }
        };
        timer.Start();
        return timer;
    }

    private static Form OpenOptionsForm(string first, string second)
    {
        // The form loads its two names from the settings, where an earlier close may have left an empty one.
        swtoolbar.Properties.Settings.Default.KY_DaiHaoNM = first;
        swtoolbar.Properties.Settings.Default.KY_MingChengNM = second;
        swtoolbar.Properties.Settings.Default.KY_PPTInConfig = false; // file-level properties (the BOM writer shares this option)
        Form form = (Form)AppMonitor.FindOrCreateForm(642, false);
        Assert.IsType<OptionsDialog.MainForm>(form);
        Field<TextBox>(form, "LogWriter").Text = first;
        Field<TextBox>(form, "TimeoutSeconds").Text = second;
        // The use counts start low whatever earlier runs stored.
        Field<NumericUpDown>(form, "ShortcutMap").Value = 1;
        form.GetType().GetField("RowCount", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 1);
        Call(form, "OnRefreshClick", null, EventArgs.Empty);
        return form;
    }

    [Fact]
    public void PropertyTool_WritesTheTitleValuesAsDocumentProperties_FailsOnAnEmptyName()
    {
        string path;
        PartDocument part = ActiveDocument("GB-12 Bracket.sldprt", out path);
        Form form = OpenOptionsForm("Code", "Name");
        // The file name's fields: the first goes to the second property, the second to the first.
        Assert.Equal("GB-12 Bracket", Field<TextBox>(form, "ContextMenu").Text);
        Assert.Equal("Bracket", Field<TextBox>(form, "MenuStrip").Text);
        Call(form, "ExportProperties", null, EventArgs.Empty);
        Assert.True(form.IsDisposed);
        Assert.Equal("Bracket", part.PropertiesOf("")["Code"]);
        Assert.Equal("GB-12", part.PropertiesOf("")["Name"]);
        // The tool's status window (TickerApp.CountdownForm) shows its message and counts down from 2.
        Form status = Application.OpenForms.OfType<TickerApp.CountdownForm>().Single();
        Assert.Equal("S2254", status.Text);
        Call(status, "CountdownTimer_Tick", null, EventArgs.Empty);
        Assert.Equal("1S304902", Field<Label>(status, "countdownLabel").Text);
        status.Close();

        // An empty first name writes nothing under it: the failure is reported and the form stays open.
        using (form = OpenOptionsForm("Code", "Name"))
        {
            Field<TextBox>(form, "LogWriter").Text = "";
            List<string> seen = new List<string>();
            Timer answer = AnswerDialogs(seen, DialogResult.OK);
            Call(form, "ExportProperties", null, EventArgs.Empty);
            answer.Stop();
            Assert.Contains(seen, text => text.Contains("S2292") && !text.Contains("S2314"));
            Assert.False(form.IsDisposed);
        }
    }

    [Fact]
    public void PropertyTool_CopiesTheModelUnderTheTemplateName()
    {
        string path;
        PartDocument part = ActiveDocument("A1 Plate.sldprt", out path);
        using (Form form = OpenOptionsForm("Code", "Name"))
        {
            string copy = optionsFolder + "S2422" + "A1_Plate.sldprt";
            File.Delete(copy);
            Field<TextBox>(form, "LanguageCode").Text = "Name_Code";
            Assert.Equal("S2524A1_Plate", Field<Label>(form, "PendingChanges").Text);
            List<string> seen = new List<string>();
            Timer answer = AnswerDialogs(seen, DialogResult.Cancel);
            Call(form, "OnExportClick", null, EventArgs.Empty);
            answer.Stop();
            // The copy lands beside the folder's path joined by the (placeholder) separator, holding the new properties.
            Assert.True(File.Exists(copy));
            Assert.Equal("A1", SwDocument.Load(app, copy).PropertiesOf("")["Name"]);
            Assert.Contains(seen, text => text.Contains("S2464"));
            // Cancel keeps the form; a second copy onto the existing file fails and says so.
            seen.Clear();
            answer = AnswerDialogs(seen, DialogResult.Cancel);
            Call(form, "OnExportClick", null, EventArgs.Empty);
            answer.Stop();
            Assert.Contains(seen, text => text.Contains("S2482"));
            File.Delete(copy);
        }
    }

    private static AssemblyDocument ActiveAssembly()
    {
        Directory.CreateDirectory(optionsFolder);
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        string first = Path.Combine(optionsFolder, "bolt.sldprt");
        string second = Path.Combine(optionsFolder, "nut.sldprt");
        new PartDocument(app, first).Save();
        new PartDocument(app, second).Save();
        AssemblyDocument assembly = new AssemblyDocument(app, Path.Combine(optionsFolder, "FR-1 Frame.sldasm"));
        assembly.AddComponent4(first, "", 0, 0, 0);
        assembly.AddComponent4(first, "", 0, 0, 0);
        assembly.AddComponent4(second, "", 0, 0, 0);
        assembly.Save();
        foreach (SwDocument open in app.Documents.Where(d => d.GetPathName().StartsWith(optionsFolder)).ToList()) app.Documents.Remove(open);
        app.Documents.Add(assembly);
        app.Active = assembly;
        return assembly;
    }

    [Fact]
    public void PropertyTool_NumbersEachComponentFileOnce_BelowItsLicenceGate()
    {
        AssemblyDocument assembly = ActiveAssembly();
        using (Form form = OpenOptionsForm("Code", "Name"))
        {
            Field<TextBox>(form, "ResultCache").Text = "P-009";
            Field<NumericUpDown>(form, "CurrentUser").Value = 1;
            List<string> seen = new List<string>();
            Timer answer = AnswerDialogs(seen, DialogResult.OK);
            // Apply stops at the licence gate unlicensed: no notice, nothing written.
            Call(form, "OnApplyClick", null, EventArgs.Empty);
            answer.Stop();
            Assert.Empty(seen);
            Assert.Equal("P-009", Field<TextBox>(form, "ResultCache").Text);

            // Below the gate, as Apply runs it: each component file is numbered once (the second bolt is the same file).
            form.GetType().GetField("ExtraData", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new ReflectionServices.DocumentHelper());
            form.GetType().GetField("ErrorLog", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new List<string>());
            form.GetType().GetField("SkippedLines", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new List<string>());
            foreach (Component2 component in (object[])assembly.GetComponents(true)) Call(form, "CollectComponentProperties", component);
            Assert.Equal("P-009", ((SwDocument)app.GetOpenDocument(Path.Combine(optionsFolder, "bolt.sldprt"))).PropertiesOf("")["Code"]);
            Assert.Equal("P-010", ((SwDocument)app.GetOpenDocument(Path.Combine(optionsFolder, "nut.sldprt"))).PropertiesOf("")["Code"]);
            Assert.Equal("P-011", Field<TextBox>(form, "ResultCache").Text);
        }
    }

    [Fact]
    public void AssemblyInspector_CountsEachInstanceOnceByName_FindsComponentsByShortName()
    {
        AssemblyDocument assembly = ActiveAssembly();
        ModelTools.AssemblyInspector inspector = new ModelTools.AssemblyInspector();
        Assert.Equal(3, inspector.ComputeComponentValue(assembly, true, ""));
        Assert.Equal(2, inspector.ComputeComponentValue(assembly, false, "BOLT"));
        Assert.Equal(0, inspector.ComputeComponentValue(new PartDocument(app, ""), true, ""));
        Component2 nut = inspector.FindComponent(assembly, null, "nut-1", false);
        Assert.Equal(Path.Combine(optionsFolder, "nut.sldprt"), nut.GetPathName());
        Assert.Null(inspector.FindComponent(assembly, null, "nut-2", false));
    }

    // SketchAutomation.MainForm (id 644) and ModelWizard.MainForm (id 643): the generators' option rules, then their apply
    // (grid rows pushed into the active part) and export (grid written as text) handlers.
    private static Form OpenGenerator(int id)
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(id, false);
        form.Show();
        return form;
    }

    [Fact]
    public void SketchGenerator_BeforeSw2012_ForcesLegacyTemplates_From2012_KeepsNewerOnes()
    {
        using (Form form = OpenGenerator(644))
        {
            Assert.IsType<SketchAutomation.MainForm>(form);
            Assert.False(Field<RadioButton>(form, "firstTemplateOption").Enabled);
            Assert.True(Field<RadioButton>(form, "secondTemplateLegacyOption").Checked);
            Assert.True(Field<Control>(form, "legacyNoticeControl").Visible);
            Assert.Equal(Field<Control>(form, "firstTemplateLegacyOption").Text, Call(form, "GetFirstTemplateName"));
        }
        int year = PptAuthorTools.PresentationAddin.BaseYear;
        PptAuthorTools.PresentationAddin.BaseYear = 2012;
        try
        {
            using (Form form = OpenGenerator(644))
            {
                Assert.True(Field<RadioButton>(form, "firstTemplateOption").Enabled);
                Assert.False(Field<Control>(form, "legacyNoticeControl").Visible);
                Assert.Equal(Field<Control>(form, "secondTemplateOption").Text, Call(form, "GetSecondTemplateName"));
            }
        }
        finally { PptAuthorTools.PresentationAddin.BaseYear = year; }
    }

    [Fact]
    public void SketchGenerator_LockSwapsEditableBox_VersionRadioEnablesItsPanel_LogoPicksPreview()
    {
        using (Form form = OpenGenerator(644))
        {
            CheckBox lockBox = Field<CheckBox>(form, "lockCheckBox");
            lockBox.Checked = true;
            Assert.True(Field<TextBox>(form, "primaryTextBox").ReadOnly);
            Assert.False(Field<TextBox>(form, "alternateTextBox").ReadOnly);
            lockBox.Checked = false;
            Assert.False(Field<TextBox>(form, "primaryTextBox").ReadOnly);
            Field<RadioButton>(form, "versionRadioB").Checked = true;
            Assert.True(Field<Control>(form, "versionPanelB").Enabled);
            Assert.False(Field<Control>(form, "versionPanelA").Enabled);
            PictureBox logo = Field<PictureBox>(form, "logoPictureBox");
            Assert.Equal(AppStorage.UserDataStore.GetExecutableFolder() + "S268494", logo.ImageLocation);
            // A radio switch sets the preview twice (checked and unchecked radio); Mono's PictureBox refuses a second
            // background load while one runs, so the test loads in the foreground from real picture files.
            string[] pictures = { "S268494", "S269010", "S269064" };
            foreach (string name in pictures) using (var image = new System.Drawing.Bitmap(2, 2)) image.Save(AppStorage.UserDataStore.GetExecutableFolder() + name);
            try
            {
                logo.WaitOnLoad = true;
                Field<RadioButton>(form, "logoOptionRadio3").Checked = true;
                Assert.Equal(AppStorage.UserDataStore.GetExecutableFolder() + "S269064", logo.ImageLocation);
                Assert.NotNull(logo.Image);
            }
            finally { foreach (string name in pictures) File.Delete(AppStorage.UserDataStore.GetExecutableFolder() + name); }
        }
    }

    [Fact]
    public void ModelWizard_BeforeSw2012_DisablesNewerVersionsAndChecksTheDefault()
    {
        using (Form form = OpenGenerator(643))
        {
            Assert.IsType<ModelWizard.MainForm>(form);
            Assert.False(Field<RadioButton>(form, "versionOption1").Enabled);
            Assert.False(Field<RadioButton>(form, "versionOption2").Enabled);
            Assert.True(Field<RadioButton>(form, "defaultRadio").Checked);
        }
    }

    // The generators' apply and export: the calculation that fills their grid is in no file, so the test gives the rows.
    private static PartDocument GeneratorPart(Form form, out DataGridView grid)
    {
        PartDocument part = ActiveDocument("generated.sldprt", out string path);
        part.AddFeature("Sketch1", "ProfileFeature").AddDimension("D1", 0.01);
        grid = Field<DataGridView>(form, "control01");
        grid.Rows.Add("D1@Sketch1", 12.5);
        return part;
    }

    [Fact]
    public void ModelWizard_ApplyDrivesTheActivePartsDimension_FitsTheView_HidesRefGeometry_ExportWritesTheGrid()
    {
        string csv = AppStorage.UserDataStore.GetExecutableFolder() + "S267034"; // file name: a hidden text (placeholder)
        using (Form form = OpenGenerator(643))
        {
            PartDocument part = GeneratorPart(form, out DataGridView grid);
            Field<Button>(form, "control03").PerformClick();
            Field<Button>(form, "control03").PerformClick();
            Assert.Equal(0.0125, ((IDimension)part.Parameter("D1@Sketch1")).SystemValue, 9);
            Assert.Equal(new[] { "\"D1@Sketch1\" = 12.5" }, part.Equations);
            Assert.Equal(2, part.ZoomToFitCount);
            Assert.True(part.RefGeomHidden);
            try
            {
                Field<Button>(form, "control04").PerformClick();
                string text = File.ReadAllText(csv, System.Text.Encoding.UTF8);
                Assert.Contains("D1@Sketch1", text);
                Assert.Contains("12.5", text);
            }
            finally { File.Delete(csv); }
        }
    }

    [Fact]
    public void SketchGenerator_ApplyDrivesDimension_AddsCompositeCurve_HidesSketchesAndRefGeometry_Rebuilds_ExportWrites()
    {
        using (Form form = OpenGenerator(644))
        {
            PartDocument part = GeneratorPart(form, out DataGridView grid);
            Field<Button>(form, "control04").PerformClick();
            Assert.Equal(12.5, ((IDimension)part.Parameter("D1@Sketch1")).Value, 9);
            Assert.NotNull(part.FindFeature("CompositeCurve1"));
            Assert.True(part.SketchesHidden && part.RefGeomHidden);
            Assert.Equal(1, part.RebuildCount);
            string csv = AppStorage.UserDataStore.GetExecutableFolder() + "S267034";
            try
            {
                Field<Button>(form, "control05").PerformClick();
                Assert.Contains("12.5", File.ReadAllText(csv));
            }
            finally { File.Delete(csv); }
        }
    }

    [Fact]
    public void SketchGenerator_NoActiveDocument_ShowsItsMessage_AndStops()
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        app.Active = null;
        List<string> seen = new List<string>();
        using (Form form = OpenGenerator(644))
        using (Timer answer = AnswerDialogs(seen, DialogResult.OK))
        {
            Field<Button>(form, "control04").PerformClick();
        }
        Assert.Equal(new[] { "|S266818" }, seen); // the message is a hidden text (placeholder)
    }

    [Fact]
    public void SelectionWizard_NoOpenDocument_NoDialog_OpenAssemblyListed_CancelAnswersTrue()
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        app.CloseAllDocuments(true);
        SelectionWizard.StartupDialog wizard = new SelectionWizard.StartupDialog();
        Assert.False(wizard.RunSelectionDialog());
        ActiveAssembly();
        List<string> listed = new List<string>();
        foreach (DialogResult answer in new[] { DialogResult.Cancel, DialogResult.OK })
        {
            Timer timer = new Timer { Interval = 10 };
            timer.Tick += (s, e) =>
            {
                foreach (SelectionWizard.SelectionDialog dialog in Application.OpenForms.OfType<SelectionWizard.SelectionDialog>().ToList())
                {
                    listed.AddRange(dialog.DocumentList.Items.Cast<string>());
                    dialog.DialogResult = answer;
                }
            };
            timer.Start();
            bool cancelled = wizard.RunSelectionDialog();
            timer.Stop();
            Assert.Equal(answer == DialogResult.Cancel, cancelled);
        }
        Assert.Contains(listed, path => path.EndsWith(".sldasm", StringComparison.OrdinalIgnoreCase));
    }

    [Fact]
    public void SettingsWindow_ListsStoredSettings_OkStoresOnlyTheEditedValue()
    {
        SettingsStore.SettingsManager.SaveSetting("R4BOption", "old", false);
        using (SettingsDialogs.SettingsForm form = new SettingsDialogs.SettingsForm(0))
        {
            form.Show();
            DataGridViewRow row = form.SettingsGrid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "R4BOption");
            Assert.Equal("old", row.Cells[1].Value);
            row.Cells[1].Value = "new";
            Assert.Equal("new", ((System.Collections.Hashtable)((AnnotationTools.DrawingNoteWriter)form.BuildSettingsRecord()).Tag)["R4BOption"]);
            Assert.Equal("old", SettingsStore.SettingsManager.ReadStringSetting("R4BOption"));
            form.OkButton.PerformClick();
            Assert.Equal("new", SettingsStore.SettingsManager.ReadStringSetting("R4BOption"));
        }
    }

    // PartRenamer.PartRenameForm (id 41): paths pasted into its box become grid rows; an edited new name renames the file.
    private static Form OpenRenamer(out DataGridView grid, params string[] paths)
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        app.CloseAllDocuments(true);
        Form form = (Form)AppMonitor.FindOrCreateForm(41, false);
        Assert.IsType<PartRenamer.PartRenameForm>(form);
        form.Show();
        grid = Field<DataGridView>(form, "dataGridView");
        Field<TextBox>(form, "fileListTextBox").Text = string.Join(Environment.NewLine, paths);
        return form;
    }

    private static string RenamerFolder(params string[] names)
    {
        string folder = Path.Combine(Path.GetTempPath(), "r4b-renamer-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        foreach (string name in names) File.WriteAllText(Path.Combine(folder, name), name);
        return folder;
    }

    [Fact]
    public void Renamer_PastedPathsLoad_AutoRenameOnEdit_TakenTargetNoted()
    {
        string folder = RenamerFolder("a.sldprt", "b.sldprt", "taken.sldprt");
        DataGridView grid;
        using (Form form = OpenRenamer(out grid, Path.Combine(folder, "a.sldprt"), "", Path.Combine(folder, "missing.sldprt"), Path.Combine(folder, "b.sldprt")))
        {
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("", Field<TextBox>(form, "fileListTextBox").Text);
            Field<CheckBox>(form, "autoApplyCheckBox").Checked = true;
            new FileRenameGrid.FileRenameRow(grid.Rows[0]).newName = "a2";
            Assert.True(File.Exists(Path.Combine(folder, "a2.sldprt")));
            Assert.False(File.Exists(Path.Combine(folder, "a.sldprt")));
            Assert.Equal(Path.Combine(folder, "a2.sldprt"), new FileRenameGrid.FileRenameRow(grid.Rows[0]).fullpath);
            new FileRenameGrid.FileRenameRow(grid.Rows[1]).newName = "taken";
            Assert.True(File.Exists(Path.Combine(folder, "b.sldprt")));
            Assert.True(new FileRenameGrid.FileRenameRow(grid.Rows[1]).HasRemark());
        }
        Directory.Delete(folder, true);
    }

    [Fact]
    public void Renamer_RenameAll_RenamesChangedRowsOnly_CategoryFilterKeepsNotedRowsOnFifthBox()
    {
        string folder = RenamerFolder("c.sldprt", "d.sldprt", "e.sldprt");
        DataGridView grid;
        using (Form form = OpenRenamer(out grid, Path.Combine(folder, "c.sldprt"), Path.Combine(folder, "d.sldprt"), Path.Combine(folder, "e.sldprt")))
        {
            new FileRenameGrid.FileRenameRow(grid.Rows[0]).newName = "c2";
            new FileRenameGrid.FileRenameRow(grid.Rows[2]).newName = "d";
            Assert.True(File.Exists(Path.Combine(folder, "c.sldprt")));
            Call(form, "RenameAll_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(Path.Combine(folder, "c2.sldprt")));
            Assert.True(File.Exists(Path.Combine(folder, "e.sldprt")));
            Assert.Equal(2, Field<List<FileRenameGrid.FileRenameRow>>(form, "renameRows").Count);
            // The category captions are hidden texts: with placeholders no row's kind is in the filter, so a new filter
            // hides every row except the noted one (taken name), which follows the fifth box only.
            Field<CheckBox>(form, "passOneCheckBox").Checked = false;
            Assert.False(grid.Rows[0].Visible);
            Assert.True(grid.Rows[2].Visible);
            Field<CheckBox>(form, "passFiveCheckBox").Checked = false;
            Assert.False(grid.Rows[2].Visible);
        }
        Directory.Delete(folder, true);
    }

    [Fact]
    public void Renamer_Report_OpensColumnDialogOnNewNameColumn_WithoutItsColumnPicker()
    {
        string folder = RenamerFolder("f.sldprt");
        DataGridView grid;
        using (Form form = OpenRenamer(out grid, Path.Combine(folder, "f.sldprt")))
        {
            Call(form, "ShowReport_Click", null, EventArgs.Empty);
            App.ColumnSettings.ColumnSettingsForm report = Application.OpenForms.OfType<App.ColumnSettings.ColumnSettingsForm>().Last();
            Assert.False(((Control)report.columnComboBox).Visible);
            report.Close();
        }
        Directory.Delete(folder, true);
    }
}
