/*
 * Parses a filter expression and offers the text operations that apply it. The constructor trims
 * the expression and tests it against resource-defined start and end markers. If it matches, the
 * expression is split into angle-bracket or square-bracket parts, and any part followed by a
 * numeric part is merged with that number. If not, the whole text becomes the result. The private
 * operations (replace, split-select, keep-until, keep-from, range, cut, pattern match) transform a
 * string using an argument list. FindPosition and GetCharCategory resolve positions for them, and
 * the emptyIfNotFound flag decides whether a missing marker yields "" or the text unchanged.
 */
using System.Collections.Generic;
using ValueComparison;

namespace TextFilters
{
	internal partial class FilterExpression
	{
		private object defaultText;
		/// <summary>
		/// Holds the whole trimmed expression when no bracket parts were found; otherwise it holds
		/// the text before the first bracket.
		/// </summary>
		internal object result;
		/// <summary>
		/// The constructor sets this to true only after bracket parts were found and merged, so it
		/// stays false for plain text.
		/// </summary>
		internal bool isNegated;
		/// <summary>
		/// Merging never shrinks this list: a consumed numeric part is replaced by "" rather than
		/// removed.
		/// </summary>
		internal List<string> parts;
		/// <summary>
		/// Read by KeepUntil, KeepFrom, ExtractRange and MatchPattern to choose between returning
		/// "" and returning the input untouched.
		/// </summary>
		private bool emptyIfNotFound;

		static FilterExpression()
		{
			InitializeTables();
		}

		internal FilterExpression(string c)
		{
			string prefix = "";
			defaultText = GetResourceString(445006);
			result = "";
			// TrimEnd with an empty char array removes trailing whitespace.
			c = c.TrimEnd(new char[0]);

			if (c.EndsWith((string)GetResourceString(416050)) && !c.StartsWith((string)GetResourceString(172436)))
			{
				parts = TextFileHelper.GetAngleBracketParts(c);
				prefix = c.IndexOf('<') < 0 ? c : c.Remove(c.IndexOf('<'));
			}
			else if (c.EndsWith((string)GetResourceString(3954)) && !c.StartsWith((string)GetResourceString(3960)))
			{
				parts = TextFileHelper.GetSquareBracketParts(c);
				// Remove(IndexOf('[')) needs a '[' in the text, because Remove(-1) throws.
				prefix = c.Remove(c.IndexOf('['));
			}

			// With no parts, the constructor returns here, leaving isNegated false.
			if (parts == null || parts.Count <= 0)
			{
				result = c;
				return;
			}

			for (int e = 0; e < parts.Count; e++)
			{
				string o = parts[e];
				// Parts that start with the resource marker and have at least two characters are
				// never merged.
				if (o.StartsWith((string)GetResourceString(31888)) && o.Length >= 2)
				{
					continue;
				}
				// The last part has no successor to merge with.
				if (e > parts.Count - 2)
				{
					continue;
				}

				string next = parts[e + 1];
				if (!TextFileHelper.IsValidNumber(next))
				{
					continue;
				}

				// Example: parts [A, 3, B] become [wrapped(A,3), "", B].
				parts[e] = string.Concat(new string[]
				{
					(string)GetResourceString(445098),
					o,
					(string)GetResourceString(445116),
					next,
					(string)GetResourceString(59410)
				});
				parts[e + 1] = "";
				// Skips the consumed numeric part so it is not itself treated as a merge
				// candidate.
				e++;
			}

			isNegated = true;
			result = prefix;
		}

		/// <summary>
		/// Returns 0 for punctuation, 1 for digits and other numbers, 2 for upper- or lower-case
		/// letters, 3 for char codes 19968 through 40891, and -1 otherwise. The tests run in that
		/// order, so the first match wins.
		/// </summary>
		private int GetCharCategory(char c)
		{
			if (char.IsPunctuation(c))
			{
				return 0;
			}
			else if (char.IsDigit(c))
			{
				return 1;
			}
			else if (char.IsNumber(c))
			{
				return 1;
			}
			else if (char.IsUpper(c) || char.IsLower(c))
			{
				return 2;
			}
			else if (c >= 19968 && c <= 40891)
			{
				return 3;
			}

			return -1;
		}

		/// <summary>
		/// A numeric argument is clamped to the last index: "10" on "abc" gives min(10,2)=2. Empty
		/// text gives -1, which callers treat as not found. ParseShort throws for values outside
		/// the short range.
		/// </summary>
		private int FindPosition(string c, string d)
		{
			if (TextFileHelper.IsValidNumber(d))
			{
				int value = ParseShort(d);
				return Minimum(value, c.Length - 1);
			}

			int offset = 0;
			// Only for the two search prefixes, a trailing sign and single digit become an offset:
			// an argument ending in "-2" gives offset -2 and loses those two characters.
			if (d.StartsWith((string)GetResourceString(445350)) || d.StartsWith((string)GetResourceString(445364)))
			{
				char last = d[d.Length - 1];
				char sign = d[d.Length - 2];
				if (char.IsNumber(last) && (sign == '+' || sign == '-'))
				{
					d = d.Substring(0, d.Length - 2);
					offset = ParseShort(last.ToString());
					if (sign == '-')
					{
						offset *= -1;
					}
				}
			}

			// The suffix tests do not stop at the first match, so the last matching test sets the
			// category. With no match the category stays -1, which finds only uncategorized
			// characters.
			int category = -1;
			if (d.EndsWith((string)GetResourceString(180898)))
			{
				category = 0;
			}
			if (d.EndsWith((string)GetResourceString(331658)))
			{
				category = 1;
			}
			if (d.EndsWith((string)GetResourceString(445374)))
			{
				category = 2;
			}
			if (d.EndsWith((string)GetResourceString(445382)))
			{
				category = 3;
			}

			// Example: "ab12" searched for category 1 with offset +1 finds i=2 and returns
			// min(max(0,3),3)=3.
			if (d.StartsWith((string)GetResourceString(445350)))
			{
				for (int i = 0; i < c.Length; i++)
				{
					if (category == GetCharCategory(c[i]))
					{
						return Minimum(System.Math.Max(0, i + offset), c.Length - 1);
					}
				}
				return -1;
			}

			if (d.StartsWith((string)GetResourceString(445364)))
			{
				for (int i = c.Length - 1; i >= 0; i--)
				{
					if (category == GetCharCategory(c[i]))
					{
						return Minimum(System.Math.Max(0, i + offset), c.Length - 1);
					}
				}
				return -1;
			}

			// Plain substring search, giving -1 when the argument is not found and the offset is
			// 0.
			return c.IndexOf(d) + offset;
		}

		private string ReplaceText(string c, List<string> d)
		{
			// An empty search string is skipped because string.Replace throws on it. Any count
			// other than two leaves the text unchanged.
			if (d.Count == 2 && d[0].Length > 0)
			{
				c = c.Replace(d[0], d[1]);
			}
			return c;
		}

		/// <summary>
		/// Picks a 1-based item after splitting by the separator. A non-numeric index falls back to
		/// 1 through the swallowed conversion error, and 0 also becomes 1. Negative values count
		/// from the end: with 3 items, -1 gives items[2]. Out-of-range indexes return "".
		/// </summary>
		private string SelectPart(string c, List<string> d)
		{
			string separator = "";
			string index = "";

			if (d.Count == 2)
			{
				separator = d[0];
				index = d[1];
			}
			else
			{
				return c;
			}

			string[] items = TextFileHelper.SplitByMarker(c, separator);
			int position = 1;
			try
			{
				position = System.Convert.ToInt32(index);
			}
			catch { }

			if (position == 0)
			{
				position = 1;
			}

			if (position >= 1 && position <= items.Length)
			{
				return items[position - 1];
			}
			if (position < 0)
			{
				position = items.Length + position;
				if (position >= 0 && position < items.Length)
				{
					return items[position];
				}
			}

			return "";
		}

		/// <summary>
		/// A number keeps the first n characters ("5" on "abc" gives "abc"). A marker keeps text up
		/// to and including its first occurrence. An empty argument list throws at d[0].
		/// </summary>
		private string KeepUntil(string c, List<string> d)
		{
			string marker = d[0];
			if (TextFileHelper.IsValidNumber(marker))
			{
				int length = System.Convert.ToInt16(marker);
				c = c.Substring(0, System.Math.Min(length, c.Length));
			}
			else
			{
				int index = c.IndexOf(marker);
				if (index == -1)
				{
					if (emptyIfNotFound)
					{
						return "";
					}
				}
				else
				{
					int end = index + marker.Length;
					if (c.Length > end)
					{
						c = c.Remove(end);
					}
				}
			}
			return c;
		}

		/// <summary>
		/// A number keeps the last n characters: "2" on "abcd" starts at 2 and gives "cd". A marker
		/// keeps text from its first occurrence, marker included.
		/// </summary>
		private string KeepFrom(string c, List<string> d)
		{
			string marker = d[0];
			if (TextFileHelper.IsValidNumber(marker))
			{
				int length = System.Convert.ToInt16(marker);
				int start = System.Math.Max(0, c.Length - length);
				c = c.Substring(start);
			}
			else
			{
				int index = c.IndexOf(marker);
				if (index == -1)
				{
					if (emptyIfNotFound)
					{
						return "";
					}
				}
				else
				{
					c = c.Substring(index);
				}
			}
			return c;
		}

		/// <summary>
		/// When the start is not found and emptyIfNotFound is false, the whole text is kept and the
		/// optional second argument still trims it. That argument is either a length or an end
		/// marker, which is excluded.
		/// </summary>
		private string ExtractRange(string c, List<string> d)
		{
			int start = FindPosition(c, d[0]);
			if (start == -1)
			{
				if (emptyIfNotFound)
				{
					return "";
				}
			}
			else
			{
				c = c.Substring(start);
			}
			if (d.Count >= 2)
			{
				if (TextFileHelper.IsValidNumber(d[1]))
				{
					int length = System.Convert.ToInt16(d[1]);
					c = c.Substring(0, System.Math.Min(length, c.Length));
				}
				else
				{
					int end = c.IndexOf(d[1]);
					if (end != -1)
					{
						c = c.Remove(end);
					}
				}
			}
			return c;
		}

		/// <summary>
		/// Keeps only the text before the found position; -1 leaves it unchanged.
		/// </summary>
		private string CutAtPosition(string c, List<string> d)
		{
			int position = FindPosition(c, d[0]);
			if (position != -1)
			{
				c = c.Remove(position);
			}
			return c;
		}

		/// <summary>
		/// Slides the pattern over the text. '*' matches any character, and a pattern character of
		/// category 1–3 matches any text character of the same category. Other characters must
		/// match exactly. Example: "a1" on "x-b3" fails at starts 0 and 1 and returns "b3" at start
		/// 2. An empty pattern or empty text reaches the fallback.
		/// </summary>
		private string MatchPattern(string c, List<string> d)
		{
			string pattern = d[0];
			for (int start = 0; start < c.Length; start++)
			{
				for (int i = 0; i < pattern.Length; i++)
				{
					// Once the window runs past the end, every later start would too, so the
					// search ends here.
					if (start + i >= c.Length)
					{
						if (emptyIfNotFound)
						{
							return "";
						}
						return c;
					}

					char patternChar = pattern[i];
					char textChar = c[start + i];

					int patternCategory = GetCharCategory(patternChar);
					int textCategory = GetCharCategory(textChar);

					if (patternChar != '*' && ((patternCategory <= 0 || patternCategory != textCategory) && patternChar != textChar))
					{
						break;
					}

					if (i == pattern.Length - 1)
					{
						return c.Substring(start, pattern.Length);
					}
				}
			}

			if (emptyIfNotFound)
			{
				return "";
			}
			return c;
		}

		internal static void WarmUp()
		{
			Bootstrap4.EntryStub.DoNothing();
		}

		/// <summary>
		/// Looks up a string by integer id; callers cast the object result to string.
		/// </summary>
		internal static object GetResourceString(int c)
		{
			return Resources.ResourceLookup.GetString(c);
		}

		/// <summary>
		/// These wrappers cast their object arguments directly, so an argument of the wrong type
		/// throws InvalidCastException.
		/// </summary>
		internal static object TrimEndChars(object c, object d)
		{
			return ((string)c).TrimEnd((char[])d);
		}

		internal static bool EndsWithText(object c, object d)
		{
			return ((string)c).EndsWith((string)d);
		}

		internal static bool StartsWithText(object c, object d)
		{
			return ((string)c).StartsWith((string)d);
		}

		internal static int IndexOfChar(object c, char d)
		{
			return ((string)c).IndexOf(d);
		}

		internal static object RemoveFromIndex(object c, int d)
		{
			return ((string)c).Remove(d);
		}

		internal static int GetCount(object c)
		{
			return ((List<string>)c).Count;
		}

		internal static int GetLength(object c)
		{
			return ((string)c).Length;
		}

		internal static bool IsNumericText(object c)
		{
			return TextFileHelper.IsValidNumber(c);
		}

		internal static object ConcatParts(object c)
		{
			return string.Concat((string[])c);
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		internal static bool TextEquals(object c, object d)
		{
			return (string)c == (string)d;
		}

		internal static void RemovePartAt(object c, int d)
		{
			((List<string>)c).RemoveAt(d);
		}

		internal static object ConcatText(object c, object d)
		{
			return string.Concat((string)c, (string)d);
		}

		internal static void WriteOutput(object c)
		{
			ErrorReporting.ErrorLogger.ReportOnce(c);
		}

		internal static object DecodeValue(object c)
		{
			return TextFileHelper.FindFirstMatch(c);
		}

		internal static object EncodeValue(object c)
		{
			return TextFileHelper.ReplaceRegexMatches(c);
		}

		internal static object NormalizeValue(object c)
		{
			return TextFileHelper.StripTrailingMarks(c);
		}

		internal static object TrimText(object c)
		{
			return ((string)c).Trim();
		}

		internal static object TrimStartChars(object c, object d)
		{
			return ((string)c).TrimStart((char[])d);
		}

		internal static object GetErrorMessage(object c)
		{
			return ((System.Exception)c).Message;
		}

		internal static object ConcatThree(object c, object d, object e)
		{
			return string.Concat((string)c, (string)d, (string)e);
		}

		internal static bool IsPunctuationChar(char c)
		{
			return char.IsPunctuation(c);
		}

		internal static bool IsDigitChar(char c)
		{
			return char.IsDigit(c);
		}

		internal static bool IsNumberChar(char c)
		{
			return char.IsNumber(c);
		}

		internal static bool IsUpperChar(char c)
		{
			return char.IsUpper(c);
		}

		internal static bool IsLowerChar(char c)
		{
			return char.IsLower(c);
		}

		internal static short ParseShort(object c)
		{
			// Throws FormatException for non-numeric text and OverflowException outside
			// −32768..32767, for example on "40000".
			return System.Convert.ToInt16((string)c);
		}

		internal static int Minimum(int c, int d)
		{
			return System.Math.Min(c, d);
		}

		internal static char CharAt(object c, int d)
		{
			return ((string)c)[d];
		}

		internal static object SubstringOf(object c, int d, int e)
		{
			return ((string)c).Substring(d, e);
		}

		internal static int IndexOfText(object c, object d)
		{
			return ((string)c).IndexOf((string)d);
		}

		/// <summary>
		/// Called from the static constructor, so it runs before the first FilterExpression is
		/// used.
		/// </summary>
		internal static void InitializeTables()
		{
			Startup5.StaticInitializer.Initialize();
		}
	}
}
