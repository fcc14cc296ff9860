/*
 * Measures a drawing view and gathers its geometry in view coordinates. The constructor reads the
 * view's outline and scale. `CollectViewEdges` and `CollectViewPoints` then load the model-to-view
 * transform, walk each visible component's edges or vertices, and map every point through
 * `TransformPoint`. Both collectors widen the same MinX/MaxX/MinY/MaxY bounds, so the order in
 * which they run changes which vertices `CollectViewPoints` files as extreme. The sorted lists are
 * never cleared, so repeated calls add to them. The static wrappers at the end cast loosely typed
 * objects to SolidWorks interfaces for single API calls.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace DrawingLayout
{

  class DrawingViewLayout
  {
    /// <summary>
    /// Centre and size come from the sheet-space outline; Scale is the view's decimal scale.
    /// </summary>
    internal double CenterX;
    internal double CenterY;
    internal double Scale;
    internal double Width;
    internal double Height;

    /// <summary>
    /// Both are null until a Collect method sets them, and `TransformPoint` needs them.
    /// </summary>
    internal object MathUtility;
    internal object ViewTransform;

    /// <summary>
    /// Start values are sentinels: the first point replaces MinX only if its X is below 10000, and
    /// replaces MaxX only if its X is above -1000.
    /// </summary>
    internal double MinX;
    internal double MaxX;
    internal double MinY;
    internal double MaxY;

    /// <summary>
    /// The three edge lists stay in ascending order through `InsertSortedEdge`, while AllEdges is
    /// appended to unsorted.
    /// </summary>
    internal List<PointCoordinates> LineEdges;
    internal List<PointCoordinates> ArcEdges;
    internal List<PointCoordinates> SplineEdges;
    internal List<PointCoordinates> AllEdges;

    internal List<EdgePoint> EntityPoints;
    /// <summary>
    /// Filled by `CollectViewPoints` with copies of the EntityPoints that lie on the left, right,
    /// bottom or top bound.
    /// </summary>
    internal List<EdgePoint> YSortedPoints;
    internal List<EdgePoint> YSortedCandidates;
    internal List<EdgePoint> XSortedPoints;
    internal List<EdgePoint> XSortedCandidates;

    internal DrawingViewLayout(View view)
    {
      // Before any point is collected, RangeX() returns -1000 - 10000 = -11000.
      MinX = 10000;
      MaxX = -1000;
      MinY = 10000;
      MaxY = -1000;
      LineEdges = new List<PointCoordinates>();
      ArcEdges = new List<PointCoordinates>();
      SplineEdges = new List<PointCoordinates>();
      AllEdges = new List<PointCoordinates>();
      EntityPoints = new List<EdgePoint>();

      YSortedPoints = new List<EdgePoint>();
      YSortedCandidates = new List<EdgePoint>();
      XSortedPoints = new List<EdgePoint>();
      XSortedCandidates = new List<EdgePoint>();

      // With a null view only the empty lists are set up, and every size field stays 0.
      if (view != null)
      {
        ReadOutline(view);
      }
    }

    /// <summary>
    /// The outline is read as [xmin, ymin, xmax, ymax]; for {0.1, 0.2, 0.3, 0.5} this gives Width
    /// 0.2, Height 0.3 and centre (0.2, 0.35).
    /// </summary>
    internal void ReadOutline(View view)
    {
      double[] outline = (double[])GetViewOutline(view);
      Width = outline[2] - outline[0];
      Height = outline[3] - outline[1];
      CenterX = (outline[0] + outline[2]) / 2;
      CenterY = (outline[1] + outline[3]) / 2;
      Scale = GetViewScale(view);
    }

    /// <summary>
    /// The outline is already in sheet units, so this multiplies it by the view scale once more.
    /// </summary>
    internal double ScaledWidth()
    {
      return (this.Width * this.Scale);
    }

    internal double ScaledHeight()
    {
      return (this.Height * this.Scale);
    }

    internal double HalfWidth()
    {
      return (this.Width * 0.5);
    }

    internal double HalfHeight()
    {
      return (this.Height * 0.5);
    }

    /// <summary>
    /// Builds a MathPoint, multiplies it by the model-to-view transform and returns its array data;
    /// MathUtility and ViewTransform must already be set.
    /// </summary>
    internal double[] TransformPoint(double[] coordinates)
    {
      MathPoint modelPoint = (MathPoint)CreatePoint2(MathUtility, coordinates);
      MathPoint viewPoint = (MathPoint)MultiplyTransform2(modelPoint, ViewTransform);
      return (double[])GetPointData(viewPoint);
    }

    /// <summary>
    /// Reads the sketch lines of the view and maps their ends into view space with the same
    /// transform used for model geometry.
    /// </summary>
    internal void CollectLinePoints(View view)
    {
      MathUtility = (SolidWorks.Interop.sldworks.MathUtility)GetMathUtility3(AppHost.DocumentService.SwApp);
      ViewTransform = GetViewTransform(view);
      List<double> coordinates = new List<double>();
      List<double> horizontalMidpoints = new List<double>();
      List<double> verticalMidpoints = new List<double>();
      Sketch sketch = (Sketch)GetSketch2(view);
      short lineType = 1;
      if (GetLineCount(sketch, lineType) <= 0)
      {
        return;
      }

      // GetLines2 returns a flat array of 12 values per line; the start point is read from offsets
      // 6–8 and the end point from offsets 9–11.
      double[] lineData = (double[])GetLines(sketch, lineType);
      for (int i = 0; i < lineData.Length; i += 12)
      {
        double[] start = new double[3];
        start[0] = lineData[i + 6];
        start[1] = lineData[i + 7];
        start[2] = lineData[i + 8];
        double[] end = new double[3];
        end[0] = lineData[i + 9];
        end[1] = lineData[i + 10];
        end[2] = lineData[i + 11];

        double[] viewStart = TransformPoint(start);
        double[] viewEnd = TransformPoint(end);
        // Rounding to 10 places removes transform noise before the 0.0001 comparisons below.
        viewStart[0] = RoundValue(viewStart[0], 10);
        viewStart[1] = RoundValue(viewStart[1], 10);
        viewEnd[0] = RoundValue(viewEnd[0], 10);
        viewEnd[1] = RoundValue(viewEnd[1], 10);

        coordinates.Add(viewStart[0]);
        coordinates.Add(viewStart[1]);
        coordinates.Add(viewEnd[0]);
        coordinates.Add(viewEnd[1]);

        // A zero-length line passes both tests, so its midpoint goes into both lists as an (x, y)
        // pair.
        bool isHorizontal = AbsoluteValue(viewStart[1] - viewEnd[1]) < 0.0001;
        bool isVertical = AbsoluteValue(viewStart[0] - viewEnd[0]) < 0.0001;
        if (isHorizontal)
        {
          horizontalMidpoints.Add((viewStart[0] + viewEnd[0]) / 2);
          horizontalMidpoints.Add((viewStart[1] + viewEnd[1]) / 2);
        }

        if (isVertical)
        {
          verticalMidpoints.Add((viewStart[0] + viewEnd[0]) / 2);
          verticalMidpoints.Add((viewStart[1] + viewEnd[1]) / 2);
        }
      }
    }

    /// <summary>
    /// Returns 2 when the X spread is under 10% of the length, 1 when the Y spread is, and 3
    /// otherwise. For (0,0)–(0.05,1) the length is about 1.00125 and 0.05 &lt; 0.100, so the result
    /// is 2. X is tested first, and coincident points give 0 &lt; 0 on both tests, so they return
    /// 3.
    /// </summary>
    internal int ClassifyPointPair(double[] first, double[] second)
    {
      double deltaX = AbsoluteValue(first[0] - second[0]);
      double deltaY = AbsoluteValue(first[1] - second[1]);
      double distance = Distance2D(first[0], first[1], second[0], second[1]);
      if (deltaX < distance * 0.1)
      {
        return 2;
      }

      if (deltaY < distance * 0.1)
      {
        return 1;
      }

      return 3;
    }

    internal double Distance2D(double x1, double y1, double x2, double y2)
    {
      double dx = x2 - x1;
      dx *= dx;
      double dy = y2 - y1;
      dy *= dy;
      return SquareRoot(dx + dy);
    }

    /// <summary>
    /// Meaningful only after a collector has widened the bounds.
    /// </summary>
    internal double RangeX()
    {
      return (this.MaxX - this.MinX);
    }

    internal double RangeY()
    {
      return (this.MaxY - this.MinY);
    }

    /// <summary>
    /// Clears the selection before each component and skips any component with no visible edges or
    /// more than 120. Only line and circle curves are used; edges of any other curve type are
    /// ignored.
    /// </summary>
    internal void CollectViewEdges(ModelDoc2 model, DrawingDoc drawing, View view)
    {
      MathUtility = (SolidWorks.Interop.sldworks.MathUtility)GetMathUtility3(AppHost.DocumentService.SwApp);
      ViewTransform = GetViewTransform(view);
      ActivateView2(drawing, GetViewName(view));
      GetVisibleComponentCount2(view);
      object[] components = (object[])GetVisibleComponents2(view);
      object[] edges = null;
      GetViewName(view);

      for (int i = 0; i < components.Length; i++)
      {
        ClearSelection(model, true);
        Component2 component = (Component2)components[i];
        edges = (object[])GetVisibleEntities(view, component, 1);
        if (edges == null || edges.Length > 120)
        {
          continue;
        }

        for (int j = 0; j < edges.Length; j++)
        {
          Entity entity = (Entity)edges[j];
          Edge edge = (Edge)(object)entity;
          Curve curve = GetEdgeCurve(edge) as Curve;
          PointCoordinates edgeInfo = new PointCoordinates(entity);
          if (IsLineCurve(curve))
          {
            double[] lineParams = (double[])GetLineParams(curve);
            // GetCurveParams2 gives start xyz at 0–2, end xyz at 3–5 and the start and end
            // parameters at 6–7, which bound the length measurement.
            double[] curveParams = (double[])GetCurveParams(edge);
            edgeInfo.Length = GetCurveLength(curve, curveParams[6], curveParams[7]);

            double[] start = new double[3];
            start[0] = curveParams[0];
            start[1] = curveParams[1];
            start[2] = curveParams[2];
            edgeInfo.StartPoint = TransformPoint(start);

            double[] end = new double[3];
            end[0] = curveParams[3];
            end[1] = curveParams[4];
            end[2] = curveParams[5];
            edgeInfo.EndPoint = TransformPoint(end);

            UpdateBounds((double[])edgeInfo.StartPoint);
            UpdateBounds((double[])edgeInfo.EndPoint);
            edgeInfo.Orientation = ClassifyPointPair((double[])edgeInfo.StartPoint, (double[])edgeInfo.EndPoint);
            // Near-horizontal lines (1) are kept in Y order in LineEdges. Near-vertical lines (2)
            // and other slopes (3) are kept in X order in ArcEdges and SplineEdges.
            if (edgeInfo.Orientation == 1)
            {
              InsertSortedEdge(LineEdges, edgeInfo, false);
            }
            else if (edgeInfo.Orientation == 2)
            {
              InsertSortedEdge(ArcEdges, edgeInfo, true);
            }
            else
            {
              InsertSortedEdge(SplineEdges, edgeInfo, true);
            }
          }
          else if (IsCircleCurve(curve))
          {
            // CircleParams holds centre xyz, axis xyz and radius, so Length here is the radius.
            // Circles do not widen the bounds.
            double[] circleParams = (double[])GetCircleParams(curve);
            edgeInfo.Length = circleParams[6];

            double[] center = new double[3];
            center[0] = circleParams[0];
            center[1] = circleParams[1];
            center[2] = circleParams[2];
            edgeInfo.StartPoint = TransformPoint(center);
            edgeInfo.Orientation = 4;
            AllEdges.Add(edgeInfo);
          }
        }
      }
    }

    void UpdateBounds(double[] point)
    {
      double x = point[0];
      double y = point[1];
      if (x < MinX)
      {
        MinX = x;
      }

      if (x > MaxX)
      {
        MaxX = x;
      }

      if (y < MinY)
      {
        MinY = y;
      }

      if (y > MaxY)
      {
        MaxY = y;
      }
    }

    /// <summary>
    /// Keeps the list ascending by X or by GetY(). It scans back from the end while the new key is
    /// strictly smaller, so equal keys land after existing ones. For X values [1,3,5] with a new 3,
    /// index 2 holds 5 and moves the slot to 2, then index 1 holds 3 and stops the scan, giving
    /// [1,3,3,5]. The item is stored by reference.
    /// </summary>
    void InsertSortedEdge(List<PointCoordinates> list, PointCoordinates item, bool sortByX)
    {
      if (list.Count == 0)
      {
        list.Add(item);
        return;
      }

      int insertIndex = list.Count;
      for (int index = list.Count - 1; index >= 0; index--)
      {
        double existingValue = list[index].X;
        double newValue = item.X;
        if (!sortByX)
        {
          existingValue = list[index].GetY();
          newValue = item.GetY();
        }

        bool isSmaller = newValue < existingValue;
        if (isSmaller)
        {
          insertIndex = index;
          continue;
        }

        break;
      }

      // An insertIndex equal to Count means no element was larger, so the item is appended.
      bool insideList = insertIndex <= list.Count - 1;
      if (insideList)
      {
        list.Insert(insertIndex, item);
        return;
      }

      list.Add(item);
    }

    /// <summary>
    /// Skips components with no visible vertices or more than 1000. Every vertex is mapped to view
    /// space and added to EntityPoints before the bound tests, so the tests use the final bounds.
    /// </summary>
    internal void CollectViewPoints(ModelDoc2 model, DrawingDoc drawing, View view)
    {
      MathUtility = (SolidWorks.Interop.sldworks.MathUtility)GetMathUtility3(AppHost.DocumentService.SwApp);
      ViewTransform = GetViewTransform(view);
      ActivateView2(drawing, GetViewName(view));
      GetVisibleComponentCount2(view);
      object[] components = (object[])GetVisibleComponents2(view);
      object[] vertices = null;
      ScaledWidth();

      for (int i = 0; i < components.Length; i++)
      {
        ClearSelection(model, true);
        Component2 component = (Component2)components[i];
        vertices = (object[])GetVisibleEntities(view, component, 2);
        if (vertices == null || vertices.Length > 1000)
        {
          continue;
        }

        for (int j = 0; j < vertices.Length; j++)
        {
          Entity entity = (Entity)vertices[j];
          Vertex vertex = (Vertex)(object)entity;
          double[] modelPoint = (double[])GetVertexPoint(vertex);
          double[] coordinates = new double[3];
          coordinates[0] = modelPoint[0];
          coordinates[1] = modelPoint[1];
          coordinates[2] = modelPoint[2];
          double[] viewPoint = TransformPoint(coordinates);
          AddEntityPoint(entity, viewPoint);
        }
      }

      if (EntityPoints == null)
      {
        return;
      }

      // The reverse walk with stable insertion puts equal keys in the opposite order to
      // EntityPoints. A corner point can go into two lists. If `CollectViewEdges` has already
      // pushed a bound past every vertex, that list stays empty.
      for (int index = GetListCount(EntityPoints) - 1; index >= 0; index--)
      {
        EdgePoint point = EntityPoints[index];
        // Exact comparison works because each bound was assigned from an already-rounded point
        // coordinate.
        if (point.X <= MinX)
        {
          InsertSortedPoint(YSortedPoints, point, false);
        }

        if (point.X >= MaxX)
        {
          InsertSortedPoint(YSortedCandidates, point, false);
        }

        if (point.Y <= MinY)
        {
          InsertSortedPoint(XSortedPoints, point, true);
        }

        if (point.Y >= MaxY)
        {
          InsertSortedPoint(XSortedCandidates, point, true);
        }
      }
    }

    /// <summary>
    /// Rounds to 13 places before storing and before updating the bounds, so stored values and
    /// bounds compare exactly.
    /// </summary>
    void AddEntityPoint(Entity entity, double[] coordinates)
    {
      EdgePoint point = new EdgePoint(entity);
      point.X = RoundValue(coordinates[0], 13);
      point.Y = RoundValue(coordinates[1], 13);
      EntityPoints.Add(point);
      if (point.X < MinX)
      {
        MinX = point.X;
      }

      if (point.X > MaxX)
      {
        MaxX = point.X;
      }

      if (point.Y < MinY)
      {
        MinY = point.Y;
      }

      if (point.Y > MaxY)
      {
        MaxY = point.Y;
      }
    }

    /// <summary>
    /// Stores a fresh EdgePoint with the same entity and coordinates, so the boundary lists do not
    /// share objects with EntityPoints. The placement is the same as `InsertSortedEdge`, using the
    /// Y field when sortByX is false.
    /// </summary>
    void InsertSortedPoint(List<EdgePoint> list, EdgePoint item, bool sortByX)
    {
      EdgePoint copy = new EdgePoint((Entity)item.SourceEntity);
      copy.X = item.X;
      copy.Y = item.Y;
      if (list.Count == 0)
      {
        list.Add(copy);
        return;
      }

      int insertIndex = list.Count;
      for (int index = list.Count - 1; index >= 0; index--)
      {
        double existingValue = list[index].X;
        double newValue = item.X;
        if (!sortByX)
        {
          existingValue = list[index].Y;
          newValue = item.Y;
        }

        bool isSmaller = newValue < existingValue;
        if (isSmaller)
        {
          insertIndex = index;
          continue;
        }

        break;
      }

      bool insideList = insertIndex <= list.Count - 1;
      if (insideList)
      {
        list.Insert(insertIndex, copy);
        return;
      }

      list.Add(copy);
    }

    /// <summary>
    /// IView.GetOutline returns the view box in sheet coordinates as xmin, ymin, xmax, ymax.
    /// </summary>
    internal static object GetViewOutline(object view)
    {
      return ((IView)view).GetOutline();
    }

    internal static double GetViewScale(object view)
    {
      return ((IView)view).ScaleDecimal;
    }

    internal static object CreatePoint2(object mathUtility, object data)
    {
      return ((IMathUtility)mathUtility).CreatePoint(data);
    }

    internal static object MultiplyTransform2(object point, object transform)
    {
      return ((IMathPoint)point).MultiplyTransform((MathTransform)transform);
    }

    internal static object GetPointData(object point)
    {
      return ((IMathPoint)point).ArrayData;
    }

    internal static object GetMathUtility3(object application)
    {
      return ((ISldWorks)application).GetMathUtility();
    }

    /// <summary>
    /// This is the model-to-view transform, so points from model space end up in sheet space.
    /// </summary>
    internal static object GetViewTransform(object view)
    {
      return ((IView)view).ModelToViewTransform;
    }

    internal static object GetSketch2(object view)
    {
      return ((IView)view).GetSketch();
    }

    internal static int GetLineCount(object sketch, short criteria)
    {
      return ((ISketch)sketch).GetLineCount2(criteria);
    }

    internal static object GetLines(object sketch, short criteria)
    {
      return ((ISketch)sketch).GetLines2(criteria);
    }

    /// <summary>
    /// Math.Round with no mode rounds midpoints to the nearest even digit.
    /// </summary>
    internal static double RoundValue(double value, int digits)
    {
      return Math.Round(value, digits);
    }

    internal static double AbsoluteValue(double value)
    {
      return Math.Abs(value);
    }

    internal static double SquareRoot(double value)
    {
      return Math.Sqrt(value);
    }

    internal static object GetViewName(object view)
    {
      return ((IView)view).Name;
    }

    internal static bool ActivateView2(object drawing, object viewName)
    {
      return ((IDrawingDoc)drawing).ActivateView((string)viewName);
    }

    internal static int GetVisibleComponentCount2(object view)
    {
      return ((IView)view).GetVisibleComponentCount();
    }

    internal static object GetVisibleComponents2(object view)
    {
      return ((IView)view).GetVisibleComponents();
    }

    internal static void ClearSelection(object model, bool all)
    {
      ((IModelDoc2)model).ClearSelection2(all);
    }

    /// <summary>
    /// entityType 1 asks for edges and 2 for vertices, matching the casts done by the callers.
    /// </summary>
    internal static object GetVisibleEntities(object view, object component, int entityType)
    {
      return ((IView)view).GetVisibleEntities2((Component2)component, entityType);
    }

    internal static object GetEdgeCurve(object edge)
    {
      return ((IEdge)edge).GetCurve();
    }

    internal static bool IsLineCurve(object curve)
    {
      return ((ICurve)curve).IsLine();
    }

    internal static object GetLineParams(object curve)
    {
      return ((ICurve)curve).LineParams;
    }

    internal static object GetCurveParams(object edge)
    {
      return ((IEdge)edge).GetCurveParams2();
    }

    internal static double GetCurveLength(object curve, double startParam, double endParam)
    {
      return ((ICurve)curve).GetLength2(startParam, endParam);
    }

    internal static bool IsCircleCurve(object curve)
    {
      return ((ICurve)curve).IsCircle();
    }

    internal static object GetCircleParams(object curve)
    {
      return ((ICurve)curve).CircleParams;
    }

    internal static object GetVertexPoint(object vertex)
    {
      return ((IVertex)vertex).GetPoint();
    }

    /// <summary>
    /// Throws if the object is not a List&lt;EdgePoint&gt;.
    /// </summary>
    internal static int GetListCount(object list)
    {
      return ((List<EdgePoint>)list).Count;
    }

  }
}
