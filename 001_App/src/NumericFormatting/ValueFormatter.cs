using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace NumericFormatting
{
    internal partial class ValueFormatter
    {
        private static object _firstText;

        private static object _secondText;

        /// <summary>
        /// Selects the scaling kind when callers do not give one. From GetMultiplier and
        /// DescribeValue: 0 and 5 mean a factor of 1, 1 means the kind is read from the value, 4
        /// gives 1000 and 3 gives 1e6.
        /// </summary>
        internal static short DefaultKind;

        /// <summary>
        /// Used by ScaleAndRound in place of a digits argument of -1. Set to 3 by the static
        /// constructor.
        /// </summary>
        internal static int DefaultDigits;

        /// <summary>
        /// While this is false, DescribeValue returns an empty string without any resource lookup.
        /// The static constructor sets it to false.
        /// </summary>
        internal static bool SkipLookup;

        private static short _mode;

        private static object _thirdText;

        static ValueFormatter()
        {
            // Reset and Initialize run before any field is assigned, so every resource lookup
            // below happens after both have completed.
            Reset();
            Initialize();
            _firstText = GetResourceString(437392);
            _secondText = GetResourceString(437508);
            DefaultKind = 1;
            DefaultDigits = 3;
            SkipLookup = false;
            _mode = 2;
            _thirdText = GetResourceString(31888);
        }

        public ValueFormatter()
        {
            Initialize();
        }

        /// <summary>
        /// Chooses a resource text from the kind. Kind 1 is first replaced by the value converted
        /// to a short, so a DefaultKind of 1 and a value of "4" resolve to kind 4. Kinds 0 and 5
        /// share the same text.
        /// </summary>
        internal static string DescribeValue(object value)
        {
            if (!SkipLookup)
            {
                return "";
            }

            short kind = DefaultKind;
            if (kind == 0)
            {
                return (string)GetResourceString(437354);
            }
            if (kind == 1)
            {
                // Conversions.ToShort throws if the value is a string that is not numeric.
                kind = GetTypeCode(value);
            }

            switch (kind)
            {
                case 2:
                    return (string)GetResourceString(437362);
                case 3:
                    return (string)GetResourceString(437372);
                case 4:
                    return (string)GetResourceString(437382);
                case 5:
                    return (string)GetResourceString(437354);
                default:
                    return (string)GetResourceString(79836);
            }
        }

        /// <summary>
        /// Multiplies before rounding, so the digits count applies to the scaled number. For
        /// example, 1.23456 with digits -1 and scale 10 becomes 12.3456, then 12.346 at the default
        /// 3 digits.
        /// </summary>
        internal static double ScaleAndRound(double value, int digits, double scale)
        {
            if (digits == -1)
            {
                digits = DefaultDigits;
            }
            value *= scale;
            return RoundToDigits(value, digits);
        }

        /// <summary>
        /// The description is appended directly after the number with no separator. It is always
        /// looked up with a null value.
        /// </summary>
        internal static string FormatScaled(double value, int digits, double scale, bool withDescription)
        {
            double scaled = ApplyScale(value, digits, scale);
            if (withDescription)
            {
                return (string)ConcatStrings(scaled.ToString(), GetDescription(null));
            }
            return scaled.ToString();
        }

        internal static string FormatParsedOrRaw(object value, int digits, double scale)
        {
            string result;
            try
            {
                double parsed = ToDouble(value);
                double scaled = ApplyScale(parsed, digits, scale);
                result = scaled.ToString();
            }
            catch
            {
                result = value == null ? null : value.ToString();
            }
            return result;
        }

        /// <summary>
        /// A kind of -1 stands for DefaultKind, and kind 1 is resolved from the value. Any kind
        /// other than 3 or 4 yields a factor of 1.
        /// </summary>
        internal static double GetMultiplier(object value, short kind)
        {
            if (kind == -1)
            {
                kind = DefaultKind;
            }
            if (kind == 0)
            {
                return 1d;
            }
            if (kind == 5)
            {
                return 1d;
            }
            if (kind == 1)
            {
                kind = GetTypeCode(value);
            }
            if (kind == 4)
            {
                return 1000d;
            }
            if (kind == 3)
            {
                return 1e+06;
            }
            return 1d;
        }

        internal static object GetResourceString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }

        internal static short GetTypeCode(object value)
        {
            return Microsoft.VisualBasic.CompilerServices.Conversions.ToShort(value);
        }

        internal static bool IsTrue()
        {
            return true;
        }

        internal static bool IsFalse()
        {
            return false;
        }

        /// <summary>
        /// Math.Round rounds midpoints to even by default, so 2.5 at 0 digits gives 2. A digits
        /// value outside 0 to 15 throws.
        /// </summary>
        internal static double RoundToDigits(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        internal static double ApplyScale(double value, int digits, double scale)
        {
            return ScaleAndRound(value, digits, scale);
        }

        internal static object GetDescription(object value)
        {
            return DescribeValue(value);
        }

        /// <summary>
        /// Both arguments must be strings or null, otherwise the cast throws. Nulls concatenate as
        /// empty.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static double ToDouble(object value)
        {
            return Convert.ToDouble((string)value);
        }

        /// <summary>
        /// Unlike ConcatStrings, this accepts any objects and uses each one's ToString.
        /// </summary>
        internal static object JoinObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        internal static void Report(object value)
        {
            ErrorReporting.ErrorLogger.ReportOnce(value);
        }

        internal static object Unwrap(object value)
        {
            return Helpers.TextUtilities2.BuildTimestampedName(value);
        }

        /// <summary>
        /// Compares with ordinal string equality. Non-string arguments make the cast throw.
        /// </summary>
        internal static bool AreEqualStrings(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static void Notify(object value)
        {
            ErrorReporting.ErrorLogger.ReportNoStack(value);
        }

        /// <summary>
        /// Throws InvalidCastException if the argument is not an Exception.
        /// </summary>
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static void Initialize()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        internal static void Reset()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
