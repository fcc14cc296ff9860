using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace App.ColorConversion
{
	internal class ColorNormalizer
	{
		private static object resourceText = ResolveValue(475552);

		/// <summary>
		/// Scales each channel from 0–255 to 0–1 and ignores alpha. Example: R=255 gives 1.0, R=128
		/// gives about 0.502, R=0 gives 0.0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double[] ToNormalizedRgb(Color color_0)
		{
			double[] array = new double[3];
			array[0] = ByteToDouble(color_0.R);
			array[1] = ByteToDouble(color_0.G);
			array[2] = ByteToDouble(color_0.B);
			array[0] = array[0] / 255.0;
			array[1] = array[1] / 255.0;
			array[2] = array[2] / 255.0;
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ColorNormalizer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitText(object object_0, object object_1)
		{
			return ((string)object_0).Split((char[])object_1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ParseShort(object object_0)
		{
			// A null string gives 0. Non-numeric text throws FormatException, and values outside
			// -32768..32767 throw OverflowException.
			return Convert.ToInt16((string)object_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color CreateColor(int int_0, int int_1, int int_2)
		{
			// The alpha is always 255. Each channel must be 0–255, or an ArgumentException is
			// thrown.
			return Color.FromArgb(int_0, int_1, int_2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatTwo(object object_0, object object_1)
		{
			return string.Concat((string)object_0, (string)object_1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object object_0)
		{
			ErrorReporting.ErrorLogger.Pkn9fAHDf7k(object_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ByteToDouble(byte byte_0)
		{
			return Convert.ToDouble(byte_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveValue(int token)
		{
			return global::Resources.ResourceLookup.AKyLaFQkogw(token);
		}
	}
}
