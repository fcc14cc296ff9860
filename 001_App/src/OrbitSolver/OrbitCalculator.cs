/*
 * Evaluates and inverts tan(x) − x (the involute function) and uses it to build a table of rotated
 * points on the involute of a circle from an OrbitState. ComputeEphemerisTable reads the state
 * through one-line static wrappers and picks one of two branches on SacoEs5dN7. It collects points
 * in an ArrayList, trims and adjusts them, then copies them into a fixed 110-by-2 array with a
 * summary row. The wrappers cast their object argument, so anything but an OrbitState or ArrayList
 * throws InvalidCastException.
 */
namespace OrbitSolver
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;

	internal partial class OrbitCalculator
	{
		/// <summary>
		/// Returns tan(c) − c for c in radians; for example c = 0.5 gives about 0.0463.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double TanDeviation(double c)
		{
			return OrbitSolver.OrbitCalculator.Tangent(c) - c;
		}

		/// <summary>
		/// Same as TanDeviation, but when d is true c is first read as degrees and converted to
		/// radians, so 45 with d true uses about 0.7854.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double TanDeviationInDegrees(double c, bool d)
		{
			bool flag = d;
			if (flag)
			{
				c = c * 3.141592653589793 / 180.0;
			}
			return OrbitSolver.OrbitCalculator.Tangent(c) - c;
		}

		/// <summary>
		/// Inverts tan(x) − x by scanning x upward from 0 and returns the first x whose value
		/// reaches c; it returns 0.0 if no scanned x does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double SolveTangentRoot(double c)
		{
			// The target is narrowed to float, so results match c only to single precision.
			float target = ToFloat(c);
			float start = 0f;
			float found = 0f;
			// Each pass rescans with a tenfold finer step between the last x below the target and
			// the first x above it. For target 0.05, the 0.1 pass stops at 0.6 with start 0.5, and
			// the 0.01 pass narrows this to start 0.51, found 0.52.
			float[] steps = new float[] { 0.1f, 0.01f, 0.001f, 0.0001f, 1E-05f, 1E-06f };
			for (int i = 0; i < steps.Length; i++)
			{
				float step = steps[i];
				// Only the first pass scans the whole range up to just under π/2, where tan grows
				// without bound; later passes stop one step past the previous hit.
				float limit = (i == 0) ? 1.570796f : found + step;
				float x = start;
				while (x <= limit)
				{
					double value = Tangent(x) - x;
					if (value > target)
					{
						// Backing up one step keeps the bracket's lower end below the target for
						// the next, finer pass.
						start = x - step;
						found = x;
						break;
					}
					if (value == target)
					{
						return x;
					}
					x += step;
				}
			}
			// A last pass at 1E-07 brackets the root to one step.
			float last = found + 1E-07f;
			for (float x = start; x <= last; x += 1E-07f)
			{
				double value = Tangent(x) - x;
				if (value > target)
				{
					// Returns the middle of the final 1E-07 bracket, halfway between the last x
					// below the target and the first above it.
					return x - 5E-08;
				}
				if (value == target)
				{
					return x;
				}
			}
			// Reached only when no x in the final pass reaches the target.
			return 0.0;
		}

		/// <summary>
		/// Builds the point table: a rotation angle from the state, a scan along the involute,
		/// branch-specific trimming, then the copy into a 110-by-2 array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double[,] ComputeEphemerisTable(OrbitState c)
		{
			double rotation;
			if (c.SacoEs5dN7)
			{
				double deviation = TanDeviation(GetOrbitAngle(c));
				double ratio = (GetParameter(c) - GetSecondaryTerm(c)) / GetDenominatorTerm(c);
				rotation = ratio - deviation;
			}
			else
			{
				// Uses π/4 minus CvdofBQYNg times tan of the orbit angle, scaled by the
				// eccentricity factor times 2 over Dn, then subtracts the involute of the orbit
				// angle.
				rotation = (0.7853981633974483 - c.CvdofBQYNg * Tangent(GetOrbitAngle(c))) * GetEccentricityFactor(c) * 2.0 / GetDenominatorTerm(c) - TanDeviation(GetOrbitAngle(c));
			}
			// The negated angle turns every generated point the opposite way.
			rotation = -rotation;

			ArrayList points = new ArrayList();
			if (c.SacoEs5dN7)
			{
				double start;
				// Starts the scan at t = 0 when Db is large enough. Otherwise it starts at the
				// arccosine of a ratio, which is NaN if that ratio lies outside [−1, 1].
				if (GetLowerBound(c) > GetFactorF(c) + c.ogiog7dAPE * 2.0 * GetEccentricityFactor(c))
				{
					start = 0.0;
				}
				else
				{
					start = ArcCosine(GetCosineTerm(c) / (GetRadius(c) + c.ogiog7dAPE * GetEccentricityFactor(c)));
				}
				double end = ArcCosine(GetCosineTerm(c) / GetSemiMajorAxis(c));
				// Twenty steps span start to end. Math.Round to 4 places rounds midpoints to even,
				// and a span under 0.0001 can give a step of 0.
				double step = RoundTo((end - start) / 20.0, 4);
				// The scan also stops at t = 2.0 whatever end is, and the count cap below ends it
				// even if the radius test never fires.
				for (double t = start; t < 2.0; t += step)
				{
					Vector2D point = default(Vector2D);
					// (sin t − t cos t, cos t + t sin t) times the cosine term traces the involute
					// of a circle; these two lines rotate that point by the rotation angle.
					point.zkqN8GfWSWM = GetCosineTerm(c) * Cosine(rotation) * (Sine(t) - t * Cosine(t)) - GetCosineTerm(c) * Sine(rotation) * (Cosine(t) + t * Sine(t));
					point.Sa0N8kgWgJH = GetCosineTerm(c) * Sine(rotation) * (Sine(t) - t * Cosine(t)) + GetCosineTerm(c) * Cosine(rotation) * (Cosine(t) + t * Sine(t));
					AddItem(points, (object)point);
					if (SquareRoot(point.zkqN8GfWSWM * point.zkqN8GfWSWM + point.Sa0N8kgWgJH * point.Sa0N8kgWgJH) > GetSemiMajorAxis(c) + GetSpread(c) * 0.5)
					{
						break;
					}
					// Caps this branch at 96 points. Even after one insertion, points stay below
					// row 100, which holds the summary.
					if (GetListCount(points) > 95)
					{
						break;
					}
				}

				// hsuoK3MnSI picks how many points after the first are dropped: 3 up to 8, 4 up to
				// 26, 2 up to 30, 1 from above 30 to 40 (for example 35), and 0 above 40.
				int removeCount = 1;
				if (c.hsuoK3MnSI <= 8.0)
				{
					removeCount = 3;
				}
				else if (c.hsuoK3MnSI <= 26.0)
				{
					removeCount = 4;
				}
				else if (c.hsuoK3MnSI <= 30.0)
				{
					removeCount = 2;
				}
				else if (c.hsuoK3MnSI > 40.0)
				{
					removeCount = 0;
				}
				for (int i = 0; i < removeCount; i++)
				{
					// Always removes index 1, so the first point stays; at least two points must
					// remain for the lookups below.
					RemoveItemAt(points, 1);
				}

				Vector2D first = (Vector2D)GetItemAt(points, 0);
				Vector2D second = (Vector2D)GetItemAt(points, 1);
				Vector2D rootPoint = default(Vector2D);
				ReflectionServices.DocumentHelper helper = new ReflectionServices.DocumentHelper();
				// Gets x from the first two points and the radius, then y from x² + y² = radius²,
				// so the new point lies on that circle.
				rootPoint.zkqN8GfWSWM = EvaluateSegment(helper, first.zkqN8GfWSWM, first.Sa0N8kgWgJH, second.zkqN8GfWSWM, second.Sa0N8kgWgJH, GetRadius(c));
				rootPoint.Sa0N8kgWgJH = SquareRoot(GetRadius(c) * GetRadius(c) - rootPoint.zkqN8GfWSWM * rootPoint.zkqN8GfWSWM);
				// The new point is put in front only if it lies below the current first point in
				// y.
				if (rootPoint.Sa0N8kgWgJH < first.Sa0N8kgWgJH)
				{
					InsertItem(points, 0, (object)rootPoint);
				}
			}
			else
			{
				double start;
				// With Db greater than Da, the scan starts at t = 0; otherwise it starts at
				// acos(Db/Da).
				if (GetLowerBound(c) > GetBoundA(c))
				{
					start = 0.0;
				}
				else
				{
					start = ArcCosine(GetLowerBound(c) / GetBoundA(c));
				}
				double end = ArcCosine(GetCosineTerm(c) / GetRadius(c));
				double step = RoundTo((end - start) / 20.0, 4);
				for (double t = start; t < 2.0; t += step)
				{
					Vector2D point = default(Vector2D);
					point.zkqN8GfWSWM = GetCosineTerm(c) * Cosine(rotation) * (Sine(t) - t * Cosine(t)) - GetCosineTerm(c) * Sine(rotation) * (Cosine(t) + t * Sine(t));
					point.Sa0N8kgWgJH = GetCosineTerm(c) * Sine(rotation) * (Sine(t) - t * Cosine(t)) + GetCosineTerm(c) * Cosine(rotation) * (Cosine(t) + t * Sine(t));
					AddItem(points, (object)point);
					double radius = SquareRoot(point.zkqN8GfWSWM * point.zkqN8GfWSWM + point.Sa0N8kgWgJH * point.Sa0N8kgWgJH);
					if (radius > GetRadius(c) + GetSpread(c) * 0.3)
					{
						break;
					}
					// Caps this branch at 91 points, keeping point rows below the summary row.
					if (GetListCount(points) > 90)
					{
						break;
					}
				}

				// The loop bound is taken once, so every leading point below GetSemiMajorAxis is
				// dropped.
				for (int i = 0, count = GetListCount(points); i < count; i++)
				{
					Vector2D head = (Vector2D)GetItemAt(points, 0);
					if (head.Sa0N8kgWgJH < GetSemiMajorAxis(c))
					{
						RemoveItemAt(points, 0);
					}
				}

				// Every remaining point is lifted in y by 0.03 times QSkonQoB4E; ArrayList holds
				// boxed copies, so each changed point is written back.
				for (int i = 0; i < GetListCount(points); i++)
				{
					Vector2D point = (Vector2D)GetItemAt(points, i);
					point.Sa0N8kgWgJH = point.Sa0N8kgWgJH + 0.03 * c.QSkonQoB4E;
					SetItem(points, i, (object)point);
				}

				Vector2D first = (Vector2D)GetItemAt(points, 0);
				Vector2D second = (Vector2D)GetItemAt(points, 1);
				Vector2D tipPoint = default(Vector2D);
				ReflectionServices.DocumentHelper helper = new ReflectionServices.DocumentHelper();
				// The new point takes its x from the first two points and GetSemiMajorAxis, and
				// its y is fixed at that same value.
				tipPoint.zkqN8GfWSWM = EvaluateSegment(helper, first.zkqN8GfWSWM, first.Sa0N8kgWgJH, second.zkqN8GfWSWM, second.Sa0N8kgWgJH, GetSemiMajorAxis(c));
				tipPoint.Sa0N8kgWgJH = GetSemiMajorAxis(c);
				// If it lies below the first point, it replaces that point rather than being
				// added, so the count is unchanged.
				if (tipPoint.Sa0N8kgWgJH < first.Sa0N8kgWgJH)
				{
					RemoveItemAt(points, 0);
					InsertItem(points, 0, (object)tipPoint);
				}
			}

			// Rows 0 to count − 1 take the points' x and y in columns 0 and 1. Row 100 is a
			// summary, and other rows stay 0.
			double[,] table = new double[110, 2];
			for (int i = 0; i < GetListCount(points); i++)
			{
				Vector2D point = (Vector2D)GetItemAt(points, i);
				ForNeQoYy4gFKVvJpQa0(table, i, 0, point.zkqN8GfWSWM);
				ForNeQoYy4gFKVvJpQa0(table, i, 1, point.Sa0N8kgWgJH);
			}
			// π times Dn divided by the tangent of XEtopV9Sia goes into row 100, column 1.
			double pitch = 3.141592653589793 * GetDenominatorTerm(c) / Tangent(c.XEtopV9Sia);
			ForNeQoYy4gFKVvJpQa0(table, 100, 1, pitch);
			// Stores the last point index, not the count, so three points give 2.
			ForNeQoYy4gFKVvJpQa0(table, 100, 0, GetListCount(points) - 1);
			return table;
		}

		/// <summary>
		/// Each instance runs AppStartup.EnvironmentSetup.Initialize before use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OrbitCalculator()
		{
			InitializeDependencies();
		}

		/// <summary>
		/// Runs AppLauncher.StaticInitializer.Initialize once, before the class is first used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static OrbitCalculator()
		{
			InitializeStatics();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Tangent(double c)
		{
			return Math.Tan(c);
		}

		/// <summary>
		/// Convert.ToSingle rounds to the nearest float and gives infinity for values beyond float
		/// range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ToFloat(double c)
		{
			return Convert.ToSingle(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetOrbitAngle(object c)
		{
			return ((OrbitState)c).ppnyVm80qo();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetParameter(object c)
		{
			return ((OrbitState)c).P;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetSecondaryTerm(object c)
		{
			return ((OrbitState)c).KS2yzbYKHa();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetDenominatorTerm(object c)
		{
			return ((OrbitState)c).Dn;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetEccentricityFactor(object c)
		{
			return ((OrbitState)c).NaWo87Ddq3();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetLowerBound(object c)
		{
			return ((OrbitState)c).Db;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetFactorF(object c)
		{
			return ((OrbitState)c).Df;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetCosineTerm(object c)
		{
			return ((OrbitState)c).HGsyrBay2O();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetRadius(object c)
		{
			return ((OrbitState)c).fXEyQNTCFA();
		}

		/// <summary>
		/// Math.Acos returns NaN for arguments outside [−1, 1], and that NaN flows into the scan
		/// start or end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ArcCosine(double c)
		{
			return Math.Acos(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetSemiMajorAxis(object c)
		{
			return ((OrbitState)c).oa3yH2w2fj();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double RoundTo(double c, int d)
		{
			return Math.Round(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Cosine(double c)
		{
			return Math.Cos(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double Sine(double c)
		{
			return Math.Sin(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddItem(object c, object d)
		{
			return ((ArrayList)c).Add(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double SquareRoot(double c)
		{
			return Math.Sqrt(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetSpread(object c)
		{
			return ((OrbitState)c).C7QyTsmCFP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object c)
		{
			return ((ArrayList)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetBoundA(object c)
		{
			return ((OrbitState)c).Da;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveItemAt(object c, int d)
		{
			((ArrayList)c).RemoveAt(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemAt(object c, int d)
		{
			return ((ArrayList)c)[d];
		}

		/// <summary>
		/// Passes the two points and the radius to AAFNsu9gSrL on the helper; the result is used
		/// only as an x coordinate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double EvaluateSegment(object c, double x1, double y1, double x2, double y2, double radius)
		{
			return ((ReflectionServices.DocumentHelper)c).AAFNsu9gSrL(x1, y1, x2, y2, radius);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertItem(object c, int d, object e)
		{
			((ArrayList)c).Insert(d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItem(object c, int d, object e)
		{
			((ArrayList)c)[d] = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDependencies()
		{
			AppStartup.EnvironmentSetup.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			AppLauncher.StaticInitializer.Initialize();
		}
	}
}
