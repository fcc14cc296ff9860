/*
 * Computes planar and spatial line measurements from raw coordinate doubles: lengths, points along
 * a line, segment intersection and solving a line's equation for x or y. Planar methods build on
 * ComputeLineLength or on a slope-intercept form taken from two points. Spatial distances are a
 * planar hypotenuse extended by the z difference. Small static wrappers supply the Math and string
 * calls, and the two methods that catch exceptions return a fallback value instead of throwing.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Geometry.Lines
{
	internal partial class LineGeometry
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double[] ComputeEndpoints(double startX, double startY, double endX, double endY, double distance)
		{
			// Returns, as {x, y}, the point lying distance units from the start toward the end,
			// found by scaling the delta by distance over length. For (0,0) to (3,4) with distance
			// 10, the length is 5 and the offsets are 6 and 8, giving (6,8). A negative distance
			// moves away from the end.
			double length = ComputeLineLength(startX, startY, endX, endY);
			double deltaX = endX - startX;
			double deltaY = endY - startY;
			double offsetX = distance * deltaX / length;
			double offsetY = distance * deltaY / length;
			double[] result = new double[2];
			result[0] = startX + offsetX;
			result[1] = startY + offsetY;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double MeasureSegmentLength(double startX, double startY, double startZ, double endX, double endY, double endZ)
		{
			try
			{
				double deltaX = AbsoluteValue(endX - startX);
				double deltaY = AbsoluteValue(endY - startY);
				double deltaZ = AbsoluteValue(endZ - startZ);
				double length = SquareRoot(deltaX * deltaX + deltaY * deltaY);
				// Squaring the planar root recovers dx²+dy², so this is the full spatial distance;
				// for (0,0,0) to (2,3,6) it gives sqrt(13+36) = 7.
				length = SquareRoot(length * length + deltaZ * deltaZ);
				return length;
			}
			catch
			{
				// Any exception during the computation yields a length of zero.
				return 0.0;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double[] ComputeScaledPoints(double startX, double startY, double startZ, double endX, double endY, double endZ, double factor)
		{
			// Linear interpolation, where factor 0 gives the start, 1 the end and 0.5 the
			// midpoint, while values outside 0..1 extrapolate beyond the segment.
			double[] result = new double[3];
			double deltaX = endX - startX;
			double deltaY = endY - startY;
			double deltaZ = endZ - startZ;
			result[0] = startX + deltaX * factor;
			result[1] = startY + deltaY * factor;
			result[2] = startZ + deltaZ * factor;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string FormatCoordinates(double[] first, double[] second)
		{
			try
			{
				// Both arrays need at least three entries ordered x, y, z, and a shorter or null
				// array throws into the catch below.
				double firstX = first[0];
				double firstY = first[1];
				double firstZ = first[2];
				double secondX = second[0];
				double secondY = second[1];
				double secondZ = second[2];
				double deltaX = AbsoluteValue(firstX - secondX);
				double deltaY = AbsoluteValue(firstY - secondY);
				double deltaZ = AbsoluteValue(firstZ - secondZ);
				double distance = SquareRoot(deltaX * deltaX + deltaY * deltaY);
				distance = SquareRoot(distance * distance + deltaZ * deltaZ);
				// Scales to thousandths, then adds just under one half so that cutting at the
				// decimal point rounds to the nearest whole number; 0.0012345 becomes 1.2345, then
				// 1.7344999, then "1".
				distance *= 1000.0;
				distance += 0.4999999;
				// Invariant culture keeps '.' as the decimal separator that is searched for next.
				string result = distance.ToString(CultureInfo.InvariantCulture);
				if (IndexOfChar(result, '.') != -1)
				{
					result = (string)TruncateString(result, IndexOfChar(result, '.'));
				}
				return result;
			}
			catch
			{
				// On any exception, a message looked up by id is returned in place of the number.
				return (string)LookupMessage(8932);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double ComputeLineLength(double startX, double startY, double endX, double endY)
		{
			double deltaX = endX - startX;
			deltaX *= deltaX;
			double deltaY = endY - startY;
			deltaY *= deltaY;
			return SquareRoot(deltaX + deltaY);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool DoSegmentsIntersect(double firstStartX, double firstStartY, double firstEndX, double firstEndY, double secondStartX, double secondStartY, double secondEndX, double secondEndY)
		{
			// Builds y = slope*x + intercept for each segment; values from a vertical segment are
			// never read, because the branches below route around them.
			double firstSlope = (firstEndY - firstStartY) / (firstEndX - firstStartX);
			double firstIntercept = firstStartY - (firstEndY - firstStartY) * firstStartX / (firstEndX - firstStartX);
			double secondSlope = (secondEndY - secondStartY) / (secondEndX - secondStartX);
			double secondIntercept = secondStartY - (secondEndY - secondStartY) * secondStartX / (secondEndX - secondStartX);
			// A vertical segment has no slope form: it is tested against the other segment's line
			// at its x. Two vertical segments are parallel.
			if (firstEndX == firstStartX && secondEndX == secondStartX)
			{
				return false;
			}
			if (firstEndX == firstStartX)
			{
				return App.Geometry.ShapeMath.VerticalCrosses(firstStartX, firstStartY, firstEndY, secondStartX, secondEndX, secondSlope * firstStartX + secondIntercept);
			}
			if (secondEndX == secondStartX)
			{
				return App.Geometry.ShapeMath.VerticalCrosses(secondStartX, secondStartY, secondEndY, firstStartX, firstEndX, firstSlope * secondStartX + firstIntercept);
			}
			// Parallel lines, including coincident ones, count as not intersecting.
			if (firstSlope == secondSlope)
			{
				return false;
			}
			// The crossing point lies on both lines, so checking its x against each segment's x
			// range is enough. For (0,0)-(2,2) and (0,2)-(2,0), the slopes are 1 and -1 and the
			// intercepts 0 and 2, so x = 1 lies inside both ranges and the result is true.
			double x = (secondIntercept - firstIntercept) / (firstSlope - secondSlope);
			if (x > Maximum(firstStartX, firstEndX))
			{
				return false;
			}
			if (x < Minimum(firstStartX, firstEndX))
			{
				return false;
			}
			if (x > Maximum(secondStartX, secondEndX))
			{
				return false;
			}
			if (x < Minimum(secondStartX, secondEndX))
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double SolveXForY(double c, double d, double e, double o, double r)
		{
			// Builds the line through (c,d) and (e,o) and returns the x where y equals r; for
			// (0,1) and (2,5) the slope is 2 and the intercept 1, so r = 5 gives x = 2.
			double a = (o - d) / (e - c);
			double i = d - (o - d) * c / (e - c);
			return (r - i) / a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double SolveYForX(double c, double d, double e, double o, double r)
		{
			// Uses the same line as SolveXForY but evaluates y at x = r; with (0,1) and (2,5), r =
			// 1 gives 3.
			double a = (o - d) / (e - c);
			double i = d - (o - d) * c / (e - c);
			return a * r + i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LineGeometry()
		{
			InitializeDependencies();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static LineGeometry()
		{
			InitializeStatics();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double AbsoluteValue(double value)
		{
			return Math.Abs(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double SquareRoot(double value)
		{
			return Math.Sqrt(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object text, char value)
		{
			// Casts the argument to string, so any other object type throws InvalidCastException.
			return ((string)text).IndexOf(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TruncateString(object text, int startIndex)
		{
			// Keeps only the characters before startIndex.
			return ((string)text).Remove(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupMessage(int id)
		{
			return Resources.ResourceLookup.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Maximum(double first, double second)
		{
			return Math.Max(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Minimum(double first, double second)
		{
			return Math.Min(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDependencies()
		{
			Bootstrap4.EntryStub.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			Startup5.StaticInitializer.Initialize();
		}
	}
}
