/*
 * Reads a model document's bounding box once, in the constructor, and keeps its lengths, spans and
 * residual in fields. The other methods then build two-element size arrays from those fields.
 * ComputeBounds adds the lengths to two angled projection terms. ComputeExtents picks two lengths
 * according to GetMinimumAxis, and ParseDimensions picks them by matching a design-type string
 * against resource strings from LookupString. If no box is resolved, every length stays 0.
 */
using System;
using System.Linq;

namespace Geometry.Metrics
{
    partial class ModelMetrics
    {
        internal double PositionX;
        internal double PositionZ;
        /// <summary>
        /// PositionY is filled from the box's LengthZ and PositionZ from its LengthY. Every method
        /// that uses PositionY is therefore working with the Z length.
        /// </summary>
        internal double PositionY;
        internal double DirectionX;
        internal double Weight;
        /// <summary>
        /// GetMinimumAxis compares Threshold, which holds MinSpan, for exact equality against
        /// PositionY, PositionZ and PositionX.
        /// </summary>
        internal double Threshold;

        /// <summary>
        /// Get dimension param
        /// </summary>
        internal ModelMetrics(SolidWorks.Interop.sldworks.ModelDoc2 Part)
        {

            Geometry.BoundingBox Swdp = Resolvers.BoxResolver.ResolveModelBox(Part, 0, 10);

            // When the resolver returns null, all fields keep their default of 0.
            if (Swdp == null) return;

            DirectionX = Swdp.MaxSpan;

            PositionY = Swdp.LengthZ;

            PositionZ = Swdp.LengthY;

            Weight = Swdp.Residual;

            Threshold = Swdp.MinSpan;

            PositionX = Swdp.LengthX;
        }

        /// <summary>
        /// Example, with PositionX=10, PositionY=20 and ShortRate=1: the lateral term is 21.213, so
        /// xt = 20+1+10+1+21.213 = 53.213 and ret[0] = 55.213.
        /// </summary>
        internal double[] ComputeBounds()
        {
            double xt = 0;
            double yt = 0;

            xt += PositionY + Caching.CacheEntry.ShortRate + PositionX + Caching.CacheEntry.ShortRate +
                Math.Max(PositionY, ComputeLateralTerm());
            yt += PositionY + Caching.CacheEntry.ShortRate + PositionZ + Caching.CacheEntry.ShortRate +
                Math.Max(PositionZ + Caching.CacheEntry.ShortRate + PositionY, ComputeVerticalTerm());

            // Rounding happens before the final margins are added, so the result can carry
            // ShortRate's own precision.
            xt = Math.Round(xt, 3);
            yt = Math.Round(yt, 3);

            double[] ret = new double[2];
            // These are two extra ShortRate margins per axis, on top of the two already in each
            // sum.
            ret[0] = xt + Caching.CacheEntry.ShortRate * 2;//x
            ret[1] = yt + Caching.CacheEntry.ShortRate * 2;//y

            return ret;
        }

        internal double[] ComputeExtents()
        {
            double xt = 0;
            double yt = 0;

            // Each branch matches one of the three strings GetMinimumAxis returns. GetMinimumAxis
            // is evaluated again for each comparison.
            if (GetMinimumAxis() == (string)LookupString(269460))
            {
                xt += PositionX;
                yt += PositionZ;
            }
            else if (GetMinimumAxis() == (string)LookupString(269470))
            {
                xt += PositionX;
                yt += PositionY;
            }
            else if (GetMinimumAxis() == (string)LookupString(269480))
            {
                xt += PositionY;
                yt += PositionZ;
            }

            xt = Math.Round(xt, 3);
            yt = Math.Round(yt, 3);

            double[] ret = new double[2];
            ret[0] = xt + Caching.CacheEntry.ShortRate * 2;//x
            ret[1] = yt + Caching.CacheEntry.ShortRate * 2;//y
            return ret;
        }

        /// <summary>
        /// Get the axis whose size equals the smallest span
        /// </summary>
        internal string GetMinimumAxis()
        {
            // The checks run in the order Y, Z, X, so on a tie the earlier axis wins. With no
            // match, it falls back to the same string as the PositionY case.
            if (PositionY == Threshold) return (string)LookupString(269460);
            if (PositionZ == Threshold) return (string)LookupString(269470);
            if (PositionX == Threshold) return (string)LookupString(269480);
            return (string)LookupString(269460);
        }

        /// <summary>
        /// Get diagonal length
        /// </summary>
        internal double GetMagnitude()
        {
            // This is the same as sqrt(X²+Y²+Z²). For example, 3, 4 and 12 give w1=5 and a result
            // of 13.
            double w1 = Math.Sqrt(PositionX * PositionX + PositionY * PositionY);
            return Math.Sqrt(w1 * w1 + PositionZ * PositionZ);
        }

        internal double ComputeLateralTerm()
        {
            // Both lengths are scaled by cos 45° and sin 45°, about 0.7071 each.
            double a = Math.PI / 4;
            double w1 = PositionX * Math.Cos(a);
            double h1 = PositionY * Math.Sin(a);

            return w1 + h1;
        }

        internal double ComputeVerticalTerm()
        {
            double a = Math.PI / 6;
            double b = Math.PI / 4;

            // X and Y are scaled by sin45·tan30, about 0.4082, and Z by 0.81. For example, X=10,
            // Y=20 and Z=5 give 16.297.
            double w1 = PositionX * Math.Sin(b) * Math.Tan(a);
            double h1 = PositionZ * 0.81;
            double h2 = PositionY * Math.Sin(b) * Math.Tan(a);

            return w1 + h1 + h2;
        }

        /// <summary>
        /// Get size by design type
        /// </summary>
        internal double[] ParseDimensions(string designType)
        {
            // Only strings longer than one character are trimmed and stripped. designType must not
            // be null.
            if (designType.Length > 1)
                designType = designType.Trim().Replace((string)LookupString(23634), "");

            // These are the defaults when no group matches. Every path assigns a value, so .Value
            // always has one.
            double? height_pcb = PositionX;
            double? width_pcb = PositionZ;

            if (designType == (string)LookupString(9404) || designType == (string)LookupString(9410) ||
                designType == (string)LookupString(269490) || designType == (string)LookupString(269498))
            {
                height_pcb = PositionY;
                width_pcb = PositionZ;
            }
            else if (designType == (string)LookupString(9416) || designType == (string)LookupString(9422) ||
                designType == (string)LookupString(269506) || designType == (string)LookupString(269514))
            {
                height_pcb = PositionX;
                width_pcb = PositionY;
            }
            else if (designType == (string)LookupString(62576) || designType == (string)LookupString(269522))
            {
                height_pcb = ComputeLateralTerm();
                width_pcb = ComputeVerticalTerm();
            }
            return new double[2] { height_pcb.Value, width_pcb.Value };
        }

        /// <summary>
        /// Returns object, so each caller casts the result to string before comparing.
        /// </summary>
        internal static object LookupString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }
    }
}
