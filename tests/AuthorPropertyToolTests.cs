// Tests of the author-property tool PptSolidWorksAddIn.AuthorForm (935) with its value popup, the toolbox
// tree TreeEditorApp.TreeEditorForm (opened only from that tool's value box). Hidden texts run on their
// "S" + id placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class AuthorPropertyToolTests
{
    private static readonly SldWorksApplication app = new SldWorksApplication();

    private static object Call(object form, string name, params object[] args)
    {
        try { return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    private static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static PartDocument ActivePart(string name)
    {
        string folder = Path.Combine(Path.GetTempPath(), "swauto-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        PartDocument part = new PartDocument(app, Path.Combine(folder, name));
        part.Configurations.Add("Alt");
        part.Save();
        app.Documents.Add(part);
        app.Active = part;
        return part;
    }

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

    private static string Node(string text, int image, string children = "")
    {
        return "<node text=\"" + text + "\" name=\"" + text + "\" tag=\"\" imageindex=\"" + image + "\" selectedimageindex=\"" + image + "\" checked=\"False\">" + children + "</node>";
    }

    [Fact]
    public void AuthorTool_PicksTheValueFromTheTreePopup_WritesItToDocumentConfigurationAndSelectedFeature()
    {
        // The toolbox the popup loads: a root, a group and two entries.
        string toolbox = (string)Factories.SettingsStore2.GetRootFolder() + "工具箱.xml";
        File.WriteAllText(toolbox, "<TreeView>" + Node("Toolbox", 0, Node("Designers", 1, Node("Ann Lee", 2) + Node("Bo Chen", 2))) + "</TreeView>");
        PartDocument part = ActivePart("plate.sldprt");
        SwFeature boss = new SwFeature(part, null, "Boss1", "Extrusion");
        part.Features.Add(boss);
        boss.Select2(false, 0);
        using (Form form = (Form)AppMonitor.FindOrCreateForm(935, false))
        {
            Assert.IsType<PptSolidWorksAddIn.AuthorForm>(form);
            form.Show();
            List<string> seen = new List<string>();
            Timer answer = AnswerDialogs(seen);
            // The value box opens the toolbox tree under it; a click on an entry fills the box and hides the tree.
            ComboBox valueBox = Field<ComboBox>(form, "valueComboBox");
            Call(form, "ValueComboBox_Click", valueBox, EventArgs.Empty);
            Form popup = Field<Form>(form, "treePopup");
            Assert.Empty(seen);
            Assert.IsType<TreeEditorApp.TreeEditorForm>(popup);
            Assert.True(popup.Visible);
            TreeView tree = Field<TreeView>(popup, "treeView");
            tree.ExpandAll();
            TreeNode entry = tree.Nodes[0].Nodes[0].Nodes[1];
            Assert.Equal("Bo Chen", entry.Text);
            Call(popup, "treeView_MouseUp", tree, new MouseEventArgs(MouseButtons.Left, 1, entry.Bounds.X + 2, entry.Bounds.Y + 2, 0));
            Assert.Equal(entry.Text, valueBox.Text);
            Assert.False(popup.Visible);

            Field<ComboBox>(form, "firstOptionControl").Text = "Author";
            Field<CheckBox>(form, "detailControl3").Checked = false;
            Field<CheckBox>(form, "optionControl6").Checked = true;
            Field<CheckBox>(form, "detailCheckBox").Checked = true;
            CheckedListBox configurations = Field<CheckedListBox>(form, "detailControl1");
            Assert.Equal(new[] { "Default", "Alt" }, configurations.Items.Cast<object>().Select(o => o.ToString()).ToArray());
            configurations.SetItemChecked(1, true);
            Call(form, "ApplyButton_Click", null, EventArgs.Empty);
            Assert.Equal(entry.Text, part.PropertiesOf("")["Author"]);
            Assert.Equal(entry.Text, part.PropertiesOf("Alt")["Author"]);
            Assert.False(part.PropertiesOf("Default").ContainsKey("Author"));
            Assert.Equal(entry.Text, ((CustomPropertyManager)boss.CustomPropertyManager).Get("Author"));
            Assert.Equal("3 / 0", Field<Label>(form, "formItem07").Text);

            // Apply all writes every configuration; the linked form names the file.
            Field<CheckBox>(form, "detailControl3").Checked = true;
            Field<CheckBox>(form, "optionControl6").Checked = false;
            Call(form, "ApplyAllButton_Click", null, EventArgs.Empty);
            // The file name is cut after the last backslash only, so a path with '/' stays whole.
            Assert.Equal("S379722DefaultS59486" + part.GetPathName() + "S122208", part.PropertiesOf("Default")["Author"]);
            Assert.Equal("S379754" + part.GetPathName() + "S122208", part.PropertiesOf("")["Author"]);
            form.Close();
            answer.Stop();
            Assert.Empty(seen);
        }
        // Closing the tool saves the popup's tree back to the toolbox file.
        Assert.Contains("Bo Chen", File.ReadAllText(toolbox));
        File.Delete(toolbox);
    }

    [Fact]
    public void AuthorTool_WithoutAPropertyName_ReportsAndWritesNothing()
    {
        PartDocument part = ActivePart("bracket.sldprt");
        using (Form form = (Form)AppMonitor.FindOrCreateForm(935, false))
        {
            Field<ComboBox>(form, "firstOptionControl").Text = "  ";
            form.Show();
            List<string> seen = new List<string>();
            Timer answer = AnswerDialogs(seen);
            string before = ComHelpers.ComHelper.ReportedMessages;
            Call(form, "ApplyButton_Click", null, EventArgs.Empty);
            answer.Stop();
            Assert.Contains("S377706", ComHelpers.ComHelper.ReportedMessages.Substring(before.Length));
            Assert.Empty(part.PropertiesOf(""));
        }
    }
}
