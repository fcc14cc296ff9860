/*
 * Reads a drawing sheet's property array into static fields, then derives layout extents and picks
 * a sheet scale from them. The constructor writes ScaleDenominator, ScaleNumerator, UpperBound and
 * TotalExtent as statics, so the extent methods and SumViewAreas use the values from the latest
 * constructed instance; all four start at 0.0. The extent methods combine those values with the
 * margin, tolerance, spacing and gap constants and call one another. ApplyBestScale turns a ratio
 * into a preset, standard or reduced scale, using ParseScaleRatios and FindScaleCandidates, and
 * applies it to a sheet.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;


namespace DrawingScaling
{
	internal partial class SheetScaler
	{


        /// <summary>
        /// These static settings are shared by every instance, so changing one changes the result
        /// of every extent method at once.
        /// </summary>
        internal static double ScaleRatio = 0.18;

        internal static double SpacingOffset = 0.056;

        internal static double GapBase = 0.0;

        internal static double MinimumMargin = 0.025;

        internal static double Tolerance = 0.005;

        internal static double ScaleDenominator = 0.0;

        internal static double ScaleNumerator = 0.0;

        internal static double UpperBound = 0.0;

        internal static double TotalExtent = 0.0;

        private object resourceValue = Resources.ResourceLookup.GetString(89272);

		internal List<View> sheetViews;

		internal List<BoundsModel.ViewLayoutMeasurer> labelEntries;

		[System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SheetScaler(DrawingDoc drawing, Sheet sheet)
		{
            // With no sheet given, the drawing's current sheet is used, so drawing must then be
            // non-null.
            if (sheet == null)
            {
                sheet = (Sheet)drawing.GetCurrentSheet();
            }

            // The property array is read by position: element 2 goes to ScaleDenominator, 3 to
            // ScaleNumerator, 5 to UpperBound and 6 to TotalExtent. Because these are static,
            // constructing a scaler for another sheet replaces the values for all callers.
            object properties = sheet.GetProperties();
            double[] values = (double[])properties;
            ScaleDenominator = values[2];
            ScaleNumerator = values[3];
            UpperBound = values[5];
            TotalExtent = values[6];
		}

		[System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static double ResidualArea()
		{
            // Width loses the margin and one tolerance, height a tolerance at each end. Example
            // with UpperBound 0.42 and TotalExtent 0.297: width 0.39, height 0.287, area 0.11193,
            // reserved (0 + 0.056) * 0.18 = 0.01008, result 0.10185.
            double width = UpperBound - MinimumMargin - Tolerance;
            double height = TotalExtent - Tolerance * 2d;
            double area = width * height;
            double reserved = (GapBase + SpacingOffset) * ScaleRatio;
            return area - reserved;
		}

		[System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static double BaseRemainder()
		{
            double remainder = UpperBound - Tolerance - MinimumMargin;
            // With the default constants SumOfOffsets is 0.061, so ScaleRatio is subtracted only
            // when TotalExtent is below 0.086.
            if (SumOfOffsets() > TotalExtent - MinimumMargin)
            {
                remainder -= ScaleRatio;
            }
            return remainder;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static double ComputeExtentLimit()
		{
            double extent = TotalExtent - Tolerance * 2d;
            // The trim applies when the width remainder is under 0.3 and UpperBound exceeds twice
            // SumOfOffsets. Example: UpperBound 0.297, TotalExtent 0.21 gives BaseRemainder 0.267
            // and 0.061 < 0.1485, so extent goes from 0.2 to 0.144, the same as NetExtent.
            if (BaseRemainder() < 0.3 && SumOfOffsets() < UpperBound * 0.5)
            {
                extent = extent - SpacingOffset - GapBase;
            }
            return extent;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static double NetExtent()
		{
			// This is the value ComputeExtentLimit returns when its trim applies.
			return TotalExtent - Tolerance * 2d - SpacingOffset - GapBase;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static double OffsetExtent()
		{
			// Because the limit is either TotalExtent minus two tolerances or that minus spacing
			// and gap, this yields Tolerance (0.005) or SumOfOffsets (0.061 with defaults).
			return TotalExtent - ComputeExtentLimit() - Tolerance;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static double LowerSpan()
		{
			// With the default constants this is UpperBound minus 0.185.
			return UpperBound - Tolerance - ScaleRatio;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static double SumOfOffsets()
		{
			return Tolerance + GapBase + SpacingOffset;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static double WidthDelta()
		{
			// With the default constants this is UpperBound minus 0.21.
			return LowerSpan() - MinimumMargin;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal static double HeightDelta()
		{
			// Expands to TotalExtent minus two tolerances, spacing and gap, the same value as
			// NetExtent.
			return TotalExtent - SumOfOffsets() - Tolerance;
		}

		[System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double SumViewAreas(List<View> views, bool applyScale)
		{
			// An empty list gives 0.
			double totalArea = 0.0;
			foreach (View view in views)
			{
				// Width comes from outline elements 2 minus 0 and height from 3 minus 1.
				double[] outline = (double[])view.GetOutline();
				double width = outline[2] - outline[0];
				double height = outline[3] - outline[1];
				if (applyScale)
				{
					// Each side is multiplied by ScaleNumerator / ScaleDenominator, so the area
					// changes by the square of that ratio; both fields are 0.0 until a scaler has
					// been constructed.
					width = width * ScaleNumerator / ScaleDenominator;
					height = height * ScaleNumerator / ScaleDenominator;
				}
				totalArea += width * height;
			}
			return totalArea;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ApplyBestScale(
          object sheet,
          double numerator,
          double denominator,
          bool firstOption,
          bool secondOption,
          List<string> presetRatios)
        {
            // Mode 1 lets ParseScaleRatios consider presets both above and below the ratio. All
            // three candidates are computed before any is chosen.
            double ratio = numerator / denominator;
            double[] presetScale = ParseScaleRatios(ratio, 1, presetRatios);
            double[] standardScale = FindStandardScale(ratio, 1);
            double[] reducedScale = FindScaleCandidates(numerator, denominator);
            double presetRatio = presetScale[0] / presetScale[1];
            double standardRatio = standardScale[0] / standardScale[1];
            double presetError = Math.Abs(ratio - presetRatio);
            double standardError = Math.Abs(ratio - standardRatio);
            // A candidate counts only with both parts positive and an error under a quarter of the
            // ratio, so the -1,-1 from an empty preset list never qualifies. Example: ratio 1/3
            // with presets 1:2 and 1:5 picks 1:5 (error 0.133), which fails the 0.083 limit.
            bool usePreset = presetScale[0] > 0.0 && presetScale[1] > 0.0 && presetError < ratio * 0.25;
            bool useStandard = standardScale[0] > 0.0 && standardScale[1] > 0.0 && standardError < ratio * 0.25;
            // Preference order is preset, then standard, then the reduced fraction, which is used
            // with no error check.
            if (usePreset)
            {
                numerator = presetScale[0];
                denominator = presetScale[1];
            }
            else if (useStandard)
            {
                numerator = standardScale[0];
                denominator = standardScale[1];
            }
            else
            {
                numerator = reducedScale[0];
                denominator = reducedScale[1];
            }
            // The sheet argument must be castable to ISheet; the chosen pair and both flags go to
            // SetScale, whose result is returned.
            return ((ISheet)sheet).SetScale(numerator, denominator, firstOption, secondOption);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double[] FindScaleCandidates(double numerator, double denominator)
        {
            // Both inputs must be positive for these loops to end; multiplying both by 10 keeps
            // the ratio while lifting each part to at least 1.
            while (numerator < 1d)
            {
                numerator *= 10d;
                denominator *= 10d;
            }
            while (denominator < 1d)
            {
                numerator *= 10d;
                denominator *= 10d;
            }

            double difference = Math.Abs(numerator - denominator);
            // Parts that differ by less than 10% of their sum collapse to 1:1, e.g. 1 and 1.15
            // (difference 0.15 < 0.215).
            if (difference < (numerator + denominator) * 0.1)
            {
                return new double[] { 1d, 1d };
            }

            if (numerator > denominator)
            {
                double quotient = numerator / denominator;
                // Convert.ToInt32 rounds to the nearest integer, ties to even; the whole number is
                // accepted when within 5% of the quotient, so 4.1:1 becomes 4:1 because 0.1 <
                // 0.205.
                int whole = Convert.ToInt32(quotient);
                if (Math.Abs(quotient - whole) < quotient / 20d)
                {
                    return new double[] { whole, 1d };
                }
            }
            if (denominator > numerator)
            {
                double quotient = denominator / numerator;
                int whole = Convert.ToInt32(quotient);
                if (Math.Abs(quotient - whole) < quotient / 20d)
                {
                    return new double[] { 1d, whole };
                }
            }

            // Otherwise each part is kept to one decimal and multiplied by 10, giving whole
            // numbers, e.g. 1.3:3.7 becomes 13:37.
            numerator = Math.Round(numerator, 1);
            denominator = Math.Round(denominator, 1);
            numerator *= 10d;
            denominator *= 10d;

            // When both exceed 10, each is cut down to a multiple of a step that grows with its
            // size (2, 5, 10, 20, 50 or 100), so 13:37 becomes 12:36.
            if (numerator > 10d && denominator > 10d)
            {
                int roundedNumerator = Convert.ToInt32(numerator);
                int roundedDenominator = Convert.ToInt32(denominator);

                if (roundedNumerator > 1000)
                    roundedNumerator -= roundedNumerator % 100;
                else if (roundedNumerator > 500)
                    roundedNumerator -= roundedNumerator % 50;
                else if (roundedNumerator > 200)
                    roundedNumerator -= roundedNumerator % 20;
                else if (roundedNumerator > 100)
                    roundedNumerator -= roundedNumerator % 10;
                else if (roundedNumerator > 50)
                    roundedNumerator -= roundedNumerator % 5;
                else if (roundedNumerator > 10)
                    roundedNumerator -= roundedNumerator % 2;

                if (roundedDenominator > 1000)
                    roundedDenominator -= roundedDenominator % 100;
                else if (roundedDenominator > 500)
                    roundedDenominator -= roundedDenominator % 50;
                else if (roundedDenominator > 200)
                    roundedDenominator -= roundedDenominator % 20;
                else if (roundedDenominator > 100)
                    roundedDenominator -= roundedDenominator % 10;
                else if (roundedDenominator > 50)
                    roundedDenominator -= roundedDenominator % 5;
                else if (roundedDenominator > 10)
                    roundedDenominator -= roundedDenominator % 2;

                numerator = Convert.ToDouble(roundedNumerator);
                denominator = Convert.ToDouble(roundedDenominator);
            }

            // Each pass divides out common factors from 10 down to 2, but only while both parts
            // are larger than the divisor; 12:36 is divided by 6 to 2:6 and then stays, since 2 is
            // not greater than 2.
            for (int pass = 0; pass < 10; pass++)
            {
                for (int divisor = 10; divisor >= 2; divisor--)
                {
                    if (numerator <= 1d || denominator <= 1d)
                    {
                        break;
                    }
                    if (numerator > divisor && denominator > divisor
                        && numerator % divisor == 0d && denominator % divisor == 0d)
                    {
                        numerator /= divisor;
                        denominator /= divisor;
                    }
                }
            }

            return new double[] { numerator, denominator };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double[] ParseScaleRatios(double target, int mode, List<string> ratios)
        {
            // A null or empty list yields -1,-1, which ApplyBestScale treats as no preset.
            if (ratios == null || ratios.Count == 0)
                return new double[2] { -1.0, -1.0 };


            double[,] matrix = new double[ratios.Count, 2];
            for (int index = 0; index < ratios.Count; ++index)
            {
                try
                {
                    // Both the ASCII colon and the full-width colon separate the parts. Entries
                    // with other than two parts keep 0,0, whose 0/0 ratio is NaN and never passes
                    // the error comparison.
                    string[] strArray = ratios[index].ToString().Split(':', '\uFF1A');
                    if (strArray.Length == 2)
                    {
                        matrix[index, 0] = Convert.ToDouble(strArray[0]);
                        matrix[index, 1] = Convert.ToDouble(strArray[1]);
                    }
                }
                catch
                {
                    // An unparseable part turns the whole entry into 1:1, even if the first part
                    // had already been stored.
                    matrix[index, 0] = 1.0;
                    matrix[index, 1] = 1.0;
                }
            }
            int[] best = new int[2] { -1, -1 };
            double bestError = 1000000.0;
            for (int index = 0; index < matrix.GetLength(0); ++index)
            {
                double candidate = matrix[index, 0] / matrix[index, 1];
                // Mode 2 keeps only candidates above the target and mode 0 only those below; any
                // other mode, such as the 1 ApplyBestScale passes, keeps all.
                if (mode != 2 || !(candidate <= target))
                {
                    if (mode != 0 || !(candidate >= target))
                    {
                        double error = Math.Abs(target - candidate);
                        // The strict comparison keeps the first of equally close entries; errors
                        // of 1000000 or more are never chosen.
                        if (error < bestError)
                        {
                            bestError = error;
                            // Parts are rounded to integers here, so a preset such as 1:2.5 is
                            // returned as 1:2.
                            best[0] = Convert.ToInt32(matrix[index, 0]);
                            best[1] = Convert.ToInt32(matrix[index, 1]);
                        }
                    }
                }
            }

            // If no entry qualified, the result stays -1,-1.
            double[] result = new double[2]
            {
            Convert.ToDouble(best[0]),
            Convert.ToDouble(best[1])
            };
            return result;
        }
    }
}
