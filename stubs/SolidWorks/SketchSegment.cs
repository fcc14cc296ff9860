// Stand-in for SolidWorks sketch segments: a curve in a sketch, maybe construction geometry.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ISketchSegment
    {
        bool ConstructionGeometry { get; set; }
        double GetLength();
        object GetCurve();
        object GetSketch();
        int GetType();
    }

    public partial class SwSketchSegment : SketchSegment
    {
        public SwSketch Sketch { get; }
        public SwCurve Curve { get; }
        public bool ConstructionGeometry { get; set; }
        public SwSketchSegment(SwSketch sketch, SwCurve curve, bool construction) { Sketch = sketch; Curve = curve; ConstructionGeometry = construction; }
        public double GetLength() => Curve.Length;
        public object GetCurve() => Curve;
        public object GetSketch() => Sketch;
        /// <summary>0 line, 1 arc (swSketchSegments_e order).</summary>
        public int GetType() => Curve.IsCircle() ? 1 : 0;
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface SketchSegment : ISketchSegment { }
}
