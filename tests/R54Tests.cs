using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>R5-4: the auto-hole pointer pop-up (swtoolbar.AutoHole) whose answers hole1 reads; the save/close
/// documents dialog (SwToolbar.DocumentCloseForm, id 401) on stand-in documents in a temp folder.</summary>
public class R54Tests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r54-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public R54Tests()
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
            rqDcXqY9HMRIHYpxqhN.ControlPlacement.PositionControlOnScreen(control);
            Assert.Equal(new System.Drawing.Point(113, 20), control.Location);
            SolidWorksToolbar2.ToolbarForm.SavedLeft = area.Width - 110;
            rqDcXqY9HMRIHYpxqhN.ControlPlacement.PositionControlOnScreen(control);
            Assert.Equal(area.Width - 310, control.Left);
            SolidWorksToolbar2.ToolbarForm.SavedLeft = -1;
            control.Location = new System.Drawing.Point(-50, 100000);
            rqDcXqY9HMRIHYpxqhN.ControlPlacement.PositionControlOnScreen(control);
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
        var placement = new rqDcXqY9HMRIHYpxqhN.ControlPlacement();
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
}
