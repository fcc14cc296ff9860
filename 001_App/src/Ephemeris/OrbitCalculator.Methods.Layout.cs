/*
 * Generates the 2D outline points of one helical gear tooth flank and packs them, together with
 * the helix lead, into a fixed numeric table. ComputeStateTable reads the gear's dimensions
 * through the one-line Read* accessors. It rotates an involute curve, unrolled from the base
 * radius, by a phase angle built on TanResidual, and samples it in roll steps until a radius limit
 * or a point cap is reached. The samples are then trimmed and given one solved end point on the
 * root circle (external gears) or the tip circle (internal gears) before being copied into the
 * table. FindTangentRoot inverts TanResidual by a refining grid search and shares no state with
 * the rest.
 */
#pragma warning disable
using System;
using System.Collections;
using HelicalGearing;
using Geometry;
using Geometry.Bounds;

namespace Ephemeris
{
    internal partial class OrbitCalculator
    {
        /// <summary>
        /// Returns tan(c) − c, the involute function of an angle in radians; it is 0 at c = 0 and
        /// grows without bound toward π/2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal double TanResidual(double c)
        {
            return Tan(c) - c;
        }

        /// <summary>
        /// Same residual as TanResidual, but when d is true c is read as degrees first; for
        /// example, 180 becomes π, giving tan(π) − π ≈ −π.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal double TanResidualInDegrees(double c, bool d)
        {
            if (d)
            {
                c = c * Math.PI / 180;
            }
            return Tan(c) - c;
        }

        /// <summary>
        /// Inverts tan(t) − t = c by scanning t with steps shrinking tenfold from 0.1 to 1e-7. Each
        /// level stops at the first t whose residual exceeds the target and brackets [t − step, t].
        /// The next level rescans that bracket one step past its end, so float drift in t cannot
        /// skip it. For example, target 0.014904: level 0 stops at 0.4 (residual 0.0228) and
        /// brackets [0.3, 0.4]; level 1 then brackets [0.34, 0.35]. The result is near 0.34907. It
        /// returns 0 if no level ever exceeds the target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal double FindTangentRoot(double c)
        {
            // Comparisons run at float precision, so the exact-equality exit below fires only when
            // the residual rounds to the same float.
            float target = ToFloat(c);
            float[] steps = { 0.1f, 0.01f, 0.001f, 0.0001f, 1E-05f, 1E-06f, 1E-07f };
            float lower = 0f;
            float upper = 0f;

            for (int level = 0; level < steps.Length; level++)
            {
                float step = steps[level];
                // The first scan stops just below π/2, where tan would be infinite.
                float limit = level == 0 ? 1.570796f : upper + step;
                float t = lower;
                while (t <= limit)
                {
                    double residual = Tan(t) - t;
                    if (residual > target)
                    {
                        if (level == steps.Length - 1)
                        {
                            // At the finest level the answer is the midpoint of the last 1e-7
                            // bracket.
                            return t - 5E-08;
                        }
                        lower = t - step;
                        upper = t;
                        break;
                    }
                    if (residual == target)
                    {
                        return t;
                    }
                    t += step;
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Row i (below 100) of the result holds x and y of flank point i. Row 100 holds the last
        /// point index in column 0 and the lead in column 1. All other cells stay 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal double[,] ComputeStateTable(HelicalGear c)
        {
            // Phase rotation applied to every involute point. The internal branch uses π/4 less
            // the profile-shift term, scaled by 2·module/pitch diameter; both branches subtract
            // the involute of the transverse angle. The sign is flipped afterwards.
            double angle;
            if (!c.IsExternal)
            {
                angle = (0.7853981633974483 - c.ProfileShift * Tan(ReadAngle(c))) * ReadSpan(c) * 2.0 / ReadDn(c) - TanResidual(ReadAngle(c));
            }
            else
            {
                double involute = TanResidual(ReadAngle(c));
                double pitchAngle = (ReadP(c) - ReadRadius(c)) / ReadDn(c);
                angle = pitchAngle - involute;
            }
            angle = -angle;

            ArrayList points = new ArrayList();

            if (c.IsExternal)
            {
                // Sampling starts at roll 0 when the base diameter exceeds the root diameter plus
                // twice the fillet allowance. Otherwise it starts at acos(base radius / (root
                // radius + fillet·module)).
                double startRoll;
                if (ReadDb(c) > ReadDf(c) + c.FilletCoefficient * 2.0 * ReadSpan(c))
                {
                    startRoll = 0.0;
                }
                else
                {
                    startRoll = Acos(ReadRxv(c) / (ReadV1(c) + c.FilletCoefficient * ReadSpan(c)));
                }
                double endRoll = Acos(ReadRxv(c) / ReadB9(c));
                // A 20th of the roll span, rounded to 4 decimals. The loop cap and the radius
                // limit, not the roll bound 2.0, normally end sampling.
                double step = RoundTo((endRoll - startRoll) / 20.0, 4);

                for (double roll = startRoll; roll < 2.0; roll += step)
                {
                    Range2D point = default(Range2D);
                    // Rotates the involute point (rb(sin r − r·cos r), rb(cos r + r·sin r)) by
                    // angle. Minimum holds x and Maximum holds y, and the distance from the centre
                    // is rb·√(1 + r²).
                    point.Minimum = ReadRxv(c) * Cos(angle) * (Sin(roll) - roll * Cos(roll)) - ReadRxv(c) * Sin(angle) * (Cos(roll) + roll * Sin(roll));
                    point.Maximum = ReadRxv(c) * Sin(angle) * (Sin(roll) - roll * Cos(roll)) + ReadRxv(c) * Cos(angle) * (Cos(roll) + roll * Sin(roll));
                    AddToList(points, point);
                    if (Sqrt(point.Minimum * point.Minimum + point.Maximum * point.Maximum) > ReadB9(c) + ReadHBW(c) * 0.5)
                    {
                        break;
                    }
                    // Caps external samples at 96 points. This also ends the loop if step is zero
                    // or negative.
                    if (GetListCount(points) > 95)
                    {
                        break;
                    }
                }
            }
            else
            {
                double startRoll;
                if (ReadDb(c) > ReadDa(c))
                {
                    startRoll = 0.0;
                }
                else
                {
                    startRoll = Acos(ReadDb(c) / ReadDa(c));
                }
                double endRoll = Acos(ReadRxv(c) / ReadV1(c));
                double step = RoundTo((endRoll - startRoll) / 20.0, 4);

                for (double roll = startRoll; roll < 2.0; roll += step)
                {
                    Range2D point = default(Range2D);
                    point.Minimum = ReadRxv(c) * Cos(angle) * (Sin(roll) - roll * Cos(roll)) - ReadRxv(c) * Sin(angle) * (Cos(roll) + roll * Sin(roll));
                    point.Maximum = ReadRxv(c) * Sin(angle) * (Sin(roll) - roll * Cos(roll)) + ReadRxv(c) * Cos(angle) * (Cos(roll) + roll * Sin(roll));
                    AddToList(points, point);
                    double radius = Sqrt(point.Minimum * point.Minimum + point.Maximum * point.Maximum);
                    if (radius > ReadV1(c) + ReadHBW(c) * 0.3)
                    {
                        break;
                    }
                    // Caps internal samples at 91 points, so together with row 100 the table rows
                    // never collide.
                    if (GetListCount(points) > 90)
                    {
                        break;
                    }
                }
            }

            if (c.IsExternal)
            {
                // Drops this many points after the first one, by tooth count: ≤8 gives 3, ≤26
                // gives 4, ≤30 gives 2, ≤40 gives 1, and more than 40 gives 0. At least two points
                // must remain, or GetListItem(points, 1) throws.
                int removeCount = 1;
                if (c.ToothCount <= 8.0)
                {
                    removeCount = 3;
                }
                else if (c.ToothCount <= 26.0)
                {
                    removeCount = 4;
                }
                else if (c.ToothCount <= 30.0)
                {
                    removeCount = 2;
                }
                else if (c.ToothCount <= 40.0)
                {
                    removeCount = 1;
                }
                else if (c.ToothCount > 40.0)
                {
                    removeCount = 0;
                }

                for (int i = 0; i < removeCount; i++)
                {
                    RemoveListItemAt(points, 1);
                }

                Range2D first = (Range2D)GetListItem(points, 0);
                Range2D second = (Range2D)GetListItem(points, 1);
                Range2D rootPoint = default(Range2D);
                GeometryMath solver = new GeometryMath();
                // Takes x from the line through the first two points and the root radius. y then
                // puts the point on the root circle. If |x| exceeds that radius, y is NaN, the
                // comparison is false, and nothing is inserted.
                rootPoint.Minimum = CallSolverStep(solver, first.Minimum, first.Maximum, second.Minimum, second.Maximum, ReadV1(c));
                rootPoint.Maximum = Sqrt(ReadV1(c) * ReadV1(c) - rootPoint.Minimum * rootPoint.Minimum);
                if (rootPoint.Maximum < first.Maximum)
                {
                    InsertListItem(points, 0, rootPoint);
                }
            }
            else
            {
                // Each pass checks only the current head while i grows and the count shrinks, so
                // at most about half the original points can be removed here.
                for (int i = 0; i < GetListCount(points); i++)
                {
                    Range2D head = (Range2D)GetListItem(points, 0);
                    if (head.Maximum < ReadB9(c))
                    {
                        RemoveListItemAt(points, 0);
                    }
                }

                // Range2D is a value type, so each modified copy must be written back with
                // SetListItem.
                for (int i = 0; i < GetListCount(points); i++)
                {
                    Range2D item = (Range2D)GetListItem(points, i);
                    item.Maximum = item.Maximum + 0.03 * c.NormalModule;
                    SetListItem(points, i, item);
                }

                Range2D first = (Range2D)GetListItem(points, 0);
                Range2D second = (Range2D)GetListItem(points, 1);
                Range2D tipPoint = default(Range2D);
                GeometryMath solver = new GeometryMath();
                // The tip point sits on the tip radius with x solved from the first two (already
                // shifted) points. It replaces the first point only when it lies below it.
                tipPoint.Minimum = CallSolverStep(solver, first.Minimum, first.Maximum, second.Minimum, second.Maximum, ReadB9(c));
                tipPoint.Maximum = ReadB9(c);
                if (tipPoint.Maximum < first.Maximum)
                {
                    RemoveListItemAt(points, 0);
                    InsertListItem(points, 0, tipPoint);
                }
            }

            double[,] table = new double[110, 2];
            for (int i = 0; i < GetListCount(points); i++)
            {
                Range2D entry = (Range2D)GetListItem(points, i);
                SetTableValue(table, i, 0, entry.Minimum);
                SetTableValue(table, i, 1, entry.Maximum);
            }

            // Lead = π·pitch diameter / tan(helix angle), with the angle taken in radians. A zero
            // helix angle gives infinity for a positive diameter.
            double lead = Math.PI * ReadDn(c) / Tan(c.HelixAngle);
            SetTableValue(table, 100, 1, lead);
            // Stores the index of the last point, not the count, as a double.
            SetTableValue(table, 100, 0, GetListCount(points) - 1);
            return table;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double Tan(double c)
        {
            return Math.Tan(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static float ToFloat(double c)
        {
            return (float)c;
        }

        /// <summary>
        /// Every Read* accessor casts its argument to HelicalGear and throws InvalidCastException
        /// for any other type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double ReadAngle(object c)
        {
            return ((HelicalGear) c).TransverseAngle();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double ReadP(object c)
        {
            return ((HelicalGear) c).CircularPitch;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double ReadRadius(object c)
        {
            return ((HelicalGear) c).TransverseContactLength();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double ReadDn(object c)
        {
            return ((HelicalGear) c).PitchDiameter;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double ReadSpan(object c)
        {
            return ((HelicalGear) c).TransverseModule();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double ReadDb(object c)
        {
            return ((HelicalGear) c).BaseDiameter;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double ReadDf(object c)
        {
            return ((HelicalGear) c).RootDiameter;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double ReadRxv(object c)
        {
            return ((HelicalGear)c).BaseRadius();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double ReadV1(object c)
        {
            return ((HelicalGear) c).RootRadius();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double Acos(double c)
        {
            return Math.Acos(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double ReadB9(object c)
        {
            return ((HelicalGear) c).TipRadius();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double RoundTo(double c, int d)
        {
            return Math.Round(c, d);
        }

        [System.Runtime.CompilerServices.MethodImpl(
             System.Runtime.CompilerServices.MethodImplOptions.NoInlining
         )]
        internal static double Cos(double c)
        {
            return Math.Cos(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double Sin(double c)
        {
            return Math.Sin(c);
        }

        /// <summary>
        /// Each list helper casts its first argument to ArrayList. Items go in boxed and must be
        /// unboxed back to Range2D by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static int AddToList(object c, object d)
        {
            return ((System.Collections.ArrayList) c).Add(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double Sqrt(double c)
        {
            return Math.Sqrt(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(
             System.Runtime.CompilerServices.MethodImplOptions.NoInlining
         )]
        internal static double ReadHBW(object c)
        {
            return ((HelicalGear) c).AddendumHeight();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static int GetListCount(object c)
        {
            return ((System.Collections.ArrayList)c).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double ReadDa(object c)
        {
            return ((HelicalGear) c).TipDiameter;
        }

        /// <summary>
        /// Shifts every later item down one index, so repeatedly removing at index 1 drops
        /// consecutive points after the first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void RemoveListItemAt(object c, int d)
        {
            ((System.Collections.ArrayList) c).RemoveAt(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetListItem(object c, int d)
        {
            return ((System.Collections.ArrayList) c)[d];
        }

        /// <summary>
        /// Forwards the two points (d, e) and (o, as) and the radius by to GeometryMath.SolveLineX
        /// and returns its x value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static double CallSolverStep(object c, double d, double e, double o, double @as, double by)
        {
            return ((GeometryMath) c).SolveLineX(d, e, o, @as, by);
        }

        /// <summary>
        /// Inserting at index 0 shifts every existing point up by one row in the later table copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void InsertListItem(object c, int d, object e)
        {
            ((System.Collections.ArrayList) c).Insert(d, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void SetListItem(object c, int d, object e)
        {
            ((System.Collections.ArrayList)c)[d] = e;
        }
    }
}
#pragma warning restore
