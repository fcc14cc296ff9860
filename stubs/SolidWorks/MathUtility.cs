// Stand-in for the SolidWorks math utility: points, vectors and transforms as plain arrays.
using System;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IMathPoint
    {
        object ArrayData { get; set; }
        object MultiplyTransform(MathTransform Transform);
    }

    public partial interface MathPoint : IMathPoint { }
    public partial interface IMathVector { object ArrayData { get; set; } }
    public partial interface MathVector : IMathVector { }

    public partial class SwMathPoint : MathPoint
    {
        public object ArrayData { get; set; }
        public SwMathPoint(double[] data) { ArrayData = data; }
        public object MultiplyTransform(MathTransform Transform) => new SwMathPoint(((SwMathTransform)Transform).Apply((double[])ArrayData));
    }

    public partial class SwMathVector : MathVector
    {
        public object ArrayData { get; set; }
        public SwMathVector(double[] data) { ArrayData = data; }
    }

    /// <summary>A rotation (3x3, row-major) and a translation.</summary>
    public partial class SwMathTransform : MathTransform
    {
        public double[] Rotation = { 1, 0, 0, 0, 1, 0, 0, 0, 1 };
        public double[] Translation = new double[3];

        public double[] Apply(double[] p)
        {
            double[] r = Rotation;
            return new[]
            {
                r[0] * p[0] + r[1] * p[1] + r[2] * p[2] + Translation[0],
                r[3] * p[0] + r[4] * p[1] + r[5] * p[2] + Translation[1],
                r[6] * p[0] + r[7] * p[1] + r[8] * p[2] + Translation[2],
            };
        }

        public object Inverse()
        {
            double[] r = Rotation;
            SwMathTransform inverse = new SwMathTransform { Rotation = new[] { r[0], r[3], r[6], r[1], r[4], r[7], r[2], r[5], r[8] } };
            double[] t = inverse.Apply(Translation);
            inverse.Translation = new[] { -t[0], -t[1], -t[2] };
            return inverse;
        }
    }

    public partial class SwMathUtility : MathUtility
    {
        public object CreatePoint(object ArrayDataIn) => new SwMathPoint((double[])ArrayDataIn);
        public object CreateVector(object ArrayDataIn) => new SwMathVector((double[])ArrayDataIn);

        /// <summary>A rotation by Angle about the axis through the point along the vector (Rodrigues).</summary>
        public object CreateTransformRotateAxis(object PointObjIn, object VectorObjIn, double Angle)
        {
            double[] p = (double[])((SwMathPoint)PointObjIn).ArrayData;
            double[] v = (double[])((SwMathVector)VectorObjIn).ArrayData;
            double n = Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
            double x = v[0] / n, y = v[1] / n, z = v[2] / n, c = Math.Cos(Angle), s = Math.Sin(Angle), t = 1 - c;
            SwMathTransform transform = new SwMathTransform
            {
                Rotation = new[]
                {
                    t * x * x + c, t * x * y - s * z, t * x * z + s * y,
                    t * x * y + s * z, t * y * y + c, t * y * z - s * x,
                    t * x * z - s * y, t * y * z + s * x, t * z * z + c,
                }
            };
            double[] rp = transform.Apply(p);
            transform.Translation = new[] { p[0] - rp[0], p[1] - rp[1], p[2] - rp[2] };
            return transform;
        }
    }
}
