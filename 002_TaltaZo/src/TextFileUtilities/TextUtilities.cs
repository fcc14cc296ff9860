/*
 * Static and instance helpers that read and write byte and text files, cut and reshape strings,
 * pick apart Windows-style paths and adjust numbers written inside text. The readers all open
 * files with FileShare.ReadWrite, so a file another process holds open can still be read. The
 * writers either truncate with FileMode.Create or append, switching to Create when the file does
 * not exist yet. Many patterns, padding strings and separators come from ResourceLookup.GetString
 * keys rather than literals, so behaviour follows that table. Helpers call one another:
 * SortByFileName and FormatWithPlaceholders use RemoveIllegalChars, StripBracketPrefix uses
 * ExtractSquareBracketed, BuildSummaryText uses ParsePathParts (which uses ContainsWideChar), and
 * WriteLineToFile goes through WriteLinesToFile.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Localization;
using WindowLayoutTools;
using WindowTools;

namespace TextFileUtilities
{

    /// <summary>
    /// 公共方法类
    /// </summary>
    internal class TextUtilities
    {
        /// <summary>
        /// The only shared state in the class. The first FormatWithPlaceholders call with non-empty
        /// text sets it, whether or not a full-width brace was found, so that check runs once for
        /// the life of the process.
        /// </summary>
        private static bool braceNoticeShown;

        #region 文件写入及读取
        //写入文件
        /// <summary>
        /// 将Byte数组写入文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="buffer">byte数组</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool WriteAllBytes(string filePath, byte[] buffer)
        {
            try
            {
                // FileMode.Create truncates an existing file or makes a new one. Any exception,
                // including a missing directory, denied access or a null buffer, is caught and
                // turns into false.
                Stream stream = File.Open(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                stream.Write(buffer, 0, buffer.Length);
                stream.Flush();
                stream.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool WriteBytesCount(string filePath, byte[] buffer, int length)
        {
            try
            {
                Stream stream = File.Open(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                // Writes the first length bytes of buffer. A length larger than buffer.Length
                // makes Write throw, and the method returns false, but the file has already been
                // created or truncated to empty by that point.
                stream.Write(buffer, 0, length);
                stream.Flush();
                stream.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 从文件读取byte数据
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal byte[] ReadAllBytes(string filePath)
        {
            byte[] bytes;
            try
            {
                // There are three outcomes: the file's bytes, null when the file does not exist,
                // or a one-element array when anything throws.
                FileInfo fi = new FileInfo(filePath);
                if (fi.Exists)
                {
                    // Convert.ToInt32 throws OverflowException for files over int.MaxValue bytes,
                    // and that exception ends up in the catch below.
                    int readFileLength = Convert.ToInt32(fi.Length);
                    FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    byte[] bs = new byte[readFileLength];
                    // A single Read call fills the buffer. Its returned count is stored, but the
                    // whole array is returned whatever that count is.
                    readFileLength = fs.Read(bs, 0, bs.Length);
                    fs.Dispose();
                    bytes = bs;
                }
                else
                {
                    bytes = null;
                }
            }
            catch
            {
                // On failure the result is a single zero byte rather than null, which keeps a
                // failed read apart from a missing file.
                byte[] bytes123 = new byte[1];
                bytes = bytes123;
            }
            return bytes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ConvertTextEncoding(string text, Encoding srcEnc, Encoding desEnc)
        {
            // The text is encoded with srcEnc, the bytes are converted to desEnc, and the result
            // is decoded with desEnc. Characters srcEnc cannot represent are replaced by its
            // encoder fallback before the conversion, so the result can differ from text.
            byte[] srcBytes = srcEnc.GetBytes(text.ToCharArray());
            byte[] desBytes = Encoding.Convert(srcEnc, desEnc, srcBytes);
            return desEnc.GetString(desBytes);
        }

        /// <summary>
        /// 从文件读取文本
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReadTextFile(object path)
        {
            // path is an object cast to string, so a non-string argument throws
            // InvalidCastException. A missing file gives "", not null.
            FileInfo fi = new FileInfo((string)path);
            if (!fi.Exists)
            {
                return "";
            }
            FileStream fs = File.Open((string)path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // Encoding.Default depends on the runtime and on system settings. The
            // StreamReader(Stream, Encoding) constructor also detects byte-order marks, so a BOM
            // in the file overrides this encoding.
            TextReader reader = new StreamReader(fs, Encoding.Default);
            string str = reader.ReadToEnd();
            reader.Close();
            reader.Dispose();
            fs.Close();
            fs.Dispose();
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReadTextFileWithEncoding(object path, object enc)
        {
            // Same flow as ReadTextFile, but the caller chooses the encoding. A null enc makes the
            // StreamReader constructor throw ArgumentNullException.
            FileInfo fi = new FileInfo((string)path);
            if (!fi.Exists)
            {
                return "";
            }
            FileStream fs = File.Open((string)path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            TextReader reader = new StreamReader(fs, (Encoding)enc);
            string text = reader.ReadToEnd();
            reader.Close();
            reader.Dispose();
            fs.Close();
            fs.Dispose();
            return text;
        }

        /// <summary>
        /// 读取文本并按行存储
        /// </summary>
        /// <param name="path"></param>
        /// <param name="enc">文本编码，为null时使用默认编码</param>
        /// <param name="isReadBlankLine">是否读取空行，默认读取</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ReadLines(object path, object enc = null, bool isReadBlankLine = true)
        {
            // A missing file returns a list of Count 1, one empty string. Lines read from an
            // existing file begin at index 0.
            List<string> list = new List<string>();
            //默认为空列表
            list.Add("");
            // An existing file that is empty returns an empty list (Count 0). A missing file
            // returns one empty string, so callers can tell the two cases apart.
            FileInfo file = new FileInfo((string)path);
            //如果文件不存在 则返回空列表
            if (!file.Exists) { return list; }
            // Removes the placeholder entry so that the lines read from the file start at index 0.
            list.Clear();
            //如果enc为null，则使用默认编码读取
            if (enc == null) { enc = System.Text.Encoding.GetEncoding(ResourceLookup.GetString(2772)); }
            //打开文件
            FileStream fs = System.IO.File.Open((string)path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            //获取reader对象
            TextReader reader = new StreamReader(fs, (Encoding)enc);
            //读取文件
            string str = reader.ReadLine();
            // ReadLine strips \r\n, \n or \r and returns null after the final terminator, so a
            // trailing newline at the end of the file adds no extra empty line. For example,
            // "a\n\nb\n" gives "a", "", "b".
            while (str != null)
            {
                // Only zero-length lines count as blank. A line made only of spaces is kept even
                // when isReadBlankLine is false.
                if (str.Length == 0)
                {
                    if (isReadBlankLine) { list.Add(str); }//是否读取空行
                }
                else { list.Add(str); }//如果不为空 则储存进去

                str = reader.ReadLine();
            }

            //关闭reader和文件流
            reader.Close();
            reader.Dispose();
            fs.Close();
            fs.Dispose();

            return list;
        }

        //如果读取失败返回空
        //字节转换为字符
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReadTextUtf8(object path)
        {
            // A missing file gives "", and a failure while opening or reading also gives "".
            if (!File.Exists((string)path))
            {
                return "";
            }
            FileInfo fi = new FileInfo((string)path);
            // The size is read outside the try, so a file over int.MaxValue bytes throws
            // OverflowException to the caller instead of returning "".
            int readFileLength = System.Convert.ToInt32(fi.Length);
            byte[] bytes = new byte[readFileLength];
            try
            {
                FileStream file = new FileStream((string)path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                readFileLength = file.Read(bytes, 0, bytes.Length);
                file.Dispose();
            }
            catch
            {
                return "";
            }
            // Encoding.UTF8.GetString does not strip a leading byte-order mark: it comes back as
            // U+FEFF. Invalid byte sequences become U+FFFD.
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Passing null as the encoding makes WriteTextFile use StreamWriter's default, UTF-8
        /// without a BOM.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool WriteTextFileDefault(object path, object lines) { return WriteTextFile(path, lines, null); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool WriteTextFile(object path, object lines, object enc = null)
        {
            // Creates any missing parent folders first. For a bare file name GetDirectoryName
            // returns an empty string, so this step is skipped and the file is written relative to
            // the current directory.
            string directory = Path.GetDirectoryName((string)path);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            // FileMode.Create truncates an existing file, so earlier content is always replaced.
            FileStream fs = File.Open((string)path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextWriter writer;
            if (enc == null)
            {
                writer = new StreamWriter(fs);
            }
            else
            {
                writer = new StreamWriter(fs, (Encoding)enc);
            }
            // lines is cast to a single string. WriteLine adds a newline after it, so the file
            // always ends with the writer's line terminator.
            writer.WriteLine((string)lines);
            writer.Close();
            writer.Dispose();
            fs.Close();
            fs.Dispose();
            // Every path that reaches this line returns true. IO errors are not caught here and
            // propagate to the caller.
            return true;
        }

        /// <summary>
        /// 追加文本到文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="lines"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AppendTextToFile(object path, object lines)
        {
            try
            {
                FileMode fileMode = FileMode.Append;
                if (!File.Exists((string)path))
                {
                    fileMode = FileMode.Create;
                }
                // FileMode.Append only accepts FileAccess.Write, which is why this stream is
                // write-only.
                FileStream fs = File.Open((string)path, fileMode, FileAccess.Write, FileShare.Write);
                TextWriter writer = new StreamWriter(fs);
                writer.WriteLine((string)lines);
                writer.Close();
                writer.Dispose();
                fs.Close();
                fs.Dispose();
            }
            catch (Exception ex)
            {
                // A failure is reported in a message that joins two resource strings, the
                // exception text and the path. It is not rethrown.
                WindowHelper.ShowMessage(string.Concat(ResourceLookup.GetString(2788), ex.Message, ResourceLookup.GetString(2820), (string)path));
            }
            // Returns true even after the catch ran, so the result does not show whether the write
            // succeeded.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteTextWithMode(string path, string lines, bool append, Encoding encoding)
        {
            FileMode fileMode = FileMode.Append;
            // append false always overwrites; append true appends only if the file exists.
            if (!append || !File.Exists(path))
            {
                fileMode = FileMode.Create;
            }
            FileStream fs = File.Open(path, fileMode, FileAccess.ReadWrite, FileShare.ReadWrite);
            // A null encoding makes the StreamWriter constructor throw ArgumentNullException.
            TextWriter writer = new StreamWriter(fs, encoding);
            writer.WriteLine(lines);
            writer.Close();
            writer.Dispose();
            fs.Close();
            fs.Dispose();
        }

        //转换byte数组为Text 
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ReencodeString(string str)
        {
            // Converts from the encoding named by key 2830 to the one named by key 2846.
            // ReencodeStringChecked uses the same two names in the opposite direction. Characters
            // the source encoding cannot encode are replaced by its fallback, so running both
            // methods in turn may not give back the original string.
            Encoding srcEnc = Encoding.GetEncoding(ResourceLookup.GetString(2830));
            Encoding desEnc = Encoding.GetEncoding(ResourceLookup.GetString(2846));
            byte[] bytes = srcEnc.GetBytes(str);
            bytes = Encoding.Convert(srcEnc, desEnc, bytes);
            return desEnc.GetString(bytes);
        }

        //转换编码且转换为string
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ReencodeStringChecked(string str)
        {
            // Encodes with the key-2846 encoding and decodes through the key-2830 encoding.
            Encoding srcEnc = Encoding.GetEncoding(ResourceLookup.GetString(2846));
            Encoding desEnc = Encoding.GetEncoding(ResourceLookup.GetString(2830));
            byte[] bytes = srcEnc.GetBytes(str);
            bytes = Encoding.Convert(srcEnc, desEnc, bytes);
            return desEnc.GetString(bytes);
        }
        #endregion

        #region 字符串
        //计算字符串中文及符号包含字节数
        //超过255字节每个字符算2字节
        //小于255每个字符算1字节
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDisplayWidth(object str)
        {
            // Code units of value 255 or more count as 2, all others as 1. For example, "a中" gives
            // 1 + 2 = 3. The threshold differs from ContainsWideChar, which uses > 255, so U+00FF
            // counts 2 here but is not wide there. Each half of a surrogate pair counts 2.
            char[] strchar = ((string)str).ToCharArray();
            int byteLen = 0;
            for (int pos = 0; pos < strchar.Length; pos++)
            {
                int j = Convert.ToInt32(strchar[pos]);
                if (j >= 255)
                {
                    byteLen += 2;
                }
                else
                {
                    byteLen++;
                }
            }
            return byteLen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string FormatNumber(double value, int id)
        {
            // Math.Round(double, int) rounds midpoints to even, so 0.125 with id 2 gives 0.12. An
            // id outside 0 to 15 throws ArgumentOutOfRangeException.
            value = Math.Round(value, id);
            // ToString follows the current culture. Where the decimal separator is not '.',
            // IndexOf finds nothing and the no-point branch appends its text after the culture's
            // own separator.
            string str = value.ToString();
            int pos = str.IndexOf('.');
            // When there is no point, the key-2866 string is appended, followed by id copies of
            // the key-2860 string. For example, value 3 with id 2 gives "3" plus one key-2866
            // string plus two key-2860 strings.
            if (pos < 0)
            {
                str += ResourceLookup.GetString(2866);
                for (int j = 0; j < id; j++)
                {
                    str += ResourceLookup.GetString(2860);
                }
            }
            else
            {
                // When there is a point, the fraction is padded until it has id characters. For
                // example, "1.5" with id 3 has a fraction of length 1, so two key-2860 strings are
                // appended.
                string temp = str.Substring(pos + 1);
                for (int j = temp.Length; j < id; j++)
                {
                    str += ResourceLookup.GetString(2860);
                }
            }
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string RoundToDecimalPlaces(string str, int f)
        {
            // Only f of 1 or 2 changes the text. Any other f, or text that Convert.ToSingle cannot
            // parse, returns str unchanged.
            try
            {
                float temp;
                string s;
                if (f == 2)
                {
                    temp = Convert.ToSingle(str);
                    // Adds just under half of 0.01, away from zero, and then cuts the text two
                    // characters after the point. The effect is rounding half up in magnitude,
                    // within float precision.
                    temp += temp < 0 ? -0.00499999f : 0.00499999f;
                    s = temp.ToString();
                    try
                    {
                        // When the text has no '.', IndexOf gives -1 and Remove(2) keeps only the
                        // first two characters. For a shorter string Remove throws, the empty
                        // catch absorbs it, and s is returned whole.
                        s = s.Remove(s.IndexOf('.') + 3);
                    }
                    catch { }
                    return s;
                }
                float temp2;
                string s2;
                if (f == 1)
                {
                    temp2 = Convert.ToSingle(str);
                    // Here 0.04999999 is added whatever the sign of the value, unlike the f == 2
                    // branch.
                    temp2 += 0.04999999f;
                    s2 = temp2.ToString();
                    try
                    {
                        // Keeps a single character after the point.
                        s2 = s2.Remove(s2.IndexOf('.') + 2);
                    }
                    catch { }
                    return s2;
                }
            }
            catch { }
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string[] SplitByWidth(string str, int length)
        {
            // Builds the text again, adding the key-2872 string each time the running width
            // reaches length, then splits on '∴'. The pieces come apart only where that resource
            // string contains '∴', and any '∴' already in str also splits.
            char[] strchar = str.ToCharArray();
            int len = 0;
            string substr = "";
            for (int i = 0; i < strchar.Length; i++)
            {
                int code = Convert.ToInt32(strchar[i]);
                if (code >= 255)
                {
                    len += 2;
                }
                else
                {
                    len += 1;
                }
                substr += strchar[i].ToString();
                // The width resets to 0 and is not carried over. With length 4, "abc中d" reaches 5
                // at '中', so the break comes after it and a chunk can run over length by one.
                if (len >= length)
                {
                    substr += ResourceLookup.GetString(2872);
                    len = 0;
                }
            }
            return substr.Split(new char[] { '∴' });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ChunkByWidth(object str, int length)
        {
            // Same width rule as GetDisplayWidth. Trace with "abc中de" and length 3: a, b, c reach
            // 3, giving "abc"; 中 plus d reach 3, giving "中d"; e is the last character, giving "e".
            // An empty string returns an empty list.
            List<string> texts = new List<string>();
            int byteLen = 0;
            string substr = "";
            char[] strchar = ((string)str).ToCharArray();
            for (int i = default; i < strchar.Length; i++)
            {
                int j = Convert.ToInt32(strchar[i]);
                if (j < 255) //小于255认为该字符是1个byte
                {
                    byteLen += 1;
                }
                else
                {
                    byteLen += 2;
                }
                substr = substr + strchar[i].ToString();
                if (byteLen >= length)
                {
                    byteLen = 0;
                    texts.Add(substr);
                    substr = "";
                }
                else
                {
                    // The final partial chunk is added only when the last character did not fill a
                    // chunk. When the text ends exactly on a chunk boundary, no empty trailing
                    // entry appears.
                    if (i == strchar.Length - 1)
                    {
                        texts.Add(substr);
                    }
                }
            }
            return texts;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<string> GetTextBoxLines(TextBox textBox, bool IgnoreBlank)
        {
            List<string> list = new List<string>();
            // GetLineFromCharIndex counts display lines. With WordWrap on, each wrapped piece of a
            // paragraph counts as its own line.
            int lCount = textBox.GetLineFromCharIndex(textBox.Text.Length) + 1;
            for (int i = 0; i < lCount; i++)
            {
                int lLength = textBox.GetFirstCharIndexFromLine(i);
                // Takes everything from the start of line i to the end of the text, then cuts at
                // the first Environment.NewLine. With wrapping, each display line therefore runs
                // up to its paragraph's hard break. A lone "\n" is not treated as a cut point.
                string lText = textBox.Text.Substring(lLength);
                if (lText.IndexOf(Environment.NewLine) != -1)//这一行里换行符在 总范围内的哪个位置
                {
                    lText = lText.Remove(lText.IndexOf(Environment.NewLine));
                }
                if (IgnoreBlank)
                {
                    if (lText.Length != 0)
                    {
                        list.Add(lText);
                    }
                }
                else
                {
                    list.Add(lText);
                }
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string RemoveSeparators(object msg)
        {
            // Deletes every match of the key-2878 pattern. A null msg makes Regex.Replace throw
            // ArgumentNullException.
            return Regex.Replace((string)msg, ResourceLookup.GetString(2878), "");
        }

        //获取字符串末尾的数字
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string TrimTrailingDigits(object str)
        {
            // Returns only the trailing run of digits: "ab12" gives "12", and "ab" or "" gives "".
            // char.IsNumber also accepts other Unicode numeric characters, such as full-width
            // digits and '½'.
            string text = (string)str;
            string result = "";
            for (int i = text.Length - 1; i >= 0; i--)
            {
                char c = text[i];
                if (!char.IsNumber(c))
                {
                    break;
                }
                // The result is reassigned for each digit, so after the loop it starts at the
                // leftmost digit of the run.
                result = text.Substring(i);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string RemoveIllegalChars(object value)
        {
            // Deletes every match of the key-2886 pattern. FormatWithPlaceholders parses this
            // output with Convert.ToInt64, so there it fails into that method's catch unless only
            // a number remains.
            return Regex.Replace((string)value, ResourceLookup.GetString(2886), "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string MatchFirstValue(object input)
        {
            string pattern = ResourceLookup.GetString(2902);
            // Returns the first match of the key-2902 pattern, ignoring case, with ^ and $
            // matching at each line. With no match, Value is "".
            Match m = Regex.Match((string)input, pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            return m.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReplaceByPattern(object input)
        {
            // Uses the same pattern key as MatchFirstValue but without IgnoreCase or Multiline, so
            // the text it removes can differ from what MatchFirstValue finds.
            string pattern = ResourceLookup.GetString(2902);
            Regex r = new Regex(pattern);
            return r.Replace((string)input, "");
        }

        //只保留数字和字母
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SplitCamelCase(object str)
        {
            // A letter passes only if it is upper or lower case, so letters without case, such as
            // Chinese characters, are dropped. For example, "A-b 3中" gives "Ab3".
            char[] strchar = ((string)str).ToCharArray();
            List<char> list = new List<char>();
            for (int i = 0; i < strchar.Length; i++)
            {
                if (char.IsNumber(strchar[i]) || char.IsUpper(strchar[i]) || char.IsLower(strchar[i]))
                {
                    list.Add(strchar[i]);
                }
            }
            if (list.Count > 0)
            {
                return new string(list.ToArray());
            }
            return "";
        }

        //检查密码格式错误
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckPassword(object pwd, bool checkEasyKey)
        {
            // With checkEasyKey false, the key-2938 pattern is tested once against the whole
            // string, so an unanchored pattern passes if it matches anywhere.
            string check = ResourceLookup.GetString(2938);
            if (!checkEasyKey)
            {
                return Regex.IsMatch((string)pwd, check);
            }
            // Each character must match the pattern on its own. An empty pwd returns true because
            // the loop never runs.
            for (int i = 0; i < ((string)pwd).Length; i++)
            {
                string c = ((string)pwd).Substring(i, 1);
                if (!Regex.IsMatch(c, check))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 计算简单密码，统计匹配的字符数
        /// </summary>
        /// <param name="pwd"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountMatches(object pwd)
        {
            // Counts the characters that match the key-2938 pattern on their own.
            // CheckPassword(pwd, true) is true exactly when this count equals pwd.Length.
            int check_num = 0;
            string check = ResourceLookup.GetString(2938);
            for (int i = 0; i < ((string)pwd).Length; i++)
            {
                string c = ((string)pwd).Substring(i, 1);
                if (Regex.IsMatch(c, check))
                {
                    check_num++;
                }
            }
            return check_num;
        }


        //计算复杂密码，检查不同字符数
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountCharOccurrences(object pwd, object characters)
        {
            // For example, pwd "aab1" with characters "ab" gives 3. Empty characters gives 0.
            int length = 0;
            string pwdText = (string)pwd;
            // Counts every position whose character occurs in characters, so repeated characters
            // count each time.
            for (int i = 0; i < pwdText.Length; i++)
            {
                char pwdchar = pwdText[i];
                if (((string)characters).IndexOf(pwdchar) != -1)
                {
                    length++;
                }
            }
            return length;
        }
        #endregion

        #region 字符串转换
        //按文件名排序
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<string> SortByFileName(List<string> list)
        {
            // table maps each sort key back to its original path. nullist holds the keys that are
            // sorted.
            Hashtable table = new Hashtable();
            List<string> nullist = new List<string>();
            foreach (string txt in list)
            {
                string txt2 = txt;
                // Only the part after the last '\\' is used, so folders do not affect the order.
                if (txt.IndexOf('\\') != -1)
                {
                    txt2 = txt.Substring(txt.LastIndexOf('\\') + 1);
                }
                string value = RemoveIllegalChars(txt2);
                // Keys shorter than 10 characters get key-2860 strings added in front. Longer keys
                // are neither padded nor cut.
                while (value.Length < 10)
                {
                    value = ResourceLookup.GetString(2860) + value;
                }
                // A key already taken gets a space appended so each path keeps its own entry.
                while (table.ContainsKey(value))
                {
                    value += " ";
                }
                // Equal paths both get an entry and both appear in the output.
                nullist.Add(value);
                table.Add(value, txt);

            }
            List<string> sortlist = new List<string>();
            // List<string>.Sort uses the default string comparer, which is culture-sensitive.
            nullist.Sort();
            for (int i = 0; i < nullist.Count; i++)
            {
                string nullstr = nullist[i];
                // Maps each sorted key back to the full path it came from.
                string orderstr = table[nullstr].ToString();
                sortlist.Add(orderstr);
            }
            return sortlist;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsWideChar(object str)
        {
            // Only code units above 255 count, so U+00FF is not wide here. An empty string returns
            // false.
            char[] strchar = ((string)str).ToCharArray();
            for (int i = 0; i < strchar.Length; i++)
            {
                char c = strchar[i];
                if (c > 255)
                {
                    return true;
                }
            }
            return false;
        }

        //是否都为数字
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsDigit(object str)
        {
            // Returns true only if every character passes char.IsNumber. An empty string returns
            // true, and "12a" returns false.
            string text = (string)str;
            for (int i = 0; i < text.Length; i++)
            {
                if (!char.IsNumber(text[i]))
                {
                    return false;
                }
            }
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MatchesDefaultPattern(object str)
        {
            // Tests the key-2972 pattern. Regex.IsMatch succeeds on a match anywhere unless the
            // pattern is anchored.
            return Regex.IsMatch((string)str, ResourceLookup.GetString(2972));
        }


        /// <summary>
        /// 提取方括号内的文本
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ExtractSquareBracketed(object str)
        {
            // Splitting on both '[' and ']' also produces the pieces outside the brackets. Each
            // piece is kept only if the piece wrapped in the key-3110 and key-3116 strings appears
            // in the original text. A piece that occurs twice is added twice.
            var texts = ((string)str).Split('[', ']');
            var list = new List<string>();
            foreach (var item in texts)
            {
                var newitem = string.Concat(ResourceLookup.GetString(3110), item, ResourceLookup.GetString(3116));
                if (((string)str).IndexOf(newitem) != -1)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ExtractLenticularBracketed(object str)
        {
            // Same test as ExtractSquareBracketed, splitting on the lenticular brackets and
            // wrapping with the key-3122 and key-3128 strings.
            var texts = ((string)str).Split('【', '】');
            var list = new List<string>();
            foreach (var item in texts)
            {
                var newitem = string.Concat(ResourceLookup.GetString(3122), item, ResourceLookup.GetString(3128));
                if (((string)str).IndexOf(newitem) != -1)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ExtractCurlyBraced(object str)
        {
            // Same test, splitting on '{' and '}' and wrapping with the key-3134 and key-3140
            // strings, the same pair FormatWithPlaceholders uses.
            var texts = ((string)str).Split('{', '}');
            var list = new List<string>();
            foreach (var item in texts)
            {
                var newitem = string.Concat(ResourceLookup.GetString(3134), item, ResourceLookup.GetString(3140));
                if (((string)str).IndexOf(newitem) != -1)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ExtractAngleBracketed(object str)
        {
            // Same test, splitting on '<' and '>' and wrapping with the key-3146 and key-3152
            // strings.
            var texts = ((string)str).Split('<', '>');
            var list = new List<string>();
            foreach (var item in texts)
            {
                var newitem = string.Concat(ResourceLookup.GetString(3146), item, ResourceLookup.GetString(3152));
                if (((string)str).IndexOf(newitem) != -1)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ExtractQuotedStrings(object str)
        {
            char c = '"';
            var list = new List<string>();
            // Takes the text between the first quote and the next one, then recurses on what
            // follows the closing quote. For example, x "a" y "b" z gives "a" and "b". A final
            // unmatched quote is ignored, so "a" "b gives only "a", and "" adds an empty string.
            int f = ((string)str).IndexOf(c);
            if (f >= 0 && f < ((string)str).Length)
            {
                var b = ((string)str).Substring(f + 1);
                int b1 = b.IndexOf(c);
                if (b1 >= 0 && b1 < b.Length)
                {
                    list.Add(b.Remove(b1));

                    b = b.Substring(b1 + 1);

                    if (b.IndexOf(c) >= 0)
                    {
                        var subList = ExtractQuotedStrings(b);
                        if (subList != null && subList.Count > 0)
                        {
                            list.AddRange(subList.ToArray());
                        }
                    }

                }
            }
            return list;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SplitAndGetPart(object str, object input, object groupindex)
        {
            char[] splitChars = new char[1];
            // The separator is the first character of input. An empty input throws
            // IndexOutOfRangeException, which is not caught.
            splitChars[0] = ((string)input)[0];
            // A separator longer than one character is first replaced by the key-2872 string, and
            // the text is then split on '∴'. If str already contains '∴', a long separator falls
            // back to splitting on its first character only.
            if (((string)input).Length > 1 && ((string)str).IndexOf('∴') == -1)
            {
                str = ((string)str).Replace((string)input, ResourceLookup.GetString(2872));
                splitChars[0] = '∴';
            }
            string[] parts = ((string)str).Split(splitChars);
            int index = 1;
            try
            {
                // A null groupindex converts to 0 and text that is not a number keeps 1, so both
                // select the first part.
                index = Convert.ToInt32((string)groupindex);
            }
            catch { }
            if (index == 0)
            {
                index = 1;
            }
            // Positive indexes count from 1: "a,b,c" with "," and "2" gives "b". Negative indexes
            // count from the end: "-1" gives 3 + (-1) = 2, which is "c", while "-4" and "5" give
            // "".
            if (index >= 1)
            {
                if (index <= parts.Length)
                {
                    return parts[index - 1];
                }
                return "";
            }
            index = parts.Length + index;
            if (index < 0 || index >= parts.Length)
            {
                return "";
            }
            return parts[index];
        }
        #endregion

        /// <summary>
        /// 调试模式下显示信息
        /// </summary>
        /// <param name="str"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowMessage(object str)
        {
            // Shown only when SettingsStore reports debug mode. MessageBox.Show blocks until the
            // user closes the box.
            if (WindowLayoutTools.SettingsStore.GetDebugEnabled())
            {
                MessageBox.Show(ResourceLookup.GetString(3158) + (string)str);
            }
        }

        #region log
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool WriteLinesToFile(object path, object lines)
        {
            // An empty path falls back to the executable's folder joined with the key-3180 string.
            // A null path throws NullReferenceException.
            if (((string)path).Length == 0)
            {
                path = WindowLayoutTools.SettingsStore.GetExecutableDirectory() + ResourceLookup.GetString(3180);
            }
            FileMode fileMode = FileMode.Append;
            if (!File.Exists((string)path))
            {
                fileMode = FileMode.Create;
            }
            FileStream fs = File.Open((string)path, fileMode, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextWriter writer = new StreamWriter(fs);
            try
            {
                // The cast to string[] happens inside the try. A wrong type, or a failure part-way
                // through, is swallowed, leaving whatever was written so far, and the writer is
                // still closed.
                foreach (string s in (string[])lines)
                {
                    writer.WriteLine(s);
                }
            }
            catch
            {

            }
            writer.Close();
            writer.Dispose();
            fs.Close();
            fs.Dispose();
            // Returns true even when the catch ran.
            return true;
        }

        /// <summary>
        /// 写入一行文本到文件
        /// </summary>
        /// <param name="body"></param>
        /// <param name="splitChar"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool WriteLineToFile(object body, object splitChar)
        {
            // body is passed on as the file path, and splitChar becomes the only line written.
            string[] array = new string[1];
            array[0] = (string)splitChar;
            return WriteLinesToFile(body, array);
        }

        #endregion

        #region 高级编辑用的字符串加工
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatWithPlaceholders(object str, int level)
        {
            string text = (string)str;
            if (text.Length == 0)
            {
                return text;
            }
            // On the first call only, the presence of full-width braces is logged with a
            // timestamp.
            if (!braceNoticeShown)
            {
                if (text.IndexOf('｛') != -1 || text.IndexOf('｝') != -1)
                {
                    WindowHelper.LogTimestamp(ResourceLookup.GetString(3204));
                }
                braceNoticeShown = true;
            }

            // These are the same key-3134 and key-3140 strings that wrap pieces in
            // ExtractCurlyBraced.
            int num_left = text.IndexOf(ResourceLookup.GetString(3134));
            int num_right = text.IndexOf(ResourceLookup.GetString(3140));
            if (num_left >= 0 && num_right > 0 && num_right > num_left)
            {
                //获取最里面的{}
                string[] texts = text.Split('{', '}');
                // Length 3 means the text contains exactly two of '{' and '}' in total. Only then
                // is the middle piece adjusted on its own and rebuilt between the two resource
                // strings, leaving the outer text as it was. Other counts fall through and adjust
                // the whole text.
                if (texts.Length == 3)//未完成的文本不处理
                {
                    texts[1] = FormatWithPlaceholders(texts[1], level);
                    string[] array = new string[5];
                    array[0] = texts[0];
                    array[1] = ResourceLookup.GetString(3134);
                    array[2] = texts[1];
                    array[3] = ResourceLookup.GetString(3140);
                    array[4] = texts[2];
                    return string.Concat(array);
                }
            }

            string result;
            try
            {
                string digits = RemoveIllegalChars(text);
                bool hasPrefix = false;
                // When the digits start with the key-2860 string, the key-3312 string is put in
                // front before parsing, and two characters are cut from the front of the sum
                // afterwards.
                if (digits.StartsWith(ResourceLookup.GetString(2860)))
                {
                    hasPrefix = true;
                    digits = ResourceLookup.GetString(3312) + digits;
                }
                long value = Convert.ToInt64(digits) + level;
                string valueText = value.ToString();
                if (hasPrefix)
                {
                    valueText = valueText.Substring(2);
                }
                char[] newChars = valueText.ToCharArray();
                char[] chars = text.ToCharArray();
                int count = 0;
                // Writes the new number into the text's digit positions from the right, leaving
                // other characters in place. If RemoveIllegalChars reduces "x12y3" to "123" and
                // level is 5, the sum is 128 and the text becomes "x12y8". Digits of the new
                // number that have no position left are dropped, and extra old positions keep
                // their digits.
                for (int i = chars.Length - 1; i >= 0; i--)
                {
                    if (!char.IsNumber(chars[i]))
                    {
                        continue;
                    }
                    count++;
                    if (newChars.Length - count < 0)
                    {
                        continue;
                    }
                    if (newChars[newChars.Length - count] == chars[i])
                    {
                        continue;
                    }
                    chars[i] = newChars[newChars.Length - count];
                }
                result = new string(chars);
            }
            catch (Exception e)
            {
                // A parse failure or an overflow shows a message with the text, the level and the
                // error, and the text is returned unchanged.
                string[] array = new string[6];
                array[0] = ResourceLookup.GetString(3320);
                array[1] = text;
                array[2] = ResourceLookup.GetString(36);
                array[3] = level.ToString();
                array[4] = ResourceLookup.GetString(3340);
                array[5] = e.Message;
                WindowHelper.ShowMessage(string.Concat(array));
                result = text;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PadLeftTo(object insideStr, int level)
        {
            // Adds key-2860 strings in front until the length reaches level. A level at or below
            // the current length returns the text unchanged.
            while (((string)insideStr).Length < level)
            {
                insideStr = ResourceLookup.GetString(2860) + (string)insideStr;
            }
            return (string)insideStr;
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReplaceIllegalFileNameChars(object str)
        {
            string text = (string)str;
            // Every *, /, ?, <, >, : and " becomes a full-width or look-alike character, and \
            // becomes '-'. Opening and closing double quotes both become the left curly quote.
            if (text.IndexOf('*') != -1)
            {
                text = text.Replace('*', '×');
            }
            if (text.IndexOf('/') != -1)
            {
                text = text.Replace('/', '／');
            }
            if (text.IndexOf('\\') != -1)
            {
                text = text.Replace('\\', '-');
            }
            if (text.IndexOf('?') != -1)
            {
                text = text.Replace('?', '？');
            }
            if (text.IndexOf('<') != -1)
            {
                text = text.Replace('<', '《');
            }
            if (text.IndexOf('>') != -1)
            {
                text = text.Replace('>', '》');
            }
            if (text.IndexOf(':') != -1)
            {
                text = text.Replace(':', '：');
            }
            if (text.IndexOf('"') != -1)
            {
                text = text.Replace('"', '“');
            }
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string StripBracketPrefix(object str)
        {
            string text = (string)str;
            // When the text starts with the key-18 string, the first two characters are kept and
            // the key-3356 string is replaced after them. A text shorter than two characters makes
            // Substring throw, and that is not caught.
            if (text.StartsWith(ResourceLookup.GetString(18)))
            {
                return text.Substring(0, 2) + text.Substring(2).Replace(ResourceLookup.GetString(3356), ResourceLookup.GetString(18));
            }
            // TrimEnd with an empty array trims whitespace. Text that does not end with the
            // key-3116 string gets the same replacement everywhere and is returned.
            if (!text.TrimEnd(new char[0]).EndsWith(ResourceLookup.GetString(3116)))
            {
                return text.Replace(ResourceLookup.GetString(3356), ResourceLookup.GetString(18));
            }
            if (text.IndexOf(ResourceLookup.GetString(3110)) != -1)
            {
                List<string> texts = ExtractSquareBracketed(text);
                if (texts.Count > 0)
                {
                    // Cuts from the last '[' to the end. This branch makes no key-3356
                    // replacement.
                    text = text.Remove(text.LastIndexOf('['));
                }
            }
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string[] ParsePathParts(object path)
        {
            // The result holds the folder (without a trailing backslash), the name and the
            // extension (with its dot). Each starts as "", and an exception keeps the parts filled
            // so far. Only '\\' counts as a separator.
            string[] filenameArray = new string[3];
            filenameArray[0] = "";
            filenameArray[1] = "";
            filenameArray[2] = "";
            try
            {
                string str = (string)path;
                if (str.IndexOf('\\') != -1)
                {
                    filenameArray[0] = str.Remove(str.LastIndexOf('\\'));
                    str = str.Substring(str.LastIndexOf('\\') + 1);
                }
                filenameArray[1] = str;
                if (str.IndexOf('.') != -1)
                {
                    string[] texts = str.Split(new char[] { '.' });
                    string fileex = texts[texts.Length - 1];
                    // A bracketed tail on the last dot piece is removed for the test only. The
                    // stored extension is still cut from str, so it keeps whatever followed '['.
                    if (fileex.EndsWith(ResourceLookup.GetString(3116)) && fileex.IndexOf('[') != -1)
                    {
                        fileex = fileex.Remove(fileex.IndexOf('['));
                    }
                    // The last dot piece counts as an extension only if it is shorter than 10
                    // characters and has no code unit above 255. So "v1.2 final" splits into "v1"
                    // and ".2 final", while a longer or wide tail stays in the name.
                    if (!ContainsWideChar(fileex) && fileex.Length < 10)
                    {
                        filenameArray[1] = str.Remove(str.LastIndexOf('.'));
                        filenameArray[2] = str.Substring(str.LastIndexOf('.'));
                    }
                }
            }
            catch
            {
            }
            return filenameArray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureDirectoryExists(object path)
        {
            try
            {
                // path is treated as a file path, so its last segment is not created. For a bare
                // file name the directory is an empty string, CreateDirectory rejects it, and the
                // catch reports the error.
                string directory = System.IO.Path.GetDirectoryName((string)path);
                if (!System.IO.Directory.Exists(directory))
                {
                    System.IO.Directory.CreateDirectory(directory);
                }
            }
            catch (Exception ee)
            {
                WindowHelper.ShowMessage(ResourceLookup.GetString(3364) + ee.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetCommonDirectory(List<string> files)
        {
            if (files == null)
            {
                // A null list is logged and gives "". An empty list skips the loop and also ends
                // as "".
                WindowHelper.AddLine(ResourceLookup.GetString(3382));
                return "";
            }
            else
            {
                char[] trimChars = new char[1];
                trimChars[0] = '\\';
                string directory = "";
                try
                {
                    foreach (var item in files)
                    {
                        if (directory.Length == 0)
                        {
                            // The first item sets the prefix to everything up to and including its
                            // last '\\'. An item with no backslash gives "", so the next item
                            // starts over.
                            directory = item.Remove(item.LastIndexOf('\\') + 1);
                        }
                        else
                        {
                            // StartsWith(string) is culture-sensitive and case-sensitive, so paths
                            // that differ only in letter case count as different.
                            if (!item.StartsWith(directory))
                            {
                                directory = directory.TrimEnd(trimChars);
                                // Drops one trailing segment at a time until the item starts with
                                // the shortened folder plus the key-18 string. If no backslash is
                                // left, directory stays as the first segment without that string,
                                // and later items are compared against it.
                                while (directory.IndexOf('\\') != -1)
                                {
                                    directory = directory.Remove(directory.LastIndexOf('\\'));
                                    if (item.StartsWith(directory + ResourceLookup.GetString(18)))
                                    {
                                        directory = directory + ResourceLookup.GetString(18);
                                        break;
                                    }

                                }
                            }
                        }
                    }
                }
                catch (Exception ee)
                {
                    WindowHelper.ShowMessage(ResourceLookup.GetString(3452) + ee.Message);
                }
                // A result of two characters or fewer, such as a bare drive, is returned as "".
                if (directory.Length <= 2)
                {
                    directory = "";
                }
                return directory;

            }

        }

        /// <summary>
        /// 获取不重复的文件名
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildSummaryText(object path)
        {
            // A path that does not exist is returned as is.
            if (!File.Exists((string)path))
            {
                return (string)path;
            }
            string[] parts = ParsePathParts(path);
            // Tries numbers 2 to 99 between the name and the extension, using the key-3498 and
            // key-3504 strings around the number, and returns the first candidate that does not
            // exist. If all 98 exist, the original path is returned even though it exists.
            for (int index = 2; index < 100; index++)
            {
                string[] array = new string[7];
                array[0] = parts[0];
                array[1] = ResourceLookup.GetString(18);
                array[2] = parts[1];
                array[3] = ResourceLookup.GetString(3498);
                array[4] = index.ToString();
                array[5] = ResourceLookup.GetString(3504);
                array[6] = parts[2];
                string newPath = string.Concat(array);
                if (!File.Exists(newPath))
                {
                    return newPath;
                }
            }
            return (string)path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double TruncateToStep(double value, double step)
        {
            double result;
            try
            {
                // Converting a double to decimal throws OverflowException for NaN or very large
                // values. The catch then returns value unchanged. decimal.ToString follows the
                // current culture, so pointIndex is -1 where the separator is not '.'.
                decimal decimalValue = (decimal)value;
                string text = decimalValue.ToString();
                int pointIndex = text.IndexOf('.');
                // Tries shorter and shorter tails of the decimal text of value. The first tail
                // whose number is smaller than step is subtracted once, and the loop stops.
                for (int i = 1; i < text.Length; i++)
                {
                    string tail = text.Substring(i);
                    if (pointIndex >= 0 && i > pointIndex)
                    {
                        // Past the point, the tail has lost its '.', so the key-3510 string and (i
                        // - pointIndex - 1) key-2860 strings are put in front of it before
                        // parsing.
                        string prefix = ResourceLookup.GetString(3510);
                        int zeroCount = i - pointIndex - 1;
                        for (int j = 0; j < zeroCount; j++)
                        {
                            prefix = prefix + ResourceLookup.GetString(2860);
                        }
                        tail = prefix + tail;
                    }
                    double tailValue = Convert.ToDouble(tail);
                    // Trace with 12.34 and step 1, under a culture whose separator is '.': the
                    // text is "12.34" with the point at 2. i=1 gives 2.34, which is not below 1.
                    // i=2 gives ".34", which is 0.34, so 12.34 - 0.34 is returned. If no tail is
                    // below step, value is returned unchanged.
                    if (tailValue < step)
                    {
                        value -= tailValue;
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
    }
}
