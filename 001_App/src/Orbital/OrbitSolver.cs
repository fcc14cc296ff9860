/*
 * Combines a parameter object and two sector calculators into an even iteration count and values
 * derived from it. The constructor passes the parameters on to both calculators and sets Velocity
 * to Distance times NominalSize. SolveIterations builds a real-valued estimate from the squared
 * sector-count difference over 2π, the velocity ratio and the mean sector count. It stores that
 * estimate rounded to two places and returns it as an even integer; Duration and Offset each call
 * it again.
 */
using System;
using System.Runtime.CompilerServices;
using Rating;
using Sectors;

namespace Orbital
{
    class OrbitSolver
    {
        internal object PrimaryBody;
        internal object FirstPoint;
        internal object SecondPoint;
        internal double Distance = 30;
        internal double Tolerance = 0.004;
        internal double Velocity = 500;
        internal double RoundedValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal OrbitSolver(RatingParameters parameters, SectorCalculator first, SectorCalculator second, double distance)
        {
            // The points must be stored before AssignPrimaryBody so they also receive the
            // parameters.
            FirstPoint = first;
            SecondPoint = second;
            AssignPrimaryBody(parameters);
            // Distance must be set before ComputeDistance reads it, and the parameters must not be
            // null because it reads NominalSize.
            Distance = distance;
            Velocity = ComputeDistance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AssignPrimaryBody(RatingParameters parameters)
        {
            if (parameters == null)
                return;
            PrimaryBody = parameters;
            if (FirstPoint != null)
                ((SectorCalculator)FirstPoint).Parameters = parameters;
            if (SecondPoint != null)
                ((SectorCalculator)SecondPoint).Parameters = parameters;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double ComputeDistance()
        {
            return Distance * GetPrimaryBody().NominalSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int SolveIterations()
        {
            double m, s;
            int u;
            m = (((SectorCalculator)SecondPoint).SectorCount - ((SectorCalculator)FirstPoint).SectorCount) / (Math.PI * 2);
            m *= m;
            s = 2 * Velocity / GetPrimaryBody().NominalSize;
            s += (((SectorCalculator)FirstPoint).SectorCount + ((SectorCalculator)SecondPoint).SectorCount) / 2d;
            s += m * GetPrimaryBody().NominalSize / Velocity;
            RoundedValue = Math.Round(s, 2);
            // Convert.ToInt16 rounds to the nearest whole number, with halves going to even, and
            // throws beyond the short range; for example 7.4 becomes 7 and then 8.
            u = Convert.ToInt16(s);
            // A negative odd value gives a remainder of -1, so it is not incremented.
            if (u % 2 == 1)
                u++;
            return u;
        }

        internal double Duration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return GetPrimaryBody().NominalSize * SolveIterations();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double PhaseSquared()
        {
            // This gives the same value as the squared term in SolveIterations, because swapping
            // the operands only flips the sign.
            double m = (((SectorCalculator)FirstPoint).SectorCount - ((SectorCalculator)SecondPoint).SectorCount) / (Math.PI * 2);
            return m * m;
        }

        internal double Offset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return SolveIterations() - (((SectorCalculator)FirstPoint).SectorCount + ((SectorCalculator)SecondPoint).SectorCount) * 0.5;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RatingParameters GetPrimaryBody()
        {
            return (RatingParameters)PrimaryBody;
        }
    }
}
