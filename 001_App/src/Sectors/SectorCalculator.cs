/*
 * Derives sector-based dimensions from a RatingParameters object and a sector count, casting the
 * stored object back on each use. Results are rounded, and ExcessOverLimit builds on the rounded
 * chord.
 */
using System;

namespace Sectors
{
    class SectorCalculator
    {
        internal object Parameters;
        internal double SectorCount;
        internal double Offset;

        internal SectorCalculator(Rating.RatingParameters parameters, double sectorCount)
        {
            this.Parameters = parameters;

            this.SectorCount = sectorCount;
        }

        internal double ComputeSectorFactor()
        {
            // Example: 6 sectors and NominalSize 10 give cot 30° ≈ 1.732 and 10 × 2.272 = 22.72,
            // rounded to 22.7.
            double value = Math.Tan(Math.PI / this.SectorCount);

            value = 1.0 / value;

            value = ((Rating.RatingParameters)this.Parameters).NominalSize * (0.54 + value);

            value = Math.Round(value, 1);

            return value;
        }

        internal double ChordLength
        {
            get
            {
                // Example: 6 sectors and NominalSize 10 give 10 / sin 30° = 20.00.
                double result = ((Rating.RatingParameters)this.Parameters).NominalSize / Math.Sin(Math.PI / this.SectorCount);
                return Math.Round(result, 2);
            }
        }

        internal double ExcessOverLimit()
        {
            return this.ChordLength - ((Rating.RatingParameters)this.Parameters).Limit;
        }

        internal double ComputeAdjustedValue()
        {
            double value = Math.Tan(Math.PI / this.SectorCount);
            value = 1.0 / value;
            // Example: 6 sectors, NominalSize 10 and Reference 5 give 17.32 - 5.2 - 0.76 ≈ 11.36,
            // rounded to 11.4.
            value = ((Rating.RatingParameters)this.Parameters).NominalSize * value - 1.04 * ((Rating.RatingParameters)this.Parameters).Reference - 0.76;
            return Math.Round(value, 1);
        }
    }
}
