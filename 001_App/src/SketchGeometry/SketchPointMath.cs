/*
 * Point geometry helpers for SolidWorks sketches: they convert sketch points to model coordinates,
 * apply a transform to a path point, measure 3D distances, pair source points with candidates,
 * extend a line and build a pair of points offset sideways from a segment end. Each interop method
 * passes COM results through dynamic call sites that are created on first use, cached in the two
 * nested static classes and then cast to MathTransform, MathPoint, MathUtility or double[]. One
 * MathUtility in a static field is fetched from the running application the first time
 * GetSketchPointCoordinates runs, and TransformPoint reuses it without fetching it, so that call
 * must come first. The pure math methods work on PathPoint values and use thin wrappers over
 * System.Math.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SketchGeometry
{
    partial class SketchPointMath
    {
         /// <summary>
         /// Math utility shared by GetSketchPointCoordinates, which fills it when it is null, and
         /// TransformPoint, which only reads it; it starts null from the static constructor.
         /// </summary>
         internal static  object MathUtility;
         internal static  bool IsInitialized;
         internal static  bool IsPending;
         internal static  bool IsDirty;
         internal static  int RetryCount;

        /// <summary>
        /// Euclidean distance between two 3D points, built in two steps: first the XY distance,
        /// then that combined with the Z difference, which equals one square root over all three
        /// squared differences. Example: (0,0,0) to (3,4,12) gives 5 in the plane, then sqrt(25 +
        /// 144) = 13. Any exception inside the block returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 internal static  double PointDistance(double x1,double y1,double z1,double x2,double y2,double z2)
{
double deltaY,deltaZ, distance;
try
{
    double deltaX = AbsoluteValue((x2 - x1));
    deltaY = AbsoluteValue((y2 - y1));
    deltaZ = AbsoluteValue((z2 - z1));
    distance = SquareRoot(deltaX*deltaX+deltaY*deltaY);
    distance = SquareRoot(distance*distance+deltaZ*deltaZ);
    return distance;
}
    catch
    {
        return 0;
    }
}

        /// <summary>
        /// Converts a sketch point's own X, Y and Z, which are in sketch space, to model space. It
        /// inverts the sketch's model-to-sketch transform, wraps the coordinates in a MathPoint,
        /// multiplies the point by that inverse and returns the three-element ArrayData. The
        /// argument must be an ISketchPoint, or the first cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 internal static  double[] GetSketchPointCoordinates(object sketchPoint)
{
Sketch sketch;
MathTransform transform;
double[] coordinates;
object pointData;
MathPoint mathPoint;
double[] result;
        sketch=((ISketchPoint)sketchPoint).GetSketch();
        transform=sketch.ModelToSketchTransform;
        if(SketchPointMath.InteropCallSites.InverseTransformSite == null)
        {
            // Each call site is built once, on first use, and then reused; it performs an explicit
            // conversion of the object that the COM call returns to the typed interop interface.
            SketchPointMath.InteropCallSites.InverseTransformSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.MathTransform>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.ConvertExplicit, typeof(SolidWorks.Interop.sldworks.MathTransform), typeof(SketchPointMath)));
        }
        // Inverting gives the sketch-to-model transform, which the point multiplication below
        // needs to carry the point out of sketch space.
        transform=SketchPointMath.InteropCallSites.InverseTransformSite.Target(SketchPointMath.InteropCallSites.InverseTransformSite, transform.Inverse());

        coordinates=new double[3];
        coordinates[0]=GetPointX(sketchPoint);
        coordinates[1]=GetPointY(sketchPoint);
        coordinates[2]=GetPointZ(sketchPoint);
        pointData=coordinates;

        // The utility is fetched from the application only while the static field is still null,
        // so later calls and TransformPoint share the same instance.
        if(MathUtility== null)
        {
            if(SketchPointMath.InteropCallSites.MathUtilitySite == null)
            {
                SketchPointMath.InteropCallSites.MathUtilitySite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.MathUtility>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.ConvertExplicit, typeof(SolidWorks.Interop.sldworks.MathUtility), typeof(SketchPointMath)));
            }
            MathUtility = SketchPointMath.InteropCallSites.MathUtilitySite.Target(SketchPointMath.InteropCallSites.MathUtilitySite, ((ISldWorks)GetSolidWorksApp()).GetMathUtility());
        }
        if(SketchPointMath.InteropCallSites.CreatePointSite == null)
        {
            SketchPointMath.InteropCallSites.CreatePointSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.MathPoint>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.ConvertExplicit, typeof(SolidWorks.Interop.sldworks.MathPoint), typeof(SketchPointMath)));
        }
        // CreatePoint receives the coordinates as an object holding the three-element double
        // array.
        mathPoint=SketchPointMath.InteropCallSites.CreatePointSite.Target(SketchPointMath.InteropCallSites.CreatePointSite, ((IMathUtility)MathUtility).CreatePoint(pointData));
        if(SketchPointMath.InteropCallSites.PointTransformSite == null)
        {
            SketchPointMath.InteropCallSites.PointTransformSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.MathPoint>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.ConvertExplicit, typeof(SolidWorks.Interop.sldworks.MathPoint), typeof(SketchPointMath)));
        }
        mathPoint=SketchPointMath.InteropCallSites.PointTransformSite.Target(SketchPointMath.InteropCallSites.PointTransformSite, mathPoint.MultiplyTransform((MathTransform)transform) );
        if(SketchPointMath.InteropCallSites.CoordinatesSite == null)
        {
            SketchPointMath.InteropCallSites.CoordinatesSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, double[]>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.ConvertExplicit, typeof(double[]), typeof(SketchPointMath)));
        }
        // The transformed point's ArrayData is converted to a double array holding X, Y, Z in
        // model space.
        result=SketchPointMath.InteropCallSites.CoordinatesSite.Target(SketchPointMath.InteropCallSites.CoordinatesSite, mathPoint.ArrayData );
        return result;
    }

        /// <summary>
        /// Applies transform to the three coordinates of point. Only the coordinates are carried
        /// into the result, so its MatchIndex is left at its default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 internal static  SketchPoints.PathPoint TransformPoint(SketchPoints.PathPoint point,object transform)
{
double[] coordinates;
object pointData;
MathPoint mathPoint;
double[] transformed;
SketchPoints.PathPoint result;

        // A null transform passes a resource message, looked up by BoxInt, to ReportError.
        if(transform == null)
        {
            ReportError(BoxInt(438850));
        }

        coordinates =new double[3];
        coordinates[0] = point.X;
        coordinates[1] = point.Y;
        coordinates[2] = point.Z;
        pointData=coordinates;

        if(SketchPointMath.PointCallSites.CreatePointCallSite == null)
        {
            SketchPointMath.PointCallSites.CreatePointCallSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.MathPoint>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.ConvertExplicit, typeof(SolidWorks.Interop.sldworks.MathPoint), typeof(SketchPointMath)));
        }
        // Uses the MathUtility cached by GetSketchPointCoordinates; this method never fetches it,
        // so that method must have run earlier in the process.
        mathPoint=SketchPointMath.PointCallSites.CreatePointCallSite.Target(SketchPointMath.PointCallSites.CreatePointCallSite, ((IMathUtility)MathUtility ).CreatePoint(pointData) );
        if(SketchPointMath.PointCallSites.MultiplyPointSite == null)
        {
            SketchPointMath.PointCallSites.MultiplyPointSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.MathPoint>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.ConvertExplicit, typeof(SolidWorks.Interop.sldworks.MathPoint), typeof(SketchPointMath)));
        }
        mathPoint =SketchPointMath.PointCallSites.MultiplyPointSite.Target(SketchPointMath.PointCallSites.MultiplyPointSite, mathPoint.MultiplyTransform((MathTransform)transform) );
        if(SketchPointMath.PointCallSites.ArrayDataSite== null)
        {
            SketchPointMath.PointCallSites.ArrayDataSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, double[]>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.ConvertExplicit, typeof(double[]), typeof(SketchPointMath)));
        }
        transformed=SketchPointMath.PointCallSites.ArrayDataSite.Target(SketchPointMath.PointCallSites.ArrayDataSite, mathPoint.ArrayData );
        result = default(SketchPoints.PathPoint);
        result.X=transformed[0];
        result.Y=transformed[1];
        result.Z=transformed[2];
        return result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public SketchPointMath()
{
}

        /// <summary>
        /// For each source point this returns the candidate farthest from it, not the nearest. The
        /// result has one entry per source point that has a candidate at a nonzero distance, in
        /// source order, and each entry copies the chosen candidate's MatchIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 internal static  System.Collections.Generic.List<SketchPoints.PathPoint>FindNearestPoints(ref System.Collections.Generic.List<SketchPoints.PathPoint>sourcePoints,ref System.Collections.Generic.List<SketchPoints.PathPoint>candidatePoints,bool matchIndex)
    {
        // Both lists are only read here; neither is reassigned nor modified, and the result is a
        // new list.
        System.Collections.Generic.List<SketchPoints.PathPoint> result =new System.Collections.Generic.List<SketchPoints.PathPoint>();
        for(int sourceIndex = 0; sourceIndex < sourcePoints.Count; sourceIndex ++ )
        {
            SketchPoints.PathPoint source =sourcePoints [sourceIndex],
                    candidate;
            // bestIndex stays -1 unless some candidate lies at a distance greater than zero; such a
            // source point (for example with an empty candidatePoints list) gets no entry.
            int bestIndex = -1, candidateIndex;
            double bestDistance = 0, distance;
                for(candidateIndex = 0; candidateIndex < candidatePoints.Count; candidateIndex ++ )
                {
            candidate = candidatePoints[candidateIndex];
            // With matchIndex set, only candidates whose MatchIndex equals the position of the
            // source point in sourcePoints are compared; otherwise every candidate is.
            if (matchIndex == false || candidate.MatchIndex == sourceIndex) {
                    distance = PointDistance(
                        source.X,
                        source.Y,
                        source.Z,
                        candidate.X,
                        candidate.Y,
                        candidate.Z )
                        ;
                    // Strict comparison with bestDistance starting at 0: a candidate at distance 0
                    // is never chosen, and on a tie the earlier candidate keeps its place.
                    // Example: distances 2, 5, 5 pick candidate index 1.
                    if(distance> bestDistance ) {
                        bestDistance = distance;
                        bestIndex = candidateIndex;
                    }
            }
                }

            if (bestIndex == -1) continue;
            SketchPoints.PathPoint match;

            // A fresh PathPoint is built field by field, so only the candidate's X, Y, Z and
            // MatchIndex are carried over.
            match = default(SketchPoints.PathPoint);
            match.X = candidatePoints[bestIndex].X;
            match.Y = candidatePoints[bestIndex].Y;
            match.Z = candidatePoints[bestIndex].Z;
            match.MatchIndex = candidatePoints[bestIndex].MatchIndex;

            result.Add(match);
        }
        return result;
    }

        /// <summary>
        /// Returns the point on the line from start through end that lies extension beyond end. A
        /// negative extension moves back toward start, and an extension of minus the length gives
        /// start itself. Example: start (0,0,0), end (3,4,0) and extension 5 give length 5, factor
        /// 2 and the point (6,8,0). When start equals end, length is 0 and every result coordinate
        /// is NaN. The result's MatchIndex is left at its default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 internal static  SketchPoints.PathPoint InterpolatePoint(SketchPoints.PathPoint start,SketchPoints.PathPoint end,double extension)
    {
    double deltaX,
        deltaY,
        deltaZ,
        planarLength,
        length,
        factor;
        deltaX = end.X - start.X;
        deltaY = end.Y - start.Y;
        deltaZ = end.Z - start.Z;
        planarLength = SquareRoot(deltaX* deltaX + deltaY* deltaY);
        length = SquareRoot(planarLength* planarLength + deltaZ* deltaZ);
        // Scaling the whole delta by (length + extension) / length keeps the direction and sets
        // the distance from start to length + extension.
        factor = (length + extension) / length;

        SketchPoints.PathPoint result = default (SketchPoints.PathPoint);

        result.X = start.X + deltaX* factor;
        result.Y = start.Y + deltaY* factor;
        result.Z = start.Z + deltaZ* factor;
        return result;
    }

        /// <summary>
        /// Returns two points packed as six values, first X, Y, Z, then second X, Y, Z. They lie on
        /// either side of end at distance offset, perpendicular to the segment in the XY plane, and
        /// both sit at end.Z. Segments parallel to a main axis are handled first with plain axis
        /// shifts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 internal static  double[] ComputeSegmentCoordinates(SketchPoints.PathPoint start,SketchPoints.PathPoint end,double offset)
    {
    double[] result;
    double deltaX,
        deltaY,
        deltaZ,
        planarLength,
        radius,
        angle,
        offsetAngle,
        firstX,
        firstY,
        secondX,
        secondY;
        result =new double[6];
        deltaX = end.X - start.X;
        deltaY = end.Y - start.Y;
        deltaZ = end.Z - start.Z;

        // Covers a segment along Z (no X or Y change) and one along X (no Y or Z change); both get
        // end shifted by plus and minus offset in Y. A zero-length segment also lands here.
        if ((deltaX == 0 && deltaY == 0) || (deltaY == 0 && deltaZ == 0))
        {
            result[0] = end.X;
            result[1] = end.Y + offset;
            result[2] = end.Z;
            result[3] = end.X;
            result[4] = end.Y - offset;
            result[5] = end.Z;
            return result;
        }

        // A segment along Y only: end is shifted by plus and minus offset in X.
        if (deltaX == 0 && deltaZ == 0)
        {
            result[0] = end.X + offset;
            result[1] = end.Y;
            result[2] = end.Z;
            result[3] = end.X - offset;
            result[4] = end.Y;
            result[5] = end.Z;
            return result;
        }

        // General case: radius is the distance from start to a point offset sideways from end's XY
        // position, and offsetAngle is the angle that this sideways step makes at start. Example:
        // start (0,0,0), end (4,0,2), offset 3 give planarLength 4, radius 5, angle 0 and
        // offsetAngle asin(0.6), so the points are (4,-3,2) and (4,3,2).
        planarLength = SquareRoot(deltaX * deltaX + deltaY * deltaY);
        radius = SquareRoot(offset * offset + planarLength * planarLength);
        // Atan2 gives the angle in any quadrant; when deltaX is positive the angle is recomputed
        // as Atan(deltaY / deltaX), which gives the same value in that half-plane.
        angle = System.Math.Atan2(deltaY, deltaX);
        if (deltaX > 0)
        {
            angle = ArcTangent(deltaY / deltaX);
        }
        offsetAngle = 0;
        // Radius is 0 only when offset and planarLength are both 0, which the axis cases above
        // already catch; the guard keeps offset / radius from dividing by zero.
        if (radius > 0)
        {
            offsetAngle = ArcSine(offset / radius);
        }
        // Subtracting offsetAngle turns clockwise, so for a positive offset the first point lies
        // to the right of the direction from start to end and the second to the left; a negative
        // offset swaps them.
        firstX = Cosine(angle - offsetAngle) * radius;
        firstY = Sine(angle - offsetAngle) * radius;
        secondX = Cosine(angle + offsetAngle) * radius;
        secondY = Sine(angle + offsetAngle) * radius;
        result[0] = start.X + firstX;
        result[1] = start.Y + firstY;
        // Both points take end.Z, so the sideways step stays in the XY plane whatever the
        // segment's slope.
        result[2] = end.Z;
        result[3] = start.X + secondX;
        result[4] = start.Y + secondY;
        result[5] = end.Z;
        return result;
    }

        /// <summary>
        /// Sets the shared state before first use: no cached math utility, IsInitialized true,
        /// IsPending and IsDirty false and RetryCount 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static   SketchPointMath()
{
    MathUtility = null;
    IsInitialized = true;
    IsPending = false;
    IsDirty = false;
    RetryCount = 0;
}

        /// <summary>
        /// Thin wrappers over System.Math, used by PointDistance, InterpolatePoint and
        /// ComputeSegmentCoordinates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static   double AbsoluteValue(double value)
{return System.Math.Abs(value);
}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static   double SquareRoot(double value)
{return System.Math.Sqrt(value);
}
        /// <summary>
        /// These three read the sketch-space coordinates of a point; the object must be an
        /// ISketchPoint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static   double GetPointX(object sketchPoint)
{return((ISketchPoint)sketchPoint).X;
}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static   double GetPointY(object sketchPoint)
{return((ISketchPoint)sketchPoint).Y;
}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static   double GetPointZ(object sketchPoint)
{return((ISketchPoint)sketchPoint).Z;
}
        /// <summary>
        /// Returns the application object from the session manager; GetSketchPointCoordinates casts
        /// it to ISldWorks to obtain the math utility.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static   object GetSolidWorksApp()
{return BinderServices.SolidWorksSessionManager.s5ck040Qxm2();
}
        /// <summary>
        /// Returns the resource string looked up by the given number, typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static   object BoxInt(int value)
{return Resources.ResourceLookup.GetString(value);
}
        /// <summary>
        /// Passes the message to ShellHelpers.ProcessLauncher.RunSimple; TransformPoint uses it for
        /// a null transform.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static   void ReportError(object message)
{ShellHelpers.ProcessLauncher.RunSimple(message);
}
        /// <summary>
        /// Arc tangent and arc sine return radians, which Cosine and Sine then take in
        /// ComputeSegmentCoordinates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static   double ArcTangent(double value)
{return System.Math.Atan(value);
}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static   double ArcSine(double value)
{return System.Math.Asin(value);
}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static   double Cosine(double value)
{return System.Math.Cos(value);
}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static   double Sine(double value)
{return System.Math.Sin(value);
}
        /// <summary>
        /// Call sites cached for GetSketchPointCoordinates; each starts null, is created on the
        /// first call and is then reused.
        /// </summary>
        private static class InteropCallSites
    {
         internal static   System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite,object,SolidWorks.Interop.sldworks.MathTransform>> InverseTransformSite;

    internal static   System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite,object,SolidWorks.Interop.sldworks.MathUtility>> MathUtilitySite;

    internal static   System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite,object,SolidWorks.Interop.sldworks.MathPoint>> CreatePointSite;

    internal static   System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite,object,SolidWorks.Interop.sldworks.MathPoint>> PointTransformSite;

    internal static   System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite,object,double[]>> CoordinatesSite;
    }
        /// <summary>
        /// A separate set of cached call sites used only by TransformPoint, filled the same way on
        /// first use.
        /// </summary>
        private static class PointCallSites
    {
        internal static   System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite,object,SolidWorks.Interop.sldworks.MathPoint>> CreatePointCallSite;

    internal static   System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite,object,SolidWorks.Interop.sldworks.MathPoint>> MultiplyPointSite;

    internal static   System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite,object,double[]>> ArrayDataSite;
    }
    }
}
