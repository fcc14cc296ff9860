using SolidWorks.Interop.sldworks;

namespace DrawingLayout
{
  // Missing from the folder; written from DrawingViewLayout's use: one model edge of a view, its transformed end
  // points (double[] x,y,z; for circles StartPoint is the centre), its length (radius for circles) and orientation code.
  internal class PointCoordinates
  {
    internal object SourceEntity;
    internal double Length;
    internal object StartPoint;
    internal object EndPoint;
    internal int Orientation;

    internal PointCoordinates(Entity entity)
    {
      SourceEntity = entity;
    }

    // Midpoint X (the centre for a circle, which has no end point).
    internal double X
    {
      get { return EndPoint == null ? ((double[])StartPoint)[0] : (((double[])StartPoint)[0] + ((double[])EndPoint)[0]) * 0.5; }
    }

    internal double GetY()
    {
      return EndPoint == null ? ((double[])StartPoint)[1] : (((double[])StartPoint)[1] + ((double[])EndPoint)[1]) * 0.5;
    }
  }

  // Missing from the folder; written from DrawingViewLayout's use: one vertex of a view in sheet coordinates.
  internal class EdgePoint
  {
    internal object SourceEntity;
    internal double X;
    internal double Y;

    internal EdgePoint(Entity entity)
    {
      SourceEntity = entity;
    }
  }
}
