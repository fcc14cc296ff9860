/*
 * Lists, splits, recombines, copies, moves and deletes files and folders, shows the Windows Forms
 * open, save and folder dialogs, and finds a writable working folder. The main methods do their
 * work through one-line wrappers further down, which cast object arguments to string, dialog or
 * data types and call the .NET API. GetText pulls every literal text from ResourceHost.StringTable
 * by number. SplitFilePattern turns a path into a folder, name and extension triple, which many
 * helpers reassemble in new forms through GetSplitParts. The dialog methods share the remembered
 * folder in PathSettings.SettingsStore.KY_LastSelPath: they read it as a start location and write
 * it after a confirmed choice, while two static fields cache the folder probes that
 * ResolveWorkingFolder depends on.
 */
namespace FileHelpers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Every member is static, internal and marked NoInlining. Most string arguments are typed
    /// object and cast inside, so a null or non-string argument fails at the cast or at the first
    /// member access rather than at the call site.
    /// </summary>
    internal class PathHelper
    {
        /// <summary>
        /// Probe cache for the temp folder: -1 means not yet probed, 1 means the probe folder
        /// accepted a write and a delete, and 0 means it did not. Once set to 0 or 1 it is never
        /// reset to -1, so the temp probe runs at most once per process.
        /// </summary>
        private static short tempFolderState;
        /// <summary>
        /// Same encoding for the settings data folder probe, plus 3, which marks that the
        /// no-writable-folder message has already been logged so later calls stay silent.
        /// </summary>
        private static short dataFolderState;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PathHelper()
        {
            // Both caches must start at -1 because the default value 0 would read as an already
            // failed probe and skip the first check.
            tempFolderState = -1;
            dataFolderState = -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ListFiles(object rootDir, bool topOnly, object pattern)
        {
            // Passes an empty extension list, so whether any extension filter applies is decided
            // by what SplitAndCheckTokens returns for an empty string.
            return ListFilesFiltered(rootDir, topOnly, pattern, "");
        }

        /// <summary>
        /// Returns full paths of the files under rootDir that match pattern. Names starting with
        /// text 7022 are skipped, and when extensionList yields any tokens, so are files whose
        /// extension is not among them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ListFilesFiltered(object rootDir, bool topOnly, object pattern, object extensionList)
        {
            List<string> files = new List<string>();
            DirectoryInfo directory = new DirectoryInfo((string) rootDir);
            // A missing root folder gives an empty list rather than an exception, so callers
            // cannot tell "no folder" from "no matching files".
            if (!directory.Exists)
            {
                return files;
            }
            // The search is recursive by default; topOnly limits it to the root folder itself.
            SearchOption option = SearchOption.AllDirectories;
            if (topOnly)
            {
                option = SearchOption.TopDirectoryOnly;
            }
            bool allAllowed = false;
            // The extension text is split into a token list. An empty list switches extension
            // filtering off entirely, through filterByExtension below.
            List<string> extensions = TextProcessing.TextListProcessor.SplitAndCheckTokens(extensionList, ref allAllowed);
            bool filterByExtension = extensions.Count > 0;
            // An empty pattern is replaced by string-table text 7012 before the search.
            if (((string) pattern) == "")
            {
                pattern = ResourceHost.StringTable.GetString(7012);
            }
            foreach (FileInfo info in directory.GetFiles((string) pattern, option))
            {
                string name = info.Name;
                // Names beginning with text 7022 are excluded. ShowOpenFilesDialog and
                // ListMatchingFiles apply the same test, while ProcessFolderFiles copies such
                // files like any other.
                if (!name.StartsWith(ResourceHost.StringTable.GetString(7022)))
                {
                    // FileInfo.Extension keeps its leading dot and is lowercased here, so a token
                    // matches only in that exact form. For example, ".txt" matches report.TXT, but
                    // "txt" or ".TXT" match nothing.
                    if (!filterByExtension || extensions.Contains(info.Extension.ToLower()))
                    {
                        // Full paths are collected in the order GetFiles returns them, with no
                        // sorting or removal of duplicates.
                        files.Add(info.FullName);
                    }
                }
            }
            return files;
        }

        /// <summary>
        /// Lets the user pick a folder, starting at selectedPath, then lists it the way
        /// ListFilesFiltered does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ListFilesUnderPath(object description, object selectedPath, bool topOnly, object pattern, object extensionList)
        {
            // PickFolderForPath opens the folder dialog with the new-folder button shown and
            // returns "" on cancel.
            string path = PickFolderForPath(description, selectedPath);
            // A cancelled dialog and a folder that vanished after being picked both yield an empty
            // list, never null.
            if ((path.Length > 0) && Directory.Exists(path))
            {
                return ListFilesFiltered(path, topOnly, pattern, extensionList);
            }
            return new List<string>();
        }

        /// <summary>
        /// Tests run in a fixed order (empty, no backslash, text 7028 prefix, second character,
        /// disk check), and the first test that settles the question decides the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAbsolutePath(object path)
        {
            // Empty text is never absolute. A null path throws inside GetStringLength instead of
            // returning false.
            if (GetStringLength(path) == 0)
            {
                return false;
            }
            // A path without any backslash, such as a bare file name or "C:", is treated as not
            // absolute.
            if (IndexOfChar(path, '\\') == -1)
            {
                return false;
            }
            // Text starting with string-table text 7028 counts as absolute without touching the
            // disk.
            if (StartsWithText(path, GetText(7028)))
            {
                return true;
            }
            // Otherwise the character at index 1 alone decides this test, by exact comparison with
            // text 7036.
            if (StringEquals(SubstringRange(path, 1, 1), GetText(7036)))
            {
                return true;
            }
            // As a last resort the path counts as absolute only if it names an existing directory.
            // A relative path such as sub\dir that exists under the current folder therefore also
            // returns true.
            return DirectoryExists(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EnsureTrailingBackslash(object path)
        {
            // Empty input is returned as is, so no separator is ever added to an empty path.
            if (GetStringLength(path) == 0)
            {
                return (string) path;
            }
            // Text 106 is appended only when the path does not already end with it, so calling
            // this twice gives the same result as calling it once.
            if (EndsWithText(path, GetText(106)))
            {
                return (string) path;
            }
            return (string) ConcatStrings(path, GetText(106));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string RemoveTrailingBackslash(object path)
        {
            if (GetStringLength(path) == 0)
            {
                return (string) path;
            }
            // The test is on text 106, but TrimEnd strips every trailing backslash, not just one:
            // a path ending in two backslashes loses both.
            if (EndsWithText(path, GetText(106)))
            {
                return (string) TrimEndChars(path, new char[] { '\\' });
            }
            return (string) path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetParentFolder(object path)
        {
            // Dropping the trailing separator first makes a folder path written with a closing
            // separator yield its parent rather than itself.
            path = TrimPathSeparator(path);
            // With no occurrence of text 106, the trimmed path is returned unchanged, so a bare
            // name is its own parent.
            if (IndexOfString(path, GetText(106)) != -1)
            {
                // Cutting at the last occurrence of text 106 drops that separator together with
                // the final segment.
                path = RemoveFrom(path, LastIndexOfString(path, GetText(106)));
            }
            return (string) path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanCreateFolder(object path)
        {
            // State 2 is just a value above 1, which tells TryCreateFolderLevel to classify the
            // path itself with ValidateEntryName.
            return TryCreateFolderAt(path, 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryCreateFolderLevel(object path, int state)
        {
            // Callers may pass a known classification (0 or 1) to skip ValidateEntryName; any
            // value above 1 asks for it.
            if (state > 1)
            {
                state = GetEntryNameState(path);
            }
            // A negative classification, meaning an empty path or one without a backslash, creates
            // nothing and returns false.
            if (state < 0)
            {
                return false;
            }
            try
            {
                // Classification 1 treats the path as a file, so its containing folder is created
                // instead; 0 creates the path itself as a folder.
                if (state == 1)
                {
                    path = GetParentDirectory(path);
                }
                // Directory.CreateDirectory builds every missing level, so one call covers a deep
                // path. An existing folder is left alone and still reports true.
                if (!DirectoryExists(path))
                {
                    CreateDirectory(path);
                }
                return true;
            }
            catch (Exception exp)
            {
                // Failures such as denied access or invalid characters are logged through LogError
                // with text 7042 in front and reported as false instead of propagating.
                LogError(ConcatStrings(GetText(7042), GetExceptionMessage(exp)));
                return false;
            }
        }

        /// <summary>
        /// Returns -1 for unusable input, 1 when the path is to be handled as a file and 0 when it
        /// is to be handled as a folder. TryCreateFolderLevel and ListMatchingFiles rely on these
        /// three values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ValidateEntryName(object path)
        {
            if (GetStringLength(path) == 0)
            {
                return -1;
            }
            // A path with no backslash at all is rejected with -1, even when it names a file in
            // the current folder.
            if (IndexOfChar(path, '\\') == -1)
            {
                return -1;
            }
            // A path ending with text 106 is classed as a folder without looking at its last
            // segment.
            if (EndsWithText(path, GetText(106)))
            {
                return 0;
            }
            // Only the last segment is examined, so dots in folder names do not count.
            string name = (string) SubstringFrom(path, LastIndexOfChar(path, '\\') + 1);
            // A last segment without a dot is classed as a folder, for example `C:\data\backup`.
            if (IndexOfChar(name, '.') == -1)
            {
                return 0;
            }
            // The extension keeps its dot. Only text that fails IsSimpleName
            // (FileIO.FileTextHelper.IsSingleByteText) yields 1; every other dotted name yields 0.
            string extension = (string) SubstringFrom(name, LastIndexOfChar(name, '.'));
            if (!IsSimpleName(extension))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Swaps each of eight characters for one fixed replacement character, then deletes line
        /// breaks, so the text can be used inside a file name. For example, `a/b:c?` becomes
        /// `a／b：c？`, and the length stays the same apart from removed line breaks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReplaceInvalidFileChars(object text)
        {
            if (IndexOfChar(text, '*') != -1)
            {
                text = ReplaceChar(text, '*', '×');
            }
            if (IndexOfChar(text, '/') != -1)
            {
                text = ReplaceChar(text, '/', '／');
            }
            // The backslash maps to a plain hyphen rather than a lookalike, so `x\y` becomes
            // `x-y`.
            if (IndexOfChar(text, '\\') != -1)
            {
                text = ReplaceChar(text, '\\', '-');
            }
            if (IndexOfChar(text, '?') != -1)
            {
                text = ReplaceChar(text, '?', '？');
            }
            if (IndexOfChar(text, '<') != -1)
            {
                text = ReplaceChar(text, '<', '《');
            }
            if (IndexOfChar(text, '>') != -1)
            {
                text = ReplaceChar(text, '>', '》');
            }
            if (IndexOfChar(text, ':') != -1)
            {
                text = ReplaceChar(text, ':', '：');
            }
            if (IndexOfChar(text, '"') != -1)
            {
                text = ReplaceChar(text, '"', '“');
            }
            // Only the whole Environment.NewLine sequence is removed. On Windows that is "\r\n",
            // so a lone "\r" or "\n" in the text stays.
            string newLine = (string) NewLine();
            text = ReplaceString(text, newLine, "");
            return (string) text;
        }

        /// <summary>
        /// Trims white space and line breaks, cuts a trailing bracketed part in two guarded passes,
        /// then replaces text 7028 with text 106. The result depends on several string-table
        /// entries and on FileIO.FileTextHelper.GetSquareBracketItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractTypeName(object text)
        {
            // TrimStart and TrimEnd called with an empty character array trim white space from
            // both ends.
            text = TrimEndChars(TrimStartChars(text, new char[0]), new char[0]);
            text = ReplaceString(text, NewLine(), "");
            // The first pass applies only when the text ends with text 7082 and contains a dot; it
            // works on the part from the last dot onward.
            if (EndsWithText(text, GetText(7082)) && (IndexOfChar(text, '.') != -1))
            {
                string extension = (string) SubstringFrom(text, LastIndexOfChar(text, '.'));
                string stem = (string) RemoveFrom(text, LastIndexOfChar(text, '.'));
                // The extension is lowercased only for this prefix test against texts 70 and 88;
                // the cut itself keeps the original case.
                if (StartsWithText(ToLowerText(extension), GetText(70)) || StartsWithText(ToLowerText(extension), GetText(88)))
                {
                    if (IndexOfString(extension, GetText(7088)) != -1)
                    {
                        // Keeps the extension up to its first occurrence of text 7088 and
                        // reattaches it to the stem, dropping everything from that point on.
                        text = ConcatStrings(stem, RemoveFrom(extension, IndexOfString(extension, GetText(7088))));
                    }
                }
            }
            // The second pass re-tests the possibly shortened text, so it runs only if text 7082
            // is still at the end and text 7088 is still inside.
            if (EndsWithText(text, GetText(7082)) && (IndexOfString(text, GetText(7088)) != -1))
            {
                List<string> items = FileIO.FileTextHelper.GetSquareBracketItems(text);
                if (GetListCount(items) > 0)
                {
                    // Cuts at the last '[' only when GetSquareBracketItems found at least one
                    // item.
                    text = RemoveFrom(text, LastIndexOfChar(text, '['));
                }
            }
            // For text starting with text 106, the first two characters are copied untouched and
            // the replacement applies only from index 2 onward. Such text must be at least two
            // characters long.
            if (StartsWithText(text, GetText(106)))
            {
                return (string) ConcatStrings(SubstringRange(text, 0, 2), ReplaceString(SubstringFrom(text, 2), GetText(7028), GetText(106)));
            }
            return (string) ReplaceString(text, GetText(7028), GetText(106));
        }

        /// <summary>
        /// Returns the name part from SplitFilePattern: the last path segment, with its extension
        /// removed only when SplitFilePattern decides to split it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetSecondField(object key)
        {
            string[] parts = (string[]) GetSplitParts(key);
            return parts[1];
        }

        /// <summary>
        /// Keys whose name part is empty are skipped; a path ending with a backslash, for example,
        /// has an empty last segment and adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> CollectSecondFields(List<string> keys)
        {
            List<string> list = new List<string>();
            foreach (string key in keys)
            {
                string field = GetSecondField(key);
                if (field.Length > 0)
                {
                    list.Add(field);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns folder (without its closing backslash), name and extension part. All three slots
        /// start as "", so none is null even after a failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string[] SplitFilePattern(object path)
        {
            string[] parts = new string[3];
            parts[0] = "";
            parts[1] = "";
            parts[2] = "";
            try
            {
                string name = (string) path;
                // Without a backslash, the folder stays "" and the whole text is the name.
                if (IndexOfChar(path, '\\') != -1)
                {
                    // For example, `C:\d\a.b` gives folder `C:\d` and name `a.b`.
                    parts[0] = (string) RemoveFrom(path, LastIndexOfChar(path, '\\'));
                    name = (string) SubstringFrom(path, LastIndexOfChar(path, '\\') + 1);
                }
                parts[1] = name;
                // A name without a dot is returned whole, with an empty extension part.
                if (IndexOfChar(name, '.') == -1)
                {
                    return parts;
                }
                // Splitting on every dot and taking the last piece gives the text after the final
                // dot, without the dot; for `a.b.c` this is `c`.
                string[] pieces = (string[]) SplitByChars(name, new char[] { '.' });
                string extension = pieces[pieces.Length - 1];
                // A last piece ending with text 7082 leaves the name whole unless it holds a '['.
                // If it does, only the text before the '[' is used for the checks below.
                if (EndsWithText(extension, GetText(7082)))
                {
                    if (IndexOfChar(extension, '[') == -1)
                    {
                        return parts;
                    }
                    extension = (string) RemoveFrom(extension, IndexOfChar(extension, '['));
                }
                // The name is not split when the piece passes IsSimpleName or is 10 or more
                // characters long; a 12-character piece, for example, stays in the name.
                if (IsSimpleName(extension) || (GetStringLength(extension) >= 10))
                {
                    return parts;
                }
                // The name loses everything from its last dot, and the extension part becomes text
                // 4812 followed by the piece. A bracket tail cut above ends up in neither part.
                parts[1] = (string) RemoveFrom(name, LastIndexOfChar(name, '.'));
                parts[2] = (string) ConcatStrings(GetText(4812), extension);
            }
            catch
            {
            }
            // The empty catch means an error, such as a null path failing inside IndexOfChar,
            // returns whatever slots were filled before the failure.
            return parts;
        }

        /// <summary>
        /// Returns the text from the last dot of the final path segment, dot included, or "" when
        /// that segment has no dot. For example, `C:\a.b\c` gives "" because its only dot lies in a
        /// folder name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetTypeNamePart(object path)
        {
            if (IndexOfChar(path, '\\') != -1)
            {
                // The kept segment still begins with its backslash, which does not matter because
                // only the position of the dot is used afterwards.
                path = SubstringFrom(path, LastIndexOfChar(path, '\\'));
            }
            // A trailing bracketed part is removed before the dot search, so a dot inside the
            // brackets is not taken.
            if (EndsWithText(path, GetText(7082)) && (IndexOfChar(path, '[') != -1))
            {
                path = RemoveFrom(path, LastIndexOfChar(path, '['));
            }
            if (IndexOfChar(path, '.') == -1)
            {
                return "";
            }
            path = SubstringFrom(path, LastIndexOfChar(path, '.'));
            return (string) path;
        }

        /// <summary>
        /// Rebuilds folder and name with text 106 between them and drops the extension part. With
        /// no folder in the key, the result starts with text 106.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string JoinFirstTwo(object key)
        {
            string[] parts = (string[]) GetSplitParts(key);
            return (string) Concat3(parts[0], GetText(106), parts[1]);
        }

        /// <summary>
        /// Name plus extension part, which is the key without its folder; when SplitFilePattern did
        /// not split, this is just the last segment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string JoinLastTwo(object key)
        {
            string[] parts = (string[]) GetSplitParts(key);
            return (string) ConcatStrings(parts[1], parts[2]);
        }

        /// <summary>
        /// Returns everything up to and including the last backslash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetDirectoryPrefix(object path)
        {
            int index = LastIndexOfChar(path, '\\');
            // A last backslash at index -1, 0 or 1 gives "", so `\x` has no prefix, while `C:\x`
            // gives `C:\`.
            if (index <= 1)
            {
                return "";
            }
            return (string) SubstringRange(path, 0, index + 1);
        }

        /// <summary>
        /// Returns the last folder name of a path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string StripDirectoryPrefix(object path)
        {
            // A path that IsFolderSpec rejects is first reduced to its directory prefix, so for
            // such input the name of the containing folder is returned rather than the final
            // segment.
            if (!IsFolderSpec(path))
            {
                path = ExtractDirectoryPrefix(path);
            }
            // Trailing backslashes are removed first so a closing separator does not produce an
            // empty result.
            path = TrimPathSeparator(path);
            // With no backslash left, the whole remaining text is returned.
            int index = LastIndexOfChar(path, '\\');
            if (index != -1)
            {
                path = SubstringFrom(path, index + 1);
            }
            return (string) path;
        }

        /// <summary>
        /// Returns the directory prefix of the first item whose prefix is longer than two
        /// characters, or "" when no item qualifies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FindLongSegment(object paths)
        {
            string[] items = (string[]) paths;
            for (int index = 0; index < items.Length; index++)
            {
                string prefix = (string) ExtractDirectoryPrefix(items[index]);
                // The length test rejects the "" that GetDirectoryPrefix returns for short or
                // separator-less entries; `C:\`, with three characters, qualifies.
                if (GetStringLength(prefix) > 2)
                {
                    return prefix;
                }
            }
            return "";
        }

        /// <summary>
        /// Produces the common folder prefix computed by CombinePathSegments, not the items joined
        /// together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string JoinPathList(List<string> paths)
        {
            return CombinePathSegments(paths.ToArray());
        }

        /// <summary>
        /// Reads one column of every row and hands the values to CombinePathSegments through
        /// JoinStrings, so the result is the folder prefix the values share, or "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string JoinColumnValues(object table, int column, bool skipEmpty)
        {
            if (table == null)
            {
                return "";
            }
            // A column index at or beyond the column count returns "" instead of throwing; a
            // negative index passes this test.
            if (GetCollectionCount(GetTableColumns(table)) <= column)
            {
                return "";
            }
            List<string> values = new List<string>();
            IEnumerator rows = (IEnumerator) GetEnumerator2(GetTableRows(table));
            try
            {
                while (MoveNext2(rows))
                {
                    DataRow row = (DataRow) GetCurrent(rows);
                    // A DBNull cell gives "" from ToString, so skipEmpty also drops null cells.
                    string value = GetRowValue(row, column).ToString();
                    if (skipEmpty && (GetStringLength(value) == 0))
                    {
                        continue;
                    }
                    values.Add(value);
                }
            }
            finally
            {
                // The finally block disposes the enumerator when it implements IDisposable, which
                // is what a foreach loop would do.
                IDisposable disposable = rows as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            return (string) JoinStrings(ListToArray(values));
        }

        /// <summary>
        /// Finds the longest folder prefix, ending in a separator, that the non-empty entries
        /// share, after each entry is rewritten through ReplaceTokens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CombinePathSegments(object paths)
        {
            // A null or zero-length array returns ""; the cast to Array throws for an argument
            // that is not an array.
            if (paths == null)
            {
                return "";
            }
            if (((Array) paths).Length == 0)
            {
                return "";
            }
            char[] separators = new char[] { '\\' };
            string common = "";
            try
            {
                string[] items = (string[]) paths;
                for (int index = 0; index < items.Length; index++)
                {
                    string item = items[index];
                    // Empty entries are skipped and do not shorten the prefix.
                    if (GetStringLength(item) == 0)
                    {
                        continue;
                    }
                    // Each entry is rewritten by FileIO.FileTextHelper.TextAfterFirstBounded with
                    // texts 7094 and 7100 and limit 6, so the prefix is computed on the rewritten
                    // text.
                    string path = (string) ReplaceTokens(item, GetText(7094), GetText(7100), 6);
                    if (GetStringLength(common) == 0)
                    {
                        // The first usable entry sets the prefix to its folder part including the
                        // final backslash, so `C:\a\b\x.txt` gives `C:\a\b\`. An entry with no
                        // backslash gives "", and the next entry then starts the prefix afresh.
                        common = (string) RemoveFrom(path, LastIndexOfChar(path, '\\') + 1);
                        continue;
                    }
                    // An entry that already starts with the prefix leaves it unchanged.
                    if (StartsWithText(path, common))
                    {
                        continue;
                    }
                    // Otherwise the prefix loses its closing backslashes and is cut back one
                    // segment at a time (`C:\a\b` to `C:\a`, then `C:`) until the entry starts
                    // with the cut prefix plus text 106.
                    common = (string) TrimEndChars(common, separators);
                    // If no cut matches, the loop ends once no backslash remains, leaving
                    // something like `C:`, which the final length test turns into "".
                    while (IndexOfChar(common, '\\') != -1)
                    {
                        common = (string) RemoveFrom(common, LastIndexOfChar(common, '\\'));
                        if (StartsWithText(path, ConcatStrings(common, GetText(106))))
                        {
                            common = (string) ConcatStrings(common, GetText(106));
                            break;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors are logged through LogException with text 7106 in front; the prefix
                // reached so far still goes through the length test.
                LogException(ConcatStrings(GetText(7106), GetExceptionMessage(exp)));
            }
            // Results of two characters or fewer, such as "" or a bare `C:`, are returned as "".
            if (GetStringLength(common) > 2)
            {
                return common;
            }
            return "";
        }

        /// <summary>
        /// Returns the path unchanged when no file exists there. Otherwise it returns the first
        /// variant, with a number inserted between name and extension part, that does not exist
        /// yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildDisplayText(object path)
        {
            if (!FileExists(path))
            {
                return (string) path;
            }
            string[] parts = (string[]) GetSplitParts(path);
            // Numbers 2 to 99 are tried, which is 98 candidates. Each candidate is folder, text
            // 106, name, text 7152, number, text 7158 and extension part.
            for (int number = 2; number < 100; number++)
            {
                string[] pieces = new string[7];
                pieces[0] = parts[0];
                pieces[1] = (string) GetText(106);
                pieces[2] = parts[1];
                pieces[3] = (string) GetText(7152);
                pieces[4] = number.ToString();
                pieces[5] = (string) GetText(7158);
                pieces[6] = parts[2];
                string candidate = (string) ConcatAll(pieces);
                if (!FileExists(candidate))
                {
                    return candidate;
                }
            }
            // If all 98 variants exist, the original, already existing path is returned.
            return (string) path;
        }

        /// <summary>
        /// Replaces the key's extension part with suffix, giving folder, text 106, name and suffix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CombineWithSuffix(object key, object suffix)
        {
            string[] parts = (string[]) GetSplitParts(key);
            return (string) Concat4(parts[0], GetText(106), parts[1], suffix);
        }

        /// <summary>
        /// Maps each key through CombineWithSuffix in input order. With checkFile, only paths of
        /// existing files are kept; duplicates are not removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> CombineAllWithSuffix(List<string> keys, object suffix, bool checkFile)
        {
            List<string> list = new List<string>();
            foreach (string key in keys)
            {
                string path = CombineWithSuffix(key, suffix);
                if (checkFile)
                {
                    if (File.Exists(path))
                    {
                        list.Add(path);
                    }
                }
                else
                {
                    list.Add(path);
                }
            }
            return list;
        }

        /// <summary>
        /// Puts a new name into the key's folder and appends the key's extension part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeMappedName(object key, object name)
        {
            string[] parts = (string[]) GetSplitParts(key);
            // ReplaceInvalidFileChars is applied to the new name only, not to the folder or
            // extension taken from the key.
            return (string) Concat4(parts[0], GetText(106), EscapeFileName(name), parts[2]);
        }

        /// <summary>
        /// Returns true when the lowercased text from the last dot, dot included, exactly equals
        /// one of six string-table entries; text without a dot returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPrimitiveTypeName(object name)
        {
            if (IndexOfChar(name, '.') == -1)
            {
                return false;
            }
            // The dot search covers the whole text, so when the final segment has no dot, a dot in
            // a folder name is used.
            string extension = (string) SubstringFrom(name, LastIndexOfChar(name, '.'));
            extension = (string) ToLowerText(extension);
            if (StringEquals(extension, GetText(7164)))
            {
                return true;
            }
            if (StringEquals(extension, GetText(7176)))
            {
                return true;
            }
            if (StringEquals(extension, GetText(7188)))
            {
                return true;
            }
            if (StringEquals(extension, GetText(7202)))
            {
                return true;
            }
            if (StringEquals(extension, GetText(7214)))
            {
                return true;
            }
            if (StringEquals(extension, GetText(7226)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts the program named by text 7238, with text 7266 followed by the path as its
        /// argument; an empty path starts nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenFolderIfNotEmpty(object path)
        {
            if (GetStringLength(path) > 0)
            {
                StartProcess(GetText(7238), ConcatStrings(GetText(7266), path));
            }
        }

        /// <summary>
        /// Shows a multi-select open dialog and returns the chosen files that pass the name and
        /// extension checks. Cancel returns null, so callers must test for null rather than for an
        /// empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ShowOpenFilesDialog(object title, object extensions, bool multiSelect, bool includeAll, object initialDir)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            if (((string) title).Length == 0)
            {
                // An empty title is built from text 7286 and the normalized extension list.
                title = string.Concat(ResourceHost.StringTable.GetString(7286), TextProcessing.TextListProcessor.NormalizeKeyword(extensions));
            }
            dialog.Title = (string) title;
            // An unusable start folder must not stop the dialog, so any error setting
            // InitialDirectory is ignored.
            try
            {
                if (((string) initialDir).Length > 0)
                {
                    dialog.InitialDirectory = (string) initialDir;
                }
                else
                {
                    dialog.InitialDirectory = PathSettings.SettingsStore.KY_LastSelPath;
                }
            }
            catch
            {
            }
            // The filter string comes from BuildSummaryString, with its last argument fixed to
            // true.
            dialog.Filter = TextProcessing.TextListProcessor.BuildSummaryString(extensions, multiSelect, includeAll, true);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileName holds the first selected file; its folder becomes the remembered
                    // folder for the next dialog.
                    PathSettings.SettingsStore.KY_LastSelPath = dialog.FileName.Remove(dialog.FileName.LastIndexOf('\\'));
                }
                catch
                {
                }
                bool allAllowed = false;
                // Here allAllowed accepts every extension; otherwise only files whose lowercased
                // extension is in the token list are returned.
                List<string> list = TextProcessing.TextListProcessor.SplitAndCheckTokens(extensions, ref allAllowed);
                List<string> files = new List<string>();
                foreach (string fileName in dialog.FileNames)
                {
                    // FileNames holds full paths, so this text 7022 test applies to the start of
                    // the whole path.
                    if (!fileName.StartsWith(ResourceHost.StringTable.GetString(7022)))
                    {
                        // The extension is taken from the last dot in the full path, dot included
                        // and lowercased; a path without any dot gets "".
                        string extension = (fileName.LastIndexOf('.') == -1) ? "" : fileName.Substring(fileName.LastIndexOf('.')).ToLower();
                        if (allAllowed || list.Contains(extension))
                        {
                            // Duplicate names are dropped, and the first-seen order is kept.
                            if (!files.Contains(fileName))
                            {
                                files.Add(fileName);
                            }
                        }
                    }
                }
                return files;
            }
            return null;
        }

        /// <summary>
        /// Shows a single-select open dialog and returns the chosen path, or "" on cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ShowOpenFileDialog(object title, object extension, object filter, object initialDir)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            SetMultiselect(dialog, false);
            SetDialogTitle(dialog, title);
            try
            {
                if (GetStringLength(initialDir) > 0)
                {
                    SetInitialDirectory(dialog, initialDir);
                }
                else
                {
                    SetInitialDirectory(dialog, GetLastSelectedPath());
                }
            }
            catch
            {
            }
            // An explicit filter takes precedence. Next comes a filter built from extension around
            // texts 7316, 7324 and 7334, and otherwise text 7378 is used. DefaultExt is set only
            // in the middle case.
            if (GetStringLength(filter) > 0)
            {
                SetDialogFilter(dialog, filter);
            }
            else if (GetStringLength(extension) > 0)
            {
                string[] pieces = new string[6];
                pieces[0] = (string) extension;
                pieces[1] = (string) GetText(7316);
                pieces[2] = (string) extension;
                pieces[3] = (string) GetText(7324);
                pieces[4] = (string) extension;
                pieces[5] = (string) GetText(7334);
                SetDialogFilter(dialog, ConcatAll(pieces));
                SetDefaultExtension(dialog, extension);
            }
            else
            {
                SetDialogFilter(dialog, GetText(7378));
            }
            if (ShowDialog2(dialog) != DialogResult.OK)
            {
                return "";
            }
            try
            {
                // The remembered folder becomes everything before the last backslash of the chosen
                // file. Errors are ignored so a failed update cannot lose the selection.
                SetLastSelectedPath(RemoveFrom(GetDialogFileName(dialog), LastIndexOfChar(GetDialogFileName(dialog), '\\')));
            }
            catch
            {
            }
            return (string) GetDialogFileName(dialog);
        }

        /// <summary>
        /// Opens at the remembered folder, since the empty start folder makes ShowOpenFileDialog
        /// fall back to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PickFile(object title, object extension, object filter)
        {
            return (string) PickFileWithOptions(title, extension, filter, "");
        }

        /// <summary>
        /// Passes -1 for both check flags, which leaves the dialog's own CheckFileExists and
        /// CheckPathExists values untouched. Name, filter and folder are "", so their defaults
        /// apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PickSaveFile(object title, object extension)
        {
            return (string) PickSaveFileWithOptions(title, "", extension, "", "", -1, -1);
        }

        /// <summary>
        /// Shows a save dialog and returns the chosen path, or "" on cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ShowSaveFileDialog(object title, object fileName, object extension, object filter, object initialDir, int checkFileExists, int checkPathExists)
        {
            if (StringEquals(title, ""))
            {
                title = GetText(7420);
            }
            if (StringEquals(fileName, ""))
            {
                // An empty file name is replaced by the text
                // Timing.ThrottleGate.FormatNowPartThree returns.
                fileName = GetDefaultSaveName();
            }
            SaveFileDialog dialog = new SaveFileDialog();
            SetAddExtension(dialog, true);
            SetDialogTitle(dialog, title);
            SetFileName(dialog, fileName);
            // Each check flag has three states: a negative value keeps the dialog default, 1 sets
            // true and any other non-negative value sets false.
            if (checkFileExists >= 0)
            {
                SetCheckFileExists(dialog, checkFileExists == 1);
            }
            if (checkPathExists >= 0)
            {
                SetCheckPathExists(dialog, checkPathExists == 1);
            }
            // Same filter precedence as ShowOpenFileDialog, except that DefaultExt and
            // AddExtension are set before the built filter.
            if (GetStringLength(filter) > 0)
            {
                SetDialogFilter(dialog, filter);
            }
            else if (GetStringLength(extension) > 0)
            {
                SetDefaultExtension(dialog, extension);
                SetAddExtension(dialog, true);
                string[] pieces = new string[6];
                pieces[0] = (string) extension;
                pieces[1] = (string) GetText(7316);
                pieces[2] = (string) extension;
                pieces[3] = (string) GetText(7324);
                pieces[4] = (string) extension;
                pieces[5] = (string) GetText(7334);
                SetDialogFilter(dialog, ConcatAll(pieces));
            }
            else
            {
                SetDialogFilter(dialog, GetText(7378));
            }
            try
            {
                if (GetStringLength(initialDir) > 0)
                {
                    // A missing start folder is created before the dialog opens so it can start
                    // there; if creation fails, the dialog still opens.
                    if (!DirectoryExists(initialDir))
                    {
                        CreateDirectory(initialDir);
                    }
                }
            }
            catch
            {
            }
            try
            {
                if (GetStringLength(initialDir) > 0)
                {
                    SetInitialDirectory(dialog, initialDir);
                }
                else
                {
                    SetInitialDirectory(dialog, GetLastSelectedPath());
                }
            }
            catch
            {
            }
            if (ShowDialog2(dialog) != DialogResult.OK)
            {
                return "";
            }
            try
            {
                // The remembered folder is taken with Path.GetDirectoryName here, rather than by
                // cutting at the last backslash as the open dialog does.
                SetLastSelectedPath(GetParentDirectory(GetDialogFileName(dialog)));
            }
            catch
            {
            }
            return (string) GetDialogFileName(dialog);
        }

        /// <summary>
        /// Shows a folder dialog that starts at the label text when IsFolderSpec accepts it,
        /// otherwise at the remembered folder, and mirrors the outcome into the label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PickFolderIntoLabel(ref LinkLabel label, object description)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // A null label is allowed; it only skips the label reads and writes.
            bool isFolder = (label != null) && IsFolderSpec(GetControlText(label));
            if (isFolder)
            {
                SetSelectedPath(dialog, GetControlText(label));
            }
            else
            {
                SetSelectedPath(dialog, GetLastSelectedPath());
            }
            if (StringEquals(description, ""))
            {
                description = GetText(7466);
            }
            SetDescription(dialog, description);
            if (ShowDialog2(dialog) != DialogResult.OK)
            {
                // On cancel, the label shows text 7510 instead of keeping its old text, and "" is
                // returned.
                if (label != null)
                {
                    SetControlText(label, GetText(7510));
                }
                return "";
            }
            if (label != null)
            {
                SetControlText(label, GetSelectedPath(dialog));
            }
            // A confirmed choice updates both the label and the remembered folder.
            SetLastSelectedPath(GetSelectedPath(dialog));
            return (string) GetSelectedPath(dialog);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PickFolderForPath(object description, object selectedPath)
        {
            return (string) PickFolderWithOptions(description, selectedPath, true);
        }

        /// <summary>
        /// Starts at selectedPath, or at the remembered folder when selectedPath is empty. Returns
        /// "" on cancel; otherwise it stores the choice as the remembered folder and returns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PickFolder(object description, object selectedPath, bool showNewFolderButton)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (GetStringLength(selectedPath) > 0)
            {
                SetSelectedPath(dialog, selectedPath);
            }
            else
            {
                SetSelectedPath(dialog, GetLastSelectedPath());
            }
            if (StringEquals(description, ""))
            {
                description = GetText(7522);
            }
            SetDescription(dialog, description);
            SetShowNewFolderButton(dialog, showNewFolderButton);
            string result = "";
            if (ShowDialog2(dialog) != DialogResult.OK)
            {
                result = "";
                return result;
            }
            object path = GetSelectedPath(dialog);
            SetLastSelectedPath(path);
            result = (string) path;
            return result;
        }

        /// <summary>
        /// Tests whether a folder accepts writing and deleting by creating, writing and removing
        /// one file; returns true only when the file appeared and was then deleted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool WriteProbeFile(object folder)
        {
            try
            {
                // A missing folder is created and marked Hidden; if creating or marking it fails,
                // false is returned at once.
                if (!DirectoryExists(folder))
                {
                    CreateDirectory(folder);
                    SetFileAttributes(folder, FileAttributes.Hidden);
                }
            }
            catch
            {
                return false;
            }
            if (!EndsWithText(folder, GetText(106)))
            {
                folder = ConcatStrings(folder, GetText(106));
            }
            DateTime now = GetNow();
            long ticks = now.Ticks;
            // The probe file is named with the current tick count followed by text 7542 and placed
            // inside the folder.
            folder = Concat3(folder, ticks.ToString(), GetText(7542));
            try
            {
                // Write errors are ignored here because the existence check below decides the
                // result; the line written is today's short date.
                FileStream stream = (FileStream) OpenFileStream(folder, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                TextWriter writer = new StreamWriter(stream);
                WriteLine3(writer, GetNow().ToShortDateString());
                CloseWriter(writer);
                DisposeWriter(writer);
                CloseStream(stream);
                DisposeStream(stream);
            }
            catch
            {
            }
            // If the file never appeared, the folder is judged not writable.
            if (!FileExists(folder))
            {
                return false;
            }
            try
            {
                // A file that was written but cannot be deleted also counts as failure.
                DeleteFile(folder);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the first usable location: text 7554 under the temp folder, then text 7588 under
        /// the settings data folder, otherwise "". Each candidate is probed only on the first call
        /// that needs it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResolveWorkingFolder()
        {
            string tempFolder = (string) GetTempPath();
            // Text 106 is added only when the temp path does not already end with it.
            if (!EndsWithText(tempFolder, GetText(106)))
            {
                tempFolder = (string) ConcatStrings(tempFolder, GetText(106));
            }
            string tempProbe = (string) ConcatStrings(tempFolder, GetText(7554));
            if (tempFolderState == -1)
            {
                // WriteProbeFile creates the candidate folder when missing, so a successful probe
                // leaves that folder in place.
                if (TouchLogFile(tempProbe))
                {
                    tempFolderState = 1;
                }
                else
                {
                    tempFolderState = 0;
                }
            }
            // Once the temp probe has succeeded, later calls return here without touching the disk
            // or the data folder.
            if (tempFolderState == 1)
            {
                return tempProbe;
            }
            // The data folder is asked from SettingsStore.ResolveDataFolder on every call that
            // reaches this point, even when its probe result is cached.
            string dataProbe = (string) ConcatStrings(GetSettingsFolder(), GetText(7588));
            if (dataFolderState == -1)
            {
                if (TouchLogFile(dataProbe))
                {
                    dataFolderState = 1;
                }
                else
                {
                    dataFolderState = 0;
                }
            }
            if (dataFolderState == 1)
            {
                return dataProbe;
            }
            // State 0 becomes 3 while text 7604 is logged, so the failure is reported once; later
            // calls see 3 and return "" silently.
            if (dataFolderState < 3)
            {
                dataFolderState = 3;
                LogError(GetText(7604));
            }
            return "";
        }

        /// <summary>
        /// Copies a file, without overwriting, into targetFolder under the name JoinLastTwo gives
        /// it; returns true when CopyOrMoveFile returned no message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CopyIntoFolder(object sourceFile, object targetFolder)
        {
            string name = (string) GetJoinedLastTwo(sourceFile);
            // Text 106 is ensured at the end of the folder so the name can be appended directly.
            targetFolder = GetEnsuredPath(targetFolder);
            string message = (string) ResolveCopyOrMove(sourceFile, ConcatStrings(targetFolder, name), false, false);
            return (GetStringLength(message) == 0);
        }

        /// <summary>
        /// Runs a copy or move. On failure it logs prefix followed by the message through
        /// LogMessage and returns false; success returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReportUnresolved(object source, object target, bool move, bool overwrite, object prefix)
        {
            string message = (string) ResolveCopyOrMove(source, target, move, overwrite);
            if (GetStringLength(message) <= 0)
            {
                return true;
            }
            LogMessage(ConcatStrings(prefix, message));
            return false;
        }

        /// <summary>
        /// Returns "" on success and a message text otherwise, so callers test for emptiness rather
        /// than catching exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CopyOrMoveFile(object source, object target, bool move, bool overwrite)
        {
            // Source and target that are equal ignoring case count as success with nothing done,
            // so a file is never copied onto itself.
            if (StringEquals(ToLowerText(source), ToLowerText(target)))
            {
                return "";
            }
            // An existing target blocks the operation with text 7662 unless overwrite is set.
            if (FileExists(target))
            {
                if (!overwrite)
                {
                    return (string) GetText(7662);
                }
                // With overwrite, the existing target is removed first and the message from
                // DeleteFileWithMessage is ignored; a failed delete shows up later as a copy or
                // move error.
                TryDeleteFile(target, false);
            }
            try
            {
                // The target's folder is created when missing, so callers need not prepare it.
                string folder = (string) GetParentDirectory(target);
                if (!DirectoryExists(folder))
                {
                    CreateDirectory(folder);
                }
                if (move)
                {
                    MoveFile(source, target);
                }
                else
                {
                    CopyFile(source, target, overwrite);
                }
            }
            catch (Exception exp)
            {
                // Any error from folder creation, move or copy becomes text 7680 followed by the
                // exception message.
                return (string) ConcatStrings(GetText(7680), GetExceptionMessage(exp));
            }
            return "";
        }

        /// <summary>
        /// Copies every file under sourceFolder, recursively, into the same relative place under
        /// targetFolder. Returns true when more files succeeded than failed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ProcessFolderFiles(object sourceFolder, object targetFolder, bool overwrite)
        {
            char[] separators = new char[] { '\\' };
            // Trimming trailing backslashes makes each relative part start with a backslash, so it
            // can be appended to the target folder as is.
            sourceFolder = TrimEndChars(sourceFolder, separators);
            targetFolder = TrimEndChars(targetFolder, separators);
            if (!DirectoryExists(targetFolder))
            {
                CreateDirectory(targetFolder);
            }
            // The folder is checked again after creation, and false is returned if it still does
            // not exist.
            if (!DirectoryExists(targetFolder))
            {
                return false;
            }
            DirectoryInfo directory = new DirectoryInfo((string) sourceFolder);
            int rootLength = GetStringLength(sourceFolder);
            int succeeded = 0;
            int failed = 0;
            // Pattern text 7012 with AllDirectories. A missing source folder makes GetFiles throw,
            // and that exception is not caught in this method.
            FileInfo[] files = (FileInfo[]) GetFilesInDirectory(directory, GetText(7012), SearchOption.AllDirectories);
            for (int index = 0; index < files.Length; index++)
            {
                FileInfo file = files[index];
                try
                {
                    // For example, source `C:\src` and file `C:\src\sub\a.txt` give `\sub\a.txt`,
                    // so with target folder `D:\dst` the copy goes to `D:\dst\sub\a.txt`.
                    string relative = (string) SubstringFrom(GetFullName(file), rootLength);
                    string target = (string) ConcatStrings(targetFolder, relative);
                    // Folders are prepared according to ValidateEntryName's classification of the
                    // target. Its result is not tested, so a problem shows up as the copy's
                    // exception.
                    CanCreateFolderAt(target);
                    if (overwrite)
                    {
                        // With overwrite, the existing target is deleted before copying; the
                        // returned message is ignored.
                        TryDeleteFile(target, false);
                    }
                    CopyFile(GetFullName(file), target, overwrite);
                    succeeded++;
                }
                catch
                {
                    failed++;
                }
            }
            // Per-file failures are counted, not thrown. An empty source folder gives 0 > 0, which
            // is false.
            return succeeded > failed;
        }

        /// <summary>
        /// Lists files in the folder of path whose names start with its name part followed by text
        /// 7698, filtered by extension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ListMatchingFiles(object path, bool includeSecondary, bool includeMain)
        {
            List<string> list = new List<string>();
            // Paths that ValidateEntryName rejects, meaning empty ones or those without a
            // backslash, yield an empty list.
            int state = ValidateEntryName(path);
            if (state < 0)
                return list;

            string[] parts = SplitFilePattern(path);
            DirectoryInfo dir = new DirectoryInfo(parts[0]);

            if (!dir.Exists)
                return list;

            // The main extension is the lowercased extension part from SplitFilePattern, which is
            // "" when the name was not split.
            string mainExtension = parts[2].ToLower();

            // Only the top folder is searched.
            foreach (FileInfo fi in dir.GetFiles(parts[1] + ResourceHost.StringTable.GetString(7698), SearchOption.TopDirectoryOnly))
            {
                if (fi.Name.StartsWith(ResourceHost.StringTable.GetString(7022)))
                    continue;

                string ext = fi.Extension.ToLower();

                // Files with the main extension are kept only with includeMain, those whose
                // extension equals text 52 only with includeSecondary, and all others pass.
                if (ext == mainExtension && !includeMain) continue;
                if (ext == ResourceHost.StringTable.GetString(52) && !includeSecondary) continue;

                list.Add(fi.FullName);
            }

            return list;
        }

        /// <summary>
        /// Returns text 7706 when no file exists, text 7720 after deletion, or text 7732 followed
        /// by the error message. A failed delete is reported, not thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DeleteFileWithMessage(object path, bool quiet)
        {
            if (!FileExists(path))
            {
                return (string) GetText(7706);
            }
            try
            {
                DeleteFile(path);
                return (string) GetText(7720);
            }
            catch (Exception exp)
            {
                return (string) ConcatStrings(GetText(7732), GetExceptionMessage(exp));
            }
        }

        /// <summary>
        /// Deletes the folder with all its contents. Returns text 7748 when it does not exist;
        /// otherwise it returns the same success and error texts as DeleteFileWithMessage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DeleteFolderWithMessage(object path, bool quiet)
        {
            if (!DirectoryExists(path))
            {
                return (string) GetText(7748);
            }
            try
            {
                DeleteFolder(path, true);
                return (string) GetText(7720);
            }
            catch (Exception exp)
            {
                return (string) ConcatStrings(GetText(7732), GetExceptionMessage(exp));
            }
        }

        /// <summary>
        /// The cast accepts null, but reading Length then throws NullReferenceException; a
        /// non-string argument throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string) text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object o, char value)
        {
            return ((string) o).IndexOf(value);
        }

        /// <summary>
        /// Every literal text in this class comes through this lookup, so changing a string-table
        /// entry changes how the path helpers behave.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(int id)
        {
            return ResourceHost.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object o, object value)
        {
            return ((string) o).StartsWith((string) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringRange(object o, int start, int length)
        {
            return ((string) o).Substring(start, length);
        }

        /// <summary>
        /// Compares as strings with ordinal, case-sensitive equality; two nulls are equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object o, object value)
        {
            return (string) o == (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string) path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object o, object value)
        {
            return ((string) o).EndsWith((string) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string) first, (string) second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object o, object chars)
        {
            return ((string) o).TrimEnd((char[]) chars);
        }

        /// <summary>
        /// Behaves exactly like RemoveTrailingBackslash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimPathSeparator(object path)
        {
            return RemoveTrailingBackslash(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfString(object o, object value)
        {
            return ((string) o).IndexOf((string) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfString(object o, object value)
        {
            return ((string) o).LastIndexOf((string) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object o, int start)
        {
            return ((string) o).Remove(start);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryCreateFolderAt(object path, int state)
        {
            return TryCreateFolderLevel(path, state);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEntryNameState(object path)
        {
            return ValidateEntryName(path);
        }

        /// <summary>
        /// Path.GetDirectoryName returns null for a root path such as `C:\`, and the callers then
        /// receive that null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentDirectory(object path)
        {
            return Path.GetDirectoryName((string) path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectory(object path)
        {
            return Directory.CreateDirectory((string) path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exp)
        {
            return ((Exception) exp).Message;
        }

        /// <summary>
        /// Writes through LogWriter.LogPlain; LogException and LogMessage use LogIfEnabled and
        /// LogAfterReset instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(object message)
        {
            TraceLogging.LogWriter.LogPlain(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object o, char value)
        {
            return ((string) o).LastIndexOf(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object o, int start)
        {
            return ((string) o).Substring(start);
        }

        /// <summary>
        /// Both extension tests, in ValidateEntryName and SplitFilePattern, are decided by
        /// FileIO.FileTextHelper.IsSingleByteText through this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSimpleName(object text)
        {
            return FileIO.FileTextHelper.IsSingleByteText(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceChar(object o, char oldChar, char newChar)
        {
            return ((string) o).Replace(oldChar, newChar);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NewLine()
        {
            return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceString(object o, object oldValue, object newValue)
        {
            return ((string) o).Replace((string) oldValue, (string) newValue);
        }

        /// <summary>
        /// With an empty array, TrimStart removes white space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimStartChars(object o, object chars)
        {
            return ((string) o).TrimStart((char[]) chars);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string) text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((List<string>) list).Count;
        }

        /// <summary>
        /// Forwards to SplitFilePattern, so the result is always a three-element string array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSplitParts(object path)
        {
            return SplitFilePattern(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitByChars(object o, object separators)
        {
            return ((string) o).Split((char[]) separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat3(object first, object second, object third)
        {
            return string.Concat((string) first, (string) second, (string) third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFolderSpec(object path)
        {
            return IsAbsolutePath(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ExtractDirectoryPrefix(object path)
        {
            return GetDirectoryPrefix(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table)
        {
            return ((DataTable) table).Columns;
        }

        /// <summary>
        /// Works for both the column and the row collections of a DataTable, since both derive from
        /// InternalDataCollectionBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase) collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((DataTable) table).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumerator2(object collection)
        {
            return ((InternalDataCollectionBase) collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator) enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, int column)
        {
            return ((DataRow) row)[column];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext2(object enumerator)
        {
            return ((IEnumerator) enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable) disposable).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListToArray(object list)
        {
            return ((List<string>) list).ToArray();
        }

        /// <summary>
        /// Computes the shared folder prefix through CombinePathSegments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object paths)
        {
            return CombinePathSegments(paths);
        }

        /// <summary>
        /// Forwards all four arguments to FileIO.FileTextHelper.TextAfterFirstBounded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceTokens(object text, object first, object second, int limit)
        {
            return FileIO.FileTextHelper.TextAfterFirstBounded(text, first, second, limit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogException(object message)
        {
            TraceLogging.LogWriter.LogIfEnabled(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return File.Exists((string) path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatAll(object parts)
        {
            return string.Concat((string[]) parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat4(object first, object second, object third, object fourth)
        {
            return string.Concat((string) first, (string) second, (string) third, (string) fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EscapeFileName(object name)
        {
            return ReplaceInvalidFileChars(name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName, object arguments)
        {
            return Process.Start((string) fileName, (string) arguments);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiselect(object dialog, bool value)
        {
            ((OpenFileDialog) dialog).Multiselect = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object dialog, object title)
        {
            ((FileDialog) dialog).Title = (string) title;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInitialDirectory(object dialog, object path)
        {
            ((FileDialog) dialog).InitialDirectory = (string) path;
        }

        /// <summary>
        /// Reads the folder shared by all dialog methods; SetLastSelectedPath writes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLastSelectedPath()
        {
            return PathSettings.SettingsStore.KY_LastSelPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog) dialog).Filter = (string) filter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultExtension(object dialog, object extension)
        {
            ((FileDialog) dialog).DefaultExt = (string) extension;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialog2(object dialog)
        {
            return ((CommonDialog) dialog).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog) dialog).FileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLastSelectedPath(object path)
        {
            PathSettings.SettingsStore.KY_LastSelPath = (string) path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PickFileWithOptions(object title, object extension, object filter, object initialDir)
        {
            return ShowOpenFileDialog(title, extension, filter, initialDir);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PickSaveFileWithOptions(object title, object fileName, object extension, object filter, object initialDir, int checkFileExists, int checkPathExists)
        {
            return ShowSaveFileDialog(title, fileName, extension, filter, initialDir, checkFileExists, checkPathExists);
        }

        /// <summary>
        /// Supplies the default save file name from Timing.ThrottleGate.FormatNowPartThree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultSaveName()
        {
            return Timing.ThrottleGate.FormatNowPartThree();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAddExtension(object dialog, bool value)
        {
            ((FileDialog) dialog).AddExtension = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileName(object dialog, object fileName)
        {
            ((FileDialog) dialog).FileName = (string) fileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckFileExists(object dialog, bool value)
        {
            ((FileDialog) dialog).CheckFileExists = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckPathExists(object dialog, bool value)
        {
            ((FileDialog) dialog).CheckPathExists = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control) control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedPath(object dialog, object path)
        {
            ((FolderBrowserDialog) dialog).SelectedPath = (string) path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDescription(object dialog, object description)
        {
            ((FolderBrowserDialog) dialog).Description = (string) description;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedPath(object dialog)
        {
            return ((FolderBrowserDialog) dialog).SelectedPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control) control).Text = (string) text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PickFolderWithOptions(object description, object selectedPath, bool showNewFolderButton)
        {
            return PickFolder(description, selectedPath, showNewFolderButton);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowNewFolderButton(object dialog, bool value)
        {
            ((FolderBrowserDialog) dialog).ShowNewFolderButton = value;
        }

        /// <summary>
        /// File.SetAttributes sets exactly the given attributes, so a folder created by
        /// WriteProbeFile carries Hidden alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileAttributes(object path, FileAttributes attributes)
        {
            File.SetAttributes((string) path, attributes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// File.Open with the mode, access and sharing chosen by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenFileStream(object path, FileMode mode, FileAccess access, FileShare share)
        {
            return File.Open((string) path, mode, access, share);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLine3(object writer, object text)
        {
            ((TextWriter) writer).WriteLine((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseWriter(object writer)
        {
            ((TextWriter) writer).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeWriter(object writer)
        {
            ((TextWriter) writer).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((Stream) stream).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeStream(object stream)
        {
            ((Stream) stream).Dispose();
        }

        /// <summary>
        /// File.Delete does not throw when the file does not exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            File.Delete((string) path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTempPath()
        {
            return Path.GetTempPath();
        }

        /// <summary>
        /// Runs the write-and-delete probe of WriteProbeFile on the given folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TouchLogFile(object folder)
        {
            return WriteProbeFile(folder);
        }

        /// <summary>
        /// Asks PathSettings.SettingsStore.ResolveDataFolder on each call; nothing is cached here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettingsFolder()
        {
            return PathSettings.SettingsStore.ResolveDataFolder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJoinedLastTwo(object key)
        {
            return JoinLastTwo(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnsuredPath(object path)
        {
            return EnsureTrailingBackslash(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveCopyOrMove(object source, object target, bool move, bool overwrite)
        {
            return CopyOrMoveFile(source, target, move, overwrite);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogMessage(object message)
        {
            TraceLogging.LogWriter.LogAfterReset(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TryDeleteFile(object path, bool quiet)
        {
            return DeleteFileWithMessage(path, quiet);
        }

        /// <summary>
        /// File.Move throws when the target already exists, which is why CopyOrMoveFile deletes an
        /// existing target first when overwrite is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFile(object source, object target)
        {
            File.Move((string) source, (string) target);
        }

        /// <summary>
        /// With overwrite false, File.Copy throws if the target exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFile(object source, object target, bool overwrite)
        {
            File.Copy((string) source, (string) target, overwrite);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilesInDirectory(object directory, object pattern, SearchOption option)
        {
            return ((DirectoryInfo) directory).GetFiles((string) pattern, option);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullName(object info)
        {
            return ((FileSystemInfo) info).FullName;
        }

        /// <summary>
        /// Goes through CanCreateFolder, which classifies the path before creating folders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanCreateFolderAt(object path)
        {
            return CanCreateFolder(path);
        }

        /// <summary>
        /// With recursive true, all contents are removed; with false, a non-empty folder makes
        /// Directory.Delete throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFolder(object path, bool recursive)
        {
            Directory.Delete((string) path, recursive);
        }
    }
}
