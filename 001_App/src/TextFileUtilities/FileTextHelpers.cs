/*
 * Provides file and text helpers: whole-file byte and text reads and writes, line and
 * display-width splitting, regex cleanup and counting, and path splitting, sorting and renaming.
 * Every regex pattern here comes from ResourceAccess.ResourceStrings. Most methods work only on
 * their parameters. The one piece of shared state is the static templateValues table, which
 * ApplyTemplate fills on first use and keeps for later calls. Some helpers build on others:
 * FormatNameParts uses SplitPathParts, which uses HasWideChars, and SortByFileName builds its keys
 * with RemovePatternMatches. Files are opened with FileShare.ReadWrite, which lets other handles
 * read and write the same file while it is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TextFileUtilities {
    internal partial class FileTextHelpers {
        /// <summary>
        /// Cache for ApplyTemplate. It is null until ApplyTemplate's first call, then holds the
        /// object returned by KeyValueStore.LoadTable, which is cast to Hashtable on each use;
        /// nothing here clears or reloads it.
        /// </summary>
        private static object templateValues;

        /// <summary>
        /// Each instance calls Startup.AppStartup.Initialize again, after the static constructor
        /// has already called it once.
        /// </summary>
        internal FileTextHelpers() {
            Startup.AppStartup.Initialize();
        }

        /// <summary>
        /// Runs once, before the first use of any static or instance member, calling
        /// Bootstrap.StaticInitializer.Initialize before Startup.AppStartup.Initialize.
        /// </summary>
        static FileTextHelpers() {
            Bootstrap.StaticInitializer.Initialize();
            Startup.AppStartup.Initialize();
        }

        /// <summary>
        /// FileMode.Create truncates an existing file or makes a new one, so the file ends up
        /// holding exactly data. Any exception, including a null data array or a path that can't be
        /// opened, is reported as false.
        /// </summary>
        internal bool TryWriteBytes(string path, byte[] data) {
            try {
                Stream stream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                stream.Write(data, 0, data.Length);
                stream.Flush();
                stream.Dispose();
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Writes only the first length bytes of data. A length larger than data.Length, or a
        /// negative one, makes Write throw, which the catch reports as false.
        /// </summary>
        internal bool TryWriteBytesWithLength(string path, byte[] data, int length) {
            try {
                Stream stream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                stream.Write(data, 0, length);
                stream.Flush();
                stream.Dispose();
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Returns null for a missing file and the whole file for an existing one. Whenever an
        /// exception is thrown it returns a one-element byte array, so only null tells a missing
        /// file apart.
        /// </summary>
        internal byte[] ReadFileBytes(string path) {
            try {
                FileInfo info = new FileInfo(path);
                if (!info.Exists) {
                    return null;
                }
                // Convert.ToInt32 throws OverflowException for a file longer than int.MaxValue
                // bytes, and the catch below turns that into the one-byte result.
                int length = Convert.ToInt32(info.Length);
                FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] buffer = new byte[length];
                // The buffer is sized to the length found above and filled with a single Read
                // call.
                stream.Read(buffer, 0, buffer.Length);
                stream.Dispose();
                return buffer;
            } catch {
                return new byte[1];
            }
        }

        /// <summary>
        /// Encodes text with source, converts the bytes with Encoding.Convert and decodes them with
        /// target. Characters that target can't represent therefore go through target's fallback.
        /// </summary>
        internal string ConvertEncoding(string text, Encoding source, Encoding target) {
            byte[] sourceBytes = source.GetBytes(text.ToCharArray());
            byte[] targetBytes = Encoding.Convert(source, target, sourceBytes);
            return target.GetString(targetBytes);
        }

        /// <summary>
        /// A missing file gives an empty string; other open or read errors propagate. This
        /// StreamReader constructor still checks for a byte order mark, so a file starting with one
        /// is decoded by that mark, and Encoding.Default applies only otherwise.
        /// </summary>
        internal string ReadFileText(string path) {
            FileInfo info = new FileInfo(path);
            if (!info.Exists) {
                return "";
            }
            FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            TextReader reader = new StreamReader(stream, Encoding.Default);
            string text = reader.ReadToEnd();
            reader.Close();
            reader.Dispose();
            stream.Close();
            stream.Dispose();
            return text;
        }

        /// <summary>
        /// Works like ReadFileText but decodes with the given encoding, which is again overridden
        /// by a byte order mark at the start of the file.
        /// </summary>
        internal string ReadFileTextWithEncoding(string path, Encoding encoding) {
            FileInfo info = new FileInfo(path);
            if (!info.Exists) {
                return "";
            }
            FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            TextReader reader = new StreamReader(stream, encoding);
            string text = reader.ReadToEnd();
            reader.Close();
            reader.Dispose();
            stream.Close();
            stream.Dispose();
            return text;
        }

        /// <summary>
        /// Reads raw bytes and decodes them as UTF-8. Encoding.UTF8.GetString keeps a leading byte
        /// order mark in the result as U+FEFF. A missing file or a read failure gives an empty
        /// string, but Convert.ToInt32 on an oversized length throws before the try.
        /// </summary>
        internal string ReadFileUtf8(string path) {
            if (!File.Exists(path)) {
                return "";
            }
            FileInfo info = new FileInfo(path);
            int length = Convert.ToInt32(info.Length);
            byte[] buffer = new byte[length];
            try {
                FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                stream.Read(buffer, 0, buffer.Length);
                stream.Dispose();
            } catch {
                return "";
            }
            return Encoding.UTF8.GetString(buffer);
        }

        /// <summary>
        /// StreamReader.ReadLine strips the line endings. With keepEmptyLines false, only
        /// zero-length lines are dropped; lines made of spaces or tabs are kept.
        /// </summary>
        internal List<string> ReadLines(string path, Encoding encoding, bool keepEmptyLines) {
            List<string> lines = new List<string>();
            // A missing file gives one empty entry. Lines read from an existing file start at
            // index 0.
            lines.Add("");
            FileInfo info = new FileInfo(path);
            if (!info.Exists) {
                return lines;
            }
            // Removing the placeholder means an existing but empty file gives an empty list.
            lines.Clear();
            if (encoding == null) {
                // A null encoding falls back to the encoding whose name is resource string 17716,
                // looked up with Encoding.GetEncoding.
                encoding = Encoding.GetEncoding(ResourceAccess.ResourceStrings.GetString(17716));
            }
            FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            TextReader reader = new StreamReader(stream, encoding);
            string line = reader.ReadLine();
            while (line != null) {
                if (line.Length == 0) {
                    if (keepEmptyLines) {
                        lines.Add(line);
                    }
                } else {
                    lines.Add(line);
                }
                line = reader.ReadLine();
            }
            reader.Close();
            reader.Dispose();
            stream.Close();
            stream.Dispose();
            return lines;
        }

        /// <summary>
        /// Passing null makes WriteTextWithEncoding use StreamWriter's default encoding, UTF-8
        /// without a byte order mark.
        /// </summary>
        internal bool WriteText(string path, string text) {
            return WriteTextWithEncoding(path, text, null);
        }

        /// <summary>
        /// Creates any missing parent directory first. It then truncates or creates the file and
        /// writes text followed by a line terminator, so the file always ends in a newline. It
        /// returns true whenever it returns at all, because open or write errors throw instead.
        /// </summary>
        internal bool WriteTextWithEncoding(string path, string text, Encoding encoding) {
            string directory = Path.GetDirectoryName(path);
            // For a bare file name, Path.GetDirectoryName gives an empty string, so
            // CreateDirectory is skipped.
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory)) {
                Directory.CreateDirectory(directory);
            }
            FileStream stream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextWriter writer;
            if (encoding == null) {
                writer = new StreamWriter(stream);
            } else {
                writer = new StreamWriter(stream, encoding);
            }
            writer.WriteLine(text);
            writer.Close();
            writer.Dispose();
            stream.Close();
            stream.Dispose();
            return true;
        }

        /// <summary>
        /// Writes text plus a line terminator with StreamWriter's default encoding. Errors
        /// propagate, and the return value is always true.
        /// </summary>
        internal bool AppendText(string path, string text) {
            // FileMode.Append is only allowed together with FileAccess.Write, which is why the
            // file is opened write-only below.
            FileMode mode = FileMode.Append;
            if (!File.Exists(path)) {
                mode = FileMode.Create;
            }
            FileStream stream = File.Open(path, mode, FileAccess.Write, FileShare.ReadWrite);
            TextWriter writer = new StreamWriter(stream);
            writer.WriteLine(text);
            writer.Close();
            writer.Dispose();
            stream.Close();
            stream.Dispose();
            return true;
        }

        /// <summary>
        /// With append false the file is always truncated. With append true it is extended, or
        /// created if missing. Unlike AppendText, the caller chooses the encoding.
        /// </summary>
        internal void WriteTextAppendable(string path, string text, bool append, Encoding encoding) {
            FileMode mode = FileMode.Append;
            if (!append || !File.Exists(path)) {
                mode = FileMode.Create;
            }
            FileStream stream = File.Open(path, mode, FileAccess.Write, FileShare.ReadWrite);
            TextWriter writer = new StreamWriter(stream, encoding);
            writer.WriteLine(text);
            writer.Close();
            writer.Dispose();
            stream.Close();
            stream.Dispose();
        }

        /// <summary>
        /// Counts each char with code 255 or higher as two columns and every other char as one.
        /// Example: "ab中" gives 1 + 1 + 2 = 4.
        /// </summary>
        internal int GetDisplayWidth(string text) {
            char[] chars = text.ToCharArray();
            int width = 0;
            for (int i = 0; i < chars.Length; i++) {
                if (Convert.ToInt32(chars[i]) >= 255) {
                    width += 2;
                } else {
                    width++;
                }
            }
            return width;
        }

        /// <summary>
        /// Pads the default ToString text of value to at least decimals digits after a '.'. With no
        /// '.', it appends the resource 19866 string and then decimals copies of the resource 1770
        /// string. With a '.', it appends the 1770 string once per missing digit. Digits beyond
        /// decimals are kept, so nothing is rounded or cut.
        /// </summary>
        internal string FormatDecimal(double value, int decimals) {
            string text = value.ToString();
            int dotIndex = text.IndexOf('.');
            if (dotIndex < 0) {
                text += ResourceAccess.ResourceStrings.GetString(19866);
                for (int i = 0; i < decimals; i++) {
                    text += ResourceAccess.ResourceStrings.GetString(1770);
                }
            } else {
                string fraction = text.Substring(dotIndex + 1);
                for (int count = fraction.Length; count < decimals; count++) {
                    text += ResourceAccess.ResourceStrings.GetString(1770);
                }
            }
            return text;
        }

        /// <summary>
        /// Only decimals of 1 or 2 change the value. Any other count, or text that Convert.ToSingle
        /// can't parse, returns value unchanged through the final return.
        /// </summary>
        internal string RoundToDecimals(string value, int decimals) {
            try {
                if (decimals == 2) {
                    float number = Convert.ToSingle(value);
                    // Adds just under half a unit in the second decimal, away from zero, before
                    // the text is cut after two digits. Example: "1.234" becomes 1.23899999,
                    // printed about as "1.239" and cut to "1.23"; "1.236" prints about as "1.241"
                    // and is cut to "1.24".
                    number += number < 0 ? -0.00499999f : 0.00499999f;
                    string text = number.ToString();
                    try {
                        // If ToString yields no '.', for a whole number, nothing is removed, so
                        // the value comes back without decimals.
                        if (text.IndexOf('.') >= 0) {
                            // When fewer than two digits follow the '.', the index given to Remove
                            // is not inside the string and Remove throws. The empty catch then
                            // returns the printed number as it is.
                            text = text.Remove(text.IndexOf('.') + 3);
                        }
                    } catch {
                    }
                    return text;
                }
                if (decimals == 1) {
                    float number = Convert.ToSingle(value);
                    // Uses the same scheme for one decimal, with an offset just under 0.05.
                    // Example: "2.46" becomes about 2.51, which is cut to "2.5".
                    number += 0.04999999f;
                    string text = number.ToString();
                    try {
                        if (text.IndexOf('.') >= 0) {
                            text = text.Remove(text.IndexOf('.') + 2);
                        }
                    } catch {
                    }
                    return text;
                }
            } catch {
            }
            return value;
        }

        /// <summary>
        /// Counts widths as GetDisplayWidth does. Each time the running width reaches width, it
        /// appends the resource 1764 string and restarts the count, then splits the result on '∴'.
        /// A wide char can carry a segment past width: with width 3, "ab中d" reaches 4 at '中' before
        /// the break is added.
        /// </summary>
        internal string[] SplitByWidth(string text, int width) {
            char[] chars = text.ToCharArray();
            int lineWidth = 0;
            string result = "";
            for (int i = 0; i < chars.Length; i++) {
                if (Convert.ToInt32(chars[i]) >= 255) {
                    lineWidth += 2;
                } else {
                    lineWidth++;
                }
                result += chars[i].ToString();
                if (lineWidth >= width) {
                    result += ResourceAccess.ResourceStrings.GetString(1764);
                    lineWidth = 0;
                }
            }
            return result.Split(new char[] { '∴' });
        }

        /// <summary>
        /// Counts widths as GetDisplayWidth does and closes a segment once its width reaches width.
        /// Example: "abcde" with width 2 gives "ab", "cd", "e". An empty string gives an empty
        /// list, and a width of 1 or less makes every char its own segment.
        /// </summary>
        internal static List<string> SplitByDisplayWidth(object text, int width) {
            List<string> parts = new List<string>();
            int lineWidth = 0;
            string part = "";
            char[] chars = ((string)text).ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int code = Convert.ToInt32(chars[i]);
                if (code < 255) {
                    lineWidth++;
                } else {
                    lineWidth += 2;
                }
                part += chars[i].ToString();
                if (lineWidth >= width) {
                    lineWidth = 0;
                    parts.Add(part);
                    part = "";
                } else if (i == chars.Length - 1) {
                    parts.Add(part);
                }
            }
            return parts;
        }

        /// <summary>
        /// The line count is the line index of the character position just past the end of Text,
        /// plus one. Each entry runs from GetFirstCharIndexFromLine to the next Environment.NewLine
        /// or the end of Text. With skipEmpty true, zero-length entries are left out.
        /// </summary>
        internal List<string> GetTextBoxLines(TextBox textBox, bool skipEmpty) {
            List<string> lines = new List<string>();
            for (int lineCount = textBox.GetLineFromCharIndex(textBox.Text.Length) + 1, line = 0; line < lineCount; line++) {
                int start = textBox.GetFirstCharIndexFromLine(line);
                string text = textBox.Text.Substring(start);
                if (text.IndexOf(Environment.NewLine) != -1) {
                    text = text.Remove(text.IndexOf(Environment.NewLine));
                }
                if (!skipEmpty || text.Length != 0) {
                    lines.Add(text);
                }
            }
            return lines;
        }

        /// <summary>
        /// Removes every match of the regex in resource string 83954. ApplyTemplate uses it to
        /// clean each token before the lookup.
        /// </summary>
        internal static string StripMatchedPattern(object text) {
            return Regex.Replace((string)text, ResourceAccess.ResourceStrings.GetString(83954), "");
        }

        /// <summary>
        /// Returns the longest run of char.IsNumber characters at the end of the text, which
        /// includes other Unicode numerals. Example: "page042" gives "042", while "42a" and the
        /// empty string give "".
        /// </summary>
        internal static string GetTrailingDigits(object text) {
            string value = (string)text;
            string digits = "";
            for (int i = value.Length - 1; i >= 0; i--) {
                if (!char.IsNumber(value[i])) {
                    break;
                }
                digits = value.Substring(i);
            }
            return digits;
        }

        /// <summary>
        /// Deletes all matches of the resource 83962 regex. SortByFileName builds its sort keys
        /// from the result.
        /// </summary>
        internal static string RemovePatternMatches(object text) {
            return Regex.Replace((string)text, ResourceAccess.ResourceStrings.GetString(83962), "");
        }

        /// <summary>
        /// Returns the first match of the resource 83978 regex, ignoring case, with ^ and $ also
        /// matching at line breaks. Returns an empty string when nothing matches.
        /// </summary>
        internal static string FirstRegexMatch(object text) {
            string pattern = ResourceAccess.ResourceStrings.GetString(83978);
            Match match = Regex.Match((string)text, pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            return match.Value;
        }

        /// <summary>
        /// Uses the same pattern as FirstRegexMatch but without IgnoreCase or Multiline, so what it
        /// removes can differ from what FirstRegexMatch finds.
        /// </summary>
        internal static string RemoveAllMatches(object text) {
            string pattern = ResourceAccess.ResourceStrings.GetString(83978);
            Regex regex = new Regex(pattern);
            return regex.Replace((string)text, "");
        }

        /// <summary>
        /// With perCharacter false, the resource 84014 regex only has to match somewhere in the
        /// text. With true, every single character must match it on its own, so an empty string
        /// passes.
        /// </summary>
        internal static bool ValidateWithRegex(object text, bool perCharacter) {
            string value = (string)text;
            string pattern = ResourceAccess.ResourceStrings.GetString(84014);
            if (!perCharacter) {
                return Regex.IsMatch(value, pattern);
            }
            for (int i = 0; i < value.Length; i++) {
                string character = value.Substring(i, 1);
                if (!Regex.IsMatch(character, pattern)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Counts the characters that match the same resource 84014 pattern as ValidateWithRegex,
        /// each tested one at a time.
        /// </summary>
        internal static int CountMatches(object text) {
            string value = (string)text;
            int count = 0;
            string pattern = ResourceAccess.ResourceStrings.GetString(84014);
            for (int i = 0; i < value.Length; i++) {
                string character = value.Substring(i, 1);
                if (Regex.IsMatch(character, pattern)) {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Counts the positions in text whose char occurs anywhere in characters, and repeated
        /// chars count each time. Example: "banana" with "an" gives 5.
        /// </summary>
        internal static int CountCharsOf(object text, object characters) {
            int count = 0;
            string value = (string)text;
            for (int i = 0; i < value.Length; i++) {
                char character = value[i];
                if (((string)characters).IndexOf(character) != -1) {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Sorts by a key made from the file name after the last backslash. RemovePatternMatches
        /// strips the name, then the resource 1770 string is prepended until the key has at least
        /// 10 chars. keys.Sort uses the default string comparer. Paths that share a key stay
        /// together in their input order.
        /// </summary>
        internal List<string> SortByFileName(List<string> paths) {
            Hashtable pathsByKey = new Hashtable();
            List<string> keys = new List<string>();
            foreach (string path in paths) {
                string fileName = path;
                if (path.IndexOf('\\') != -1) {
                    fileName = path.Substring(path.LastIndexOf('\\') + 1);
                }
                string key = RemovePatternMatches(fileName);
                while (key.Length < 10) {
                    key = ResourceAccess.ResourceStrings.GetString(1770) + key;
                }
                // Paths whose file names reduce to the same key share one entry and keep their
                // input order.
                if (!pathsByKey.ContainsKey(key)) {
                    keys.Add(key);
                    pathsByKey.Add(key, new List<string>());
                }
                ((List<string>)pathsByKey[key]).Add(path);
            }
            List<string> sorted = new List<string>();
            keys.Sort();
            for (int i = 0; i < keys.Count; i++) {
                string key = keys[i];
                sorted.AddRange((List<string>)pathsByKey[key]);
            }
            return sorted;
        }

        /// <summary>
        /// True when any char has a code above 255; code 255 itself does not count here.
        /// </summary>
        internal static bool HasWideChars(object text) {
            char[] chars = ((string)text).ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                if (chars[i] > 255) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when every char passes char.IsNumber. "123" is true, "12a" is false, and the
        /// empty string is true.
        /// </summary>
        internal static bool ContainsDigit(object text) {
            string value = (string)text;
            for (int i = 0; i < value.Length; i++) {
                if (!char.IsNumber(value[i])) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the resource 84048 regex matches anywhere in text.
        /// </summary>
        internal static bool IsMatchPattern(object text) {
            return Regex.IsMatch((string)text, ResourceAccess.ResourceStrings.GetString(84048));
        }

        /// <summary>
        /// Splits on both '[' and ']' and keeps each piece that also occurs in text wrapped in the
        /// resource 14594 and 9040 strings. A piece that appears several times in the split is
        /// added each time.
        /// </summary>
        internal static List<string> ExtractBracketTokens(object text) {
            string[] parts = ((string)text).Split(new char[] { '[', ']' });
            List<string> tokens = new List<string>();
            foreach (string part in parts) {
                string wrapped = string.Concat(ResourceAccess.ResourceStrings.GetString(14594), part, ResourceAccess.ResourceStrings.GetString(9040));
                if (((string)text).IndexOf(wrapped) != -1) {
                    tokens.Add(part);
                }
            }
            return tokens;
        }

        /// <summary>
        /// Works like ExtractBracketTokens, splitting on '{' and '}' and testing for the resource
        /// 2118 and 2124 strings around each piece.
        /// </summary>
        internal static List<string> ExtractBraceTokens(object text) {
            string[] parts = ((string)text).Split(new char[] { '{', '}' });
            List<string> tokens = new List<string>();
            foreach (string part in parts) {
                string wrapped = string.Concat(ResourceAccess.ResourceStrings.GetString(2118), part, ResourceAccess.ResourceStrings.GetString(2124));
                if (((string)text).IndexOf(wrapped) != -1) {
                    tokens.Add(part);
                }
            }
            return tokens;
        }

        /// <summary>
        /// Splits on '@' and spaces, cleans each token with StripMatchedPattern and removes the
        /// resource 84228 marker, then looks the result up in the cached table. Each key found with
        /// a non-empty value is replaced everywhere in the running result, so later replacements
        /// act on text already changed by earlier ones.
        /// </summary>
        internal static string ApplyTemplate(object text) {
            string result = (string)text;
            string[] tokens = result.Split(new char[] { '@', ' ' });
            // The table is loaded only while the field is null, so every later call reuses the
            // first table loaded.
            if (templateValues == null) {
                KeyValueStores.KeyValueStore store = new KeyValueStores.KeyValueStore();
                templateValues = store.LoadTable(DOaGNsxwvtWEcqWXSv0.AppState.iokAswUSdn() + ResourceAccess.ResourceStrings.GetString(84186));
            }
            string marker = ResourceAccess.ResourceStrings.GetString(84228);
            foreach (string token in tokens) {
                string key = StripMatchedPattern(token);
                if (key.IndexOf(marker) != -1) {
                    key = key.Replace(marker, "");
                }
                Hashtable values = (Hashtable)templateValues;
                if (!values.ContainsKey(key)) {
                    continue;
                }
                string value = values[key].ToString();
                if (value.Length > 0) {
                    // Replaces the key text, not the whole token, so any characters that
                    // StripMatchedPattern removed from the token stay in the result.
                    result = result.Replace(key, value);
                }
            }
            return result;
        }

        /// <summary>
        /// Shows the message after the resource 84236 prefix in a modal MessageBox, but only when
        /// AppState.IsDebugMode returns true.
        /// </summary>
        internal static void ShowDebugMessage(object message) {
            if (DOaGNsxwvtWEcqWXSv0.AppState.IsDebugMode()) {
                MessageBox.Show(ResourceAccess.ResourceStrings.GetString(84236) + (string)message);
            }
        }

        /// <summary>
        /// An empty path falls back to AppState.iokAswUSdn() followed by resource 84258. If lines
        /// is not a string array, the cast throws inside the try, so the file is opened or created
        /// but nothing is written. The method still returns true, while errors opening the file
        /// propagate.
        /// </summary>
        internal static bool WriteLinesToFile(object path, object lines) {
            string filePath = (string)path;
            if (filePath.Length == 0) {
                filePath = DOaGNsxwvtWEcqWXSv0.AppState.iokAswUSdn() + ResourceAccess.ResourceStrings.GetString(84258);
            }
            FileMode mode = FileMode.Append;
            if (!File.Exists(filePath)) {
                mode = FileMode.Create;
            }
            FileStream stream = File.Open(filePath, mode, FileAccess.Write, FileShare.ReadWrite);
            TextWriter writer = new StreamWriter(stream);
            try {
                string[] allLines = (string[])lines;
                for (int i = 0; i < allLines.Length; i++) {
                    writer.WriteLine(allLines[i]);
                }
            } catch {
            }
            writer.Close();
            writer.Dispose();
            stream.Close();
            stream.Dispose();
            return true;
        }

        /// <summary>
        /// Wraps the line in a one-element string array, so the cast in WriteLinesToFile succeeds.
        /// </summary>
        internal static bool WriteSingleLineToFile(object path, object line) {
            return WriteLinesToFile(path, new string[] { (string)line });
        }

        /// <summary>
        /// Adds step to the number formed by the trailing digits and keeps their width. Example:
        /// "file009" with step 1 splits into "file" and "009", 9 + 1 = 10, and "10" is left-padded
        /// with the resource 1770 string to three chars. Text with no trailing digits comes back
        /// unchanged.
        /// </summary>
        internal static string IncrementTrailingNumber(object text, int step) {
            string value = (string)text;
            if (value.Length == 0) {
                return value;
            }
            int openIndex = value.IndexOf(ResourceAccess.ResourceStrings.GetString(2118));
            int closeIndex = value.IndexOf(ResourceAccess.ResourceStrings.GetString(2124));
            // When the resource 2118 and 2124 strings occur in that order and splitting on '{' and
            // '}' gives exactly three pieces, only the middle piece is incremented and the text is
            // rebuilt around it.
            if (openIndex >= 0 && closeIndex > 0 && closeIndex > openIndex) {
                string[] parts = value.Split(new char[] { '{', '}' });
                if (parts.Length == 3) {
                    parts[1] = IncrementTrailingNumber(parts[1], step);
                    return string.Concat(new string[] {
                        parts[0],
                        ResourceAccess.ResourceStrings.GetString(2118),
                        parts[1],
                        ResourceAccess.ResourceStrings.GetString(2124),
                        parts[2]
                    });
                }
            }
            // At most seven trailing digits are taken, because the count is checked after each
            // increment. With "x12345678" the digits are "2345678" and the prefix is "x1", so the
            // parsed number never exceeds 9999999 before step is added.
            int digitCount = 0;
            for (int i = value.Length - 1; i >= 0; i--) {
                if (!char.IsNumber(value[i])) {
                    break;
                }
                digitCount++;
                if (digitCount > 6) {
                    break;
                }
            }
            if (digitCount == 0) {
                return value;
            }
            string prefix = value.Substring(0, value.Length - digitCount);
            string digits = value.Substring(value.Length - digitCount);
            int number = Convert.ToInt32(digits) + step;
            string numberText = number.ToString();
            // A result with more digits than before, such as 999 + 1, is not cut back.
            while (numberText.Length < digits.Length) {
                numberText = ResourceAccess.ResourceStrings.GetString(1770) + numberText;
            }
            return prefix + numberText;
        }

        /// <summary>
        /// Replaces seven characters that Windows rejects in file names with lookalike characters,
        /// and backslash with '-'.
        /// </summary>
        internal static string SanitizeFileName(object name) {
            string value = (string)name;
            value = value.Replace('*', '×');
            value = value.Replace('/', '／');
            value = value.Replace('\\', '-');
            value = value.Replace('?', '？');
            value = value.Replace('<', '《');
            value = value.Replace('>', '》');
            value = value.Replace(':', '：');
            value = value.Replace('"', '“');
            return value;
        }

        /// <summary>
        /// Replaces every resource 71686 string with the resource 2002 string. When value starts
        /// with the 2002 string, its first two characters are copied unchanged and left out of the
        /// replacement.
        /// </summary>
        internal static string NormalizePathPrefix(object path) {
            string value = (string)path;
            string separator = ResourceAccess.ResourceStrings.GetString(2002);
            string doubled = ResourceAccess.ResourceStrings.GetString(71686);
            if (value.StartsWith(separator)) {
                return value.Substring(0, 2) + value.Substring(2).Replace(doubled, separator);
            }
            return value.Replace(doubled, separator);
        }

        /// <summary>
        /// Returns three strings that start out empty: the directory before the last backslash
        /// (without it), the base name, and the extension with its dot. Example: C:\docs\a.b.txt
        /// gives C:\docs, a.b and .txt. Any exception, such as a null path, leaves the parts not
        /// yet set empty.
        /// </summary>
        internal static string[] SplitPathParts(object path) {
            string[] parts = new string[3];
            parts[0] = "";
            parts[1] = "";
            parts[2] = "";
            try {
                string fileName = (string)path;
                if (fileName.IndexOf('\\') != -1) {
                    parts[0] = fileName.Remove(fileName.LastIndexOf('\\'));
                    fileName = fileName.Substring(fileName.LastIndexOf('\\') + 1);
                }
                parts[1] = fileName;
                if (fileName.IndexOf('.') != -1) {
                    string[] pieces = fileName.Split(new char[] { '.' });
                    string extension = pieces[pieces.Length - 1];
                    // The text after the last dot counts as an extension only when it is shorter
                    // than 10 chars and has no char above 255. Otherwise the whole name stays in
                    // the second slot and the third stays empty.
                    if (!HasWideChars(extension) && extension.Length < 10) {
                        parts[1] = fileName.Remove(fileName.LastIndexOf('.'));
                        parts[2] = fileName.Substring(fileName.LastIndexOf('.'));
                    }
                }
            } catch {
            }
            return parts;
        }

        /// <summary>
        /// Starts from the first path's folder, including its trailing backslash; example:
        /// C:\a\b\x.txt gives C:\a\b\. For a later path that doesn't start with it, the prefix is
        /// trimmed and shortened by one segment at a time until the path starts with it plus the
        /// resource 2002 string, which is then appended. An empty list gives an empty string.
        /// </summary>
        internal static string GetCommonDirectory(List<string> paths) {
            char[] separators = new char[] { '\\' };
            string common = "";
            foreach (string path in paths) {
                // A path with no backslash leaves the prefix empty, so the next path starts a new
                // prefix.
                if (common.Length == 0) {
                    common = path.Remove(path.LastIndexOf('\\') + 1);
                } else if (!path.StartsWith(common)) {
                    common = common.TrimEnd(separators);
                    while (common.IndexOf('\\') != -1) {
                        common = common.Remove(common.LastIndexOf('\\'));
                        if (path.StartsWith(common + ResourceAccess.ResourceStrings.GetString(2002))) {
                            common += ResourceAccess.ResourceStrings.GetString(2002);
                            break;
                        }
                    }
                }
            }
            return common;
        }

        /// <summary>
        /// Returns path unchanged when no file exists there. Otherwise it builds names from the
        /// directory, the resource 2002 string, the base name, resource 3876, a counter from 2 to
        /// 19, resource 3888 and the extension, and returns the first one that doesn't exist. If
        /// all 18 exist, the original path comes back.
        /// </summary>
        internal static string FormatNameParts(object path) {
            if (!File.Exists((string)path)) {
                return (string)path;
            }
            string[] parts = SplitPathParts(path);
            for (int index = 2; index < 20; index++) {
                string candidate = string.Concat(new string[] {
                    parts[0],
                    ResourceAccess.ResourceStrings.GetString(2002),
                    parts[1],
                    ResourceAccess.ResourceStrings.GetString(3876),
                    index.ToString(),
                    ResourceAccess.ResourceStrings.GetString(3888),
                    parts[2]
                });
                if (!File.Exists(candidate)) {
                    return candidate;
                }
            }
            return (string)path;
        }

        /// <summary>
        /// Converts value to decimal, whose text has no exponent, then subtracts one tail of that
        /// text. Example: 1234 with divisor 5 skips "234" and "34" and subtracts "4", giving 1230;
        /// 123 with divisor 50 subtracts "23", giving 100. With no smaller tail, or on any
        /// exception such as a value outside the decimal range, value comes back unchanged.
        /// </summary>
        internal static double ComputeModuloDecimal(double value, double divisor) {
            try {
                decimal exact = (decimal)value;
                string text = exact.ToString();
                int dotIndex = text.IndexOf('.');
                // Walks over ever-shorter tails of the value's decimal text and subtracts the
                // first tail, read as a number, that is smaller than divisor. Only one
                // subtraction is made.
                for (int start = 1; start < text.Length; start++) {
                    string tail = text.Substring(start);
                    if (dotIndex >= 0 && start > dotIndex) {
                        // Past the decimal point, the tail gets the resource 84328 prefix plus one
                        // resource 1770 string for each digit between the point and the tail.
                        string prefix = ResourceAccess.ResourceStrings.GetString(84328);
                        int zeroCount = start - dotIndex - 1;
                        for (int i = 0; i < zeroCount; i++) {
                            prefix += ResourceAccess.ResourceStrings.GetString(1770);
                        }
                        tail = prefix + tail;
                    }
                    double part = Convert.ToDouble(tail);
                    if (part < divisor) {
                        value -= part;
                        break;
                    }
                }
                return value;
            } catch {
                return value;
            }
        }
    }
}
