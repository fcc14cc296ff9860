/*
 * Measures a SolidWorks face and its loops: the constructor stores the face with its area and
 * planarity, and later calls walk that face's loops and edges. Methods given a null loop fall back
 * to the stored face's outer loop through FindOuterLoop, so they need a constructor call with a
 * non-null face. MeasureLoopDistanceRange builds on FindNearestEdge to pair the longest straight
 * edge with the farthest vertex from it. Loop lengths add up each edge's curve length between its
 * parameter bounds.
 */
using System;
using Conversion;
using SolidWorks.Interop.sldworks;

namespace FaceGeometryAnalysis
{
  internal partial class FaceMetrics
  {
    internal object Face;
    internal double Area;
    /// <summary>
    /// Starts true, so an instance built from a null face reports planar, with zero area and a null
    /// Face.
    /// </summary>
    internal bool IsPlanar = true;
    internal double Extent;

    internal FaceMetrics(Face2 face)
    {
      if (face == null)
        return;
      Face = face;
      Area = GetFaceArea(Face);
      Surface surface = (Surface) ((IFace2) Face).GetSurface();
      IsPlanar = IsPlanarSurface(surface);
    }

    internal Loop2 FindOuterLoop(Face2 face)
    {
      if (face == null)
        face = (Face2) Face;
      // A face with a single loop returns that loop directly, without checking IsOuter.
      if (GetLoopCount2(face) == 1)
        return (Loop2) face.GetFirstLoop();
      object[] loops = (object[]) face.GetLoops();
      foreach (object item in loops)
      {
        Loop2 loop = (Loop2) item;
        if (IsOuterLoop(loop))
          return loop;
      }
      // Reached only when no loop reports itself as outer.
      return (Loop2) null;
    }

    /// <summary>
    /// Returns the longest line edge of the loop, with its length and the count of line edges in
    /// the ref arguments; curved edges are skipped. If there is no loop or no line edge, the result
    /// is null and both outputs are zero.
    /// </summary>
    internal Edge FindNearestEdge(Loop2 loop, ref double length, ref int lineCount)
    {
      length = 0.0;
      lineCount = 0;
      Edge longestEdge = (Edge) null;
      if (loop == null)
        loop = FindOuterLoop((Face2) null);
      if (loop == null)
      {
        length = 0.0;
        return (Edge) null;
      }
      object[] edges = (object[]) loop.GetEdges();
      foreach (object item in edges)
      {
        Edge edge = (Edge) item;
        Curve curve = edge.GetCurve() as Curve;
        if (!IsLineCurve(curve))
          continue;
        lineCount = lineCount + 1;
        double[] curveParams = (double[]) edge.GetCurveParams2();
        // Elements 6 and 7 of the curve parameters are passed to GetLength2 as the start and end
        // parameters.
        double edgeLength = curve.GetLength2(curveParams[6], curveParams[7]);
        // The strict comparison keeps the first of several edges of equal length.
        if (longestEdge == null || edgeLength > length)
        {
          longestEdge = edge;
          length = edgeLength;
        }
      }
      return longestEdge;
    }

    internal double[] MeasureLoopDistanceRange(Loop2 loop, ModelDoc2 model)
    {
      double[] result = new double[2];
      if (loop == null)
        loop = FindOuterLoop((Face2) null);
      if (loop == null)
        return result;
      double edgeLength = 0.0;
      int lineCount = 0;
      Edge longestEdge = FindNearestEdge(loop, ref edgeLength, ref lineCount);
      double maxDistance = 0.0;
      // Only loops with two to four line edges get a vertex pass; otherwise maxDistance stays 0
      // and the result is [edgeLength, 0].
      if (lineCount == 2 || lineCount == 3 || lineCount == 4)
      {
        object point1 = null;
        object point2 = null;
        object[] vertices = (object[]) loop.GetVertices();
        for (int index = 0; index < vertices.Length; ++index)
        {
          object vertex = vertices[index];
          // Measures each vertex's distance to the longest edge. In a 10 by 4 rectangle, that
          // edge's own vertices give 0 and the opposite ones give 4, so the result is [10, 4].
          double distance = model.ClosestDistance(longestEdge, vertex, out point1, out point2);
          maxDistance = Maximum(maxDistance, distance);
        }
      }
      result[0] = Maximum(edgeLength, maxDistance);
      result[1] = Minimum(edgeLength, maxDistance);
      return result;
    }

    internal double GetRoundedLoopLength(Loop2 loop, int digits)
    {
      if (loop == null)
        loop = FindOuterLoop((Face2) null);
      if (loop == null)
        return 0.0;
      double length = GetLoopLength(loop);
      // A value of -1 selects the converter's default digits, and 20 or more returns the length
      // unrounded.
      if (digits == -1)
        digits = UnitConverter.DefaultDigits;
      if (digits >= 20)
        return length;
      return RoundTo(length, digits);
    }

    /// <summary>
    /// Returns [inner loops, inner loops with exactly one edge], or [-1, -1] for a null face. For
    /// example, two circular holes and one square hole give [3, 2].
    /// </summary>
    internal int[] GetEdgeIndexTable(Face2 face)
    {
      int[] empty = new int[2];
      empty[0] = -1;
      empty[1] = -1;
      if (face == null)
        return empty;
      int innerLoopCount = 0;
      int singleEdgeLoopCount = 0;
      object[] loops = (object[]) face.GetLoops();
      for (int index = 0; index < loops.Length; ++index)
      {
        Loop2 loop = (Loop2) loops[index];
        if (IsOuterLoop(loop))
          continue;
        if (GetEdgeCount2(loop) == 1)
          singleEdgeLoopCount++;
        innerLoopCount++;
      }
      int[] result = new int[2];
      result[0] = innerLoopCount;
      result[1] = singleEdgeLoopCount;
      return result;
    }

    /// <summary>
    /// Sums every edge of the loop, curved ones included, unlike FindNearestEdge, which counts only
    /// lines.
    /// </summary>
    internal static double SumEdgeCurveLengths(object loop)
    {
      double total = 0.0;
      if (loop == null)
        return total;
      object[] edges = (object[]) ((ILoop2) loop).GetEdges();
      for (int index = 0; index < edges.Length; ++index)
      {
        Edge edge = (Edge) edges[index];
        Curve curve = edge.GetCurve() as Curve;
        double[] curveParams = (double[]) edge.GetCurveParams2();
        double length = curve.GetLength2(curveParams[6], curveParams[7]);
        total += length;
      }
      return total;
    }

    internal static double GetFaceArea(object face) => ((IFace2) face).GetArea();

    internal static bool IsPlanarSurface(object surface) => ((ISurface) surface).IsPlane();

    internal static int GetLoopCount2(object face) => ((IFace2) face).GetLoopCount();

    internal static bool IsOuterLoop(object loop) => ((ILoop2) loop).IsOuter();

    internal static bool IsLineCurve(object curve) => ((ICurve) curve).IsLine();

    internal static double Maximum(double first, double second) => Math.Max(first, second);

    internal static double Minimum(double first, double second) => Math.Min(first, second);

    internal static double GetLoopLength(object loop) => SumEdgeCurveLengths(loop);

    internal static double RoundTo(double value, int digits) => Math.Round(value, digits);

    internal static int GetEdgeCount2(object loop) => ((ILoop2) loop).GetEdgeCount();
  }
}
