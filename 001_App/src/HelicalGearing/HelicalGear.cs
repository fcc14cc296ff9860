/*
 * Models one helical gear and derives its geometry from tooth count, normal module, helix angle
 * and profile shift. The constructor divides the module by 1000 and converts both angles from
 * degrees to radians, so every derived member works in those converted units. Pitch diameter is
 * the base quantity: the tip, root and base diameters and their radii build on it, and the
 * internal-gear flag flips the sign of the addendum and dedendum offsets.
 */
using System;
using static System.Math;

namespace HelicalGearing
{ 
    internal class HelicalGear
    {
        internal double ToothCount; 
        internal double NormalModule; 
        internal double ProfileShift; 
        internal bool IsExternal = true;
        internal double HelixAngle; 
        internal bool IsCorrected = true;
        /// <summary>
        /// The constructor overwrites this and the other coefficients, except FilletCoefficient and
        /// FaceWidth, which keep their initial values.
        /// </summary>
        internal double PressureAngle = 0.3490658503988659; 
        internal double AddendumCoefficient = 1d; 
        internal double DedendumCoefficient = 0.25; 
        internal double FilletCoefficient = 0.38;
        internal double AuxiliaryCoefficient = 0.03;
        internal double FaceWidth;
        internal HelicalGear(double toothCount, double normalModule, double profileShift, bool isExternal, double helixAngle, bool isCorrected, double pressureAngle, double addendumCoefficient, double dedendumCoefficient, double auxiliaryCoefficient)
        { 
            ToothCount = toothCount;
            // A module of 2 becomes 0.002, and every length derived below comes out in that scale.
            NormalModule = normalModule / 1000d;
            ProfileShift = profileShift; 
            IsExternal = isExternal; 
            HelixAngle = helixAngle * PI / 180d;
            IsCorrected = isCorrected;
            PressureAngle = pressureAngle * PI / 180d; 
            AddendumCoefficient = addendumCoefficient; 
            DedendumCoefficient = dedendumCoefficient;
            AuxiliaryCoefficient = auxiliaryCoefficient; 
        }
        /// <summary>
        /// Uses tan(transverse) = tan(pressure) / cos(helix); at a helix angle of zero it equals
        /// the pressure angle.
        /// </summary>
        internal double TransverseAngle() => ComputeArcTangent(ComputeTangent(PressureAngle) / ComputeCosine(HelixAngle));
        internal double TipDiameter
        {
            get
            {
                if (IsExternal)
                    return PitchDiameter + 2d * AddendumHeight(); 
                else 
                    return PitchDiameter - 2d * AddendumHeight();
            } 
        }
        internal double TipRadius() => TipDiameter / 2d;
        internal double PitchDiameter
        {
            get
            {
                // With a module of 2 (stored as 0.002), 20 teeth and a helix of 0, this gives
                // 0.04. At 30 degrees it is divided by about 0.866, giving about 0.0462.
                return (NormalModule * ToothCount) / ComputeCosine(HelixAngle);
            } 
        }
        internal double PitchRadius() => PitchDiameter / 2d;
        internal double BaseDiameter
        {
            get
            {
                return PitchDiameter * ComputeCosine(TransverseAngle()); 
            }
        }
        internal double BaseRadius() => BaseDiameter / 2d;
        internal double RootDiameter
        {
            get
            {
                if (IsExternal)
                    return PitchDiameter - 2d * DedendumHeight();
                else
                    return PitchDiameter + 2d * DedendumHeight(); 
            }
        }
        internal double RootRadius() => RootDiameter / 2d;
        /// <summary>
        /// Adds the root-to-tip span on the far side of the root. For a root of 0.035 and a tip of
        /// 0.044 this gives 0.026.
        /// </summary>
        internal double ExtendedRootDiameter() => RootDiameter + (RootDiameter - TipDiameter);
        /// <summary>
        /// Profile shift adds to the addendum and subtracts the same amount from the dedendum, so
        /// the total tooth depth does not depend on the shift.
        /// </summary>
        internal double AddendumHeight() => (AddendumCoefficient + ProfileShift) * NormalModule;
        internal double DedendumHeight() => (AddendumCoefficient + DedendumCoefficient - ProfileShift) *
                        NormalModule;
        internal double HelixLead()
        {
            // A helix angle of zero makes the tangent 0, so the result is positive infinity.
            return ((PI * PitchDiameter) / ComputeTangent(HelixAngle));
        }
        internal double CircularPitch => PI * NormalModule; 
        internal double TransverseContactLength()
        {
            // Both branches use the equivalent tooth count; only the sign of the profile-shift
            // term depends on IsExternal.
            if (IsExternal) 
                return NormalModule * EquivalentToothCount() * 
                    ComputeSine((PI / (2d * EquivalentToothCount()) + 2d * ProfileShift * ComputeTangent(PressureAngle) / EquivalentToothCount())); 
            return NormalModule * EquivalentToothCount() * 
                ComputeSine((PI / (2d * EquivalentToothCount()) - 2d * ProfileShift * ComputeTangent(PressureAngle) / EquivalentToothCount()));
        }
        internal double BaseHelixAngle() => ComputeArcSine(ComputeSine(HelixAngle) * ComputeCosine(PressureAngle));
        /// <summary>
        /// Computes z / (cos² of the base helix angle times cos of the helix angle), rounded to
        /// three decimals; at a helix angle of zero it returns the tooth count itself.
        /// </summary>
        internal double EquivalentToothCount() => RoundTo(ToothCount / (ComputePower(ComputeCosine(BaseHelixAngle()), 2d)*ComputeCosine(HelixAngle)), 3);
        internal double TransverseModule() => NormalModule / ComputeCosine(HelixAngle);
        internal static double ComputeTangent(double value)
        { 
            return Tan(value);
        }
        internal static double ComputeCosine(double value)
        { 
            return Cos(value);
        } 
        internal static double ComputeArcTangent(double value)
        { 
            return Atan(value);
        }
        internal static double ComputeSine(double value)
        { 
            return Sin(value);
        } 
        internal static double ComputeArcSine(double value)
        { 
            return Asin(value);
        }
        internal static double ComputePower(double value, double exponent)
        { 
            return Pow(value, exponent);
        }
        internal static double RoundTo(double value, int digits)
        { 
            return Round(value, digits);
        } 
    } 
}
