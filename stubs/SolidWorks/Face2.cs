// Stand-in for SolidWorks faces (more of the family): the six faces of a box body, with their area and plane surface.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IFace2
    {
        double GetArea();
        object GetSurface();
        object GetEdges();
        int GetEdgeCount();
        int GetLoopCount();
    }

    public partial class SwFace : Entity
    {
        /// <summary>Face i lies across the box's axes: 0/1 = x min/max, 2/3 = y, 4/5 = z.</summary>
        public double GetArea()
        {
            double[] b = Body.Box;
            double dx = b[3] - b[0], dy = b[4] - b[1], dz = b[5] - b[2];
            int axis = Index / 2;
            return System.Math.Abs(axis == 0 ? dy * dz : axis == 1 ? dx * dz : dx * dy);
        }

        public object GetSurface() => new SwSurface(true);
        public object GetEdges() => new object[0];
        public int GetEdgeCount() => 4;
        public int GetLoopCount() => 1;

        public bool Select4(bool Append, SelectData Data) => Body.Part != null && Body.Part.Selection.Select(this, Append, Data is SwSelectData d ? d.Mark : 0);
        public bool SelectByMark(bool Append, int Mark) => Body.Part != null && Body.Part.Selection.Select(this, Append, Mark);
    }
}
