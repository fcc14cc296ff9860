// Stand-in for SolidWorks curves: a line (start, end) or a circle (centre, axis, radius), with its length.
using System;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ICurve
    {
        bool IsLine();
        bool IsCircle();
        object LineParams { get; }
        object CircleParams { get; }
        double GetLength2(double StartParam, double EndParam);
        double GetLength3(double StartParam, double EndParam);
    }

    public partial class SwCurve : Curve
    {
        public bool Circle { get; private set; }
        public double[] Start { get; private set; } = new double[3];
        public double[] End { get; private set; } = new double[3];
        public double[] Centre { get; private set; } = new double[3];
        public double Radius { get; private set; }

        public static SwCurve Line(double[] start, double[] end) => new SwCurve { Start = start, End = end };
        public static SwCurve Arc(double[] centre, double radius) => new SwCurve { Circle = true, Centre = centre, Radius = radius };

        public double Length => Circle ? 2 * Math.PI * Radius
            : Math.Sqrt(Math.Pow(End[0] - Start[0], 2) + Math.Pow(End[1] - Start[1], 2) + Math.Pow(End[2] - Start[2], 2));

        public bool IsLine() => !Circle;
        public bool IsCircle() => Circle;
        /// <summary>root point x, y, z, direction x, y, z.</summary>
        public object LineParams => Circle ? null : new double[] { Start[0], Start[1], Start[2], End[0] - Start[0], End[1] - Start[1], End[2] - Start[2] };
        /// <summary>centre x, y, z, axis x, y, z, radius.</summary>
        public object CircleParams => Circle ? new double[] { Centre[0], Centre[1], Centre[2], 0, 0, 1, Radius } : null;
        public double GetLength2(double StartParam, double EndParam) => Length;
        public double GetLength3(double StartParam, double EndParam) => Length;
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface Curve : ICurve { }
}
