// Stand-in for SolidWorks edges: a straight segment between two points (no geometry kernel); selected in a drawing view.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IEdge
    {
        object GetCurve();
        object GetCurveParams2();
    }

    public partial class SwEdge : Edge, Entity
    {
        public double[] Start { get; }
        public double[] End { get; }
        public SwEdge(double[] start, double[] end) { Start = start; End = end; }
        public object GetCurve() => SwCurve.Line(Start, End);
        /// <summary>start x, y, z, end x, y, z, start and end parameter.</summary>
        public object GetCurveParams2() => new double[] { Start[0], Start[1], Start[2], End[0], End[1], End[2], 0, ((SwCurve)GetCurve()).Length };
        /// <summary>Selects the edge in the drawing of the view the select data names (false without a view).</summary>
        public bool Select4(bool Append, SelectData Data) =>
            Data is SwSelectData data && data.View is SwView view && view.Sheet.Drawing.Selection.Select(this, Append, data.Mark);
        public bool SelectByMark(bool Append, int Mark) => false;
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface Edge : IEdge { }
}
