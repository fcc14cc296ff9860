/*
 * Halves the sum or the difference of two helical gears' pitch diameters, depending on a flag
 * fixed at construction.
 */
using Gearing;

namespace Geometry.Measures
{
    internal class PointPair
    {
        internal object FirstPoint;
        internal object SecondPoint;
        internal bool UseSum;

        internal PointPair(HelicalGear first, HelicalGear second, bool useSum)
        {
            this.FirstPoint = first;
            this.SecondPoint = second;
            this.UseSum = useSum;
        }

        internal double Midpoint()
        {
            if (this.UseSum)
            {
                return ((PitchDiameterOf(this.FirstPoint) + PitchDiameterOf(this.SecondPoint)) / 2.0);
            }
            // Second minus first: diameters 40 and 100 give 30, and swapping them gives -30.
            return ((PitchDiameterOf(this.SecondPoint) - PitchDiameterOf(this.FirstPoint)) / 2.0);
        }

        /// <summary>
        /// Throws if a field was reassigned to null or to a non-HelicalGear object.
        /// </summary>
        internal static double PitchDiameterOf(object c)
        {
            return ((HelicalGear)c).PitchDiameter;
        }
    }
}
