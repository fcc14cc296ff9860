/*
 * Scales numbers by a mode-dependent multiplier, rounds them to a digit count and turns them into
 * strings, with an optional label looked up by integer resource id. Static defaults are set in the
 * static constructor: DefaultMode 1, DefaultDigits 3 and UseDefaultMode false. FormatWithLabel
 * goes through ComputeValue, ComputeScaledValue, LookupMultiplier and GetMultiplier before
 * RoundValue. FormatNumber and TryFormatValue take an explicit factor through ApplyScaling and
 * ScaleAndRound instead. Where mode is 1, the multiplier and label follow the short code that
 * ParseUnitCode gives for the unit.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace Calculator
{
    internal partial class NumericFormatter
    {
        private static object resourceText1;

        private static object resourceText2;

        /// <summary>
        /// Used in place of a mode argument of -1, and the only mode ResolveLabel consults; 1 means
        /// the unit's own code decides.
        /// </summary>
        internal static short DefaultMode;

        /// <summary>
        /// Used in place of a digits argument of -1; it must stay within what Math.Round accepts.
        /// </summary>
        internal static int DefaultDigits;

        /// <summary>
        /// While false, ResolveLabel returns an empty string, so any appended label adds nothing.
        /// </summary>
        internal static bool UseDefaultMode;

        private static short reservedMode;

        private static object resourceText3;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResolveLabel(object unit)
        {
            // The mode and unit are ignored entirely until this flag is set.
            if (!NumericFormatter.UseDefaultMode)
            {
                return "";
            }
            short mode = NumericFormatter.DefaultMode;
            // Mode 0 gives the same resource as code 5 in the switch below.
            if (mode == 0)
            {
                return (string)NumericFormatter.LookupResource(403272);
            }
            if (mode == 1)
            {
                // Only mode 1 looks at the unit; the resulting code then goes through the switch,
                // and any code other than 2, 3, 5 or 6 gets the fallback resource.
                mode = NumericFormatter.GetUnitCode(unit);
            }
            switch (mode)
            {
                case 2:
                    return (string)NumericFormatter.LookupResource(403280);
                case 3:
                    return (string)NumericFormatter.LookupResource(403290);
                case 5:
                    return (string)NumericFormatter.LookupResource(403272);
                case 6:
                    return (string)NumericFormatter.LookupResource(403300);
                default:
                    return (string)NumericFormatter.LookupResource(79836);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ScaleAndRound(double value, int digits, double factor)
        {
            // The value -1 is a sentinel for the shared default.
            if (digits == -1)
            {
                digits = NumericFormatter.DefaultDigits;
            }
            // Scaling happens before rounding, so digits apply to the scaled value: 1.23456 with
            // factor 10 and digits -1 (so 3) becomes 12.3456 and then 12.346.
            value *= factor;
            return NumericFormatter.RoundValue(value, digits);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string TryFormatValue(object text, int digits, double factor)
        {
            string result;
            try
            {
                // Failures from parsing, a non-string argument or an invalid digit count all land
                // in the catch. A null string converts to 0, so null text gives "0" rather than
                // null.
                result = NumericFormatter.ApplyScaling(NumericFormatter.ParseDouble(text), digits, factor).ToString();
            }
            catch
            {
                // The caller gets the raw text back unchanged when it can't be formatted.
                result = text == null ? null : text.ToString();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatNumber(double value, int digits, double factor, bool appendLabel)
        {
            double num = NumericFormatter.ApplyScaling(value, digits, factor);
            string result = num.ToString();
            if (appendLabel)
            {
                // No unit is passed, so the label depends only on DefaultMode unless that is 1, in
                // which case null goes on to ParseUnitCode.
                result = (string)NumericFormatter.ConcatStrings(
                    result,
                    NumericFormatter.GetLabel(
                        null));
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatWithLabel(double value, object unit, short mode, int digits, bool appendLabel)
        {
            // The mode argument controls only the multiplier; the appended label is still chosen
            // from DefaultMode.
            double num = NumericFormatter.ComputeValue(value, unit, mode, digits);
            if (appendLabel)
            {
                return (string)NumericFormatter.ConcatStrings(num.ToString(),
                    NumericFormatter.GetLabel(unit));
            }
            return num.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ComputeScaledValue(double value, object unit, short mode, int digits)
        {
            // Zero returns before digits is checked or a multiplier looked up, so a bad digit
            // count can't throw for zero.
            if (value == 0.0)
            {
                return 0.0;
            }
            if (digits == -1)
            {
                digits = NumericFormatter.DefaultDigits;
            }
            // With mode 3 the multiplier is 10000, so 0.000123456 with 3 digits becomes 1.23456
            // and then 1.235.
            double num = NumericFormatter.LookupMultiplier(unit, mode);
            value *= num;
            return NumericFormatter.RoundValue(value, digits);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetUnitFactor(object unit, short mode)
        {
            if (mode == -1)
            {
                mode = NumericFormatter.DefaultMode;
            }
            // Unlike GetMultiplier, mode 1 here means no conversion at all and the unit is never
            // read.
            if (mode == 1)
            {
                return 1.0;
            }
            double result = 1.0;
            // First a base factor is chosen from the unit's code; codes other than 2, 3 and 5 keep
            // 1.0.
            short code = NumericFormatter.GetUnitCode(unit);
            if (code == 2)
            {
                result = 1e-06;
            }
            else if (code == 3)
            {
                result = 0.0001;
            }
            else if (code == 5)
            {
                result = 0.0006451600000025807;
            }
            // Next the mode's multiplier is applied, using the same constants as GetMultiplier.
            // Unit code 2 with mode 3 gives 1e-06 × 10000 = 0.01, and code 5 with mode 5 gives
            // about 1.0.
            if (mode == 2)
            {
                result *= 1e+06;
            }
            else if (mode == 3)
            {
                result *= 10000.0;
            }
            else if (mode == 5)
            {
                result *= 1550.0031;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMultiplier(object unit, short mode)
        {
            if (mode == -1)
            {
                mode = NumericFormatter.DefaultMode;
            }
            // Mode 0 leaves values unscaled no matter the unit.
            if (mode == 0)
            {
                return 1.0;
            }
            if (mode == 1)
            {
                // Mode 1 defers to the unit's code; codes not matched below, such as 4, give 1.0.
                mode = NumericFormatter.GetUnitCode(unit);
            }
            switch (mode)
            {
                case 2:
                    return 1e+06;
                case 3:
                    return 10000.0;
                case 5:
                    return 1550.0031;
                default:
                    return 1.0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NumericFormatter()
        {
            // By this point the static constructor has already run this hook once; each new
            // instance runs it again.
            NumericFormatter.InitializeDependencies();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static NumericFormatter()
        {
            // Startup and dependency hooks run before the first resource lookup. If any lookup
            // here throws, the type fails to initialize and the defaults below are never set.
            NumericFormatter.RunStartupTasks();
            NumericFormatter.InitializeDependencies();
            NumericFormatter.resourceText1 = NumericFormatter.LookupResource(403314);
            NumericFormatter.resourceText2 = NumericFormatter.LookupResource(403430);
            NumericFormatter.DefaultMode = 1;
            NumericFormatter.DefaultDigits = 3;
            NumericFormatter.UseDefaultMode = false;
            NumericFormatter.reservedMode = 4;
            NumericFormatter.resourceText3 = NumericFormatter.LookupResource(31888);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupResource(int id)
        {
            // The string comes back typed as object; callers cast it to string.
            return Resources.ResourceLookup.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short GetUnitCode(object unit)
        {
            return NumericFormatter.ParseUnitCode(unit);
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
        internal static double RoundValue(double value, int digits)
        {
            // Math.Round rounds midpoints to even by default and throws
            // ArgumentOutOfRangeException for digits outside 0 to 15.
            return Math.Round(value, digits);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object text)
        {
            // A non-string argument throws InvalidCastException. Parsing follows the current
            // culture.
            return Convert.ToDouble((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ApplyScaling(double value, int digits, double factor)
        {
            return NumericFormatter.ScaleAndRound(value, digits, factor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabel(object unit)
        {
            return NumericFormatter.ResolveLabel(unit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            // string.Concat treats a null argument as empty, so a null label leaves the number
            // unchanged.
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ComputeValue(double value, object unit, short mode, int digits)
        {
            return NumericFormatter.ComputeScaledValue(value, unit, mode, digits);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double LookupMultiplier(object unit, short mode)
        {
            return NumericFormatter.GetMultiplier(unit, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapValue(object value)
        {
            return Helpers.TextUtilities2.BuildTimestampedName(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object first, object second)
        {
            // This compares by value; two nulls are equal, and a non-string argument throws
            // InvalidCastException.
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeResource(object resource)
        {
            ErrorReporting.ErrorLogger.Release(resource);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            // The argument must be an Exception, or the cast throws.
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupTasks()
        {
            Startup5.StaticInitializer.Run();
        }
    }
}
