/*
 * Numeric helpers that convert double[] and float[] element by element, split a positive float
 * into an integer part and a thousandths part, and rescale a value by 1000 when two values differ
 * by more than 200 times. Each operation goes through small single-call wrappers around Convert,
 * Math and string methods. ParseDecimalParts reads the float's text in the current culture, so
 * both its separator search and its parsing depend on that culture.
 */
namespace NumericConversion
{
    using System;
    using System.Runtime.CompilerServices;

    internal class NumericConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float[] ConvertToFloatArray(object values)
        {
            // values must be a double[]. The Array cast only supplies the length, and the element
            // cast throws if the type differs. An empty array yields an empty result.
            float[] numArray = new float[((System.Array)values).Length];
            for (int num = 0; num < ((System.Array)values).Length; num++)
            {
                numArray[num] = DoubleToSingle(((double[])values)[num]);
            }
            return numArray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double[] ConvertToDoubleArray(object values)
        {
            // The reverse of ConvertToFloatArray: values must be a float[], and widening each
            // element to double is exact.
            double[] numArray = new double[((System.Array)values).Length];
            for (int num = 0; num < ((System.Array)values).Length; num++)
            {
                numArray[num] = SingleToDouble(((float[])values)[num]);
            }
            return numArray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] ParseDecimalParts(float value)
        {
            // result[0] holds the integer part and result[1] the fraction scaled to thousandths.
            // Both stay 0 for zero or negative input.
            int[] result = new int[2];
            if (value <= 0f)
            {
                return result;
            }
            // ToString uses the current culture, so the current culture's decimal separator is
            // searched for and the parsing below uses the same culture.
            string text = value.ToString();
            int num = IndexOfChar(text, System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0]);
            // With no separator in the text, as with 12 giving "12", the whole value is converted
            // and result[1] stays 0.
            if (num == -1)
            {
                result[0] = SingleToInt16(value);
            }
            else if (num != 0)
            {
                // Example with a '.' separator: 12.345 gives the text "12.345" and num 2, so the
                // integer part 12 comes from "12". The fraction is parsed from ".345" with the
                // BoxInteger(8932) string put in front, then multiplied by 1000 and rounded by
                // Convert.ToInt16.
                result[0] = ParseInt16(RemoveFromIndex(text, num));
                float fraction = ParseSingle(ConcatStrings(BoxInteger(8932), SubstringFrom(text, num)));
                result[1] = SingleToInt16(fraction * 1000f);
            }
            else
            {
                // The separator is at index 0, so the integer part stays 0 and the whole text,
                // with the same prefix, is parsed as the fraction.
                float fraction = ParseSingle(ConcatStrings(BoxInteger(8932), text));
                result[1] = SingleToInt16(fraction * 1000f);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ClampScaledValue(double first, double second)
        {
            // Taking the larger over the smaller makes the ratio independent of argument order;
            // only second is ever returned or rescaled.
            double larger = MaxOf(first, second);
            double smaller = MinOf(first, second);
            // Checked before the division so that a zero operand never reaches it; second is
            // returned unchanged.
            if (first == 0 || second == 0)
            {
                return second;
            }
            double ratio = larger / smaller;
            // Within a factor of 200, second is returned as is. Because the test is written as
            // !(ratio > 200), a NaN ratio also lands here.
            if (!(ratio > 200))
            {
                return second;
            }
            // Example: first 5000 and second 4 give a ratio of 1250, so the result is 4 * 1000 =
            // 4000. First 4 and second 5000 give 5000 * 0.001 = 5.
            if (first > second)
            {
                return second * 1000;
            }
            return second * 0.001;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float DoubleToSingle(double value)
        {
            return System.Convert.ToSingle(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double SingleToDouble(float value)
        {
            return System.Convert.ToDouble(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char character)
        {
            // Returns -1 when the character is absent, which ParseDecimalParts treats as having no
            // fractional part.
            return ((string)text).IndexOf(character);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short SingleToInt16(float value)
        {
            // Convert.ToInt16 rounds to the nearest value with ties to even. It throws
            // OverflowException outside the Int16 range, for example for 40000.
            return System.Convert.ToInt16(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BoxInteger(int value)
        {
            // Takes an int but returns the string that Resources.ResourceLookup.GetString gives
            // for that id.
            return Resources.ResourceLookup.GetString(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float ParseSingle(object text)
        {
            // Parses with the current culture, matching the culture used by the ToString call in
            // ParseDecimalParts.
            return System.Convert.ToSingle((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFromIndex(object text, int index)
        {
            return ((string)text).Remove(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ParseInt16(object text)
        {
            // Throws OverflowException for integer parts beyond the Int16 range.
            return System.Convert.ToInt16((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int index)
        {
            return ((string)text).Substring(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MaxOf(double first, double second)
        {
            return System.Math.Max(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MinOf(double first, double second)
        {
            return System.Math.Min(first, second);
        }
    }
}
