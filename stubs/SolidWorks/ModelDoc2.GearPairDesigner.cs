// Stand-in for the SolidWorks calls of the gear designer (App.Resources.CanvasForm): a new part, a reference
// axis as a plain feature, circles, arcs, lines, a spline (kept as the line from its first to its last point) and a
// fillet arc drawn into the open sketch, and a configuration's description kept on the document. No geometry kernel.
using System.Collections.Generic;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        object NewPart();
    }

    public partial class SldWorksApplication
    {
        /// <summary>A new unsaved part, made the active document.</summary>
        public object NewPart()
        {
            SwDocument doc = SwDocument.Create(this, 1, "");
            Documents.Add(doc);
            Active = doc;
            return doc;
        }
    }

    public partial interface IModelDoc2
    {
        bool InsertAxis2(bool AutoSize);
        object CreateCircleByRadius2(double XC, double YC, double Zc, double Radius);
        bool CreateArcVB(double XC, double YC, double Zc, double Xp1, double Yp1, double Zp1, double Xp2, double Yp2, double Zp2, short Direction);
        bool SketchSpline(int MorePts, double X, double Y, double Z);
    }

    public partial class SwDocument
    {
        private readonly List<double[]> splinePoints = new List<double[]>();
        /// <summary>Configuration descriptions by configuration name.</summary>
        public readonly Dictionary<string, string> ConfigurationDescriptions = new Dictionary<string, string>();

        /// <summary>A reference axis ("Axis" + number) made of the selection; false when nothing is selected.</summary>
        public bool InsertAxis2(bool AutoSize)
        {
            if (!Selection.Objects.Any()) return false;
            AddNumbered("Axis", "RefAxis");
            return true;
        }

        public object CreateCircleByRadius2(double XC, double YC, double Zc, double Radius) => CreateCircle2(XC, YC, Zc, XC + Radius, YC, Zc);

        /// <summary>An arc of centre C through the first point in the open sketch; false without one.</summary>
        public bool CreateArcVB(double XC, double YC, double Zc, double Xp1, double Yp1, double Zp1, double Xp2, double Yp2, double Zp2, short Direction)
        {
            double radius = System.Math.Sqrt((Xp1 - XC) * (Xp1 - XC) + (Yp1 - YC) * (Yp1 - YC) + (Zp1 - Zc) * (Zp1 - Zc));
            return AddArc(new[] { XC, YC, Zc }, radius);
        }

        /// <summary>One point of a spline; MorePts 0 ends it (drawn from its first to its last point).</summary>
        public bool SketchSpline(int MorePts, double X, double Y, double Z)
        {
            if (OpenSketch == null) return false;
            splinePoints.Add(new[] { X, Y, Z });
            if (MorePts > 0) return true;
            AddSketchSegment(SwCurve.Line(splinePoints[0], splinePoints[splinePoints.Count - 1]), false);
            splinePoints.Clear();
            return true;
        }

        /// <summary>A segment in the open sketch (null without one).</summary>
        public SwSketchSegment AddSketchSegment(SwCurve curve, bool construction)
        {
            if (OpenSketch == null) return null;
            SwSketchSegment segment = OpenSketch.AddSegment(curve, construction);
            Touch();
            return segment;
        }
    }

    public partial interface ISketchManager
    {
        object CreateLine(double X1, double Y1, double Z1, double X2, double Y2, double Z2);
        object CreateFillet(double Radius, int ConstrainedCorners);
    }

    public partial class SwSketchManager
    {
        /// <summary>A line in the document's open sketch (null without one).</summary>
        public object CreateLine(double X1, double Y1, double Z1, double X2, double Y2, double Z2) => document.AddSketchSegment(SwCurve.Line(new[] { X1, Y1, Z1 }, new[] { X2, Y2, Z2 }), false);

        /// <summary>A fillet arc of the radius at the first selected sketch point (null without a selected point).</summary>
        public object CreateFillet(double Radius, int ConstrainedCorners)
        {
            SwSketchPoint point = null;
            foreach (object item in document.Selection.Objects) { if (item is SwSketchPoint p) { point = p; break; } }
            if (point == null || document.OpenSketch == null) return null;
            SwSketchArc arc = new SwSketchArc(document.OpenSketch, new[] { point.X, point.Y, point.Z }, Radius);
            document.OpenSketch.Segments.Add(arc);
            return arc;
        }
    }

    public partial interface IConfiguration
    {
        string Description { get; set; }
    }

    public partial class SwConfiguration
    {
        public string Description
        {
            get => Document.ConfigurationDescriptions.TryGetValue(Name, out string text) ? text : "";
            set => Document.ConfigurationDescriptions[Name] = value ?? "";
        }
    }
}
