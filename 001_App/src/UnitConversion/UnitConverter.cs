/*
 * Scales numbers by a factor, rounds them and can append a unit label read from a string table by
 * numeric id, all through static members that share one set of settings. The static constructor
 * initializes the embedded resources before any lookup, then fills the labels, UnitCode,
 * DefaultDigits and UseFallback. ResolveUnitLabel and both factor methods read UnitCode.
 * FormatScaled and TryScaleText build their text on ScaleAndRound.
 */
using System;

namespace UnitConversion
{
    internal partial class UnitConverter
    {
        #region Properties

        private static object labelText;
        private static object alternateLabelText;
        /// <summary>
        /// Shared default unit selector: the factor methods use it when given -1, and
        /// ResolveUnitLabel reads it directly. A value of 1 means the code is taken from
        /// ParseUnitCode on the measure.
        /// </summary>
        internal static short UnitCode;
        internal static int DefaultDigits;
        /// <summary>
        /// While false, ResolveUnitLabel returns an empty string, so FormatScaled appends nothing.
        /// </summary>
        internal static bool UseFallback;
        private static short alternateUnitCode;
        private static object extraLabelText;

        #endregion

        #region Constructor Functions

        static UnitConverter()
        {
            // Must come before the LookupResource calls below, since the label fields are read
            // from the string table.
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
            labelText = LookupResource(380406);
            alternateLabelText = LookupResource(380522);
            UnitCode = 1;
            DefaultDigits = 3;
            UseFallback = false;
            alternateUnitCode = 4;
            extraLabelText = LookupResource(25578);
        }

        public UnitConverter()
        {
        }

        #endregion

        #region Metric API tools Conversion Functions

        internal static string ResolveUnitLabel(object pMeasure)
        {
            string xRet = "";
            if (!UseFallback)
            {
                return xRet;
            }

            short cap = UnitCode;
            if (cap == 0)
            {
                return (string)LookupResource(380398);
            }
            // The parsed code goes through the switch below, so a parsed 0 or 1 falls to the
            // default label rather than the early return above.
            if (cap == 1)
            {
                cap = ParseUnitCode(pMeasure);
            }

            switch (cap)
            {
                case 2:
                    {
                        xRet = (string)LookupResource(320572);
                        break;
                    }
                case 3:
                    {
                        xRet = (string)LookupResource(380398);
                        break;
                    }
                case 4:
                    {
                        xRet = (string)LookupResource(320528);
                        break;
                    }
                case 5:
                    {
                        xRet = (string)LookupResource(320596);
                        break;
                    }
                default:
                    {
                        xRet = (string)LookupResource(185600);
                        break;
                    }
            }
            return xRet;
        }

        internal static double ScaleAndRound(double pValue, int pDecimal, double pFormat)
        {
            // -1 selects DefaultDigits, e.g. 1.23456 with factor 1000 gives 1234.56 at 3 digits.
            // Math.Round rounds midpoints to even by default.
            if (pDecimal == -1)
            {
                pDecimal = DefaultDigits;
            }
            pValue *= pFormat;
            return Math.Round(pValue, pDecimal);
        }

        internal static string TryScaleText(object pValue, int pDecimal, double pFormat)
        {
            string xRet;
            try
            {
                // A null value converts to 0 and yields "0". A value that is not a string, or text
                // that does not parse in the current culture, throws and is returned unchanged as
                // text.
                xRet = ScaleAndRound(Convert.ToDouble((string)pValue), pDecimal, pFormat).ToString();
            }
            catch
            {
                xRet = pValue == null ? null : pValue.ToString();
            }
            return xRet;
        }

        internal static string FormatScaled(double pValor2Show, int pDecimal, double pFormat, bool pFormatFlg)
        {
            // Formats with the current culture and no fixed digit pattern.
            string xRet = ScaleAndRound(pValor2Show, pDecimal, pFormat).ToString();
            if (pFormatFlg)
            {
                // A null measure is passed, so when UnitCode is 1 the label depends on
                // ParseUnitCode(null).
                xRet = xRet + ResolveUnitLabel(null);
            }
            return xRet;
        }

        /// <summary>
        /// Multiplies a source factor from the parsed measure by a target factor. For example, a
        /// measure parsing to 4 with target 2 gives 1000 * 1000 = 1,000,000, and 5 to 5 gives about
        /// 1.
        /// </summary>
        internal static double GetConversionFactor(object pMeasure, short pTarget)
        {
            if (pTarget == -1)
            {
                pTarget = UnitCode;
            }
            // Returns before parsing the measure. Targets 0, 3 or unknown codes keep only the
            // source factor.
            if (pTarget == 1)
            {
                return 1;
            }

            double val = 1;
            // Codes not listed below leave the source factor at 1.
            short cap = ParseUnitCode(pMeasure);
            switch (cap)
            {
                case 2:
                    {
                        val = 0.001;
                        break;
                    }
                case 4:
                    {
                        val = 1000;
                        break;
                    }
                case 5:
                    {
                        val = 0.45359249794295803;
                        break;
                    }
            }

            switch (pTarget)
            {
                case 2:
                    {
                        val *= 1000;
                        break;
                    }
                case 4:
                    {
                        val *= 0.001;
                        break;
                    }
                case 5:
                    {
                        val *= 2.204622;
                        break;
                    }
            }

            return val;
        }

        /// <summary>
        /// Unlike GetConversionFactor, it applies only a target factor. For example, with UnitCode
        /// 2 and pTarget -1 it returns 1000.
        /// </summary>
        internal static double GetScaleFactor(object pMeasure, short pTarget)
        {
            if (pTarget == -1)
            {
                pTarget = UnitCode;
            }
            if (pTarget == 0 || pTarget == 3)
            {
                return 1;
            }
            if (pTarget == 1)
            {
                pTarget = ParseUnitCode(pMeasure);
            }

            double val = 1;
            switch (pTarget)
            {
                case 2:
                    {
                        val = 1000;
                        break;
                    }
                case 4:
                    {
                        val = 0.001;
                        break;
                    }
                case 5:
                    {
                        val = 2.204622;
                        break;
                    }
            }

            return val;
        }

        internal static object LookupResource(int pId)
        {
            // Returns object, so callers cast the result to string.
            return StringResources.StringTable.GetString(pId);
        }

        #endregion
    }
}
