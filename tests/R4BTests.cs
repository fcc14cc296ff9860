// Tests of the R4-B jobs: PathScanner.FaceAreaForm (id 640) on stand-in parts and export-size text files.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;
using Xunit;

public class R4BTests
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
        Assert.IsType<PathScanner.FaceAreaForm>(form);
        return form;
    }

    [Fact]
    public void FaceArea_LargestFaceOverAllSolidBodies()
    {
        using (Form form = OpenFaceAreaForm())
        {
            PartDocument part = new PartDocument(app, @"C:\work\parts\plates.sldprt");
            part.Bodies.Add(new SwBody("Body1") { Box = new double[] { 0, 0, 0, 0.1, 0.2, 0.01 } });
            part.Bodies.Add(new SwBody("Body2") { Box = new double[] { 0, 0, 0, 0.3, 0.1, 0.02 } });
            Assert.Equal(0.03, (double)Call(form, "getModelVolume", part), 9);
            // An assembly is no part: the error is reported and the result stays 0.
            Assert.Equal(0.0, (double)Call(form, "getModelVolume", new AssemblyDocument(app, @"C:\work\parts\frame.sldasm")));
        }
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
                Assert.Equal(new double[] { 1, 2, 3, 6, 7, 8 }, (double[])Call(form, "getExportSizeNo", file));
                File.WriteAllText(file, "1,x,3\n");
                Assert.Throws<FormatException>(() => Call(form, "getExportSizeNo", file));
                File.Delete(file);
                Assert.Empty((double[])Call(form, "getExportSizeNo", file));
            }
        }
        finally { File.Delete(file); }
    }
}
