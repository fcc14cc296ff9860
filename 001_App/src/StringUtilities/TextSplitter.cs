/*
 * String helpers for cutting text at a separator and for reading optional values that fall back to
 * empty strings or leave a default untouched.
 */
using System;

namespace StringUtilities
{
	internal class TextSplitter
	{
		internal static string TrimFromLastIndexOf(object c, object d)
		{
			// For "a.b.c" and "." the last match is at 3, so the result is "a.b"; with no match
			// the text is returned whole.
			int num = LastIndexOfText(c, d);
			string result;
			if (num == -1)
			{
				result = (string)c;
			}
			else
			{
				result = (string)RemoveFromIndex(c, num);
			}
			return result;
		}

		internal static string TrimFromFirstIndexOf(object c, object d)
		{
			int num = IndexOfText(c, d);
			string result;
			if (num == -1)
			{
				result = (string)c;
			}
			else
			{
				result = (string)RemoveFromIndex(c, num);
			}
			return result;
		}

		internal static string SplitPart(object c, object d, bool e)
		{
			int num = LastIndexOfText(c, d);
			if (num == -1)
			{
				return (string)c;
			}
			// SplitPart("a.b.c", ".", true): the tail from index 3 is ".c", and only its first
			// character is dropped, giving "c"; a separator longer than one character leaves its
			// rest in the result.
			string text = (string)SubstringFrom(c, num);
			if (!e)
			{
				return text;
			}
			if (GetLength(text) > 1)
			{
				return (string)SubstringFrom(text, 1);
			}
			return "";
		}

		internal static string GetArrayItemOrEmpty(object c, int d)
		{
			// Index d needs a length of at least d + 1, so index 2 of a two-item array gives "".
			if (c == null || ((Array)c).Length < d + 1)
			{
				return "";
			}
			return (string)((object[])c)[d];
		}

		internal static void TryParseInt(object c, ref int d)
		{
			try
			{
				// Any failure is swallowed and d keeps its earlier value, so the caller's initial
				// value serves as the default.
				d = ToInt(c);
			}
			catch
			{
			}
		}

		internal static void TryParseBool(object c, ref bool d)
		{
			try
			{
				d = ToBool(c);
			}
			catch
			{
			}
		}

		static TextSplitter()
		{
			InitializeSupport();
		}

		internal static int LastIndexOfText(object c, object d)
		{
			return ((string)c).LastIndexOf((string)d);
		}

		internal static object RemoveFromIndex(object c, int d)
		{
			return ((string)c).Remove(d);
		}

		internal static int IndexOfText(object c, object d)
		{
			return ((string)c).IndexOf((string)d);
		}

		internal static object SubstringFrom(object c, int d)
		{
			return ((string)c).Substring(d);
		}

		internal static int GetLength(object c)
		{
			return ((string)c).Length;
		}

		internal static int ToInt(object c)
		{
			return Convert.ToInt32((string)c);
		}

		internal static bool ToBool(object c)
		{
			return Convert.ToBoolean((string)c);
		}

		internal static void InitializeSupport()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
