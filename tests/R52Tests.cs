// Tests of the R5-2 jobs that are in the build: the sheet-name dialog (SolidWorksSheetDialog.SheetNameForm, opened by
// its tools as new SheetNameForm(instance)) composing a drawing sheet's name from its token pattern, and the view-choice
// dialog (SolidWorksDrawingAutomation.DrawingViewForm, id 580) with the routine that places a model view on the sheet.
// The token names and the settings key are hidden texts: they run on placeholders ("S" + id).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class R52Tests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r52-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();

    public R52Tests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = app;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = null;
        Directory.Delete(dir, true);
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private static void Click(Form form, string handler) =>
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

    private SwDocument Open(string name, string xml)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, xml);
        int errors = 0, warnings = 0;
        return (SwDocument)app.OpenDoc6(path, SwDocument.TypeOf(path), 1, "", ref errors, ref warnings);
    }

    private SwDocument Drawing(string partNo) => Open("bracket.slddrw",
        "<document type='3'><property configuration='' name='PartNo' value='" + partNo + "' /><sheet name='Sheet1' /></document>");

    private static Sheet FirstSheet(SwDocument drawing) => (Sheet)((DrawingDoc)drawing).GetCurrentSheet();

    [Fact]
    public void SheetName_token_link_and_pattern_compose_the_sheet_name()
    {
        // Opened as its tools open it (new SheetNameForm(instance)); OK keeps the pattern (the settings store's control
        // tokens are hidden texts, so the stored copy is not read back here).
        var form = new SolidWorksSheetDialog.SheetNameForm(3);
        TextBox box = (TextBox)form.SheetNameBox;
        box.Text = "{S156160}_{PartNo}";
        // The token link moves its token to the end of the pattern, once.
        LinkLabel link = Field<LinkLabel>(form, "tokenControl");
        typeof(SolidWorksSheetDialog.SheetNameForm).GetMethod("TokenLink_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { link, null });
        Assert.Equal("_{PartNo}{S156160}", box.Text);
        box.Text = "{PartNo}-{S156160}-{S156228}";
        Click(form, "OkButton_Click");
        Assert.Equal("{PartNo}-{S156160}-{S156228}", form.GetSheetName());

        SwDocument drawing = Drawing("P-100");
        Assert.Equal("P-100-bracket-Sheet1", form.BuildSheetName(drawing, FirstSheet(drawing)));
    }

    [Fact]
    public void SheetName_options_make_the_name_file_safe_and_reuse_a_built_name()
    {
        var form = new SolidWorksSheetDialog.SheetNameForm(7);
        form.SetSheetName("{PartNo}");
        SwDocument drawing = Drawing("A/B");
        Sheet sheet = FirstSheet(drawing);
        // First option (on by default): characters a file name cannot hold are replaced.
        string safe = form.BuildSheetName(drawing, sheet);
        Assert.DoesNotContain("/", safe);
        Field<CheckBox>(form, "firstCheckBox").Checked = false;
        form.LoadOptions();
        Assert.Equal("A/B", form.BuildSheetName(drawing, sheet));

        // Without the fourth option every call reads the property again; with it the first built name stays.
        drawing.Extension.get_CustomPropertyManager("").Set2("PartNo", "C");
        Assert.Equal("C", form.BuildSheetName(drawing, sheet));
        Field<CheckBox>(form, "fourthCheckBox").Checked = true;
        form.LoadOptions();
        drawing.Extension.get_CustomPropertyManager("").Set2("PartNo", "D");
        Assert.Equal("C", form.BuildSheetName(drawing, sheet));
    }

    [Fact]
    public void DrawingViews_choice_sets_the_view_flags_and_front_view_clears_the_others()
    {
        var form = (SolidWorksDrawingAutomation.DrawingViewForm)AppMonitor.FindOrCreateForm(580, false);
        Application.DoEvents();
        Assert.True(form.ShowFrontView);
        Assert.False(Field<CheckBox>(form, "isometricViewCheckBox").Enabled);

        Field<CheckBox>(form, "frontViewCheckBox").Checked = false;
        Field<CheckBox>(form, "isometricViewCheckBox").Checked = true;
        Field<CheckBox>(form, "detailViewCheckBox").Checked = true;
        Click(form, "OkButton_Click");
        Assert.False(form.ShowFrontView);
        Assert.True(form.ShowIsometricView && form.ShowDetailView);

        // Front view is exclusive: with it checked, the other boxes' ticks are not taken.
        var again = new SolidWorksDrawingAutomation.DrawingViewForm();
        Field<CheckBox>(again, "isometricViewCheckBox").Checked = true;
        Field<CheckBox>(again, "detailViewCheckBox").Checked = true;
        Click(again, "OkButton_Click");
        Assert.True(again.ShowFrontView);
        Assert.False(again.ShowIsometricView || again.ShowDetailView);
    }

    [Fact]
    public void DrawingViews_place_the_model_view_and_move_the_cursor_right()
    {
        SwDocument part = Open("block.sldprt",
            "<document type='1'><configuration name='Default' /><body name='Block' box='0 0 0 0.1 0.05 0.02' /></document>");
        SwDocument drawing = Open("block.slddrw", "<document type='3'><sheet name='Sheet1' /></document>");
        var form = new SolidWorksDrawingAutomation.DrawingViewForm();
        var state = new StateTracking.TrackedState { Label = drawing, Tag = drawing, Key = FirstSheet(drawing), Offset = 0.01, Scale = 0.02 };
        var dimensions = new Geometry2.ModelDimensions(part);
        double[] bounds = dimensions.ComputeBounds();

        form.CreateDrawingViews(state, part, dimensions, "");

        SwView view = ((DrawingDocument)drawing).Sheets[0].Views.Single(v => !v.IsSheet);
        Assert.Equal(part.GetPathName(), view.Model);
        Assert.Equal(dimensions.GetShapeKind(), view.Orientation);
        Assert.Equal(0.01 + bounds[0] * 0.5, view.X, 6);
        Assert.Equal(0.01 + bounds[0], state.Offset, 6);
        Assert.Equal(bounds[1], state.Ratio, 6);
    }
}
