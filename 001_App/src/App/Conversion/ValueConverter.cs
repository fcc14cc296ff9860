/*
 * Scales a double by a factor and rounds it to a digit count, returning the result or parsed text
 * as a string, with an optional suffix picked by ClassifyInput from a mode code. FormatScaled and
 * ParseAndScale both go through ComputeScaled, then ScaleAndRound, then RoundTo. A digit count of
 * -1 means the shared RoundingDigits. The static constructor sets all the shared fields, and
 * IsEnabled starts false, so ClassifyInput returns an empty string until that field is set true.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.Conversion
{
    partial class ValueConverter
    {
        private static object firstText;
        private static object secondText;
        private static object thirdText;
        /// <summary>
        /// Mode 0 selects a fixed string, mode 1 takes the mode from the input, and any other value
        /// picks a switch case directly.
        /// </summary>
        internal static short DefaultMode;
        /// <summary>
        /// Digit count used whenever a caller passes -1 as digits.
        /// </summary>
        internal static int RoundingDigits;
        internal static bool IsEnabled;
        private static short spareMode;
        private static object fourthText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ClassifyInput(object input)
        {
            // Checked before the mode, so while this is off FormatScaled appends nothing.
            if (!IsEnabled)
                return "";
            short mode = DefaultMode;
            if (mode == 0)
                return (string)LookupString(185562);
            // FormatScaled passes null here, which the VB conversion turns into 0. No switch case
            // matches 0, so with mode 1 the default string is returned rather than the mode 0 one.
            if (mode == 1)
                mode = ConvertToShort(input);
            switch (mode)
            {
                case 2:
                    return (string)LookupString(185570);
                case 3:
                    return (string)LookupString(185580);
                case 4:
                    return (string)LookupString(185590);
                // Mode 5 returns the same string as mode 0.
                case 5:
                    return (string)LookupString(185562);
                default:
                    return (string)LookupString(185600);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ScaleAndRound(double value, int digits, double factor)
        {
            // Example: value 1.23456, digits -1, factor 10 becomes 12.3456, which rounds with 3
            // digits to 12.346. Any other negative value, or one above 15, makes Math.Round throw.
            if (digits == -1)
                digits = RoundingDigits;
            // Scaling comes first so that the digit count applies to the scaled value.
            value *= factor;
            // Math.Round here rounds midpoints to the nearest even digit.
            return RoundTo(value, digits);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatScaled(double value, int digits, double factor, bool appendUnit)
        {
            double num = ComputeScaled(value, digits, factor);
            // The suffix always comes from ClassifyInput(null), never from the value itself.
            if (appendUnit)
                return (string)ConcatText(num.ToString(), ClassifyInputAsText(null));
            return num.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ParseAndScale(object value, int digits, double factor)
        {
            string result;
            try
            {
                // Casting to string throws for non-string input, and text that is not a number
                // throws a format error. Both land in the catch. A null value converts to 0 and
                // yields "0".
                double num = ToDouble(value);
                double scaled = ComputeScaled(num, digits, factor);
                // Example: "2.5" with digits -1 and factor 2 gives "5".
                result = scaled.ToString();
            }
            catch
            {
                // A non-string input comes back as its text.
                result = value == null ? null : value.ToString();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValueConverter()
        {
            InitializeRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ValueConverter()
        {
            // Runs InitializeHost, then InitializeRuntime, and only then reads the string table
            // for the text fields.
            InitializeHost();
            InitializeRuntime();
            firstText = LookupString(185606);
            secondText = LookupString(185722);
            thirdText = LookupString(185790);
            DefaultMode = 1;
            RoundingDigits = 3;
            IsEnabled = false;
            spareMode = 2;
            fourthText = LookupString(25578);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ConvertToShort(object value)
        {
            // Throws for input it cannot convert to a short, such as non-numeric text or a value
            // out of range.
            return Microsoft.VisualBasic.CompilerServices.Conversions.ToShort(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundTo(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ComputeScaled(double value, int digits, double factor)
        {
            return ScaleAndRound(value, digits, factor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ClassifyInputAsText(object input)
        {
            return ClassifyInput(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatText(object first, object second)
        {
            // A null argument concatenates as empty. A non-string argument throws on the cast.
            return (string)first + (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDouble(object value)
        {
            return Convert.ToDouble((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinObjects(object first, object second)
        {
            // Unlike ConcatText, this accepts any object and uses its ToString.
            return string.Concat(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PublishValue(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ClearIfMissing(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqualText(object first, object second)
        {
            // Compares string contents, not references. Non-string arguments throw on the cast.
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RecordValue(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            // Throws if the argument is not an Exception.
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeHost()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
