/*
 * Stores three angles given in radians, keeps degree copies rounded to six places, and sorts each
 * angle as horizontal, vertical or oblique within a 0.1-degree tolerance. ActiveDegrees and
 * CacheRadians both build on these checks: the first returns the first oblique angle, the second
 * copies radians into spare fields depending on which angles are vertical.
 */
using System;

namespace Angles
{
    partial class AngleTracker
    {
        /// <summary>
        /// The last three fields are written only by CacheRadians and stay 0 until it runs with the
        /// matching angle vertical.
        /// </summary>
        internal double FirstRadians, SecondRadians, ThirdRadians, FirstDegrees, SecondDegrees, ThirdDegrees, ThirdRadiansCache, ThirdRadiansAlternate, SecondRadiansBackup;

        internal AngleTracker(double heading, double pitch, double roll)
        {
            // An input of exactly -1 is stored as 0, which counts as horizontal.
            FirstRadians = (heading != -1) ? heading : 0;
            SecondRadians = (pitch != -1) ? pitch : 0;
            ThirdRadians = (roll != -1) ? roll : 0;
            // For example, Math.PI / 2 gives 90 degrees, which IsFirstVertical accepts.
            FirstDegrees = Math.Round(FirstRadians * 180 / Math.PI, 6);
            SecondDegrees = Math.Round(SecondRadians * 180 / Math.PI, 6);
            ThirdDegrees = Math.Round(ThirdRadians * 180 / Math.PI, 6);
        }

        internal double ActiveDegrees()
        {
            // Checks run in the order first, second, third, so an oblique first angle wins even if
            // later ones are oblique too; 0 means none is.
            if (IsFirstOblique()) return FirstDegrees;
            if (IsSecondOblique()) return SecondDegrees;
            if (IsThirdOblique()) return ThirdDegrees;
            return 0;
        }

        internal bool IsFirstHorizontal()
        {
            // Only values near 0 or 180 match, so -180 or 360 fall outside both this and the
            // vertical test and count as oblique.
            return Math.Abs(FirstDegrees) < .1 || Math.Abs(FirstDegrees - 180) < .1;
        }
        internal bool IsSecondHorizontal()
        {
            return Math.Abs(SecondDegrees) < .1 || Math.Abs(SecondDegrees - 180) < .1;
        }
        internal bool IsThirdHorizontal()
        {
            return Math.Abs(ThirdDegrees) < .1 || Math.Abs(ThirdDegrees - 180) < .1;
        }
        internal bool IsFirstVertical()
        {
            return Math.Abs(FirstDegrees - 90) < .1 || Math.Abs(FirstDegrees - 270) < .1;
        }
        internal bool IsSecondVertical()
        {
            return Math.Abs(SecondDegrees - 90) < .1 || Math.Abs(SecondDegrees - 270) < .1;
        }
        internal bool IsThirdVertical()
        {
            return Math.Abs(ThirdDegrees - 90) < .1 || Math.Abs(ThirdDegrees - 270) < .1;
        }
        internal bool IsFirstOblique()
        {
            if (!IsFirstHorizontal() && !IsFirstVertical()) return true;
            return false;
        }
        internal bool IsSecondOblique()
        {
            if (!IsSecondHorizontal() && !IsSecondVertical()) return true;
            return false;
        }
        internal bool IsThirdOblique()
        {
            if (!IsThirdHorizontal() && !IsThirdVertical()) return true;
            return false;
        }
        internal bool IsAllOblique()
        {
            return !IsFirstOblique() && !IsSecondOblique() && !IsThirdOblique();
        }
        internal void CacheRadians()
        {
            // The three checks are independent, so one call can fill several fields.
            if (IsFirstVertical())
            {
                ThirdRadiansCache = ThirdRadians;
            }
            if (IsSecondVertical())
            {
                ThirdRadiansAlternate = ThirdRadians;
            }
            if (IsThirdVertical())
            {
                SecondRadiansBackup = SecondRadians;
            }
        }
    }
}
