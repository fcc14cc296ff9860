// Stand-in for SolidWorks sketches: a list of segments (lines and arcs).
using System.Collections.Generic;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISketch
    {
        object GetSketchSegments();
        int GetLineCount();
        int GetLineCount2(int CRFlag);
        int GetArcCount();
    }

    public partial class SwSketch : Sketch
    {
        public readonly List<SwSketchSegment> Segments = new List<SwSketchSegment>();

        public SwSketchSegment AddSegment(SwCurve curve, bool construction)
        {
            SwSketchSegment segment = new SwSketchSegment(this, curve, construction);
            Segments.Add(segment);
            return segment;
        }

        public object GetSketchSegments() => Segments.Cast<object>().ToArray();
        public int GetLineCount() => Segments.Count(s => s.Curve.IsLine());
        /// <summary>CRFlag 1 counts construction lines too, otherwise only the others.</summary>
        public int GetLineCount2(int CRFlag) => Segments.Count(s => s.Curve.IsLine() && (CRFlag == 1 || !s.ConstructionGeometry));
        public int GetArcCount() => Segments.Count(s => s.Curve.IsCircle());
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface Sketch : ISketch { }
}
