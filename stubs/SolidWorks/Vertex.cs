// Stand-in for SolidWorks vertices: a point.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IVertex { object GetPoint(); }
    public partial interface Vertex : IVertex { }

    public partial class SwVertex : Vertex
    {
        public double[] Point { get; }
        public SwVertex(double[] point) { Point = point; }
        public object GetPoint() => Point.Clone();
    }
}
