/*
 * Converts three axis rotations from radians to degrees rounded to six places. It then sorts each
 * axis as aligned, within 0.1 degree of 0, 90, 180 or 270, or as oblique. The constructor is the
 * only code here that fills the degree fields, and every test reads those degree fields, so
 * changing a radian field afterwards does not change any result. GetObliqueAngleDegrees and
 * IsFullyAligned check the axes in X, Y, Z order. SaveAxisSnapshots copies radian values into the
 * three saved fields based on which axes sit at a quarter turn.
 */
namespace AngleTracking
{
    internal partial class AngleTracker
    {
        internal double AxisXRadians;

        internal double AxisYRadians;

        internal double AxisZRadians;

        internal double AxisXDegrees;

        internal double AxisYDegrees;

        internal double AxisZDegrees;

        /// <summary>
        /// Written only by SaveAxisSnapshots when X is at a quarter turn, and otherwise keeps its
        /// earlier value, which starts at 0.
        /// </summary>
        internal double HeldZRadians;

        internal double SavedZRadians;

        internal double SavedYRadians;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal AngleTracker(double xRadians, double yRadians, double zRadians)
        {
            // Only an input of exactly -1 becomes 0; other negative values pass through unchanged.
            if (xRadians == -1)
            {
                xRadians = 0;
            }

            if (yRadians == -1)
            {
                yRadians = 0;
            }

            if (zRadians == -1)
            {
                zRadians = 0;
            }

            AxisXRadians = xRadians;
            AxisYRadians = yRadians;
            AxisZRadians = zRadians;

            // For example, an input of pi/2 radians gives about 90 degrees here, and the rounding
            // below makes it exactly 90.
            AxisXDegrees = AxisXRadians * 180 / 3.141592653589793;
            AxisYDegrees = AxisYRadians * 180 / 3.141592653589793;
            AxisZDegrees = AxisZRadians * 180 / 3.141592653589793;

            AxisXDegrees = RoundValue(AxisXDegrees, 6);
            AxisYDegrees = RoundValue(AxisYDegrees, 6);
            AxisZDegrees = RoundValue(AxisZDegrees, 6);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal double GetObliqueAngleDegrees()
        {
            // The first oblique axis in X, Y, Z order is returned. A result of 0 can only mean no
            // axis is oblique, because a value within 0.1 of 0 counts as aligned.
            if (IsXOblique())
            {
                return AxisXDegrees;
            }

            if (IsYOblique())
            {
                return AxisYDegrees;
            }

            if (IsZOblique())
            {
                return AxisZDegrees;
            }

            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal bool IsXHalfTurnAligned()
        {
            // Compares against fixed values with no wrapping, so 179.95 passes but -180 and 360 do
            // not.
            return AbsoluteValue(AxisXDegrees) < 0.1 || AbsoluteValue(AxisXDegrees - 180) < 0.1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal bool IsYHalfTurnAligned()
        {
            return AbsoluteValue(AxisYDegrees) < 0.1 || AbsoluteValue(AxisYDegrees - 180) < 0.1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal bool IsZHalfTurnAligned()
        {
            return AbsoluteValue(AxisZDegrees) < 0.1 || AbsoluteValue(AxisZDegrees - 180) < 0.1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal bool IsXQuarterTurnAligned()
        {
            // For example, 270.05 passes, while -90 and 450 fail, because the angle is not reduced
            // into 0 to 360 first.
            return AbsoluteValue(AxisXDegrees - 90) < 0.1 || AbsoluteValue(AxisXDegrees - 270) < 0.1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal bool IsYQuarterTurnAligned()
        {
            return AbsoluteValue(AxisYDegrees - 90) < 0.1 || AbsoluteValue(AxisYDegrees - 270) < 0.1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal bool IsZQuarterTurnAligned()
        {
            return AbsoluteValue(AxisZDegrees - 90) < 0.1 || AbsoluteValue(AxisZDegrees - 270) < 0.1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal bool IsXOblique()
        {
            // An axis is oblique when it is within 0.1 of none of 0, 90, 180 and 270, such as 45.
            // A NaN angle also counts as oblique, since every comparison with NaN is false.
            return !IsXHalfTurnAligned() && !IsXQuarterTurnAligned();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal bool IsYOblique()
        {
            return !IsYHalfTurnAligned() && !IsYQuarterTurnAligned();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal bool IsZOblique()
        {
            return !IsZHalfTurnAligned() && !IsZQuarterTurnAligned();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal bool IsFullyAligned()
        {
            // Returns true only when every axis lies within 0.1 of 0, 90, 180 or 270.
            if (IsXOblique())
            {
                return false;
            }

            if (IsYOblique())
            {
                return false;
            }

            if (IsZOblique())
            {
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SaveAxisSnapshots()
        {
            // The three tests are independent, so one call may set several fields, and the fields
            // of axes that are not at a quarter turn keep their earlier values. The alignment
            // tests use the degree fields, but the values copied are the radian fields.
            if (IsXQuarterTurnAligned())
            {
                HeldZRadians = AxisZRadians;
            }

            if (IsYQuarterTurnAligned())
            {
                SavedZRadians = AxisZRadians;
            }

            if (IsZQuarterTurnAligned())
            {
                SavedYRadians = AxisYRadians;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value, int digits)
        {
            // Math.Round with a digit count rounds midpoints to even. It throws
            // ArgumentOutOfRangeException when digits is outside 0 to 15, which the constructor's
            // argument of 6 stays within.
            return System.Math.Round(value, digits);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double AbsoluteValue(double value)
        {
            return System.Math.Abs(value);
        }
    }
}
