/*
 * Converts and scales numeric measurements between integer unit codes, rounds them, and can append
 * a unit label looked up from resources. Conversion runs ConvertUnits and then
 * GetConversionFactor, scaling runs ScaleAndRound, and both round with Math.Round to a precision
 * where -1 means the shared DefaultPrecision. The static fields DefaultUnitCode, DefaultPrecision
 * and ShowUnits, set in the static constructor to 1, 3 and false, steer the factor, the rounding
 * and whether labels appear at all. Thin wrapper methods cast object arguments and forward to
 * these routines.
 */
using System;
namespace CultureProvider
{
    internal partial class UnitFormatter
    {
        private static object resourceText1;
        private static object resourceText2;
        private static object resourceText3;
        internal static short DefaultUnitCode;
        internal static int DefaultPrecision;
        internal static Boolean ShowUnits;
        private static short reservedUnitCode;
        private static object resourceText4;
        /// <summary>
        /// With ShowUnits false every caller gets no label. A DefaultUnitCode of 0 returns the same
        /// resource as code 4; a DefaultUnitCode of 1 takes the code from c instead, so a null c
        /// yields an empty label. After that, any code other than 2 to 5 falls to the final lookup.
        /// </summary>
        internal static string FormatWithUnit(object c)
        {
            if (!ShowUnits)
            {
                return "";
            }
            short d = DefaultUnitCode;
            if (d == 0)
            {
                return (string)LoadResourceString(277876);
            }
            if (d == 1)
            {
                if (c == null)
                {
                    return "";
                }
                d = ToUnitCode(c);
            }
            if (d == 2)
            {
                return (string)LoadResourceString(24894);
            }
            if (d == 3)
            {
                return (string)LoadResourceString(84588);
            }
            if (d == 4)
            {
                return (string)LoadResourceString(277876);
            }
            if (d == 5)
            {
                return (string)LoadResourceString(429498);
            }
            return (string)LoadResourceString(79836);
        }
        /// <summary>
        /// Multiplies before rounding: c=2.5, e=1000, d=-1 gives 2500 rounded to 3 decimals.
        /// Math.Round with no mode argument rounds midpoints to the even neighbour.
        /// </summary>
        internal static Double ScaleAndRound(Double c, int d, Double e)
        {
            if (d == -1)
            {
                d = DefaultPrecision;
            }
            c *= e;
            return RoundTo(c, d);
        }
        /// <summary>
        /// When parsing or scaling throws, the input's own text is returned unchanged, and null
        /// stays null.
        /// </summary>
        internal static string ScaleText(object c, int d, Double e)
        {
            string f;
            try
            {
                f = ScaleValue(ParseDouble(c), d, e).ToString();
            }
            catch
            {
                f = c == null ? null : c.ToString();
            }
            return f;
        }
        /// <summary>
        /// Passing null as the unit source means a DefaultUnitCode of 1 produces no label even when
        /// ShowUnits is true.
        /// </summary>
        internal static string FormatMeasurement(Double c, int d, Double e, Boolean f)
        {
            double h = ScaleValue(c, d, e);
            string g = h.ToString();
            if (f)
            {
                g = (string)ConcatStrings(g, FormatWithUnitObject(null));
            }
            return g;
        }
        internal static string FormatConverted(Double c, object d, short e, int o, Boolean f)
        {
            double g = ConvertUnitsValue(c, d, e, o);
            if (f)
            {
                return (string)ConcatStrings(g.ToString(), FormatWithUnitObject(d));
            }
            return g.ToString();
        }
        /// <summary>
        /// Zero returns before the factor is resolved, so d is not converted in that case.
        /// </summary>
        internal static Double ConvertUnits(Double c, object d, short e, int o)
        {
            if (c == 0)
            {
                return 0;
            }
            if (o == -1)
            {
                o = DefaultPrecision;
            }
            Double f = ResolveFactor(d, e);
            c *= f;
            return RoundTo(c, o);
        }
        /// <summary>
        /// d is the target code and c the source code. Target 1 short-circuits to factor 1 without
        /// reading c. Otherwise the source picks a base factor (2 gives 0.001, 3 gives 0.01, 5
        /// gives 0.0254, 4 or any other gives 1) and targets 2, 3 and 5 multiply it by 1000, 100
        /// and 39.37; source 5 to target 2 gives 0.0254 × 1000 = 25.4, source 3 to target 2 gives
        /// 10.
        /// </summary>
        internal static Double GetConversionFactor(object c, short d)
        {
            if (d == -1)
            {
                d = DefaultUnitCode;
            }
            if (d == 1)
            {
                return 1;
            }
            Double e = 1;
            short f = ToUnitCode(c);
            if (f == 2)
            {
                e = 0.001;
            }
            else if (f == 3)
            {
                e = 0.01;
            }
            else if (f == 4)
            {
                e = 1;
            }
            else if (f == 5)
            {
                e = 0.0254;
            }
            if (d == 2)
            {
                e *= 1000;
            }
            else if (d == 3)
            {
                e *= 100;
            }
            else if (d == 5)
            {
                e *= 39.37;
            }
            return e;
        }
        public UnitFormatter()
        {
        }
        /// <summary>
        /// The shared startup routine runs before the resource lookups and default values are
        /// assigned.
        /// </summary>
        static UnitFormatter()
        {
            RunStartupSequence();
            resourceText1 = LoadResourceString(429506);
            resourceText2 = LoadResourceString(429598);
            resourceText3 = LoadResourceString(429666);
            DefaultUnitCode = 1;
            DefaultPrecision = 3;
            ShowUnits = false;
            reservedUnitCode = 4;
            resourceText4 = LoadResourceString(31888);
        }
        internal static object LoadResourceString(int c)
        {
            return Resources.ResourceLookup.GetString(c);
        }
        internal static short ToUnitCode(object c)
        {
            // Uses Visual Basic conversion rules, so c may be a number or numeric text; text that
            // does not parse throws.
            return Microsoft.VisualBasic.CompilerServices.Conversions.ToShort(c);
        }
        internal static double RoundTo(double c, int d)
        {
            return Math.Round(c, d);
        }
        internal static Double ParseDouble(object c)
        {
            return Convert.ToDouble((string)c);
        }
        internal static double ScaleValue(double c, int d, double e)
        {
            return ScaleAndRound(c, d, e);
        }
        internal static object FormatWithUnitObject(object c)
        {
            return FormatWithUnit(c);
        }
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }
        internal static double ConvertUnitsValue(double c, object d, short e, int o)
        {
            return ConvertUnits(c, d, e, o);
        }
        internal static double ResolveFactor(object c, short d)
        {
            return GetConversionFactor(c, d);
        }
        internal static void ReportError(object c)
        {
            ErrorReporting.ErrorLogger.ReportNoStack(c);
        }
        internal static object CreateObject(object c)
        {
            return Helpers.TextUtilities2.BuildTimestampedName(c);
        }
        internal static bool AreStringsEqual(object c, object d)
        {
            return (string)c == (string)d;
        }
        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }
        internal static void WriteMessage(object c)
        {
            ErrorReporting.ErrorLogger.ReportOnce(c);
        }
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }
        internal static void RunStartupSequence()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
