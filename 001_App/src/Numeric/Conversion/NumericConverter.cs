using System;
using StringResources;

namespace Numeric.Conversion
{
    /// <summary>
    /// Helper functions
    /// </summary>
    class NumericConverter
    {
        /// <summary>
        /// This functions converts a double array to a float array
        /// </summary>
        /// <param name="values">double array</param>
        /// <returns>float array</returns>
        internal static float[] ConvertToFloatArray(object values)
        {
            float[] result = new float[((Array)values).Length];
            for (int index = 0; index < result.Length; index++)
            {
                // The argument must actually be a double[]; any other array type throws
                // InvalidCastException on the cast.
                result[index] = Convert.ToSingle(((double[])values)[index]);
            }
            return result;
        }


        /// <summary>
        /// This functions converts a float array to a double array
        /// </summary>
        /// <param name="values">float array</param>
        /// <returns>double array</returns>
        internal static double[] ConvertToDoubleArray(object values)
        {
            double[] result = new double[((Array)values).Length];
            for (int index = 0; index < result.Length; index++)
            {
                // The argument must be a float[]; the first cast only reads the length, so a
                // different element type fails here.
                result[index] = Convert.ToDouble(((float[])values)[index]);
            }
            return result;
        }


        /// <summary>
        /// Splits a positive number into its integer part and its fractional part multiplied by 1000
        /// </summary>
        /// <param name="value">Number to split</param>
        /// <returns>Integer part and fractional part times 1000; both zero for values not above zero</returns>
        internal static int[] SplitFloatParts(float value)
        {
            int[] parts = new int[2];
            if (value <= 0f)
            {
                return parts;
            }

            // Float text can use exponent notation for very small or large values, which this
            // parsing does not split into parts.
            string text = value.ToString();
            // The split relies on the current culture writing '.' as the decimal separator; with
            // ',' no separator is found and the value is treated as whole.
            int separator = text.IndexOf('.');
            if (separator == -1)
            {
                // Convert.ToInt16 rounds to the nearest even integer and throws OverflowException
                // above 32767, so large inputs fail here rather than returning parts.
                parts[0] = Convert.ToInt16(value);
            }
            else if (separator == 0)
            {
                // The fraction text is prefixed with string 18348 before parsing, because on this
                // branch the text begins with the separator.
                float fraction = Convert.ToSingle(string.Concat(StringResources.StringTable.GetString(18348), text));
                // Example: 3.25 gives fraction 0.25, so the part is 250; thousandths are rounded,
                // not truncated.
                parts[1] = Convert.ToInt16(fraction * 1000f);
            }
            else
            {
                parts[0] = Convert.ToInt16(text.Remove(separator));
                float fraction = Convert.ToSingle(string.Concat(StringResources.StringTable.GetString(18348), text.Substring(separator)));
                parts[1] = Convert.ToInt16(fraction * 1000f);
            }
            return parts;
        }


        /// <summary>
        /// Scales a value by 1000 up or down when it differs from a reference value by a factor of more than 200
        /// </summary>
        /// <param name="reference">Reference value</param>
        /// <param name="value">Value to scale</param>
        /// <returns>The value multiplied by 1000 or 0.001, or the value itself</returns>
        internal static double ScaleClampedValue(double reference, double value)
        {
            // Both operands are taken as larger/smaller so the ratio is at least 1 whichever
            // argument is bigger, as long as both share a sign.
            double larger, smaller;
            larger = Math.Max(reference, value);
            smaller = Math.Min(reference, value);
            // A zero reference or value skips scaling; zero as the divisor would otherwise give an
            // infinite ratio.
            if (reference != 0)
            {
                if (value != 0)
                {
                    double ratio = larger / smaller;
                    // Example: reference 5000, value 4 gives ratio 1250, so the value becomes
                    // 4000; a ratio of exactly 200 leaves it unchanged.
                    if (ratio > 200)
                    {
                        if (reference > value)
                        {
                            return value * 1000;
                        }
                        else return value * 0.001;
                    }
                    else return value;
                }
                else return value;
            }
            else
                return value;
        }


        /// <summary>
        /// Multiplies two numbers, rounds the product to the given decimal digits and returns a string representation of it
        /// </summary>
        /// <param name="value">Number to multiply</param>
        /// <param name="factor">Factor</param>
        /// <param name="digits">Decimal digits to round to</param>
        /// <returns>string representation of that number</returns>
        internal static string FormatRoundedProduct(double value, double factor, int digits)
        {
            value = value * factor;
            value = Math.Round(value, digits);
            return Convert.ToString(value);
        }


        /// <summary>
        /// Returns if the number is inside a tolerance range or not
        /// </summary>
        /// <param name="value">Number to check</param>
        /// <param name="target">Center of the tolerance range</param>
        /// <param name="percent">Tolerance in percent of the target</param>
        /// <returns>True if the number is inside a tolerance range, false if it's not</returns>
        internal static bool IsWithinPercentTolerance(double value, double target, double percent)
        {
            double tolerance;

            percent = percent / 100;
            // Abs keeps the range valid for a negative target or percent; both bounds are
            // exclusive, so a zero tolerance never matches.
            tolerance = Math.Abs(target * percent);
            if (value > target - tolerance)
            {
                if (value < target + tolerance)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Converts a object value to double. In case of exceptions, returns a default value.
        /// </summary>
        /// <param name="value">Text to convert</param>
        /// <param name="defaultValue">Value returned when the conversion fails</param>
        /// <returns>Converted object to double</returns>
        internal static double ParseDoubleOrDefault(object value, double defaultValue)
        {
            try
            {
                // The cast requires a string or null; null converts to 0 instead of falling back,
                // while other types throw and return the default.
                return Convert.ToDouble((string)value);
            }
            catch
            {
                return defaultValue;
            }
        }


        /// <summary>
        /// Converts a object value to int. In case of exceptions, returns a default value.
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="defaultValue">Value returned when the conversion fails</param>
        /// <returns>Converted object to int</returns>
        internal static int ToInt32OrDefault(object value, int defaultValue)
        {
            try
            {
                // Null yields 0, not the default; fractional values are rounded to even.
                return Convert.ToInt32(value);
            }
            catch
            {
                return defaultValue;
            }
        }
    }
}
