/*
 * Provides the path and file helpers the program's other code calls statically. It lists files
 * under a folder with pattern, extension and name-prefix filters, splits a path into directory,
 * name and extension parts and rebuilds paths from them, finds the folder shared by many paths,
 * shows open, save and folder dialogs, checks whether a folder can be written to, and copies a
 * folder tree. Most string work goes through small wrappers near the end that take object
 * arguments and cast them to their real types, so a wrongly typed argument throws
 * InvalidCastException. ParseSearchPattern, reached through ParseSearchSpec, is the hub that the
 * part-based helpers build on. Literal texts come from Resources.ResourceLookup by integer key.
 * The last folder picked in the open dialog is kept in SettingsStore2.KY_LastSelPath and used as
 * the next starting folder.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using SearchOption = System.IO.SearchOption;
namespace FileUtilities
{
    partial class FileTools
    {
        /// <summary>
        /// Thirteen resource strings, each read once from a fixed key by the static constructor.
        /// </summary>
        private static object storedText1;
        private static object storedText2;
        private static object storedText3;
        private static object storedText4;
        private static object storedText5;
        private static object storedText6;
        private static object storedText7;
        private static object storedText8;
        private static object storedText9;
        private static object storedText10;
        private static object storedText11;
        private static object storedText12;
        private static object storedText13;
        /// <summary>
        /// Both set to -1 by the static constructor.
        /// </summary>
        private static short storedNumber1;
        private static short storedNumber2;
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ListFiles(object directory, bool topOnly, object pattern)
        {
            // Passes an empty string as the extension filter. When SplitLowercaseList returns no
            // entries for it, only the pattern and the name-prefix check decide which files are
            // listed.
            return ListFilesFiltered(directory, topOnly, pattern, "");
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ListFilesFiltered(object directory, bool topOnly, object pattern, object extensionFilter)
        {
            // Also returned, empty, when the folder does not exist, so a caller can't tell a
            // missing folder from one with no matches.
            List<string> files = new List<string>();
            System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo((string)directory);
            if (!folder.Exists)
            {
                return files;
            }
            // Searches recursively by default; topOnly limits the search to the folder itself.
            System.IO.SearchOption option = System.IO.SearchOption.AllDirectories;
            if (topOnly)
            {
                option = System.IO.SearchOption.TopDirectoryOnly;
            }
            bool parsed = false;
            // Splits the filter text into lowercase entries. These are matched against
            // FileInfo.Extension, which includes the leading dot, so an entry must have that same
            // form to match.
            List<string> extensions = TextParsing.TagListParser.SplitLowercaseList(extensionFilter, ref parsed);
            // An empty list means no extension filtering at all, not "match nothing".
            bool filterByExtension = extensions.Count > 0;
            if ((string)pattern == "")
            {
                // An empty pattern is replaced by the resource string under key 19698 before
                // GetFiles runs.
                pattern = Resources.ResourceLookup.GetString(19698);
            }
            string name;
            // GetFiles builds the whole array first. An access or path error it throws is not
            // caught here and reaches the caller.
            foreach (System.IO.FileInfo file in folder.GetFiles((string)pattern, option))
            {
                name = file.Name;
                // Files whose name begins with the resource string under key 95686 are skipped
                // whatever the filters say. ListMatchingFiles applies the same test.
                if (!name.StartsWith(Resources.ResourceLookup.GetString(95686)))
                {
                    // The extension check ignores case because both sides are lowercased.
                    if (!filterByExtension || extensions.Contains(file.Extension.ToLower()))
                    {
                        // Returns full paths, in the order GetFiles yields them.
                        files.Add(file.FullName);
                    }
                }
            }
            return files;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ListFilesAtPath(object description, object startPath, bool topOnly, object pattern, object extensionFilter)
        {
            // The user picks the folder through BrowseForFolder. An empty result, or a path that
            // is not an existing directory, gives an empty list instead of a search.
            string folder = BrowseForFolder(description, startPath);
            if (folder.Length > 0 && System.IO.Directory.Exists(folder))
            {
                return ListFilesFiltered(folder, topOnly, pattern, extensionFilter);
            }
            return new List<string>();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRootedPath(object path)
        {
            // Empty text is never treated as rooted. A null argument throws in GetLength instead.
            if (GetLength(path) == 0)
            {
                return false;
            }
            // A path without any backslash is rejected before the prefix, second-character and
            // disk checks.
            if (IndexOfChar(path, '\\') == -1)
            {
                return false;
            }
            // Text starting with the resource string under key 389806 counts as rooted without
            // touching the disk.
            if (StartsWithText(path, LookupString(389806)))
            {
                return true;
            }
            // Compares the single character at index 1 with the resource string under key 4224.
            // The text must be at least two characters long here, or Substring throws.
            if (AreEqualStrings(GetSubstring(path, 1, 1), LookupString(4224)))
            {
                return true;
            }
            // The file system decides only when the text tests fail. So a relative path containing
            // a backslash that names an existing directory also returns true.
            return DirectoryExists(path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EnsureTrailingBackslash(object path)
        {
            // Empty text is returned unchanged instead of becoming a lone separator.
            if (GetLength(path) == 0)
            {
                return (string)path;
            }
            // The separator is the resource string under key 2712. It is added only when the path
            // does not already end with it, so repeated calls add it once.
            if (EndsWithText(path, Resources.ResourceLookup.GetString(2712)))
            {
                return (string)path;
            }
            return (string)ConcatStrings(path, Resources.ResourceLookup.GetString(2712));
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string TrimTrailingBackslash(object path)
        {
            if (GetLength(path) == 0)
            {
                return (string)path;
            }
            // The test uses the key-2712 string. Once it passes, TrimEnd removes every trailing
            // backslash character, not just one.
            if (EndsWithText(path, Resources.ResourceLookup.GetString(2712)))
            {
                return (string)TrimEndChars(path, new char[] { '\\' });
            }
            return (string)path;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string StripLastPathSegment(object path)
        {
            // Trailing separators are removed first, so the last real segment is cut off rather
            // than an empty one after a final separator.
            path = TrimPathEnd(path);
            if (IndexOfText(path, LookupString(2712)) != -1)
            {
                // Keeps everything before the last occurrence of the key-2712 string. A path
                // without that string comes back only trimmed.
                path = RemoveFrom(path, LastIndexOfText(path, LookupString(2712)));
            }
            return (string)path;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDriveRoot(object path)
        {
            // The result comes entirely from CreateFolderLevel, called with the path and 2.
            return HasMinimumLength(path, 2);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSharePathState(object path)
        {
            // Returns -1 for empty text or text without a backslash. Returns 0 when the path ends
            // with the key-2712 string or its last segment has no dot. Otherwise it returns 1 or 0
            // depending on HasWideChar for the part from the last dot.
            if (GetLength(path) == 0)
            {
                return -1;
            }
            if (IndexOfChar(path, '\\') == -1)
            {
                return -1;
            }
            if (EndsWithText(path, LookupString(2712)))
            {
                return 0;
            }
            // The last segment is the text after the final backslash; for "C:\docs\report.txt" it
            // is "report.txt".
            string name = (string)SubstringFrom(path, LastIndexOfChar(path, '\\') + 1);
            if (IndexOfChar(name, '.') == -1)
            {
                return 0;
            }
            // The extension keeps its leading dot, so "report.txt" gives ".txt". The method
            // returns 1 when IsBlankText, which is HasWideChar, reports false for it.
            string extension = (string)SubstringFrom(name, LastIndexOfChar(name, '.'));
            if (!IsBlankText(extension))
            {
                return 1;
            }
            return 0;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SanitizeFileName(object name)
        {
            // Each character Windows rejects in file names is swapped for a similar-looking
            // full-width or typographic character, so the text stays readable. For example, "a:b?"
            // becomes "a：b？".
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
                // The backslash is the exception: it becomes a plain hyphen rather than a
                // look-alike.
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
            string newLine = (string)GetNewLine();
            // Only the full Environment.NewLine sequence is removed. A lone line-break character
            // that does not form that sequence stays in the name.
            name = ReplaceText(name, newLine, "");
            return (string)name;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NormalizeDottedPath(object path)
        {
            // TrimStart and TrimEnd with an empty character array strip white space from both
            // ends; newline sequences inside the text are then dropped.
            path = TrimEndChars(TrimStartChars(path, new char[0]), new char[0]);
            path = ReplaceText(path, GetNewLine(), "");
            // Applies when the text ends with the key-3954 string and contains a dot. If the part
            // from the last dot starts, ignoring case, with the key-19744 or key-19726 string and
            // contains the key-3960 string, that part is cut at the key-3960 string and rejoined
            // to the base name.
            if (EndsWithText(path, LookupString(3954)) && IndexOfChar(path, '.') != -1)
            {
                string extension = (string)SubstringFrom(path, LastIndexOfChar(path, '.'));
                string baseName = (string)RemoveFrom(path, LastIndexOfChar(path, '.'));
                if (StartsWithText(ToLowerText(extension), LookupString(19744)) || StartsWithText(ToLowerText(extension), LookupString(19726)))
                {
                    if (IndexOfText(extension, LookupString(3960)) != -1)
                    {
                        path = ConcatStrings(baseName, RemoveFrom(extension, IndexOfText(extension, LookupString(3960))));
                    }
                }
            }
            // A second pass runs if the text still ends with the key-3954 string and contains the
            // key-3960 string. If GetSquareBracketParts then finds any parts, everything from the
            // last '[' is removed.
            if (EndsWithText(path, LookupString(3954)) && IndexOfText(path, LookupString(3960)) != -1)
            {
                List<string> bracketParts = ValueComparison.TextFileHelper.GetSquareBracketParts(path);
                if (CountItems(bracketParts) > 0)
                {
                    path = RemoveFrom(path, LastIndexOfChar(path, '['));
                }
            }
            // For text starting with the key-2712 string, the first two characters are kept as
            // they are. The key-389806 string is replaced by the key-2712 string only in the rest,
            // and the text must be at least two characters long.
            if (StartsWithText(path, LookupString(2712)))
            {
                return (string)ConcatStrings(GetSubstring(path, 0, 2), ReplaceText(SubstringFrom(path, 2), LookupString(389806), LookupString(2712)));
            }
            // In every other case the replacement runs over the whole text.
            return (string)ReplaceText(path, LookupString(389806), LookupString(2712));
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetSecondField(object path)
        {
            // Returns the name part as ParseSearchPattern produced it. That is the name without
            // its extension, or the full name when no extension was split off.
            string[] parts = (string[])ParseSearchSpec(path);
            return parts[1];
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> CollectSecondFields(List<string> paths)
        {
            List<string> fields = new List<string>();
            string field;
            foreach (string path in paths)
            {
                field = GetSecondField(path);
                // Paths whose name part is empty, such as those ending in a backslash, are dropped
                // rather than added as blanks.
                if (field.Length > 0)
                {
                    fields.Add(field);
                }
            }
            return fields;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string[] ParseSearchPattern(object path)
        {
            // All three slots start empty, so a caller always gets a three-element array, even
            // when parsing stops early or throws.
            string[] parts = new string[3];
            parts[0] = "";
            parts[1] = "";
            parts[2] = "";
            try
            {
                string name = (string)path;
                // Index 0 gets the directory without its trailing backslash, and index 1 gets the
                // text after it. A path with no backslash leaves index 0 empty and uses the whole
                // text as the name.
                if (IndexOfChar(path, '\\') != -1)
                {
                    parts[0] = (string)RemoveFrom(path, LastIndexOfChar(path, '\\'));
                    name = (string)SubstringFrom(path, LastIndexOfChar(path, '\\') + 1);
                }
                parts[1] = name;
                if (IndexOfChar(name, '.') != -1)
                {
                    // Splitting on every dot and taking the last piece gives the text after the
                    // final dot. For "C:\dir\file.name.txt" that is "txt", while the name is still
                    // "file.name.txt".
                    string[] pieces = (string[])SplitByChars(name, new char[] { '.' });
                    string extension = pieces[pieces.Length - 1];
                    // A last piece ending in the key-3954 string is usable only if it holds a '['.
                    // That bracket and everything after it are cut off; without a '[' the parts
                    // are returned with the name unsplit.
                    if (EndsWithText(extension, LookupString(3954)))
                    {
                        if (IndexOfChar(extension, '[') == -1)
                        {
                            return parts;
                        }
                        extension = (string)RemoveFrom(extension, IndexOfChar(extension, '['));
                    }
                    // The name is split only when HasWideChar reports false for the piece and the
                    // piece is shorter than 10 characters. So "a.abcdefghijk", with eleven
                    // characters after the dot, stays whole in index 1.
                    if (!IsBlankText(extension) && GetLength(extension) < 10)
                    {
                        // Index 1 loses everything from the last dot, and index 2 becomes the
                        // key-31888 string followed by the piece. For "file.txt" that gives "file"
                        // and that string plus "txt".
                        parts[1] = (string)RemoveFrom(name, LastIndexOfChar(name, '.'));
                        parts[2] = (string)ConcatStrings(LookupString(31888), extension);
                    }
                }
            }
            catch
            {
            }
            // Reached both normally and after an exception, which is swallowed, so slots filled
            // before a failure keep their values.
            return parts;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetTrailingName(object path)
        {
            // The cut keeps the backslash itself, so only the last segment is examined and a dot
            // in a folder name is ignored. "C:\v1.2\readme" therefore yields an empty string.
            if (IndexOfChar(path, '\\') != -1)
            {
                path = SubstringFrom(path, LastIndexOfChar(path, '\\'));
            }
            // A trailing bracketed part, marked by the key-3954 ending and a '[', is removed
            // before looking for the extension.
            if (EndsWithText(path, LookupString(3954)) && IndexOfChar(path, '[') != -1)
            {
                path = RemoveFrom(path, LastIndexOfChar(path, '['));
            }
            if (IndexOfChar(path, '.') == -1)
            {
                return "";
            }
            // The result includes the dot; for example, "C:\a\b.txt" gives ".txt".
            return (string)SubstringFrom(path, LastIndexOfChar(path, '.'));
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string JoinSearchParts(object path)
        {
            string[] parts = (string[])ParseSearchSpec(path);
            // Rebuilds directory, separator and name without the extension part. When the path had
            // no directory, the result begins with the separator.
            return (string)ConcatThree(parts[0], Resources.ResourceLookup.GetString(2712), parts[1]);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string JoinSecondAndThird(object path)
        {
            string[] parts = (string[])ParseSearchSpec(path);
            // Returns name plus extension part, without the directory. When ParseSearchPattern did
            // not split the name, index 2 is empty and this is just the name.
            return (string)ConcatStrings(parts[1], parts[2]);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetDirectoryOf(object path)
        {
            // A last backslash at index 1 or lower, or none at all, gives an empty string.
            int index = ((string)path).LastIndexOf('\\');
            if (index <= 1)
            {
                return "";
            }
            // The result keeps the trailing backslash. "C:\a\b.txt" has its last backslash at
            // index 4 and yields "C:\a\"; "C:\b.txt" yields "C:\".
            return (string)GetSubstring(path, 0, index + 1);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string StripTrailingSegments(object path)
        {
            // A path that IsRootedPath does not accept is first reduced to its directory part by
            // GetDirectoryOf, which can leave it empty.
            if (!IsRootedFlag(path))
            {
                path = GetParentPath(path);
            }
            // Trailing separators are trimmed, then the text after the last backslash is returned.
            // With no backslash left, the whole trimmed text is returned.
            path = TrimPathEnd(path);
            int index = LastIndexOfChar(path, '\\');
            if (index != -1)
            {
                path = SubstringFrom(path, index + 1);
            }
            return (string)path;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FirstLongItem(object items)
        {
            // Each item is reduced to its directory with GetDirectoryOf, and the first directory
            // longer than two characters is returned. For {"x.txt", "C:\a\b.txt"} the first item
            // gives "" and the second gives "C:\a\".
            string[] paths = (string[])items;
            for (int i = 0; i < paths.Length; i++)
            {
                string parent = (string)GetParentPath(paths[i]);
                if (GetLength(parent) > 2)
                {
                    return parent;
                }
            }
            return "";
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string JoinListAsPath(List<string> paths)
        {
            // Returns the leading folder the list has in common, through JoinPathArray; it does
            // not concatenate the items.
            return JoinPathArray(paths.ToArray());
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string JoinColumnValues(object table, int columnIndex, bool skipEmpty)
        {
            // A null table, or a column index not below the column count, gives an empty string.
            if (table == null)
            {
                return "";
            }
            if (GetCollectionCount(GetColumns(table)) <= columnIndex)
            {
                return "";
            }
            List<string> values = new List<string>();
            // The row enumerator is walked by hand so the finally block can dispose it, when it
            // implements IDisposable, even if reading a row throws.
            IEnumerator rows = (IEnumerator)GetRowEnumerator(GetRows(table));
            try
            {
                while (MoveNextItem(rows))
                {
                    DataRow row = (DataRow)GetCurrent(rows);
                    // Each cell becomes text through ToString. A DBNull cell gives an empty string
                    // and is dropped when skipEmpty is set.
                    string value = GetRowValue(row, columnIndex).ToString();
                    if (skipEmpty && GetLength(value) == 0)
                    {
                        continue;
                    }
                    values.Add(value);
                }
            }
            finally
            {
                System.IDisposable disposable = rows as System.IDisposable;
                if (disposable != null)
                {
                    DisposeEnumerator(disposable);
                }
            }
            // The collected values go to JoinPathArray, so the result is the folder they share, or
            // empty, rather than the values joined together.
            return (string)JoinPathArrayValue(ToStringArray(values));
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string JoinPathArray(object value)
        {
            // Null or empty input gives an empty string before any work starts.
            if (value == null)
            {
                return "";
            }
            if (((Array)value).Length == 0)
            {
                return "";
            }
            char[] separators = new char[] { '\\' };
            string common = "";
            try
            {
                string[] paths = (string[])value;
                for (int i = 0; i < paths.Length; i++)
                {
                    string item = paths[i];
                    // Empty items are skipped and do not shorten the common prefix.
                    if (GetLength(item) == 0)
                    {
                        continue;
                    }
                    // Each item is first passed through RemoveAfterSuffixLimit with the key-3132
                    // and key-3138 strings and a limit of 6. The rest of the loop works on that
                    // result.
                    string path = (string)ReplaceSegment(item, LookupString(3132), LookupString(3138), 6);
                    if (GetLength(common) == 0)
                    {
                        // The first usable item sets the prefix to everything up to and including
                        // its last backslash; for "C:\a\b\f.txt" that is "C:\a\b\".
                        common = (string)RemoveFrom(path, LastIndexOfChar(path, '\\') + 1);
                        continue;
                    }
                    // An item that already starts with the prefix leaves it unchanged. This
                    // StartsWith is case-sensitive and uses the current culture.
                    if (StartsWithText(path, common))
                    {
                        continue;
                    }
                    // Otherwise the prefix loses its trailing backslashes, then one segment per
                    // pass. This stops once the item starts with the shortened prefix plus the
                    // key-2712 string, which is then added back. If no backslash remains, the
                    // prefix ends without a separator.
                    common = (string)TrimEndChars(common, separators);
                    while (IndexOfChar(common, '\\') != -1)
                    {
                        common = (string)RemoveFrom(common, LastIndexOfChar(common, '\\'));
                        if (StartsWithText(path, ConcatStrings(common, LookupString(2712))))
                        {
                            common = (string)ConcatStrings(common, LookupString(2712));
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged through ErrorLogger.Report behind the key-469406 string,
                // and the prefix built so far is still used.
                LogException(ConcatStrings(LookupString(469406), GetExceptionMessage(ex)));
            }
            // A prefix of two characters or fewer, such as a bare "C:", is reported as no common
            // folder.
            if (GetLength(common) > 2)
            {
                return common;
            }
            return "";
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildPathSegments(object path)
        {
            // A path that does not name an existing file is returned unchanged.
            if (!FileExists(path))
            {
                return (string)path;
            }
            string[] parts = (string[])ParseSearchSpec(path);
            // Tries numbered variants 2 through 99, which is 98 candidates, and returns the first
            // that does not exist. Each is built from the directory, separator, name, the
            // key-59404 string, the number, the key-59410 string and the extension part.
            for (int number = 2; number < 100; number++)
            {
                string[] pieces = new string[7];
                pieces[0] = parts[0];
                pieces[1] = (string)LookupString(2712);
                pieces[2] = parts[1];
                pieces[3] = (string)LookupString(59404);
                pieces[4] = number.ToString();
                pieces[5] = (string)LookupString(59410);
                pieces[6] = parts[2];
                string candidate = (string)ConcatStringArray(pieces);
                if (!FileExists(candidate))
                {
                    return candidate;
                }
            }
            // If every candidate exists, the original, existing path is returned, so the caller
            // still faces a name clash.
            return (string)path;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeFilePath(object path, object extension)
        {
            string[] parts = (string[])ParseSearchSpec(path);
            // Keeps the directory and name parts and appends the given extension exactly as passed
            // in place of the parsed extension part.
            return (string)ConcatFour(parts[0], Resources.ResourceLookup.GetString(2712), parts[1], extension);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ComposeExistingFilePaths(List<string> paths, object extension, bool onlyExisting)
        {
            List<string> result = new List<string>();
            string composed;
            foreach (string path in paths)
            {
                composed = ComposeFilePath(path, extension);
                // With onlyExisting set, composed paths that are not existing files are left out.
                // Otherwise every input gives one entry, in input order.
                if (onlyExisting)
                {
                    if (File.Exists(composed))
                    {
                        result.Add(composed);
                    }
                }
                else
                {
                    result.Add(composed);
                }
            }
            return result;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposePathWithSuffix(object path, object name)
        {
            string[] parts = (string[])ParseSearchSpec(path);
			// Keeps the directory and extension part but replaces the name with the sanitized new
			// name.
			return (string)ConcatFour(parts[0], Resources.ResourceLookup.GetString(2712), SanitizeFileNameValue(name), parts[2]);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRestrictedName(object name)
        {
            // A name without a dot is never restricted.
            if (IndexOfChar(name, '.') == -1)
            {
                return false;
            }
            // The text from the last dot, including the dot and lowercased, is compared exactly
            // with six resource strings, and any match returns true. The dot search is not limited
            // to the last segment, so "C:\a.b\file" is judged on ".b\file".
            string extension = (string)SubstringFrom(name, LastIndexOfChar(name, '.'));
            extension = (string)ToLowerText(extension);
            if (AreEqualStrings(extension, LookupString(23582)))
            {
                return true;
            }
            if (AreEqualStrings(extension, LookupString(23570)))
            {
                return true;
            }
            if (AreEqualStrings(extension, LookupString(119382)))
            {
                return true;
            }
            if (AreEqualStrings(extension, LookupString(119370)))
            {
                return true;
            }
            if (AreEqualStrings(extension, LookupString(59202)))
            {
                return true;
            }
            return AreEqualStrings(extension, LookupString(119396));
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenIfNotEmpty(object path)
        {
            // Does nothing for empty text. Otherwise it starts the program named by the key-469452
            // string, with the key-469480 string followed by the path as arguments, and does not
            // wait for it.
            if (GetLength(path) > 0)
            {
                StartProcess(Resources.ResourceLookup.GetString(469452), ConcatStrings(Resources.ResourceLookup.GetString(469480), path));
            }
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ShowOpenFileDialog(object title, object extension, object filter, object initialDirectory)
        {
            // Allows a single file and shows the given title.
            OpenFileDialog dialog = new OpenFileDialog();
            SetMultiselect(dialog, false);
            SetDialogTitle(dialog, title);
            try
            {
                // An explicit starting folder takes priority; otherwise the folder saved from the
                // last successful pick is used. Any error while setting it is ignored, so the
                // dialog still opens.
                if (GetLength(initialDirectory) > 0)
                {
                    SetInitialDirectory(dialog, initialDirectory);
                }
                else
                {
                    SetInitialDirectory(dialog, GetLastSelectedPath());
                }
            }
            catch
            {
            }
            // Picks the filter in this order: the given filter, one built from the extension, or
            // the key-465372 default.
            if (GetLength(filter) > 0)
            {
                SetFilter(dialog, filter);
            }
            else if (GetLength(extension) > 0)
            {
                // The built filter repeats the extension three times around the key-465354,
                // key-465362 and key-469500 strings. The extension also becomes DefaultExt.
                string[] parts = new string[6];
                parts[0] = (string)extension;
                parts[1] = (string)LookupString(465354);
                parts[2] = (string)extension;
                parts[3] = (string)LookupString(465362);
                parts[4] = (string)extension;
                parts[5] = (string)LookupString(469500);
                SetFilter(dialog, ConcatStringArray(parts));
                SetDefaultExtension(dialog, extension);
            }
            else
            {
                SetFilter(dialog, LookupString(465372));
            }
            // Any result other than OK, such as cancel, returns an empty string and leaves the
            // saved folder untouched.
            if (ShowDialog5(dialog) != System.Windows.Forms.DialogResult.OK)
            {
                return "";
            }
            try
            {
                // Saves the chosen file's folder, the text before its last backslash, as the next
                // starting folder. A failure here is ignored and the file name is still returned.
                SetLastSelectedPath(RemoveFrom(GetFileName(dialog), LastIndexOfChar(GetFileName(dialog), '\\')));
            }
            catch
            {
            }
            return (string)GetFileName(dialog);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PromptForFile(object title, object extension, object filter)
        {
            // Passes an empty starting folder, so the saved last folder is used.
            return (string)InvokeOpenFileDialog(title, extension, filter, "");
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PromptSavePath(object title, object filter)
        {
            // Calls ShowSaveFileDialog with only a title and filter: extension, starting folder
            // and file name are empty, and both numbers are -1.
            return (string)InvokeFileDialog(title, "", filter, "", "", -1, -1);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BrowseForFolder(object description, object startPath)
        {
            // Calls PickFolder with true as the third argument.
            return (string)ShowFolderDialog(description, startPath, true);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryWriteBackup(object directory)
        {
            try
            {
                // Creates the folder when it is missing and sets its attributes to Hidden alone,
                // because SetAttributes replaces the whole attribute set. Any failure here gives
                // false.
                if (!DirectoryExists(directory))
                {
                    CreateDirectory(directory);
                    SetHiddenAttribute(directory, System.IO.FileAttributes.Hidden);
                }
            }
            catch
            {
                return false;
            }
            if (!EndsWithText(directory, LookupString(2712)))
            {
                directory = ConcatStrings(directory, LookupString(2712));
            }
            // The probe file name is the folder, then the current tick count, then the key-368252
            // string. Separate calls get different names unless they fall on the same tick.
            object testFile = ConcatThree(directory, GetNow().Ticks.ToString(), LookupString(368252));
            try
            {
                // Opens or creates the probe file for reading and writing and writes today's short
                // date. Write errors are swallowed because the result is judged by whether the
                // file exists next.
                System.IO.FileStream stream = (System.IO.FileStream)OpenFileStream(testFile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
                System.IO.TextWriter writer = new System.IO.StreamWriter(stream);
                WriteLine2(writer, GetNow().ToShortDateString());
                CloseWriter(writer);
                DisposeWriter(writer);
                CloseStream(stream);
                DisposeStream(stream);
            }
            catch
            {
            }
            // The folder passes only if the probe file exists afterwards and can be deleted; a
            // file that was written but can't be removed gives false.
            if (FileExists(testFile))
            {
                try
                {
                    DeleteFile(testFile);
                }
                catch
                {
                    return false;
                }
                return true;
            }
            // No probe file means the write did not succeed.
            return false;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFileEmpty(object path, object directory)
        {
            // The target is the folder, after EnsureTrailingBackslash, followed by the source's
            // name and extension part.
            string name = (string)GetJoinedSegments(path);
            directory = GetDirectoryPathValue(directory);
            // CopyOrMoveFile gets both flags false. Its returned text is read as an error message,
            // so an empty string counts as success and gives true.
            string result = (string)ReplaceInFile(path, ConcatStrings(directory, name), false, false);
            return GetLength(result) == 0;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryReplaceInFile(object path, object target, bool first, bool second, object errorPrefix)
        {
            // Uses the same rule, where empty text means success. On failure the message, prefixed
            // with errorPrefix, goes to ErrorLogger.ReportSilently.
            string result = (string)ReplaceInFile(path, target, first, second);
            if (GetLength(result) <= 0)
            {
                return true;
            }
            ShowError(ConcatStrings(errorPrefix, result));
            return false;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CopyMatchingFiles(object source, object target, bool overwrite)
        {
            char[] separators = new char[] { '\\' };
            // Trailing backslashes are trimmed from both folders so the relative part computed
            // below starts with a backslash and joins onto the target.
            source = TrimEndChars(source, separators);
            target = TrimEndChars(target, separators);
            // A missing target is created and then checked again, so an unusable target returns
            // false before any copying.
            if (!DirectoryExists(target))
            {
                CreateDirectory(target);
            }
            if (!DirectoryExists(target))
            {
                return false;
            }
            System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo((string)source);
            // Each FullName must start with the source text exactly, because the relative part is
            // cut at its length. A relative or differently written source gives wrong
            // destinations.
            int sourceLength = GetLength(source);
            int copied = 0;
            int failed = 0;
            // Takes every file under the source, recursively, that matches the key-19698 pattern.
            System.IO.FileInfo[] files = (System.IO.FileInfo[])GetFileInfos(folder, LookupString(19698), System.IO.SearchOption.AllDirectories);
            for (int i = 0; i < files.Length; i++)
            {
                System.IO.FileInfo file = files[i];
                try
                {
                    // For source "C:\src" and file "C:\src\sub\a.txt", the relative part is
                    // "\sub\a.txt", giving destination "C:\dst\sub\a.txt" for target "C:\dst".
                    string relative = (string)SubstringFrom(GetFullName(file), sourceLength);
                    string destination = (string)ConcatStrings(target, relative);
                    IsDriveRoot2(destination);
                    if (overwrite)
                    {
                        // With overwrite set, the destination is first handed to
                        // DeleteFileWithMessage with false before the copy.
                        OpenWithFlag(destination, false);
                    }
                    // Without overwrite, File.Copy throws for an existing destination, and that
                    // counts as a failure.
                    CopyFile(GetFullName(file), destination, overwrite);
                    copied++;
                }
                catch
                {
                    // Each per-file exception is counted, not rethrown, so one bad file does not
                    // stop the rest.
                    failed++;
                }
            }
            // True only when more files were copied than failed, so an empty source gives 0 > 0
            // and returns false.
            return copied > failed;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ListMatchingFiles(object path, bool includeMarked, bool includeSameExtension)
        {
            List<string> files = new List<string>();
            // An empty path, or one without a backslash, yields an empty list at once.
            int state = GetSharePathState(path);
            if (state < 0)
            {
                return files;
            }
            string[] parts = ParseSearchPattern(path);
            System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(parts[0]);
            if (folder.Exists)
            {
                string ownExtension = parts[2].ToLower();
                string extension;
                // Lists only the top level of the path's folder, matching the name part followed
                // by the key-443794 string.
                foreach (System.IO.FileInfo file in folder.GetFiles(parts[1] + Resources.ResourceLookup.GetString(443794), System.IO.SearchOption.TopDirectoryOnly))
                {
                    if (!file.Name.StartsWith(Resources.ResourceLookup.GetString(95686)))
                    {
                        extension = file.Extension.ToLower();
                        // A file whose lowercased extension equals the path's own lowercased
                        // extension part is kept only with includeSameExtension.
                        // FileInfo.Extension carries a leading dot, while that part starts with
                        // the key-31888 string.
                        if (!(extension == ownExtension) || includeSameExtension)
                        {
                            // Files whose extension equals the key-32024 string are kept only when
                            // includeMarked is set.
                            if (!(extension == Resources.ResourceLookup.GetString(32024)) || includeMarked)
                            {
                                files.Add(file.FullName);
                            }
                        }
                    }
                }
            }
            return files;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        public FileTools()
        {
            // Construction only runs EntryStub.DoNothing, through InitializeSettings.
            InitializeSettings();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        static FileTools()
        {
            // StaticInitializer.Initialize and EntryStub.DoNothing run before the resource strings
            // are read, and all of this happens on first use of the class.
            ReleaseResources();
            InitializeSettings();
            storedText1 = LookupString(469594);
            storedText2 = LookupString(263260);
            storedText3 = LookupString(469662);
            storedText4 = LookupString(302272);
            storedText5 = LookupString(469754);
            storedText6 = LookupString(469822);
            storedText7 = LookupString(469890);
            storedText8 = LookupString(470110);
            storedText9 = LookupString(26182);
            storedText10 = LookupString(470202);
            storedText11 = LookupString(470382);
            storedText12 = LookupString(470562);
            storedText13 = LookupString(470678);
            storedNumber1 = -1;
            storedNumber2 = -1;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            // Like the other wrappers, casts its argument to string. A non-string throws
            // InvalidCastException, and null throws NullReferenceException on Length.
            return ((string)text).Length;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int key)
        {
            // Resource access by integer key, used for most literal texts in this class.
            return Resources.ResourceLookup.GetString(key);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object value)
        {
            return ((string)text).StartsWith((string)value);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqualStrings(object first, object second)
        {
            // Uses the string equality operator, which compares ordinally and case-sensitively and
            // is true when both sides are null.
            return (string)first == (string)second;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object text, object value)
        {
            return ((string)text).EndsWith((string)value);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object text, object chars)
        {
            return ((string)text).TrimEnd((char[])chars);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimPathEnd(object path)
        {
            // Goes through TrimTrailingBackslash, so it changes nothing unless the text ends with
            // the key-2712 string.
            return TrimTrailingBackslash(path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfText(object text, object value)
        {
            return ((string)text).LastIndexOf((string)value);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object text, int start)
        {
            return ((string)text).Remove(start);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasMinimumLength(object path, int length)
        {
            // The length argument is passed straight on, and the result comes from
            // CreateFolderLevel.
            return CreateFolderLevel(path, length);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSharePathStateCode(object path)
        {
            return GetSharePathState(path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryName(object path)
        {
            return Path.GetDirectoryName((string)path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectory(object path)
        {
            return Directory.CreateDirectory((string)path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForwardToLogger(object message)
        {
            ErrorReporting.ErrorLogger.ReportError(message);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBlankText(object text)
        {
            // Answers with HasWideChar. Callers in this class treat a false result as a usable
            // extension.
            return ValueComparison.TextFileHelper.HasWideChar(text);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceChar(object text, char oldChar, char newChar)
        {
            return ((string)text).Replace(oldChar, newChar);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimStartChars(object text, object chars)
        {
            return ((string)text).TrimStart((char[])chars);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountItems(object list)
        {
            return ((List<string>)list).Count;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ParseSearchSpec(object path)
        {
            // Callers cast the result back to string[], which always has three elements.
            return ParseSearchPattern(path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitByChars(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRootedFlag(object path)
        {
            return IsRootedPath(path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentPath(object path)
        {
            // Uses GetDirectoryOf rather than Path.GetDirectoryName, so the result keeps its
            // trailing backslash and is empty for very short paths.
            return GetDirectoryOf(path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object table)
        {
            return ((DataTable)table).Columns;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            // Serves both column and row collections, since both derive from
            // InternalDataCollectionBase.
            return ((InternalDataCollectionBase)collection).Count;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRows(object table)
        {
            return ((DataTable)table).Rows;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, int index)
        {
            return ((DataRow)row)[index];
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeEnumerator(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringArray(object list)
        {
            return ((List<string>)list).ToArray();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinPathArrayValue(object paths)
        {
            return JoinPathArray(paths);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceSegment(object text, object oldValue, object newValue, int limit)
        {
            return ValueComparison.TextFileHelper.RemoveAfterSuffixLimit(text, oldValue, newValue, limit);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogException(object message)
        {
            // Goes to ErrorLogger.Report; ShowError uses ReportSilently and ForwardToLogger uses
            // ReportError.
            ErrorReporting.ErrorLogger.Report(message);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object values)
        {
            return string.Concat((string[])values);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SanitizeFileNameValue(object name)
        {
            return SanitizeFileName(name);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName, object arguments)
        {
            // Returns the started Process object, which callers here ignore. Process.Start can
            // also return null when no new process is started.
            return System.Diagnostics.Process.Start((string)fileName, (string)arguments);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiselect(object dialog, bool value)
        {
            ((OpenFileDialog)dialog).Multiselect = value;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object dialog, object title)
        {
            ((FileDialog)dialog).Title = (string)title;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInitialDirectory(object dialog, object directory)
        {
            ((FileDialog)dialog).InitialDirectory = (string)directory;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLastSelectedPath()
        {
            // Reads the folder that ShowOpenFileDialog saved after the last successful pick.
            return Factories.SettingsStore2.KY_LastSelPath;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultExtension(object dialog, object extension)
        {
            ((FileDialog)dialog).DefaultExt = (string)extension;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialog5(object dialog)
        {
            // Shows the dialog modally and blocks until it closes.
            return ((CommonDialog)dialog).ShowDialog();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLastSelectedPath(object path)
        {
            Factories.SettingsStore2.KY_LastSelPath = (string)path;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeOpenFileDialog(object title, object extension, object filter, object initialDirectory)
        {
            return ShowOpenFileDialog(title, extension, filter, initialDirectory);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeFileDialog(object title, object extension, object filter, object initialDirectory, object fileName, int width, int height)
        {
            return ShowSaveFileDialog(title, extension, filter, initialDirectory, fileName, width, height);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredValue()
        {
            // Text comes from IntervalGate.TimestampText.
            return CodeProvider.IntervalGate.TimestampText();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAddExtension(object dialog, bool value)
        {
            ((FileDialog)dialog).AddExtension = value;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileName(object dialog, object fileName)
        {
            ((FileDialog)dialog).FileName = (string)fileName;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckFileExists(object dialog, bool value)
        {
            ((FileDialog)dialog).CheckFileExists = value;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckPathExists(object dialog, bool value)
        {
            ((FileDialog)dialog).CheckPathExists = value;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedPath(object dialog, object path)
        {
            ((FolderBrowserDialog)dialog).SelectedPath = (string)path;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDescription(object dialog, object description)
        {
            ((FolderBrowserDialog)dialog).Description = (string)description;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedPath(object dialog)
        {
            return ((FolderBrowserDialog)dialog).SelectedPath;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ShowFolderDialog(object description, object startPath, bool showNewFolderButton)
        {
            return PickFolder(description, startPath, showNewFolderButton);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowNewFolderButton(object dialog, bool value)
        {
            ((FolderBrowserDialog)dialog).ShowNewFolderButton = value;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHiddenAttribute(object path, System.IO.FileAttributes attributes)
        {
            // Sets the attributes to exactly the value given, replacing any others the path had.
            System.IO.File.SetAttributes((string)path, attributes);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetNow()
        {
            // Local time. TryWriteBackup uses its Ticks for the probe file name and its short date
            // as the written text.
            return System.DateTime.Now;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenFileStream(object path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share)
        {
            return System.IO.File.Open((string)path, mode, access, share);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLine2(object writer, object text)
        {
            ((TextWriter)writer).WriteLine((string)text);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseWriter(object writer)
        {
            ((TextWriter)writer).Close();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeWriter(object writer)
        {
            ((TextWriter)writer).Dispose();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((System.IO.Stream)stream).Close();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeStream(object stream)
        {
            ((System.IO.Stream)stream).Dispose();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete((string)path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTempPath()
        {
            return System.IO.Path.GetTempPath();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool WriteBackup(object directory)
        {
            return TryWriteBackup(directory);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredPath()
        {
            // Value comes from SettingsStore2.AhbLcMqIfpn.
            return Factories.SettingsStore2.AhbLcMqIfpn();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJoinedSegments(object path)
        {
            return JoinSecondAndThird(path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryPathValue(object path)
        {
            return EnsureTrailingBackslash(path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceInFile(object path, object target, bool first, bool second)
        {
            // Passes straight to CopyOrMoveFile, whose returned text callers treat as an error
            // message when it is not empty.
            return CopyOrMoveFile(path, target, first, second);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowError(object message)
        {
            ErrorReporting.ErrorLogger.ReportSilently(message);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenWithFlag(object path, bool flag)
        {
            // Returns the result of DeleteFileWithMessage; CopyMatchingFiles discards it.
            return DeleteFileWithMessage(path, flag);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFile(object source, object destination)
        {
            System.IO.File.Move((string)source, (string)destination);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFile(object source, object destination, bool overwrite)
        {
            // File.Copy throws IOException when the destination exists and overwrite is false.
            System.IO.File.Copy((string)source, (string)destination, overwrite);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileInfos(object directory, object pattern, System.IO.SearchOption option)
        {
            return ((System.IO.DirectoryInfo)directory).GetFiles((string)pattern, option);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullName(object info)
        {
            return ((System.IO.FileSystemInfo)info).FullName;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDriveRoot2(object path)
        {
            return IsDriveRoot(path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFileToRecycle(object path, Microsoft.VisualBasic.FileIO.UIOption display, Microsoft.VisualBasic.FileIO.RecycleOption recycle)
        {
            // Uses the Visual Basic FileSystem API, so the UIOption and RecycleOption arguments
            // decide whether a dialog is shown and whether the file goes to the Recycle Bin.
            Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile((string)path, display, recycle);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteDirectoryToRecycle(object path, Microsoft.VisualBasic.FileIO.UIOption display, Microsoft.VisualBasic.FileIO.RecycleOption recycle)
        {
            Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory((string)path, display, recycle);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteDirectory(object path, bool recursive)
        {
            // With recursive false, Directory.Delete throws for a folder that is not empty.
            System.IO.Directory.Delete((string)path, recursive);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeSettings()
        {
            // Called by both constructors.
            Bootstrap4.EntryStub.DoNothing();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseResources()
        {
            // Called first in the static constructor, before InitializeSettings.
            Startup5.StaticInitializer.Initialize();
        }
    }
}
