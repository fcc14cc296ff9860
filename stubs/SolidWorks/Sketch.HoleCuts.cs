// Stand-in for SolidWorks sketching and cuts (swtoolbar.hole1): a sketch opened on the document with
// InsertSketch, circles drawn in it (SketchArc), their relations kept as a list and their dimensions as display
// dimensions that go onto the sketch's feature when it closes, and FeatureCut2 making a "Cut" feature of the open sketch
// (the sketch and its circles stay on the feature, with the blind depth as D1). Sketch items, faces and components
// select into the document's selection. The view's mouse also raises the left-button-up event. RunCommand records the
// command ids it is given; no geometry is cut.
using System.Collections.Generic;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISketchArc
    {
        double GetRadius();
        object GetCenterPoint2();
    }

    public partial interface SketchArc : ISketchArc, SketchSegment { }

    /// <summary>A circle of a sketch.</summary>
    public partial class SwSketchArc : SwSketchSegment, SketchArc
    {
        public SwSketchArc(SwSketch sketch, double[] centre, double radius) : base(sketch, SwCurve.Arc(centre, radius), false) { }
        public double GetRadius() => Curve.Radius;
        public object GetCenterPoint2() => new SwSketchPoint(Curve.Centre[0], Curve.Centre[1], Curve.Centre[2]) { OwnerSketch = Sketch };
    }

    public partial interface ISketchSegment
    {
        bool Select(bool Append);
    }

    public partial class SwSketchSegment
    {
        public bool Select(bool Append) => Sketch.Owner != null && Sketch.Owner.Selection.Select(this, Append, 0);
    }

    public partial interface ISketchPoint
    {
        bool Select(bool Append);
    }

    public partial class SwSketchPoint
    {
        public bool Select(bool Append) => OwnerSketch?.Owner != null && OwnerSketch.Owner.Selection.Select(this, Append, 0);
    }

    public partial class SwSketch
    {
        /// <summary>The document the sketch was opened on (null for a sketch of feature data).</summary>
        public SwDocument Owner { get; set; }
        /// <summary>Relations added by name, in order.</summary>
        public readonly List<string> Relations = new List<string>();
        /// <summary>Values (metres) of the dimensions added to the sketch.</summary>
        public IEnumerable<double> DimensionValues => Dimensions.Select(d => d.Dimension.SystemValue);
        /// <summary>The display dimensions added to the sketch; they go onto its feature when the sketch closes.</summary>
        public readonly List<SwDisplayDimension> Dimensions = new List<SwDisplayDimension>();
    }

    public partial interface IEntity
    {
        bool Select(bool Append);
    }

    public partial class SwFace
    {
        public bool Select(bool Append) => Select4(Append, null);
    }

    public partial interface IEdge
    {
        object GetTwoAdjacentFaces2();
    }

    public partial class SwEdge
    {
        /// <summary>The two faces the edge lies between (set by whoever builds the edge).</summary>
        public object[] AdjacentFaces { get; set; } = new object[0];
        public object GetTwoAdjacentFaces2() => AdjacentFaces;
        public bool Select(bool Append) => Select4(Append, null);
    }

    public partial interface IComponent2
    {
        bool Select2(bool Append, int Mark);
    }

    public partial class SwComponent
    {
        public bool Select2(bool Append, int Mark) => Assembly.Selection.Select(this, Append, Mark);
    }

    public partial interface IModelDoc2
    {
        void InsertSketch();
        object CreateCircle2(double XC, double YC, double Zc, double XP, double YP, double Zp);
        object AddDimension2(double X, double Y, double Z);
        void SketchAddConstraints(string IdStr);
        void SketchConstraintsDel(int ConstrIndex, string IdStr);
        void ViewZoomTo2(double X1, double Y1, double Z1, double X2, double Y2, double Z2);
    }

    public partial class SwDocument
    {
        /// <summary>The sketch being edited (null when none is open).</summary>
        public SwSketch OpenSketch { get; set; }
        /// <summary>The box of the last zoom (x1, y1, z1, x2, y2, z2).</summary>
        public double[] ZoomBox { get; private set; }

        /// <summary>Opens a new sketch, or closes the open one (an empty sketch is dropped).</summary>
        public void InsertSketch()
        {
            if (OpenSketch == null) { OpenSketch = new SwSketch { Owner = this }; return; }
            if (OpenSketch.Segments.Count > 0)
            {
                int number = AllFeatures().Count(f => f.TypeName == "ProfileFeature") + 1;
                SwFeature feature = AddFeature("Sketch" + number, "ProfileFeature");
                feature.Sketch = OpenSketch;
                feature.Dimensions.AddRange(OpenSketch.Dimensions);
            }
            OpenSketch = null;
        }

        /// <summary>A circle of centre C through point P in the open sketch (null without one).</summary>
        public object CreateCircle2(double XC, double YC, double Zc, double XP, double YP, double Zp)
        {
            if (OpenSketch == null) return null;
            double radius = System.Math.Sqrt((XP - XC) * (XP - XC) + (YP - YC) * (YP - YC) + (Zp - Zc) * (Zp - Zc));
            SwSketchArc arc = new SwSketchArc(OpenSketch, new[] { XC, YC, Zc }, radius);
            OpenSketch.Segments.Add(arc);
            Touch();
            return arc;
        }

        /// <summary>
        /// Dimensions the last selected segment of the open sketch, else its last circle: a circle by its diameter, a
        /// line by its length. Answers the display dimension ("D" + number, owned by the sketch's coming feature
        /// "Sketch" + number); null without an open sketch or such a segment.
        /// </summary>
        public object AddDimension2(double X, double Y, double Z)
        {
            if (OpenSketch == null) return null;
            SwSketchSegment segment = Selection.Objects.OfType<SwSketchSegment>().LastOrDefault(s => s.Sketch == OpenSketch)
                ?? OpenSketch.Segments.OfType<SwSketchArc>().LastOrDefault();
            if (segment == null) return null;
            double value = segment is SwSketchArc arc ? arc.GetRadius() * 2 : segment.GetLength();
            int number = AllFeatures().Count(f => f.TypeName == "ProfileFeature") + 1;
            SwDisplayDimension dimension = new SwDisplayDimension(OpenSketch.Dimensions, new SwDimension("D" + (OpenSketch.Dimensions.Count + 1), "Sketch" + number, value));
            OpenSketch.Dimensions.Add(dimension);
            return dimension;
        }

        public void SketchAddConstraints(string IdStr) { OpenSketch?.Relations.Add(IdStr); }

        /// <summary>Removes the relations of that name from the open sketch.</summary>
        public void SketchConstraintsDel(int ConstrIndex, string IdStr) { OpenSketch?.Relations.RemoveAll(r => r == IdStr); }

        public void ViewZoomTo2(double X1, double Y1, double Z1, double X2, double Y2, double Z2) { ZoomBox = new[] { X1, Y1, Z1, X2, Y2, Z2 }; }
    }

    public partial class SwFeature
    {
        /// <summary>The sketch a sketch or cut feature is made of.</summary>
        public SwSketch Sketch { get; set; }
        /// <summary>The first end condition of a cut (swEndConditions_e number).</summary>
        public int EndCondition { get; set; }
    }

    public partial interface FeatureManager
    {
        Feature FeatureCut2(bool Sd, bool Flip, bool Dir, int T1, int T2, double D1, double D2, bool Dchk1, bool Dchk2, bool Ddir1, bool Ddir2, double Dang1, double Dang2, bool OffsetReverse1, bool OffsetReverse2, bool TranslateSurface1, bool TranslateSurface2, bool NormalCut, bool UseFeatScope, bool UseAutoSelect, bool AssemblyFeatureScope, bool AutoSelectComponents, bool PropagateFeatureToParts);
    }

    public partial class SwFeatureManager
    {
        /// <summary>A cut of the open sketch's circles (null when no sketch with segments is open); the sketch closes.</summary>
        public Feature FeatureCut2(bool Sd, bool Flip, bool Dir, int T1, int T2, double D1, double D2, bool Dchk1, bool Dchk2, bool Ddir1, bool Ddir2, double Dang1, double Dang2, bool OffsetReverse1, bool OffsetReverse2, bool TranslateSurface1, bool TranslateSurface2, bool NormalCut, bool UseFeatScope, bool UseAutoSelect, bool AssemblyFeatureScope, bool AutoSelectComponents, bool PropagateFeatureToParts)
        {
            SwSketch sketch = Document.OpenSketch;
            if (sketch == null || sketch.Segments.Count == 0) return null;
            Document.OpenSketch = null;
            SwFeature cut = (SwFeature)Add("FeatureCut2");
            cut.Sketch = sketch;
            cut.EndCondition = T1;
            cut.AddDimension("D1", D1);
            return cut;
        }
    }

    public partial interface ISldWorks
    {
        bool RunCommand(int CommandID, string NewTitle);
    }

    public partial class SldWorksApplication
    {
        /// <summary>The command ids run, in order.</summary>
        public readonly List<int> CommandsRun = new List<int>();
        public bool RunCommand(int CommandID, string NewTitle) { CommandsRun.Add(CommandID); return true; }
    }

    public delegate int DMouseEvents_MouseLBtnUpNotifyEventHandler(int X, int Y, int WParam);

    public partial interface DMouseEvents_Event
    {
        event DMouseEvents_MouseLBtnUpNotifyEventHandler MouseLBtnUpNotify;
    }

    public partial class SwMouse
    {
        public event DMouseEvents_MouseLBtnUpNotifyEventHandler MouseLBtnUpNotify;
        public void LeftButtonUp(int x, int y) { MouseLBtnUpNotify?.Invoke(x, y, 0); }
    }
}
