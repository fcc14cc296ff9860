/*
 * Reads one drawing sheet's scale terms and size, derives usable areas and margins from them, and
 * chooses and applies a sheet scale. The constructor copies the sheet values into static fields
 * that every static method then reads, so one instance must be built before those methods give
 * sheet-based results, and a later instance overwrites the values for all callers. ApplyBestScale
 * tries a ratio from a user list first, then a preset, then one built by FindStandardScale, and
 * passes the chosen pair to ISheet.SetScale.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;

namespace DrawingScaling
{
	internal partial class SheetScaleCalculator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SheetScaleCalculator(DrawingDoc drawing, Sheet sheet)
		{
			// A null sheet means the drawing's current sheet is used instead.
			if (sheet == null)
			{
				sheet = (Sheet)GetActiveSheet(drawing);
			}
			// Indices 2 and 3 hold the scale terms and 5 and 6 the width and height; they are
			// stored in static fields, so they replace the values from any earlier instance.
			double[] properties = (double[])GetSheetProperties(sheet);
			ReferenceScale = properties[2];
			ScaleNumerator = properties[3];
			AvailableWidth = properties[5];
			AvailableHeight = properties[6];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ComputeUsableArea()
		{
			// With the static defaults, the width loses 0.03 and the height loses 0.01, and the
			// title block area subtracted afterwards is (0 + 0.056) * 0.18 = 0.01008.
			double usableWidth = AvailableWidth - Tolerance - Clearance;
			double usableHeight = AvailableHeight - Clearance * 2;
			double usableArea = usableWidth * usableHeight;
			double titleBlockArea = (Offset + BorderWidth) * TitleBlockHeight;
			return usableArea - titleBlockArea;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ComputeRemainingWidth()
		{
			double remainingWidth = AvailableWidth - Clearance
				- Tolerance;
			// The summed offset is 0.061 with the defaults, so the title block height is only
			// taken off when the sheet height is below 0.086.
			if (GetTotalOffset() > AvailableHeight - Tolerance)
			{
				remainingWidth -= TitleBlockHeight;
			}
			return remainingWidth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ComputeRemainingHeight()
		{
			double remainingHeight = AvailableHeight - Clearance
				* 2;
			// The 0.056 of border and offset is taken off only when the reduced width is under 0.3
			// and the 0.061 offset sum is less than half the sheet width.
			if (GetClearanceWidth() < 0.3)
			{
				if (GetTotalOffset() < AvailableWidth * 0.5)
				{
					remainingHeight = remainingHeight - BorderWidth
						- Offset;
				}
			}
			return remainingHeight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ComputeHeightAfterMargins()
		{
			return AvailableHeight - Clearance * 2 - BorderWidth - Offset;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ComputeUsableHeight()
		{
			// On a sheet wide enough to skip the border deduction, this gives H - (H - 0.01) -
			// 0.005 = 0.005.
			return AvailableHeight - GetRemainingHeight() - Clearance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ComputeUsableWidth()
		{
			return AvailableWidth - Clearance - TitleBlockHeight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double SumOffsets()
		{
			return Clearance + Offset + BorderWidth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ComputeWidthWithTolerance()
		{
			return GetUsableWidth() - Tolerance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ComputeAdjustedHeight()
		{
			return AvailableHeight - GetTotalOffset(
				) - Clearance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double SumViewAreas(List<View> views, bool useSheetScale)
		{
			double totalArea = 0d;
			double[] outline;
			double width;
			double height;
			foreach (View view in views)
			{
				// The outline is read as the min x, min y, max x, max y of the view.
				outline = (double[])((IView)view).GetOutline();
				width = outline[2] - outline[0];
				height = outline[3] - outline[1];
				// Multiplying by ScaleNumerator / ReferenceScale needs the constructor to have set
				// a nonzero ReferenceScale first.
				if (useSheetScale)
				{
					width = width * ScaleNumerator
						/ ReferenceScale;
					height = height * ScaleNumerator
						/ ReferenceScale;
				}
				totalArea += width * height;
			}
			return totalArea;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ApplyBestScale(object sheet, double numerator,
			double denominator, bool firstAngle, bool option, List<string> scaleList)
		{
			double ratio = numerator / denominator;
			// Mode 1 lets FindNearestScaleEntry consider entries on either side of the ratio.
			double[] listScale = FindNearestScaleEntry(ratio, 1, scaleList);
			double[] presetScale = FindPresetScale(ratio, 1);
			double[] standardScale = FindStandardScale(numerator, denominator);
			double listRatio = listScale[0] / listScale[1];
			double presetRatio = presetScale[0] / presetScale[1];
			double listDeviation = Math.Abs(ratio - listRatio);
			double presetDeviation = Math.Abs(ratio - presetRatio);
			// A list or preset pair is accepted only with two positive terms and a ratio within
			// 25% of the target. For example, with a target of 0.5, an entry of 1:2 is used, while
			// 1:3 (off by 0.167, under 0.125 is needed) is rejected. The -1 pair returned for an
			// empty list fails the positive check.
			bool useListScale = listScale[0] > 0 && listScale[1] > 0 && listDeviation <
				ratio * 0.25;
			bool usePresetScale = presetScale[0] > 0 && presetScale[1] > 0 && presetDeviation <
				ratio * 0.25;
			if (useListScale)
			{
				numerator = listScale[0];
				denominator = listScale[1];
			}
			else if (usePresetScale)
			{
				numerator = presetScale[0];
				denominator = presetScale[1];
			}
			else
			{
				numerator = standardScale[0];
				denominator = standardScale[1];
			}
			return ((ISheet)sheet).SetScale(numerator, denominator, firstAngle, option);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double[] FindStandardScale(double numerator, double denominator)
		{
			// Both terms are scaled by ten together, so the ratio is unchanged until both are at
			// least 1.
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

			double difference = AbsoluteValue(numerator - denominator);
			// Terms within 10% of their sum of each other collapse to 1:1, for example 1.05:1,
			// whose gap of 0.05 is under 0.205.
			if (difference < (numerator + denominator) * 0.1)
			{
				numerator = denominator = 1d;
				return new double[2] { numerator, denominator };
			}

			if (numerator > denominator)
			{
				double ratio = numerator / denominator;
				int wholeRatio = ToWholeNumber(ratio);
				// A ratio within 5% of a whole number becomes N:1, for example 2.1:1, which gives
				// 2:1 because 0.1 is under 0.105.
				if (AbsoluteValue(ratio - wholeRatio) < ratio / 20d)
				{
					return new double[2] { wholeRatio, 1d };
				}
			}

			if (denominator > numerator)
			{
				double inverseRatio = denominator / numerator;
				int wholeInverse = ToWholeNumber(inverseRatio);
				if (AbsoluteValue(inverseRatio - wholeInverse) < inverseRatio / 20d)
				{
					return new double[2] { 1d, wholeInverse };
				}
			}

			// Traced for 0.3:1: the terms are first scaled to 3:10 and miss the earlier checks.
			// Here they become 30:100, keep their values when snapped, and are divided by 10 to
			// give 3:10.
			numerator = RoundTo(numerator, 1);
			denominator = RoundTo(denominator, 1);
			numerator *= 10d;
			denominator *= 10d;

			if (numerator > 10d && denominator > 10d)
			{
				int roundedNumerator = SnapToPreferredStep(ToWholeNumber(numerator));
				int roundedDenominator = SnapToPreferredStep(ToWholeNumber(denominator));
				numerator = IntToDouble(roundedNumerator);
				denominator = IntToDouble(roundedDenominator);
			}

			for (int pass = 0; pass < 10; pass++)
			{
				for (int divisor = 10; divisor >= 2; divisor--)
				{
					// Division stops once either term is 1 or less, and a term equal to the
					// divisor is not divided because the comparison is strict.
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

			return new double[2] { numerator, denominator };
		}

		/// <summary>
		/// Rounds down to a multiple of a step that grows with the value: 37 becomes 36, and 734
		/// becomes 700.
		/// </summary>
		private static int SnapToPreferredStep(int value)
		{
			if (value > 1000)
			{
				value -= value % 100;
			}
			else if (value > 500)
			{
				value -= value % 50;
			}
			else if (value > 200)
			{
				value -= value % 20;
			}
			else if (value > 100)
			{
				value -= value % 10;
			}
			else if (value > 50)
			{
				value -= value % 5;
			}
			else if (value > 10)
			{
				value -= value % 2;
			}
			return value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double[] FindNearestScaleEntry(double ratio, int mode, List<string> scaleList)
		{
			if (scaleList == null || scaleList.Count == 0)
			{
				return new double[2] { -1d, -1d };
			}
			double[,] entries = new double[scaleList.Count, 2];
			for (int index = 0; index < scaleList.Count; index++)
			{
				try
				{
					// Either an ASCII or a full-width colon splits the entry. Entries that do not
					// split into two parts stay 0:0, so their ratio is NaN, the deviation
					// comparison is false, and they are never chosen.
					string[] parts = scaleList[index].ToString().Split(new char[2] { ':', '：' });
					if (parts.Length == 2)
					{
						entries[index, 0] = Convert.ToDouble(parts[0]);
						entries[index, 1] = Convert.ToDouble(parts[1]);
					}
				}
				catch
				{
					// Any entry whose terms fail to parse is treated as 1:1.
					entries[index, 0] = 1.0;
					entries[index, 1] = 1.0;
				}
			}
			double[] best = new double[2] { -1, -1 };
			double bestDeviation = 1000000.0;
			for (int i = 0; i < entries.GetLength(0); i++)
			{
				double entryRatio = entries[i, 0] / entries[i, 1];
				// Mode 2 keeps only entries above the target ratio, mode 0 only entries below it,
				// and any other mode keeps all entries.
				if (mode == 2 && entryRatio <= ratio)
				{
					continue;
				}
				if (mode == 0 && entryRatio >= ratio)
				{
					continue;
				}
				double deviation = Math.Abs(ratio - entryRatio);
				if (deviation < bestDeviation)
				{
					bestDeviation = deviation;
					// The list terms are kept as given, so fractional terms keep their fraction.
					best[0] = entries[i, 0];
					best[1] = entries[i, 1];
				}
			}
			return new double[2]
			{
				Convert.ToDouble(best[0]),
				Convert.ToDouble(best[1])
			};
		}

		static SheetScaleCalculator()
		{
			// These margin constants are fixed defaults, and the sheet-derived values stay zero
			// until an instance is constructed.
			TitleBlockHeight = 0.18;
			BorderWidth = 0.056;
			Offset = 0;
			Tolerance = 0.025;
			Clearance = 0.005;
			ReferenceScale = 0;
			ScaleNumerator = 0;
			AvailableWidth = 0;
			AvailableHeight = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveSheet(object drawing)
		{
			return ((IDrawingDoc)drawing).GetCurrentSheet();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSheetProperties(object sheet)
		{
			return ((ISheet)sheet).GetProperties();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetUsableWidth()
		{
			return ComputeUsableWidth();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetRemainingHeight()
		{
			return ComputeRemainingHeight();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetTotalOffset()
		{
			return SumOffsets();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetClearanceWidth()
		{
			return ComputeRemainingWidth();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double AbsoluteValue(double value)
		{
			return Math.Abs(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToWholeNumber(double value)
		{
			// Convert.ToInt32 rounds to the nearest integer, with halves going to the even
			// neighbour.
			return Convert.ToInt32(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double RoundTo(double value, int digits)
		{
			return Math.Round(value, digits);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double IntToDouble(int value)
		{
			return Convert.ToDouble(value);
		}

		internal static double TitleBlockHeight;
		internal static double BorderWidth;
		internal static double Offset;
		internal static double Tolerance;
		internal static double Clearance;
		internal static double ReferenceScale;
		internal static double ScaleNumerator;
		internal static double AvailableWidth;
		internal static double AvailableHeight;
		/// <summary>
		/// Views and SheetNotes belong to each instance, unlike the static sheet values above them.
		/// </summary>
		internal List<View> Views;
		internal List<BoundsModel.ViewLayoutMeasurer> SheetNotes;
	}
}
