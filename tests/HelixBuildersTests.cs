// Tests of the helix builder SolidWorksAutomation.MainForm (936), the foil
// (curve) file tool SheetFoil.SheetFoilAdder_all_files (938) and the add-in option window SolidWorksAddIn.MainForm
// (939), each opened through the launcher's id table. Hidden texts run on their "S" + id placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class HelixBuildersTests
{
    private static readonly SldWorksApplication app = new SldWorksApplication();

    private static object Call(object form, string name, params object[] args)
    {
        try { return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    private static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    private static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "swauto2-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    private static PartDocument ActivePart(string folder, string name)
    {
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        PartDocument part = new PartDocument(app, Path.Combine(folder, name));
        part.Save();
        app.Documents.Add(part);
        app.Active = part;
        return part;
    }

    /// <summary>Answers every modal window (message boxes) with OK, noting its text.</summary>
    private static Timer AnswerDialogs(List<string> seen)
    {
        Timer timer = new Timer { Interval = 10 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                seen.Add(f.Text + "|" + (message == null ? "" : message.GetValue(f)));
                f.DialogResult = DialogResult.OK;
            }
        };
        timer.Start();
        return timer;
    }

    [Fact]
    public void HelixBuilder_Unlicensed_KeepsOnlyTheFirstModeAndSwitchesTheReadOnlyPair()
    {
        using (Form form = (Form)AppMonitor.FindOrCreateForm(936, false))
        {
            Assert.IsType<SolidWorksAutomation.MainForm>(form);
            form.Show();
            // Without the licence service only the first mode is offered, its picture shown, and the note is visible.
            Assert.True(Field<RadioButton>(form, "firstModeRadio").Checked);
            Assert.False(Field<RadioButton>(form, "secondModeRadio").Enabled);
            Assert.False(Field<RadioButton>(form, "thirdModeRadio").Enabled);
            Assert.True(Field<Label>(form, "notePanel").Visible);
            Assert.EndsWith("S32142", Field<PictureBox>(form, "splashPicture").ImageLocation);
            // The option radios win over their disabled boxes.
            Assert.Equal(Field<RadioButton>(form, "primaryOptionRadio").Text, Call(form, "GetPrimaryText"));
            // The read-only box locks exactly one of the two value boxes.
            Field<CheckBox>(form, "readOnlyCheckBox").Checked = true;
            Assert.True(Field<TextBox>(form, "firstValueTextBox").ReadOnly);
            Assert.False(Field<TextBox>(form, "secondValueTextBox").ReadOnly);
            Field<CheckBox>(form, "readOnlyCheckBox").Checked = false;
            Assert.False(Field<TextBox>(form, "firstValueTextBox").ReadOnly);
            Assert.True(Field<TextBox>(form, "secondValueTextBox").ReadOnly);
        }
    }

    [Fact]
    public void HelixBuilder_Build_MakesANewPartWithTheHelixAndSweepOfTheEnteredValues_NoTurnsIsRefused()
    {
        string folder = NewFolder();
        PartDocument seed = ActivePart(folder, "seed.sldprt");
        using (Form form = (Form)AppMonitor.FindOrCreateForm(936, false))
        {
            form.Show();
            // Pitch 4 mm, base 20 mm, wire 2 mm; first no turns: a message, nothing built.
            Field<TextBox>(form, "controlSlot044").Text = "4";
            Field<TextBox>(form, "controlSlot046").Text = "0";
            Field<TextBox>(form, "controlSlot037").Text = "20";
            Field<TextBox>(form, "controlSlot042").Text = "2";
            Button build = (Button)form.Controls.Find("buildButton", true)[0];
            List<string> seen = new List<string>();
            Timer answer = AnswerDialogs(seen);
            build.PerformClick();
            answer.Stop();
            Assert.Equal(new[] { "S28422|S1670" }, seen);
            Assert.Same(seed, app.Active);
            // Six turns: the first mode's steps build a new part: helix (height 6 x 4 mm, pitch 4 mm, 6 turns), sweep, table.
            Field<TextBox>(form, "controlSlot046").Text = "6";
            build.PerformClick();
            SwDocument part = (SwDocument)app.Active;
            Assert.NotSame(seed, part);
            Assert.Equal(new[] { 0.024, 0.004, 6d }, part.HelixValues.Single().Select(v => Math.Round(v, 6)));
            part.SaveAs(Path.Combine(folder, "coil.sldprt"));
            string xml = File.ReadAllText(Path.Combine(folder, "coil.sldprt"));
            foreach (string type in new[] { "Helix", "ProjectedCurve", "RefPlane", "CompositeCurve", "ProtrusionSwept" }) Assert.Contains("\"" + type + "\"", xml);
            Assert.EndsWith("S38048", part.InsertedObjects.Single());
            // The inserted table text: the grid rows (hidden separators run on placeholders).
            Assert.Contains("input3", File.ReadAllText(part.InsertedObjects.Single()));
        }
    }

    [Fact]
    public void FoilTool_Unlicensed_DisablesItsAction_TheFolderRunBuildsCurvesCutsAndSavesTheCopy()
    {
        string folder = NewFolder();
        PartDocument part = ActivePart(folder, "blade.sldprt");
        part.AddFeature("Boss1", "Extrusion");
        part.Save();
        List<string> seen = new List<string>();
        Timer answer = AnswerDialogs(seen);
        try
        {
            using (Form form = (Form)AppMonitor.FindOrCreateForm(938, false))
            {
                Assert.IsType<SheetFoil.SheetFoilAdder_all_files>(form);
                // No stored licence: the message is shown and the only action stays disabled.
                Assert.Contains(seen, s => s.EndsWith("S2550"));
                Assert.False(Field<Button>(form, "btn_select_all_foil_files").Enabled);
                // The folder run below the button: three curve files (x,y,z per line in mm; a short line is skipped).
                string[] files = new string[3];
                for (int i = 0; i < 3; i++)
                {
                    files[i] = Path.Combine(folder, "foil" + i + ".txt");
                    File.WriteAllText(files[i], "0,0," + (i * 10) + "\n5,1\n10,2," + (i * 10) + "\n");
                }
                string original = part.GetPathName();
                form.GetType().GetField("str_active_part_path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, original);
                Call(form, "runPart", files.Select(f => f.Replace('/', '\\')).ToList());
                // The copy is named by a hidden text joined to the first file's folder (no separator in the placeholder).
                string copy = folder + "S2938";
                Assert.True(File.Exists(copy));
                string saved = File.ReadAllText(copy);
                Assert.Contains("SurfaceCut", saved);
                Assert.Contains("NetBlend", saved);
                Assert.Contains("CurveInFile", saved);
                // The original part is opened again and cut on the other side.
                ModelDoc2 reopened = (ModelDoc2)app.ActiveDoc;
                Assert.Equal(original, reopened.GetPathName());
                Assert.Equal("SurfaceCut", ((Feature)reopened.FeatureByPositionReverse(0)).GetTypeName2());
            }
        }
        finally { answer.Stop(); }
    }

    [Fact]
    public void FoilTool_ReadsPointDecimalsOfACurveFileUnderACommaCulture()
    {
        string file = Path.Combine(NewFolder(), "foil.txt");
        File.WriteAllText(file, "0.5,1.25,10\n");
        Timer answer = AnswerDialogs(new List<string>());
        System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        try
        {
            using (Form form = (Form)AppMonitor.FindOrCreateForm(938, false))
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.Equal(new[] { 0.5, 1.25, 10 }, (double[])Call(form, "ReadData_to_array", file));
            }
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            answer.Stop();
        }
    }

    [Fact]
    public void AddInOptions_OnOffButtonsStoreTheStateForTheActiveModel_WithoutOneItSays()
    {
        string folder = NewFolder();
        List<string> seen = new List<string>();
        Timer answer = AnswerDialogs(seen);
        try
        {
            using (Form form = (Form)AppMonitor.FindOrCreateForm(939, false))
            {
                Assert.IsType<SolidWorksAddIn.MainForm>(form);
                form.Show();
                string dataFile = (string)form.GetType().GetProperty("DataFilePath", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
                app.Active = null;
                Field<Button>(form, "element1").PerformClick();
                Assert.Contains(seen, s => s.EndsWith("S167256"));
                ActivePart(folder, "bracket.sldprt");
                Field<Button>(form, "element1").PerformClick();
                Assert.Equal("1", File.ReadAllText(dataFile));
                Field<Button>(form, "element2").PerformClick();
                Assert.Equal("0", File.ReadAllText(dataFile));
            }
        }
        finally { answer.Stop(); }
    }

    // Its settings button opens the BOM exporter's option dialog; OK reloads the exporter, whose text output (its log
    // file, named by a hidden text: "S383072" in the working folder) then fills the output box; cancel keeps the box.
    [Fact]
    public void AddInOptions_SettingsOkReloadsTheExporterOutput_CancelKeepsIt()
    {
        string folder = NewFolder(), cwd = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(folder);
        bool ok = true;
        Timer answer = new Timer { Interval = 50 };
        answer.Tick += (s, e) =>
        {
            foreach (ConfigurationDialogs.SettingsForm f in Application.OpenForms.OfType<ConfigurationDialogs.SettingsForm>().ToList())
            {
                f.BeginInvoke((Action)(() => (ok ? f.OkButton : f.CancelButton2).PerformClick()));
            }
        };
        answer.Start();
        try
        {
            using (Form form = (Form)AppMonitor.FindOrCreateForm(939, false))
            {
                form.Show();
                TextBox output = Field<TextBox>(form, "outputTextBox");
                File.WriteAllText("S383072", "3 parts");
                Field<Button>(form, "element3").PerformClick();
                Assert.Equal("3 parts", output.Text);
                File.WriteAllText("S383072", "4 parts");
                ok = false;
                Field<Button>(form, "element3").PerformClick();
                Assert.Equal("3 parts", output.Text);
            }
        }
        finally { answer.Stop(); Directory.SetCurrentDirectory(cwd); }
    }
}
