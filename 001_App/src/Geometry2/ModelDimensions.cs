/*
 * Measures a SolidWorks model once, when an instance is built, and keeps the box extents in
 * instance fields. Later calls turn those fields into sized pairs: a rotated-layout footprint, an
 * orientation-dependent face size, or a pair picked by name. Resource text entries label the
 * orientation, and text comparisons against them choose the branches. Thin static wrappers forward
 * to System.Math, string operations and the string table.
 */
using System;
using System.Linq;
using System.Text;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Geometry2
{
    partial class ModelDimensions
    {
        internal double Thickness;
        internal double Length;
        internal double Depth;
        internal double Pitch;
        internal double Angle;
        internal double Offset;
        internal ModelDimensions (SolidWorks.Interop.sldworks.ModelDoc2 c)
        {
            DocumentAccessors.BoundingBox d = default(DocumentAccessors.BoundingBox);
            ResetSharedState();
            // The 0 and 10 are passed on unchanged to the box builder. If it returns null, every
            // field keeps its default of 0, so all later results come from zero sizes.
            d = (DocumentAccessors.BoundingBox)QueryModelItem(c, 0, 10);
            if (d != null)
            {
                Pitch = d.SizeX;
                Angle = d.SizeY;
                Offset = d.SizeZ;
                Thickness = d.Smallest;
                Length = d.Largest;
                Depth = d.Middle;
            }
        }
        internal double[] ComputeCoordinates()
        {
            double c = default(double), d = default(double);
            double[] e = default(double[]);
            c = 0;
            d = 0;
            // Widths are summed with a ShortRate gap after each one; the last term takes the
            // larger of Depth and the 45° sweep.
            c += Depth + Caching.CacheEntry.ShortRate + Thickness + Caching.CacheEntry.ShortRate + MaxOf(Depth, ComputeSweep());
            d += Depth + Caching.CacheEntry.ShortRate + Length + Caching.CacheEntry.ShortRate + MaxOf(Length + Caching.CacheEntry.ShortRate + Depth, ComputeWeightedSum());
            // Rounding to 3 decimals happens before the 2 * ShortRate margin is added, so the
            // margin itself is never rounded.
            c = RoundTo(c, 3);
            d = RoundTo(d, 3);
            e = new double[2];
            e[0] = c + Caching.CacheEntry.ShortRate * 2;
            e[1] = d + Caching.CacheEntry.ShortRate * 2;
            return e;
        }
        internal double[] ComputeBounds()
        {
            double c = default(double), d = default(double);
            double[] e = default(double[]);
            c = 0;
            d = 0;
            // GetShapeKind runs again for each test; each call returns text from one of the same
            // three keys, so one branch is taken.
            if (IsEqualText(GetShapeKind(), LookupText(221554)))
            {
                c += Thickness;
                d += Length;
            }
            else if (IsEqualText(GetShapeKind(), LookupText(221564)))
            {
                c += Thickness;
                d += Depth;
            }
            else if (IsEqualText(GetShapeKind(), LookupText(221574)))
            {
                c += Depth;
                d += Length;
            }
            c = RoundTo(c, 3);
            d = RoundTo(d, 3);
            e = new double[2];
            e[0] = c + Caching.CacheEntry.ShortRate * 2;
            e[1] = d + Caching.CacheEntry.ShortRate * 2;
            return e;
        }
        /// <summary>
        /// Uses exact floating-point equality to find which sorted extent matches Offset. For
        /// example, Thickness 5, Depth 10, Length 20 and Offset 5 gives the key 221574 text. If
        /// Depth equals Offset, or no extent matches, the key 221554 text is returned.
        /// </summary>
        internal string GetShapeKind()
        {
            if (Depth != Offset)
            {
                if (Length == Offset)
                {
                    return (string)LookupText(221564);
                }
                if (Thickness == Offset)
                {
                    return (string)LookupText(221574);
                }
            }
            return (string)LookupText(221554);
        }
        internal double GetMagnitude()
        {
            // The three extents are combined as a space diagonal: for 5, 10 and 20 this is
            // sqrt(525), about 22.91.
            double c = SquareRoot(Thickness * Thickness + Depth * Depth);
            return SquareRoot(c * c + Length * Length);
        }
        internal double ComputeSweep()
        {
            double c = default(double), d = default(double), e = default(double);
            // π/4 radians, so this returns (Thickness + Depth) * 0.7071; for Thickness 5 and Depth
            // 10 that is about 10.61.
            c = 0.7853981633974483;
            d = Thickness * CosineOf(c);
            e = Depth * SineOf(c);
            return d + e;
        }
        internal double ComputeWeightedSum()
        {
            double c = default(double), d = default(double), e = default(double), o = default(double), @as = default(double);
            c = 0.5235987755982988;
            d = 0.7853981633974483;
            // sin(π/4) * tan(π/6) is about 0.408, so Thickness 5, Depth 10 and Length 20 give 6.12
            // + 16.2 = 22.32.
            e = Thickness * SineOf(d) * TangentOf(c);
            o = Length * 0.81;
            @as = Depth * SineOf(d) * TangentOf(c);
            return e + o + @as;
        }
        internal double[] GetValuesByName(string c)
        {
            double d = default(double), e = default(double);
            double[] o = default(double[]);
            // A null name throws here. One-character names skip trimming and the removal of the
            // key 86510 text, and are compared as given.
            if (GetTextLength(c) > 1)
            {
                c = (string)ReplaceText(TrimText(c), LookupText(86510), "");
            }
            // Names in none of the groups fall back to the pair Thickness, Length.
            d = Thickness;
            e = Length;
            if (IsEqualText(c, LookupText(528)) || IsEqualText(c, LookupText(550)) || IsEqualText(c, LookupText(221584)) || IsEqualText(c, LookupText(221592)))
            {
                d = Depth;
                e = Length;
            }
            else if (IsEqualText(c, LookupText(11044)) || IsEqualText(c, LookupText(11050)) || IsEqualText(c, LookupText(221600)) || IsEqualText(c, LookupText(221608)))
            {
                d = Thickness;
                e = Depth;
            }
            else if (IsEqualText(c, LookupText(11056)) || IsEqualText(c, LookupText(221616)))
            {
                d = ComputeSweep();
                e = ComputeWeightedSum();
            }
            o = new double[2];
            o[0] = d;
            o[1] = e;
            return o;
        }
        static ModelDimensions()
        {
            // Runs before the first instance is built or any static member is used.
            InitializeStatics();
        }
        internal static void ResetSharedState()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        internal static object QueryModelItem(object c, short d, int e)
        {
            return Geometry.BoundingBoxes.BoxBuilder.GetModelBox (c, d, e);
        }
        internal static double MaxOf(double c, double d)
        {
            return System.Math.Max (c, d);
        }
        internal static double RoundTo(double c, int d)
        {
            return System.Math.Round (c, d);
        }
        internal static object LookupText(int c)
        {
            return StringResources.StringTable.GetString (c);
        }
        internal static bool IsEqualText(object c, object d)
        {
            // Casts both values to string and compares them with ordinal, case-sensitive equality.
            // A value that is not a string throws InvalidCastException.
            return (string)c == (string)d;
        }
        internal static double SquareRoot(double c)
        {
            return System.Math.Sqrt (c);
        }
        internal static double CosineOf(double c)
        {
            return System.Math.Cos (c);
        }
        internal static double SineOf(double c)
        {
            return System.Math.Sin (c);
        }
        internal static double TangentOf(double c)
        {
            return System.Math.Tan (c);
        }
        internal static int GetTextLength(object c)
        {
            return ((string)c).Length;
        }
        internal static object TrimText(object c)
        {
            return ((string)c).Trim ();
        }
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace ((string)d, (string)e);
        }
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
