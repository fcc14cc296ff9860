// Stand-in for SolidWorks loops: a box body's face is bounded by one outer loop of four straight edges; the model
// measures the closest distance from a straight edge to a vertex. Plain vector arithmetic, no geometry kernel.
using System;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IFace2
    {
        object GetFirstLoop();
        object GetLoops();
    }

    public partial class SwFace
    {
        public object GetFirstLoop() => OuterLoop();
        public object GetLoops() => new object[] { OuterLoop() };

        /// <summary>The face's rectangle on the box: the face's axis is fixed at min (even index) or max (odd index).</summary>
        private SwLoop OuterLoop()
        {
            double[] b = Body.Box;
            int axis = Index / 2;
            int u = (axis + 1) % 3, v = (axis + 2) % 3;
            double fixedValue = Index % 2 == 0 ? b[axis] : b[axis + 3];
            double[] Corner(double cu, double cv)
            {
                double[] p = new double[3];
                p[axis] = fixedValue; p[u] = cu; p[v] = cv;
                return p;
            }
            double[][] corners = { Corner(b[u], b[v]), Corner(b[u + 3], b[v]), Corner(b[u + 3], b[v + 3]), Corner(b[u], b[v + 3]) };
            SwLoop loop = new SwLoop(true);
            for (int i = 0; i < 4; i++) loop.Edges.Add(new SwEdge(corners[i], corners[(i + 1) % 4]));
            return loop;
        }
    }

    public partial class SwLoop : Loop2
    {
        public readonly System.Collections.Generic.List<SwEdge> Edges = new System.Collections.Generic.List<SwEdge>();
        public bool Outer { get; }
        public SwLoop(bool outer) { Outer = outer; }

        public object GetEdges() => Edges.Cast<object>().ToArray();
        public int GetEdgeCount() => Edges.Count;
        public bool IsOuter() => Outer;
        /// <summary>The start point of each edge, in loop order.</summary>
        public object GetVertices() => Edges.Select(e => (object)new SwVertex(e.Start)).ToArray();
    }

    public partial interface IModelDoc2
    {
        double ClosestDistance(object Object1, object Object2, out object Point1, out object Point2);
    }

    public partial class SwDocument
    {
        /// <summary>Distance between points and straight edges (vertices and edges); the two closest points come back.</summary>
        public double ClosestDistance(object Object1, object Object2, out object Point1, out object Point2)
        {
            double[] a = PointOf(Object1, Object2), c = PointOf(Object2, Object1);
            Point1 = a;
            Point2 = c;
            return Math.Sqrt(Enumerable.Range(0, 3).Sum(i => (a[i] - c[i]) * (a[i] - c[i])));
        }

        /// <summary>The point of a vertex; for an edge, its point closest to the other object's point.</summary>
        private static double[] PointOf(object item, object other)
        {
            if (item is SwVertex vertex) return vertex.Point;
            SwEdge edge = (SwEdge)item;
            double[] target = other is SwVertex v ? v.Point : ((SwEdge)other).Start;
            double[] d = Enumerable.Range(0, 3).Select(i => edge.End[i] - edge.Start[i]).ToArray();
            double length2 = d.Sum(x => x * x);
            double t = length2 == 0 ? 0 : Math.Max(0, Math.Min(1, Enumerable.Range(0, 3).Sum(i => (target[i] - edge.Start[i]) * d[i]) / length2));
            return Enumerable.Range(0, 3).Select(i => edge.Start[i] + t * d[i]).ToArray();
        }
    }
}
