// SolidWorks stand-in (not the real API): the drawing-view members that R3-A's DrawingLayout helpers call.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IView
    {
        int GetVisibleComponentCount();
    }

    public partial class SwView
    {
        public int GetVisibleComponentCount() => VisibleEdges.Count;
    }
}
