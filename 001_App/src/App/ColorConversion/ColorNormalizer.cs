/*
 * Converts a System.Drawing.Color into three doubles in the 0 to 1 range, and wraps a few string,
 * number-parsing and color calls as small static helpers that take and return object. The class
 * holds no instance state. Its only field is a static text looked up from the resource table by
 * token when the type is initialized.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace App.ColorConversion
{
	internal class ColorNormalizer
	{
		private static object resourceText = ResolveValue(475552);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double[] ToNormalizedRgb(Color color)
		{
			// Slots 0, 1 and 2 hold red, green and blue. Each byte is widened to double and then
			// divided by 255, so 0 maps to 0.0 and 255 to 1.0. For example, a green of 128 becomes
			// about 0.502.
			double[] array = new double[3];
			array[0] = ByteToDouble(color.R);
			array[1] = ByteToDouble(color.G);
			array[2] = ByteToDouble(color.B);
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
		internal static object SplitText(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ParseShort(object text)
		{
			// Convert.ToInt16 returns 0 for a null string and throws for text that is not numeric
			// or lies outside -32768 to 32767.
			return Convert.ToInt16((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color CreateColor(int red, int green, int blue)
		{
			// Alpha is set to 255. Color.FromArgb throws ArgumentException if any component is
			// outside 0 to 255.
			return Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatTwo(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object target)
		{
			ErrorReporting.ErrorLogger.ReportNoStack(target);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ByteToDouble(byte value)
		{
			return Convert.ToDouble(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveValue(int token)
		{
			return global::Resources.ResourceLookup.GetString(token);
		}
	}
}
