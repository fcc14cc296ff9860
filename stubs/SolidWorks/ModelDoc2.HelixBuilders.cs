// Stand-in for the SolidWorks sketch and reference-plane calls of the helix builder (SolidWorksAutomation.MainForm):
// circles, centre lines and arcs drawn into the open sketch, projected curves and offset/parallel planes as plain
// features, a file placed in the document (as the extension's InsertObjectFromFile); the foil tool's (SheetFoil)
// surface cut as a plain feature. No geometry kernel.
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDoc2
    {
        bool CreateCircle(double XC, double YC, double Zc, double XP, double YP, double Zp);
        void CreateCenterLineVB(double X1, double Y1, double Z1, double X2, double Y2, double Z2);
        bool CreateTangentArc2(double X1, double Y1, double Z1, double X2, double Y2, double Z2, int ArcType);
        bool Create3PointArc(double X1, double Y1, double Z1, double X2, double Y2, double Z2, double X3, double Y3, double Z3);
        object InsertProjectedSketch2(int Options);
        object CreatePlaneAtOffset3(double Val, bool FlipDir, bool AutoSize);
        object CreatePlaneThruPtParallelToPlane(bool AutoSize);
        bool InsertObjectFromFile(string FilePath, bool CreateLink, double XPos, double YPos, double ZPos);
        void InsertCutSurface(bool Flip, int KeepPieceIndex);
    }

    public partial class SwDocument
    {
        public bool CreateCircle(double XC, double YC, double Zc, double XP, double YP, double Zp) => CreateCircle2(XC, YC, Zc, XP, YP, Zp) != null;

        /// <summary>A construction line in the open sketch (nothing without one).</summary>
        public void CreateCenterLineVB(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
        {
            if (OpenSketch == null) return;
            OpenSketch.AddSegment(SwCurve.Line(new[] { X1, Y1, Z1 }, new[] { X2, Y2, Z2 }), true);
            Touch();
        }

        /// <summary>An arc from the first point to the second (its centre halfway) in the open sketch; false without one.</summary>
        public bool CreateTangentArc2(double X1, double Y1, double Z1, double X2, double Y2, double Z2, int ArcType)
        {
            double radius = System.Math.Sqrt((X2 - X1) * (X2 - X1) + (Y2 - Y1) * (Y2 - Y1) + (Z2 - Z1) * (Z2 - Z1)) / 2;
            return AddArc(new[] { (X1 + X2) / 2, (Y1 + Y2) / 2, (Z1 + Z2) / 2 }, radius);
        }

        /// <summary>The arc through three points (centre of the circle through them, in the XY plane); false when they are in line.</summary>
        public bool Create3PointArc(double X1, double Y1, double Z1, double X2, double Y2, double Z2, double X3, double Y3, double Z3)
        {
            double d = 2 * (X1 * (Y2 - Y3) + X2 * (Y3 - Y1) + X3 * (Y1 - Y2));
            if (System.Math.Abs(d) < 1e-12) return false;
            double s1 = X1 * X1 + Y1 * Y1, s2 = X2 * X2 + Y2 * Y2, s3 = X3 * X3 + Y3 * Y3;
            double cx = (s1 * (Y2 - Y3) + s2 * (Y3 - Y1) + s3 * (Y1 - Y2)) / d, cy = (s1 * (X3 - X2) + s2 * (X1 - X3) + s3 * (X2 - X1)) / d;
            return AddArc(new[] { cx, cy, Z1 }, System.Math.Sqrt((X1 - cx) * (X1 - cx) + (Y1 - cy) * (Y1 - cy)));
        }

        private bool AddArc(double[] centre, double radius)
        {
            if (OpenSketch == null) return false;
            OpenSketch.Segments.Add(new SwSketchArc(OpenSketch, centre, radius));
            Touch();
            return true;
        }

        public object InsertProjectedSketch2(int Options) => AddNumbered("Curve", "ProjectedCurve");
        public object CreatePlaneAtOffset3(double Val, bool FlipDir, bool AutoSize) => AddNumbered("Plane", "RefPlane");
        public object CreatePlaneThruPtParallelToPlane(bool AutoSize) => AddNumbered("Plane", "RefPlane");

        /// <summary>A "SurfaceCut" feature (the bodies are kept as they are: no kernel).</summary>
        public void InsertCutSurface(bool Flip, int KeepPieceIndex) => AddNumbered("SurfaceCut", "SurfaceCut");

        private SwFeature AddNumbered(string prefix, string typeName) => AddFeature(prefix + (AllFeatures().Count(f => f.TypeName == typeName) + 1), typeName);

        /// <summary>Places an existing file in the document (its path joins InsertedObjects); false for a missing file.</summary>
        public bool InsertObjectFromFile(string FilePath, bool CreateLink, double XPos, double YPos, double ZPos)
        {
            if (string.IsNullOrEmpty(FilePath) || !System.IO.File.Exists(FilePath)) return false;
            InsertedObjects.Add(FilePath);
            return true;
        }
    }
}
