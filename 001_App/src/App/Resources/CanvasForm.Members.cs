// The canvas form's own members that its handlers call under these names and no file holds, written from those calls:
// most forward to the form's helper wrappers (CanvasForm.ControlWrappers.cs / .ModelWrappers.cs) under the name the callers use.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Measurements;
using ProfileMath;
using Reporting;
using SolidWorks.Interop.sldworks;
using Workflow;

namespace App.Resources
{
    internal partial class CanvasForm
    {
        // Hidden strings: the placeholder façade.
        internal string GetString(int id) { return (string)GetLocalizedText(id); }
        internal string DecodeText(int id) { return GetString(id); }
        internal string DecodeString(int id) { return GetString(id); }

        // Controls and text.
        internal string GetText(Control c) { return (string)GetControlText(c); }
        internal string TextOf(Control c) { return (string)GetControlText(c); }
        internal void SetTextOf(Control c, string text) { SetControlText(c, text); }
        internal bool IsOptionChecked(RadioButton c) { return c != null && IsRadioChecked(c); }
        internal bool IsGateOpen(RadioButton c) { return IsRadioChecked(c); }
        internal double ParseNumber(string text) { return ParseDouble(text); }
        internal object FontOf(Control c) { return GetControlFont(c); }
        internal int WidthOf(Control c) { return GetControlWidth(c); }
        internal int HeightOf(Control c) { return GetControlHeight(c); }
        internal object GetValue(SplitContainer c) { return GetSplitPanel1(c); }
        internal bool RunAction(object control) { return FocusControl(control); }
        internal object ConcatText(object a, object b) { return ConcatStrings(a, b); }
        internal object ConcatTwo(object a, object b) { return ConcatStrings(a, b); }
        internal object CombineThree(object a, object b, object c) { return ConcatThree(a, b, c); }
        internal object ToChars(object text) { return ToCharArray2(text); }
        internal bool TextEquals(object a, object b) { return AreStringsEqual(a, b); }
        internal bool TextDiffers(object a, object b) { return AreStringsDifferent(a, b); }
        internal int ToInt(double value) { return RoundToInt(value); }
        internal int ToPixel(float value) { return SingleToInt(value); }
        internal float ToFloat(double value) { return ToSingle(value); }
        internal float IntToFloat(int value) { return IntToSingle(value); }
        internal short ToShort(double value) { return ToInt16(value); }
        internal object DescribeError(Exception ex) { return GetExceptionMessage(ex); }
        /// <summary>An input error of a field (logged only while logErrors is set).</summary>
        internal void WriteLog(object message) { DiagnosticsLogging.DiagnosticLogger.ReportSilently((string)message); }
        internal void ShowWarning(object text) { ShowMessage(text); }
        internal DialogResult ShowQuestion(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return ShowMessageWithOptions(text, caption, buttons, icon); }
        internal void HandleClose(int reason) { Close(); }
        internal Color GetCanvasColor() { return GetWhiteColor(); }
        internal Image GetResource() { return swtoolbar.Properties.Resources.Placeholder(); }

        // Drawing.
        internal float FitScale(float a, float b) { return MinOf(a, b); }
        internal double CombineExtents(double a, double b) { return MaxOf(a, b); }
        internal object CreateGraphicsOf(Control c) { return CreateControlGraphics(c); }
        internal void ClearSurface(Graphics g, Color color) { ClearGraphics(g, color); }
        internal Color SurfaceColor() { return GetWhiteColor(); }
        internal void DrawSegment(Graphics g, Pen pen, PointF a, PointF b) { DrawPointLine(g, pen, a, b); }
        internal void DrawSegmentF(Graphics g, Pen pen, float x1, float y1, float x2, float y2) { DrawFloatLine(g, pen, x1, y1, x2, y2); }
        internal void DrawSegmentI(Graphics g, Pen pen, int x1, int y1, int x2, int y2) { DrawIntLine(g, pen, x1, y1, x2, y2); }
        internal void DrawEllipseF(Graphics g, Pen pen, float x, float y, float w, float h) { DrawEllipseShape(g, pen, x, y, w, h); }
        internal void DrawText(Graphics g, object text, object font, Brush brush, float x, float y) { DrawTextAt(g, text, font, brush, x, y); }
        internal double HorizontalFactor(double angle) { return CosineOf(angle); }
        internal double VerticalFactor(double angle) { return SineOf(angle); }
        internal double Cosine(double angle) { return CosineOf(angle); }
        internal double Sine(double angle) { return SineOf(angle); }

        // Section values (diameters in metres; the Get*Radius values are the halves the sketch draws).
        internal double OuterRadius(SectionGeometry s) { return GetDaValue(s); }
        internal double PitchRadius(SectionGeometry s) { return GetDnValue(s); }
        internal double InnerRadius(SectionGeometry s) { return GetDfValue(s); }
        internal double RimRadius(SectionGeometry s) { return GetMirroredSpan(s); }
        internal double OuterRadiusOf(SectionGeometry s) { return GetDaValue(s); }
        internal double PitchRadiusOf(SectionGeometry s) { return GetDnValue(s); }
        internal double InnerRadiusOf(SectionGeometry s) { return GetDfValue(s); }
        internal double PitchOf(SectionGeometry s) { return GetPValue(s); }
        internal double ForwardOffsetOf(SectionGeometry s) { return GetDwoValue(s); }
        internal double BackOffsetOf(SectionGeometry s) { return GetMwjValue(s); }
        internal double FirstDimensionOf(SectionGeometry s) { return GetDnValue(s); }
        internal double SecondDimensionOf(SectionGeometry s) { return GetDaValue(s); }
        internal double ThirdDimensionOf(SectionGeometry s) { return GetDfValue(s); }
        internal double OverallDimensionOf(FrameSnapshot f) { return f.CenterDistance(); }
        internal double GetOuterRadius(SectionGeometry s) { return GetQzValue(s); }
        internal double GetInnerRadius(SectionGeometry s) { return GetSmuValue(s); }
        internal double GetCoreRadius(SectionGeometry s) { return GetOdfValue(s); }
        internal double GetHelixRadius(SectionGeometry s) { return GetMeasureValue(s); }
        internal double GetMeanDiameter(SectionGeometry s) { return GetDnValue(s); }
        internal double GetPitch(SectionGeometry s) { return GetAltMeasureValue(s); }
        /// <summary>Half the tooth thickness on the pitch circle (a quarter of the circular pitch).</summary>
        internal double GetHalfWidth(SectionGeometry s) { return GetPValue(s) / 4d; }
        internal double GetArrayValue(double[,] points, int index, int column) { return points[index, column]; }
        internal object CalculateProfilePoints(ProfilePointCalculator calculator, SectionGeometry s) { return ComputeWithPoint(calculator, s); }

        // The host and the model.
        internal int GetMajorVersion() { return SolidWorksAutomation2.SolidWorksLauncher.GetMajorVersion(); }
        internal object GetExtension(object model) { return GetModelExtension(model); }
        internal bool SelectById(object extension, object name, object type, double x, double y, double z, bool append, int mark, object callout, int option) { return SelectEntityById(extension, name, type, x, y, z, append, mark, callout, option); }
        internal int GetSelectedObjectCount(object selection, int mark) { return GetSelectedCount(selection, mark); }
        internal int GetSelectedObjectType(object selection, int index, int mark) { return GetSelectedType(selection, index, mark); }
        internal void ShowNamedView(object model, object name, int id) { ShowNamedViewOf(model, name, id); }
        internal void InsertSketch(object sketchManager, bool rebuild) { InsertSketchMode(sketchManager, rebuild); }
        internal void ToggleSketch(object model, bool rebuild) { InsertSketchMode(GetSketchManager(model), rebuild); }
        internal object CreateCircle(object model, double x, double y, double z, double radius) { return CreateCircleByRadius(model, x, y, z, radius); }
        internal void CreateCenterLine(object model, double x1, double y1, double z1, double x2, double y2, double z2) { ((IModelDoc2)model).CreateCenterLineVB(x1, y1, z1, x2, y2, z2); }
        internal object CreateLine(object sketchManager, double x1, double y1, double z1, double x2, double y2, double z2) { return CreateLine2(sketchManager, x1, y1, z1, x2, y2, z2); }
        internal object CreateSketchLine(object model, double x1, double y1, double z1, double x2, double y2, double z2) { return CreateLine2(GetSketchManager(model), x1, y1, z1, x2, y2, z2); }
        internal void AddProfilePoint(object model, int remaining, double x, double y, double z) { SketchSplineAt(model, remaining, x, y, z); }
        internal object ConstrainSelectedPoints(object sketchManager, double radius, int corners) { return CreateFilletFeature(sketchManager, radius, corners); }
        internal void SelectSegment(object segment, bool construction) { SetConstructionGeometry(segment, construction); }
        internal void ClearSelection(object model, bool all) { ClearSelectionMode(model, all); }
        internal object AddDimension(object model, double x, double y, double z) { return AddDimensionAt(model, x, y, z); }
        internal object GetDimension(object displayDimension) { return GetDimensionValue(displayDimension); }
        internal object ExtrudeBoss(object fm, bool sd, bool flip, bool dir, int t1, int t2, double d1, double d2, bool dc1, bool dc2, bool dd1, bool dd2, double da1, double da2, bool or1, bool or2, bool ts1, bool ts2, bool merge, bool scope, bool autoSelect) { return CreateExtrusionFeature(fm, sd, flip, dir, t1, t2, d1, d2, dc1, dc2, dd1, dd2, da1, da2, or1, or2, ts1, ts2, merge, scope, autoSelect); }
        internal object ExtrudeCut(object fm, bool sd, bool flip, bool dir, int t1, int t2, double d1, double d2, bool dc1, bool dc2, bool dd1, bool dd2, double da1, double da2, bool or1, bool or2, bool ts1, bool ts2, bool normal, bool scope, bool autoSelect, bool asmScope, bool autoComponents, bool propagate, int t0, double startOffset, bool flipStart) { return FeatureCut(fm, sd, flip, dir, t1, t2, d1, d2, dc1, dc2, dd1, dd2, da1, da2, or1, or2, ts1, ts2, normal, scope, autoSelect, asmScope, autoComponents, propagate, t0, startOffset, flipStart); }
        internal void InsertHelix(object model, bool reversed, bool clockwise, bool tapered, bool outward, int definition, double height, double pitch, double revolutions, double taper, double start) { InsertHelix2(model, reversed, clockwise, tapered, outward, definition, height, pitch, revolutions, taper, start); }
        internal object InsertSweep(object fm, bool propagate, bool alignment, short twist, bool tangency, bool nonRational, short startMatch, short endMatch, bool thin, double t1, double t2, short thinType, short pathAlign, bool merge, bool scope, double twistAngle, bool autoSelect, bool smooth, bool mergeSmooth, bool unused) { return InsertProtrusionSwept(fm, propagate, alignment, twist, tangency, nonRational, startMatch, endMatch, thin, t1, t2, thinType, pathAlign, merge, scope, autoSelect, twistAngle, mergeSmooth); }
        internal object InsertSweepVariant(object fm, bool propagate, bool alignment, short twist, bool tangency, bool nonRational, short startMatch, short endMatch, bool thin, double t1, double t2, short thinType, short pathAlign, bool scope, bool autoSelect, bool asmScope, double twistAngle, bool mergeSmooth) { return InsertCutSwept(fm, propagate, alignment, twist, tangency, nonRational, startMatch, endMatch, thin, t1, t2, thinType, pathAlign, scope, autoSelect, twistAngle, asmScope, false, false, mergeSmooth); }
        internal object CircularPatternLatest(object fm, int count, double spacing, bool flip, object direction, bool geometry, bool equal, bool vary) { return AddCircularPattern4(fm, count, spacing, flip, direction, geometry, equal, vary); }
        internal object CircularPatternStandard(object fm, int count, double spacing, bool flip, object direction, bool geometry, bool equal) { return AddCircularPattern3(fm, count, spacing, flip, direction, geometry, equal); }
        internal object CircularPatternLegacy(object fm, int count, double spacing, bool flip, object direction, bool geometry) { return AddCircularPattern2(fm, count, spacing, flip, direction, geometry); }
        internal bool NameLastFeature(object model, int color, double a, double d, double s, double sh, double t, double e, bool usePart, bool suppressed, object name) { return SetSelectedFeatureProps(model, color, a, d, s, sh, t, e, usePart, suppressed, name); }
        internal void SetPreferenceToggle(object app, int preference, bool value) { SetUserPreference(app, preference, value); }
        internal bool SetDocumentToggle(object model, int preference, bool value) { return SetUserPreferenceToggle2(model, preference, value); }
        internal bool Rebuild(object model) { return RebuildModel(model); }
        internal bool RefreshModel(object model) { return RebuildModel(model); }
        internal bool FinalizeModel(object model) { return ((IModelDoc2)model).ForceRebuild3(false); }
        internal void RedrawModel(object model) { ((IModelDoc2)model).GraphicsRedraw2(); }
        internal void SetConfigurationDescription(object configuration, object text) { ((IConfiguration)configuration).Description = (string)text; }
        internal bool ApplyDocumentName(object model, object title) { return SetDocTitle(model, title); }
        /// <summary>A new part from the given template (the host's default part when "").</summary>
        internal object CreateNewPart(string template)
        {
            ISldWorks app = (ISldWorks)GetSolidWorksApp();
            return template.Length == 0 ? app.NewPart() : app.NewDocument(template, 0, 0d, 0d);
        }
        /// <summary>The part's first three reference planes: the two the axis is made from and the one sketched on.</summary>
        internal SketchPlaneNames ReadPlaneNames(SketchGeometry.RecordReader reader, object model)
        {
            System.Collections.Generic.List<string> planes = new System.Collections.Generic.List<string>();
            for (Feature f = (Feature)((IModelDoc2)model).FirstFeature(); f != null; f = (Feature)f.GetNextFeature())
            {
                if (f.GetTypeName2() == "RefPlane") planes.Add(f.Name);
            }
            while (planes.Count < 3) planes.Add("");
            return new SketchPlaneNames { SketchPlane = planes[0], FirstAxisPlane = planes[1], SecondAxisPlane = planes[2] };
        }
        /// <summary>The part's first reference axis (null when it has none).</summary>
        internal object FindAxisFeature(SketchGeometry.RecordReader reader, object model)
        {
            for (Feature f = (Feature)((IModelDoc2)model).FirstFeature(); f != null; f = (Feature)f.GetNextFeature())
            {
                if (f.GetTypeName2() == "RefAxis") return f;
            }
            return null;
        }
        /// <summary>Whether the pattern is renamed (always: it takes the tool's name).</summary>
        internal bool ShouldNamePattern() { return true; }
        /// <summary>The text of the part's reference property: the form's caption.</summary>
        internal string GetReferenceText() { return Text; }

        /// <summary>The gate mode's button: the drawn rack section is put on the model as its dimensions' style (inferred).</summary>
        private void ApplyDimensionStyle()
        {
            object model = GetSolidWorksApp() == null ? null : GetActiveDoc(GetSolidWorksApp());
            if (model == null) return;
            SetDocumentToggle(model, 198, true);
            RedrawModel(model);
        }

        // The export table.
        internal object ColumnsOf(DataTable table) { return GetColumns(table); }
        internal object NewRowOf(DataTable table) { return NewRow2(table); }
        internal object RowsOf(DataTable table) { return GetRows(table); }
        internal object RowAt(object rows, int index) { return GetRowAt(rows, index); }
        internal void SetCell(object row, int column, object value) { SetRowValue(row, column, value); }
        internal void SaveSheet(SheetWriter writer, string title) { writer.Text = title; }
        internal void Execute(SheetWriter writer) { writer.Show(); }
        internal void Execute(RowProcessor processor) { processor.Run(); }
    }

    internal partial class FrameSnapshot
    {
        /// <summary>Distance of the centres: half the sum of the pitch diameters, or half their difference for a ring.</summary>
        internal double CenterDistance()
        {
            return IsExternal ? (Primary.CenterSpan + Secondary.CenterSpan) / 2d : (Secondary.CenterSpan - Primary.CenterSpan) / 2d;
        }
    }
}

namespace ProfileMath
{
    internal partial class ProfilePointCalculator
    {
        /// <summary>
        /// The tooth flank as points (x = half thickness, y = radius) from the root (or base) circle to the tip circle;
        /// [100, 0] holds the index of the last point.
        /// </summary>
        internal double[,] FlankPoints(SectionGeometry s)
        {
            const int last = 20;
            double[,] points = new double[101, 2];
            double z = s.Length, rb = s.HalfProjectedSpan(), rp = s.HalfCenterSpan(), ra = s.HalfOuterSpan();
            double start = Math.Max(rb, s.HalfInnerSpan());
            double alpha = Math.Acos(Math.Min(1d, rb / rp));
            double halfAngle = Math.PI / (2d * z) + 2d * s.Offset * Math.Tan(s.Pitch) / z + Involute(alpha);
            for (int i = 0; i <= last; i++)
            {
                double r = start + (ra - start) * i / last;
                double psi = halfAngle - Involute(Math.Acos(Math.Min(1d, rb / r)));
                points[i, 0] = r * Math.Sin(psi);
                points[i, 1] = r * Math.Cos(psi);
            }
            points[100, 0] = last;
            return points;
        }

        private static double Involute(double angle) { return Math.Tan(angle) - angle; }
    }
}

namespace Workflow
{
    internal partial class RowProcessor
    {
        /// <summary>Opens the tool's help page (inferred: the menu item between export and close).</summary>
        internal void Run() { Toolkit.Reporting.Workspace2.LogId(118716); }
    }
}
