using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>The auto-hole pointer pop-up (swtoolbar.AutoHole) whose answers hole1 reads; the save/close
/// documents dialog (SwToolbar.DocumentCloseForm, id 401) on stand-in documents in a temp folder; the hole check
/// (swtoolbar.HoleCheck, id 402) on a stand-in assembly; the dimension-drive panel (swtoolbar.ToolbarSettingsForm, id 403); the signature options
/// (swtoolbar.SettingsForm, id 404); the auto-hole bar (swtoolbar.hole1, id 32: the add-in's tag for it).</summary>
public class SwToolbarToolsTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r54-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public SwToolbarToolsTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
    }

    public void Dispose()
    {
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    // Opens a stand-in part, then removes its file, so that only a save brings the file back.
    private string OpenPart(string name)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, "<document type='1'><configuration name='Default' /></document>");
        SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(path);
        File.Delete(path);
        return path;
    }

    private static void Click(Form form, string field)
    {
        ((Button)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();
    }

    [Fact]
    public void DocumentCloseFormSavesAndClosesTheActiveDocumentThenClosesAllUnsaved()
    {
        string first = OpenPart("first.sldprt"), second = OpenPart("second.sldprt");
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(401, false);
        try
        {
            Click(form, "control1");
            Assert.True(File.Exists(second));
            Assert.Single(app.Documents);
            Assert.Equal(first, ((ModelDoc2)app.ActiveDoc).GetPathName());
            Click(form, "control4");
            Assert.Empty(app.Documents);
            Assert.False(File.Exists(first));
        }
        finally
        {
            form.Close();
        }
    }

    [Fact]
    public void DocumentCloseFormWithoutActiveDocumentDoesNothingAndSaveAllSavesEach()
    {
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(401, false);
        try
        {
            Click(form, "control1");
            Click(form, "control2");
            string first = OpenPart("first.sldprt"), second = OpenPart("second.sldprt");
            Click(form, "control2");
            Assert.False(File.Exists(second));
            Assert.Single(app.Documents);
            OpenPart("second.sldprt");
            Click(form, "control3");
            Assert.Empty(app.Documents);
            Assert.True(File.Exists(first) && File.Exists(second));
        }
        finally
        {
            form.Close();
        }
    }
    private static Button ButtonOf(Form form, string field)
    {
        return (Button)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    [Fact]
    public void AutoHoleButtonsTellDrillFromClose()
    {
        using (var form = new swtoolbar.AutoHole())
        {
            form.Show();
            Assert.Equal(0, form.SelectedOption);
            ButtonOf(form, "btndrill").PerformClick();
            Assert.Equal(1, form.SelectedOption);
            ButtonOf(form, "btnclose").PerformClick();
            Assert.Equal(2, form.SelectedOption);
        }
    }

    [Fact]
    public void AutoHoleHelpButtonUnlocksAndRelocksTheSecondSize()
    {
        using (var form = new swtoolbar.AutoHole())
        {
            form.Show();
            Assert.True(form.SecondTextBox.ReadOnly);
            Button help = ButtonOf(form, "btnhelp");
            help.PerformClick();
            Assert.False(form.SecondTextBox.ReadOnly);
            Assert.Equal(FlatStyle.Flat, help.FlatStyle);
            form.SecondTextBox.Text = "stale";
            help.PerformClick();
            Assert.True(form.SecondTextBox.ReadOnly);
            Assert.Equal(FlatStyle.Popup, help.FlatStyle);
            Assert.NotEqual("stale", form.SecondTextBox.Text);
        }
    }

    [Fact]
    public void ControlPlacementPutsAControlBesideTheToolbarOnTheRoomierSide()
    {
        var area = Screen.PrimaryScreen.WorkingArea;
        int left = SolidWorksToolbar2.ToolbarForm.SavedLeft, top = SolidWorksToolbar2.ToolbarForm.SavedTop, width = SolidWorksToolbar2.ToolbarForm.SavedWidth;
        try
        {
            var control = new Panel { Width = 200 };
            SolidWorksToolbar2.ToolbarForm.SavedTop = 20;
            SolidWorksToolbar2.ToolbarForm.SavedWidth = 100;
            SolidWorksToolbar2.ToolbarForm.SavedLeft = 10;
            WindowPlacement.ControlPlacement.PositionControlOnScreen(control);
            Assert.Equal(new System.Drawing.Point(113, 20), control.Location);
            SolidWorksToolbar2.ToolbarForm.SavedLeft = area.Width - 110;
            WindowPlacement.ControlPlacement.PositionControlOnScreen(control);
            Assert.Equal(area.Width - 310, control.Left);
            SolidWorksToolbar2.ToolbarForm.SavedLeft = -1;
            control.Location = new System.Drawing.Point(-50, 100000);
            WindowPlacement.ControlPlacement.PositionControlOnScreen(control);
            Assert.Equal(new System.Drawing.Point(0, area.Height - 200), control.Location);
        }
        finally
        {
            SolidWorksToolbar2.ToolbarForm.SavedLeft = left;
            SolidWorksToolbar2.ToolbarForm.SavedTop = top;
            SolidWorksToolbar2.ToolbarForm.SavedWidth = width;
        }
    }

    [Fact]
    public void ControlPlacementClosestComboItemSkipsTextKeepsTheEarlierTieAndGivesUpBeyondAThousand()
    {
        var combo = new ComboBox();
        combo.Items.AddRange(new object[] { "", "abc", "4", "6", "10" });
        var placement = new WindowPlacement.ControlPlacement();
        Assert.Equal(2, placement.FindClosestItemIndex(combo, "5"));
        Assert.Equal(4, placement.FindClosestItemIndex(combo, "9"));
        Assert.Equal(-1, placement.FindClosestItemIndex(combo, "1010"));
        Assert.Throws<FormatException>(() => placement.FindClosestItemIndex(combo, "x"));
    }

    [Fact]
    public void AutoHole1ButtonsTellOkFromOptionAndHintInTheTitle()
    {
        using (var form = new swtoolbar.AutoHole1())
        {
            form.Show();
            Button ok = ButtonOf(form, "m_Okbutton"), option = ButtonOf(form, "m_Optionbutton");
            Assert.Equal(DialogResult.OK, option.DialogResult);
            option.PerformClick();
            Assert.Equal(2, form.selectedAction);
            ok.PerformClick();
            Assert.Equal(1, form.selectedAction);
            ButtonOf(form, "m_Cancelbutton").PerformClick();
            Assert.Equal(0, form.selectedAction);
            typeof(Control).GetMethod("OnMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ok, new object[] { EventArgs.Empty });
            Assert.Equal("S338716", form.Text);
            typeof(Control).GetMethod("OnMouseLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ok, new object[] { EventArgs.Empty });
            Assert.Equal("", form.Text);
        }
    }

    // The hole check's cylinder model, shipped with the program: the program folder + a hidden name (placeholder
    // "S216296", no extension), opened in the session as a part.
    private static readonly string CylinderPath = AddInHost.AppInstance.GetExecutableFolder() + "S216296";

    private AssemblyDocument HoleAssembly()
    {
        SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(CylinderPath);
        string platePath = Path.Combine(dir, "plate.sldprt"), blockPath = Path.Combine(dir, "block.sldprt");
        var plate = (PartDocument)SwDocument.Create(app, 1, platePath);
        plate.AddBody("Plate", new[] { -0.05, -0.05, -0.02, 0.05, 0.05, 0 });
        var hole = new SwWizardHoleFeatureData2 { Diameter = 0.01, EndCondition = 1, Depth = 0.02 };
        hole.SketchPoints.Add(new SwSketchPoint(0, 0, 0));
        plate.AddFeature("Hole1", "S215860").ModifyDefinition(hole, null, null);
        plate.Save();
        app.Documents.Add(plate);
        var block = (PartDocument)SwDocument.Create(app, 1, blockPath);
        block.AddBody("Block", new[] { -0.01, -0.01, 0.001, 0.01, 0.01, 0.02 });
        block.Save();
        var assembly = (AssemblyDocument)SwDocument.Create(app, 2, Path.Combine(dir, "frame.sldasm"));
        assembly.AddComponent4(platePath, "Default", 0, 0, 0);
        assembly.AddComponent4(blockPath, "Default", 0, 0, 0);
        app.Documents.Add(assembly);
        app.Active = assembly;
        return assembly;
    }

    // Clicks a button of the form, closing (and collecting) the message boxes it shows.
    private static List<string> ClickCollecting(Form form, string field)
    {
        var texts = new List<string>();
        var closer = new Timer { Interval = 100 };
        closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)); f.Close(); } };
        closer.Start();
        try { Click(form, field); } finally { closer.Stop(); }
        return texts;
    }

    [Fact]
    public void HoleCheckPutsACylinderBeyondEachEndOfAThroughHoleAndReportsTheOneThatInterferes()
    {
        string shipped = File.ReadAllText(CylinderPath);
        AssemblyDocument assembly = HoleAssembly();
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(402, false);
        try
        {
            List<string> shown = ClickCollecting(form, "checkButton");
            Assert.Equal(new[] { string.Join(Environment.NewLine, ComReleaseHelper.ComCleanup.ReportLines) }, shown);
            List<SwComponent> cylinders = assembly.Components.Where(c => c.GetPathName() == CylinderPath).ToList();
            Assert.Equal(2, cylinders.Count);
            Assert.All(cylinders, c => Assert.Equal("10", c.ReferencedConfiguration));
            var cylinder = (PartDocument)app.GetOpenDocument(CylinderPath);
            Assert.Contains("10", (string[])cylinder.GetConfigurationNames());
            Assert.Equal(0.00999, ((Dimension)cylinder.Parameter("S215056")).SystemValue, 9);
            Assert.Same(assembly, app.ActiveDoc);
            List<string> report = ComReleaseHelper.ComCleanup.ReportLines;
            Assert.Contains("S2152921", report);
            Assert.Contains(report, line => line.StartsWith("S215224") && line.Contains(cylinders[0].Name2));
            Assert.DoesNotContain(report, line => line.StartsWith("S215224") && line.Contains("block"));
            Assert.Equal("S131996", report.Last());
        }
        finally
        {
            form.Close();
            File.WriteAllText(CylinderPath, shipped);
        }
    }

    [Fact]
    public void HoleCheckRemovesEveryCylinderAndRefusesAPartOrNoDocument()
    {
        AssemblyDocument assembly = HoleAssembly();
        assembly.AddComponent4(CylinderPath.ToUpperInvariant(), "8", 0, 0, 0);
        assembly.AddComponent4(CylinderPath, "10", 0, 0, 0);
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(402, false);
        try
        {
            Assert.Equal(new[] { "S215676" + "2" + "S215608" }, ClickCollecting(form, "removeButton"));
            Assert.Equal(new[] { "plate-1", "block-1" }, assembly.Components.Select(c => c.Name2));
            app.Active = (SwDocument)app.GetOpenDocument(CylinderPath);
            Assert.Equal(new[] { "S215452" }, ClickCollecting(form, "checkButton"));
            app.Active = null;
            Assert.Equal(new[] { "S215728" }, ClickCollecting(form, "checkButton"));
            Assert.Equal(2, assembly.Components.Count);
        }
        finally
        {
            form.Close();
        }
    }

    [Fact]
    public void HoleCheckRemoveRefusesAPartFirstAndAfterACheckOnIt()
    {
        AssemblyDocument assembly = HoleAssembly();
        assembly.AddComponent4(CylinderPath, "10", 0, 0, 0);
        app.Active = (SwDocument)app.GetOpenDocument(CylinderPath);
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(402, false);
        try
        {
            Assert.Equal(new[] { "S215452" }, ClickCollecting(form, "removeButton"));
            Assert.Equal(new[] { "S215452" }, ClickCollecting(form, "checkButton"));
            Assert.Equal(new[] { "S215452" }, ClickCollecting(form, "removeButton"));
            Assert.Equal(3, assembly.Components.Count);
        }
        finally
        {
            form.Close();
        }
    }

    private static T FieldOf<T>(Form form, string field)
    {
        return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    // Lets the panel's 200 ms selection timer run.
    private static void Pump()
    {
        DateTime until = DateTime.Now.AddMilliseconds(500);
        while (DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
    }

    [Fact]
    public void DimensionDrivePanelFollowsTheSelectedComponentOrFaceOfTheActiveDocument()
    {
        AssemblyDocument assembly = HoleAssembly();
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(403, false);
        try
        {
            form.Show();
            string title = form.Text;
            ((Component2)assembly.GetComponentByName("block-1")).Select4(false, null, false);
            Pump();
            Assert.Equal("反向驱动", form.Text);
            Assert.Equal("block-1", FieldOf<Label>(form, "componentNameLabel").Text);
            Assert.True(FieldOf<GroupBox>(form, "componentGroupBox").Enabled);
            Assert.False(FieldOf<GroupBox>(form, "faceGroupBox").Enabled);
            // Two selected objects are not read: the panel stays as it was.
            ((Component2)assembly.GetComponentByName("plate-1")).Select4(true, null, false);
            Pump();
            Assert.Equal("block-1", FieldOf<Label>(form, "componentNameLabel").Text);

            var part = (PartDocument)app.GetOpenDocument(Path.Combine(dir, "plate.sldprt"));
            app.Active = part;
            form.Close();
            form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(403, false);
            form.Show();
            ((SwFace)part.Bodies[0].Faces[2]).Select4(false, null);
            Pump();
            Assert.Equal("前-右", form.Text);
            Assert.True(FieldOf<GroupBox>(form, "faceGroupBox").Enabled);
            Assert.False(FieldOf<GroupBox>(form, "componentGroupBox").Enabled);
            // After closing, a selection reaches no panel.
            form.Close();
            ((SwFace)part.Bodies[0].Faces[3]).Select4(false, null);
        }
        finally
        {
            form.Close();
        }
    }

    [Fact]
    public void SignatureOptionsWriteTheChosenOptionOnClosingAndShowProgressInTheTab()
    {
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(404, false);
        form.Show();
        Assert.Same(FieldOf<TabPage>(form, "contentPage"), FieldOf<AuthorPanelTools.ProgressDialog>(form, "progressDialog").ContentPanel.Parent);
        FieldOf<RadioButton>(form, "optionRadio3").Checked = true;
        form.Close();
        // The control-type prefix the store compares against is hidden (placeholder "S328932"), so each option is
        // written as its own text.
        string[] stored = ((string)SettingsStore.SettingsManager.ReadStringSetting("S286514")).Split(new[] { "S59318" }, StringSplitOptions.None);
        Assert.Equal(4, stored.Length);
        Assert.Equal(new[] { false, false, true, false }, stored.Select(v => v.EndsWith("Checked: True")));
    }

    // Releases the left button in the document's view; the pop-up the step opens is answered by `answer`.
    private static void Release(SwDocument document, Action<Form> answer)
    {
        var closer = new Timer { Interval = 100 };
        closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) answer(f); };
        closer.Start();
        try { ((SwMouse)((SwDocument)document).ActiveView.GetMouse()).LeftButtonUp(0, 0); } finally { closer.Stop(); }
    }

    [Fact]
    public void AutoHoleBarCutsCirclesOfThePickedArcsThroughThePickedComponents()
    {
        AssemblyDocument assembly = HoleAssembly();
        var sketch = new SwSketch { Owner = assembly };
        var arcs = new[] { new SwSketchArc(sketch, new[] { 0.01, 0, 0 }, 0.0025), new SwSketchArc(sketch, new[] { 0.03, 0, 0 }, 0.0025) };
        sketch.Segments.AddRange(arcs);
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(32, false);
        try
        {
            form.Show();
            // A component picked first is no hole: nothing opens and the bar stays on the hole step.
            ((Component2)assembly.GetComponentByName("plate-1")).Select4(false, null, false);
            Release(assembly, f => Assert.True(false, "no pop-up expected"));
            arcs[0].Select(false);
            arcs[1].Select(true);
            Release(assembly, f => ButtonOf(f, "m_Okbutton").PerformClick());
            ((Component2)assembly.GetComponentByName("plate-1")).Select4(false, null, false);
            Release(assembly, f => Assert.True(false, "no pop-up expected"));
            var plate = (PartDocument)app.GetOpenDocument(Path.Combine(dir, "plate.sldprt"));
            assembly.Selection.Select(plate.Bodies[0].Faces[5], false, 0);
            string diameter = null;
            Release(assembly, f => { diameter = ((swtoolbar.AutoHole)f).FirstTextBox.Text; ((swtoolbar.AutoHole)f).SecondTextBox.Text = "10"; ButtonOf(f, "button1").PerformClick(); });

            Assert.Equal("5", diameter);
            SwFeature cut = assembly.AllFeatures().Single(f => f.TypeName == "Cut");
            Assert.Equal(new[] { 0.0025, 0.0025 }, cut.Sketch.Segments.Cast<SwSketchArc>().Select(a => a.GetRadius()));
            Assert.Equal(new[] { 0.005 }, cut.Sketch.DimensionValues);
            Assert.Equal(new[] { "S50330", "S50302", "S50330" }, cut.Sketch.Relations);
            Assert.Equal(0.01, cut.Dimensions[0].Dimension.SystemValue, 9);
            Assert.Equal(new[] { 10, -1, 623, -2 }, app.CommandsRun);
            Assert.Equal("plate-1", ((Component2)((SelectionMgr)assembly.SelectionManager).GetSelectedObject6(1, -1)).Name2);
            Pump();
            Assert.Equal("S49628", FieldOf<Label>(form, "messageLabel").Text);
        }
        finally
        {
            form.Close();
        }
    }

    [Fact]
    public void AutoHoleBarClosesItselfWithoutADocument()
    {
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(32, false);
        form.Show();
        Pump();
        Assert.True(form.IsDisposed || !form.Visible);
    }

    private static void Invoke(object target, string name, params object[] args)
    {
        target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
    }

    [Fact]
    public void Addin_options_keep_their_five_boxes_between_openings()
    {
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(396, false);
        form.Show();
        Application.DoEvents();
        CheckBox third = form.Controls.OfType<CheckBox>().Single(c => c.Name == "settingControl3");
        third.Checked = true;
        string expected = string.Join("S59318", form.Controls.OfType<CheckBox>().Select(c => c.ToString()));
        form.Close();
        // The box types are told apart by a hidden text: on its placeholder each box is saved as its plain text
        // (joined by the hidden separator) under the form's key, and nothing is read back into the boxes.
        Assert.Contains("CheckState: 1", expected);
        Assert.Equal(expected, SettingsStore.SettingsManager.ReadStringSetting("S113258"));
        Form again = new SolidWorksToolbar2.AddinOptionsForm();
        again.Show();
        Application.DoEvents();
        Assert.False(again.Controls.OfType<CheckBox>().Single(c => c.Name == "settingControl3").Checked);
        // The progress dialog's panel is hosted in the form.
        Assert.Single(again.Controls.OfType<Panel>().Single(p => p.Name == "progressHost").Controls);
        again.Close();
    }

    [Fact]
    public void Navigation_window_opens_the_active_part_in_its_view_and_closes_it_in_SolidWorks()
    {
        OpenPart("nav.sldprt");
        Form form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(397, false);
        form.Show();
        Application.DoEvents();
        TreeView tree = form.Controls.OfType<TreeView>().Single();
        tree.SelectedNode = tree.Nodes[0];
        Application.DoEvents();
        Panel content = form.Controls.OfType<Panel>().Single();
        ListBox view = (ListBox)content.Controls[0];
        Invoke(form, "OnOpenItemClick", null, EventArgs.Empty);
        Assert.Equal(new object[] { Path.Combine(dir, "nav.sldprt") }, view.Items.Cast<object>().ToArray());
        Invoke(form, "OnCloseItemClick", null, EventArgs.Empty);
        Assert.Empty(view.Items);
        Assert.Null(app.ActiveDoc);
        // The drawing node's view takes no part: it stays empty.
        OpenPart("nav2.sldprt");
        tree.SelectedNode = tree.Nodes[1];
        Invoke(form, "OnOpenItemClick", null, EventArgs.Empty);
        Assert.Empty(((ListBox)content.Controls[0]).Items);
        form.Close();
    }

    // Stand-in assemblies: frame.sldasm holds the parts a-1 and b-1 around the sub-assembly sub-1 (parts c-1, d-1), each a
    // component feature of its tree. The three component feature types are hidden texts: they run on their placeholders.
    private AssemblyDocument[] NumberingAssemblies()
    {
        string Part(string name) { string path = Path.Combine(dir, name + ".sldprt"); File.WriteAllText(path, "<document type='1' />"); return path; }
        string Feature(string name, string type) => $"<feature name='{name}' type='{type}' component='{name}' />";
        string inner = $"<component name='c-1' path='{Part("c")}' /><component name='d-1' path='{Part("d")}' />", sub = Path.Combine(dir, "sub.sldasm");
        File.WriteAllText(sub, "<document type='2'><configuration name='Default' />" + Feature("c-1", "S9512") + Feature("d-1", "S9512") + inner + "</document>");
        File.WriteAllText(Path.Combine(dir, "frame.sldasm"), "<document type='2'><configuration name='Default' /><feature name='Origin' type='OriginProfileFeature' />" +
            Feature("a-1", "S9512") + Feature("sub-1", "S9534") + Feature("b-1", "S9566") + $"<component name='a-1' path='{Part("a")}' />" +
            $"<component name='sub-1' path='{sub}'>{inner}</component><component name='b-1' path='{Part("b")}' /></document>");
        int errors = 0, warnings = 0;
        return new[] { sub, Path.Combine(dir, "frame.sldasm") }.Select(p => (AssemblyDocument)app.OpenDoc6(p, 2, 1, "", ref errors, ref warnings)).ToArray();
    }

    [Fact]
    public void Numbering_page_renames_the_components_of_the_active_assembly_and_steps_the_chosen_number()
    {
        AssemblyDocument[] assemblies = NumberingAssemblies();
        AssemblyDocument sub = assemblies[0], assembly = assemblies[1];
        string[] Names(AssemblyDocument document) => document.Components.Select(c => c.Name2).ToArray();
        int year = PptAuthorTools.PresentationAddin.BaseYear;
        Form form = null;
        Control Get(string name) => (Control)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        void Run(string handler) => form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
        // Each opening sets the boxes: the settings store keeps them under hidden control-type texts (placeholders) and
        // does not bring them back.
        void Open()
        {
            form?.Close();
            form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(42, false);
            Get("numberTextBox").Text = "P007";
            ((NumericUpDown)Get("numberStepNumeric")).Value = 3;
            Get("suffixTextBox").Text = "-r";
            ((CheckBox)Get("useAlternateCheckBox")).Checked = false;
        }
        try
        {
            // The walk counts each component against the edition (licence gate): unlicensed it stops at the first one and
            // the form's walks stay stopped. Nothing is renamed; the number still steps.
            PptAuthorTools.PresentationAddin.BaseYear = 2011;
            Open();
            Run("numberButton_Click");
            Assert.Equal(new[] { "a-1", "sub-1", "b-1" }, Names(assembly));
            Assert.Equal("P010", Get("numberTextBox").Text);
            // From the 2012 edition on: parts and sub-assemblies count on separately from the number; the sub-assembly is
            // opened, its parts numbered after its own number, and closed again.
            PptAuthorTools.PresentationAddin.BaseYear = 2012;
            Open();
            Get("alternateNumberTextBox").Text = "A009";
            Run("numberButton_Click");
            Assert.Equal(new[] { "P008-r", "P008-r", "P009-r" }, Names(assembly));
            Assert.Equal(new[] { "P0081-r", "P0082-r" }, Names(sub));
            Assert.DoesNotContain(sub, app.Documents);
            Assert.Equal("P010", Get("numberTextBox").Text);
            // The link numbers from the alternate box while its box is ticked; each file is numbered once a session.
            ((CheckBox)Get("useAlternateCheckBox")).Checked = true;
            Assert.True(Get("alternateStepNumeric").Enabled);
            Run("numberLink_LinkClicked");
            Assert.Equal("A010", Get("alternateNumberTextBox").Text);
            Assert.Equal(new[] { "P008-r", "P008-r", "P009-r" }, Names(assembly));
            // Saved, the renamed components keep their tree features.
            assembly.Save();
            Assert.Equal(new[] { "P008-r", "P008-r", "P009-r" }, System.Xml.Linq.XElement.Load(assembly.GetPathName()).Elements("feature").Skip(1).Select(f => (string)f.Attribute("component")));
            // The reference update walks the components, showing each in the label. Its file-ending test is a hidden text
            // (placeholder S9458) that no lower-cased path ends with: no sub-assembly is opened.
            Open();
            Run("referenceButton_Click");
            Assert.Equal("P009-r", Get("selectionLabel").Text);
            Assert.Single(app.Documents);
        }
        finally
        {
            PptAuthorTools.PresentationAddin.BaseYear = year;
            form?.Close();
        }
    }

    [Fact]
    public void Numbering_page_leaves_a_part_and_its_number_alone()
    {
        // A part is active, not an assembly: the inspector finds no assembly, so nothing is numbered or stepped.
        OpenPart("single.sldprt");
        var form = (Form)ProcessMonitor.Utilities.AppMonitor.FindOrCreateForm(42, false);
        try
        {
            form.Show();
            FieldOf<TextBox>(form, "numberTextBox").Text = "P007";
            Invoke(form, "numberButton_Click", null, EventArgs.Empty);
            Assert.Equal("P007", FieldOf<TextBox>(form, "numberTextBox").Text);
        }
        finally
        {
            form.Close();
        }
    }
}
