/*
 * Static pass-through helpers on the form, each taking untyped object arguments, casting them to
 * one WinForms, GDI+, SolidWorks interop or geometry type, and forwarding to a single member of
 * that type. Callers keep their values as object and route every operation through these helpers.
 * A wrong argument type therefore fails with InvalidCastException at run time instead of at
 * compile time, and a null argument fails with NullReferenceException on the member access. No
 * fields are read or written, so the helpers share no state and may be called in any order; only
 * the objects passed in tie one call to the next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SketchGeometry;
using SolidWorks.Interop.sldworks;
using Measurements;
using Startup;
using Localization;
using DrawingTables;
using ProfileMath;
using Hosting;
namespace App.Resources
{
    internal partial class CanvasForm : System.Windows.Forms.Form
    {
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }
        /// <summary>
        /// Color.FromArgb with three arguments gives an opaque colour, and each component must lie
        /// in 0..255, otherwise it throws ArgumentException.
        /// </summary>
        internal static Color MakeRgbColor(int c, int d, int e)
        {
            return Color.FromArgb(c, d, e);
        }
        internal static bool AlwaysTrue()
        {
            return true;
        }
        internal static bool AlwaysFalse()
        {
            return false;
        }
        internal static object FindOwnerForm(object c)
        {
            return ((Control)c).FindForm();
        }
        internal static void SetItemVisible(object c, bool d)
        {
            ((ToolStripItem)c).Visible = d;
        }
        internal static object GetControlText(object c)
        {
            return ((Control)c).Text;
        }
        internal static double ParseDouble(object c)
        {
            return Convert.ToDouble((string)c);
        }
        internal static object GetLocalizedText(int c)
        {
            return Localization.StringTable.GetString(c);
        }
        internal static bool AreStringsEqual(object c, object d)
        {
            // String == compares by value and ordinally, so two nulls are equal and "A" differs
            // from "a".
            return (string)c == (string)d;
        }
        internal static bool IsRadioChecked(object c)
        {
            return ((RadioButton)c).Checked;
        }
        /// <summary>
        /// Calls OnPaint directly and synchronously with the caller's PaintEventArgs instead of
        /// invalidating the form, so drawing happens on that Graphics right away. This is allowed
        /// only because the helper is a member of the form class.
        /// </summary>
        internal static void RepaintForm(object c, object d)
        {
            ((CanvasForm)c).OnPaint((PaintEventArgs)d);
        }
        /// <summary>
        /// Returns the OuterSpan property of the SectionGeometry passed in; GetDnValue, GetDfValue
        /// and GetPValue follow the same pattern with CenterSpan, InnerSpan and Perimeter.
        /// </summary>
        internal static double GetDaValue(object c)
        {
            return ((SectionGeometry)c).OuterSpan;
        }
        internal static double GetMirroredSpan(object c)
        {
            return ((SectionGeometry)c).MirroredSpan();
        }
        /// <summary>
        /// Math.Max returns NaN if either input is NaN, and MinOf behaves the same way for floats.
        /// </summary>
        internal static double MaxOf(double c, double d)
        {
            return Math.Max(c, d);
        }
        internal static int GetControlWidth(object c)
        {
            return ((Control)c).Width;
        }
        internal static int GetControlHeight(object c)
        {
            return ((Control)c).Height;
        }
        internal static float MinOf(float c, float d)
        {
            return Math.Min(c, d);
        }
        internal static float ToSingle(double c)
        {
            // Narrowing to float keeps about seven significant digits, and values beyond the float
            // range become infinity.
            return Convert.ToSingle(c);
        }
        internal static double GetDnValue(object c)
        {
            return ((SectionGeometry)c).CenterSpan;
        }
        internal static object CreateControlGraphics(object c)
        {
            // The returned Graphics belongs to the caller, which should dispose it once drawing is
            // finished.
            return ((Control)c).CreateGraphics();
        }
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }
        internal static void ClearGraphics(object c, Color d)
        {
            ((Graphics)c).Clear(d);
        }
        internal static double SineOf(double c)
        {
            return Math.Sin(c);
        }
        internal static double CosineOf(double c)
        {
            return Math.Cos(c);
        }
        internal static double GetDfValue(object c)
        {
            return ((SectionGeometry)c).InnerSpan;
        }
        internal static void DrawEllipseShape(object c, object d, float e, float o, float ac, float bd)
        {
            ((Graphics)c).DrawEllipse((Pen)d, e, o, ac, bd);
        }
        internal static void DrawFloatLine(object c, object d, float e, float o, float ac, float bd)
        {
            ((Graphics)c).DrawLine((Pen)d, e, o, ac, bd);
        }
        /// <summary>
        /// Math.Round with a digit count uses round-half-to-even, so RoundTo(0.125, 2) gives 0.12
        /// rather than 0.13.
        /// </summary>
        internal static double RoundTo(double c, int d)
        {
            return Math.Round(c, d);
        }
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }
        internal static object GetControlFont(object c)
        {
            return ((Control)c).Font;
        }
        internal static void DrawTextAt(object c, object d, object e, object o, float ac, float bd)
        {
            ((Graphics)c).DrawString((string)d, (Font)e, (Brush)o, ac, bd);
        }
        internal static object ToCharArray2(object c)
        {
            return ((string)c).ToCharArray();
        }
        internal static bool AreStringsDifferent(object c, object d)
        {
            return (string)c != (string)d;
        }
        internal static int ParseInt(object c)
        {
            // A null string gives 0, text such as "2.5" throws FormatException, and values outside
            // the int range throw OverflowException.
            return Convert.ToInt32((string)c);
        }
        internal static int RoundToInt(double c)
        {
            // Convert.ToInt32 rounds a double half-to-even instead of truncating, so 2.5 becomes 2
            // and 3.5 becomes 4. Values outside the int range throw OverflowException. SingleToInt
            // applies the same rule to floats.
            return Convert.ToInt32(c);
        }
        internal static void DrawIntLine(object c, object d, int e, int o, int ac, int bd)
        {
            ((Graphics)c).DrawLine((Pen)d, e, o, ac, bd);
        }
        internal static int SingleToInt(float c)
        {
            return Convert.ToInt32(c);
        }
        internal static float IntToSingle(int c)
        {
            return Convert.ToSingle(c);
        }
        internal static double GetPValue(object c)
        {
            return ((SectionGeometry)c).Perimeter;
        }
        internal static void DrawPointLine(object c, object d, PointF e, PointF o)
        {
            ((Graphics)c).DrawLine((Pen)d, e, o);
        }
        /// <summary>
        /// Unlike the property readers above, this one and GetDwoValue call methods on
        /// SectionGeometry, namely LowerOffset and UpperOffset.
        /// </summary>
        internal static double GetMwjValue(object c)
        {
            return ((SectionGeometry)c).LowerOffset();
        }
        internal static double GetDwoValue(object c)
        {
            return ((SectionGeometry)c).UpperOffset();
        }
        internal static object GetSplitPanel1(object c)
        {
            return ((SplitContainer)c).Panel1;
        }
        internal static bool FocusControl(object c)
        {
            return ((Control)c).Focus();
        }
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }
        internal static DialogResult ShowMessage(object c)
        {
            // Only an OK button is shown, so the result is OK once the dialog is closed.
            return MessageBox.Show((string)c);
        }
        internal static void SetControlText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }
        internal static object GetSolidWorksApp()
        {
            // GetActiveDoc casts its argument to ISldWorks, so it accepts the object returned here
            // only if that object implements ISldWorks.
            return HostExtensions.GetApplication();
        }
        internal static object ConcatFour(object c, object d, object e, object o)
        {
            return string.Concat((string)c, (string)d, (string)e, (string)o);
        }
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace((string)d, (string)e);
        }
        internal static object ConcatThree(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }
        internal static object GetActiveDoc(object c)
        {
            return ((ISldWorks)c).ActiveDoc;
        }
        internal static int GetDocType(object c)
        {
            // The cast to IModelDoc2 makes this call the interface's GetType, which returns an int
            // document type, not Object.GetType.
            return ((IModelDoc2)c).GetType();
        }
        internal static object GetSelectionManager(object c)
        {
            return ((IModelDoc2)c).SelectionManager;
        }
        internal static int GetSelectedCount(object c, int d)
        {
            return ((ISelectionMgr)c).GetSelectedObjectCount2(d);
        }
        internal static int GetSelectedType(object c, int d, int e)
        {
            return ((ISelectionMgr)c).GetSelectedObjectType3(d, e);
        }
        internal static object GetSelectedObject(object c, int d, int e)
        {
            return ((ISelectionMgr)c).GetSelectedObject6(d, e);
        }
        internal static object GetFaceSurface(object c)
        {
            return ((IFace2)c).GetSurface();
        }
        internal static bool IsPlanarSurface(object c)
        {
            return ((ISurface)c).IsPlane();
        }
        internal static object GetPlaneParams(object c)
        {
            // The plane parameters come back as a plain object, and the caller must cast them
            // before reading any values.
            return ((ISurface)c).PlaneParams;
        }
        internal static int NextRandom(object c, int d, int e)
        {
            // Random.Next excludes the upper bound, so NextRandom(r, 1, 4) yields 1, 2 or 3. It
            // throws ArgumentOutOfRangeException when d is greater than e.
            return ((Random)c).Next(d, e);
        }
        internal static DialogResult ShowMessageWithOptions(object c, object d, MessageBoxButtons e, MessageBoxIcon o)
        {
            return MessageBox.Show((string)c, (string)d, e, o);
        }
        internal static bool SetDocTitle(object c, object d)
        {
            return ((IModelDoc2)c).SetTitle2((string)d);
        }
        internal static object GetModelExtension(object c)
        {
            return ((IModelDoc2)c).Extension;
        }
        internal static bool SelectEntityById(object c, object d, object e, double o, double ac, double bd, bool be, int bf, object bg, int bh)
        {
            // The bg argument is cast to Callout, so a null passes through unchanged, while any
            // non-Callout object throws InvalidCastException.
            return ((IModelDocExtension)c).SelectByID2((string)d, (string)e, o, ac, bd, be, bf, (Callout)bg, bh);
        }
        internal static bool InsertAxis(object c, bool d)
        {
            return ((IModelDoc2)c).InsertAxis2(d);
        }
        internal static void SetFeatureName(object c, object d)
        {
            ((IFeature)c).Name = (string)d;
        }
        internal static object GetFeatureName(object c)
        {
            return ((IFeature)c).Name;
        }
        internal static void ShowNamedViewOf(object c, object d, int e)
        {
            ((IModelDoc2)c).ShowNamedView2((string)d, e);
        }
        internal static object GetSketchManager(object c)
        {
            return ((IModelDoc2)c).SketchManager;
        }
        internal static void InsertSketchMode(object c, bool d)
        {
            ((ISketchManager)c).InsertSketch(d);
        }
        internal static double GetSmuValue(object c)
        {
            return ((SectionGeometry)c).HalfInnerSpan();
        }
        internal static double GetQzValue(object c)
        {
            return ((SectionGeometry)c).HalfOuterSpan();
        }
        internal static void ZoomViewTo(object c, double d, double e, double o, double ac, double bd, double be)
        {
            ((IModelDoc2)c).ViewZoomTo2(d, e, o, ac, bd, be);
        }
        internal static object CreateCircleByRadius(object c, double d, double e, double o, double ac)
        {
            // The circle is created from a centre point and a radius given in the document's
            // units, and the resulting sketch object is returned as object.
            return ((IModelDoc2)c).CreateCircleByRadius2(d, e, o, ac);
        }
        internal static object GetFeatureManager(object c)
        {
            return ((IModelDoc2)c).FeatureManager;
        }
        internal static object CreateExtrusionFeature(object c, bool d, bool e, bool o, int ac, int bd, double be, double bf, bool bg, bool bh, bool bi, bool bj, double bk, double bl, bool bm, bool bn, bool bo, bool bp, bool bq, bool br, bool bs)
        {
            // All twenty arguments are passed positionally in the same order to FeatureExtrusion.
            // Swapping two arguments of the same type, for example two bools, still compiles but
            // changes the feature that gets built.
            return ((IFeatureManager)c).FeatureExtrusion(d, e, o, ac, bd, be, bf, bg, bh, bi, bj, bk, bl, bm, bn, bo, bp, bq, br, bs);
        }
        internal static bool SetSelectedFeatureProps(object c, int d, double e, double o, double ac, double bd, double be, double bf, bool bg, bool bh, object bi)
        {
            // The final argument is cast to string before being passed to
            // SelectedFeatureProperties, and the bool result is handed back to the caller.
            return ((IModelDoc2)c).SelectedFeatureProperties(d, e, o, ac, bd, be, bf, bg, bh, (string)bi);
        }
        internal static object ComputeWithPoint(object c, object d)
        {
            // Casts the first argument to ProfilePointCalculator and passes the second to
            // FlankPoints as SectionGeometry. The result is returned as object, so the caller must
            // know its real type.
            return ((ProfilePointCalculator)c).FlankPoints((SectionGeometry)d);
        }
        internal static short ToInt16(double c)
        {
            // Produces the short that CreateArc expects as its last argument. The value is rounded
            // half-to-even, and anything outside -32768..32767 throws OverflowException.
            return Convert.ToInt16(c);
        }
        internal static void SketchSplineAt(object c, int d, double e, double o, double ac)
        {
            ((IModelDoc2)c).SketchSpline(d, e, o, ac);
        }
        /// <summary>
        /// Nine double arguments and the trailing short are forwarded unchanged to CreateArcVB.
        /// </summary>
        internal static void CreateArc(object c, double d, double e, double o, double ac, double bd, double be, double bf, double bg, double bh, short bi)
        {
            ((IModelDoc2)c).CreateArcVB(d, e, o, ac, bd, be, bf, bg, bh, bi);
        }
        internal static void ClearSelectionMode(object c, bool d)
        {
            ((IModelDoc2)c).ClearSelection2(d);
        }
        internal static object CreateFilletFeature(object c, double d, int e)
        {
            return ((ISketchManager)c).CreateFillet(d, e);
        }
        internal static void ReleaseObject(object c)
        {
            // Forwards the object to CurveFileHelper.ReportSilently and returns nothing, so what
            // happens to the object is decided there.
            CurveFileHelper.ReportSilently(c);
        }
        internal static void SetUserPreference(object c, int d, bool e)
        {
            ((ISldWorks)c).SetUserPreferenceToggle(d, e);
        }
        internal static double GetOdfValue(object c)
        {
            return ((SectionGeometry)c).HalfProjectedSpan();
        }
        internal static void SetConstructionGeometry(object c, bool d)
        {
            ((ISketchSegment)c).ConstructionGeometry = d;
        }
        internal static object AddDimensionAt(object c, double d, double e, double o)
        {
            // Places a dimension for the current selection at the given point. The returned
            // display dimension is what GetDimensionValue expects as its argument.
            return ((IModelDoc2)c).AddDimension2(d, e, o);
        }
        internal static object GetDimensionValue(object c)
        {
            // Returns the underlying dimension of the display dimension, which is the object that
            // SetDimensionName casts to IDimension.
            return ((IDisplayDimension)c).GetDimension();
        }
        internal static void SetDimensionName(object c, object d)
        {
            ((IDimension)c).Name = (string)d;
        }
    }
}
