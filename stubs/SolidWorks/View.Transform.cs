// Stand-in for SolidWorks drawing views: the view's model-to-view transform (scale, then move to the
// view's position), the components and edges it shows (set by whoever builds the view; a part's box outline when unset),
// and its sketch.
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

        /// <summary>The shown components; a view of a part that nobody has set shows the part itself with the outline of
        /// its bodies' box in the view plane (x, y), as a flat pattern is drawn.</summary>
        public object GetVisibleComponents()
        {
            if (VisibleEdges.Count == 0 && ReferencedDocument is PartDocument part && part.Bodies.Count > 0)
            {
                double[] box = (double[])part.GetPartBox(true);
                double[][] corners = { new[] { box[0], box[1], box[2] }, new[] { box[3], box[1], box[2] }, new[] { box[3], box[4], box[2] }, new[] { box[0], box[4], box[2] } };
                SwComponent component = new SwComponent(null, null, System.IO.Path.GetFileNameWithoutExtension(Model), Model, ReferencedConfiguration);
                VisibleEdges[component] = Enumerable.Range(0, 4).Select(i => (object)new SwEdge(corners[i], corners[(i + 1) % 4])).ToList();
            }
            return VisibleEdges.Keys.Cast<object>().ToArray();
        }

        public object GetVisibleEntities2(Component2 Component, int Type) =>
            Component != null && VisibleEdges.TryGetValue(Component, out List<object> edges) ? edges.ToArray() : null;

        public object GetSketch() => ViewSketch;
    }
}
