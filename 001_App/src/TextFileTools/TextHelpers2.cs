/*
 * Provides text and file helpers: reading and writing files, converting text between encodings,
 * measuring and wrapping text by display width, splitting and extracting substrings, validating
 * characters, and generating numbered sequences. Most methods do their work through the small
 * static wrappers at the end of the class, which cast object arguments to string, Stream, Encoding
 * or list types and call one framework member. The static constructor runs the resource and
 * startup hooks before it reads any string-table entries. Utf8Encoding is used whenever a caller
 * passes a null encoding. VariableMap is loaded on the first ApplyVariables call and shared by
 * every call after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TextFileTools
{
    internal partial class TextHelpers2
    {
        /// <summary>
        /// Set once by the static constructor from string-table entries, after the initialization
        /// hooks have run.
        /// </summary>
        private static object FirstKeyword;
        private static object SecondKeyword;
        private static object ThirdKeyword;
        private static object FourthKeyword;
        private static object FifthKeyword;
        private static object SixthKeyword;
        /// <summary>
        /// Holds Encoding.UTF8, assigned in the static constructor. The read and append methods use
        /// it in place of a null encoding argument.
        /// </summary>
        internal static object Utf8Encoding;
        /// <summary>
        /// Cache for ApplyVariables. It is null until the first call, then holds the dictionary
        /// loaded from the settings file in the executable folder. Nothing here resets it, so the
        /// file is read at most once per process.
        /// </summary>
        private static Dictionary<string, string> VariableMap;

        /// <summary>
        /// Runs RunInitialization and RunStartup before the first LookupText call, then fills the
        /// keyword fields and the default encoding.
        /// </summary>
        static TextHelpers2()
        {
            RunInitialization();
            RunStartup();
            FirstKeyword = LookupText(26050);
            SecondKeyword = LookupText(26078);
            ThirdKeyword = LookupText(26106);
            FourthKeyword = LookupText(26198);
            FifthKeyword = LookupText(26610);
            SixthKeyword = LookupText(26702);
            Utf8Encoding = GetUtf8Encoding();
            VariableMap = null;
        }

        /// <summary>
        /// The only work done for a new instance is RunStartup, whose shown body calls
        /// Bootstrap2.Loader2.DoNothing.
        /// </summary>
        internal TextHelpers2()
        {
            RunStartup();
        }

        /// <summary>
        /// FileMode.Create makes a new file or truncates an existing one, then the whole array is
        /// written. Any exception, including a null data array or an open failure, is turned into a
        /// false return.
        /// </summary>
        internal bool TryWriteBytes(string path, byte[] data)
        {
            try
            {
                Stream stream = (Stream)OpenFileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                WriteBytes(stream, data, 0, data.Length);
                FlushStream(stream);
                DisposeStream(stream);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same as TryWriteBytes, but only the first count bytes are written. A count larger than
        /// data.Length makes Stream.Write throw, and that is returned as false.
        /// </summary>
        internal bool TryWriteBytesUpTo(string path, byte[] data, int count)
        {
            try
            {
                Stream stream = (Stream)OpenFileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                WriteBytes(stream, data, 0, count);
                FlushStream(stream);
                DisposeStream(stream);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gives three kinds of result: null when the file does not exist, the file's bytes on
        /// success, and a one-element zero array when anything throws. A file longer than
        /// int.MaxValue bytes makes Convert.ToInt32 throw, which ends in that one-element array.
        /// </summary>
        internal byte[] ReadFileBytes(string path)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(path);
                if (!FileInfoExists(fileInfo))
                {
                    return null;
                }

                int length = ToInt32(GetFileLength(fileInfo));
                FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] buffer = new byte[length];
                // The buffer is sized from FileInfo.Length taken just before, so the single Read
                // is asked for exactly the file's length as it was at that moment.
                ReadBytes(stream, buffer, 0, buffer.Length);
                DisposeStream(stream);
                return buffer;
            }
            catch
            {
                return new byte[1];
            }
        }

        /// <summary>
        /// Encodes the characters with sourceEncoding, converts those bytes to targetEncoding with
        /// Encoding.Convert, and decodes them with targetEncoding. Characters that either encoding
        /// cannot represent are replaced by that encoding's fallback along the way.
        /// </summary>
        internal string ConvertTextEncoding(string text, Encoding sourceEncoding, Encoding targetEncoding)
        {
            byte[] bytes = (byte[])GetBytes3(sourceEncoding, ToCharArray2(text));

            byte[] converted = (byte[])ConvertEncoding(sourceEncoding, targetEncoding, bytes);
            return (string)GetString2(targetEncoding, converted);
        }

        /// <summary>
        /// Removes every occurrence of string-table entry 25540 first, and then every occurrence of
        /// entry 20612 from the result.
        /// </summary>
        internal static string NormalizeText(object text)
        {
            return (string)ReplaceText(ReplaceText(text, LookupText(25540), ""), LookupText(20612), "");
        }

        /// <summary>
        /// Passes a null encoding, which ReadTextFileWithEncoding replaces with UTF-8.
        /// </summary>
        internal static string ReadTextFile(object path)
        {
            return (string)ReadTextFileOrDefault(path, null);
        }

        /// <summary>
        /// Returns "" for a missing file and also for any exception. Exceptions are reported
        /// through DiagnosticLogger.ReportNoStack, so an empty result cannot tell an empty file
        /// from a failed read. This StreamReader constructor detects byte-order marks, so a BOM in
        /// the file takes precedence over the encoding passed in.
        /// </summary>
        internal static string ReadTextFileWithEncoding(object path, object encoding)
        {
            try
            {
                FileInfo fileInfo = new FileInfo((string)path);
                if (!FileInfoExists(fileInfo))
                {
                    return "";
                }

                FileStream stream = (FileStream)OpenFileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                if (null == encoding)
                {
                    encoding = Utf8Encoding;
                }

                TextReader reader = new StreamReader(stream, (Encoding)encoding);
                string content = (string)ReadToEnd2(reader);
                CloseReader(reader);
                DisposeReader(reader);
                CloseStream(stream);
                DisposeStream(stream);
                return content;
            }
            catch (Exception e)
            {
                ReportError(GetExceptionMessage(e));
            }

            return "";
        }

        /// <summary>
        /// Takes element 0 of ReadAllLines with UTF-8. A missing file gives "" through the seeded
        /// list. With keepEmptyLines false, the result is the first non-empty line, or "" when
        /// every line is empty and the list comes back with nothing in it.
        /// </summary>
        internal static string ReadFirstLine(object path, bool keepEmptyLines)
        {
            List<string> lines = ReadAllLines(path, null, keepEmptyLines);
            if (GetListCount(lines) > 0)
            {
                return lines[0];
            }
            return "";
        }

        /// <summary>
        /// The list is seeded with an empty string, which only an empty path or a missing file
        /// returns. An existing file gives its own lines from index 0, its empty lines only when
        /// keepEmptyLines is true.
        /// </summary>
        internal static List<string> ReadAllLines(object path, object encoding, bool keepEmptyLines)
        {
            List<string> lines = new List<string>();

            lines.Add("");

            // A null path throws NullReferenceException here, and this method has no try block.
            if (((string)path).Length == 0) return lines;

            FileInfo fileInfo = new FileInfo((string)path);
            if (!fileInfo.Exists) return lines;
            lines.Clear();

            if (null == encoding) encoding = Utf8Encoding;

            // FileShare.ReadWrite lets the file be read while another process has it open for
            // writing.
            FileStream stream = File.Open((string)path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            TextReader reader = new StreamReader(stream, (Encoding)encoding);

            // ReadLine removes "\n", "\r" or "\r\n". A newline at the very end of the file does
            // not add an empty last line.
            string line = reader.ReadLine();
            while (null != line)
            {
                lines.Add(line);
                line = reader.ReadLine();
            }

            reader.Close();
            reader.Dispose();
            stream.Close();
            stream.Dispose();

            if (!keepEmptyLines)
            {
                // Walks backwards so that RemoveAt never shifts an index the loop has yet to
                // visit. For example, ["a", "", "", "b"] loses index 2 and then index 1, leaving
                // ["a", "b"]. Lines made only of spaces have a non-zero length and are kept.
                for (int i = lines.Count - 1; i >= 0; i--)
                {
                    if (lines[i].Length == 0)
                    {
                        lines.RemoveAt(i);
                    }
                }
            }

            return lines;
        }

        /// <summary>
        /// Returns "" for an empty path, a missing file or a failed read. FileInfo and the length
        /// conversion sit outside the try block, so a file longer than int.MaxValue bytes throws
        /// instead. Decoding uses Encoding.UTF8.GetString with no BOM detection, so a leading UTF-8
        /// BOM stays in the text as U+FEFF.
        /// </summary>
        internal static string ReadFileAsText(object path)
        {
            if (GetLength(path) == 0)
            {
                return "";
            }

            if (!FileExists(path))
            {
                return "";
            }

            FileInfo fileInfo = new FileInfo((string)path);
            int length = ToInt32(GetFileLength(fileInfo));
            byte[] buffer = new byte[length];

            try
            {
                FileStream stream = new FileStream((string)path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                ReadBytes(stream, buffer, 0, buffer.Length);
                DisposeStream(stream);
            }
            catch
            {
                return "";
            }

            return (string)GetString2(GetUtf8Encoding(), buffer);
        }

        /// <summary>
        /// Each line is followed by Environment.NewLine, so the built text ends with a newline.
        /// WriteTextToFile receives it with true as its last argument, the same value that
        /// WriteText and WriteTextWithEncoding pass.
        /// </summary>
        internal static bool WriteLines(object path, List<string> lines, object encoding)
        {
            StringBuilder builder = new StringBuilder();
            foreach (var line in lines)
            {
                builder.AppendLine(line);
            }
            return WriteTextToFile(path, builder.ToString(), encoding, true);
        }

        internal static bool WriteText(object path, object text)
        {
            return WriteTextInternal(path, text, null, true);
        }

        internal static bool WriteTextWithEncoding(object path, object text, object encoding)
        {
            return WriteTextInternal(path, text, encoding, true);
        }

        /// <summary>
        /// Opens the file in Append mode when it exists and in Create mode otherwise. The text is
        /// written with WriteLine, so a line break always follows it. StreamWriter writes the UTF-8
        /// BOM only when the stream starts at position 0, so a BOM appears in new or empty files
        /// but is not added again when appending. Failures are logged with code 98452 and the path,
        /// and false is returned.
        /// </summary>
        internal static bool AppendTextFile(object path, object text, object encoding)
        {
            try
            {
                FileStream stream;
                FileMode mode;
                TextWriter writer;

                if (FileExists(path))
                {
                    mode = FileMode.Append;
                }
                else
                {
                    mode = FileMode.Create;
                }

                // FileShare.Write lets other writers open the file at the same time but stops
                // other readers while this stream is open.
                stream = (FileStream)OpenFileStream(path,
                    mode, FileAccess.Write, FileShare.Write);

                if (null == encoding)
                {
                    encoding = Utf8Encoding;
                }

                writer = new StreamWriter(stream, (Encoding)encoding);

                WriteLine7(writer, text);

                CloseWriter(writer);
                DisposeWriter(writer);

                CloseStream(stream);
                DisposeStream(stream);

                return true;
            }
            catch (Exception e)
            {
                LogError(98452, GetExceptionMessage(e), path);
                return false;
            }
        }

        /// <summary>
        /// Appends only when append is true and the file already exists; in every other case the
        /// file is created or truncated. encoding is passed to StreamWriter as it is, with no UTF-8
        /// default, so a null encoding throws and the exception is logged with code 98453. Failures
        /// are only logged, because the method returns nothing.
        /// </summary>
        internal void WriteTextFile(string path, string text, bool append, Encoding encoding)
        {
            try
            {
                FileStream stream;
                FileMode mode;
                TextWriter writer;

                if (append && FileExists(path))
                {
                    mode = FileMode.Append;
                }
                else
                {
                    mode = FileMode.Create;
                }

                stream = (FileStream)OpenFileStream(path,
                    mode, FileAccess.Write, FileShare.ReadWrite);

                writer = new StreamWriter(stream, encoding);

                WriteLine7(writer, text);

                CloseWriter(writer);
                DisposeWriter(writer);

                CloseStream(stream);
                DisposeStream(stream);
            }
            catch (Exception e)
            {
                LogError(98453, GetExceptionMessage(e), path);
            }
        }

        /// <summary>
        /// Encodes with the encoding named by entry 25548, converts to the one named by entry
        /// 25564, and decodes with the latter. ConvertTextBetweenEncodings is the same chain with
        /// the two names swapped. An unknown encoding name makes Encoding.GetEncoding throw, and
        /// nothing here catches it.
        /// </summary>
        internal string ConvertTextViaEncoding(string text)
        {
            Encoding targetEncoding;
            Encoding sourceEncoding;
            byte[] bytes;

            sourceEncoding = (Encoding)GetEncodingByName(LookupText(25548));
            targetEncoding = (Encoding)GetEncodingByName(LookupText(25564));
            bytes = (byte[])EncodeString(sourceEncoding, text);
            bytes = (byte[])ConvertEncoding(sourceEncoding, targetEncoding, bytes);
            return (string)GetString2(targetEncoding, bytes);
        }

        /// <summary>
        /// Mirror of ConvertTextViaEncoding: the source comes from entry 25564 and the target from
        /// entry 25548.
        /// </summary>
        internal string ConvertTextBetweenEncodings(string text)
        {
            Encoding sourceEncoding;
            Encoding targetEncoding;
            byte[] bytes;

            sourceEncoding = (Encoding)GetEncodingByName(LookupText(25564));
            targetEncoding = (Encoding)GetEncodingByName(LookupText(25548));
            bytes = (byte[])EncodeString(sourceEncoding, text);
            bytes = (byte[])ConvertEncoding(sourceEncoding, targetEncoding, bytes);
            return (string)GetString2(targetEncoding, bytes);
        }

        /// <summary>
        /// Counts 1 for each UTF-16 char whose value is below 255 and 2 for every other char, so
        /// char 255 itself counts 2. For example, "ab中" gives 1 + 1 + 2 = 4. A surrogate pair
        /// counts 4, because each half is a separate char above 255.
        /// </summary>
        internal static int GetDisplayWidth(object text)
        {
            int width;
            char[] chars;
            int i;

            width = 0;

            chars = (char[])ToCharArray2(text);
            for (i = 0; i < chars.Length; i++)
            {
                int code = ToCodePoint(chars[i]);

                if (code < 255)
                {
                    width += 1;
                }
                else
                {
                    width += 2;
                }
            }

            return width;
        }

        /// <summary>
        /// Math.Round here uses round-half-to-even, and the double's binary value can shift
        /// midpoints. value.ToString then uses the current culture, while the search below looks
        /// only for '.'.
        /// </summary>
        internal string FormatDecimal(double value, int decimals)
        {
            string result;
            int pointIndex;

            value = RoundValue(value, decimals);
            result = value.ToString();

            pointIndex = IndexOfChar(result, '.');
            // Example with '.' present: FormatDecimal(1.5, 3) rounds to 1.5 and gives "1.5". Its
            // fraction "5" has length 1, so entry 18348 is appended twice. A fraction already as
            // long as decimals gets nothing added.
            if (pointIndex >= 0)
            {
                string fraction = (string)SubstringFrom(result, pointIndex + 1);
                for (int i = GetLength(fraction); i < decimals; i++)
                {
                    result = (string)ConcatStrings(result, LookupText(18348));
                }
            }
            else
            {
                // Example with no '.': FormatDecimal(2.0, 2) gives "2", then appends entry 25578
                // once and entry 18348 twice.
                result = (string)ConcatStrings(result, LookupText(25578));
                for (int i = 0; i < decimals; i++)
                {
                    result = (string)ConcatStrings(result, LookupText(18348));
                }
            }

            return result;
        }

        /// <summary>
        /// Handles only decimals of 2 or 1. Any other value, or text that Convert.ToSingle cannot
        /// parse in the current culture, returns the input text unchanged. The method adds just
        /// under half a unit in the last kept place and then cuts the string rather than calling a
        /// rounding function.
        /// </summary>
        internal string RoundToDecimals(string text, int decimals)
        {
            float f;
            string result;

            try
            {
                if (decimals == 2)
                {
                    f = ParseFloat(text);
                    // The offset takes the sign of f, so negative values move away from zero as
                    // well. Example: "1.236" becomes about 1.241, and cutting after two fractional
                    // digits gives "1.24".
                    f += f < 0 ? -0.00499999f : 0.00499999f;
                    result = f.ToString();

                    try
                    {
                        // Remove throws when the string has fewer than two digits after '.'. The
                        // empty catch then keeps the uncut result.
                        if (IndexOfChar(result, '.') >= 0)
                        result = (string)RemoveFromIndex(
                            result, IndexOfChar(result, '.') + 3);
                    }
                    catch { }

                    return result;
                }
                if (decimals == 1)
                {
                    f = ParseFloat(text);
                    // Unlike the 2-decimal branch, this offset is always positive, whatever the
                    // sign of f. Example: "2.35" becomes about 2.39999, and cutting after one
                    // fractional digit gives "2.3".
                    f += 0.04999999f;
                    result = f.ToString();

                    try
                    {
                        if (IndexOfChar(result, '.') >= 0)
                        result = (string)RemoveFromIndex(
                            result, IndexOfChar(result, '.') + 2);
                    }
                    catch { }

                    return result;
                }
            }
            catch
            {
            }
            return text;
        }

        /// <summary>
        /// Adds entry 9692 after each char that brings the running width to maxWidth or more,
        /// resets the width, then splits on '∴'. A double-width char can push a piece one past
        /// maxWidth. Example with maxWidth 3 and "ab中c": widths 1, 2, 4, so the break comes after
        /// "ab中", and "c" starts the next piece. A '∴' already in the text also splits there.
        /// </summary>
        internal string[] SplitByWidth(string text, int maxWidth)
        {
            string result;
            char[] chars;
            int i;
            int width;

            chars = (char[])ToCharArray2(text);
            width = 0;
            result = "";

            for (i = 0; i < chars.Length; i++)
            {
                int code = ToCodePoint(chars[i]);
                if (code >= 255)
                {
                    width += 2;
                }
                else
                {
                    width += 1;
                }

                result = (string)ConcatStrings(result, chars[i].ToString());

                if (width >= maxWidth)
                {
                    result = (string)ConcatStrings(result, LookupText(9692));
                    width = 0;
                }
            }

            return (string[])SplitString(result, new char[] { '∴' });
        }

        /// <summary>
        /// Uses the same width rule as GetDisplayWidth but collects the lines directly. Empty text
        /// returns an empty list.
        /// </summary>
        internal static List<string> WrapByWidth(object text, int maxWidth)
        {
            List<string> lines = new List<string>();

            int width = 0;
            string line = "";

            char[] chars = ((string)text).ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int code = Convert.ToInt32(chars[i]);

                //不是中文的都为1个宽 中文字为2个宽
                if (code < 255)
                {
                    width += 1;
                }
                else
                {
                    width += 2;
                }
                line += chars[i].ToString();

                // A line closes as soon as the width reaches maxWidth, so a double-width char can
                // overshoot by one. Example with maxWidth 3: "ab中" closes at width 4. With
                // maxWidth 4, "abcde中" gives "abcd", and then "e中" is added by the last-char
                // branch.
                if (width >= maxWidth)
                {
                    width = 0;
                    lines.Add(line);
                    line = "";
                }
                else if (i == chars.Length - 1)
                {
                    lines.Add(line);
                }
            }
            return lines;
        }

        /// <summary>
        /// items must be an object[] whose elements are strings, because each element is cast to
        /// string inside ConcatThree. A null or empty array returns "". Each item is followed by
        /// the delimiter. The prepend flag also puts a delimiter first.
        /// </summary>
        internal static string JoinItems(object items, object delimiter, bool prependDelimiter, bool keepTrailingDelimiter)
        {
            string result;
            int i;
            if (null != items)
            {
                if (((Array)items).Length != 0)
                {
                    result = "";
                    if (prependDelimiter)
                    {
                        result = (string)ConcatStrings(result, delimiter);
                    }

                    for (i = 0; i < ((Array)items).Length; i++)
                    {
                        result = (string)ConcatThree(result, ((object[])items)[i], delimiter);
                    }

                    if (!keepTrailingDelimiter)
                    {
                        // Cuts from the last occurrence of the delimiter, which is always the one
                        // appended after the final item. For example, {"a", "b"} with "," builds
                        // "a,b," and returns "a,b", or ",a,b" when prependDelimiter is set.
                        if (IndexOfString(result, delimiter) != -1)
                        {
                            result = (string)RemoveFromIndex(
                                result,
                                LastIndexOfString(result, delimiter));
                        }
                    }

                    return result;
                }
                return "";
            }
            return "";
        }

        /// <summary>
        /// Removes every match of the regex stored as entry 25584. ApplyVariables uses this,
        /// through StripPatternText, to clean each token.
        /// </summary>
        internal static string StripPattern(object text)
        {
            return (string)RegexReplace(text, LookupText(25584), "");
        }

        /// <summary>
        /// Scans from the end and, for each numeric char, resets the result to the text from that
        /// index on. It stops at the first non-numeric char. "ab123" gives "123", "abc" gives "",
        /// and an all-numeric text is returned whole. Numeric means char.IsNumber, so chars such as
        /// '²' also count.
        /// </summary>
        internal static string GetNumericSuffix(object text)
        {
            string result;
            int i;
            result = "";
            for (i = GetLength(text) - 1; i >= 0; i--)
            {
                char ch = GetCharAt(text, i);
                if (!IsDigit(ch))
                {
                    break;
                }
                result = (string)SubstringFrom(text, i);
            }
            return result;
        }

        /// <summary>
        /// Returns the text in front of the trailing numeric run. "ab123" gives "ab", text that is
        /// all numeric gives "", and text with no trailing digits is returned unchanged because
        /// digitStart stays -1.
        /// </summary>
        internal static string ExtractTrailingDigits(object text)
        {
            int digitStart = -1;
            int i;
            char ch;

            for (i = GetLength(text) - 1; i >= 0; i--)
            {
                ch = GetCharAt(text, i);
                if (!IsDigit(ch))
                {
                    break;
                }
                digitStart = i;
            }

            if (digitStart == 0)
            {
                return "";
            }

            if (digitStart > 0)
            {
                return (string)RemoveFromIndex(text, digitStart);
            }

            return (string)text;
        }

        /// <summary>
        /// Splits only on numeric chars, with the comma, CJK and space classes turned off.
        /// </summary>
        internal static List<string> SplitNumbersAndText(object text, bool splitDigits, bool splitCommas)
        {
            return SplitByCharacterClass(text, splitDigits, splitCommas, false, false);
        }

        /// <summary>
        /// Each char is checked against every enabled class at once, and runs of consecutive chars
        /// are grouped by whether they matched any class. Chars from different enabled classes
        /// therefore join into one part: with digits and commas on, "12,3ab" gives "12,3" and "ab".
        /// With digits only, "ab12cd" gives "ab", "12" and "cd".
        /// </summary>
        internal static List<string> SplitByCharacterClass(object text, bool splitDigits, bool splitCommas, bool splitCjk, bool splitSpaces)
        {
            List<string> parts = new List<string>();
            string current;
            char ch;
            int i;

            // Text of length 0 or 1 comes back as a one-element list, so "" gives [""]. A null
            // text throws on the cast.
            if (((string)text).Length <= 1)
            {
                parts.Add((string)text);
                return parts;
            }

            bool previousMatch, currentMatch;

            previousMatch = false;
            current = "";

            for (i = 0; i < ((string)text).Length; i++)
            {
                currentMatch = false;
                ch = ((string)text)[i];
                if (splitDigits && char.IsNumber(ch))
                {
                    currentMatch = true;
                }
                if (splitCommas && ch == ',')
                {
                    currentMatch = true;
                }
                if (splitCjk && IsCjkCharacter(ch))
                {
                    currentMatch = true;
                }

                if (splitSpaces && ch == ' ')
                {
                    currentMatch = true;
                }

                // The first char only sets the starting class. The part it begins is added when
                // the class changes or after the loop ends.
                if (0 == i)
                {
                    previousMatch = currentMatch;
                    current = ((string)text).Substring(0, 1);
                }
                else if (currentMatch == previousMatch)
                {
                    current += ((string)text).Substring(i, 1);
                }
                else
                {
                    parts.Add(current);
                    current = ((string)text).Substring(i, 1);
                    previousMatch = currentMatch;
                }
            }

            parts.Add(current);
            return parts;
        }

        /// <summary>
        /// Removes every match of the regex stored as entry 25592. StripMatches forwards to this
        /// method.
        /// </summary>
        internal static string StripAlternatePattern(object text)
        {
            return (string)RegexReplace(text, LookupText(25592), "");
        }

        /// <summary>
        /// Returns the first match of pattern 25608, ignoring case, with ^ and $ matching at line
        /// breaks. When nothing matches, the value of the unsuccessful Match is "".
        /// </summary>
        internal static string FindPatternMatch(object text)
        {
            string pattern = (string)LookupText(25608);

            Match match = (Match)RegexMatch(text, pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            return (string)GetCaptureValue(match);
        }

        /// <summary>
        /// Uses the same pattern as FindPatternMatch but without IgnoreCase or Multiline, so it can
        /// match different spans. It removes every match.
        /// </summary>
        internal static string ReplacePattern(object text)
        {
            string pattern = (string)LookupText(25608);
            Regex regex = new Regex(pattern);
            return (string)RegexInstanceReplace(regex, text, "");
        }

        /// <summary>
        /// Keeps chars that are numeric, uppercase or lowercase. Letters with no case, such as CJK
        /// ideographs, are dropped, and so are punctuation and spaces. For example, "a-B 3中" gives
        /// "aB3".
        /// </summary>
        internal static string FilterCharacters(object text)
        {
            char[] chars;
            List<char> kept;
            int i;

            chars = (char[])ToCharArray2(text);
            kept = new List<char>();
            for (i = 0; i < chars.Length; i++)
            {
                if (IsDigit(chars[i]) || IsUpperCase(chars[i]) || IsLowerCase(chars[i]))
                {
                    kept.Add(chars[i]);
                }
            }

            if (GetCount(kept) > 0)
            {
                return new string((char[])ToArray3(kept));
            }
            return "";
        }

        /// <summary>
        /// True when upper-casing in the current culture leaves the text unchanged. "ABC1" and ""
        /// give true, while "AbC" gives false.
        /// </summary>
        internal static bool IsEqualIgnoringCase(object text)
        {
            return IsStringEqual(text, ToUpperText(text));
        }

        /// <summary>
        /// Checks the regex stored as entry 25644. In per-character mode every single char must
        /// match on its own, and empty text gives true. Otherwise the regex is tested once against
        /// the whole text, where a match anywhere in it is enough.
        /// </summary>
        internal static bool IsValidPattern(object text, bool checkEachCharacter)
        {
            string pattern;
            int i;
            string ch;

            pattern = (string)LookupText(25644);
            if (checkEachCharacter)
            {
                for (i = 0; i < GetLength(text); i++)
                {
                    ch = (string)SubstringLength(text, i, 1);
                    if (!RegexIsMatch(ch, pattern))
                    {
                        return false;
                    }
                }
                return true;
            }

            return RegexIsMatch(text, pattern);
        }

        /// <summary>
        /// Covers only U+4E00 through U+9FBB. Ideographs in the extension blocks or above U+9FBB
        /// return false.
        /// </summary>
        internal static bool IsCjkCharacter(char c)
        {
            if (c >= 0x4E00 && c <= 0x9FBB)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts the single chars that match pattern 25644, the same pattern and per-character
        /// test that IsValidPattern uses.
        /// </summary>
        internal static int CountMatches(object text)
        {
            int count;
            string pattern;
            int i;
            string ch;

            count = 0;
            pattern = (string)LookupText(25644);
            for (i = 0; i < GetLength(text); i++)
            {
                ch = (string)SubstringLength(text, i, 1);
                if (RegexIsMatch(ch, pattern))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Counts every char of text that appears anywhere in characters, including repeats. For
        /// example, "banana" with "an" gives 5.
        /// </summary>
        internal static int CountCharsIn(object text, object characters)
        {
            int count;
            string value;
            int i;

            count = 0;
            value = (string)text;
            for (i = 0; i < GetLength(value); i++)
            {
                char ch = GetCharAt(value, i);
                if (IndexOfChar(characters, ch) != -1)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Empty text returns true, because the loop never runs.
        /// </summary>
        internal static bool AllCharsIn(object text, object characters)
        {
            int i;

            for (i = 0; i < GetLength(text); i++)
            {
                if (IndexOfChar(characters, GetCharAt(text, i)) == -1)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true as soon as a char above 255 is found, and false otherwise, including for
        /// empty text. Char 255 does not trigger it.
        /// </summary>
        internal static bool IsAllLatin1Text(object text)
        {
            char[] chars;
            int i;

            chars = (char[])ToCharArray2(text);
            for (i = 0; i < chars.Length; i++)
            {
                if (chars[i] > 255)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when every char is numeric under char.IsNumber, and empty text also
        /// returns true. ExpandSequence relies on this to find the all-numeric segment.
        /// </summary>
        internal static bool ContainsLetter(object text)
        {
            string value = (string)text;

            for (int i = 0; i < GetLength(value); i++)
            {
                char ch = GetCharAt(value, i);
                if (!IsDigit(ch))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Rejects text equal to entry 9452 or to entry 25578. When '-' is present, the text must
        /// start with entry 9452, and removing every entry 9452 may shorten it by at most one char.
        /// The same length limit applies to entry 25578 when '.' is present. Every remaining char
        /// must be '.', '-' or numeric. Empty text passes all the checks and returns true.
        /// </summary>
        internal static bool IsValidNumber(object text)
        {
            char ch;
            string value;
            int i;

            if (IsStringEqual(text, LookupText(9452)))
            {
                return false;
            }

            if (IsStringEqual(text, LookupText(25578)))
            {
                return false;
            }

            if (IndexOfChar(text, '-') != -1)
            {
                if (!StartsWithText(text, LookupText(9452)))
                {
                    return false;
                }

                string withoutSign = (string)ReplaceText(text, LookupText(9452), "");
                if (GetLength(text) - GetLength(withoutSign) >= 2)
                {
                    return false;
                }
            }

            if (IndexOfChar(text, '.') != -1)
            {
                string withoutPoint = (string)ReplaceText(text, LookupText(25578), "");
                if (GetLength(text) - GetLength(withoutPoint) >= 2)
                {
                    return false;
                }
            }

            value = (string)text;

            for (i = 0; i < GetLength(value); i++)
            {
                ch = GetCharAt(value, i);
                if (ch == '.' || ch == '-')
                {
                    continue;
                }

                if (!IsDigit(ch))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the text starts with entry 9452 and every char after its first character is
        /// numeric. The ContainsLetter call returns true for an empty remainder.
        /// </summary>
        internal static bool IsNegativeNumber(object text)
        {
            return (StartsWithText(text, LookupText(9452)) && (ContainsLetterText(SubstringFrom(text, 1))));
        }

        /// <summary>
        /// Tests the whole text against the regex stored as entry 25678. A match anywhere is
        /// enough.
        /// </summary>
        internal static bool MatchesPattern(object text)
        {
            return RegexIsMatch(text, LookupText(25678));
        }

        /// <summary>
        /// Returns the contents between each open char and the next close char, in text order. An
        /// adjacent open/close pair in the text selects the backward-walking mode; otherwise the
        /// text is split on both chars.
        /// </summary>
        internal static List<string> ExtractDelimited(object text, char openChar, char closeChar)
        {
            List<string> items = new List<string>();
            string pair = openChar.ToString() + closeChar.ToString();
            if (((string)text).IndexOf(pair) != -1)
            {
                while (true)
                {
                    // Works from the last open char backwards. Each item runs up to the first
                    // close char after that open char and is inserted at the front of the list.
                    // Example: "[a][][b]" gives "b", then "", then "a", so the result is ["a", "",
                    // "b"]. An open char with no close char after it adds nothing.
                    int openIndex = ((string)text).LastIndexOf(openChar);
                    if (openIndex == -1) break;
                    string tail = ((string)text).Substring(openIndex);
                    int closeIndex = tail.IndexOf(closeChar);
                    if (closeIndex != -1)
                    {
                        string item = "";
                        if (closeIndex > 1)
                        {
                            item = tail.Substring(1, closeIndex - 1);
                        }
                        items.Insert(0, item);
                    }
                    // Cutting the text at the open char just handled shortens it on every pass, so
                    // the loop ends once no open char remains.
                    text = ((string)text).Remove(openIndex);
                }
            }
            else
            {
                // Keeps each split part that occurs wrapped in the pair. "[a]x[b]" gives ["a",
                // "b"], and "[x[y]]" gives only ["y"]. Repeated items such as "[a][a]" are kept
                // twice.
                string[] parts = ((string)text).Split(openChar, closeChar);
                foreach (string part in parts)
                {
                    string enclosed = openChar.ToString() + part + closeChar.ToString();

                    if (((string)text).IndexOf(enclosed) != -1)
                    {
                        items.Add(part);
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Square-bracket form of ExtractDelimited.
        /// </summary>
        internal static List<string> ExtractSquareBracketed(object text)
        {
            return ExtractDelimited(text,
                '[', ']');
        }
        /// <summary>
        /// Fullwidth lenticular bracket form of ExtractDelimited.
        /// </summary>
        internal static List<string> ExtractCjkBracketed(object text)
        {
            return ExtractDelimited(text,
                '【', '】');
        }
        /// <summary>
        /// Curly-brace form of ExtractDelimited.
        /// </summary>
        internal static List<string> ExtractCurlyBraced(object text)
        {
            return ExtractDelimited(text,
                '{', '}');
        }
        /// <summary>
        /// Angle-bracket form of ExtractDelimited.
        /// </summary>
        internal static List<string> ExtractAngleBracketed(object text)
        {
            return ExtractDelimited(text,
                '<', '>');
        }

        /// <summary>
        /// Pairs double quotes from left to right and recurses on the text after each closing
        /// quote. For example, a "x" b "y" gives ["x", "y"], and "" gives an empty item. A final
        /// unpaired quote is ignored.
        /// </summary>
        internal static List<string> ExtractQuotedStrings(object text)
        {
            char quote = '\"';

            List<string> items = new List<string>();

            int firstIndex = ((string)text).IndexOf(quote);

            if (firstIndex >= 0 && firstIndex < ((string)text).Length)
            {
                //从第一个符号之后查找
                string rest = ((string)text).Substring(firstIndex + 1);
                int secondIndex = rest.IndexOf(quote);
                if (secondIndex >= 0 && secondIndex < rest.Length)
                {
                    string item = rest.Remove(secondIndex);
                    items.Add(item);

                    rest = rest.Substring(secondIndex + 1);
                    //判断是否有第三个符号
                    if (rest.IndexOf(quote) >= 0)
                    {
                        List<string> more = ExtractQuotedStrings(rest);
                        if (null != more &&
                            more.Count > 0)
                        {
                            items.AddRange(more.ToArray());
                        }
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// A one-char separator splits on that char. A longer separator is replaced by entry 9692
        /// and the text is split on '∴', but only when the text contains no '∴' already. Otherwise
        /// the split uses only the separator's first char. An empty separator throws at GetCharAt.
        /// </summary>
        internal static string[] SplitByString(object text, object separator)
        {
            char[] separators = new char[1];
            separators[0] = GetCharAt(separator, 0);

            if (GetLength(separator) > 1)
            {
                if (IndexOfChar(text, '∴') == -1)
                {
                    text = ReplaceText(text, separator, LookupText(9692));
                    separators[0] = '∴';
                }
            }

            return (string[])SplitString(text, separators);
        }

        /// <summary>
        /// Splits on '@' and space. Each token is cleaned with StripPattern, and entry 25858 is
        /// removed from it. If the result is a key with a non-empty value, every occurrence of that
        /// key in the whole text is replaced. Only the key is replaced, so '@' characters stay in
        /// the text. Replacements build on each other, so a value that contains a later key is
        /// replaced again.
        /// </summary>
        internal static string ApplyVariables(object text)
        {
            int i;
            string key;

            string[] parts = (string[])SplitString(text, new char[] { '@', ' ' });

            // The first call loads the map from the executable folder joined with entry 25816. The
            // map is then kept in the static field for later calls.
            if (null == VariableMap)
            {
                ConfigFileTools.SettingsFile settings = new ConfigFileTools.SettingsFile();
                VariableMap = settings.LoadDictionary((string)ConcatStrings(LoadResourceText(), LookupText(25816)));
            }

            for (i = 0; i < parts.Length; i++)
            {
                key = (string)StripPatternText(parts[i]);

                if (IndexOfString(key, LookupText(25858)) != -1)
                {
                    key = (string)ReplaceText(key, LookupText(25858), "");
                }

                if (VariableMap.ContainsKey(key))
                {
                    string value = VariableMap[key].ToString();
                    if (GetLength(value) > 0)
                    {
                        text = ReplaceText(text, key, value);
                    }
                }
            }

            return (string)text;
        }

        /// <summary>
        /// An empty path falls back to the executable folder joined with entry 25866. The file is
        /// appended to if it exists and created otherwise. StreamWriter without an encoding writes
        /// UTF-8 with no BOM. An open failure propagates, but failures while writing lines,
        /// including a lines value that is not a string[], are swallowed. Once the file is open,
        /// the method returns true.
        /// </summary>
        internal static bool WriteLinesToFile(object path, object lines)
        {
            FileStream stream;
            FileMode mode;
            TextWriter writer;

            if (GetLength(path) == 0)
            {
                path = ConcatStrings(LoadResourceText(), LookupText(25866));
            }

            mode = FileMode.Append;

            if (!FileExists(path))
            {
                mode = FileMode.Create;
            }

            stream = (FileStream)OpenFileStream(path,
                mode, FileAccess.Write, FileShare.ReadWrite);

            writer = new StreamWriter(stream);

            try
            {
                foreach (string item in (string[])lines)
                {
                    WriteLine7(writer, item);
                }
            }
            catch { }

            CloseWriter(writer);
            DisposeWriter(writer);

            CloseStream(stream);
            DisposeStream(stream);

            return true;
        }

        /// <summary>
        /// Wraps the line in a one-element array and goes through SaveLinesToFile to
        /// WriteLinesToFile, so an empty path uses the same default file.
        /// </summary>
        internal static bool SaveLineToFile(object path, object line)
        {
            return SaveLinesToFile(path, new string[] { (string)line });
        }

        /// <summary>
        /// Adds step to the parsed value while keeping the original text's leading chars, so the
        /// width is unchanged. Example: "007" with step 1 gives value 8, which is shorter than 3,
        /// so the first two chars "00" are kept and the result is "008". "099" gives 100, which
        /// already fills the width. Non-numeric text makes Convert.ToInt64 throw, and nothing here
        /// catches it.
        /// </summary>
        internal static string IncrementNumericString(object text, int step)
        {
            if (IsStringEqual(text, ""))
            {
                return step.ToString();
            }

            int textLength = GetLength(text.ToString());
            int stepLength = GetLength(step.ToString());
            long value = ParseLong(text) + step;

            // When the step's own string is at least as long as the text, the plain sum is
            // returned. For example, "5" with step 1 gives "6".
            if (stepLength >= textLength)
            {
                return value.ToString();
            }

            int valueLength = GetLength(value.ToString());
            if (valueLength >= textLength)
            {
                return value.ToString();
            }

            return (string)ConcatStrings(SubstringLength(text, 0, textLength - valueLength), value.ToString());
        }

        /// <summary>
        /// Returns the starting text followed by count generated items. When entry 25890 comes
        /// before entry 25896 and splitting on '{' and '}' gives exactly three parts, only the
        /// middle part is expanded and then wrapped in the outer parts. In that case the first
        /// element is the text with both braces removed.
        /// </summary>
        internal static List<string> ExpandSequence(object text, int step, int count)
        {
            int openIndex = ((string)text).IndexOf(StringResources.StringTable.GetString(25890));
            int closeIndex = ((string)text).IndexOf(StringResources.StringTable.GetString(25896));
            if (openIndex >= 0 && closeIndex > 0 && closeIndex > openIndex)
            {
                string[] parts = ((string)text).Split(new char[] { '{', '}' });
                if (parts.Length == 3)
                {
                    List<string> inner = ExpandSequence(parts[1], step, count);
                    string[] items = inner.ToArray();
                    for (int i = 0; i < items.Length; i++)
                    {
                        items[i] = string.Concat(parts[0], items[i], parts[2]);
                    }
                    inner.Clear();
                    inner.AddRange(items);
                    return inner;
                }
            }

            string[] generated = new string[count];
            List<string> result = new List<string>();
            result.Add((string)text);
            // Splitting on digits alone keeps commas inside the text segments. The last
            // all-numeric segment is the one incremented. Example: "file9.txt" with step 1 and
            // count 2 gives "file9.txt", "file10.txt", "file11.txt".
            List<string> segments = SplitNumbersAndText(text, true, false);
            int numberIndex = -1;
            string number = "";
            for (int i = segments.Count - 1; i >= 0; i--)
            {
                if (ContainsLetter(segments[i]))
                {
                    number = segments[i];
                    numberIndex = i;
                    break;
                }
            }

            // With no numeric segment, each item is the previous one passed through
            // NextAlphaNumeric.
            if (numberIndex == -1)
            {
                for (int i = 0; i < count; i++)
                {
                    generated[i] = NextAlphaNumeric(text);
                    text = generated[i];
                }
            }
            else
            {
                string prefix = "";
                string suffix = "";
                for (int i = 0; i < segments.Count; i++)
                {
                    if (i < numberIndex)
                    {
                        prefix += segments[i];
                    }
                    else if (i > numberIndex)
                    {
                        suffix += segments[i];
                    }
                }

                // A number that starts with entry 18348 and is at least two chars long goes
                // through IncrementNumericString to keep its width. Other numbers use plain long
                // arithmetic, so they grow without padding.
                if (number.StartsWith(StringResources.StringTable.GetString(18348)) && number.Length >= 2)
                {
                    for (int i = 0; i < count; i++)
                    {
                        number = IncrementNumericString(number, step);
                        generated[i] = string.Concat(prefix, number, suffix);
                    }
                }
                else
                {
                    long value = Convert.ToInt64(number);
                    for (int i = 0; i < count; i++)
                    {
                        value += step;
                        generated[i] = string.Concat(prefix, value.ToString(), suffix);
                    }
                }
            }

            result.AddRange(generated);
            return result;
        }

        /// <summary>
        /// Increments only the last char. A–Y and a–y move to the next letter. 'Z' and 'z' stay as
        /// they are, and entries 25918 and 25924 are appended. 0–8 move to the next digit, and '9'
        /// becomes 'A', so "a9" gives "aA". Any other last char leaves the text unchanged.
        /// </summary>
        internal static string NextAlphaNumeric(object text)
        {
            // Empty text throws here.
            char last = GetCharAt(text, GetLength(text) - 1);
            string suffix = "";
            string head = (string)SubstringLength(text, 0, GetLength(text) - 1);

            if (last >= 'A' && last <= 'Z')
            {
                if (last == 'Z')
                {
                    suffix = (string)LookupText(25918);
                }
                else
                {
                    last++;
                }
            }
            else if (last >= 'a' && last <= 'z')
            {
                if (last == 'z')
                {
                    suffix = (string)LookupText(25924);
                }
                else
                {
                    last++;
                }
            }
            else if (last >= '0' && last <= '9')
            {
                if (last == '9')
                {
                    last = 'A';
                }
                else
                {
                    last++;
                }
            }

            char next = last;
            return (string)ConcatThree(head, next.ToString(), suffix);
        }

        /// <summary>
        /// Prepends entry 18348 until the length reaches length. Text that is already long enough
        /// is returned as it is.
        /// </summary>
        internal static string PadLeftToLength(object text, int length)
        {
            while (GetLength(text) < length)
            {
                text = ConcatStrings(LookupText(18348), text);
            }
            return (string)text;
        }

        /// <summary>
        /// Formats value as a decimal and scans tails of that string starting at index 1. A tail
        /// past the point is prefixed with entry 26042 and one entry 18348 for each fractional
        /// digit skipped. The first tail whose parsed value is no more than value / step is
        /// subtracted, and the scan stops. If no tail qualifies, or parsing throws first, value is
        /// returned unchanged.
        /// </summary>
        internal static double RoundToNearestStep(double value, double step)
        {
            double result;
            try
            {
                decimal exact = ToDecimal(value);
                string text = exact.ToString();
                int pointIndex = IndexOfChar(text, '.');
                double limit = value / step;

                for (int start = 1; start < GetLength(text); start++)
                {
                    string tail = (string)SubstringFrom(text, start);
                    if (pointIndex >= 0 && start > pointIndex)
                    {
                        string prefix = (string)LookupText(26042);
                        int zeros = start - pointIndex - 1;
                        for (int i = 0; i < zeros; i++)
                        {
                            prefix = (string)ConcatStrings(prefix, LookupText(18348));
                        }
                        tail = (string)ConcatStrings(prefix, tail);
                    }

                    double remainder = ParseDouble(tail);
                    if (remainder <= limit)
                    {
                        value -= remainder;
                        break;
                    }
                }

                result = value;
            }
            catch
            {
                result = value;
            }
            return result;
        }

        /// <summary>
        /// Uses the first and last chars of delimiters. When the text starts with the first and
        /// ends with the last, one char is removed from each end. For example, "(x)" with "()"
        /// gives "x".
        /// </summary>
        internal static string TrimEnclosingDelimiter(object text, object delimiters)
        {
            string first = (string)SubstringLength(delimiters, 0, 1);
            string last = (string)SubstringFrom(delimiters, GetLength(delimiters) - 1);

            if (StartsWithText(text, first) && EndsWithText(text, last))
            {
                return (string)SubstringLength(text, 1, GetLength(text) - 2);
            }
            return (string)text;
        }

        /// <summary>
        /// Trims leading whitespace, because TrimStart with an empty array trims whitespace. When
        /// the result starts with prefix, everything up to and including the first char of the
        /// first delimiter match is dropped. For example, "key: value" with "key" and ":" gives "
        /// value". A delimiter at index 0 or not found leaves the text as it is.
        /// </summary>
        internal static string RemoveAfterDelimiter(object text, object prefix, object delimiter)
        {
            text = TrimStartChars(text, new char[0]);

            if (!StartsWithText(text, prefix))
            {
                return (string)text;
            }

            try
            {
                int index = IndexOfString(text, delimiter);
                if (index > 0)
                {
                    text = SubstringFrom(text, index + 1);
                }
            }
            catch
            {
            }
            return (string)text;
        }

        /// <summary>
        /// Same as RemoveAfterDelimiter, but the cut happens only when the delimiter's index is at
        /// most maxIndex.
        /// </summary>
        internal static string RemoveAfterDelimiterLimited(object text, object prefix, object delimiter, int maxIndex)
        {
            text = TrimStartChars(text, new char[0]);

            if (!StartsWithText(text, prefix))
            {
                return (string)text;
            }

            try
            {
                int index = IndexOfString(text, delimiter);
                if (index > 0 && index <= maxIndex)
                {
                    text = SubstringFrom(text, index + 1);
                }
            }
            catch
            {
            }
            return (string)text;
        }

        /// <summary>
        /// Removes chars found in characters from the chosen ends. For example, "--ab-" with "-"
        /// and both flags gives "ab".
        /// </summary>
        internal static string TrimCharacters(object text, object characters, bool trimStart, bool trimEnd)
        {
            List<char> trimSet = new List<char>();
            trimSet.AddRange((char[])ToCharArray2(characters));
            List<char> buffer = new List<char>();
            buffer.AddRange((char[])ToCharArray2(text));

            if (trimEnd)
            {
                for (int i = GetCount(buffer) - 1; i >= 0; i--)
                {
                    if (!trimSet.Contains(buffer[i]))
                    {
                        break;
                    }
                    RemoveCharAt(buffer, i);
                }
            }

            if (trimStart)
            {
                // Start trimming reuses the end-trimming loop: the list is reversed, trimmed from
                // its end, and reversed back, which leaves the original order.
                ReverseList(buffer);
                for (int i = GetCount(buffer) - 1; i >= 0; i--)
                {
                    if (!trimSet.Contains(buffer[i]))
                    {
                        break;
                    }
                    RemoveCharAt(buffer, i);
                }
                ReverseList(buffer);
            }

            if (GetCount(buffer) == 0)
            {
                return "";
            }
            return new string((char[])ToArray3(buffer));
        }

        internal static void RunStartup()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        internal static bool IsEnabled()
        {
            return true;
        }
        internal static bool IsDisabled()
        {
            return false;
        }
        /// <summary>
        /// A thin wrapper over File.Open. Failures throw, and each caller's own try block, or lack
        /// of one, decides what happens next.
        /// </summary>
        internal static object OpenFileStream(object path, FileMode mode, FileAccess access, FileShare share)
        {
            return File.Open((string)path, mode, access, share);
        }
        internal static void WriteBytes(object stream, object buffer, int offset, int count)
        {
            ((Stream)stream).Write((byte[])buffer, offset, count);
        }
        internal static void FlushStream(object stream)
        {
            ((Stream)stream).Flush();
        }
        internal static void DisposeStream(object stream)
        {
            ((Stream)stream).Dispose();
        }
        internal static bool FileInfoExists(object fileInfo)
        {
            return ((FileSystemInfo)fileInfo).Exists;
        }
        internal static long GetFileLength(object fileInfo)
        {
            return ((FileInfo)fileInfo).Length;
        }
        internal static int ToInt32(long value)
        {
            return Convert.ToInt32(value);
        }
        /// <summary>
        /// Returns the number of bytes actually read, which can be less than count.
        /// </summary>
        internal static int ReadBytes(object stream, object buffer, int offset, int count)
        {
            return ((Stream)stream).Read((byte[])buffer, offset, count);
        }
        internal static object ToCharArray2(object text)
        {
            return ((string)text).ToCharArray();
        }
        internal static object GetBytes3(object encoding, object chars)
        {
            return ((Encoding)encoding).GetBytes((char[])chars);
        }
        internal static object ConvertEncoding(object sourceEncoding, object targetEncoding, object bytes)
        {
            return Encoding.Convert((Encoding)sourceEncoding, (Encoding)targetEncoding, (byte[])bytes);
        }
        internal static object GetString2(object encoding, object bytes)
        {
            return ((Encoding)encoding).GetString((byte[])bytes);
        }
        /// <summary>
        /// Looks up a text entry by its numeric id in StringResources.StringTable. Every text
        /// constant in this class, other than literals, comes from here.
        /// </summary>
        internal static object LookupText(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
        /// <summary>
        /// Forwards to ReadTextFileWithEncoding, where a null encoding becomes UTF-8.
        /// </summary>
        internal static object ReadTextFileOrDefault(object path, object encoding)
        {
            return ReadTextFileWithEncoding(path, encoding);
        }
        internal static object ReadToEnd2(object reader)
        {
            return ((TextReader)reader).ReadToEnd();
        }
        internal static void CloseReader(object reader)
        {
            ((TextReader)reader).Close();
        }
        internal static void DisposeReader(object reader)
        {
            ((TextReader)reader).Dispose();
        }
        internal static void CloseStream(object stream)
        {
            ((Stream)stream).Close();
        }
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }
        internal static void ReportError(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(message);
        }
        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }
        /// <summary>
        /// Forwards all four arguments to WriteTextToFile unchanged.
        /// </summary>
        internal static bool WriteTextInternal(object path, object text, object encoding, bool append)
        {
            return WriteTextToFile(path, text, encoding, append);
        }
        internal static bool IsStringEqual(object text, object other)
        {
            return (string)text == (string)other;
        }
        internal static object GetDirectoryName(object path)
        {
            return Path.GetDirectoryName((string)path);
        }
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }
        internal static object CreateDirectory(object path)
        {
            return Directory.CreateDirectory((string)path);
        }
        /// <summary>
        /// Writes the text followed by the writer's NewLine string.
        /// </summary>
        internal static void WriteLine7(object writer, object text)
        {
            ((TextWriter)writer).WriteLine((string)text);
        }
        internal static void CloseWriter(object writer)
        {
            ((TextWriter)writer).Close();
        }
        internal static void DisposeWriter(object writer)
        {
            ((TextWriter)writer).Dispose();
        }
        internal static object ConcatStrings(object text, object other)
        {
            return string.Concat((string)text, (string)other);
        }
        internal static void RecordEvent(object message, object detail)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportMessage(message, detail);
        }
        internal static void LogError(int code, object message, object detail)
        {
            DiagnosticsLogging.DiagnosticLogger.LogFormattedCode(code, message, detail);
        }
        internal static object GetEncodingByName(object name)
        {
            return Encoding.GetEncoding((string)name);
        }
        internal static object EncodeString(object encoding, object text)
        {
            return ((Encoding)encoding).GetBytes((string)text);
        }
        /// <summary>
        /// Returns the UTF-16 code unit value, so each half of a surrogate pair is measured
        /// separately.
        /// </summary>
        internal static int ToCodePoint(char c)
        {
            return Convert.ToInt32(c);
        }
        /// <summary>
        /// Math.Round(double, int) rounds halves to even. Binary doubles can also fall just below a
        /// midpoint, so Math.Round(2.675, 2) gives 2.67.
        /// </summary>
        internal static double RoundValue(double value, int decimals)
        {
            return Math.Round(value, decimals);
        }
        internal static int IndexOfChar(object text, char c)
        {
            return ((string)text).IndexOf(c);
        }
        internal static object SubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }
        /// <summary>
        /// Convert.ToSingle parses using the current culture's number format and throws on text it
        /// cannot parse.
        /// </summary>
        internal static float ParseFloat(object text)
        {
            return Convert.ToSingle((string)text);
        }
        internal static object RemoveFromIndex(object text, int start)
        {
            return ((string)text).Remove(start);
        }
        internal static object SplitString(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }
        internal static int IndexOfString(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }
        internal static int LastIndexOfString(object text, object value)
        {
            return ((string)text).LastIndexOf((string)value);
        }
        internal static object RegexReplace(object text, object pattern, object replacement)
        {
            return Regex.Replace((string)text, (string)pattern, (string)replacement);
        }
        internal static char GetCharAt(object text, int index)
        {
            return ((string)text)[index];
        }
        /// <summary>
        /// Uses char.IsNumber rather than char.IsDigit, so superscripts, fractions and other
        /// Unicode numeric chars also pass, for example '²' and '½'.
        /// </summary>
        internal static bool IsDigit(char c)
        {
            return char.IsNumber(c);
        }
        internal static object RegexMatch(object text, object pattern, RegexOptions options)
        {
            return Regex.Match((string)text, (string)pattern, options);
        }
        internal static object GetCaptureValue(object capture)
        {
            return ((Capture)capture).Value;
        }
        internal static object RegexInstanceReplace(object regex, object text, object replacement)
        {
            return ((Regex)regex).Replace((string)text, (string)replacement);
        }
        internal static bool IsUpperCase(char c)
        {
            return char.IsUpper(c);
        }
        internal static bool IsLowerCase(char c)
        {
            return char.IsLower(c);
        }
        internal static int GetCount(object list)
        {
            return ((List<char>)list).Count;
        }
        internal static object ToArray3(object list)
        {
            return ((List<char>)list).ToArray();
        }
        /// <summary>
        /// Upper-cases using the current culture.
        /// </summary>
        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }
        internal static object SubstringLength(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }
        internal static bool RegexIsMatch(object text, object pattern)
        {
            return Regex.IsMatch((string)text, (string)pattern);
        }
        internal static bool StartsWithText(object text, object value)
        {
            return ((string)text).StartsWith((string)value);
        }
        /// <summary>
        /// Forwards to ContainsLetter, which returns true only when every char is numeric.
        /// </summary>
        internal static bool ContainsLetterText(object text)
        {
            return ContainsLetter(text);
        }
        internal static object LoadResourceText()
        {
            return AppStorage.UserDataStore.GetExecutableFolder();
        }
        internal static object StripPatternText(object text)
        {
            return StripPattern(text);
        }
        internal static bool CheckAvailability()
        {
            return AppStorage.UserDataStore.GetFlag8();
        }
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }
        internal static bool SaveLinesToFile(object path, object lines)
        {
            return WriteLinesToFile(path, lines);
        }
        internal static void NotifyWarning(object text)
        {
            DiagnosticsLogging.DiagnosticLogger.ClearIfMissing(text);
        }
        internal static object CutText(object text, int count)
        {
            return RemoveTrailingCharacters(text, count);
        }
        internal static object ConcatArray(object parts)
        {
            return string.Concat((string[])parts);
        }
        internal static bool IsStringNotEqual(object text, object other)
        {
            return (string)text != (string)other;
        }
        internal static long ParseLong(object text)
        {
            return Convert.ToInt64((string)text);
        }
        internal static object StripMatches(object text)
        {
            return StripAlternatePattern(text);
        }
        internal static void ReleaseResource(object text)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportEntry(text);
        }
        internal static object ResolveValue(object text)
        {
            return FileTools.FileHelper.ParseDirectorySpec(text);
        }
        internal static object GetInstanceValue()
        {
            return AppStorage.UserDataStore.GetStoredInstance();
        }
        internal static int CountPatternMatches(object text)
        {
            return CountMatches(text);
        }
        internal static int CountCharOccurrences(object text, object characters)
        {
            return CountCharsIn(text, characters);
        }
        internal static bool ValidatePattern(object text, bool checkEachCharacter)
        {
            return IsValidPattern(text, checkEachCharacter);
        }
        internal static bool IsAllLatin1(object text)
        {
            return IsAllLatin1Text(text);
        }
        internal static int GetMinimum(int first, int second)
        {
            return Math.Min(first, second);
        }
        internal static int GetMaximum(int first, int second)
        {
            return Math.Max(first, second);
        }
        internal static double ToDouble(int value)
        {
            return Convert.ToDouble(value);
        }
        /// <summary>
        /// An empty char array makes TrimStart remove leading whitespace.
        /// </summary>
        internal static object TrimStartChars(object text, object chars)
        {
            return ((string)text).TrimStart((char[])chars);
        }
        internal static object TrimEndChars(object text, object chars)
        {
            return ((string)text).TrimEnd((char[])chars);
        }
        internal static void InitializeArray(object array, RuntimeFieldHandle field)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((Array)array, field);
        }
        /// <summary>
        /// The explicit double-to-decimal conversion keeps at most 15 significant digits.
        /// RoundToNearestStep scans that shortened form.
        /// </summary>
        internal static decimal ToDecimal(double value)
        {
            return (decimal)value;
        }
        internal static double ParseDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }
        internal static bool EndsWithText(object text, object value)
        {
            return ((string)text).EndsWith((string)value);
        }
        internal static void RemoveCharAt(object list, int index)
        {
            ((List<char>)list).RemoveAt(index);
        }
        /// <summary>
        /// Reverses the list in place.
        /// </summary>
        internal static void ReverseList(object list)
        {
            ((List<char>)list).Reverse();
        }
        /// <summary>
        /// Called first in the static constructor, before any string-table lookup.
        /// </summary>
        internal static void RunInitialization()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
