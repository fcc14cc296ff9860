/*
 * Provides 2D and 3D point arithmetic: distances, points along a segment, a segment crossing test,
 * and solving a line given by two points. The instance methods work on plain doubles and call
 * small static helpers that wrap Math and string operations. The static constructor runs the
 * embedded resource initializer before any member is used. The distance formatter falls back to a
 * message table entry if it throws.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Geometry
{
	internal class GeometryMath
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GeometryMath()
		{
			GeometryMath.InitializeStatics();
		}

		/// <summary>
		/// Moves a fixed distance along the segment, not a fraction of it, because the direction is
		/// divided by the segment length. Example: start (0,0), end (3,4) and offset 10 give length
		/// 5 and the point (6,8). If start equals end, the length is 0 and the result is NaN.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double[] OffsetPointByRatio(double startX, double startY, double endX, double endY, double offset)
		{
			double length = ComputeEuclideanDistance(startX, startY, endX, endY);
			double deltaX = endX - startX;
			double deltaY = endY - startY;
			double offsetX = offset * deltaX / length;
			double offsetY = offset * deltaY / length;
			double[] point = new double[2];
			point[0] = startX + offsetX;
			point[1] = startY + offsetY;
			return point;
		}

		/// <summary>
		/// Computes 3D distance in two steps: first the planar hypotenuse, then that hypotenuse
		/// combined with the z difference. Example: (0,0,0) to (1,2,2) gives sqrt(5), then
		/// sqrt(5+4) = 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double ComputePairDistance(double x1, double y1, double z1, double x2, double y2, double z2)
		{
			try
			{
				double deltaX = GeometryMath.AbsoluteValue(x2 - x1);
				double deltaY = GeometryMath.AbsoluteValue(y2 - y1);
				double deltaZ = GeometryMath.AbsoluteValue(z2 - z1);
				double distance = GeometryMath.SquareRoot(deltaX * deltaX + deltaY * deltaY);
				distance = GeometryMath.SquareRoot(distance * distance + deltaZ * deltaZ);
				return distance;
			}
			catch
			{
				return 0.0;
			}
		}

		/// <summary>
		/// Interpolates linearly: ratio 0 returns the first point, 1 the second, and values outside
		/// 0..1 extrapolate. Example: (0,0,0), (2,4,6) and 0.5 give (1,2,3).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double[] ComputeOffsetVector(double x1, double y1, double z1, double x2, double y2, double z2, double ratio)
		{
			double[] result = new double[3];
			double deltaX = x2 - x1;
			double deltaY = y2 - y1;
			double deltaZ = z2 - z1;
			double factor = ratio;
			result[0] = x1 + deltaX * factor;
			result[1] = y1 + deltaY * factor;
			result[2] = z1 + deltaZ * factor;
			return result;
		}

		/// <summary>
		/// Both arrays need at least three entries; a shorter or null array throws and ends in the
		/// catch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string FormatRoundedValue(double[] first, double[] second)
		{
			try
			{
				double x1 = first[0];
				double y1 = first[1];
				double z1 = first[2];
				double x2 = second[0];
				double y2 = second[1];
				double z2 = second[2];
				double deltaX = GeometryMath.AbsoluteValue(x1 - x2);
				double deltaY = GeometryMath.AbsoluteValue(y1 - y2);
				double deltaZ = GeometryMath.AbsoluteValue(z1 - z2);
				double value = GeometryMath.SquareRoot(deltaX * deltaX + deltaY * deltaY);
				value = GeometryMath.SquareRoot(value * value + deltaZ * deltaZ);
				// Scaling by 1000 and adding just under one half makes the later cut at the
				// decimal point round. Example: 1.2346 becomes 1235.0999999 and yields "1235". An
				// exact half, 1234.5, becomes 1234.9999999 and rounds down to "1234".
				value *= 1000.0;
				value += 0.4999999;
				// Invariant culture guarantees that '.' is the separator the next step searches
				// for.
				string text = value.ToString(CultureInfo.InvariantCulture);
				if (GeometryMath.IndexOfChar(text, '.') != -1)
				{
					text = (string)GeometryMath.RemoveFrom(text, GeometryMath.IndexOfChar(text, '.'));
				}
				return text;
			}
			catch
			{
				return (string)GeometryMath.LookupMessage(18348);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double ComputeEuclideanDistance(double x1, double y1, double x2, double y2)
		{
			double deltaX = x2 - x1;
			deltaX *= deltaX;
			double deltaY = y2 - y1;
			deltaY *= deltaY;
			return GeometryMath.SquareRoot(deltaX + deltaY);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool SegmentsIntersect(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4)
		{
			// These are computed before the vertical checks, so a vertical segment gets infinite
			// or NaN values. Only the non-vertical segment's values are used in those branches.
			double slope1 = (y2 - y1) / (x2 - x1);
			double intercept1 = y1 - (y2 - y1) * x1 / (x2 - x1);
			double slope2 = (y4 - y3) / (x4 - x3);
			double intercept2 = y3 - (y4 - y3) * x3 / (x4 - x3);
			// A vertical segment (equal x) has no slope form: it is tested against the other
			// segment's line at its x. Two vertical segments are parallel.
			if (x1 == x2 && x3 == x4)
			{
				return false;
			}
			if (x1 == x2)
			{
				return App.Geometry.ShapeMath.VerticalCrosses(x1, y1, y2, x3, x4, slope2 * x1 + intercept2);
			}
			if (x3 == x4)
			{
				return App.Geometry.ShapeMath.VerticalCrosses(x3, y3, y4, x1, x2, slope1 * x3 + intercept1);
			}
			// Equal slopes mean parallel or collinear lines, so even overlapping collinear
			// segments return false.
			if (slope1 == slope2)
			{
				return false;
			}
			// This is the x where the two lines meet. The point lies on both segments only if x
			// falls inside both x ranges, with endpoints included. Example: (0,0)-(2,2) and
			// (0,2)-(2,0) give x = 2/2 = 1, so the result is true.
			double x = (intercept2 - intercept1) / (slope1 - slope2);
			if (x > GeometryMath.Maximum(x1, x2))
			{
				return false;
			}
			if (x < GeometryMath.Minimum(x1, x2))
			{
				return false;
			}
			if (x > GeometryMath.Maximum(x3, x4))
			{
				return false;
			}
			if (x < GeometryMath.Minimum(x3, x4))
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double SolveLineX(double c, double d, double e, double o, double @as)
		{
			double num = (o - d) / (e - c);
			double num2 = d - (o - d) * c / (e - c);
			return (@as - num2) / num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double EvaluateLineY(double c, double d, double e, double o, double @as)
		{
			double num = (o - d) / (e - c);
			double num2 = d - (o - d) * c / (e - c);
			return num * @as + num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double AbsoluteValue(double c)
		{
			return Math.Abs(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double SquareRoot(double c)
		{
			return Math.Sqrt(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object c, char d)
		{
			return ((string)c).IndexOf(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveFrom(object c, int d)
		{
			return ((string)c).Remove(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupMessage(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Maximum(double c, double d)
		{
			return Math.Max(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Minimum(double c, double d)
		{
			return Math.Min(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
