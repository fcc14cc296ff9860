/*
 * Provides file reading and writing helpers, string re-encoding between gb2312 and UTF-8,
 * display-width measuring and wrapping where a character with code 255 or above counts as two,
 * bracket, quote and path-part extraction, and number text formatting. The higher-level methods
 * call a long run of small static wrappers at the end, which take object parameters and cast them.
 * Resource texts are fetched by number through LookupString and ResourceLoader and used as regex
 * patterns, file names and separators. The one piece of shared mutable state is pageTable, which
 * ApplyPageTable loads on its first call and then reuses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Interop2;
using Listing;
using ResourceProvider;

namespace FileTextUtilities
{
	internal partial class FileHelper
	{
		private static object settingText1;

		private static object settingText2;

		private static object settingText3;

		private static object settingText4;

		private static object settingText5;

		private static object settingText6;

		/// <summary>
		/// Map used by ApplyPageTable. It stays null until the first call, which loads it from a
		/// map file under the executable folder and keeps it for the life of the process.
		/// </summary>
		private static Dictionary<string, string> pageTable;

		private static bool settingFlag;

		static FileHelper()
		{
			// Resource strings are fetched once, when the type is first touched, and kept as
			// object values.
			settingText1 = LookupString(114522);
			settingText2 = LookupString(317470);
			settingText3 = LookupString(317498);
			settingText4 = LookupString(317566);
			settingText5 = LookupString(317658);
			settingText6 = LookupString(318070);
			pageTable = null;
			settingFlag = false;
		}

		internal FileHelper()
		{
		}

		/// <summary>
		/// Creates or truncates file c and writes all of d. Any exception, such as a bad path, a
		/// null array or a locked file, is swallowed and reported only as false.
		/// </summary>
		internal bool SaveBytes(string c, byte[] d)
		{
			try
			{
				Stream stream = File.Open(c, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
				stream.Write(d, 0, d.Length);
				stream.Flush();
				stream.Dispose();
				return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Writes only the first e bytes of d. An e that is negative or larger than d.Length throws
		/// inside the try and returns false, after File.Open has already created an empty file.
		/// </summary>
		internal bool SaveBytesPartial(string c, byte[] d, int e)
		{
			try
			{
				Stream stream = File.Open(c, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
				stream.Write(d, 0, e);
				stream.Flush();
				stream.Dispose();
				return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// There are three outcomes: null when the file is missing, a one-byte zero array when
		/// anything throws, and otherwise a buffer sized to the file length. Convert.ToInt32 throws
		/// for files over int.MaxValue bytes, which lands in the catch.
		/// </summary>
		internal byte[] ReadAllBytes(string c)
		{
			try
			{
				FileInfo fileInfo = new FileInfo(c);
				if (!fileInfo.Exists)
				{
					return null;
				}
				int num = Convert.ToInt32(fileInfo.Length);
				byte[] array = new byte[num];
				FileStream fileStream = new FileStream(c, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				int num2 = 0;
				num2 = fileStream.Read(array, 0, array.Length);
				fileStream.Dispose();
				return array;
			}
			catch
			{
			}
			return new byte[1];
		}

		/// <summary>
		/// Encodes c with d, converts those bytes from d to e, and decodes them with e. The result
		/// depends on what d can represent before e is involved.
		/// </summary>
		internal string ConvertEncoding(string c, Encoding d, Encoding e)
		{
			byte[] bytes = d.GetBytes(c.ToCharArray());
			byte[] bytes2 = Encoding.Convert(d, e, bytes);
			return e.GetString(bytes2);
		}

		/// <summary>
		/// Decodes with Encoding.Default and gives "" for a missing file. Unlike ReadAllBytes,
		/// errors while opening or reading reach the caller.
		/// </summary>
		internal static string ReadFileText(object c)
		{
			FileInfo fileInfo = new FileInfo((string)c);
			if (fileInfo.Exists)
			{
				FileStream fileStream = (FileStream)OpenFile(c, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				TextReader textReader = new StreamReader(fileStream, Encoding.Default);
				string result = textReader.ReadToEnd();
				textReader.Close();
				textReader.Dispose();
				fileStream.Close();
				fileStream.Dispose();
				return result;
			}
			return "";
		}

		/// <summary>
		/// d must be an Encoding. A null d makes the StreamReader constructor throw
		/// ArgumentNullException.
		/// </summary>
		internal static string ReadTextWithEncoding(object c, object d)
		{
			FileInfo fileInfo = new FileInfo((string)c);
			if (fileInfo.Exists)
			{
				FileStream fileStream = (FileStream)OpenFile(c, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				TextReader textReader = new StreamReader(fileStream, (Encoding)d);
				string result = textReader.ReadToEnd();
				textReader.Close();
				textReader.Dispose();
				fileStream.Close();
				fileStream.Dispose();
				return result;
			}
			return "";
		}

		/// <summary>
		/// A null d means gb2312. e decides whether empty lines are kept: a file with lines "a",
		/// "", "b" gives ["a","b"] when e is false and ["a","","b"] when e is true.
		/// </summary>
		internal static List<string> ReadLines(object c, object d, bool e)
		{
			List<string> list = new List<string>();
			// A missing file gives one empty string, a count of one, not zero. Lines read from an
			// existing file begin at index 0.
			list.Add("");
			FileInfo fileInfo = new FileInfo((string)c);
			if (!fileInfo.Exists)
			{
				return list;
			}
			// From here on an existing but empty file yields a list with zero entries, unlike the
			// single "" returned for a missing file.
			list.Clear();
			if (d == null)
			{
				d = Encoding.GetEncoding("gb2312");
			}
			FileStream fileStream = File.Open((string)c, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			TextReader textReader = new StreamReader(fileStream, (Encoding)d);
			string text = textReader.ReadLine();
			while (text != null)
			{
				if (text.Length == 0)
				{
					if (e)
					{
						list.Add(text);
					}
				}
				else
				{
					list.Add(text);
				}
				text = textReader.ReadLine();
			}
			textReader.Close();
			textReader.Dispose();
			fileStream.Close();
			fileStream.Dispose();
			return list;
		}

		/// <summary>
		/// The file's raw bytes are always decoded as UTF-8, whatever encoding wrote them. A
		/// missing file or a read failure gives "". The Convert.ToInt32 length conversion sits
		/// outside the try, so it can throw to the caller.
		/// </summary>
		internal static string ReadFileBytesAsText(object c)
		{
			if (!File.Exists((string)c))
			{
				return "";
			}
			FileInfo fileInfo = new FileInfo((string)c);
			int num = Convert.ToInt32(fileInfo.Length);
			byte[] array = new byte[num];
			try
			{
				FileStream fileStream = new FileStream((string)c, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				num = fileStream.Read(array, 0, array.Length);
				fileStream.Dispose();
			}
			catch
			{
				return "";
			}
			return (string)DecodeBytes(GetUtf8Encoding(), array);
		}

		/// <summary>
		/// Passes a null encoding down through WriteTextWithEncoding to WriteText, so
		/// StreamWriter's default encoding, UTF-8 without a byte order mark, is used.
		/// </summary>
		internal static bool WriteFile(object c, object d)
		{
			return WriteTextWithEncoding(c, d, null);
		}

		internal static bool WriteText(object c, object d, object e)
		{
			// GetDirectoryPath returns null for a root path or a bare file name, in which case no
			// directory is created.
			string text = (string)GetDirectoryPath(c);
			if (!string.IsNullOrEmpty(text) && !DirectoryExists(text))
			{
				CreateDirectory(text);
			}
			// FileMode.Create truncates any existing content. The method either returns true or
			// throws, because nothing here is caught.
			FileStream fileStream = (FileStream)OpenFile(c, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
			TextWriter textWriter;
			if (e == null)
			{
				textWriter = new StreamWriter(fileStream);
			}
			else
			{
				textWriter = new StreamWriter(fileStream, (Encoding)e);
			}
			// WriteLine adds a line terminator, so the file always ends with a newline after d.
			WriteLine2(textWriter, d);
			// Closing the writer flushes its buffer and closes the underlying stream as well. The
			// later stream Close and Dispose calls then have no further effect.
			CloseWriter(textWriter);
			DisposeWriter(textWriter);
			fileStream.Close();
			fileStream.Dispose();
			return true;
		}

		/// <summary>
		/// Appends d as one line when the file exists and creates it otherwise. Any error is passed
		/// to ReportError with the exception message and the path, and the method still returns
		/// true.
		/// </summary>
		internal static bool AppendToFile(object c, object d)
		{
			try
			{
				FileMode fileMode = FileMode.Append;
				if (!FileExists(c))
				{
					fileMode = FileMode.Create;
				}
				// FileMode.Append may only be combined with FileAccess.Write, which is why
				// write-only access is requested on both branches.
				FileStream fileStream = (FileStream)OpenFile(c, fileMode, FileAccess.Write, FileShare.Write);
				TextWriter textWriter = new StreamWriter(fileStream);
				WriteLine2(textWriter, d);
				CloseWriter(textWriter);
				DisposeWriter(textWriter);
				fileStream.Close();
				fileStream.Dispose();
			}
			catch (Exception ex)
			{
				ReportError("写文件发生错误：源文件" + GetExceptionMessage(ex) + "，保存于" + c);
			}
			return true;
		}

		/// <summary>
		/// e true appends when the file exists, and e false always overwrites. The encoding o is
		/// passed straight to StreamWriter, so o must not be null.
		/// </summary>
		internal void WriteLines(string c, string d, bool e, Encoding o)
		{
			FileMode fileMode;
			if (!e)
			{
				fileMode = FileMode.Create;
			}
			else if (FileExists(c))
			{
				fileMode = FileMode.Append;
			}
			else
			{
				fileMode = FileMode.Create;
			}
			FileStream fileStream = File.Open(c, fileMode, FileAccess.Write, FileShare.ReadWrite);
			TextWriter textWriter = new StreamWriter(fileStream, o);
			WriteLine2(textWriter, d);
			CloseWriter(textWriter);
			DisposeWriter(textWriter);
			fileStream.Close();
			fileStream.Dispose();
		}

		/// <summary>
		/// Encodes c to gb2312 bytes, converts them to UTF-8 and decodes them as UTF-8. Characters
		/// gb2312 can hold come back unchanged; others are replaced by gb2312's fallback in the
		/// first step.
		/// </summary>
		internal string ConvertGb2312ToUtf8(string c)
		{
			Encoding encoding = (Encoding)GetEncodingByName("gb2312");
			Encoding encoding2 = (Encoding)GetEncodingByName("utf-8");
			byte[] array = (byte[])GetBytesFromString(encoding, c);
			array = (byte[])ConvertBytes(encoding, encoding2, array);
			return (string)DecodeBytes(encoding2, array);
		}

		/// <summary>
		/// Runs the reverse chain. UTF-8 can encode every character, so only characters that gb2312
		/// lacks are altered, during the conversion step.
		/// </summary>
		internal string DecodeText(string c)
		{
			Encoding encoding = (Encoding)GetEncodingByName("utf-8");
			Encoding encoding2 = (Encoding)GetEncodingByName("gb2312");
			byte[] bytes = (byte[])GetBytesFromString(encoding, c);
			bytes = (byte[])ConvertBytes(encoding, encoding2, bytes);
			return (string)DecodeBytes(encoding2, bytes);
		}

		/// <summary>
		/// Counts width: each char with code 255 or above counts 2 and every other char counts 1.
		/// For example, "ab中" gives 1+1+2=4, and 'ÿ' (255) already counts 2.
		/// </summary>
		internal static int GetByteLength(object c)
		{
			char[] array = (char[])ToCharArray2(c);
			int num = 0;
			for (int i = 0; i < array.Length; i++)
			{
				int num2 = GetCharCode(array[i]);
				if (num2 >= 255)
				{
					num += 2;
				}
				else
				{
					num++;
				}
			}
			return num;
		}

		/// <summary>
		/// Rounds c to d decimals with Math.Round, whose midpoints go to the even digit, then pads
		/// with zeros. For example, 2.5 with d=2 becomes "2.50", and 3 with d=2 becomes "3.00".
		/// With d=0 a whole number gains a bare trailing dot, as in "3.".
		/// </summary>
		internal string FormatNumber(double c, int d)
		{
			c = RoundDouble(c, d);
			string text = c.ToString();
			int num = text.IndexOf('.');
			if (num == -1)
			{
				text += ".";
				for (int i = 0; i < d; i++)
				{
					text += "0";
				}
				return text;
			}
			string text2 = (string)SubstringFrom(text, num + 1);
			for (int num2 = GetLength(text2); num2 < d; num2++)
			{
				text += "0";
			}
			return text;
		}

		/// <summary>
		/// Only d of 1 or 2 is handled, and any other d returns c unchanged. Adding just under half
		/// of the last kept unit and then cutting the text approximates rounding: "1.2" with d=2
		/// becomes 1.20499999, which is cut to "1.20". A parse failure also returns c.
		/// </summary>
		internal string RoundNumberText(string c, int d)
		{
			try
			{
				if (d == 2)
				{
					float num = ParseFloat(c);
					num += num < 0 ? -0.00499999f : 0.00499999f;
					string text = num.ToString();
					try
					{
						// If there is no '.', nothing is cut, so a whole number such as "125"
						// stays "125"; a value with fewer decimals than asked makes Remove throw
						// and the text is kept as is.
						if (IndexOfChar(text, '.') >= 0)
						{
							text = (string)RemoveFrom(text, IndexOfChar(text, '.') + 3);
						}
					}
					catch
					{
					}
					return text;
				}
				if (d == 1)
				{
					float num2 = ParseFloat(c);
					// The d=1 branch adds the offset without checking the sign, unlike the d=2
					// branch above.
					num2 += 0.04999999f;
					string text2 = num2.ToString();
					try
					{
						if (IndexOfChar(text2, '.') >= 0)
						{
							text2 = (string)RemoveFrom(text2, IndexOfChar(text2, '.') + 2);
						}
					}
					catch
					{
					}
					return text2;
				}
			}
			catch
			{
			}
			return c;
		}

		/// <summary>
		/// Builds one string with '∴' inserted each time the running width reaches d, then splits
		/// on '∴'. For example, "abcde" with d=2 gives "ab∴cd∴e", which splits to ["ab","cd","e"].
		/// "abcd" ends on a break, so it gives a trailing "". A '∴' already in c also splits there.
		/// </summary>
		internal string[] SplitByByteWidth(string c, int d)
		{
			string text = "";
			int num;
			int num2 = (num = 0);
			char[] array = (char[])ToCharArray2(c);
			for (int i = 0; i < array.Length; i++)
			{
				text = (string)ConcatStrings(text, array[i].ToString());
				int num3 = GetCharCode(array[i]);
				if (num3 < 255)
				{
					num2 += 1;
				}
				else
				{
					num2 += 2;
				}
				// A wide char can push the width past d. With d=2, "a中" reaches 3 before the
				// break.
				if (num2 >= d)
				{
					text = (string)ConcatStrings(text, "∴");
					num2 = 0;
				}
			}
			return text.Split(new char[] { '∴' });
		}

		/// <summary>
		/// Uses the same width rule as SplitByByteWidth but collects the pieces in a list. "abcd"
		/// with d=2 gives ["ab","cd"] with no trailing empty entry, and empty input gives an empty
		/// list.
		/// </summary>
		internal static List<string> WrapTextByWidth(object c, int d)
		{
			List<string> list = new List<string>();
			int num = 0;
			string text = string.Empty;
			char[] array = ((string)c).ToCharArray();
			for (int i = 0; i < array.Length; i++)
			{
				int num2 = Convert.ToInt32(array[i]);
				if (num2 < 255)
				{
					num++;
				}
				else
				{
					num += 2;
				}
				text += array[i].ToString();
				if (num >= d)
				{
					num = 0;
					list.Add(text);
					text = string.Empty;
				}
				else if (i == array.Length - 1)
				{
					list.Add(text);
				}
			}
			return list;
		}

		internal List<string> GetTextBoxLines(TextBox c, bool d)
		{
			List<string> list = new List<string>();
			// Line numbers come from the control's own line mapping. Each line's text runs from
			// its first char index up to the next Environment.NewLine or the end of the text.
			int lineFromCharIndex = c.GetLineFromCharIndex(c.Text.Length);
			for (int num = 0; num < lineFromCharIndex + 1; num++)
			{
				int firstCharIndexFromLine = c.GetFirstCharIndexFromLine(num);
				string text = c.Text.Substring(firstCharIndexFromLine);
				if (text.IndexOf(Environment.NewLine) != -1)
				{
					text = text.Remove(text.IndexOf(Environment.NewLine));
				}
				// d true drops empty lines, and d false keeps every line.
				if (!d || text.Length != 0)
				{
					list.Add(text);
				}
			}
			return list;
		}

		internal static string StripPattern(object c)
		{
			// Removes every match of a pattern held in the resources. The pattern itself is not
			// defined here.
			return (string)ReplaceRegexPattern(c, ResourceLoader.GetString(174726), "");
		}

		/// <summary>
		/// Walks backwards while char.IsNumber holds and returns the longest numeric run at the
		/// end. "abc123" gives "123", "12a" gives "", and "" gives "".
		/// </summary>
		internal static string GetTrailingDigits(object c)
		{
			int num = GetLength(c) - 1;
			string text = "";
			while (num >= 0)
			{
				char c2 = GetCharAt(c, num);
				if (!IsDigitChar(c2))
				{
					break;
				}
				text = (string)SubstringFrom(c, num);
				num--;
			}
			return text;
		}

		internal static string RemoveInvalidChars(object c)
		{
			return (string)ReplaceRegexPattern(c, ResourceLoader.GetString(174734), "");
		}

		/// <summary>
		/// Returns the first case-insensitive, multiline match. When nothing matches, Regex.Match
		/// returns Match.Empty, whose Value is "".
		/// </summary>
		internal static string FindFirstMatch(object c)
		{
			string text = ResourceLoader.GetString(316936);
			Match match = (Match)MatchRegex(c, text, RegexOptions.IgnoreCase | RegexOptions.Multiline);
			return (string)GetCaptureValue(match);
		}

		/// <summary>
		/// Uses the same resource pattern as FindFirstMatch but removes all matches, with no
		/// options, so here the match is case-sensitive.
		/// </summary>
		internal static string ReplaceRegexMatches(object c)
		{
			string text = ResourceLoader.GetString(316936);
			Regex regex = new Regex(text);
			return (string)ReplaceWithRegex(regex, c, "");
		}

		/// <summary>
		/// Keeps only chars that are numbers or upper or lower case letters, so "A-b 1" becomes
		/// "Ab1".
		/// </summary>
		internal static string SplitCamelCase(object c)
		{
			char[] array = (char[])ToCharArray2(c);
			List<char> list = new List<char>();
			for (int num = 0; num < array.Length; num++)
			{
				if (IsDigitChar(array[num]) || IsUpperChar(array[num]) || IsLowerChar(array[num]))
				{
					list.Add(array[num]);
				}
			}
			if (GetCharCount(list) > 0)
			{
				return new string((char[])ToArrayFromList(list));
			}
			return "";
		}

		/// <summary>
		/// With d false the whole string is tested once and any match anywhere counts. With d true
		/// every single char must match on its own, so an empty string gives true.
		/// </summary>
		internal static bool ContainsAnyMatch(object c, bool d)
		{
			string text = (string)LookupString(316972);
			if (!d)
			{
				return IsRegexMatch(c, text);
			}
			for (int i = 0; i < GetLength(c); i++)
			{
				string text2 = (string)SubstringRange(c, i, 1);
				if (!IsRegexMatch(text2, text))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Tests each char on its own against the resource pattern and counts those that match.
		/// </summary>
		internal static int CountMatches(object c)
		{
			int num = 0;
			string text = (string)LookupString(316972);
			for (int i = 0; i < GetLength(c); i++)
			{
				string text2 = (string)SubstringRange(c, i, 1);
				if (IsRegexMatch(text2, text))
				{
					num++;
				}
			}
			return num;
		}

		/// <summary>
		/// Counts the chars of c that occur anywhere in d. For example, "hello" against "lo" counts
		/// l, l and o, giving 3.
		/// </summary>
		internal static int CountCharOccurrences(object c, object d)
		{
			int num = 0;
			string text = (string)c;
			for (int i = 0; i < GetLength(text); i++)
			{
				char c2 = GetCharAt(text, i);
				if (IndexOfChar(d, c2) != -1)
				{
					num++;
				}
			}
			return num;
		}

		internal System.Collections.Generic.List<string> SortByFileName(System.Collections.Generic.List<string> c)
		{
			System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
			// Each path is keyed by its file name after RemoveInvalidChars and left padded with
			// '0' to at least 10 characters, so names of different lengths sort by the numeric
			// value of their kept digits. Paths giving the same key stay together in input order.
			foreach (string text in c)
			{
				string text2 = text;
				// Only a backslash separates folder from name. A path using '/' keeps its whole
				// text as the name.
				if (text.IndexOf('\\') != -1)
				{
					text2 = text.Substring(text.LastIndexOf('\\') + 1);
				}
				string text3 = RemoveInvalidChars(text2);
				while (text3.Length < 10)
				{
					text3 = "0" + text3;
				}
				if (!hashtable.ContainsKey(text3))
				{
					list.Add(text3);
					hashtable.Add(text3, new System.Collections.Generic.List<string>());
				}
				((System.Collections.Generic.List<string>)hashtable[text3]).Add(text);
			}
			System.Collections.Generic.List<string> list2 = new System.Collections.Generic.List<string>();
			// Keys longer than 10 chars are not shortened. List.Sort with the default comparer
			// orders them by culture-sensitive string comparison.
			list.Sort();
			for (int j = 0; j < list.Count; j++)
			{
				string text4 = list[j];
				list2.AddRange((System.Collections.Generic.List<string>)hashtable[text4]);
			}
			return list2;
		}

		/// <summary>
		/// Returns true as soon as any char is above U+00FF, and false for empty text or text
		/// wholly within Latin-1.
		/// </summary>
		internal static bool IsLatin1Only(object c)
		{
			char[] array = (char[])ToCharArray2(c);
			for (int num = 0; num < array.Length; num++)
			{
				char c2 = array[num];
				if (c2 > '\u00ff')
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// True only when every char is a number. Empty text gives true.
		/// </summary>
		internal static bool HasDigit(object c)
		{
			bool flag = true;
			string text = (string)c;
			for (int i = 0; i < GetLength(text); i++)
			{
				char c2 = GetCharAt(text, i);
				if (!IsDigitChar(c2))
				{
					return false;
				}
			}
			return flag;
		}

		internal static bool IsValidFormat(object c)
		{
			// Regex.IsMatch succeeds on a match anywhere in c, unless the resource pattern itself
			// is anchored.
			return IsRegexMatch(c, (string)LookupString(317006));
		}

		/// <summary>
		/// Splits on both brackets and keeps each piece that occurs in c wrapped as "[piece]". For
		/// example, "a[b]c[d]" gives ["b","d"], and "[x[y]]" gives only ["y"]. Repeats are kept, so
		/// "[a][a]" gives ["a","a"].
		/// </summary>
		internal static List<string> GetSquareBracketItems(object c)
		{
			string[] array = ((string)c).Split(new char[] { '[', ']' });
			List<string> list = new List<string>();
			foreach (string text in array)
			{
				string arg = "[" + text + "]";
				if (((string)c).IndexOf(arg) != -1)
				{
					list.Add(text);
				}
			}
			return list;
		}

		/// <summary>
		/// Uses the same piece-and-recheck method as GetSquareBracketItems, with 【 and 】.
		/// </summary>
		internal static List<string> GetLenticularBracketItems(object c)
		{
			string[] array = ((string)c).Split(new char[] { '【', '】' });
			List<string> list = new List<string>();
			foreach (string text in array)
			{
				string arg = "【" + text + "】";
				if (((string)c).IndexOf(arg) != -1)
				{
					list.Add(text);
				}
			}
			return list;
		}

		/// <summary>
		/// Uses the same method with braces.
		/// </summary>
		internal static List<string> GetBraceItems(object c)
		{
			string[] array = ((string)c).Split(new char[] { '{', '}' });
			List<string> list = new List<string>();
			foreach (string text in array)
			{
				string arg = "{" + text + "}";
				if (((string)c).IndexOf(arg) != -1)
				{
					list.Add(text);
				}
			}
			return list;
		}

		/// <summary>
		/// Uses the same method with angle brackets.
		/// </summary>
		internal static List<string> GetAngleBracketItems(object c)
		{
			string[] array = ((string)c).Split(new char[] { '<', '>' });
			List<string> list = new List<string>();
			foreach (string text in array)
			{
				string arg = "<" + text + ">";
				if (((string)c).IndexOf(arg) != -1)
				{
					list.Add(text);
				}
			}
			return list;
		}

		/// <summary>
		/// Takes the text between the first two '"' characters, then recurses on what follows while
		/// another quote remains. An unmatched last quote is ignored: a "x" b "y" "z gives
		/// ["x","y"].
		/// </summary>
		internal static List<string> GetQuotedStrings(object c)
		{
			char c2 = '"';
			List<string> list = new List<string>();
			int num = ((string)c).IndexOf(c2);
			if (num >= 0 && num < ((string)c).Length)
			{
				string text;
				text = ((string)c).Substring(num + 1);
				int num2 = text.IndexOf(c2);
				if (num2 >= 0 && num2 < text.Length)
				{
					string text2 = text.Remove(num2);
					list.Add(text2);
					text = text.Substring(num2 + 1);
					if (text.IndexOf(c2) >= 0)
					{
						List<string> list2 = GetQuotedStrings(text);
						if (list2 != null && list2.Count > 0)
						{
							list.AddRange(list2.ToArray());
						}
					}
				}
			}
			return list;
		}

		internal static string GetSplitItem(object c, object d, object e)
		{
			// An empty d makes GetCharAt throw, and nothing catches it.
			char[] array = new char[] { GetCharAt(d, 0) };
			// A separator longer than one char is replaced by '∴' and then split on. If c already
			// holds '∴', only the first char of d is used as the separator.
			if (GetLength(d) > 1 && IndexOfChar(c, '∴') == -1)
			{
				c = ReplaceText(c, d, "∴");
				array[0] = '∴';
			}
			string[] array2 = (string[])SplitString(c, array);
			int num = 1;
			try
			{
				// ParseInt of a null e gives 0. An unparsable e leaves num at 1, and the next
				// check turns 0 into 1 as well.
				num = ParseInt(e);
			}
			catch
			{
			}
			if (num == 0)
			{
				num = 1;
			}
			if (num >= 1 && num <= array2.Length)
			{
				return array2[num - 1];
			}
			// e is a 1-based index, and negative values count from the end. For "a,b,c" with ","
			// and e "-1", num becomes 3 + (-1) = 2, giving "c". An e of "5" gives "".
			if (num >= 0)
			{
				return "";
			}
			num = array2.Length + num;
			if (num < 0 || num >= array2.Length)
			{
				return "";
			}
			return array2[num];
		}

		internal static string ApplyPageTable(object c)
		{
			// Tokens come from splitting the original c on '@' and spaces. Each token is stripped
			// by StripPattern and a resource substring is removed from it; if the result is a key
			// with a non-empty value, every occurrence of that key in the running c is replaced.
			string[] array = (string[])SplitString(c, new char[] { '@', ' ' });
			if (pageTable == null)
			{
				ResourceMapLoader resourceMapLoader = new ResourceMapLoader();
				pageTable = resourceMapLoader.ReadMap((string)ConcatStrings(GetRuntimeText(), LookupString(317144)));
			}
			foreach (string text in array)
			{
				string text2 = (string)ProcessStrippedText(text);
				if (IndexOfText(text2, LookupString(317186)) != -1)
				{
					text2 = (string)ReplaceText(text2, LookupString(317186), "");
				}
				if (pageTable.ContainsKey(text2))
				{
					string text3 = pageTable[text2].ToString();
					if (GetLength(text3) > 0)
					{
						c = ReplaceText(c, text2, text3);
					}
				}
			}
			return (string)c;
		}

		internal static bool WriteLinesToFile(object c, object d)
		{
			// An empty path falls back to the executable folder joined with a resource file name.
			// A null c throws here.
			if (GetLength(c) == 0)
			{
				c = ConcatStrings(GetRuntimeText(), LookupString(317194));
			}
			FileMode fileMode = FileMode.Append;
			if (!FileExists(c))
			{
				fileMode = FileMode.Create;
			}
			FileStream fileStream = (FileStream)OpenFile(c, fileMode, FileAccess.Write, FileShare.ReadWrite);
			TextWriter textWriter = new StreamWriter(fileStream);
			// A failure while writing, such as d not being a string[], is swallowed. The writer
			// and stream are still closed, and the method returns true.
			try
			{
				string[] array = (string[])d;
				for (int i = 0; i < array.Length; i++)
				{
					WriteLine2(textWriter, array[i]);
				}
			}
			catch
			{
			}
			CloseWriter(textWriter);
			DisposeWriter(textWriter);
			CloseStream(fileStream);
			DisposeStream(fileStream);
			return true;
		}

		internal static bool WriteOneLine(object c, object d)
		{
			// Wraps d in a one-element array so it is written as a single line through
			// WriteLinesToFile.
			return WriteLinesToPath(c, new string[] { (string)d });
		}

		internal static string PadToLength(object c, int d)
		{
			// Pads with leading zeros up to length d, so "7" with d=3 gives "007". Longer text is
			// returned unchanged.
			while (GetLength(c) < d)
			{
				c = ConcatStrings("0", c);
			}
			return (string)c;
		}

		internal static string SanitizeFileName(object c)
		{
			// Each char Windows rejects in file names among *, /, \, ?, <, >, : and " is swapped
			// for a lookalike char. Environment.NewLine sequences are then removed.
			if (IndexOfChar(c, '*') != -1)
			{
				c = ReplaceChar(c, '*', '×');
			}
			if (IndexOfChar(c, '/') != -1)
			{
				c = ReplaceChar(c, '/', '／');
			}
			if (IndexOfChar(c, '\\') != -1)
			{
				c = ReplaceChar(c, '\\', '-');
			}
			if (IndexOfChar(c, '?') != -1)
			{
				c = ReplaceChar(c, '?', '？');
			}
			if (IndexOfChar(c, '<') != -1)
			{
				c = ReplaceChar(c, '<', '《');
			}
			if (IndexOfChar(c, '>') != -1)
			{
				c = ReplaceChar(c, '>', '》');
			}
			if (IndexOfChar(c, ':') != -1)
			{
				c = ReplaceChar(c, ':', '：');
			}
			if (IndexOfChar(c, '"') != -1)
			{
				c = ReplaceChar(c, '"', '“');
			}
			string text = (string)GetNewLine();
			c = ReplaceText(c, text, "");
			return (string)c;
		}

		internal static string ParseTypeName(object c)
		{
			string text = (string)GetNewLine();
			c = ReplaceText(c, text, "");
			// When the text ends with ']' and has a '.', the last dot segment is inspected. If its
			// lower-case form starts with one of two resource prefixes and contains '[', that
			// segment is cut at its '['.
			if (EndsWithText(TrimEndChars(c, new char[0]), "]") && IndexOfChar(c, '.') != -1)
			{
				string text2 = (string)SubstringFrom(c, LastIndexOfChar(c, '.'));
				string text3 = (string)RemoveFrom(c, LastIndexOfChar(c, '.'));
				if ((StartsWithText(ToLowerText(text2), LookupString(3592)) || StartsWithText(ToLowerText(text2), LookupString(7010))) && IndexOfText(text2, "[") != -1)
				{
					c = ConcatStrings(text3, RemoveFrom(text2, IndexOfText(text2, "[")));
				}
			}
			// A trailing bracket group that GetSquareBracketItems confirms is cut from the last
			// '['.
			if (EndsWithText(TrimEndChars(c, new char[0]), "]") && IndexOfText(c, "[") != -1)
			{
				List<string> list = GetSquareBracketItems(c);
				if (GetListCount(list) > 0)
				{
					c = RemoveFrom(c, LastIndexOfChar(c, '['));
				}
			}
			// Finally, occurrences of one resource string are replaced with another. When c starts
			// with the second string, its first two chars are kept out of the replacement.
			if (StartsWithText(c, LookupString(7340)))
			{
				return (string)ConcatStrings(SubstringRange(c, 0, 2), ReplaceText(SubstringFrom(c, 2), LookupString(243968), LookupString(7340)));
			}
			return (string)ReplaceText(c, LookupString(243968), LookupString(7340));
		}

		/// <summary>
		/// Returns [folder, name, extension]. The folder has no trailing backslash and the
		/// extension keeps its dot, so C:\dir\file.txt gives ["C:\dir","file",".txt"]. If an
		/// exception occurs, the parts filled so far are returned.
		/// </summary>
		internal static string[] SplitPathParts(object c)
		{
			string[] array = new string[3];
			array[0] = "";
			array[1] = "";
			array[2] = "";
			try
			{
				string text = (string)c;
				if (IndexOfChar(c, '\\') != -1)
				{
					array[0] = (string)RemoveFrom(c, LastIndexOfChar(c, '\\'));
					text = (string)SubstringFrom(c, LastIndexOfChar(c, '\\') + 1);
				}
				array[1] = text;
				if (IndexOfChar(text, '.') != -1)
				{
					string[] array2 = (string[])SplitString(text, new char[] { '.' });
					string text2 = array2[array2.Length - 1];
					// A bracket suffix on the extension is dropped from the result. For example,
					// "a.txt[2]" gives name "a" and extension ".txt".
					if (EndsWithText(text2, "]") && IndexOfChar(text2, '[') != -1)
					{
						text2 = (string)RemoveFrom(text2, IndexOfChar(text2, '['));
					}
					// The last dot segment counts as an extension only if it has fewer than 10
					// chars and none above U+00FF. Otherwise the whole text stays in the name.
					if (!IsNotLatin1(text2) && GetLength(text2) < 10)
					{
						array[1] = (string)RemoveFrom(text, LastIndexOfChar(text, '.'));
						array[2] = (string)ConcatStrings(".", text2);
					}
				}
			}
			catch
			{
			}
			return array;
		}

		/// <summary>
		/// A null list is passed to ObjectReleaser.Release with a resource message, and the method
		/// returns "".
		/// </summary>
		internal static string GetCommonFolder(List<string> c)
		{
			if (c == null)
			{
				ObjectReleaser.Release(ResourceLoader.GetString(317346));
				return "";
			}
			char[] array = new char[] { '\\' };
			string text = "";
			try
			{
				foreach (string text2 in c)
				{
					if (text.Length == 0)
					{
						// The first path sets the candidate folder, including its trailing
						// backslash. A path with no backslash gives "" here, so the next path sets
						// it again.
						text = text2.Remove(text2.LastIndexOf('\\') + 1);
					}
					else if (!text2.StartsWith(text))
					{
						text = text.TrimEnd(array);
						while (text.IndexOf('\\') != -1)
						{
							text = text.Remove(text.LastIndexOf('\\'));
							if (text2.StartsWith(text + ResourceLoader.GetString(7340)))
							{
								text += ResourceLoader.GetString(7340);
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				ObjectReleaser.wTmbKpeSNLL(ResourceLoader.GetString(317416) + ex.Message);
			}
			// A result of two chars or fewer, such as a bare drive, is turned into "".
			if (text.Length <= 2)
			{
				text = "";
			}
			return text;
		}

		internal static string FormatRecordFields(object c)
		{
			// A path that does not exist is returned as is. Otherwise new names are built from the
			// folder, name and extension from SplitPathParts, with resource strings around a
			// counter running from 2 to 99. The first name not on disk is returned, or c if all
			// are taken.
			if (!FileExists(c))
			{
				return (string)c;
			}
			string[] array = (string[])SplitPathPartsWrapper(c);
			for (int i = 2; i < 100; i++)
			{
				string[] array2 = new string[7];
				array2[0] = array[0];
				array2[1] = (string)LookupString(7340);
				array2[2] = array[1];
				array2[3] = (string)LookupString(40208);
				array2[4] = i.ToString();
				array2[5] = (string)LookupString(40214);
				array2[6] = array[2];
				string text = (string)ConcatStringArray(array2);
				if (!FileExists(text))
				{
					return text;
				}
			}
			return (string)c;
		}

		/// <summary>
		/// Cuts a trailing part of c's digits whose value is at most c/d. For example, c=1234 and
		/// d=10 gives text "1234" and a quotient of 123.4: "234" is too big, "34" fits, so the
		/// result is 1234-34=1200. Any exception returns c unchanged.
		/// </summary>
		internal static double DivideNumbers(double c, double d)
		{
			double result;
			try
			{
				string text = ToDecimal(c).ToString();
				int num = IndexOfChar(text, '.');
				double num2 = c / d;
				for (int i = 1; i < GetLength(text); i++)
				{
					string text2 = (string)SubstringFrom(text, i);
					// Past the decimal point, the suffix is prefixed with a resource string and
					// i-num-1 zeros before it is parsed.
					if (num >= 0 && i > num)
					{
						string text3 = (string)LookupString(317462);
						int num3 = i - num - 1;
						for (int j = 0; j < num3; j++)
						{
							text3 = (string)ConcatStrings(text3, "0");
						}
						text2 = (string)ConcatStrings(text3, text2);
					}
					double num4 = ParseDouble(text2);
					if (num4 <= num2)
					{
						c -= num4;
						break;
					}
				}
				result = c;
			}
			catch
			{
				result = c;
			}
			return result;
		}

		/// <summary>
		/// The caller owns the returned stream and must close it.
		/// </summary>
		internal static object OpenFile(object c, FileMode d, FileAccess e, FileShare o)
		{
			return File.Open((string)c, d, e, o);
		}

		internal static void WriteBytes(object c, object d, int e, int o)
		{
			((Stream)c).Write((byte[])d, e, o);
		}

		internal static void FlushStream(object c)
		{
			((Stream)c).Flush();
		}

		internal static void DisposeStream(object c)
		{
			((Stream)c).Dispose();
		}

		internal static bool FileInfoExists(object c)
		{
			return ((FileSystemInfo)c).Exists;
		}

		internal static long GetFileLength(object c)
		{
			return ((FileInfo)c).Length;
		}

		internal static int ConvertToInt(long c)
		{
			return Convert.ToInt32(c);
		}

		internal static int ReadBytes(object c, object d, int e, int o)
		{
			return ((Stream)c).Read((byte[])d, e, o);
		}

		internal static object ToCharArray2(object c)
		{
			return ((string)c).ToCharArray();
		}

		internal static object GetEncodedBytes(object c, object d)
		{
			return ((Encoding)c).GetBytes((char[])d);
		}

		internal static object ConvertBytes(object c, object d, object e)
		{
			return Encoding.Convert((Encoding)c, (Encoding)d, (byte[])e);
		}

		internal static object DecodeBytes(object c, object d)
		{
			return ((Encoding)c).GetString((byte[])d);
		}

		internal static object GetDefaultEncoding()
		{
			return Encoding.Default;
		}

		internal static object ReadToEndText(object c)
		{
			return ((TextReader)c).ReadToEnd();
		}

		internal static void CloseReader(object c)
		{
			((TextReader)c).Close();
		}

		internal static void DisposeReader(object c)
		{
			((TextReader)c).Dispose();
		}

		internal static void CloseStream(object c)
		{
			((Stream)c).Close();
		}

		/// <summary>
		/// File.Exists returns false, and does not throw, for null, invalid or inaccessible paths.
		/// </summary>
		internal static bool FileExists(object c)
		{
			return File.Exists((string)c);
		}

		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		/// <summary>
		/// Forwards to WriteText unchanged; WriteFile reaches WriteText through this method.
		/// </summary>
		internal static bool WriteTextWithEncoding(object c, object d, object e)
		{
			return WriteText(c, d, e);
		}

		internal static object GetDirectoryPath(object c)
		{
			return Path.GetDirectoryName((string)c);
		}

		internal static bool DirectoryExists(object c)
		{
			return Directory.Exists((string)c);
		}

		internal static object CreateDirectory(object c)
		{
			return Directory.CreateDirectory((string)c);
		}

		internal static void WriteLine2(object c, object d)
		{
			((TextWriter)c).WriteLine((string)d);
		}

		internal static void CloseWriter(object c)
		{
			((TextWriter)c).Close();
		}

		internal static void DisposeWriter(object c)
		{
			((TextWriter)c).Dispose();
		}

		internal static object LookupString(int c)
		{
			return ResourceLoader.GetString(c);
		}

		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}

		internal static object ConcatFour(object c, object d, object e, object o)
		{
			return string.Concat((string)c, (string)d, (string)e, (string)o);
		}

		internal static void ReportError(object c)
		{
			ObjectReleaser.wTmbKpeSNLL(c);
		}

		internal static object GetEncodingByName(object c)
		{
			return Encoding.GetEncoding((string)c);
		}

		internal static object GetBytesFromString(object c, object d)
		{
			return ((Encoding)c).GetBytes((string)d);
		}

		/// <summary>
		/// Returns the UTF-16 code unit. A surrogate pair is two units of 255 or above, so
		/// GetByteLength counts it as 4.
		/// </summary>
		internal static int GetCharCode(char c)
		{
			return Convert.ToInt32(c);
		}

		/// <summary>
		/// Math.Round uses banker's rounding here, so 2.5 with 0 decimals gives 2.
		/// </summary>
		internal static double RoundDouble(double c, int d)
		{
			return Math.Round(c, d);
		}

		internal static int IndexOfChar(object c, char d)
		{
			return ((string)c).IndexOf(d);
		}

		internal static object SubstringFrom(object c, int d)
		{
			return ((string)c).Substring(d);
		}

		internal static int GetLength(object c)
		{
			return ((string)c).Length;
		}

		internal static object ConcatStrings(object c, object d)
		{
			return string.Concat((string)c, (string)d);
		}

		/// <summary>
		/// Convert.ToSingle parses with the current culture and returns 0 for a null string.
		/// </summary>
		internal static float ParseFloat(object c)
		{
			return Convert.ToSingle((string)c);
		}

		internal static object RemoveFrom(object c, int d)
		{
			return ((string)c).Remove(d);
		}

		internal static object SplitString(object c, object d)
		{
			return ((string)c).Split((char[])d);
		}

		internal static object ReplaceRegexPattern(object c, object d, object e)
		{
			return Regex.Replace((string)c, (string)d, (string)e);
		}

		internal static char GetCharAt(object c, int d)
		{
			return ((string)c)[d];
		}

		internal static bool IsDigitChar(char c)
		{
			// char.IsNumber also accepts non-ASCII numerals such as full-width digits and
			// fractions.
			return char.IsNumber(c);
		}

		internal static object MatchRegex(object c, object d, RegexOptions e)
		{
			return Regex.Match((string)c, (string)d, e);
		}

		internal static object GetCaptureValue(object c)
		{
			return ((Capture)c).Value;
		}

		internal static object ReplaceWithRegex(object c, object d, object e)
		{
			return ((Regex)c).Replace((string)d, (string)e);
		}

		internal static bool IsUpperChar(char c)
		{
			return char.IsUpper(c);
		}

		internal static bool IsLowerChar(char c)
		{
			return char.IsLower(c);
		}

		internal static int GetCharCount(object c)
		{
			return ((List<char>)c).Count;
		}

		internal static object ToArrayFromList(object c)
		{
			return ((List<char>)c).ToArray();
		}

		internal static object SubstringRange(object c, int d, int e)
		{
			return ((string)c).Substring(d, e);
		}

		internal static bool IsRegexMatch(object c, object d)
		{
			return Regex.IsMatch((string)c, (string)d);
		}

		internal static object ReplaceText(object c, object d, object e)
		{
			return ((string)c).Replace((string)d, (string)e);
		}

		/// <summary>
		/// Convert.ToInt32 returns 0 for a null string, which GetSplitItem treats as index 1.
		/// </summary>
		internal static int ParseInt(object c)
		{
			return Convert.ToInt32((string)c);
		}

		internal static object GetRuntimeText()
		{
			return AppSettings.GetExecutableFolder();
		}

		internal static object ProcessStrippedText(object c)
		{
			return StripPattern(c);
		}

		internal static int IndexOfText(object c, object d)
		{
			return ((string)c).IndexOf((string)d);
		}


		internal static DialogResult ShowMessage(object c)
		{
			return MessageBox.Show((string)c);
		}

		internal static bool WriteLinesToPath(object c, object d)
		{
			return WriteLinesToFile(c, d);
		}

		internal static void LogMessage(object c)
		{
			ObjectReleaser.Release(c);
		}


		internal static object ConcatStringArray(object c)
		{
			return string.Concat((string[])c);
		}

		internal static object StripPatternAlternate(object c)
		{
			return RemoveInvalidChars(c);
		}

		internal static bool StartsWithText(object c, object d)
		{
			return ((string)c).StartsWith((string)d);
		}

		internal static long ParseLong(object c)
		{
			return Convert.ToInt64((string)c);
		}

		internal static object ReplaceChar(object c, char d, char e)
		{
			return ((string)c).Replace(d, e);
		}

		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		internal static object TrimEndChars(object c, object d)
		{
			return ((string)c).TrimEnd((char[])d);
		}

		internal static bool EndsWithText(object c, object d)
		{
			return ((string)c).EndsWith((string)d);
		}

		internal static int LastIndexOfChar(object c, char d)
		{
			return ((string)c).LastIndexOf(d);
		}

		internal static object ToLowerText(object c)
		{
			return ((string)c).ToLower();
		}

		internal static int GetListCount(object c)
		{
			return ((List<string>)c).Count;
		}

		/// <summary>
		/// Returns IsLatin1Only, which is true when any char is above U+00FF.
		/// </summary>
		internal static bool IsNotLatin1(object c)
		{
			return IsLatin1Only(c);
		}

		internal static object SplitPathPartsWrapper(object c)
		{
			return SplitPathParts(c);
		}


		internal static bool EqualsText(object c, object d)
		{
			return (string)c == (string)d;
		}

		internal static int CountMatchesWrapper(object c)
		{
			return CountMatches(c);
		}

		internal static int CountCharOccurrencesWrapper(object c, object d)
		{
			return CountCharOccurrences(c, d);
		}

		internal static bool ContainsAnyMatchWrapper(object c, bool d)
		{
			return ContainsAnyMatch(c, d);
		}

		internal static int GetMinimum(int c, int d)
		{
			return Math.Min(c, d);
		}

		internal static int GetMaximum(int c, int d)
		{
			return Math.Max(c, d);
		}

		internal static double ToDouble(int c)
		{
			return Convert.ToDouble(c);
		}

		internal static object TrimStartChars(object c, object d)
		{
			return ((string)c).TrimStart((char[])d);
		}

		/// <summary>
		/// Copies static field data identified by the handle into the given array.
		/// </summary>
		internal static void InitializeArray(object c, RuntimeFieldHandle d)
		{
			RuntimeHelpers.InitializeArray((Array)c, d);
		}

		/// <summary>
		/// The cast throws OverflowException for NaN, infinity or values beyond decimal's range,
		/// which DivideNumbers catches.
		/// </summary>
		internal static decimal ToDecimal(double c)
		{
			return (decimal)c;
		}

		internal static double ParseDouble(object c)
		{
			return Convert.ToDouble((string)c);
		}
	}
}
