// Stand-in for SolidWorks documents: dimensions added to a drawing's active view from the selected
// edges (horizontal/vertical span of their end points, or a circle's diameter), placed at the given text position.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDoc2
    {
        object AddHorizontalDimension2(double X, double Y, double Z);
        object AddVerticalDimension2(double X, double Y, double Z);
        object AddDiameterDimension2(double X, double Y, double Z);
    }

    public partial class SwDocument
    {
        public object AddHorizontalDimension2(double X, double Y, double Z) => AddViewDimension(0, X, Y);
        public object AddVerticalDimension2(double X, double Y, double Z) => AddViewDimension(1, X, Y);
        public object AddDiameterDimension2(double X, double Y, double Z) => AddViewDimension(2, X, Y);

        private object AddViewDimension(int axis, double x, double y)
        {
            SwView view = (this as DrawingDocument)?.ActiveView;
            List<SwEdge> edges = Selection.Objects.OfType<SwEdge>().ToList();
            if (view == null || edges.Count == 0) return null;
            double value;
            SwCurve first = (SwCurve)edges[0].GetCurve();
            if (axis == 2)
            {
                if (!first.IsCircle()) return null;
                value = first.Radius * 2;
            }
            else
            {
                IEnumerable<double> coords = edges.SelectMany(e => new[] { e.Start[axis], e.End[axis] });
                value = coords.Max() - coords.Min();
            }
            SwDisplayDimension dimension = view.AddDimension("D" + (view.Dimensions.Count + 1), value);
            dimension.Annotation.SetPosition2(x, y, 0);
            return dimension;
        }
    }
}
