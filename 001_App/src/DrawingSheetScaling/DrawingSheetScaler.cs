/*
 * Derives drawing-sheet dimensions and picks a drawing scale for a SolidWorks sheet. Constructing
 * an instance reads the sheet's scale and size into static fields, which the dimension and area
 * helpers then read. The last constructed instance therefore decides the values every caller sees.
 * The dimension helpers subtract fixed margin and strip sizes from that sheet size, several of
 * them by calling each other through one-line wrappers. ApplySheetScale turns a raw ratio into a
 * scale by trying a caller's list of scale strings, then FindStandardScale, then
 * CalculateStandardScale's own rounding, and writes the chosen pair to the sheet.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace DrawingSheetScaling
{
    /// <summary>
    /// 图纸比例计算
    /// </summary>
    internal partial class DrawingSheetScaler
    {
        private object resourceData;
        /// <summary>
        /// These layout constants are static and mutable, so changing one alters every derived
        /// width, height and area. They use the sheet size's units, and with the defaults
        /// GetTotalMargin is 0.005 + 0.0 + 0.056 = 0.061.
        /// </summary>
        internal static double HeaderHeight = 0.18;
        internal static double FooterHeight = 0.056;
        internal static double LeftOffset = 0.0;
        internal static double TopMargin = 0.025;
        internal static double LineWidth = 0.005;
        /// <summary>
        /// These stay zero until an instance is constructed, and each constructor overwrites them
        /// for all callers.
        /// </summary>
        internal static double ScaleDenominator = 0.0;
        internal static double ScaleNumerator = 0.0;
        internal static double SheetWidth = 0.0;   // 图幅宽度
        internal static double SheetHeight = 0.0;  // 图幅高度

        internal List<View> Views;
        internal List<DrawingLayout.DrawingViewLayout> Dimensions;

        internal DrawingSheetScaler(DrawingDoc drawing, Sheet sheet)
        {
            // The static constructor has already called RefreshDrawing once, and it runs again
            // here on every construction.
            RefreshDrawing();
            resourceData = ResolveHandle(8988);

            // A null sheet falls back to the drawing's active sheet.
            if (sheet == null)
                sheet = (Sheet)drawing.GetCurrentSheet();

            // Index 3 of the property array is stored as the numerator and index 2 as the
            // denominator, while indices 5 and 6 give the sheet width and height.
            double[] properties = (double[])GetSheetProperties(sheet);
            ScaleNumerator = properties[3];
            ScaleDenominator = properties[2];
            SheetWidth = properties[5];
            SheetHeight = properties[6];
        }

        internal static double ComputeUsableArea()
        {
            // Takes the framed rectangle and cuts out one strip of (LeftOffset + FooterHeight) by
            // HeaderHeight. For a 0.42 by 0.297 sheet: 0.39 × 0.287 − 0.056 × 0.18 = 0.11193 −
            // 0.01008 = 0.10185.
            double width = SheetWidth - TopMargin - LineWidth;
            double height = SheetHeight - LineWidth * 2.0;
            return width * height - (LeftOffset + FooterHeight) * HeaderHeight;
        }

        internal static double ComputeAdjustedWidth()
        {
            double width = SheetWidth - LineWidth - TopMargin;
            // With the default 0.061 margin sum, HeaderHeight is removed only on sheets no higher
            // than 0.086. A 0.297 height gives 0.272, so the width stays SheetWidth − 0.03.
            if (GetMarginSum() > SheetHeight - TopMargin)
            {
                width -= HeaderHeight;
            }
            return width;
        }

        internal static double ComputeAdjustedHeight()
        {
            double height = SheetHeight - LineWidth * 2.0;
            // The footer band is removed only on narrow sheets. For 0.21 by 0.297, the adjusted
            // width 0.18 is under 0.3 and 0.061 is under 0.105, so the height becomes 0.287 −
            // 0.056 = 0.231. For 0.42 by 0.297, the width 0.39 fails the test and the height stays
            // 0.287.
            if (GetWidthAdjustment() < 0.3)
            {
                if (GetMarginSum() < SheetWidth * 0.5)
                {
                    height = height - FooterHeight - LeftOffset;
                }
            }
            return height;
        }

        internal static double GetReducedHeight()
        {
            // Makes the same deduction as the reduced branch of ComputeAdjustedHeight, but without
            // its width checks.
            return SheetHeight - LineWidth * 2.0 - FooterHeight - LeftOffset;
        }

        internal static double GetHeightRemainder()
        {
            // Gives whatever the adjusted height leaves beyond one line width; for 0.42 by 0.297
            // that is 0.297 − 0.287 − 0.005 = 0.005.
            return SheetHeight - GetHeightAdjustment() - LineWidth;
        }

        internal static double GetWidthRemainder()
        {
            return SheetWidth - LineWidth - HeaderHeight;
        }

        internal static double GetTotalMargin()
        {
            return LineWidth + LeftOffset + FooterHeight;
        }

        internal static double GetNetMargin()
        {
            // Resolves through GetWidthBase and GetWidthRemainder to SheetWidth − 0.005 − 0.18 −
            // 0.025 with the default constants.
            return GetWidthBase() - TopMargin;
        }

        internal static double GetRemainingHeight()
        {
            return SheetHeight - GetMarginSum() - LineWidth;
        }

        internal static double SumViewAreas(List<View> views, bool useSheetScale)
        {
            double total = 0.0;
            foreach (View view in views)
            {
                // The outline is read as x-min, y-min, x-max, y-max, so each view adds its
                // bounding box, not its exact shape.
                double[] outline = (double[])((IView)view).GetOutline();
                double width = outline[2] - outline[0];
                double height = outline[3] - outline[1];
                // Both sides are scaled, so the area grows with the square of the ratio: a 0.1 by
                // 0.05 box at 2:1 adds 0.02 instead of 0.005. An empty list returns 0.
                if (useSheetScale)
                {
                    width = width * ScaleNumerator / ScaleDenominator;
                    height = height * ScaleNumerator / ScaleDenominator;
                }
                total += width * height;
            }
            return total;
        }

        internal static bool ApplySheetScale(object sheet, double numerator, double denominator, bool firstAngle, bool option, List<string> scaleList)
        {
            double ratio = numerator / denominator;
            // Mode 1 lets candidates on either side of the ratio compete.
            double[] listScale = FindNearestScale(ratio, 1, scaleList);
            double[] standardScale = FindStandardScale(ratio, 1);
            double[] calculatedScale = CalculateStandardScale(numerator, denominator);
            double listRatio = listScale[0] / listScale[1];
            double standardRatio = standardScale[0] / standardScale[1];
            double listDifference = Math.Abs(ratio - listRatio);
            double standardDifference = Math.Abs(ratio - standardRatio);
            // A candidate is accepted only if both terms are positive and it lies within 25% of
            // the requested ratio, and the -1 pair from an empty list always fails this test. For
            // example, ratio 0.3 with list entries 1:4 and 1:3 picks 1:3, since 0.033 is under
            // 0.075.
            bool useList = listScale[0] > 0.0 && listScale[1] > 0.0 && listDifference < ratio * 0.25;
            bool useStandard = standardScale[0] > 0.0 && standardScale[1] > 0.0 && standardDifference < ratio * 0.25;
            // The list wins over the standard result even when the standard one is closer. The
            // calculated pair is the fallback and is computed even when it goes unused.
            if (useList)
            {
                numerator = listScale[0];
                denominator = listScale[1];
            }
            else if (useStandard)
            {
                numerator = standardScale[0];
                denominator = standardScale[1];
            }
            else
            {
                numerator = calculatedScale[0];
                denominator = calculatedScale[1];
            }
            // Returns the result of SetScale, with firstAngle and option passed through unchanged.
            return ((ISheet)sheet).SetScale(numerator, denominator, firstAngle, option);
        }

        internal static double[] CalculateStandardScale(double numerator, double denominator)
        {
            // Multiplies both terms by powers of ten until each is at least 1, keeping their
            // ratio: 0.3:1 becomes 3:10.
            while (numerator < 1.0)
            {
                numerator *= 10.0;
                denominator *= 10.0;
            }
            while (denominator < 1.0)
            {
                numerator *= 10.0;
                denominator *= 10.0;
            }

            // Terms within 10% of their sum count as equal, so 1:1.05 (difference 0.05, under
            // 0.205) gives 1:1.
            double difference = Absolute(numerator - denominator);
            if (difference < (numerator + denominator) * 0.1)
            {
                return new double[] { 1.0, 1.0 };
            }

            // A ratio within one twentieth of a whole number snaps to whole:1 or 1:whole. For
            // 1:4.1 the ratio is 4.1, whole is 4 and the difference 0.1 is under 0.205, so the
            // result is 1:4.
            if (numerator > denominator)
            {
                double ratio = numerator / denominator;
                int whole = ToWholeNumber(ratio);
                if (Absolute(ratio - whole) < ratio / 20.0)
                {
                    return new double[] { whole, 1.0 };
                }
            }

            if (denominator > numerator)
            {
                double ratio = denominator / numerator;
                int whole = ToWholeNumber(ratio);
                if (Absolute(ratio - whole) < ratio / 20.0)
                {
                    return new double[] { 1.0, whole };
                }
            }

            // Otherwise both terms are rounded to one decimal and multiplied by ten, making them
            // counts of tenths: 3:10 becomes 30:100.
            numerator = RoundTo(numerator, 1);
            denominator = RoundTo(denominator, 1);
            numerator *= 10.0;
            denominator *= 10.0;

            // The stepped rounding applies only when both scaled terms exceed 10, that is, when
            // both rounded terms were above 1.
            if (numerator > 10.0 && denominator > 10.0)
            {
                int roundedNumerator = ToWholeNumber(numerator);
                int roundedDenominator = ToWholeNumber(denominator);

                // Each term is cut down, never up, to a multiple of a step that grows with its
                // size. 437 is over 200, so 437 − 437 % 20 = 420, and 1234 becomes 1200.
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

                // The denominator gets the same steps on its own, so the two terms may shift by
                // different amounts.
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

                numerator = IntToDouble(roundedNumerator);
                denominator = IntToDouble(roundedDenominator);
            }

            // Up to ten passes divide both terms by common factors from 10 down to 2. A divisor is
            // used only if each term exceeds it, so 30:100 becomes 3:10 at divisor 10 and then
            // stays there. Each pass stops dividing once either term is 1 or less.
            for (int pass = 0; pass < 10; pass++)
            {
                for (int divisor = 10; divisor >= 2; divisor--)
                {
                    if (numerator <= 1.0 || denominator <= 1.0)
                        break;
                    if (numerator > divisor && denominator > divisor
                        && numerator % divisor == 0.0 && denominator % divisor == 0.0)
                    {
                        numerator /= divisor;
                        denominator /= divisor;
                    }
                }
            }

            double[] result = new double[2];
            result[0] = numerator;
            result[1] = denominator;
            return result;
        }

        internal static double[] FindNearestScale(double target, int mode, List<string> scales)
        {
            // A null or empty list returns -1:-1, which ApplySheetScale treats as no match.
            if (scales == null || scales.Count == 0)
            {
                double[] v = new double[2];
                v[0] = -1;
                v[1] = -1;
                return v;
            }
            double[,] candidates = new double[scales.Count, 2];
            for (int i = 0; i < scales.Count; i++)
            {
                try
                {
                    string[] parts = scales[i].ToString().Split(new char[] { ':', '：' });
                    // An entry without exactly two parts keeps 0:0, whose ratio is NaN and so
                    // never beats the running minimum. An entry that fails to parse becomes 1:1
                    // and can still be chosen.
                    if (parts.Length == 2)
                    {
                        candidates[i, 0] = Convert.ToDouble(parts[0]);
                        candidates[i, 1] = Convert.ToDouble(parts[1]);
                    }
                }
                catch
                {
                    candidates[i, 0] = 1.0;
                    candidates[i, 1] = 1.0;
                }
            }
            double[] best = new double[2] { -1, -1 };
            // Only candidates closer than 1e6 qualify, which also drops an n:0 entry because its
            // difference is infinite. On ties the earlier entry wins, since the comparison is
            // strict.
            double minDifference = 1e6;
            for (int j = 0; j < candidates.GetLength(0); j++)
            {
                double candidateRatio = candidates[j, 0] / candidates[j, 1];
                // Mode 2 keeps only ratios strictly above the target and mode 0 only those
                // strictly below, while any other mode keeps all. If none qualify, the result
                // stays -1:-1.
                if ((mode != 2 || candidateRatio > target) && (mode != 0 || candidateRatio < target))
                {
                    double difference = Math.Abs(target - candidateRatio);
                    if (difference < minDifference)
                    {
                        minDifference = difference;
                        // The chosen terms are kept as given, so a fractional entry such as
                        // 1:2.5 is returned as 1:2.5.
                        best[0] = candidates[j, 0];
                        best[1] = candidates[j, 1];
                    }
                }
            }
            double[] result = new double[2];
            result[0] = Convert.ToDouble(best[0]);
            result[1] = Convert.ToDouble(best[1]);
            return result;
        }

        /// <summary>
        /// Runs once, before the first instance or static member is used, so the setup and refresh
        /// calls come before any scale or dimension work.
        /// </summary>
        static DrawingSheetScaler()
        {
            RunExternalSetup();
            RefreshDrawing();
        }

        internal static void RefreshDrawing()
        {
            Startup3.StartupHelper.wyRleUtzVsyjD();
        }

        internal static object ResolveHandle(int handle)
        {
            return ResourceProvider.ResourceLoader.GetString(handle);
        }

        internal static object GetCurrentSheet4(object drawing)
        {
            return ((IDrawingDoc)drawing).GetCurrentSheet();
        }

        internal static object GetSheetProperties(object sheet)
        {
            return ((ISheet)sheet).GetProperties();
        }

        internal static bool IsReady()
        {
            return true;
        }

        internal static bool IsDisabled()
        {
            return false;
        }

        internal static double GetMarginSum()
        {
            return GetTotalMargin();
        }

        internal static double GetWidthAdjustment()
        {
            return ComputeAdjustedWidth();
        }

        internal static double GetHeightAdjustment()
        {
            return ComputeAdjustedHeight();
        }

        internal static double GetWidthBase()
        {
            return GetWidthRemainder();
        }

        internal static double Absolute(double value)
        {
            return Math.Abs(value);
        }

        internal static int ToWholeNumber(double value)
        {
            // Convert.ToInt32 rounds to the nearest integer with halves going to the even one, so
            // 2.5 gives 2 and 3.5 gives 4.
            return Convert.ToInt32(value);
        }

        internal static double RoundTo(double value, int digits)
        {
            // Math.Round with a digit count uses the same halves-to-even rule, so 0.25 at one
            // digit gives 0.2.
            return Math.Round(value, digits);
        }

        internal static double IntToDouble(int value)
        {
            return Convert.ToDouble(value);
        }

        internal static void InitializeArrayFromHandle(object array, System.RuntimeFieldHandle handle)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, handle);
        }

        internal static void RunExternalSetup()
        {
            Bootstrap2.StaticInitializer.Initialize();
        }
    }
}
