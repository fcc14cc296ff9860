using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>The helical gear pair calculator (GaugeForm, id 160) and the gear and geometry helpers under it.</summary>
public class GeometryAndGearsTests : IDisposable
{
    // The preview's ruler rounds its step by comparing digits with two hidden texts; on their
    // placeholders the step text loses its decimal point and Convert.ToInt32 overflows at the end
    // of each drawing (after the circles). The launcher has no handler for that, and Mono then
    // disposes the form, so the tests take the paint faults here and keep the form, and Set
    // takes the same fault from the handlers that redraw after setting the gear.
    private readonly System.Threading.ThreadExceptionEventHandler paintFaults = (s, e) => { };

    public GeometryAndGearsTests()
    {
        Application.ThreadException += paintFaults;
    }

    public void Dispose()
    {
        Application.ThreadException -= paintFaults;
        // The texts stored on closing: on the placeholders they are the controls' type names,
        // which a later test would read back into its inputs.
        SettingsStore.SettingsManager.SaveSetting(StringResources.StringTable.GetString(51922), "", true);
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
    }

    private static GaugeToolbar.GaugeForm OpenGauge()
    {
        GaugeToolbar.GaugeForm form = (GaugeToolbar.GaugeForm)AppMonitor.FindOrCreateForm(160, false);
        Application.DoEvents();
        return form;
    }

    private static void Set(Action change)
    {
        try
        {
            change();
        }
        catch (OverflowException)
        {
        }
    }

    private static void Click(Form form, string handler) => form.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

    private static void Type(Form form, string name, string text) => Set(() => Find(form, name).Text = text);

    private static Control Find(Form form, string name) => form.Controls.Cast<Control>().Single(c => c.Name == name);

    private static HelicalGearing.HelicalGear First(GaugeToolbar.GaugeForm form) => (HelicalGearing.HelicalGear)form.GetGearPair().FirstValue;

    private static HelicalGearing.HelicalGear Second(GaugeToolbar.GaugeForm form) => (HelicalGearing.HelicalGear)form.GetGearPair().SecondValue;

    private static DataTable Grid(Form form, string name) => (DataTable)((DataGridView)Find(form, name)).DataSource;

    private static double Detail(DataTable table, int row) => (double)table.Rows[row][1];

    [Fact]
    public void Gauge_inputs_set_the_pair_and_the_details_show_its_sizes_and_flank_points()
    {
        GaugeToolbar.GaugeForm form = OpenGauge();
        Type(form, "textBoxRadius", "30");
        Type(form, "textBoxMinAngle", "3");
        Type(form, "textBoxRotation", "0");
        Click(form, "ShowFirstGear");

        DataTable details = Grid(form.detailsForm, "gridDetails");
        Assert.Equal(30, Detail(details, 0));
        Assert.Equal(90, Detail(details, 3), 6);          // pitch diameter m*z
        Assert.Equal(96, Detail(details, 4), 6);          // tip: + 2 * addendum
        Assert.Equal(82.5, Detail(details, 5), 6);        // root: - 2 * 1.25 m
        DataTable points = Grid(form.detailsForm, "gridPoints");
        Assert.InRange(points.Rows.Count, 3, 97);
        double lastRadius = Math.Sqrt(Math.Pow((double)points.Rows[points.Rows.Count - 1][0], 2) + Math.Pow((double)points.Rows[points.Rows.Count - 1][1], 2));
        Assert.True(lastRadius > 48);                     // the flank runs out past the tip radius
    }

    [Fact]
    public void A_bad_gauge_input_is_reported_and_leaves_the_gear_as_it_was()
    {
        GaugeToolbar.GaugeForm form = OpenGauge();
        bool shown = false;
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                shown = true;
                box.Close();
            }
        };
        closer.Start();
        Type(form, "textBoxWidth", "forty");
        closer.Stop();
        Assert.True(shown);
        Assert.Equal(40, Second(form).ToothCount);
    }

    [Fact]
    public void The_internal_mode_puts_the_pinion_inside_a_ring_gear()
    {
        GaugeToolbar.GaugeForm form = OpenGauge();
        Assert.True(form.GetGearPair().UseAverage);
        Set(() => ((ComboBox)Find(form, "comboMode")).SelectedIndex = 1);
        Assert.False(form.GetGearPair().UseAverage);
        Assert.True(Second(form).TipDiameter < Second(form).PitchDiameter);
        // Centre distance of an internal pair: half the difference of the pitch diameters.
        Assert.Equal((Second(form).PitchDiameter - First(form).PitchDiameter) / 2, form.GetGearPair().Average, 12);
    }

    [Fact]
    public void In_the_rack_view_the_second_button_shows_the_pair()
    {
        GaugeToolbar.GaugeForm form = OpenGauge();
        Set(() => ((RadioButton)Find(form, "radioSimple")).Checked = true);
        Application.DoEvents();
        Click(form, "ShowSecondGear");
        DataTable details = Grid(form.detailsForm, "gridDetails");
        Assert.Equal(5, details.Rows.Count);
        Assert.Equal(Math.Round((First(form).PitchDiameter + Second(form).PitchDiameter) / 2 * 1000, 4), Detail(details, 4), 6);
        Assert.Throws<InvalidOperationException>(() => Find(form.detailsForm, "gridPoints"));
    }

    [Fact]
    public void The_gauge_opens_the_angle_converter()
    {
        GaugeToolbar.GaugeForm form = OpenGauge();
        Click(form, "OpenAngleConverter");
        Assert.Single(Application.OpenForms.OfType<AngleConverter.AngleConverterForm>());
    }


    [Fact]
    public void The_inverse_involute_search_finds_the_angle_of_an_involute_value()
    {
        Ephemeris.OrbitCalculator calculator = new Ephemeris.OrbitCalculator();
        double angle = 20 * Math.PI / 180;
        Assert.Equal(angle, calculator.FindTangentRoot(calculator.TanResidual(angle)), 5);
        Assert.Equal(calculator.TanResidual(angle), calculator.TanResidualInDegrees(20, true), 12);
    }

    [Fact]
    public void The_flank_table_keeps_its_summary_in_row_100()
    {
        HelicalGearing.HelicalGear gear = new HelicalGearing.HelicalGear(20, 2, 0, true, 30, true, 20, 1, 0.25, 0.03);
        double[,] table = new Ephemeris.OrbitCalculator().ComputeStateTable(gear);
        Assert.Equal(Math.PI * gear.PitchDiameter / Math.Tan(gear.HelixAngle), table[100, 1], 12);
        int last = (int)table[100, 0];
        // The first point lies on the root circle, below the base circle here.
        Assert.Equal(gear.RootRadius(), Math.Sqrt(table[0, 0] * table[0, 0] + table[0, 1] * table[0, 1]), 6);
        Assert.True(Math.Sqrt(table[last, 0] * table[last, 0] + table[last, 1] * table[last, 1]) > gear.TipRadius());
        Assert.Equal(0, table[last + 1, 0]);
    }

    [Fact]
    public void Gear_sizes_follow_the_profile_shift_and_the_gear_kind()
    {
        HelicalGearing.HelicalGear gear = new HelicalGearing.HelicalGear(20, 2, 0.5, true, 0, true, 20, 1, 0.25, 0.03);
        Assert.Equal(0.003, gear.AddendumHeight(), 12);
        Assert.Equal(0.0015, gear.DedendumHeight(), 12);
        gear.IsExternal = false;
        Assert.Equal(0.04 - 0.006, gear.TipDiameter, 12);
        Assert.Equal(0.04 + 0.003, gear.RootDiameter, 12);
    }
    [Fact]
    public void Box_span_texts_come_by_size_or_in_axis_order_and_a_bad_corner_array_leaves_zeros()
    {
        string separator = AppStorage.UserDataStore.ReadNonEmptyValue();
        AppStorage.UserDataStore.Write("NonEmptyValue", " x ");
        try
        {
            Runtime.FeatureFlags.isExported = false;
            Geometry.BoundingBox box = new Geometry.BoundingBox(new double[] { 0.1, 0, 0.05, 0, 0.25, 0 }, 1000, 0);
            Assert.Equal("250 x 100 x 50", box.Description());
            Runtime.FeatureFlags.isExported = true;
            Assert.Equal("100 x 250 x 50", box.Description());
        }
        finally
        {
            Runtime.FeatureFlags.isExported = false;
            AppStorage.UserDataStore.Write("NonEmptyValue", separator);
        }
        // A factor of 0 counts as 1; precision 10 or more keeps the full value.
        Assert.Equal(0.123456789, new Geometry.BoundingBox(new double[] { 0, 0, 0, 0.123456789, 0, 0 }, 0, 10).MaxSpan, 12);
        Geometry.BoundingBox bad = new Geometry.BoundingBox(new double[] { 1, 2 }, 1, 2);
        Assert.Equal(0, bad.LengthX + bad.MaxSpan + bad.MinSpan);
        Assert.Equal(0, new Geometry.BoundingBox(null, 1, 2).MaxSpan);
    }

    [Fact]
    public void A_text_span_is_measured_from_the_corner_or_centre_its_mode_names()
    {
        Layout.SpanLayout span = new Layout.SpanLayout("first\r\nsecond", 10, 5, 3);
        Assert.Equal(new[] { "first", "second" }, span.Lines);
        span.UpdateSpan(100, 50);
        Assert.Equal((90.0, 45.0), (span.SpanX, span.SpanY));
        span.Mode = 2;
        span.UpdateSpan(100, 50);
        Assert.Equal((10.0, 5.0), (span.SpanX, span.SpanY));
        span.Mode = 6;
        span.UpdateSpan(100, 50);
        Assert.Equal((50.0, 5.0), (span.SpanX, span.SpanY));
        span.Mode = 5;
        span.UpdateSpan(100, 50);
        Assert.Equal((50.0, 25.0), (span.SpanX, span.SpanY));
    }

    [Fact]
    public void Model_metrics_take_the_part_box_and_lay_out_the_two_larger_spans_with_margins()
    {
        SolidWorks.Interop.sldworks.SldWorksApplication app = new SolidWorks.Interop.sldworks.SldWorksApplication();
        SolidWorks.Interop.sldworks.PartDocument part = new SolidWorks.Interop.sldworks.PartDocument(app, System.IO.Path.Combine(System.IO.Path.GetTempPath(), "r3d-metrics.sldprt"));
        part.AddBody("Body1", new[] { 0, 0, 0, 0.04, 0.03, 0.01 });
        Geometry.Metrics.ModelMetrics metrics = new Geometry.Metrics.ModelMetrics(part);
        // The smallest span (Z, 0.01) is dropped: X and the middle span remain, each with a margin on both edges.
        Assert.Equal(metrics.GetMinimumAxis(), Resources.ResourceLookup.GetString(269460));
        double margin = 2 * Caching.CacheEntry.ShortRate;
        Assert.Equal(new[] { 0.04 + margin, 0.03 + margin }, metrics.ComputeExtents().Select(v => Math.Round(v, 6)));
        Assert.Equal(Math.Sqrt(0.0026), metrics.GetMagnitude(), 9);
    }

    [Fact]
    public void Geometry_helpers_measure_part_boxes_cross_segments_and_space_gear_centres()
    {
        SolidWorks.Interop.sldworks.SldWorksApplication app = new SolidWorks.Interop.sldworks.SldWorksApplication();
        SolidWorks.Interop.sldworks.PartDocument part = new SolidWorks.Interop.sldworks.PartDocument(app, System.IO.Path.Combine(System.IO.Path.GetTempPath(), "r3d-box.sldprt"));
        part.AddBody("Body1", new[] { 0, 0, 0, 0.2, 0.05, 0.1 });
        DocumentAccessors.BoundingBox box = Geometry.BoundingBoxes.BoxBuilder.GetModelBox(part, 0, 3);
        Assert.Equal(new[] { 0.2, 0.1, 0.05 }, new[] { box.Largest, box.Middle, box.Smallest }.Select(v => Math.Round(v, 9)));
        Assert.Null(Geometry.BoundingBoxes.BoxBuilder.GetModelBox(null, 0, 3));

        Geometry.Lines.LineGeometry lines = new Geometry.Lines.LineGeometry();
        Assert.True(lines.DoSegmentsIntersect(0, 0, 2, 2, 0, 2, 2, 0));
        Assert.False(lines.DoSegmentsIntersect(0, 0, 1, 1, 0, 1, 1, 2));
        Assert.False(lines.DoSegmentsIntersect(0, 0, 1, 1, 2, 0, 3, -1));
        Assert.Equal(5, lines.ComputeLineLength(0, 0, 3, 4));

        Gearing.HelicalGear pinion = new Gearing.HelicalGear(20, 2, 1, true, 0, false, 0.349, 1, 1.25, 0);
        Gearing.HelicalGear wheel = new Gearing.HelicalGear(40, 2, 1, true, 0, false, 0.349, 1, 1.25, 0);
        Assert.Equal(0.06, new Geometry.Measures.PointPair(pinion, wheel, true).Midpoint(), 9);
        Assert.Equal(-0.02, new Geometry.Measures.PointPair(wheel, pinion, false).Midpoint(), 9);
    }
}
