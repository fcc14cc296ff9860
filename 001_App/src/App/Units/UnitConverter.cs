/*
 * Turns numeric values into unit-scaled, rounded text and picks a unit suffix, driven by static
 * settings from the static constructor: the unit code, the decimal places and a flag that switches
 * suffixes on. Unit codes are shorts. A code of 1 means the unit comes from the caller's argument,
 * parsed with the Visual Basic ToShort conversion, and -1 in a parameter means the static default
 * is used. Formatting flows from FormatConvertedValue or ConvertOrFallback to ScaleValue, then
 * ScaleAndRound, then Math.Round, and GetUnitSuffix's text is appended when requested.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime;

namespace App.Units
{
    internal partial class UnitConverter
    {
        private static object primaryText;
        private static object secondaryText;
        /// <summary>
        /// Code 1 defers to the argument passed to GetUnitSuffix, ConvertWeight or
        /// GetConversionFactor, and a -1 unit parameter is replaced with this value.
        /// </summary>
        internal static short defaultUnit;
        internal static int decimalPlaces;
        internal static bool useImperial;
        private static short massUnit;
        private static object labelText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetUnitSuffix(object c)
        {
            // While useImperial is false, its starting value, no suffix is produced whatever the
            // unit.
            if (!useImperial)
            {
                return "";
            }

            short unit = defaultUnit;
            if (unit == 0)
            {
                return (string)LookupText(459604);
            }

            if (unit == 1)
            {
                // The parsed code is matched only against 2 to 5 below. A parsed 0, 1, 3 or any
                // other value reaches the final default text, so a parsed 0 does not get the same
                // text as a stored 0.
                unit = ParseUnitCode(c);
            }

            if (unit == 2)
            {
                return (string)LookupText(331646);
            }

            if (unit == 3)
            {
                return (string)LookupText(459604);
            }

            if (unit == 4)
            {
                return (string)LookupText(331608);
            }

            if (unit == 5)
            {
                return (string)LookupText(331670);
            }

            return (string)LookupText(79836);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ScaleAndRound(double c, int d, double e)
        {
            // A value of -1 selects the shared decimalPlaces, 3 by default; for example, c =
            // 1.23456 with e = 1 gives 1.235.
            if (d == -1)
            {
                d = decimalPlaces;
            }

            c = c * e;
            return RoundValue(c, d);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ConvertOrFallback(object c, int d, double e)
        {
            // Any failure while parsing or scaling returns the input text unchanged instead of
            // throwing.
            try
            {
                return ScaleValue(ParseDouble(c), d, e).ToString();
            }
            catch
            {
                return (string)c;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatConvertedValue(double c, int d, double e, bool o)
        {
            string result = default;
            result = ScaleValue(c, d, e).ToString();
            if (o == true)
            {
                // The suffix is always resolved with a null argument, so it depends only on the
                // static settings.
                result = (string)ConcatStrings(result, FormatUnitSuffix(null));
            }

            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ConvertWeight(object c, short d)
        {
            if (d == -1)
            {
                d = defaultUnit;
            }

            // A target of 1 short-circuits to a factor of 1 without reading the argument.
            if (d == 1)
            {
                return 1;
            }

            // The result is a multiplier: a source factor from the argument's code times a target
            // factor from d. Source 5 with target 2 gives 0.45359249794295803 × 1000 ≈ 453.59, and
            // source 2 with target 2 gives 0.001 × 1000 = 1; an unmatched code leaves its side at
            // 1.
            double e = 1.0;
            short source = ParseUnitCode(c);
            if (source == 2)
            {
                e = 0.001;
            }
            else if (source == 4)
            {
                e = 1000.0;
            }
            else if (source == 5)
            {
                e = 0.45359249794295803;
            }

            if (d == 2)
            {
                e *= 1000.0;
            }
            else if (d == 4)
            {
                e *= 0.001;
            }
            else if (d == 5)
            {
                e *= 2.204622;
            }

            return e;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetConversionFactor(object c, short d)
        {
            if (d == -1)
            {
                d = defaultUnit;
            }

            // This check runs before code 1 is resolved, so a parsed 0 or 3 ends at the final
            // return of 1 rather than here; both paths give 1.
            if (d == 0 || d == 3)
            {
                return 1;
            }

            if (d == 1)
            {
                d = ParseUnitCode(c);
            }

            if (d == 2)
            {
                return 1000;
            }

            if (d == 4)
            {
                return 0.001;
            }

            if (d == 5)
            {
                return 2.204622;
            }

            return 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnitConverter()
        {
            RunRuntimeInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static UnitConverter()
        {
            // The bootstrap and runtime stub run before any resource text is looked up or any
            // default is set.
            RunBootstrap();
            RunRuntimeInit();
            primaryText = LookupText(459612);
            secondaryText = LookupText(459728);
            // The defaults take the unit from the argument, use three decimal places and leave
            // suffixes off.
            defaultUnit = 1;
            decimalPlaces = 3;
            useImperial = false;
            massUnit = 4;
            labelText = LookupText(31888);
        }
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupText(int c) => global::Resources.ResourceLookup.GetString(c);
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ParseUnitCode(object c) => Microsoft.VisualBasic.CompilerServices.Conversions.ToShort(c);
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue() => true;
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse() => false;
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double c, int d) => System.Math.Round(c, d);
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object c) => System.Convert.ToDouble((string)c);
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ScaleValue(double c, int d, double e) => ScaleAndRound(c, d, e);
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatUnitSuffix(object c) => GetUnitSuffix(c);
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d) => (string)c + (string)d;
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object d) => (string)c == (string)d;
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseValue(object c) => ErrorReporting.ErrorLogger.ReportNoStack(c);
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c) => ((System.Exception)c).Message;
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunRuntimeInit() => Bootstrap4.EntryStub.DoNothing();
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunBootstrap() => Startup5.StaticInitializer.Initialize();
    }
}
