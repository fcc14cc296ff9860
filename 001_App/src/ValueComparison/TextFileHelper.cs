/*
 * Provides file and text utilities: whole-file byte and text reads and writes through FileStream,
 * StreamReader and StreamWriter; encoding conversion; width-aware splitting where code points of
 * 255 or more count as two; digit and bracket extraction; numeric checks and increments; and
 * placeholder templating. Most public methods route their primitive operations through the small
 * static wrappers at the end of the class, which take object arguments and cast them back to the
 * real type. Most fixed strings, regex patterns and log texts come from Resources.ResourceLookup
 * through LookupString by numeric id. The static constructor runs InitializeExternal and
 * InitializeCore, then fills the TextValue fields and sets DefaultEncoding to UTF-8, which the
 * readers and AppendTextFile use when no encoding is given. Translations is loaded on the first
 * ResolveTranslations call and then shared by all later calls.
 */
namespace ValueComparison
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    internal partial class TextFileHelper
    {
        /// <summary>
        /// TextValue1 through TextValue8 are each assigned once from a resource string by the
        /// static constructor, in numeric order.
        /// </summary>
        private static object TextValue1;
        private static object TextValue2;
        private static object TextValue3;
        private static object TextValue4;
        private static object TextValue5;
        private static object TextValue6;
        private static object TextValue7;
        private static object TextValue8;
        /// <summary>
        /// Set to UTF-8 during static construction. ReadTextFile always uses it, and
        /// ReadTextFileWithEncoding, ReadLines and AppendTextFile fall back to it when their
        /// encoding argument is null. It is typed object and cast to Encoding at each use, so
        /// assigning anything else makes those casts throw.
        /// </summary>
        internal static object DefaultEncoding;
        /// <summary>
        /// Word-to-replacement map for ResolveTranslations. It stays null until the first call
        /// loads it from the INI file, and the same dictionary then serves every later call for the
        /// life of the process.
        /// </summary>
        private static Dictionary<string, string> Translations;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal TextFileHelper()
        {
            // Runs the same InitializeCore hook as the static constructor, so it runs again for
            // every instance created.
            InitializeCore();
        }

        /// <summary>
        /// 写字节数组到文件
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal bool SaveBytes(string path, byte[] data)
        {
            // FileMode.Create truncates an existing file or creates a new one, so on success the
            // file holds exactly data. Any exception while opening, writing or flushing returns
            // false.
            try
            {
                Stream stream = (Stream)OpenFile(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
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
        /// 写字节数组的前length个字节到文件
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal bool SaveBytesLength(string path, byte[] data, int length)
        {
            try
            {
                Stream stream = (Stream)OpenFile(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                // Writes data[0] to data[length - 1]. A length that is negative or larger than
                // data.Length makes Stream.Write throw, and the catch turns that into false. A
                // length of 0 leaves an empty file.
                WriteBytes(stream, data, 0, length);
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
        /// 读取文件的全部字节，文件不存在返回null
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal byte[] ReadAllBytes(string path)
        {
            // There are three outcomes. The file's bytes are returned, null means the file does
            // not exist, and any exception yields a new one-element array holding a single 0 byte.
            byte[] result;
            try
            {
                FileInfo info = new FileInfo(path);
                if (InfoExists(info))
                {
                    // The file length becomes the buffer size. A file over int.MaxValue bytes
                    // makes Convert.ToInt32 throw OverflowException, which ends in the one-byte
                    // fallback.
                    int length = ConvertLengthToInt(GetFileLength(info));
                    // FileShare.ReadWrite lets the read proceed while another handle has the file
                    // open for reading or writing.
                    FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    byte[] buffer = new byte[length];
                    length = ReadStream(stream, buffer, 0, buffer.Length);
                    DisposeStream(stream);
                    result = buffer;
                }
                else
                {
                    result = null;
                }
            }
            catch
            {
                byte[] fallback = new byte[1];
                result = fallback;
            }
            return result;
        }

        /// <summary>
        /// 转换文本的编码
        /// </summary>
        /// <param name="text">文本</param>
        /// <param name="source">原始编码</param>
        /// <param name="target">目标编码</param>
        /// <returns>文本字符串</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal string ConvertTextEncoding(string text, Encoding source, Encoding target)
        {
            // Encodes with source, lets Encoding.Convert re-encode the bytes into target, then
            // decodes with target. Characters the target cannot represent come back as that
            // encoding's fallback output, so the round trip can change the text.
            byte[] sourceBytes = (byte[])EncodeChars(source, ToCharArray3(text));
            byte[] targetBytes = (byte[])ConvertEncoding(source, target, sourceBytes);
            return (string)DecodeBytes(target, targetBytes);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string StripMarkers(object text)
        {
            // Removes every occurrence of resource string 81290, then every occurrence of resource
            // string 4346. The second Replace works on the output of the first, so the first
            // removal can join neighbouring text into a new match for the second.
            return (string)ReplaceText(ReplaceText(text, LookupString(81290), ""), LookupString(4346), "");
        }

        /// <summary>
        /// 读取文本文件的文本内容
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string ReadTextFile(object path)
        {
            // Returns the whole file decoded with DefaultEncoding. A missing file and any
            // exception both give "", and only the exception case is logged, with the message text
            // alone.
            string result;
            try
            {
                FileInfo info = new FileInfo((string)path);
                if (InfoExists(info))
                {
                    FileStream stream = (FileStream)OpenFile(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    // A StreamReader built with an explicit encoding still detects a byte order
                    // mark, so a UTF-16 file with a BOM is decoded correctly even though
                    // DefaultEncoding is UTF-8.
                    TextReader reader = new StreamReader(stream, (Encoding)DefaultEncoding);
                    string content = (string)ReadToEnd2(reader);
                    // Closing the StreamReader already closes its stream, so the later stream
                    // calls act on a closed stream, which Stream.Close and Dispose accept without
                    // error.
                    CloseReader(reader);
                    DisposeReader(reader);
                    CloseStream(stream);
                    DisposeStream(stream);
                    result = content;
                }
                else
                {
                    result = "";
                }
            }
            catch (Exception ex)
            {
                LogException(GetExceptionMessage(ex));
                return "";
            }
            return result;
        }

        /// <summary>
        /// 按指定编码读取文本文件的文本内容，编码为null时使用默认编码
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string ReadTextFileWithEncoding(object path, object encoding)
        {
            // Same flow as ReadTextFile, but the caller picks the encoding. A non-Encoding value
            // fails at the cast, and that exception is caught, logged and turned into "".
            string result;
            try
            {
                FileInfo info = new FileInfo((string)path);
                if (InfoExists(info))
                {
                    FileStream stream = (FileStream)OpenFile(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    if (encoding == null)
                    {
                        encoding = DefaultEncoding;
                    }
                    TextReader reader = new StreamReader(stream, (Encoding)encoding);
                    string content = (string)ReadToEnd2(reader);
                    CloseReader(reader);
                    DisposeReader(reader);
                    CloseStream(stream);
                    DisposeStream(stream);
                    result = content;
                }
                else
                {
                    result = "";
                }
            }
            catch (Exception ex)
            {
                LogException(GetExceptionMessage(ex));
                return "";
            }
            return result;
        }

        /// <summary>
        /// Reads a file into a list, one entry per line. A null path or non-string fails at the
        /// cast. File.Open and read errors are not caught here and reach the caller; an existing
        /// empty file yields an empty list.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static List<string> ReadLines(object path, object encoding, bool keepEmpty)
        {
            List<string> lines = new List<string>();
            // The list starts with one empty placeholder, which only the two early returns below
            // keep: an existing file gives its own lines.
            lines.Add("");
            if (((string)path).Length == 0)
            {
                return lines;
            }
            FileInfo info = new FileInfo((string)path);
            if (!info.Exists)
            {
                return lines;
            }
            lines.Clear();
            if (encoding == null)
            {
                encoding = DefaultEncoding;
            }
            FileStream stream = File.Open((string)path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            TextReader reader = new StreamReader(stream, (Encoding)encoding);
            // ReadLine breaks on \n, \r or \r\n and strips the terminator, so a newline at the
            // very end of the file does not add an empty final entry.
            string line = reader.ReadLine();
            while (line != null)
            {
                lines.Add(line);
                line = reader.ReadLine();
            }
            reader.Close();
            reader.Dispose();
            stream.Close();
            stream.Dispose();
            // Only zero-length lines are removed; a line of spaces stays. Example: "a", "", " ",
            // "" become "a", " ".
            if (!keepEmpty)
            {
                // The loop runs backwards so that RemoveAt does not shift entries not yet visited.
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
        /// 以UTF8读取文件内容
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string ReadFileAsUtf8(object path)
        {
            // An empty path and a missing file both give "", and a null path throws in GetLength.
            // The length conversion sits outside the try, so a file over int.MaxValue bytes raises
            // OverflowException to the caller instead of returning "".
            if (GetLength(path) == 0)
            {
                return "";
            }
            if (!FileExists(path))
            {
                return "";
            }
            FileInfo info = new FileInfo((string)path);
            int length = ConvertLengthToInt(GetFileLength(info));
            byte[] buffer = new byte[length];
            try
            {
                FileStream stream = new FileStream((string)path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                length = ReadStream(stream, buffer, 0, buffer.Length);
                DisposeStream(stream);
            }
            catch
            {
                return "";
            }
            // Encoding.UTF8.GetString keeps a leading byte order mark as the character U+FEFF at
            // the start of the result; ReadTextFile's StreamReader consumes it instead.
            return (string)DecodeBytes(GetUtf8Encoding(), buffer);
        }

        /// <summary>
        /// 追加模式写多行字符串到文件
        /// </summary>
        /// <param name="path">写入目的文件路径</param>
        /// <param name="lines">写入内容</param>
        /// <param name="encoding">用于指定写入文本的字符编码</param>
        /// <returns>写入成功失败</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool WriteLines(object path, List<string> lines, object encoding)
        {
            // AppendLine puts Environment.NewLine after every line, so a non-empty list always
            // produces text ending in a line break. An empty list passes "" on. The joined text
            // goes to SaveText with the append flag set.
            StringBuilder builder = new StringBuilder();
            foreach (string line in lines)
            {
                builder.AppendLine(line);
            }
            return SaveText(path, builder.ToString(), encoding, true);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool WriteText(object path, object content)
        {
            // Same as WriteTextWithEncoding with a null encoding. Both go through
            // WriteTextInternal into SaveText with append true, so how a null encoding is handled
            // is up to SaveText.
            return WriteTextInternal(path, content, null, true);
        }

        /// <summary>
        /// 追加模式写字符串到文件
        /// </summary>
        /// <param name="path">写入目的文件路径</param>
        /// <param name="content">写入内容</param>
        /// <param name="encoding">用于指定写入文本的字符编码</param>
        /// <returns>写入成功失败</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool WriteTextWithEncoding(object path, object content, object encoding)
        {
            return WriteTextInternal(path, content, encoding, true);
        }

        /// <summary>
        /// 追加模式写字符串到文件，文件不存在则创建
        /// </summary>
        /// <param name="path">写入目的文件路径</param>
        /// <param name="content">写入内容</param>
        /// <param name="encoding">用于指定写入文本的字符编码,null 使用默认编码UTF_8</param>
        /// <returns>写入成功失败</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool AppendTextFile(object path, object content, object encoding)
        {
            try
            {
                // An existing file is written at its end and a missing one is created.
                FileMode mode = FileMode.Append;
                if (!FileExists(path))
                {
                    mode = FileMode.Create;
                }
                // FileShare.Write lets other handles write but refuses readers while this stream
                // is open; WriteTextFile allows both.
                FileStream stream = (FileStream)OpenFile(path, mode, FileAccess.Write, FileShare.Write);
                if (encoding == null)
                {
                    encoding = DefaultEncoding;
                }
                TextWriter writer = new StreamWriter(stream, (Encoding)encoding);
                // WriteLine adds the writer's newline after content, so each call puts its content
                // on its own line. A null content writes only the newline.
                WriteLineText(writer, content);
                CloseWriter(writer);
                DisposeWriter(writer);
                CloseStream(stream);
                DisposeStream(stream);
                return true;
            }
            catch (Exception ex)
            {
                // The log text is resource 188518, the exception message, resource 2712 and the
                // path, joined in that order. The method then returns false.
                LogException(ConcatFour(LookupString(188518), GetExceptionMessage(ex), LookupString(2712), path));
                return false;
            }
        }

        /// <summary>
        /// Writes content plus a newline. It appends only when append is true and the file exists;
        /// otherwise the file is created or truncated. There is no result: a null encoding makes
        /// the StreamWriter constructor throw ArgumentNullException, and that and every other
        /// failure are only logged, with the same message layout as AppendTextFile.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void WriteTextFile(string path, string content, bool append, Encoding encoding)
        {
            try
            {
                FileMode mode = FileMode.Append;
                if (!append || !FileExists(path))
                {
                    mode = FileMode.Create;
                }
                FileStream stream = (FileStream)OpenFile(path, mode, FileAccess.Write, FileShare.ReadWrite);
                TextWriter writer = new StreamWriter(stream, encoding);
                WriteLineText(writer, content);
                CloseWriter(writer);
                DisposeWriter(writer);
                CloseStream(stream);
                DisposeStream(stream);
            }
            catch (Exception ex)
            {
                LogException(ConcatFour(LookupString(188518), GetExceptionMessage(ex), LookupString(2712), path));
            }
        }

        /// <summary>
        /// 在两种指定编码之间转换字符串
        /// </summary>
        /// <param name="text">要转换的字符串</param>
        /// <returns>转换结果</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal string ReencodeText(string text)
        {
            // Looks up two encodings by the names in resources 188564 and 188580.
            // Encoding.GetEncoding throws for an unknown name, and nothing here catches it. The
            // text is then encoded, converted and decoded in the same three steps as
            // ConvertTextEncoding.
            Encoding source = (Encoding)GetEncodingByName(LookupString(188564));
            Encoding target = (Encoding)GetEncodingByName(LookupString(188580));
            byte[] bytes = (byte[])EncodeString(source, text);
            bytes = (byte[])ConvertEncoding(source, target, bytes);
            return (string)DecodeBytes(target, bytes);
        }

        /// <summary>
        /// 在两种指定编码之间反向转换字符串
        /// </summary>
        /// <param name="text">要转换的字符串</param>
        /// <returns>转换结果</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal string TransformText(string text)
        {
            // Mirror of ReencodeText with the two encoding names swapped. Running one after the
            // other restores only the characters that both encodings can represent.
            Encoding source = (Encoding)GetEncodingByName(LookupString(188580));
            Encoding target = (Encoding)GetEncodingByName(LookupString(188564));
            byte[] bytes = (byte[])EncodeString(source, text);
            bytes = (byte[])ConvertEncoding(source, target, bytes);
            return (string)DecodeBytes(target, bytes);
        }

        /// <summary>
        /// 获取字符串显示长度，双字节字符算2个，其余算1个
        /// </summary>
        /// <param name="text">被统计的字符串</param>
        /// <returns>字符串长度</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static int GetByteLength(object text)
        {
            // Counts each UTF-16 unit with code 255 or above as width 2 and everything below as 1,
            // so a surrogate pair counts as 4. Example: "a中b" gives 1 + 2 + 1 = 4, and "" gives 0.
            char[] chars = (char[])ToCharArray3(text);
            int length = 0;
            for (int i = 0; i < chars.Length; i++)
            {
                int code = GetCharCode(chars[i]);
                if (code >= 255)
                {
                    length += 2;
                }
                else
                {
                    length++;
                }
            }
            return length;
        }

        /// <summary>
        /// 四舍五入，取某位小数点，位数不足时补齐
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="digits">小数点位数</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal string FormatWithDigits(double value, int digits)
        {
            // Math.Round rounds midpoints to even, so 2.125 to two digits becomes 2.12. It throws
            // for digits outside 0 to 15, and nothing here catches that.
            value = RoundValue(value, digits);
            string text = value.ToString();
            // ToString uses the current culture, so the search for '.' finds the fraction only
            // where the decimal separator is a period. Example: 2.5 with 3 digits prints "2.5",
            // the fraction "5" has length 1, and resource 8932 is appended twice. A whole number
            // such as 3 gets resource 31888 once, then resource 8932 digits times.
            int dotIndex = IndexOfChar(text, '.');
            if (dotIndex < 0)
            {
                text = (string)ConcatStrings(text, LookupString(31888));
                for (int i = 0; i < digits; i++)
                {
                    text = (string)ConcatStrings(text, LookupString(8932));
                }
            }
            else
            {
                string fraction = (string)SubstringFrom(text, dotIndex + 1);
                for (int count = GetLength(fraction); count < digits; count++)
                {
                    text = (string)ConcatStrings(text, LookupString(8932));
                }
            }
            return text;
        }

        /// <summary>
        /// 四舍五入，取某位小数点。返回为String
        /// </summary>
        /// <param name="text">数值</param>
        /// <param name="digits">小数点位数</param>
        /// <returns>带小数点的数值</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal string RoundText(string text, int digits)
        {
            // Only 1 and 2 digits are handled. Any other count, or text that Convert.ToSingle
            // cannot parse, returns text unchanged. The value is nudged by just under half a unit
            // of the last kept place, and the printed string is then cut after that place, which
            // rounds half-up by truncation. Example for 2 digits: "1.236" becomes about 1.24099999
            // and is cut to "1.24"; "2" becomes about 2.00499999, printed "2.005", cut to "2.00".
            try
            {
                if (digits == 2)
                {
                    float value = ParseFloat(text);
                    // The two-digit nudge follows the sign, so -1.236 moves to about -1.24099999
                    // and is cut to "-1.24".
                    value += value < 0 ? -0.00499999f : 0.00499999f;
                    string result = value.ToString();
                    try
                    {
                        // If the printed value has fewer than two characters after the dot, Remove
                        // throws ArgumentOutOfRangeException and the inner catch returns the
                        // printed string uncut. A printed value with no dot is returned as
                        // printed.
                        if (IndexOfChar(result, '.') >= 0)
                        result = (string)RemoveFrom(result, IndexOfChar(result, '.') + 3);
                    }
                    catch { }
                    return result;
                }
                else if (digits == 1)
                {
                    float value = ParseFloat(text);
                    // The one-digit nudge is +0.04999999 whatever the sign of the value.
                    value += 0.04999999f;
                    string result = value.ToString();
                    try
                    {
                        if (IndexOfChar(result, '.') >= 0)
                        result = (string)RemoveFrom(result, IndexOfChar(result, '.') + 2);
                    }
                    catch { }
                    return result;
                }
            }
            catch { }

            return text;
        }

        /// <summary>
        /// 将一串字符按显示宽度分割，双字节字符为2个宽度
        /// </summary>
        /// <param name="text">要分割的原始字符串</param>
        /// <param name="lineWidth">每行多少个宽度分割</param>
        /// <returns>分割好的字符串数组</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal string[] SplitByWidth(string text, int lineWidth)
        {
            // Adds resource 59318 after the character at which the running width reaches
            // lineWidth, resets the width, and finally splits everything on '∴'. A wide character
            // that crosses the limit stays on the current line. With lineWidth 3, "ab中c" breaks
            // after 中 at width 4. Any '∴' already present in text also causes a split.
            char[] chars = (char[])ToCharArray3(text);
            int width = 0;
            string result = "";
            for (int i = 0; i < chars.Length; i++)
            {
                int code = GetCharCode(chars[i]);
                if (code >= 255)
                {
                    width += 2;
                }
                else
                {
                    width++;
                }
                result = (string)ConcatStrings(result, chars[i].ToString());
                if (width >= lineWidth)
                {
                    result = (string)ConcatStrings(result, LookupString(59318));
                    width = 0;
                }
            }
            char[] separators = new char[1];
            separators[0] = '∴';
            return (string[])SplitText(result, separators);
        }

        /// <summary>
        /// 将一串字符按显示宽度分割成多段。一个中文为2个宽度
        /// </summary>
        /// <param name="text">要分割的原始字符串</param>
        /// <param name="lineWidth">每段多少个宽度</param>
        /// <returns>分割好的字符串列表</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static List<string> SplitByByteLength(object text, int lineWidth)
        {
            // Uses the same width rule as SplitByWidth but collects the pieces in a list. A piece
            // closes as soon as its width reaches lineWidth. The last partial piece is added at
            // the final index only through the else branch, so it is never added twice. Example,
            // lineWidth 3: "ab中c" gives "ab中" (width 4) and "c"; "" gives an empty list.
            List<string> parts = new List<string>();
            int width = 0;
            string current = "";
            char[] chars = ((string)text).ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int code = Convert.ToInt32(chars[i]);
                if (code < 255)
                {
                    width += 1;
                }
                else
                {
                    width += 2;
                }
                current = current + chars[i].ToString();
                if (width >= lineWidth)
                {
                    width = 0;
                    parts.Add(current);
                    current = "";
                }
                else if (i == chars.Length - 1)
                {
                    parts.Add(current);
                }
            }
            return parts;
        }

        /// <summary>
        /// 将 数组类型 变成 带分割符的字符串
        /// </summary>
        /// <param name="items">想要拼接的数组</param>
        /// <param name="separator">数据分割符</param>
        /// <param name="leadingSeparator">前头是否要带分割符</param>
        /// <param name="keepTrailing">是否保留末尾的分割符</param>
        /// <returns>返回带分割符号的字符串</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string JoinStrings(object items, object separator, bool leadingSeparator, bool keepTrailing)
        {
            // Null and empty arrays both give "". items is cast to Array for its length and to
            // object[] for its elements, so a string[] works through array covariance, but an
            // int[] throws InvalidCastException.
            if (items == null)
            {
                return "";
            }
            if (((Array)items).Length == 0)
            {
                return "";
            }
            string result = "";
            if (leadingSeparator)
            {
                result = (string)ConcatStrings(result, separator);
            }
            // Every element is followed by the separator. Example: ["a","b"] with "," builds
            // "a,b,", or ",a,b," with leadingSeparator. Unless keepTrailing is set, the last
            // separator occurrence is cut off, giving "a,b" or ",a,b".
            for (int i = 0; i < ((Array)items).Length; i++)
            {
                result = (string)ConcatThree(result, ((object[])items)[i], separator);
            }
            if (keepTrailing)
            {
                return result;
            }
            // This check keeps a result with no separator in it away from Remove, which would
            // reject the -1 that LastIndexOf returns.
            if (IndexOfText(result, separator) == -1)
            {
                return result;
            }
            return (string)RemoveFrom(result, LastIndexOfText(result, separator));
        }

        /// <summary>
        /// 用正则表达式移除匹配的字符
        /// </summary>
        /// <param name="text">原始字符串</param>
        /// <returns>处理后的字符串</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string StripNonDigits(object text)
        {
            // Removes every match of the pattern in resource 9660. GetLookupString maps to this
            // method, which makes it the key normalizer for ResolveTranslations.
            return (string)RegexReplace(text, LookupString(9660), "");
        }

        /// <summary>
        /// 获取字符串末尾连续的数字
        /// </summary>
        /// <param name="text">原始字符串</param>
        /// <returns>末尾的数字</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string GetTrailingDigits(object text)
        {
            // Walks back from the end while characters pass IsDigit and takes the substring from
            // the current index each time, so the last assignment is the longest all-digit suffix.
            // Example: "ab12" gives "12", "12ab" gives "", and "123" gives "123".
            string result = "";
            for (int i = GetLength(text) - 1; i >= 0; i--)
            {
                char ch = CharAt(text, i);
                if (!IsDigit(ch))
                {
                    break;
                }
                result = (string)SubstringFrom(text, i);
            }
            return result;
        }

        /// <summary>
        /// 去掉字符串末尾连续的数字
        /// </summary>
        /// <param name="text">原始字符串</param>
        /// <returns>去掉数字后的字符串</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string RemoveTrailingDigits(object text)
        {
            // start ends as the index of the leftmost digit of the trailing run, or -1 when there
            // is none. Example: "ab12" gives start 2 and returns "ab"; "123" gives start 0 and
            // returns ""; "abc" and "" keep -1 and return the text unchanged. The start == 0 test
            // must come first, because the <= 0 test after it would otherwise return all-digit
            // text unchanged.
            int start = -1;
            for (int i = GetLength(text) - 1; i >= 0; i--)
            {
                char ch = CharAt(text, i);
                if (!IsDigit(ch))
                {
                    break;
                }
                start = i;
            }
            if (start == 0)
            {
                return "";
            }
            if (start <= 0)
            {
                return (string)text;
            }
            return (string)RemoveFrom(text, start);
        }

        /// <summary>
        /// 按字符类别分割字符串
        /// </summary>
        /// <param name="text">被分割的字符串</param>
        /// <param name="digits">是否提取数字</param>
        /// <param name="commas">是否提取逗号</param>
        /// <returns>分割好的字符串数组</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static List<string> SplitCharClasses(object text, bool digits, bool commas)
        {
            // Matches digits and commas only; the CJK and space classes are turned off.
            return SplitByCharClassFlags(text, digits, commas, false, false);
        }

        /// <summary>
        /// 按字符类别分割字符串
        /// </summary>
        /// <param name="text">字符串</param>
        /// <param name="digits">是否提取数字</param>
        /// <param name="commas">是否提取逗号</param>
        /// <param name="chinese">是否提取汉字</param>
        /// <param name="spaces">是否提取空格</param>
        /// <returns>分割好的字符串数组</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static List<string> SplitByCharClassFlags(object text, bool digits, bool commas, bool chinese, bool spaces)
        {
            // Groups consecutive characters by a single yes/no flag: whether they match any
            // enabled class. Classes are not told apart, so with digits and commas both on, "1,2"
            // stays one piece. Example, digits only: "ab12,3" gives "ab", "12", ",", "3". Text of
            // length 0 or 1 returns a one-element list holding the text, so "" gives [""].
            List<string> parts = new List<string>();
            if (((string)text).Length <= 1)
            {
                parts.Add((string)text);
                return parts;
            }
            bool lastMatched = false;
            string current = "";
            for (int i = 0; i < ((string)text).Length; i++)
            {
                bool matched = false;
                if (digits && char.IsNumber(((string)text)[i]))
                {
                    matched = true;
                }
                if (commas && ((string)text)[i] == ',')
                {
                    matched = true;
                }
                if (chinese && IsCjkChar(((string)text)[i]))
                {
                    matched = true;
                }
                if (spaces && ((string)text)[i] == ' ')
                {
                    matched = true;
                }
                // The first character seeds both the current piece and the flag, so every later
                // character has a previous state to compare with.
                if (i == 0)
                {
                    lastMatched = matched;
                    current = ((string)text).Substring(0, 1);
                }
                else if (matched == lastMatched)
                {
                    current = current + ((string)text).Substring(i, 1);
                }
                else
                {
                    parts.Add(current);
                    current = ((string)text).Substring(i, 1);
                    lastMatched = matched;
                }
            }
            // The open piece is added after the loop, so every character ends up in exactly one
            // piece and joining the pieces gives back the text.
            parts.Add(current);
            return parts;
        }

        /// <summary>
        /// 用正则表达式移除匹配的字符
        /// </summary>
        /// <param name="text">原始字符串</param>
        /// <returns>处理后的字符串</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string StripTrailingMarks(object text)
        {
            return (string)RegexReplace(text, LookupString(9668), "");
        }

        /// <summary>
        /// 用正则表达式提取第一个匹配的内容
        /// </summary>
        /// <param name="text">原始字符串</param>
        /// <returns>匹配的内容</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string FindFirstMatch(object text)
        {
            // Matching is case-insensitive and multiline, so ^ and $ match at line boundaries.
            // When nothing matches, Match.Value is "", so the method returns "" rather than null.
            string pattern = (string)LookupString(188594);
            Match match = (Match)RegexMatch(text, pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            return (string)GetCaptureValue(match);
        }

        /// <summary>
        /// 用正则表达式移除所有匹配的内容
        /// </summary>
        /// <param name="text">原始字符串</param>
        /// <returns>处理后的字符串</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string ReplaceRegexMatches(object text)
        {
            // Uses the same resource pattern as FindFirstMatch but builds a Regex without options.
            // Matching here is therefore case-sensitive, and ^ and $ match only at the start and
            // end of the whole text. A new Regex is built on each call.
            string pattern = (string)LookupString(188594);
            Regex regex = new Regex(pattern);
            return (string)ReplaceWithRegex(regex, text, "");
        }

        /// <summary>
        /// 提取字符串中的英文字母和数字
        /// </summary>
        /// <param name="text">字符串</param>
        /// <returns>英文字母和数字</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string KeepLettersOnly(object text)
        {
            // Keeps characters that pass char.IsNumber, IsUpper or IsLower. These are Unicode
            // tests, so accented, Greek and Cyrillic letters stay, while uncased letters such as
            // CJK ideographs and all punctuation are dropped. Example: "a-B_1中" gives "aB1".
            char[] chars = (char[])ToCharArray3(text);
            List<char> kept = new List<char>();
            for (int i = 0; i < chars.Length; i++)
            {
                if (IsDigit(chars[i]) || IsUpperChar(chars[i]) || IsLowerChar(chars[i]))
                {
                    kept.Add(chars[i]);
                }
            }
            if (GetListCount(kept) <= 0)
            {
                return "";
            }
            return new string((char[])ListToArray(kept));
        }

        /// <summary>
        /// 检测字符串是否与其大写形式相同
        /// </summary>
        /// <param name="text">要判断的字符串</param>
        /// <returns>true ：不含小写字母</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool EqualsIgnoreCase(object text)
        {
            // Compares the text, using ordinal ==, with its current-culture upper-case form. It is
            // true when upper-casing changes nothing: "AB1" and "" are true, "Ab" is false, and a
            // null text throws in ToUpper.
            return EqualsText(text, ToUpperText(text));
        }

        /// <summary>
        /// 正则表达式验证检测
        /// </summary>
        /// <param name="text">待检测的文本</param>
        /// <param name="eachChar">是否逐个字符检测</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool MatchesPattern(object text, bool eachChar)
        {
            // With eachChar, every one-character substring must match the pattern in resource
            // 188630, so empty text passes. Otherwise a single Regex.IsMatch on the whole text
            // decides, and it succeeds on a match anywhere unless the pattern itself is anchored.
            string pattern = (string)LookupString(188630);
            if (eachChar)
            {
                for (int i = 0; i < GetLength(text); i++)
                {
                    string part = (string)SubstringLength(text, i, 1);
                    if (!RegexIsMatch(part, pattern))
                    {
                        return false;
                    }
                }
                return true;
            }
            return RegexIsMatch(text, pattern);
        }

        /// <summary>
        /// 检测字符是不是中文
        /// </summary>
        /// <param name="ch">字符</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool IsCjkChar(char ch)
        {
            // 0x4E00 to 0x9FBB lies inside the CJK Unified Ideographs block. CJK punctuation,
            // full-width forms and ideographs from the extension blocks outside this range return
            // false.
            if (ch >= 0x4e00 && ch <= 0x9fbb)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 统计字符串中满足正则表达式的字符数量
        /// </summary>
        /// <param name="text">统计字符串</param>
        /// <returns>数量</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static int CountSegments(object text)
        {
            // Counts characters, not runs: each one-character substring that matches resource
            // 188630 adds one. This is the counting form of MatchesPattern with eachChar.
            int count = 0;
            string pattern = (string)LookupString(188630);
            for (int i = 0; i < GetLength(text); i++)
            {
                string part = (string)SubstringLength(text, i, 1);
                if (RegexIsMatch(part, pattern))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 统计原始字符串中有多少个字符出现在另一个字符串里
        /// </summary>
        /// <param name="text">原始字符串</param>
        /// <param name="chars">要查找的字符</param>
        /// <returns>次数</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static int CountIndexOfChars(object text, object chars)
        {
            // Counts every position in text whose character appears anywhere in chars, so repeated
            // characters count again. Example: "banana" with "an" gives 5. An empty chars gives 0.
            int count = 0;
            string value = (string)text;
            for (int i = 0; i < GetLength(value); i++)
            {
                char ch = CharAt(value, i);
                if (IndexOfChar(chars, ch) != -1)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 判断text的每个字符是否都出现在chars中
        /// </summary>
        /// <param name="text">要判断的字符串</param>
        /// <param name="chars">允许的字符</param>
        /// <returns>true or false </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool ContainsAllChars(object text, object chars)
        {
            // Returns false at the first character of text that is missing from chars; empty text
            // gives true. One copy in chars covers repeats, so "aab" with "ab" is true.
            for (int i = 0; i < GetLength(text); i++)
            {
                if (IndexOfChar(chars, CharAt(text, i)) == -1)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 判断字符串是否包含双字节字符
        /// </summary>
        /// <param name="text">验证字符串</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool HasWideChar(object text)
        {
            // Uses > 255, so code 255 itself is not wide here, although GetByteLength counts it as
            // width 2.
            char[] chars = (char[])ToCharArray3(text);
            for (int i = 0; i < chars.Length; i++)
            {
                char ch = chars[i];
                if (ch > 255)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断字符串是否全部由数字组成
        /// </summary>
        /// <param name="text">被判断的字符串</param>
        /// <returns>全部是数字返回true，否则返回false。空字符串返回true</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool IsNumericText(object text)
        {
            // Tests each character with char.IsNumber, so numerals such as Arabic-Indic digits or
            // '²' also pass, while signs and decimal points do not. ExpandNumberRange uses this to
            // pick its numeric piece.
            string value = (string)text;
            for (int i = 0; i < GetLength(value); i++)
            {
                char ch = CharAt(value, i);
                if (!IsDigit(ch))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查是不是有效的数字，只允许数字、一个负号（打头）和一个小数点
        /// </summary>
        /// <param name="text">想要判断的内容</param>
        /// <returns>true or false</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool IsValidNumber(object text)
        {
            // Rejects text equal to resource 2652 or resource 31888. Text containing '-' must
            // start with resource 2652, and removing every occurrence of that resource may shorten
            // it by at most one character. The same one-character limit applies to resource 31888
            // when '.' is present. The final loop then allows only '.', '-' and IsNumber
            // characters, so "1a" fails there.
            if (EqualsText(text, LookupString(2652)))
            {
                return false;
            }
            if (EqualsText(text, LookupString(31888)))
            {
                return false;
            }
            if (IndexOfChar(text, '-') != -1)
            {
                if (!StartsWithText(text, LookupString(2652)))
                {
                    return false;
                }
                string withoutMinus = (string)ReplaceText(text, LookupString(2652), "");
                if (GetLength(text) - GetLength(withoutMinus) >= 2)
                {
                    return false;
                }
            }
            if (IndexOfChar(text, '.') != -1)
            {
                string withoutDot = (string)ReplaceText(text, LookupString(31888), "");
                if (GetLength(text) - GetLength(withoutDot) >= 2)
                {
                    return false;
                }
            }
            string value = (string)text;
            for (int i = 0; i < GetLength(value); i++)
            {
                char ch = CharAt(value, i);
                if (ch == '.' || ch == '-' || IsDigit(ch))
                {
                    continue;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查是否以指定前缀打头，且其后全部是数字
        /// </summary>
        /// <param name="text">想要判断的内容</param>
        /// <returns>true or false</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool StartsWithNumber(object text)
        {
            // Checks the prefix against resource 2652, then tests everything from index 1 with
            // IsNumericText. The tail may be empty, and IsNumericText returns true for "".
            return StartsWithText(text, LookupString(2652)) && IsNumericValue(SubstringFrom(text, 1));
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool ContainsPattern(object text)
        {
            // True when the pattern in resource 188664 matches anywhere in text.
            return RegexIsMatch(text, LookupString(188664));
        }

        /// <summary>
        /// 根据指定符号，将字符串分割成多个值
        /// 返回的数组要检查是否为值，有可能前后或者中间有空值
        /// </summary>
        /// <param name="text">被分割的字符串</param>
        /// <param name="open">开始字符的字符(左)</param>
        /// <param name="close">结束字符的字符(右)</param>
        /// <returns>分割好的字符串字数</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static List<string> SplitDelimitedParts(object text, char open, char close)
        {
            // Works in one of two ways. When an empty pair such as "[]" occurs anywhere, the text
            // is peeled from the last open character backwards, and each enclosed value is
            // inserted at the front, so the list keeps left-to-right order and an empty pair
            // yields "". Otherwise the text is split on both characters, and a piece is kept only
            // if it occurs wrapped by open and close somewhere in the text.
            List<string> parts = new List<string>();
            string emptyPair = open.ToString() + close.ToString();
            if (((string)text).IndexOf(emptyPair) != -1)
            {
                while (true)
                {
                    // Peeling example: for "a[x]b[]" the '[' at 5 has ']' at tail index 1, so ""
                    // is inserted and the text is cut to "a[x]b". Then "x" is inserted, giving
                    // ["x", ""]. An open character with no close after it adds nothing but is
                    // still cut off.
                    int openIndex = ((string)text).LastIndexOf(open);
                    if (openIndex == -1)
                    {
                        break;
                    }
                    string tail = ((string)text).Substring(openIndex);
                    int closeIndex = tail.IndexOf(close);
                    if (closeIndex != -1)
                    {
                        string part = "";
                        if (closeIndex > 1)
                        {
                            part = tail.Substring(1, closeIndex - 1);
                        }
                        parts.Insert(0, part);
                    }
                    text = ((string)text).Remove(openIndex);
                }
            }
            else
            {
                char[] separators = new char[2];
                separators[0] = open;
                separators[1] = close;
                // Split example: "a[x]b[y]" splits into "a", "x", "b", "y", "". Only "[x]" and
                // "[y]" occur in the text, so the result is ["x","y"].
                string[] pieces = ((string)text).Split(separators);
                foreach (string piece in pieces)
                {
                    string enclosed = open.ToString() + piece + close.ToString();
                    if (((string)text).IndexOf(enclosed) != -1)
                    {
                        parts.Add(piece);
                    }
                }
            }
            return parts;
        }

        /// <summary>
        /// 将一个字符串中方括号里面的值依次提出
        /// </summary>
        /// <param name="text">被分割的字符串</param>
        /// <returns>分割好的字符串字数</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static List<string> GetSquareBracketParts(object text)
        {
            return SplitDelimitedParts(text, '[', ']');
        }

        /// <summary>
        /// 将一个字符串中方头括号【】里面的值依次提出
        /// </summary>
        /// <param name="text">被分割的字符串</param>
        /// <returns>分割好的字符串字数</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static List<string> GetBlackBracketParts(object text)
        {
            // Uses the full-width brackets 【 and 】 as the open and close characters.
            return SplitDelimitedParts(text, '【', '】');
        }

        /// <summary>
        /// 将一个字符串中花括号里面的值依次提出
        /// </summary>
        /// <param name="text">被分割的字符串</param>
        /// <returns>分割好的字符串字数</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static List<string> GetCurlyBraceParts(object text)
        {
            return SplitDelimitedParts(text, '{', '}');
        }

        /// <summary>
        /// 将一个字符串中小于号和大于号里面的值依次提出
        /// </summary>
        /// <param name="text">被分割的字符串</param>
        /// <returns>分割好的字符串字数</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static List<string> GetAngleBracketParts(object text)
        {
            // Example: "<a><b>" contains no "<>", so the split branch runs and gives ["a","b"].
            return SplitDelimitedParts(text, '<', '>');
        }

        /// <summary>
        /// 取出双引号之间的字符串
        /// </summary>
        /// <param name="text">原始字符串</param>
        /// <returns>分割后的数组 </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static List<string> GetQuotedStrings(object text)
        {
            // Takes the first quoted value, then recurses on the text after its closing quote
            // while another quote remains. Example: a "x" b "y" gives ["x","y"], "" "" gives two
            // empty strings, and a lone unmatched quote adds nothing. Each further quoted value
            // adds one level of recursion.
            char quote = '"';
            List<string> parts = new List<string>();
            int start = ((string)text).IndexOf(quote);
            if (start >= 0 && start < ((string)text).Length)
            {
                string rest = ((string)text).Substring(start + 1);
                int end = rest.IndexOf(quote);
                if (end >= 0 && end < rest.Length)
                {
                    string part = rest.Remove(end);
                    parts.Add(part);
                    rest = rest.Substring(end + 1);
                    if (rest.IndexOf(quote) >= 0)
                    {
                        List<string> more = GetQuotedStrings(rest);
                        if (more != null && more.Count > 0)
                        {
                            parts.AddRange(more.ToArray());
                        }
                    }
                }
            }
            return parts;
        }

        /// <summary>
        /// 按分割符分割字符串，多字符的分割符先替换为∴再分割
        /// </summary>
        /// <param name="text">参数字符串</param>
        /// <param name="marker">原始标志符</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string[] SplitByMarker(object text, object marker)
        {
            // A one-character marker is split on directly. A longer marker is first replaced by
            // resource 59318 and the split then uses '∴'; this happens only when the text has no
            // '∴' already, otherwise the split uses the marker's first character. An empty marker
            // throws in CharAt.
            char[] separators = new char[1];
            separators[0] = CharAt(marker, 0);
            if (GetLength(marker) > 1 && IndexOfChar(text, '∴') == -1)
            {
                text = ReplaceText(text, marker, LookupString(59318));
                separators[0] = '∴';
            }
            return (string[])SplitText(text, separators);
        }

        /// <summary>
        /// 用翻译字典替换字符串中的词
        /// </summary>
        /// <param name="text">原始字符串</param>
        /// <returns>替换后的字符串</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string ResolveTranslations(object text)
        {
            // Splits on '@' and space only to collect candidate keys. Each key is normalized
            // through GetLookupString, which applies the resource 9660 regex removal, and then
            // stripped of resource 188844. A key found in the dictionary with a non-empty value
            // has every occurrence in the whole text replaced. The replacements run in word order
            // on the already-changed text, so a value that contains a later key is rewritten
            // again.
            char[] separators = new char[2];
            separators[0] = '@';
            separators[1] = ' ';
            string[] words = (string[])SplitText(text, separators);
            // The INI path is the executable folder plus resource 188802, read by
            // IniFile.LoadDictionary. The result stays in the static field for all later calls.
            if (Translations == null)
            {
                IniFiles.IniFile iniFile = new IniFiles.IniFile();
                Translations = iniFile.LoadDictionary((string)ConcatStrings(LoadTranslationSource(), LookupString(188802)));
            }
            for (int i = 0; i < words.Length; i++)
            {
                string key = (string)GetLookupString(words[i]);
                if (IndexOfText(key, LookupString(188844)) != -1)
                {
                    key = (string)ReplaceText(key, LookupString(188844), "");
                }
                if (!Translations.ContainsKey(key))
                {
                    continue;
                }
                string value = Translations[key].ToString();
                if (GetLength(value) <= 0)
                {
                    continue;
                }
                text = ReplaceText(text, key, value);
            }
            return (string)text;
        }

        /// <summary>
        /// 追加模式逐行写入文件，路径为空时使用默认文件
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool WriteLinesToFile(object path, object lines)
        {
            // An empty path falls back to the executable folder plus resource 188852. lines must
            // be a string[], and each element becomes one line. Open failures propagate to the
            // caller. Exceptions while writing are swallowed, the writer is still closed, and the
            // method returns true, so true means only that the file was opened.
            if (GetLength(path) == 0)
            {
                path = ConcatStrings(LoadTranslationSource(), LookupString(188852));
            }
            FileMode mode = FileMode.Append;
            if (!FileExists(path))
            {
                mode = FileMode.Create;
            }
            FileStream stream = (FileStream)OpenFile(path, mode, FileAccess.Write, FileShare.ReadWrite);
            // A StreamWriter created without an encoding writes UTF-8 without a byte order mark,
            // whatever DefaultEncoding is.
            TextWriter writer = new StreamWriter(stream);
            try
            {
                string[] items = (string[])lines;
                for (int i = 0; i < items.Length; i++)
                {
                    WriteLineText(writer, items[i]);
                }
            }
            catch
            {
            }
            CloseWriter(writer);
            DisposeWriter(writer);
            CloseStream(stream);
            DisposeStream(stream);
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool ContainsLine(object path, object line)
        {
            // Appends line as a single line through WriteLinesTo, which is WriteLinesToFile. An
            // empty path therefore uses the default file, and the result is that method's true.
            string[] lines = new string[1];
            lines[0] = (string)line;
            return WriteLinesTo(path, lines);
        }

        /// <summary>
        /// 数字字符串加上步长，保持原来的位数（前面补原字符串的开头部分）
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string PadNumberText(object text, int step)
        {
            // Adds step and keeps the original width by reusing the leading characters of the
            // original text. Example: "0129" + 1 = 130, which is three digits against a width of
            // 4, so the first character "0" is kept and the result is "0130". "099" + 1 = 100
            // already fills width 3 and is returned as is. Empty text returns step alone.
            if (EqualsText(text, ""))
            {
                return step.ToString();
            }
            int width = GetLength(text.ToString());
            int stepLength = GetLength(step.ToString());
            // Convert.ToInt64 throws FormatException for text that is not a number and
            // OverflowException beyond the long range; nothing here catches either.
            long value = ParseLong(text) + step;
            // When step has at least as many characters as the text, the plain sum is returned:
            // "07" with step 10 gives "17".
            if (stepLength >= width)
            {
                return value.ToString();
            }
            int valueLength = GetLength(value.ToString());
            if (valueLength >= width)
            {
                return value.ToString();
            }
            return (string)ConcatStrings(SubstringLength(text, 0, width - valueLength), value.ToString());
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static List<string> ExpandNumberRange(object text, int step, int count)
        {
            // Returns the original text followed by count generated variants. If the text holds
            // resource 17002 before resource 17008 and splitting on '{' and '}' gives exactly
            // three pieces, only the middle piece is expanded, recursively, and each result is
            // wrapped back in the outer two pieces.
            int openIndex = ((string)text).IndexOf(Resources.ResourceLookup.GetString(17002));
            int closeIndex = ((string)text).IndexOf(Resources.ResourceLookup.GetString(17008));
            if (openIndex >= 0 && closeIndex > 0 && closeIndex > openIndex)
            {
                char[] braces = new char[2];
                braces[0] = '{';
                braces[1] = '}';
                string[] pieces = ((string)text).Split(braces);
                if (pieces.Length == 3)
                {
                    List<string> inner = ExpandNumberRange(pieces[1], step, count);
                    string[] values = inner.ToArray();
                    for (int i = 0; i < values.Length; i++)
                    {
                        values[i] = pieces[0] + values[i] + pieces[2];
                    }
                    inner.Clear();
                    inner.AddRange(values);
                    return inner;
                }
            }
            // generated has exactly count slots and the list starts with the original text, so the
            // result always has count + 1 entries. A negative count throws when the array is
            // created.
            string[] generated = new string[count];
            List<string> result = new List<string>();
            result.Add((string)text);
            // The number to step is the last piece of the digits-only SplitCharClasses split that
            // passes IsNumericText. Pieces before it form the prefix and pieces after it form the
            // suffix.
            List<string> parts = SplitCharClasses(text, true, false);
            int numberIndex = -1;
            string number = "";
            for (int i = parts.Count - 1; i >= 0; i--)
            {
                if (IsNumericText(parts[i]))
                {
                    number = parts[i];
                    numberIndex = i;
                    break;
                }
            }
            if (numberIndex == -1)
            {
                // With no numeric piece, each variant is NextSequenceId of the one before it, so
                // "ab" with count 2 gives "ab", "ac", "ad".
                for (int i = 0; i < count; i++)
                {
                    generated[i] = NextSequenceId(text);
                    text = generated[i];
                }
            }
            else
            {
                string prefix = "";
                string suffix = "";
                for (int i = 0; i < parts.Count; i++)
                {
                    if (i < numberIndex)
                    {
                        prefix = prefix + parts[i];
                    }
                    else if (i > numberIndex)
                    {
                        suffix = suffix + parts[i];
                    }
                }
                // A number that starts with resource 8932 and has at least two characters goes
                // through PadNumberText at each step, so its width is kept. The other path adds
                // step to a long and prints it without padding: there, "ab12c" with step 5 and
                // count 2 gives "ab12c", "ab17c", "ab22c".
                if (number.StartsWith(Resources.ResourceLookup.GetString(8932)) && number.Length >= 2)
                {
                    for (int i = 0; i < count; i++)
                    {
                        number = PadNumberText(number, step);
                        generated[i] = prefix + number + suffix;
                    }
                }
                else
                {
                    long value = Convert.ToInt64(number);
                    for (int i = 0; i < count; i++)
                    {
                        value += step;
                        generated[i] = prefix + value.ToString() + suffix;
                    }
                }
            }
            result.AddRange(generated);
            return result;
        }

        /// <summary>
        /// 将字符串最后一个字符递增，得到下一个编号
        /// </summary>
        /// <returns>下一个编号</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string NextSequenceId(object text)
        {
            // Empty text throws because the index is -1.
            char last = CharAt(text, GetLength(text) - 1);
            // Only the last character changes. 'A' to 'Y' and 'a' to 'y' move up one letter, '0'
            // to '8' move up one digit, and '9' becomes 'A'. 'Z' and 'z' stay as they are and get
            // resource 71168 or resource 4302 appended. Any other last character is left alone, so
            // "a-" gives "a-". Example: "X9" gives "XA" and "b7" gives "b8".
            string suffix = "";
            string prefix = (string)SubstringLength(text, 0, GetLength(text) - 1);
            if (last >= 65 && last <= 90)
            {
                if (last != 90)
                {
                    last++;
                }
                else
                {
                    suffix = (string)LookupString(71168);
                }
            }
            else if (last >= 97 && last <= 122)
            {
                if (last != 122)
                {
                    last++;
                }
                else
                {
                    suffix = (string)LookupString(4302);
                }
            }
            else if (last >= 48 && last <= 57)
            {
                if (last != 57)
                {
                    last++;
                }
                else
                {
                    last = 'A';
                }
            }
            char next = last;
            return (string)ConcatThree(prefix, next.ToString(), suffix);
        }

        /// <summary>
        /// 在字符串前面补字符，直到达到指定长度
        /// </summary>
        /// <param name="text">原始字符串</param>
        /// <param name="length">目标长度</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string PadLeftTo(object text, int length)
        {
            // Prepends resource 8932 until the text reaches the target length. Text that is
            // already that long or longer is returned as is.
            for (; GetLength(text) < length; text = ConcatStrings(LookupString(8932), text))
            {
            }
            return (string)text;
        }

        /// <summary>
        /// 从数值中减去其末尾部分中第一个不大于 value/divisor 的值
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="divisor">除数</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static double RoundDoubleSafe(double value, double divisor)
        {
            // Prints value through decimal and scans its suffixes from index 1 onwards, parsing
            // each as a double. The first suffix no larger than value / divisor is subtracted and
            // the scan stops. A suffix that starts after the decimal point is turned into a
            // fraction by prefixing resource 189004 and one resource 8932 per skipped fractional
            // digit. Example, with '.' as the decimal separator: 12.34 with divisor 10 has limit
            // 1.234; "2.34" is too large and ".34" fits, so the result is about 12.0.
            double result;
            try
            {
                decimal exact = DoubleToDecimal(value);
                string text = exact.ToString();
                int dotIndex = IndexOfChar(text, '.');
                double limit = value / divisor;
                for (int start = 1; start < GetLength(text); start++)
                {
                    string tail = (string)SubstringFrom(text, start);
                    if (dotIndex >= 0 && start > dotIndex)
                    {
                        string prefix = (string)LookupString(189004);
                        int zeroCount = start - dotIndex - 1;
                        for (int i = 0; i < zeroCount; i++)
                        {
                            prefix = (string)ConcatStrings(prefix, LookupString(8932));
                        }
                        tail = (string)ConcatStrings(prefix, tail);
                    }
                    double part = ParseDouble(tail);
                    if (part <= limit)
                    {
                        value -= part;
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
        /// 去掉字符串首尾的包围符号
        /// </summary>
        /// <param name="text">检查字符串</param>
        /// <param name="wrapper">包围符号，第一个字符为开头，最后一个字符为结尾</param>
        /// <returns>去除包围符号之后的字符串</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string StripEnclosing(object text, object wrapper)
        {
            // The opening and closing characters are the first and last characters of wrapper, so
            // "()" works and a one-character wrapper such as a quote uses the same character at
            // both ends. Example: "(abc)" with "()" gives "abc", and "(abc" is unchanged. An empty
            // wrapper throws.
            string start = (string)SubstringLength(wrapper, 0, 1);
            string end = (string)SubstringFrom(wrapper, GetLength(wrapper) - 1);
            if (StartsWithText(text, start) && EndsWithText(text, end))
            {
                return (string)SubstringLength(text, 1, GetLength(text) - 2);
            }
            return (string)text;
        }

        /// <summary>
        /// 字符串以指定前缀开头时，去掉第一个标记及其之前的内容
        /// </summary>
        /// <param name="text">检查字符串</param>
        /// <param name="prefix">检查的前缀</param>
        /// <param name="marker">标记字符串</param>
        /// <returns>处理之后的字符串</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string RemoveAfterSuffix(object text, object prefix, object marker)
        {
            // TrimStart with an empty array removes leading white space, and the trimmed text is
            // returned even when the prefix does not match. On a match with marker found at an
            // index above 0, everything up to and including the character at that index is
            // dropped. Example, prefix "#" and marker ":": "  #a:b" gives "b". Only one character
            // past the start of the match is removed, so with a two-character marker its second
            // character stays.
            text = TrimStartChars(text, new char[0]);
            if (!StartsWithText(text, prefix))
            {
                return (string)text;
            }
            try
            {
                int index = IndexOfText(text, marker);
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
        /// 字符串以指定前缀开头时，去掉第一个标记及其之前的内容
        /// </summary>
        /// <param name="text">检查字符串</param>
        /// <param name="prefix">检查的前缀</param>
        /// <param name="marker">标记字符串</param>
        /// <param name="limit">标记位置超过这个值时不去除</param>
        /// <returns>处理之后的字符串</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string RemoveAfterSuffixLimit(object text, object prefix, object marker, int limit)
        {
            // Same as RemoveAfterSuffix, except the marker must start no later than limit.
            // "#abc:d" with limit 3 is kept whole because ':' is at index 4.
            text = TrimStartChars(text, new char[0]);
            if (!StartsWithText(text, prefix))
            {
                return (string)text;
            }
            try
            {
                int index = IndexOfText(text, marker);
                if (index > 0 && index <= limit)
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
        /// 去掉字符串开头和结尾属于指定字符集合的字符
        /// </summary>
        /// <param name="text">原始字符串</param>
        /// <param name="chars">要去掉的字符集合</param>
        /// <param name="trimStart">是否去掉开头</param>
        /// <param name="trimEnd">是否去掉结尾</param>
        /// <returns>处理后的字符串</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string ExtractFilteredChars(object text, object chars, bool trimStart, bool trimEnd)
        {
            // Trims from the end while the last character is in chars, then reverses the list,
            // trims the new end (the original start) the same way, and reverses it back. Filtered
            // characters inside the text stay. Example: "--a-b-" with "-" and both flags gives
            // "a-b", and text made only of filtered characters gives "".
            List<char> filter = new List<char>();
            filter.AddRange((IEnumerable<char>)ToCharArray3(chars));
            List<char> result = new List<char>();
            result.AddRange((IEnumerable<char>)ToCharArray3(text));
            if (trimEnd)
            {
                for (int i = GetListCount(result) - 1; i >= 0; i--)
                {
                    if (!filter.Contains(result[i]))
                    {
                        break;
                    }
                    RemoveCharAt(result, i);
                }
            }
            if (trimStart)
            {
                ReverseChars(result);
                for (int i = GetListCount(result) - 1; i >= 0; i--)
                {
                    if (!filter.Contains(result[i]))
                    {
                        break;
                    }
                    RemoveCharAt(result, i);
                }
                ReverseChars(result);
            }
            if (GetListCount(result) != 0)
            {
                return new string((char[])ListToArray(result));
            }
            return "";
        }

        /// <summary>
        /// 按布尔值返回对应的文本
        /// </summary>
        /// <param name="condition">检查条件</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string SelectBoolText(bool condition)
        {
            // Maps true to resource 59444 and false to resource 59526. BoolToText, and through it
            // the flag-taking FormatText variants, get their flag text here.
            if (condition)
            {
                return (string)LookupString(59444);
            }
            return (string)LookupString(59526);
        }

        /// <summary>
        /// 将换行标记替换为系统换行符
        /// </summary>
        /// <param name="text">原始字符串</param>
        /// <returns>替换后的字符串</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string ToLineText(object text)
        {
            // Replaces every occurrence of resource 32070 with Environment.NewLine, the same last
            // step FormatTemplate performs.
            return (string)ReplaceText(text, LookupString(32070), GetNewLine());
        }

        /// <summary>
        /// 用一个参数替换模板中的占位符
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string FormatText(object text, object first)
        {
            // The FormatText variants pass "" for unused arguments, so those placeholders are
            // removed rather than left in the text.
            return (string)FormatTemplateCall(text, first, "", "", "");
        }

        /// <summary>
        /// 用一个参数和一个布尔文本替换模板中的占位符
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string FormatTextWithFlag(object text, object first, bool flag)
        {
            // The flag's text fills the second placeholder, after first.
            string flagText = (string)BoolToText(flag);
            return (string)FormatTemplateCall(text, first, flagText, "", "");
        }

        /// <summary>
        /// 用两个布尔文本替换模板中的占位符
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string FormatTextWithFlags(object text, bool first, bool second)
        {
            // The two flags' texts fill the first and second placeholders.
            string firstText = (string)BoolToText(first);
            string secondText = (string)BoolToText(second);
            return (string)FormatTemplateCall(text, firstText, secondText, "", "");
        }

        /// <summary>
        /// 用两个参数替换模板中的占位符
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string FormatTextThree(object text, object first, object second)
        {
            return (string)FormatTemplateCall(text, first, second, "", "");
        }

        /// <summary>
        /// 用三个参数替换模板中的占位符
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string FormatTextFour(object text, object first, object second, object third)
        {
            return (string)FormatTemplateCall(text, first, second, third, "");
        }

        /// <summary>
        /// 用参数替换模板中的四个占位符，并把换行标记换成系统换行符
        /// </summary>
        /// <param name="text">原始字符串</param>
        /// <param name="first">第一个参数</param>
        /// <param name="second">第二个参数</param>
        /// <param name="third">第三个参数</param>
        /// <param name="fourth">第四个参数</param>
        /// <returns>替代处理后的字符串</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string FormatTemplate(object text, object first, object second, object third, object fourth)
        {
            // Empty text returns at once, and null text throws in GetLength. The placeholders are
            // resources 189012, 189022, 189032 and 189042, filled by first to fourth in that
            // order, with the newline marker resource 32070 handled last. Each Replace works on
            // the result of the one before, so a value that contains a later placeholder or the
            // marker is rewritten too. Non-string arguments throw InvalidCastException.
            if (GetLength(text) == 0)
            {
                return (string)text;
            }
            return (string)ReplaceText(ReplaceText(ReplaceText(ReplaceText(ReplaceText(text, LookupString(189012), first), LookupString(189022), second), LookupString(189032), third), LookupString(189042), fourth), LookupString(32070), GetNewLine());
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static TextFileHelper()
        {
            // InitializeExternal runs before InitializeCore and before any field is set. Because
            // this is a static constructor, both run before first use of any static member, and an
            // exception here makes the type unusable for the rest of the process through
            // TypeInitializationException.
            InitializeExternal();
            InitializeCore();
            TextValue1 = LookupString(31294);
            TextValue2 = LookupString(31322);
            TextValue3 = LookupString(189052);
            TextValue4 = LookupString(189080);
            TextValue5 = LookupString(189108);
            TextValue6 = LookupString(189200);
            TextValue7 = LookupString(189612);
            TextValue8 = LookupString(189704);
            // Translations starts null, so ResolveTranslations loads it on first use.
            DefaultEncoding = GetUtf8Encoding();
            Translations = null;
        }

        internal static void InitializeCore()
        {
            // Runs from both the static constructor and the instance constructor.
            Bootstrap4.EntryStub.DoNothing();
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
        /// A thin wrapper over File.Open that returns object, so callers cast back to Stream or
        /// FileStream. Most wrappers below follow this pattern, so a wrong argument type shows up
        /// as an InvalidCastException at the cast.
        /// </summary>
        internal static object OpenFile(object path, FileMode mode, FileAccess access, FileShare share)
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

        internal static bool InfoExists(object info)
        {
            // FileSystemInfo.Exists reflects the file's state when it is first read; the callers
            // create the FileInfo just before checking.
            return ((FileSystemInfo)info).Exists;
        }

        internal static long GetFileLength(object info)
        {
            return ((FileInfo)info).Length;
        }

        internal static int ConvertLengthToInt(long length)
        {
            // Convert.ToInt32 throws OverflowException above int.MaxValue, which caps the size of
            // file that ReadAllBytes and ReadFileAsUtf8 can load.
            return Convert.ToInt32(length);
        }

        internal static int ReadStream(object stream, object buffer, int offset, int count)
        {
            // Returns the count Stream.Read actually read, which may be less than count.
            return ((Stream)stream).Read((byte[])buffer, offset, count);
        }

        internal static object ToCharArray3(object text)
        {
            return ((string)text).ToCharArray();
        }

        internal static object EncodeChars(object encoding, object chars)
        {
            return ((Encoding)encoding).GetBytes((char[])chars);
        }

        internal static object ConvertEncoding(object source, object target, object bytes)
        {
            return Encoding.Convert((Encoding)source, (Encoding)target, (byte[])bytes);
        }

        internal static object DecodeBytes(object encoding, object bytes)
        {
            return ((Encoding)encoding).GetString((byte[])bytes);
        }

        internal static object LookupString(int id)
        {
            // Single entry point for resource strings by numeric id. Every resource-based pattern,
            // separator, placeholder and log text in this class goes through it.
            return Resources.ResourceLookup.GetString(id);
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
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

        internal static void LogException(object message)
        {
            // Passes the message to ErrorLogger.ReportNoStack. Callers here pass only the
            // exception's message text, never the exception object.
            ErrorReporting.ErrorLogger.ReportNoStack(message);
        }

        internal static int GetLength(object text)
        {
            // Throws NullReferenceException for null, which is how many callers above fail on a
            // null text.
            return ((string)text).Length;
        }

        internal static bool FileExists(object path)
        {
            // File.Exists returns false rather than throwing for null, empty or invalid paths and
            // for paths the caller cannot access.
            return File.Exists((string)path);
        }

        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        internal static bool WriteTextInternal(object path, object content, object encoding, bool append)
        {
            // Forwards all four arguments to SaveText unchanged.
            return SaveText(path, content, encoding, append);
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
            // Creates any missing parent directories as well, and succeeds if the directory
            // already exists.
            return Directory.CreateDirectory((string)path);
        }

        internal static void WriteLineText(object writer, object text)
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

        internal static object ConcatStrings(object first, object second)
        {
            // string.Concat treats null as empty, so a null argument adds nothing instead of
            // throwing; the same holds for ConcatThree and ConcatFour.
            return string.Concat((string)first, (string)second);
        }

        internal static void RecordMessage(object first, object second)
        {
            ErrorReporting.ErrorLogger.ReportMessage(first, second);
        }

        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static object GetEncodingByName(object name)
        {
            // Encoding.GetEncoding throws ArgumentException for a name it does not know.
            return Encoding.GetEncoding((string)name);
        }

        internal static object EncodeString(object encoding, object text)
        {
            return ((Encoding)encoding).GetBytes((string)text);
        }

        internal static int GetCharCode(char ch)
        {
            return Convert.ToInt32(ch);
        }

        internal static double RoundValue(double value, int digits)
        {
            // Math.Round(double, int) rounds midpoints to even and throws
            // ArgumentOutOfRangeException for digits outside 0 to 15.
            return Math.Round(value, digits);
        }

        internal static int IndexOfChar(object text, char ch)
        {
            // Searching for a char is ordinal, while IndexOfText's IndexOf(string) is
            // culture-sensitive.
            return ((string)text).IndexOf(ch);
        }

        internal static object SubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        internal static float ParseFloat(object text)
        {
            // Convert.ToSingle parses with the current culture, so the decimal separator expected
            // in text follows the machine's settings; null gives 0.
            return Convert.ToSingle((string)text);
        }

        internal static object RemoveFrom(object text, int start)
        {
            return ((string)text).Remove(start);
        }

        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static int IndexOfText(object text, object value)
        {
            // IndexOf(string) compares with the current culture, so ignorable characters can
            // affect where a match is found; an empty value returns 0.
            return ((string)text).IndexOf((string)value);
        }

        internal static int LastIndexOfText(object text, object value)
        {
            return ((string)text).LastIndexOf((string)value);
        }

        internal static object RegexReplace(object text, object pattern, object replacement)
        {
            // The static Regex.Replace caches parsed patterns between calls, so repeated use of
            // the same resource pattern is not parsed again each time.
            return Regex.Replace((string)text, (string)pattern, (string)replacement);
        }

        internal static char CharAt(object text, int index)
        {
            return ((string)text)[index];
        }

        internal static bool IsDigit(char ch)
        {
            // char.IsNumber accepts every Unicode number category, not just '0' to '9', so every
            // digit check in this class accepts other numerals too.
            return char.IsNumber(ch);
        }

        internal static object RegexMatch(object text, object pattern, RegexOptions options)
        {
            return Regex.Match((string)text, (string)pattern, options);
        }

        internal static object GetCaptureValue(object capture)
        {
            return ((Capture)capture).Value;
        }

        internal static object ReplaceWithRegex(object regex, object text, object replacement)
        {
            return ((Regex)regex).Replace((string)text, (string)replacement);
        }

        internal static bool IsUpperChar(char ch)
        {
            return char.IsUpper(ch);
        }

        internal static bool IsLowerChar(char ch)
        {
            return char.IsLower(ch);
        }

        internal static int GetListCount(object list)
        {
            // Casts to List<char>, so it works only for char lists such as those in
            // KeepLettersOnly and ExtractFilteredChars.
            return ((List<char>)list).Count;
        }

        internal static object ListToArray(object list)
        {
            return ((List<char>)list).ToArray();
        }

        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }

        internal static bool EqualsText(object first, object second)
        {
            // Ordinal equality through the string == operator; two nulls count as equal.
            return (string)first == (string)second;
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
            // StartsWith(string) is culture-sensitive; EndsWithText behaves the same way.
            return ((string)text).StartsWith((string)value);
        }

        internal static bool IsNumericValue(object text)
        {
            return IsNumericText(text);
        }

        internal static object LoadTranslationSource()
        {
            // ResolveTranslations and WriteLinesToFile append a resource file name directly to
            // this folder, with no separator added here.
            return Factories.SettingsStore2.GetExecutableFolder();
        }

        internal static object GetLookupString(object text)
        {
            // Maps to StripNonDigits, the key normalizer used by ResolveTranslations.
            return StripNonDigits(text);
        }

        internal static bool CheckFlag()
        {
            return Factories.SettingsStore2.uXJLDOn0FUW();
        }

        internal static DialogResult ShowMessage(object text)
        {
            // Shows a modal message box and blocks the calling thread until the user closes it.
            return MessageBox.Show((string)text);
        }

        internal static bool WriteLinesTo(object path, object lines)
        {
            return WriteLinesToFile(path, lines);
        }

        internal static void LogInfo(object message)
        {
            ErrorReporting.ErrorLogger.ReportOnce(message);
        }

        internal static object SubstringFromIndex(object text, int index)
        {
            return SubstringFromIndexCore(text, index);
        }

        internal static object ConcatArray(object values)
        {
            return string.Concat((string[])values);
        }

        internal static bool NotEqualsText(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static long ParseLong(object text)
        {
            // Convert.ToInt64(string) returns 0 for null and throws for text that is not a whole
            // number.
            return Convert.ToInt64((string)text);
        }

        internal static object StripWrapper(object text)
        {
            return StripTrailingMarks(text);
        }

        internal static void LogWarning(object message)
        {
            ErrorReporting.ErrorLogger.Report(message);
        }

        internal static object CreateEncoder(object value)
        {
            return FileUtilities.FileTools.ParseSearchPattern(value);
        }

        internal static object GetRuntimeValue()
        {
            return Factories.SettingsStore2.YUYLDRlrYPr();
        }

        internal static int CountSegmentsOf(object text)
        {
            return CountSegments(text);
        }

        internal static int FindIndexFrom(object text, object chars)
        {
            return CountIndexOfChars(text, chars);
        }

        internal static bool MatchesPatternOption(object text, bool eachChar)
        {
            return MatchesPattern(text, eachChar);
        }

        internal static bool HasWideCharOf(object text)
        {
            return HasWideChar(text);
        }

        internal static int MinInt(int first, int second)
        {
            return Math.Min(first, second);
        }

        internal static int MaxInt(int first, int second)
        {
            return Math.Max(first, second);
        }

        internal static double IntToDouble(int value)
        {
            return Convert.ToDouble(value);
        }

        internal static object TrimStartChars(object text, object chars)
        {
            // An empty char array makes TrimStart remove white space, which is how
            // RemoveAfterSuffix and RemoveAfterSuffixLimit trim.
            return ((string)text).TrimStart((char[])chars);
        }

        internal static object TrimEndChars(object text, object chars)
        {
            return ((string)text).TrimEnd((char[])chars);
        }

        internal static void InitArray(object array, RuntimeFieldHandle handle)
        {
            // RuntimeHelpers.InitializeArray copies the static data behind the field handle into
            // array; the data size must match the array.
            RuntimeHelpers.InitializeArray((Array)array, handle);
        }

        internal static decimal DoubleToDecimal(double value)
        {
            // The explicit conversion throws OverflowException for NaN, infinities and magnitudes
            // beyond the decimal range, which RoundDoubleSafe catches.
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

        internal static void ReverseChars(object list)
        {
            ((List<char>)list).Reverse();
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static object FormatTemplateCall(object text, object first, object second, object third, object fourth)
        {
            return FormatTemplate(text, first, second, third, fourth);
        }

        internal static object BoolToText(bool value)
        {
            return SelectBoolText(value);
        }

        internal static void InitializeExternal()
        {
            // Runs first in the static constructor, before InitializeCore.
            Startup5.StaticInitializer.Initialize();
        }
    }
}
