// SolidWorks stand-in (not the real API): a curve through XYZ points, which the coil designer inserts point by
// point between InsertCurveFileBegin and InsertCurveFileEnd. The curve is a feature "Curve<n>" of type "CurveInFile".
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDoc2
    {
        void InsertCurveFileBegin();
        bool InsertCurveFilePoint(double X, double Y, double Z);
        bool InsertCurveFileEnd();
    }

    public partial class SwDocument
    {
        private List<double[]> pendingCurve;
        /// <summary>Points (metres) of each curve inserted, by feature name.</summary>
        public readonly Dictionary<string, List<double[]>> CurvePoints = new Dictionary<string, List<double[]>>();

        public void InsertCurveFileBegin() { pendingCurve = new List<double[]>(); }

        public bool InsertCurveFilePoint(double X, double Y, double Z)
        {
            if (pendingCurve == null) return false;
            pendingCurve.Add(new[] { X, Y, Z });
            return true;
        }

        /// <summary>Makes the curve feature from the points given since InsertCurveFileBegin; false with fewer than two.</summary>
        public bool InsertCurveFileEnd()
        {
            List<double[]> points = pendingCurve;
            pendingCurve = null;
            if (points == null || points.Count < 2) return false;
            string name = "Curve" + (CurvePoints.Count + 1);
            CurvePoints[name] = points;
            AddFeature(name, "CurveInFile");
            return true;
        }
    }
}
