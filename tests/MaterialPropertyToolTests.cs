using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>The material colour tool (946) run on stand-in parts through the launcher's id table.</summary>
public class MaterialPropertyToolTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "r24calc-" + Guid.NewGuid().ToString("N"));
    private readonly SldWorksApplication app = new SldWorksApplication();
    private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

    public MaterialPropertyToolTests()
    {
        Directory.CreateDirectory(dir);
        BinderServices.SolidWorksSessionManager.SolidWorksApp = null;
        BinderServices.SolidWorksSessionManager.AttachSolidWorks(app);
        SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp = app;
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

    private ModelDoc2 Open(string name, string body)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, "<document type='" + (name.EndsWith(".sldprt") ? 1 : 2) + "'><configuration name='Default' />" + body + "</document>");
        return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(path);
    }

    private static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, Flags).GetValue(form);

    [Fact]
    public void MaterialTool_colours_faces_by_area_clears_them_and_refuses_an_assembly_in_face_mode()
    {
        var part = (PartDocument)Open("block.sldprt", "<body name='Block' box='0 0 0 0.1 0.05 0.02' />");
        Form form = (Form)AppMonitor.FindOrCreateForm(946, false);
        form.Show();
        Field<RadioButton>(form, "modeRadio4").Checked = true;
        Field<CheckBox>(form, "loadedCheckBox").Checked = true;
        Field<Button>(form, "runButton").PerformClick();
        SwFace[] faces = part.Bodies[0].Faces.ToArray();
        // Opposite faces of the box have one area, so they share one colour; the lighting values stay the part's own.
        Assert.All(faces, f => Assert.NotNull(f.MaterialPropertyValues));
        Assert.Equal((double[])faces[0].MaterialPropertyValues, (double[])faces[1].MaterialPropertyValues);
        Assert.Equal((double[])faces[4].MaterialPropertyValues, (double[])faces[5].MaterialPropertyValues);
        Assert.Equal(0.5, ((double[])faces[2].MaterialPropertyValues)[5]);
        // The clear button runs the same pass in removal mode.
        Field<Button>(form, "clearButton").PerformClick();
        Assert.All(faces, f => Assert.Null(f.MaterialPropertyValues));
        // Face mode needs a part: an assembly is reported, not coloured.
        Open("frame.sldasm", "");
        Field<Button>(form, "runButton").PerformClick();
        string output = Field<AuthorPanelTools.ProgressDialog>(form, "progressDialog").OutputTextBox.Text;
        Assert.StartsWith("frame.sldasm: ", output);
        Assert.DoesNotContain("done", output);
    }

    [Fact]
    public void MaterialTool_body_mode_colours_each_body_and_model_mode_the_whole_part()
    {
        var part = (PartDocument)Open("two.sldprt", "<body name='A' box='0 0 0 1 1 1' /><body name='B' box='0 0 0 2 1 1' />");
        Form form = (Form)AppMonitor.FindOrCreateForm(946, false);
        form.Show();
        Field<RadioButton>(form, "modeRadio2").Checked = true;
        Field<Button>(form, "runButton").PerformClick();
        Assert.All(part.Bodies, b => Assert.Equal(9, ((double[])b.MaterialPropertyValues2).Length));
        Field<RadioButton>(form, "modeRadio1").Checked = true;
        part.MaterialPropertyValues = new double[] { 0.8, 0.8, 0.8, 1, 1, 0.5, 0.3, 0, 0 };
        Field<Button>(form, "runButton").PerformClick();
        Assert.NotEqual(new double[] { 0.8, 0.8, 0.8 }, ((double[])part.MaterialPropertyValues).Take(3));
        // Removal sets the -1 markers and then takes the part's colour away: the default colour is back.
        Field<Button>(form, "clearButton").PerformClick();
        Assert.Equal(0.8, ((double[])part.MaterialPropertyValues)[0]);
    }

    [Fact]
    public void Annotation_writer_puts_a_note_on_the_drawing_on_its_layer()
    {
        var drawing = new DrawingDocument(app, Path.Combine(dir, "sheet.slddrw"));
        app.Documents.Add(drawing);
        app.Active = drawing;
        var layout = new DrawingAnnotations.TextLayout("", 2, 5.0, 3.0) { UseLayer = true };
        Annotation note = new DrawingAnnotations.AnnotationWriter(layout).CreateAnnotation(drawing, drawing, "plate", 0.1, 0.2, true);
        // The layer name is a hidden text: it runs on its placeholder.
        Assert.Equal("S148950", note.Layer);
    }
}
