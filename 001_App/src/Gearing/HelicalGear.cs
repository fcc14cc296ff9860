/*
 * Computes the geometry of a helical gear: pitch, tip, root and base diameters, addendum and
 * dedendum, lead, tooth thickness and virtual tooth count. The constructor turns the module and
 * both angles into the units the properties expect, and each value is then derived fresh from the
 * fields on every call. The external/internal flag flips the sign of the addendum and dedendum
 * terms.
 */
using System;

namespace Gearing
{
    class HelicalGear
    {
        internal double ToothCount;
        internal double Module;
        internal double AddendumCoefficient;
        internal bool IsExternal = true;
        internal double HelixAngle;
        internal bool IsShifted = true;
        internal double PressureAngle = 0.3490658503988659;
        internal double AddendumFactor = 1;
        internal double DedendumFactor = 0.25;
        internal double TipClearance = 0.38;
        internal double Backlash = 0.03;

        /// <summary>
        /// Module is stored divided by 1000 and both angles are converted from degrees to radians;
        /// every field except TipClearance is assigned here.
        /// </summary>
        internal HelicalGear(double toothCount, double module, double addendumCoefficient, bool isExternal, double helixAngle, bool isShifted, double pressureAngle, double addendumFactor, double dedendumFactor, double backlash)
        {
            this.ToothCount = toothCount;
            this.Module = module / 1000;
            this.AddendumCoefficient = addendumCoefficient;
            this.IsExternal = isExternal;
            this.HelixAngle = helixAngle * Math.PI / 180;
            this.IsShifted = isShifted;
            this.PressureAngle = pressureAngle * Math.PI / 180;
            this.AddendumFactor = addendumFactor;
            this.DedendumFactor = dedendumFactor;
            this.Backlash = backlash;
        }

        /// <summary>
        /// Gives the transverse pressure angle, which BaseDiameter uses; with a zero helix angle it
        /// equals the normal pressure angle.
        /// </summary>
        internal double TransversePressureAngle()
        {
            return Math.Atan(Math.Tan(this.PressureAngle) / Math.Cos(this.HelixAngle));
        }

        /// <summary>
        /// Example: 20 teeth, module 2 (stored 0.002), zero helix angle, AddendumFactor 1 and
        /// coefficient 0 give pitch 0.04 and tip 0.044; an internal gear gets 0.036.
        /// </summary>
        internal double TipDiameter
        {
            get
            {
                if (this.IsExternal)
                {
                    return this.PitchDiameter + 2 * this.Addendum();
                }
                else
                {
                    return this.PitchDiameter - 2 * this.Addendum();
                }
            }
        }

        internal double TipRadius()
        {
            return this.TipDiameter / 2;
        }

        internal double PitchDiameter
        {
            get { return this.Module * this.ToothCount / Math.Cos(this.HelixAngle); }
        }

        internal double PitchRadius()
        {
            return this.PitchDiameter / 2;
        }

        internal double BaseDiameter
        {
            get { return this.PitchDiameter * Math.Cos(this.TransversePressureAngle()); }
        }

        internal double BaseRadius()
        {
            return this.BaseDiameter / 2;
        }

        /// <summary>
        /// The dedendum is added for internal gears, so their root lies outside the pitch circle.
        /// </summary>
        internal double RootDiameter // Diametre de fond
        {
            get
            {
                if (this.IsExternal)
                {
                    return this.PitchDiameter - 2 * this.Dedendum();
                }
                else
                {
                    return this.PitchDiameter + 2 * this.Dedendum();
                }
            }
        }

        internal double RootRadius()
        {
            return this.RootDiameter / 2;
        }

        /// <summary>
        /// Mirrors the tip across the root circle; in the 20-tooth example the root is 0.035,
        /// giving 0.035 + (0.035 - 0.044) = 0.026.
        /// </summary>
        internal double ReflectedTipDiameter()
        {
            return this.RootDiameter + (this.RootDiameter - this.TipDiameter);
        }

        internal double Addendum()
        {
            return (this.AddendumFactor + this.AddendumCoefficient) * this.Module;
        }

        internal double Dedendum()
        {
            // The profile shift is subtracted here but added in Addendum(), so it moves tip and
            // root in the same direction.
            return (this.AddendumFactor + this.DedendumFactor - this.AddendumCoefficient) * this.Module;
        }

        internal double Lead()
        {
            // Dividing by Tan of the helix angle gives infinity when that angle is zero.
            return (Math.PI * this.PitchDiameter) / Math.Tan(this.HelixAngle);
        }

        internal double CircularPitch
        {
            get { return Math.PI * this.Module; }
        }

        /// <summary>
        /// Uses the virtual tooth count, rounded to three places, and the normal module; the shift
        /// term widens external teeth and narrows internal ones.
        /// </summary>
        internal double ToothThickness()
        {
            if (this.IsExternal)
            {
                return this.Module * this.VirtualToothCount() * Math.Sin(Math.PI / (2 * this.VirtualToothCount()) + 2 * this.AddendumCoefficient * Math.Tan(this.PressureAngle) / this.VirtualToothCount());
            }
            else
            {
                return this.Module * this.VirtualToothCount() * Math.Sin(Math.PI / (2 * this.VirtualToothCount()) - 2 * this.AddendumCoefficient * Math.Tan(this.PressureAngle) / this.VirtualToothCount());
            }
        }

        internal double BaseHelixAngle()
        {
            return Math.Asin(Math.Sin(this.HelixAngle) * Math.Cos(this.PressureAngle));
        }

        internal double VirtualToothCount()
        {
            // Example: 20 teeth and zero helix angle give a base helix angle of zero and a count
            // of exactly 20.
            double value2 = this.ToothCount / (Math.Pow(Math.Cos(this.BaseHelixAngle()), 2.0) * Math.Cos(this.HelixAngle));
            return Math.Round(value2, 3);
        }

        internal double TransverseModule()
        {
            return this.Module / Math.Cos(this.HelixAngle);
        }
    }
}
