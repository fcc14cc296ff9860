/*
 * Handles paths and file names: it splits a path into folder, name and extension, normalises text
 * into a path and finds the common folder of many paths. It also picks unused file names, lists,
 * copies and compares files, and shows open-file and folder dialogs. Most methods take object
 * arguments and reach the framework through the cast-and-call wrappers of the same partial class,
 * so strings must be passed where strings are expected. ParseDirectorySpec is the hub: the join,
 * rename, numbering and name helpers call it through SplitDirectorySpec and reassemble its three
 * parts. Literal texts come from the string table by numeric id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace FileTools
{
    internal partial class FileHelper
    {
        // 字符串静态变量定义
        private static object ResourceText01;
        private static object ResourceText02;
        private static object ResourceText03;
        private static object ResourceText04;
        private static object ResourceText05;
        private static object ResourceText06;
        private static object ResourceText07;
        private static object ResourceText08;
        private static object ResourceText09;
        private static object ResourceText10;
        private static object ResourceText11;
        private static object ResourceText12;
        private static object ResourceText13;
        private static object ResourceText14;
        // 整型静态变量定义
        private static short UnsetMarkerA;
        private static short UnsetMarkerB;

        /// <summary>
        /// Runs once, before the first use of any FileHelper member. Settings initialisation comes
        /// before library initialisation; then fourteen string-table entries are cached and both
        /// markers start at -1. An exception thrown here surfaces as TypeInitializationException
        /// and leaves the whole class unusable for the rest of the process.
        /// </summary>
        static FileHelper()
        {
            InitializeSettings();
            InitializeLibrary();
            ResourceText01 = GetResourceString(413094);
            ResourceText02 = GetResourceString(402546);
            ResourceText03 = GetResourceString(413162);
            ResourceText04 = GetResourceString(411808);
            ResourceText05 = GetResourceString(413254);
            ResourceText06 = GetResourceString(413322);
            ResourceText07 = GetResourceString(413390);
            ResourceText08 = GetResourceString(413482);
            ResourceText09 = GetResourceString(413702);
            ResourceText10 = GetResourceString(22468);
            ResourceText11 = GetResourceString(413794);
            ResourceText12 = GetResourceString(413974);
            ResourceText13 = GetResourceString(414154);
            ResourceText14 = GetResourceString(414270);
            UnsetMarkerA = -1;
            UnsetMarkerB = -1;
        }

        // 获取文件集合
        internal static List<string> ListFiles(object directory, bool topDirectoryOnly, object searchPattern)
        {
            // Passes an empty extension list, so only the search pattern and the skipped-name
            // prefix filter the result.
            return ListFilesFiltered(directory, topDirectoryOnly, searchPattern, "");
        }

        // 获取文件集合
        internal static List<string> ListFilesFiltered(object directory, bool topDirectoryOnly, object searchPattern, object extensions)
        {
            List<string> result = new List<string>();

            DirectoryInfo directoryInfo = new DirectoryInfo((string)directory);
            // A missing folder yields an empty list instead of an exception, so callers can test
            // Count alone.
            if (!directoryInfo.Exists)
            {
                return result;
            }

            // Subfolders are searched unless topDirectoryOnly is set. With AllDirectories,
            // GetFiles reads the whole tree before the loop starts, and an unreadable subfolder
            // throws out of this method.
            SearchOption searchOption = SearchOption.AllDirectories;
            if (topDirectoryOnly)
            {
                searchOption = SearchOption.TopDirectoryOnly;
            }

            bool parsed = false;
            List<string> extensionList = TextParsing.TagListParser.SplitLowercaseList(extensions, ref parsed);
            // An empty parsed list turns extension filtering off. Entries are checked against
            // file.Extension lowercased, which carries its leading dot, as in .txt.
            bool filterByExtension = extensionList.Count > 0;
            // An empty pattern falls back to the default pattern from the string table, the same
            // one CopyMatchingFiles uses.
            if ((string)searchPattern == "")
            {
                searchPattern = StringResources.StringTable.GetString(6812);
            }

            foreach (FileInfo file in directoryInfo.GetFiles((string)searchPattern, searchOption))
            {
                string name = file.Name;
                // Files whose names begin with the string-table prefix are left out before the
                // extension test.
                if (!name.StartsWith(StringResources.StringTable.GetString(8506)))
                {
                    if (!filterByExtension || extensionList.Contains(file.Extension.ToLower()))
                    {
                        result.Add(file.FullName);
                    }
                }
            }

            return result;
        }

        // 获取文件集合
        internal static List<string> ListFilesInDirectory(object description, object selectedPath, bool topDirectoryOnly, object searchPattern, object extensions)
        {
            // ResolveDirectory opens the folder dialog with the given description and start path;
            // an empty answer, or a folder that does not exist, gives an empty list.
            string directory = ResolveDirectory(description, selectedPath);
            if (directory.Length > 0 && Directory.Exists(directory))
            {
                return ListFilesFiltered(directory, topDirectoryOnly, searchPattern, extensions);
            }

            return new List<string>();
        }

        // 判断字符串是否是路径
        internal static bool IsPathValid(object path)
        {
            // A candidate must be non-empty and contain a backslash. It then passes if it starts
            // with one string-table prefix, or if its second character equals another string-table
            // text, or, last, if the directory exists on disk. Only that last test touches the
            // file system, and the second-character test needs at least two characters.
            if (GetLength(path) == 0)
            {
                return false;
            }

            if (IndexOfChar(path, '\\') == -1)
            {
                return false;
            }

            if (StartsWithText(path, GetResourceString(385198)))
            {
                return true;
            }

            if (IsEqualText(SubstringRange(path, 1, 1), GetResourceString(181484)))
            {
                return true;
            }

            return DirectoryExists(path);
        }

        // 处理路径
        internal static string ResolveRelativePath(object path)
        {
            // Appends the separator text once. An empty path, or one already ending in it, comes
            // back unchanged, so calling this twice gives the same result as calling it once.
            if (GetLength(path) == 0)
            {
                return (string)path;
            }

            if (EndsWithText(path, GetResourceString(20140)))
            {
                return (string)path;
            }

            return (string)ConcatTwo(path, GetResourceString(20140));
        }

        // 处理路径
        internal static string TrimBackslashEnd(object path)
        {
            if (GetLength(path) == 0)
            {
                return (string)path;
            }

            // Only paths ending in the separator text are trimmed, and then TrimEnd strips every
            // trailing backslash, not just one.
            if (EndsWithText(path, GetResourceString(20140)))
            {
                return (string)TrimEndChars(path, new char[1] { '\\' });
            }

            return (string)path;
        }

        // 删除文件夹最后一个子文件夹
        internal static string GetExistingAncestor(object path)
        {
            // Drops the last segment: trailing separators go first, then everything from the last
            // separator on. A path with no separator comes back only trimmed, and the disk is
            // never checked.
            path = TrimTrailingSeparator(path);
            if (IndexOfText(path, GetResourceString(20140)) != -1)
            {
                path = RemoveFrom(path, LastIndexOfText(path, GetResourceString(20140)));
            }
            return (string)path;
        }

        // 创建路径所需的文件夹
        internal static bool IsLongerThanTwoChars(object value)
        {
            // Forwards to HasMinimumLength with a minimum of 2; IsLongPath reaches this method.
            return HasMinimumLength(value, 2);
        }

        // 判断路径类型
        internal static int ValidateEntry(object path)
        {
            // Returns -1 for empty text or text without a backslash, 0 for a folder-like path and
            // 1 for a file-like one. Folder-like means it ends in the separator text, its last
            // segment has no dot, or IsValidFileName accepts the text from the last dot. Example:
            // C:\dir\readme has the last segment readme with no dot, so the result is 0.
            if (GetLength(path) == 0)
            {
                return -1;
            }

            if (IndexOfChar(path, '\\') == -1)
            {
                return -1;
            }

            if (EndsWithText(path, GetResourceString(20140)))
            {
                return 0;
            }

            string name = (string)SubstringFrom(path, LastIndexOfChar(path, '\\') + 1);
            if (name.IndexOf('.') == -1)
            {
                return 0;
            }

            string extension = name.Substring(name.LastIndexOf('.'));
            if (IsValidFileName(extension))
            {
                return 0;
            }

            return 1;
        }

        // 替换文件名中的非法字符
        internal static string ReplaceInvalidFileNameChars(object name)
        {
            // Each reserved character is swapped for a look-alike: * becomes ×, / a full-width
            // slash, \ a hyphen, and ? < > : and " full-width or typographic forms. Each IndexOf
            // test skips the Replace call when the character is absent.
            if (IndexOfChar(name, '*') != -1)
            {
                name = ReplaceChar(name, '*', '×');
            }
            if (IndexOfChar(name, '/') != -1)
            {
                name = ReplaceChar(name, '/', '／');
            }
            if (IndexOfChar(name, '\\') != -1)
            {
                name = ReplaceChar(name, '\\', '-');
            }
            if (IndexOfChar(name, '?') != -1)
            {
                name = ReplaceChar(name, '?', '？');
            }
            if (IndexOfChar(name, '<') != -1)
            {
                name = ReplaceChar(name, '<', '《');
            }
            if (IndexOfChar(name, '>') != -1)
            {
                name = ReplaceChar(name, '>', '》');
            }
            if (IndexOfChar(name, ':') != -1)
            {
                name = ReplaceChar(name, ':', '：');
            }
            if (IndexOfChar(name, '"') != -1)
            {
                name = ReplaceChar(name, '"', '“');
            }

            // Only the Environment.NewLine sequence is removed, so a name split over lines becomes
            // a single line.
            name = ReplaceText(name, GetNewLine(), "");
            return (string)name;
        }

        // 拼接路径
        internal static string ResolveAgainstBase(object basePath, object relativePath)
        {
            // Joins with exactly one separator between the parts. When both sides carry it, the
            // first character of relativePath is dropped; when neither does, it is inserted; when
            // only one does, they are simply concatenated. The joined text is then normalised by
            // ParseTypeName.
            object separator = GetResourceString(20140);
            string combined = (string)ConcatTwo(basePath, relativePath);
            if (EndsWithText(basePath, separator))
            {
                if (StartsWithText(relativePath, separator))
                {
                    combined = (string)ConcatTwo(basePath, SubstringFrom(relativePath, 1));
                }
            }
            else if (!StartsWithText(relativePath, separator))
            {
                combined = (string)ConcatThree(basePath, separator, relativePath);
            }
            return ParseTypeName(combined);
        }

        // 规范化路径
        internal static string ParseTypeName(object value)
        {
            string separator = StringResources.StringTable.GetString(20140);
            string endMark = StringResources.StringTable.GetString(9668);
            string splitMark = StringResources.StringTable.GetString(9662);

            // TrimStart and TrimEnd with empty arrays remove leading and trailing white space;
            // newlines are then removed and forward slashes become backslashes.
            string path = (string)TrimEndChars(TrimStartChars(value, new char[0]), new char[0]);
            path = path.Replace(Environment.NewLine, "");
            path = path.Replace('/', '\\');

            // When the text ends with endMark and the extension from the last dot starts with one
            // of two string-table prefixes, that extension is cut at splitMark while the body
            // before the dot is kept.
            if (path.EndsWith(endMark) && path.IndexOf('.') != -1)
            {
                string extension = path.Substring(path.LastIndexOf('.'));
                string body = path.Remove(path.LastIndexOf('.'));
                string lowerExtension = extension.ToLower();
                if ((lowerExtension.StartsWith(StringResources.StringTable.GetString(23738)) || lowerExtension.StartsWith(StringResources.StringTable.GetString(9458)))
                    && extension.IndexOf(splitMark) != -1)
                {
                    path = body + extension.Remove(extension.IndexOf(splitMark));
                }
            }

            // If the end mark and split mark are still present and ExtractSquareBracketed finds
            // any bracketed part, everything from the last '[' is dropped.
            if (path.EndsWith(endMark) && path.IndexOf(splitMark) != -1)
            {
                List<string> bracketed = TextFileTools.TextHelpers2.ExtractSquareBracketed(path);
                if (bracketed.Count > 0)
                {
                    path = path.Remove(path.LastIndexOf('['));
                }
            }

            // The '∴' mark cuts the text only from index 10 on: abcdefghij∴x becomes abcdefghij,
            // while abc∴x, with the mark at index 3, is kept whole.
            int markIndex = path.IndexOf('∴');
            if (markIndex >= 10)
            {
                path = path.Remove(markIndex);
            }

            // Occurrences of one string-table text are replaced by the separator. When the text
            // starts with the separator, its first two characters are copied unchanged so the
            // replacement does not touch the start.
            if (path.StartsWith(separator))
            {
                return path.Substring(0, 2) + path.Substring(2).Replace(StringResources.StringTable.GetString(385198), separator);
            }

            return path.Replace(StringResources.StringTable.GetString(385198), separator);
        }

        // 获取不含扩展名的文件名
        internal static string GetSecondElement(object path)
        {
            string[] parts = (string[])SplitDirectorySpec(path);
            // Index 1 of the split is the name without its extension, which is empty when the path
            // ends in a backslash.
            return parts[1];
        }

        // 批量获取不含扩展名的文件名
        internal static List<string> GetSecondElements(List<string> paths)
        {
            // Empty names are dropped, so a folder path ending in a backslash adds nothing and the
            // result can be shorter than the input; order is kept.
            List<string> result = new List<string>();
            foreach (string path in paths)
            {
                string name = GetSecondElement(path);
                if (name.Length > 0)
                {
                    result.Add(name);
                }
            }

            return result;
        }

        // 拆分路径为目录、文件名、扩展名
        internal static string[] ParseDirectorySpec(object path)
        {
            // Always returns three strings, folder, name and extension, each starting empty. The
            // folder is everything before the last backslash, without it; with no backslash the
            // whole text is the name. Example: C:\docs\report gives C:\docs, report and an empty
            // extension.
            string[] parts = new string[3] { "", "", "" };
            try
            {
                string text = (string)path;
                string name = text;
                if (text.IndexOf('\\') != -1)
                {
                    parts[0] = text.Remove(text.LastIndexOf('\\'));
                    name = text.Substring(text.LastIndexOf('\\') + 1);
                }

                parts[1] = name;
                if (name.IndexOf('.') != -1)
                {
                    // The candidate extension is the text after the final dot of the name, so
                    // a.b.c yields c. When it ends with the end mark, a piece without '[' makes
                    // the method return with the name undivided; otherwise the piece is cut at
                    // '['.
                    string[] pieces = name.Split('.');
                    string extension = pieces[pieces.Length - 1];
                    if (extension.EndsWith(StringResources.StringTable.GetString(9668)))
                    {
                        if (extension.IndexOf('[') == -1)
                        {
                            return parts;
                        }
                        extension = extension.Remove(extension.IndexOf('['));
                    }

                    // A piece is accepted as an extension only when IsValidFileName and
                    // IsNullOrBlank both reject it and it is shorter than ten characters. The name
                    // then loses everything from its last dot, and the extension gets a
                    // string-table prefix.
                    if (!IsValidFileName(extension) && extension.Length < 10 && !IsNullOrBlank(extension))
                    {
                        parts[1] = name.Remove(name.LastIndexOf('.'));
                        parts[2] = StringResources.StringTable.GetString(25578) + extension;
                    }
                }
            }
            catch
            {
            }

            // Any exception during the split is swallowed, and the parts set so far are returned.
            return parts;
        }

        // 获取扩展名
        internal static string GetTypeOrMemberName(object path)
        {
            // Unlike ParseDirectorySpec, this applies no length or character test. It keeps the
            // text from the last backslash, drops a trailing bracketed part flagged by the end
            // mark, and returns everything from the last dot, dot included. C:\d.v\a.tar.gz gives
            // .gz; C:\d.v\readme gives an empty string because dots in folders are cut off first.
            string text = (string)path;
            if (text.IndexOf('\\') != -1)
            {
                text = text.Substring(text.LastIndexOf('\\'));
            }

            if (text.EndsWith(StringResources.StringTable.GetString(9668)) && text.IndexOf('[') != -1)
            {
                text = text.Remove(text.LastIndexOf('['));
            }

            if (text.IndexOf('.') == -1)
            {
                return "";
            }

            text = text.Substring(text.LastIndexOf('.'));
            return text;
        }

        // 获取不含扩展名的完整路径
        internal static string JoinFirstTwoParts(object path)
        {
            // Rebuilds folder, separator and name without the extension; a path with no backslash
            // has an empty folder, so the result starts with the separator.
            string[] parts = (string[])SplitDirectorySpec(path);
            return (string)ConcatThree(parts[0], GetResourceString(20140), parts[1]);
        }

        // 获取文件名（含扩展名）
        internal static string JoinLastTwoParts(object path)
        {
            string[] parts = (string[])SplitDirectorySpec(path);
            // parts[2] already carries its prefix from ParseDirectorySpec, so name and extension
            // are simply joined.
            return (string)ConcatTwo(parts[1], parts[2]);
        }

        // 获取路径的上一级目录
        internal static string GetDirectoryPrefix(object path)
        {
            // Keeps text up to and including the last backslash: C:\a\b.txt gives C:\a\ and
            // C:\b.txt gives C:\. A backslash at index 0 or 1, or none at all (index -1), gives an
            // empty string.
            int index = LastIndexOfChar(path, '\\');
            if (index <= 1)
            {
                return "";
            }

            return (string)SubstringRange(path, 0, index + 1);
        }

        // 获取最后一级文件夹名称
        internal static string GetFileNameOnly(object path)
        {
            // Paths that IsPathValid rejects are first cut to their folder prefix, so a file path
            // yields the name of the folder holding it. A trailing separator is then trimmed and
            // the last segment returned.
            if (!IsPathValid(path))
            {
                path = GetDirectoryPrefix(path);
            }

            string text = TrimBackslashEnd(path);
            int index = text.LastIndexOf('\\');
            if (index != -1)
            {
                text = text.Substring(index + 1);
            }

            return text;
        }

        // 获取第一个有效的上一级目录
        internal static string FindExistingPath(object paths)
        {
            // Returns the folder prefix of the first entry whose prefix is longer than two
            // characters; C:\x gives C:\, which is three characters. The folder is not looked up
            // on disk, and if every prefix is too short the result is empty.
            string[] items = (string[])paths;
            for (int i = 0; i < items.Length; i++)
            {
                string prefix = GetDirectoryPrefix(items[i]);
                if (prefix.Length > 2)
                {
                    return prefix;
                }
            }
            return "";
        }

        // 取多个路径的公共目录
        internal static string ConcatenateStrings(List<string> paths)
        {
            // Copies the list to an array for JoinSegments, which returns the common folder.
            return JoinSegments(paths.ToArray());
        }

        // 取表格指定列中路径的公共目录
        internal static string ReadColumnAsString(object table, int column, bool skipEmpty)
        {
            // A null table, or a column index past the last column, gives an empty string instead
            // of an exception.
            if (table == null)
            {
                return "";
            }

            if (((DataTable)table).Columns.Count <= column)
            {
                return "";
            }

            List<string> values = new List<string>();

            foreach (DataRow row in ((DataTable)table).Rows)
            {
                // DBNull.ToString() returns an empty string, so null cells count as empty values
                // for skipEmpty.
                string value = row[column].ToString();
                if (!skipEmpty || value.Length != 0)
                {
                    values.Add(value);
                }
            }

            return JoinSegments(values.ToArray());
        }

        // 取多个路径的公共目录
        internal static string JoinSegments(object paths)
        {
            // A null or empty array gives an empty string; empty items are skipped inside the
            // loop.
            if (paths == null)
            {
                return "";
            }

            if (((Array)paths).Length == 0)
            {
                return "";
            }

            char[] separators = new char[1] { Path.DirectorySeparatorChar };
            string separator = StringResources.StringTable.GetString(20140);
            string common = "";
            try
            {
                string[] items = (string[])paths;
                for (int i = 0; i < items.Length; i++)
                {
                    string item = items[i];
                    if (item.Length == 0)
                    {
                        continue;
                    }

                    // Each item first goes through PadText with two string-table delimiters and a
                    // limit of 6. The first non-empty result seeds common with its text up to and
                    // including the last directory separator.
                    string path = (string)PadText(item, GetResourceString(41412), GetResourceString(41418), 6);
                    if (common.Length == 0)
                    {
                        common = path.Remove(path.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                        continue;
                    }

                    // A path already under common leaves it unchanged. Otherwise common loses
                    // trailing separators and then whole segments, one at a time, until the path
                    // starts with common plus the separator text, which is then appended. Example:
                    // seed C:\a\b\ against path C:\a\c\x.txt shrinks common to C:\a\b and then
                    // C:\a, where the prefix test is tried.
                    if (path.StartsWith(common))
                    {
                        continue;
                    }

                    common = common.TrimEnd(separators);
                    while (common.IndexOf(Path.DirectorySeparatorChar) != -1)
                    {
                        common = common.Remove(common.LastIndexOf(Path.DirectorySeparatorChar));
                        if (path.StartsWith(common + separator))
                        {
                            common = common + separator;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with a string-table prefix, and the common folder found so far
                // is still returned.
                LogException(ConcatTwo(GetResourceString(412834), GetExceptionMessage(ex)));
            }

            // Two characters or fewer count as no common folder. Paths on C: and D: leave common
            // at C: once no separator remains, and that returns empty.
            if (common.Length <= 2)
            {
                return "";
            }

            return common;
        }

        // 生成不重复的文件名
        internal static string FormatTimestampRecord(object path)
        {
            // A free path is returned as it is. Otherwise the numbers 2 to 99 are tried, 98
            // candidates built as folder, separator, name, string-table text, number, string-table
            // text and extension; the first one not on disk is returned. If all are taken, the
            // original existing path comes back.
            if (!FileExists(path))
            {
                return (string)path;
            }

            string[] parts = (string[])SplitDirectorySpec(path);
            for (int number = 2; number < 100; number++)
            {
                string[] pieces = new string[7];
                pieces[0] = parts[0];
                pieces[1] = StringResources.StringTable.GetString(20140);
                pieces[2] = parts[1];
                pieces[3] = StringResources.StringTable.GetString(9680);
                pieces[4] = number.ToString();
                pieces[5] = StringResources.StringTable.GetString(74370);
                pieces[6] = parts[2];
                string candidate = (string)ConcatArray(pieces);
                if (!FileExists(candidate))
                {
                    return candidate;
                }
            }

            return (string)path;
        }

        // 替换扩展名
        internal static string BuildPathFromParts(object path, object extension)
        {
            string[] parts = (string[])SplitDirectorySpec(path);
            // The extension argument replaces the old one and must bring its own leading text,
            // because parts[2] is discarded.
            return (string)ConcatFour(parts[0], GetResourceString(20140), parts[1], extension);
        }

        // 路径替换
        internal static List<string> BuildPaths(List<string> paths, object extension, bool existingOnly)
        {
            // Order and duplicates of the input are kept; with existingOnly, paths whose rebuilt
            // form is not on disk are left out.
            List<string> result = new List<string>();

            foreach (string path in paths)
            {
                string newPath = BuildPathFromParts(path, extension);
                if (existingOnly)
                {
                    if (File.Exists(newPath))
                    {
                        result.Add(newPath);
                    }
                }
                else
                {
                    result.Add(newPath);
                }
            }

            return result;
        }

        // 替换文件名
        internal static string ComposeFilePath(object path, object name)
        {
            string[] parts = (string[])SplitDirectorySpec(path);
            // Keeps the folder and the old extension, and runs the new name through SanitizeName
            // so reserved characters are replaced first.
            return (string)ConcatFour(parts[0], GetResourceString(20140), SanitizeName(name), parts[2]);
        }

        // 判断扩展名是否属于指定类型
        internal static bool IsSystemFile(object path)
        {
            // The extension is taken from the last dot anywhere in the text, lowercased, and
            // compared with six string-table entries; text without a dot gives false.
            if (IndexOfChar(path, '.') == -1)
            {
                return false;
            }

            string extension = (string)SubstringFrom(path, LastIndexOfChar(path, '.'));
            extension = extension.ToLower();
            if (extension == StringResources.StringTable.GetString(26856))
            {
                return true;
            }

            if (extension == StringResources.StringTable.GetString(26806))
            {
                return true;
            }

            if (extension == StringResources.StringTable.GetString(26818))
            {
                return true;
            }

            if (extension == StringResources.StringTable.GetString(26794))
            {
                return true;
            }

            if (extension == StringResources.StringTable.GetString(26832))
            {
                return true;
            }

            if (extension == StringResources.StringTable.GetString(26844))
            {
                return true;
            }

            return false;
        }

        // 调用外部程序处理文件
        internal static void LaunchForFile(object path)
        {
            // An empty path does nothing. Otherwise one string-table program is started, with
            // another string-table text placed before the path as its argument.
            if (GetLength(path) > 0)
            {
                StartProcess(GetResourceString(412880), ConcatTwo(GetResourceString(412908), path));
            }
        }

        // 打开选择文件对话框
        internal static string ShowOpenFileDialog(object title, object extension, object filter, object initialDirectory)
        {
            // Lets the user pick one file. The start folder is the given one or, when that is
            // empty, the folder remembered in AppStorage.UserDataStore.EmptyValue; a failure while
            // setting it is ignored.
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Multiselect = false;
            dialog.Title = (string)title;

            try
            {
                if (GetLength(initialDirectory) > 0)
                {
                    dialog.InitialDirectory = (string)initialDirectory;
                }
                else
                {
                    SetInitialDirectory(dialog, AppStorage.UserDataStore.EmptyValue);
                }
            }
            catch
            {
            }

            // An explicit filter wins. Otherwise an extension builds a filter from six pieces,
            // extension and string-table texts alternating, and also sets DefaultExt; with
            // neither, a general filter from the string table is used.
            if (GetLength(filter) > 0)
            {
                dialog.Filter = (string)filter;
            }
            else if (GetLength(extension) > 0)
            {
                string[] filterParts = new string[6];
                filterParts[0] = (string)extension;
                filterParts[1] = StringResources.StringTable.GetString(412928);
                filterParts[2] = (string)extension;
                filterParts[3] = StringResources.StringTable.GetString(412936);
                filterParts[4] = (string)extension;
                filterParts[5] = StringResources.StringTable.GetString(412946);
                dialog.Filter = (string)ConcatArray(filterParts);
                dialog.DefaultExt = (string)extension;
            }
            else
            {
                dialog.Filter = StringResources.StringTable.GetString(412990);
            }

            // On OK, the folder of the chosen file is stored back into EmptyValue for the next
            // call, and failures such as a name without a backslash are ignored. Any other dialog
            // result gives an empty string.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    AppStorage.UserDataStore.EmptyValue = dialog.FileName.Remove(dialog.FileName.LastIndexOf('\\'));
                }
                catch
                {
                }

                return dialog.FileName;
            }
            else
            {
                return "";
            }
        }

        // 打开选择文件对话框，获取选中的文件路径
        internal static string ShowOpenFileDialogDefault(object title, object extension, object filter)
        {
            // Passes an empty initial directory, so the remembered folder is used.
            return (string)PickFileWithFilter(title, extension, filter, "");
        }

        // 打开选择文件对话框，获取选中的文件路径
        internal static string PickFile(object title, object fileName)
        {
            // Passes an empty initial directory, filter and hidden path, plus -1 for both indices,
            // to ShowFileDialogCore.
            return (string)FormatFilterString(title, "", fileName, "", "", -1, -1);
        }

        // 打开选择文件夹对话框，获取选中的文件夹路径
        internal static string ResolveDirectory(object description, object selectedPath)
        {
            // Asks for a folder with useSelectedPath set to true.
            return (string)GetDirectoryPath(description, selectedPath, true);
        }

        // 创建隐藏文件夹并检测是否可写
        internal static bool CreateHiddenDirectory(object directory)
        {
            // A missing folder is created and its attributes set to Hidden only; an existing
            // folder keeps its attributes. Any failure at this stage returns false.
            try
            {
                if (!DirectoryExists(directory))
                {
                    CreateDirectory(directory);
                    SetHidden(directory, FileAttributes.Hidden);
                }
            }
            catch
            {
                return false;
            }

            // Writability is tested with a probe file named from the current tick count plus a
            // string-table suffix. Errors while writing are ignored, because the existence check
            // that follows decides the result.
            object testFile = directory;
            if (!EndsWithText(testFile, GetResourceString(20140)))
            {
                testFile = ConcatTwo(testFile, GetResourceString(20140));
            }
            testFile = ConcatThree(testFile, DateTime.Now.Ticks.ToString(), GetResourceString(413032));

            try
            {
                FileStream stream = File.Open((string)testFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                TextWriter writer = new StreamWriter(stream);
                writer.WriteLine(DateTime.Now.ToShortDateString());
                writer.Close();
                writer.Dispose();
                stream.Close();
                stream.Dispose();
            }
            catch
            {
            }

            // True only when the probe file exists and can be deleted again, so a folder that
            // allows creating files but not deleting them reports false.
            if (!FileExists(testFile))
            {
                return false;
            }

            try
            {
                File.Delete((string)testFile);
            }
            catch
            {
                return false;
            }
            return true;
        }

        // 文件复制
        internal static bool CopyToFolder(object source, object folder)
        {
            // Builds the target as the folder, with a separator ensured, plus the source name and
            // extension. It then copies through ReadFile with both options off; an empty error
            // text means success.
            string fileName = (string)GetTypeName(source);
            folder = ResolveFullPath(folder);
            string error = (string)ReadFile(source, ConcatTwo(folder, fileName), false, false);

            return error.Length == 0;
        }

        // 执行文件操作，失败时记录日志
        internal static bool RemoveFolderContents(object source, object target, bool optionA, bool optionB, object logPrefix)
        {
            // An empty error text means success; otherwise logPrefix and the error are logged as
            // info and false is returned.
            string error = (string)ReadFile(source, target, optionA, optionB);
            if (error.Length <= 0)
            {
                return true;
            }

            LogMessage(ConcatTwo(logPrefix, error));
            return false;
        }

        // 执行文件操作
        internal static string ReadFileText(object source, object target, bool optionA, bool optionB)
        {
            // Fixes the third option of TransferFile to false.
            return (string)ReadFileWithOptions(source, target, optionA, optionB, false);
        }

        // 目录拷贝
        internal static bool HasAnyMatches(object source, object target, bool overwrite)
        {
            // True only when at least one file was copied and copies outnumber failures: 5 copied
            // with 2 failed is true, 3 with 3 is false. Newer-only mode is off here.
            int failed = 0;
            int copied = CopyMatchingFiles(source, target, overwrite, false, ref failed);
            if (copied <= 0)
            {
                return false;
            }
            return copied > failed;
        }

        // 目录拷贝指定目录
        internal static int CopyMatchingFiles(object source, object target, bool overwrite, bool onlyNewer, ref int failed)
        {
            // Trailing backslashes are trimmed from both roots so each relative path starts with a
            // backslash: source C:\src\ and file C:\src\a\b.txt give \a\b.txt, copied to
            // D:\dst\a\b.txt. This relies on FileInfo.FullName starting with the trimmed source
            // text.
            char[] separators = new char[1] { '\\' };
            source = TrimEndChars(source, separators);
            target = TrimEndChars(target, separators);

            if (!DirectoryExists(target))
            {
                CreateDirectory(target);
            }

            // If the target root still does not exist after the create attempt, nothing is copied
            // and 0 is returned.
            if (!DirectoryExists(target))
            {
                return 0;
            }

            DirectoryInfo directory = new DirectoryInfo((string)source);
            int prefixLength = GetLength(source);
            int copied = 0;
            FileInfo[] files = (FileInfo[])GetFiles5(directory, GetResourceString(6812), SearchOption.AllDirectories);
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = files[i];
                try
                {
                    string relativePath = file.FullName.Substring(prefixLength);
                    string targetPath = (string)ConcatTwo(target, relativePath);
                    // The result of IsLongPath is not checked before copying.
                    IsLongPath(targetPath);
                    // With onlyNewer, a file is copied only when CompareFileTimes returns 1,
                    // meaning the source is newer or the target is missing.
                    if (onlyNewer && CompareFileTimes(file.FullName, targetPath) != 1)
                    {
                        continue;
                    }

                    if (overwrite)
                    {
                        // Before an overwriting copy, GetFileLines runs on the target path with
                        // false.
                        GetFileLines(targetPath, false);
                    }

                    File.Copy(file.FullName, targetPath, overwrite);
                    copied++;
                }
                catch
                {
                    // A failing file adds to failed and the loop goes on. failed is never reset,
                    // so callers start it at 0, as HasAnyMatches does.
                    failed++;
                }
            }

            return copied;
        }

        // 比较两个文件的修改时间
        internal static int CompareFileTimes(object source, object target)
        {
            // Result codes: -1 means neither file exists; 1 means only the source exists or it is
            // newer; 2 means only the target exists or it is newer; 0 means equal write times; 3
            // means an exception occurred.
            try
            {
                bool sourceExists = FileExists(source);
                bool targetExists = FileExists(target);
                if (!sourceExists && !targetExists)
                {
                    return -1;
                }

                if (!sourceExists)
                {
                    return 2;
                }

                if (!targetExists)
                {
                    return 1;
                }

                DateTime sourceTime = GetLastWriteTime(source);
                DateTime targetTime = GetLastWriteTime(target);
                if (IsAfter(sourceTime, targetTime))
                {
                    return 1;
                }

                if (IsBefore(sourceTime, targetTime))
                {
                    return 2;
                }

                if (IsSameTime(sourceTime, targetTime))
                {
                    return 0;
                }
            }
            catch
            {
                return 3;
            }
            return 3;
        }

        // 获取同名不同扩展名的文件
        internal static List<string> GetMatchingFiles(object path, bool includeSpecial, bool includeSameExtension)
        {
            List<string> result = new List<string>();
            int kind = ValidateEntry(path);
            // Only the sign of ValidateEntry is used, so an empty path or one without a backslash
            // gives an empty list.
            if (kind < 0)
            {
                return result;
            }

            string[] parts = ParseDirectorySpec(path);
            DirectoryInfo directory = new DirectoryInfo(parts[0]);
            if (directory.Exists)
            {
                string extension = parts[2].ToLower();
                // Searches only the file's own folder with the name plus a string-table pattern,
                // and skips names with the excluded prefix.
                foreach (FileInfo file in directory.GetFiles(parts[1] + StringResources.StringTable.GetString(352946), SearchOption.TopDirectoryOnly))
                {
                    if (!file.Name.StartsWith(StringResources.StringTable.GetString(8506)))
                    {
                        string fileExtension = file.Extension.ToLower();
                        // Files sharing the path's own lowercased extension are left out unless
                        // includeSameExtension is set, and files with one string-table extension
                        // are left out unless includeSpecial is set.
                        if (!(fileExtension == extension) || includeSameExtension)
                        {
                            if (!(fileExtension == StringResources.StringTable.GetString(20510)) || includeSpecial)
                            {
                                result.Add(file.FullName);
                            }
                        }
                    }
                }
            }
            return result;
        }

        // 判断文件是否存在且为只读
        internal static bool IsDeletableFile(object path)
        {
            // Empty text gives false. A folder path also gives false, because FileInfo.Exists is
            // false for directories; true needs an existing file with the read-only attribute.
            if (GetLength(path) == 0)
            {
                return false;
            }

            FileInfo file = new FileInfo((string)path);
            if (!IsExisting(file))
            {
                return false;
            }

            if (!IsReadOnly(file))
            {
                return false;
            }

            return true;
        }
    }
}
