/*
 * Turns doubles into text by multiplying by a factor, rounding to a digit count and optionally
 * adding a suffix string read from a string table by integer id. Short mode values choose the
 * factor and the suffix. A mode of -1 falls back to ActiveMode, and mode 1 uses a value converted
 * from the caller's object. A digit count of -1 falls back to DefaultDigits. Many members only
 * forward to another, for example FormatWithSuffix to ComputeScaledValue, ApplyScaleFactor,
 * ResolveScaleFactor and then GetScaleFactor. The static constructor prepares the loaders before
 * the first table read.
 */
using System;

namespace Conversions
 {
     internal partial class NumericFormatter
     {
         #region obf

         /// <summary>
         /// Set once by the static constructor from the string table.
         /// </summary>
         private static object primaryText;
         private static object secondaryText;
         /// <summary>
         /// Shared default mode. FormatValue always reads it, and the factor lookups read it when
         /// passed -1.
         /// </summary>
         internal static short ActiveMode = 1;
         /// <summary>
         /// Digit count used when a caller passes -1; Math.Round accepts only 0 to 15.
         /// </summary>
         internal static int DefaultDigits = 3;
         /// <summary>
         /// While false, FormatValue returns "", so every formatted number comes out without a
         /// suffix.
         /// </summary>
         internal static bool IsVerbose = false;
         private static short reservedMode = 4;
         private static object tertiaryText;
         #endregion

         #region units

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static string FormatValue(object c)
         {
             if (!IsVerbose) { return ""; }
             // The suffix mode comes from ActiveMode, not from a parameter. The argument matters
             // only in mode 1, where it is converted and run through the same checks: ActiveMode 1
             // and c "3" pick id 228036, while c converting to 0, 1 or 4 reaches the final id.
             // Modes 0 and 5 share an id.
             short d = ActiveMode;
             if (d == 0) { return (string)LookupResource(228018); }
             if (d == 1) { d = ToShort(c); }
             if (d == 2) { return (string)LookupResource(228026); }
             if (d == 3) { return (string)LookupResource(228036); }
             if (d == 5) { return (string)LookupResource(228018); }
             if (d == 6) { return (string)LookupResource(228046); }
             return (string)LookupResource(185600);
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    
         internal static double ScaleAndRound(double c, int d, double e)
         {
             // Example: c 0.1234567, d -1, e 100 gives 12.34567, which rounds to 12.346 with three
             // digits.
             if (d == -1) { d = DefaultDigits; }
             c *= e;
             return RoundTo(c, d);
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static string ScaleStringValue(object c, int d, double e)
         { string f; try { f = ApplyScale(ToDouble(c), d, e).ToString(); } catch { f = c == null ? null : c.ToString(); } return f; }

         // output with units
     [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static string FormatScaled(double c, int d, double e, bool f)
         {
             // The suffix is asked for with null, so it depends only on ActiveMode, except in mode
             // 1 where null itself is converted.
             string a = ApplyScale(c, d, e).ToString();
             if (f) { a = (string)ConcatStrings(a, FormatObject(null)); }
             return a;
         }

     /// <summary>
     /// d does two jobs: it picks the factor when e resolves to mode 1, and it picks the suffix
     /// when ActiveMode is 1. e affects only the factor.
     /// </summary>
     [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static string FormatWithSuffix(double c, object d, short e, int f, bool a)
         { double q = ComputeScaledValue(c, d, e, f); if (a) { return (string)ConcatStrings(q.ToString(), FormatObject(d)); } return q.ToString(); }

     [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static double ApplyScaleFactor(double c, object d, short e, int f)
         {
             // Zero returns before the digit count is checked, so a bad f is not noticed for zero
             // input.
             if (c == 0d) { return 0d; }
             if (f == -1) { f = DefaultDigits; }
             // Example: e -1 with ActiveMode 1 and d "2" gives a factor of 1000000, so c 0.0025
             // becomes 2500.
             c *= ResolveScaleFactor(d, e);
             return RoundTo(c, f);
         }

         #region value
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static double GetUnitFactor(object c, short d)
         {
             // Unlike GetScaleFactor, mode 1 returns 1.0 here without reading c. Every other mode
             // always converts c, so a value that cannot be converted throws.
             if (d == -1) { d = ActiveMode; }
             if (d == 1) { return 1.0; }
             double a = 1.0;
             short f = ToShort(c);
             if (f == 2) { a = 1e-06; }
             else if (f == 3) { a = 0.0001; }
             else if (f == 5) { a = 0.0006451600000025807; }
             // The result is the c-based factor times the mode-based factor. Modes 0, 4 and 6
             // leave only the c-based part.
             if (d == 2) { a *= 1000000.0; }
             else if (d == 3) { a *= 10000.0; }
             else if (d == 5) { a *= 1550.0031; }
             return a;
         }
         #endregion

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static double GetScaleFactor(object c, short d)
         {
             if (d == -1) { d = ActiveMode; }
             if (d == 0) { return 1.0; }
             // In mode 1 the converted c takes the mode's place. A c converting to 0 or 1 reaches
             // the final 1.0.
             if (d == 1) { d = ToShort(c); }
             if (d == 2) { return 1000000.0; }
             if (d == 3) { return 10000.0; }
             if (d == 5) { return 1550.0031; }
             // Mode 4, mode 6 and any unlisted value give 1.0.
             return 1.0;
         }

         #endregion

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         public NumericFormatter()
         {
             // All members are static, so an instance only triggers the bootstrap call.
             InitializeServices();
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         static NumericFormatter()
         {
             // The embedded resource loader is set up first, then the bootstrap, and only after
             // that are the three table strings read.
             ShutdownServices();
             InitializeServices();
             primaryText = LookupResource(228060);
             secondaryText = LookupResource(228176);
             tertiaryText = LookupResource(25578);
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static object LookupResource(int c)
         { return StringResources.StringTable.GetString(c); }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static short ToShort(object c)
         { return Microsoft.VisualBasic.CompilerServices.Conversions.ToShort(c); }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static bool AlwaysTrue()
         { return true; }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static bool AlwaysFalse()
         { return false; }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static double RoundTo(double c, int d)
         { return Math.Round(c, d); }

         /// <summary>
         /// The cast throws InvalidCastException for a non-string such as a boxed double.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static double ToDouble(object c)
         { return Convert.ToDouble((string)c); }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static double ApplyScale(double c, int d, double e)
         { return ScaleAndRound(c, d, e); }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static object FormatObject(object c)
         { return FormatValue(c); }

         /// <summary>
         /// Both arguments must be strings or null; string.Concat treats null as empty.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static object ConcatStrings(object c, object d)
         { return string.Concat((string)c, (string)d); }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static double ComputeScaledValue(double c, object d, short e, int f)
         { return ApplyScaleFactor(c, d, e, f); }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static double ResolveScaleFactor(object c, short d)
         { return GetScaleFactor(c, d); }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static object ExtractValue(object c)
         { return DocumentPathTools.ModelPathFormatter.GetModelTimestamp(c); }

         /// <summary>
         /// Ordinal, case-sensitive comparison; two nulls count as equal.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static bool AreStringsEqual(object c, object d)
         { return (string)c == (string)d; }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static void ReportDiagnostic(object c)
         { DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c); }

         /// <summary>
         /// Throws InvalidCastException if c is not an Exception.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static object GetExceptionMessage(object c)
         { return ((Exception)c).Message; }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static void InitializeServices()
         { Bootstrap2.Loader2.DoNothing(); }

         /// <summary>
         /// Despite its name, it calls the embedded resource loader's EnsureInitialized.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         internal static void ShutdownServices()
         { EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized(); }
     }
 }
