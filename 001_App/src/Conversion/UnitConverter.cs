/*
 * Converts numbers between unit codes, rounds them and can append a unit label read from a
 * resource string table. FormatConverted goes through ComputeLength and ConvertLength to
 * GetUnitFactor and then RoundTo. FormatScaled and ScaleOrPassThrough instead go through
 * ScaleValue to ScaleAndRound with a multiplier the caller gives. The static DefaultUnit,
 * DefaultDigits and UseCachedLabels fields are shared by every call: -1 as a digit count or target
 * unit means the default, and labels stay empty until UseCachedLabels is set. The static
 * constructor runs both initializers before it reads any string from the table.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Bootstrap2;
using DiagnosticsLogging;
using DocumentPathTools;
using EmbeddedResources;
using StringResources;


namespace Conversion
{
	internal partial class UnitConverter
	{
		private static object unitText1;
		private static object unitText2;
		private static object unitText3;
		internal static short DefaultUnit;
		internal static int DefaultDigits;
		internal static bool UseCachedLabels;
		private static short fallbackUnit;
		private static object unitText4;

		/// <summary>
		/// Runs once before the class is first used. DefaultUnit 1 makes factors and labels depend
		/// on the caller's unit argument, DefaultDigits 3 rounds to three decimals, and labels
		/// start switched off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static UnitConverter()
		{
			InitializeHost();
			InitializeLookup();
			UnitConverter.unitText1 = UnitConverter.LookupString(438250);
			UnitConverter.unitText2 = UnitConverter.LookupString(438342);
			UnitConverter.unitText3 = UnitConverter.LookupString(438410);
			UnitConverter.DefaultUnit = 1;
			UnitConverter.DefaultDigits = 3;
			UnitConverter.UseCachedLabels = false;
			UnitConverter.fallbackUnit = 4;
			UnitConverter.unitText4 = UnitConverter.LookupString(25578);
		}

		/// <summary>
		/// DefaultUnit 0 gives the same string as code 4, and DefaultUnit 1 takes the code from c.
		/// Any other default is used as the code itself and c is ignored. Codes 2 to 5 each have
		/// their own string, and every other code falls through to the last lookup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetUnitLabel(object c)
		{
			if (!UnitConverter.UseCachedLabels)
			{
				return "";
			}
			short num = UnitConverter.DefaultUnit;
			if (num == 0)
			{
				return (string)UnitConverter.LookupString(320546);
			}
			if (num == 1)
			{
				if (c == null)
				{
					return "";
				}
				num = UnitConverter.ToUnitCode(c);
			}
			if (num == 2)
			{
				return (string)UnitConverter.LookupString(126742);
			}
			if (num == 3)
			{
				return (string)UnitConverter.LookupString(11272);
			}
			if (num == 4)
			{
				return (string)UnitConverter.LookupString(320546);
			}
			if (num == 5)
			{
				return (string)UnitConverter.LookupString(438242);
			}
			return (string)UnitConverter.LookupString(185600);
		}

		/// <summary>
		/// With d of -1 the result is rounded to DefaultDigits. Example: c 1.23456, d -1, e 1000
		/// gives 1234.56 at three digits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ScaleAndRound(double c, int d, double e)
		{
			if (d == -1)
			{
				d = UnitConverter.DefaultDigits;
			}
			c *= e;

			return UnitConverter.RoundTo(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ScaleOrPassThrough(object c, int d, double e)
		{
			string result;
			try
			{
				// Text that cannot be parsed as a number is returned unchanged, so the caller gets
				// back what it passed in; a non-string argument comes back as its text.
				result = UnitConverter.ScaleValue(UnitConverter.ToDoubleValue(c), d, e).ToString();
			}
			catch
			{
				result = c == null ? null : c.ToString();
			}
			return result;
		}

		/// <summary>
		/// Asks for the label of a null unit, which is empty while DefaultUnit is 1, so o adds text
		/// only when labels are on and DefaultUnit has been changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string FormatScaled(double c, int d, double e, bool o)
		{
			string text = "";
			double num2 = 0;

			num2 = UnitConverter.ScaleValue(c, d, e);

			text = num2.ToString();
			if (o)
			{
				text = (string)UnitConverter.ConcatStrings(text, UnitConverter.FormatUnitLabel(null));
			}
			return text;
		}

		/// <summary>
		/// d is used both as the source unit for the factor and as the unit whose label is
		/// appended.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string FormatConverted(double c, object d, short e, int o, bool @as)
		{
			double num = UnitConverter.ComputeLength(c, d, e, o);
			if (@as)
			{
				return (string)UnitConverter.ConcatStrings(num.ToString(), UnitConverter.FormatUnitLabel(d));
			}
			return num.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ConvertLength(double c, object d, short e, int o)
		{
			double num2 = 0;
			// Zero returns before the factor lookup, so d is never converted for a zero value.
			if (c == 0.0)
			{
				return 0.0;
			}
			if (o == -1)
			{
				o = UnitConverter.DefaultDigits;
			}

			// Example: d 5 and e 2 give a factor of 0.0254 × 1000 = 25.4, so c 2 becomes 50.8.
			num2 = UnitConverter.LookupUnitFactor(d, e);
			c *= num2;
			return UnitConverter.RoundTo(c, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetUnitFactor(object c, short d)
		{
			double result = 1.0;
			if (d == -1)
			{
				d = UnitConverter.DefaultUnit;
			}
			// Target 1, which is also the default, returns 1.0 without reading c.
			if (d == 1)
			{
				return 1.0;
			}
			// The source code picks a starting multiplier, and any code outside 2 to 5 keeps 1.0.
			short num = UnitConverter.ToUnitCode(c);
			if (num == 2)
			{
				result = 0.001;
			}
			else if (num == 3)
			{
				result = 0.01;
			}
			else if (num == 4)
			{
				result = 1;
			}
			else if (num == 5)
			{
				result = 0.0254;
			}

			// The target code multiplies in, and target 4 or any unlisted target leaves the
			// multiplier as it is. Source 5 with target 5 gives 0.0254 × 39.37 = 0.999998, which
			// rounds to 1 at three digits.
			if (d == 2)
			{
				result *= 1000;
			}
			else if (d == 3)
			{
				result *= 100.0;
			}
			else if (d == 5)
			{
				result *= 39.37;
			}

			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnitConverter()
		{
			InitializeLookup();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupString(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		/// <summary>
		/// Uses Visual Basic conversion rules, so numbers and numeric text are accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ToUnitCode(object c)
		{
			return Microsoft.VisualBasic.CompilerServices.Conversions.ToShort(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSupported()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLegacyMode()
		{
			return false;
		}

		/// <summary>
		/// Math.Round rounds midpoints to even, so 2.5 at 0 digits gives 2. A d outside 0 to 15
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double RoundTo(double c, int d)
		{
			return Math.Round(c, d);
		}

		/// <summary>
		/// The cast throws InvalidCastException for a non-string argument, and parsing follows the
		/// current culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ToDoubleValue(object c)
		{
			return Convert.ToDouble((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ScaleValue(double c, int d, double e)
		{
			return UnitConverter.ScaleAndRound(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatUnitLabel(object c)
		{
			return UnitConverter.GetUnitLabel(c);
		}

		/// <summary>
		/// string.Concat turns null pieces into empty text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d)
		{
			return string.Concat(new object[]
			{
				c,
				d
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ComputeLength(double c, object d, short e, int o)
		{
			return UnitConverter.ConvertLength(c, d, e, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double LookupUnitFactor(object c, short d)
		{
			return UnitConverter.GetUnitFactor(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteTrace(object c)
		{
			DiagnosticLogger.ReportNoStack(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveObject(object c)
		{
			return ModelPathFormatter.GetModelTimestamp(c);
		}

		/// <summary>
		/// Ordinal comparison, where two nulls count as equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object c, object d)
		{
			return (string)c == (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object c, object d, object e)
		{
			return string.Concat((string)c, (string)d, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteError(object c)
		{
			DiagnosticLogger.ClearIfMissing(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}

		/// <summary>
		/// Called by the static constructor and again by each instance constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeLookup()
		{
			Loader2.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeHost()
		{
			EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
