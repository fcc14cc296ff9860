/*
 * Derives an even integer count from two Node values and a Body's EFn169NiknH, and exposes
 * quantities built on it. The constructor links the body into both nodes, then fixes Scale from
 * Amplitude. CountRevolutions does the arithmetic and refreshes Result, so each read of Impulse or
 * Offset also updates Result.
 */
using k5gv9dD8aNwU9cB6uih;
using VjtjXiD6abRYqtnO50o;
using System;
namespace App.Orbits
{
    internal class Trajectory
    {
        internal object Primary, First, Second;
        internal double Amplitude = 30, Damping = 0.004, Scale = 500, Result;
        
        
        /// <summary>
        /// Order matters here. The nodes are stored before LinkBodies so both receive the body, and
        /// Amplitude is set before Scale is derived from it. A null body leaves Primary unset, so
        /// ScaledAmplitude then throws.
        /// </summary>
        internal Trajectory(Body d, Node e, Node o, double rid)
        {
            First = e;
            Second = o;
            LinkBodies(d);
            Amplitude = rid;
            Scale = ScaledAmplitude();
        }
        internal Body GetPrimary() { return (Body)Primary; }
        internal void LinkBodies(Body d) { 
            if (d == null)
                return;
            Primary = d;
            if (First != null)
                ((Node)First).QCu16cblLJl = d;
            if (Second != null)
                ((Node)Second).QCu16cblLJl = d;
        }
        internal double ScaledAmplitude()
        {
            return Amplitude * GetPrimary().EFn169NiknH;
        }
        internal int CountRevolutions()
        {
            double mu = 6.283185307179586;
            double gap = (((Node)Second).sHe16J4ltNa - ((Node)First).sHe16J4ltNa) / mu;
            gap *= gap;
            double turns = 2d * Scale / GetPrimary().EFn169NiknH;
            turns += (((Node)First).sHe16J4ltNa + ((Node)Second).sHe16J4ltNa) / 2d;
            turns += gap * GetPrimary().EFn169NiknH / Scale;
            Result = RoundTo(turns, 2);
            // Convert.ToInt16 rounds half to even and throws outside the short range. An odd count
            // is raised by one, so 4.6 becomes 5 and then 6. A negative odd count stays as it is,
            // because its remainder is -1.
            int count = ToShortCount(turns);
            if (count % 2 == 1)
                count++;
            return count;
        }
        internal double Impulse
        {
            get { return GetPrimary().EFn169NiknH * CountRevolutions(); }
        }
        internal double SquaredPhaseGap()
        {
            double d = (((Node)First).sHe16J4ltNa - ((Node)Second).sHe16J4ltNa) / 6.283185307179586;
            return d * d;
        }
        internal double Offset {get {
                return CountRevolutions() - (((Node)First).sHe16J4ltNa + ((Node)Second).sHe16J4ltNa) *0.5;
            }}

        internal static double RoundTo(double d, int e)
        {
            return Math.Round(d, e);
        }

        internal static short ToShortCount(double d)
        {
            return Convert.ToInt16(d);
        }
    }
}
