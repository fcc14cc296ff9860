// Tests of the R4-B jobs: the face-area form (id 640; its largest-face job is tested in R3CTests) on export-size text files;
// PartsManagement.PartsForm (id 641), the parts-in-configurations table saved next to the program.
using System;
using System.Data;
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

            DataTable saved = (DataTable)xtWguNPh3r1IpWgajge.TableLoader.Is4oJRGnZn(partsFile, false);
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
            saved = (DataTable)xtWguNPh3r1IpWgajge.TableLoader.Is4oJRGnZn(partsFile, false);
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
}
