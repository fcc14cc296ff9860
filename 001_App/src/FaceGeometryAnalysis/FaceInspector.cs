/*
 * Wraps one SolidWorks face and measures it. The constructor stores the face, its area and whether
 * its surface is a plane. Instance methods that get a null loop or face fall back to that stored
 * face, except CountInnerLoops. FindOuterLoop picks a loop, FindEdgeOnLoop finds its longest
 * straight edge, and MeasureLoopDistances measures from that edge to the loop's vertices to get a
 * length and width pair. The static helpers cast object arguments to interop interfaces and
 * forward one call each.
 */
using System;
using System.Runtime.CompilerServices;

namespace FaceGeometryAnalysis
{
    internal partial class FaceInspector
    {
        /// <summary>
        /// Set only when the constructor gets a non-null face; it stays null otherwise.
        /// </summary>
        internal object Face;

        /// <summary>
        /// Stays 0 when the constructor gets a null face.
        /// </summary>
        internal double Area;

        internal bool IsPlanar;

        internal double Tolerance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FaceInspector(SolidWorks.Interop.sldworks.Face2 face)
        {
            // Set before the null check, so an inspector built from null reports planar, with zero
            // Area and a null Face.
            IsPlanar = true;
            if (face == null)
            {
                return;
            }

            Face = face;
            Area = GetFaceArea(Face);
            // The surface comes from the stored Face, and IsPlanar then takes that surface's
            // IsPlane result.
            SolidWorks.Interop.sldworks.Surface surface = (SolidWorks.Interop.sldworks.Surface)((SolidWorks.Interop.sldworks.IFace2)Face).GetSurface();
            IsPlanar = IsPlanarSurface(surface);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SolidWorks.Interop.sldworks.Loop2 FindOuterLoop(SolidWorks.Interop.sldworks.Face2 face)
        {
            if (face == null)
            {
                face = (SolidWorks.Interop.sldworks.Face2)Face;
            }

            // With exactly one loop, that loop is returned without checking IsOuter. Otherwise the
            // first loop reporting IsOuter wins, and null means none did.
            int count = CountLoops(face);
            if (count == 1)
            {
                return (SolidWorks.Interop.sldworks.Loop2)face.GetFirstLoop();
            }

            object[] loops = (object[])face.GetLoops();
            foreach (object value in loops)
            {
                SolidWorks.Interop.sldworks.Loop2 loop = (SolidWorks.Interop.sldworks.Loop2)value;
                if (IsOuterLoop(loop))
                {
                    return loop;
                }
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SolidWorks.Interop.sldworks.Edge FindEdgeOnLoop(SolidWorks.Interop.sldworks.Loop2 loop, ref double length, ref int lineCount)
        {
            // Both outputs are reset first, so callers get 0 and 0 when the loop is missing or has
            // no straight edges.
            length = 0.0;
            lineCount = 0;
            SolidWorks.Interop.sldworks.Edge actualEdge = null;
            if (loop == null)
            {
                loop = FindOuterLoop(null);
            }

            if (loop == null)
            {
                length = 0.0;
                return null;
            }

            object[] edges = (object[])loop.GetEdges();
            foreach (object value in edges)
            {
                SolidWorks.Interop.sldworks.Edge edge = (SolidWorks.Interop.sldworks.Edge)value;
                SolidWorks.Interop.sldworks.Curve curve = edge.GetCurve() as SolidWorks.Interop.sldworks.Curve;
                // Edges whose curve is not a line are skipped and not counted in lineCount.
                if (!IsLineCurve(curve))
                {
                    continue;
                }

                lineCount++;
                // Indices 6 and 7 are passed to GetLength2 as the parameter range, giving this
                // edge's length.
                double[] parameters = (double[])edge.GetCurveParams2();
                double edgeLength = curve.GetLength2(parameters[6], parameters[7]);
                // The first line edge is always taken, and later ones replace it only if strictly
                // longer. For lengths 0.05, 0.08 and 0.08, the second edge is kept with length
                // 0.08.
                if (actualEdge == null || edgeLength > length)
                {
                    actualEdge = edge;
                    length = edgeLength;
                }
            }

            return actualEdge;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double[] MeasureLoopDistances(SolidWorks.Interop.sldworks.Loop2 loop, SolidWorks.Interop.sldworks.ModelDoc2 model)
        {
            // Both entries stay 0 when no loop can be found.
            double[] distances = new double[2];
            if (loop == null)
            {
                loop = FindOuterLoop(null);
            }

            if (loop == null)
            {
                return distances;
            }

            double length = 0.0;
            int lineCount = 0;
            SolidWorks.Interop.sldworks.Edge edge = FindEdgeOnLoop(loop, ref length, ref lineCount);
            double width = 0.0;
            // Width is measured only for loops with two to four straight edges. Otherwise width
            // stays 0 and the result is {length, 0}.
            if (lineCount == 2 || lineCount == 3 || lineCount == 4)
            {
                object point1;
                object point2;
                object[] vertices = (object[])loop.GetVertices();
                foreach (object vertex in vertices)
                {
                    // Width becomes the largest closest distance from the longest edge to any
                    // vertex of the loop. Vertices lying on that edge add 0.
                    double distance = model.ClosestDistance(edge, vertex, out point1, out point2);
                    width = Larger(width, distance);
                }
            }

            // The larger value always goes first. With an edge of 0.1 and a farthest vertex at
            // 0.04 the result is {0.1, 0.04}, and if width exceeded length the two would swap.
            distances[0] = Larger(length, width);
            distances[1] = Smaller(length, width);
            return distances;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double MeasureRoundedDistance(SolidWorks.Interop.sldworks.Loop2 loop, int decimals)
        {
            if (loop == null)
            {
                loop = FindOuterLoop(null);
            }

            if (loop == null)
            {
                return 0.0;
            }

            // Sums every edge of the loop, straight or curved, so this is the loop's full
            // perimeter.
            double result = GetLoopLength(loop);
            // -1 selects the default precision from CultureProvider.UnitFormatter.
            if (decimals == -1)
            {
                decimals = CultureProvider.UnitFormatter.DefaultPrecision;
            }

            // A precision of 20 or more returns the raw sum. Otherwise a sum of 0.123456 with 3
            // decimals gives 0.123.
            if (decimals >= 20)
            {
                return result;
            }

            return RoundTo(result, decimals);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int[] CountInnerLoops(SolidWorks.Interop.sldworks.Face2 face)
        {
            // A null face gives {-1, -1}, and unlike the other methods there is no fallback to the
            // stored Face.
            if (face == null)
            {
                int[] empty = new int[2];
                empty[0] = -1;
                empty[1] = -1;
                return empty;
            }

            int innerLoops = 0;
            int roundLoops = 0;
            object[] loops = (object[])face.GetLoops();
            foreach (object value in loops)
            {
                SolidWorks.Interop.sldworks.Loop2 loop = (SolidWorks.Interop.sldworks.Loop2)value;
                if (IsOuterLoop(loop))
                {
                    continue;
                }

                // Single-edge loops count in both totals, so result[1] never exceeds result[0]. A
                // face with one outer loop and three inner loops, two of them single-edge, gives
                // {3, 2}.
                if (CountEdges(loop) == 1)
                {
                    roundLoops++;
                }

                innerLoops++;
            }

            int[] result = new int[2];
            result[0] = innerLoops;
            result[1] = roundLoops;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double SumEdgeLengths(object loop)
        {
            double num = 0.0;
            if (loop == null)
            {
                return num;
            }

            // The loop arrives as object and is cast to ILoop2. Every edge is included whatever
            // its curve type, using the same parameter indices as FindEdgeOnLoop.
            object[] edges = (object[])((SolidWorks.Interop.sldworks.ILoop2)loop).GetEdges();
            foreach (object value in edges)
            {
                SolidWorks.Interop.sldworks.Edge edge = (SolidWorks.Interop.sldworks.Edge)value;
                SolidWorks.Interop.sldworks.Curve curve = edge.GetCurve() as SolidWorks.Interop.sldworks.Curve;
                double[] array = (double[])edge.GetCurveParams2();
                num += curve.GetLength2(array[6], array[7]);
            }

            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFaceArea(object face)
        {
            return ((SolidWorks.Interop.sldworks.IFace2)face).GetArea();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPlanarSurface(object surface)
        {
            return ((SolidWorks.Interop.sldworks.ISurface)surface).IsPlane();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountLoops(object face)
        {
            return ((SolidWorks.Interop.sldworks.IFace2)face).GetLoopCount();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsOuterLoop(object loop)
        {
            return ((SolidWorks.Interop.sldworks.ILoop2)loop).IsOuter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLineCurve(object curve)
        {
            return ((SolidWorks.Interop.sldworks.ICurve)curve).IsLine();
        }

        /// <summary>
        /// Larger and Smaller order length and width in MeasureLoopDistances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Larger(double first, double second)
        {
            return Math.Max(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Smaller(double first, double second)
        {
            return Math.Min(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetLoopLength(object loop)
        {
            // Forwards to SumEdgeLengths, so a null loop yields 0.
            return SumEdgeLengths(loop);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundTo(double value, int decimals)
        {
            return Math.Round(value, decimals);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountEdges(object loop)
        {
            // CountInnerLoops uses this count to pick out loops made of a single edge.
            return ((SolidWorks.Interop.sldworks.ILoop2)loop).GetEdgeCount();
        }
    }
}
