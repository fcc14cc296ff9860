// Stand-in for SolidWorks drawing views (R2-3 members): the view's model-to-view transform (scale, then move to the
// view's position), the components and edges it shows (set by whoever builds the view), and its sketch.
using System.Collections.Generic;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IView
    {
        MathTransform ModelToViewTransform { get; }
        object GetVisibleComponents();
        object GetVisibleEntities2(Component2 Component, int Type);
        object GetSketch();
    }

    public partial class SwView
    {
        /// <summary>The components the view shows, each with its visible edges.</summary>
        public readonly Dictionary<Component2, List<object>> VisibleEdges = new Dictionary<Component2, List<object>>();
        public readonly SwSketch ViewSketch = new SwSketch();

        public MathTransform ModelToViewTransform
        {
            get
            {
                double s = ScaleDecimal;
                return new SwMathTransform { Rotation = new[] { s, 0, 0, 0, s, 0, 0, 0, s }, Translation = new[] { X, Y, 0 } };
            }
        }

        public object GetVisibleComponents() => VisibleEdges.Keys.Cast<object>().ToArray();

        public object GetVisibleEntities2(Component2 Component, int Type) =>
            Component != null && VisibleEdges.TryGetValue(Component, out List<object> edges) ? edges.ToArray() : null;

        public object GetSketch() => ViewSketch;
    }
}
