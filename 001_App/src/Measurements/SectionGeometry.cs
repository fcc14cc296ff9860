/*
 * Derives spans, offsets and angles for one section from the constructor inputs. Each result is
 * recomputed from the stored fields on every read, not cached. The constructor turns degree inputs
 * into radians and divides width by 1000, so every later member works in radians and that scaled
 * width. CenterSpan is the base value: OuterSpan and InnerSpan shift it by twice UpperOffset or
 * LowerOffset, with Mirrored choosing the sign, while ArcSpan and Curvature build on
 * RotationAngle. The fields are writable, so changing one after construction changes every
 * dependent result on its next read.
 */
using System;

namespace Measurements
{
    internal partial class SectionGeometry
    {
        internal double Length;
        internal double Width;
        internal double Offset;
        internal bool Mirrored;
        internal double Angle;
        internal bool IsOpen;
        internal double Pitch;
        internal double Height;
        internal double Spacing;
        internal double Ratio;
        internal double Clearance;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SectionGeometry(double length, double width, double offset, bool mirrored, double angleDegrees, bool isOpen, double pitchDegrees, double height, double spacing, double clearance)
        {
            // Every default written here is overwritten below except Ratio, which keeps 0.38
            // because no parameter sets it.
            Mirrored = true;
            IsOpen = true;
            Pitch = 20.0 * Math.PI / 180.0;
            Height = 1.0;
            Spacing = 0.25;
            Ratio = 0.38;
            Clearance = 0.03;

            Length = length;
            // Width is stored divided by 1000, so 2500 becomes 2.5, and every span, offset and
            // Perimeter scales with this stored value.
            Width = width / 1000;
            Offset = offset;
            Mirrored = mirrored;
            // Angle and Pitch are held in radians, so 20 degrees becomes about 0.349.
            Angle = angleDegrees * Math.PI / 180.0;
            IsOpen = isOpen;
            Pitch = pitchDegrees * Math.PI / 180.0;
            Height = height;
            Spacing = spacing;
            Clearance = clearance;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double LeadAngle()
        {
            // Divides tan Pitch by cos Angle, so at Angle 0 this returns Pitch itself.
            return Math.Atan(Math.Tan(Pitch) / Math.Cos(Angle));
        }

        internal double OuterSpan
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Mirrored adds the upper offset here, while InnerSpan uses the opposite signs for
                // its lower offset.
                if(Mirrored)
                {
                    return CenterSpan + 2 * UpperOffset(); 
                }
                else
                {
                    return CenterSpan - 2 * UpperOffset();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double HalfOuterSpan()
        {
            return OuterSpan / 2;
        }

        internal double CenterSpan
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Example: Width 0.002, Length 20 and Angle 0 give 0.04. Dividing by cos Angle
                // makes the span grow with Angle.
                return Width * Length / Math.Cos(Angle);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double HalfCenterSpan()
        {
            return CenterSpan / 2;
        }

        internal double ProjectedSpan
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Scales the center span by the cosine of LeadAngle, so it equals CenterSpan when
                // both Angle and Pitch are 0.
                return CenterSpan * Math.Cos(LeadAngle());
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double HalfProjectedSpan()
        {
            return ProjectedSpan / 2;
        }

        internal double InnerSpan
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if(Mirrored)
                {
                    return CenterSpan - 2 * LowerOffset();
                }
                else
                {
                    return CenterSpan + 2 * LowerOffset();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double HalfInnerSpan()
        {
            return InnerSpan / 2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double MirroredSpan()
        {
            // Equals 2 * InnerSpan - OuterSpan, which reflects OuterSpan about InnerSpan.
            return InnerSpan + (InnerSpan - OuterSpan); 
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double UpperOffset()
        {
            // With Height 1, Offset 0 and Width 0.002 this gives 0.002.
            return (Height + Offset) * Width; 
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double LowerOffset()
        {
            // Offset is subtracted here but added in UpperOffset, so raising Offset widens the
            // upper offset and narrows this one by the same amount.
            return (Height + Spacing - Offset) * Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double ChordLength()
        {
            // At Angle 0, Math.Tan returns 0 and the double division gives infinity rather than
            // throwing.
            return Math.PI * CenterSpan / Math.Tan(Angle);
        }

        internal double Perimeter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Math.PI * Width;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double ArcSpan()
        {
            if(Mirrored)
            {
                // Curvature is called three times per branch, and each call recomputes
                // RotationAngle. Mirrored decides whether the offset term is added to or
                // subtracted from the sine argument.
                return Width * Curvature() * Math.Sin(Math.PI / (2.0 * Curvature()) + 2 * Offset * Math.Tan(Pitch) / Curvature());
            }
            return Width * Curvature() * Math.Sin(Math.PI / (2.0 * Curvature()) - 2 * Offset * Math.Tan(Pitch) / Curvature());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double RotationAngle()
        {
            // At Angle 0 the sine is 0, so the result is 0 whatever Pitch is.
            return Math.Asin(Math.Sin(Angle) * Math.Cos(Pitch));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double Curvature()
        {
            // The result is rounded to three decimals. At Angle 0, RotationAngle is 0 and both
            // cosines are 1, so Curvature is just Length rounded.
            return Math.Round((Length) / (Math.Pow(Math.Cos(RotationAngle()), 2) * Math.Cos(Angle)), 3);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double SlopedWidth()
        {
            // Applies the same 1 / cos Angle factor that CenterSpan applies to Width * Length.
            return Width / Math.Cos(Angle);
        }
    }
}
