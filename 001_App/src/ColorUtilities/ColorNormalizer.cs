/*
 * Converts a System.Drawing Color into its red, green and blue channels scaled to the range 0 to
 * 1, and offers thin static wrappers for splitting and concatenating strings, parsing a 16-bit
 * integer and building colors. The static constructor runs the shared initialization, then the
 * runtime preparation call, and then reads one string-table entry into a static field. Each
 * instance constructor repeats only the preparation call.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace ColorUtilities
{
	internal partial class ColorNormalizer
	{
		/// <summary>
		/// Assigned once by the static constructor from the string table, after the shared
		/// initialization has already run.
		/// </summary>
		private static object localizedText;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ColorNormalizer()
		{
			ColorNormalizer.PrepareRuntime();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ColorNormalizer()
		{
			ColorNormalizer.InitializeSharedState();
			ColorNormalizer.PrepareRuntime();
			ColorNormalizer.localizedText = ColorNormalizer.GetLocalizedString(457564);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PrepareRuntime()
		{
			Bootstrap2.Loader2.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLocalizedString(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeSharedState()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogMessage(object c)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitString(object c, object d)
		{
			// Both arguments are cast, so passing anything other than a string and a char array
			// throws InvalidCastException.
			return ((string)c).Split((char[])d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d)
		{
			return (string)c + (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color MakeColor(int c, int d, int e)
		{
			// Alpha is fixed at 255, and any component outside 0 to 255 makes Color.FromArgb throw
			// ArgumentException.
			return Color.FromArgb(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ParseShort(object c)
		{
			// Convert.ToInt16 returns 0 for a null string, throws FormatException for non-numeric
			// text and OverflowException outside -32768 to 32767.
			return Convert.ToInt16((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ByteToDouble(byte c)
		{
			return Convert.ToDouble(c);
		}

		/// <summary>
		/// Alpha is ignored; for example R=255, G=128, B=0 gives 255/255=1.0, 128/255≈0.502 and
		/// 0/255=0.0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double[] NormalizeColor(Color c)
		{
			double[] array = new double[3];
			array[0] = ColorNormalizer.ByteToDouble(c.R);
			array[1] = ColorNormalizer.ByteToDouble(c.G);
			array[2] = ColorNormalizer.ByteToDouble(c.B);
			array[0] = array[0] / 255.0;
			array[1] = array[1] / 255.0;
			array[2] = array[2] / 255.0;
			return array;
		}
	}
}
