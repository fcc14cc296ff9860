// SolidWorks stand-in (not the real API): the drawing-view members that the DrawingLayout helpers call.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IView
    {
        int GetVisibleComponentCount();
        bool ReplaceViewWithSketch();
    }

    public partial class SwView
    {
        /// <summary>True once the view's model link was replaced by a sketch of its lines.</summary>
        public bool IsSketch { get; set; }
        public int GetVisibleComponentCount() => VisibleEdges.Count;

        /// <summary>Keeps the view's outline and drops its model link; false for a view already replaced.</summary>
        public bool ReplaceViewWithSketch()
        {
            if (IsSketch) return false;
            IsSketch = true;
            Model = "";
            return true;
        }
    }
}
