// R3-C part and assembly model: the rules the model-export job rests on (FeatureReport.ModelReport reads the mass
// properties of the model; a document without them gives no values).
using System;
using SolidWorks.Interop.sldworks;
using Xunit;

public class R3CTests
{
    private readonly SldWorksApplication app = new SldWorksApplication();

    [Fact]
    public void FormatMassProperties_GivesNoValuesForADocumentWithoutMassProperties()
    {
        DrawingDocument drawing = new DrawingDocument(app, "/tmp/r3c.slddrw");

        Assert.Equal(new string[3], FeatureReport.ModelReport.FormatMassProperties(drawing, null, true, true, true));
    }
}
