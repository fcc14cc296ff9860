// Stand-in for SolidWorks sketch lines and points: a segment may be a bend line with a bend
// direction; a sketch point is a plain point.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ISketchSegment
    {
        bool IsBendLine();
    }

    public partial interface ISketchLine
    {
        int GetBendLineDirection();
    }

    public partial interface SketchLine : ISketchLine { }

    public partial class SwSketchSegment : SketchLine
    {
        public bool BendLine { get; set; }
        /// <summary>Bend direction of a bend line (0 when not set).</summary>
        public int BendDirection { get; set; }
        public bool IsBendLine() => BendLine;
        public int GetBendLineDirection() => BendDirection;
    }

    public partial interface ISketchPoint
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
    }

    public partial interface SketchPoint : ISketchPoint { }

    public partial class SwSketchPoint : SketchPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public SwSketchPoint(double x, double y, double z) { X = x; Y = y; Z = z; }
    }
}
