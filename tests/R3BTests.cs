using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using Xunit;

/// <summary>R3-B: drawing documents. FontColorForm (opened by other tools' forms, no id of its own) and the annotation
/// settings it builds for them.</summary>
public class R3BTests : IDisposable
{
    private const int Instance = 627;

    public void Dispose()
    {
        // Forget what the tests saved under this instance's key.
        SettingsStore.SettingsManager.SaveSetting(StringResources.StringTable.GetString(14166) + Instance, "", true);
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close();
    }

    private static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    private static void Click(object form, string handler) =>
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

    [Fact]
    public void FontColorForm_PreviewsColourAndBuildsSettings()
    {
        var form = new FontColorPicker.FontColorForm(Instance);
        form.Show();
        Application.DoEvents();
        Assert.EndsWith(Instance.ToString(), form.Text);
        Field<TextBox>(form, "colorTextBox").Text = "10,20，30";
        Assert.Equal(Color.FromArgb(10, 20, 30), Field<Panel>(form, "colorPreview").BackColor);
        Field<TextBox>(form, "fontNameTextBox").Text = "Arial";
        Field<TextBox>(form, "primaryValueTextBox").Text = "2500";
        Field<TextBox>(form, "tagTextBox").Text = "NOTES";
        Field<RadioButton>(form, "option3RadioButton").Checked = true;
        Field<CheckBox>(form, "showOnSheetCheckBox").Checked = true;
        // Saving goes through the settings store; on the placeholder texts the control values are not serialised
        // (the control-type prefix is a hidden text), so only the call is made here.
        Click(form, "OnSaveClick");
        var settings = form.BuildSettings();
        Assert.Equal("Arial", settings.FontFaceName);
        Assert.Equal(3, settings.Justification);
        Assert.Equal(2500, settings.RawWidth);
        Assert.True(settings.ShowOnSheet);
        Assert.Equal("NOTES", settings.Tag);
        Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), settings.TextColor.ToArgb());
    }

    [Fact]
    public void FontColorForm_BadInputKeepsLastColourAndDefaults()
    {
        var form = new FontColorPicker.FontColorForm(Instance);
        var box = Field<TextBox>(form, "colorTextBox");
        box.Text = "1,2,3";
        box.Text = "300,0,0";
        box.Text = "a,b,c";
        box.Text = "4,5";
        Assert.Equal(Color.FromArgb(1, 2, 3), Field<Panel>(form, "colorPreview").BackColor);
        Field<TextBox>(form, "primaryValueTextBox").Text = "x";
        Field<TextBox>(form, "countTextBox").Text = "1.5";
        var settings = form.BuildSettings();
        Assert.Equal(7d, settings.RawWidth);
        Assert.Equal(3d, settings.RawLineSpacing);
        // Without the sheet flag the colour and tag are not taken.
        Assert.False(settings.ShowOnSheet);
        Assert.Equal(Color.Black.ToArgb(), settings.TextColor.ToArgb());
        form.Dispose();
    }

    [Fact]
    public void AnnotationSettings_PlaceNoteOnColouredLayer()
    {
        var drawing = new DrawingDocument(new SldWorksApplication(), "/tmp/r3b-notes.slddrw");
        var settings = new DrawingAnnotations.AnnotationBuilder("Arial", 2, 3000, 4000) { ShowOnSheet = true, Tag = "NOTES", TextColor = Color.FromArgb(255, 0, 1) };
        var annotation = settings.InsertAnnotation(drawing, "PART-1", 0.1, 0.2);
        SwNote note = drawing.CurrentSheet.SheetView.Notes.Single();
        Assert.Same(note.Annotation, annotation);
        Assert.EndsWith("PART-1", note.PropertyLinkedText);
        Assert.Equal(2, note.Justification);
        Assert.Equal(new[] { 0.1, 0.2, 0 }, (double[])annotation.GetPosition());
        Assert.Equal("Arial", note.Annotation.TextFormat.TypeFaceName);
        Assert.Equal(4.0, note.Annotation.TextFormat.LineSpacing);
        Assert.Equal("NOTES", annotation.Layer);
        Assert.Equal(255 + 65536, drawing.Layers.Single(l => l.Name == "NOTES").Color);
        // A part has no sheet to take the note.
        Assert.Null(((ModelDoc2)new PartDocument(new SldWorksApplication(), "/tmp/r3b.sldprt")).InsertNote("x"));
    }

    [Fact]
    public void LayerColours_CyclePaletteOncePerName()
    {
        var colorizer = new MaterialTools.MaterialColorizer { useFixedColor = false, Colors = new System.Collections.Generic.List<Color> { Color.FromArgb(1, 2, 3), Color.FromArgb(4, 5, 6) } };
        Assert.Equal(1 + 2 * 256 + 3 * 65536, colorizer.GetColorValue("A"));
        Assert.Equal(4 + 5 * 256 + 6 * 65536, colorizer.GetColorValue("B"));
        Assert.Equal(1 + 2 * 256 + 3 * 65536, colorizer.GetColorValue("C"));
        // A name keeps the colour it first got.
        Assert.Equal(4 + 5 * 256 + 6 * 65536, colorizer.GetColorValue("B"));
    }
}
