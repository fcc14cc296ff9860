/*
 * Reads and writes a plain text file of key/value lines, where a line's key is the text before its
 * first '=' and its value is the text after it. ResolvePath first turns an empty or short relative
 * path into a full one. The read methods then stream the lines once. The write methods read the
 * whole file into one string, edit it in memory, then reopen the file with FileMode.Create and
 * write it back. The list methods merge comma-separated values before storing them through
 * UpdateEntry, and the static helpers at the end wrap framework calls behind object-typed
 * parameters.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

namespace App.Configuration
{
    internal partial class SettingsFile
    {
        /// <summary>
        /// Default file path, stored as object and cast to string at each use; ResolvePath falls
        /// back to it whenever a caller passes an empty path.
        /// </summary>
        internal object FilePath;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SettingsFile()
        {
            // Both constructors call Initialize before they look up any string.
            Initialize();
            // The default path is a string-table entry, and ResolvePath later decides whether it
            // is used as given or placed under the base directory.
            FilePath = LookupString(5392);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SettingsFile(string path)
        {
            Initialize();
            FilePath = LookupString(5392);
            // This assignment leaves FilePath as the caller's path, which GetValue, SetValue and
            // AddToList then use.
            FilePath = path;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ResolvePath(string path)
        {
            // An empty path selects FilePath; a null path throws here because GetLength reads
            // Length.
            if (GetLength(path) == 0)
            {
                path = (string)FilePath;
            }
            // A path containing a backslash or at least 20 characters long is returned unchanged;
            // a path like "a.ini" (5 characters, no backslash) falls through to be prefixed.
            if (IndexOfChar(path, '\\') != -1 || GetLength(path) >= 20)
            {
                return path;
            }
            // Builds base directory + looked-up string + path, with no check that the result
            // exists.
            path = (string)ConcatStrings(GetBaseDirectory(), LookupString(106), path);
            return path;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetValue(string key)
        {
            // Reads from FilePath, which ReadValue passes through ResolvePath like any other path.
            return ReadValue(key, (string)FilePath);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string ReadValue(string key, string path)
        {
            FileStream stream;
            TextReader reader;
            string line, name, value;
            string result;
            path = ResolvePath(path);
            if (!FileExists(path))
            {
                // A missing file yields the same empty string as a file without the key, so
                // callers cannot tell the two cases apart.
                return "";
            }
            result = "";
            // FileShare.ReadWrite lets other handles read and write the file while this one is
            // open.
            stream = (FileStream)OpenFile(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            reader = new StreamReader(stream, (Encoding)GetUtf8Encoding());
            line = (string)ReadNextLine(reader);
            while (line != null)
            {
                // Lines without '=' are ignored.
                if (IndexOfChar(line, '=') != -1)
                {
                    // Splits at the first '=', so "a=b=c" gives name "a" and value "b=c"; nothing
                    // is trimmed, so "a = b" has name "a " and will not match key "a".
                    name = (string)RemoveFromIndex(line, IndexOfChar(line, '='));
                    value = (string)SubstringFrom(line, IndexOfChar(line, '=') + 1);
                    // The comparison is ordinal and case-sensitive; the first matching line wins
                    // and the loop stops there.
                    if (StringEquals(key, name))
                    {
                        result = value;
                        break;
                    }
                }
                line = (string)ReadNextLine(reader);
            }
            // The reader is closed before the stream it wraps, and this also runs after a break.
            CloseReader(reader);
            DisposeReader(reader);
            CloseStream(stream);
            DisposeStream(stream);
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Hashtable ReadAllEntries(string path)
        {
            Hashtable entries;
            FileStream stream;
            TextReader reader;
            string line, name, value;
            path = ResolvePath(path);
            entries = new Hashtable();
            if (!FileExists(path))
            {
                // A missing file gives an empty table, not null.
                return entries;
            }
            stream = (FileStream)OpenFile(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            reader = new StreamReader(stream, (Encoding)GetUtf8Encoding());
            line = (string)ReadNextLine(reader);
            while (line != null)
            {
                // Besides lines without '=', lines that start with the looked-up string are
                // skipped.
                if (IndexOfChar(line, '=') != -1 && !StartsWithText(line, LookupString(5410)))
                {
                    name = (string)RemoveFromIndex(line, IndexOfChar(line, '='));
                    value = (string)SubstringFrom(line, IndexOfChar(line, '=') + 1);
                    // A repeated key keeps its first value; the check is needed because
                    // Hashtable.Add throws on a duplicate key.
                    if (!HasKey(entries, name))
                    {
                        AddEntry(entries, name, value);
                    }
                }
                line = (string)ReadNextLine(reader);
            }
            CloseReader(reader);
            DisposeReader(reader);
            CloseStream(stream);
            DisposeStream(stream);
            return entries;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool SetValue(string key, string value)
        {
            return UpdateEntry(key, value, (string)FilePath);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool UpdateEntry(string key, string value, string path)
        {
            bool exists;
            string directory;
            FileStream stream;
            TextReader reader;
            TextWriter writer;
            string content, line, name;
            bool found;
            path = ResolvePath(path);
            exists = FileExists(path);
            if (!exists)
            {
                // GetDirectoryName gives an empty string for a bare file name and null for a root,
                // hence the IsNullOrEmpty guard before creating the folder.
                directory = (string)GetDirectoryPath(path);
                if (!string.IsNullOrEmpty(directory) && !DirectoryExists(directory))
                {
                    CreateDirectory(directory);
                }
            }
            // An existing file is opened for reading; otherwise Create makes an empty file, so the
            // read loop below sees no lines.
            FileMode mode = exists ? FileMode.Open : FileMode.Create;
            stream = (FileStream)OpenFile(path, mode, FileAccess.ReadWrite, FileShare.ReadWrite);
            reader = new StreamReader(stream, (Encoding)GetUtf8Encoding());
            content = "";
            found = false;
            line = (string)ReadNextLine(reader);
            while (line != null)
            {
                // Lines without '=' are kept verbatim in the rebuilt content.
                if (IndexOfChar(line, '=') != -1)
                {
                    name = (string)RemoveFromIndex(line, IndexOfChar(line, '='));
                    // No break here, so every line whose name equals the key is replaced, not only
                    // the first.
                    if (StringEquals(key, name))
                    {
                        // The replacement line is key, then the looked-up string, then the new
                        // value.
                        line = (string)ConcatStrings(key, LookupString(5416), value);
                        found = true;
                    }
                }
                // Every line is rejoined with Environment.NewLine, so the rewritten file ends in a
                // newline and uses the platform's line ending throughout.
                content = (string)ConcatStrings(content, line, GetNewLine());
                line = (string)ReadNextLine(reader);
            }
            // With no match, the entry is appended at the end: for a file holding "x=1", key "y"
            // and value "2", the content becomes "x=1", newline, then "y" + looked-up string + "2"
            // and a newline.
            if (!found)
            {
                string[] parts = new string[5];
                parts[0] = content;
                parts[1] = key;
                parts[2] = (string)LookupString(5416);
                parts[3] = value;
                parts[4] = (string)GetNewLine();
                content = (string)ConcatAll(parts);
            }
            // The first stream is fully closed before the file is reopened for writing.
            CloseReader(reader);
            DisposeReader(reader);
            CloseStream(stream);
            DisposeStream(stream);
            // FileMode.Create truncates the file, so shorter new content leaves none of the old
            // bytes behind.
            stream = (FileStream)OpenFile(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            // Encoding.UTF8 writes a byte order mark, and the UTF-8 StreamReader used by the read
            // paths detects it and skips it.
            writer = new StreamWriter(stream, (Encoding)GetUtf8Encoding());
            WriteText(writer, content);
            CloseWriter(writer);
            DisposeWriter(writer);
            CloseStream(stream);
            DisposeStream(stream);
            // Returns true whenever it completes; I/O failures surface as exceptions, not as
            // false.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool DeleteEntry(string key, string path)
        {
            FileStream stream;
            TextReader reader;
            TextWriter writer;
            string content, line;
            path = ResolvePath(path);
            if (!FileExists(path))
            {
                // A missing file returns false and no file is created.
                return false;
            }
            stream = (FileStream)OpenFile(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
            reader = new StreamReader(stream, (Encoding)GetUtf8Encoding());
            content = "";
            line = (string)ReadNextLine(reader);
            while (line != null)
            {
                // TrimStart with an empty array removes leading whitespace. A line is dropped when
                // the trimmed text begins with the key followed by the looked-up string; kept
                // lines are written back untrimmed. Matching is by prefix, not by the text before
                // '=' as in UpdateEntry.
                if (!StartsWithText(TrimStartChars(line, new char[0]), ConcatPair(key, LookupString(5416))))
                {
                    content = (string)ConcatStrings(content, line, GetNewLine());
                }
                line = (string)ReadNextLine(reader);
            }
            CloseReader(reader);
            DisposeReader(reader);
            CloseStream(stream);
            DisposeStream(stream);
            // The same truncate-and-rewrite step as UpdateEntry, so line endings are normalised
            // here too.
            stream = (FileStream)OpenFile(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            writer = new StreamWriter(stream, (Encoding)GetUtf8Encoding());
            WriteText(writer, content);
            CloseWriter(writer);
            DisposeWriter(writer);
            CloseStream(stream);
            DisposeStream(stream);
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool SaveAllEntries(Hashtable entries, string path)
        {
            bool result = true;
            bool saved;
            // Hashtable key order is unspecified, so the order of updates, and of any appended
            // lines, follows it.
            IEnumerator enumerator = (IEnumerator)GetEnumeratorOf(GetKeys(entries));
            try
            {
                while (AdvanceEnumerator(enumerator))
                {
                    object key = GetCurrent(enumerator);
                    // Each key costs a full read and rewrite of the file through UpdateEntry. A
                    // null value makes ToString throw.
                    saved = UpdateEntry(key.ToString(), GetItem(entries, key).ToString(), path);
                    if (!saved)
                    {
                        // A single false makes the overall result false but the loop continues; an
                        // exception stops it with earlier keys already written.
                        result = false;
                    }
                }
            }
            finally
            {
                // Disposes the enumerator if it supports IDisposable, as a foreach loop would.
                IDisposable disposable = (object)enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool AddToList(string key, string items)
        {
            // The read and the write open the file separately, each resolving FilePath.
            string existing = GetValue(key);
            string merged = AppendListItem(existing, items);
            return UpdateEntry(key, merged, (string)FilePath);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool AddToListInFile(string key, string items, string path)
        {
            // Same merge as AddToList, but ReadValue and UpdateEntry both resolve the explicit
            // path.
            string existing = ReadValue(key, path);
            string merged = AppendListItem(existing, items);
            return UpdateEntry(key, merged, path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string AppendListItem(string list, string items)
        {
            string[] existingItems, newItems;
            ArrayList merged;
            string result;
            // Both the ASCII comma and the full-width comma separate items. An empty list gives
            // no items.
            existingItems = GetLength(list) == 0 ? new string[0] : (string[])SplitString(list, new char[] { ',', '，' });
            // The new items are split without an emptiness check, so an empty string yields one
            // empty item, which is merged like any other.
            newItems = (string[])SplitString(items, new char[] { ',', '，' });
            merged = new ArrayList();
            // Existing items go first and duplicates keep their first position: list "a,b" with
            // items "b,c" merges to a, b, c in that order.
            for (int i = 0; i < existingItems.Length; i++)
            {
                string item = existingItems[i];
                // ArrayList.Contains uses Equals, which for strings is ordinal, so "A" and "a" are
                // both kept.
                if (!ListContains(merged, item))
                {
                    ListAdd(merged, item);
                }
            }
            for (int i = 0; i < newItems.Length; i++)
            {
                string item = newItems[i];
                if (!ListContains(merged, item))
                {
                    ListAdd(merged, item);
                }
            }
            result = "";
            IEnumerator enumerator = (IEnumerator)GetListEnumerator(merged);
            try
            {
                while (AdvanceEnumerator(enumerator))
                {
                    object item = GetCurrent(enumerator);
                    // Every item is followed by the looked-up string, including the last one.
                    result = (string)ConcatStrings(result, item.ToString(), LookupString(5250));
                }
            }
            finally
            {
                IDisposable disposable = (object)enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            // Drops the final character of the joined text; the length check guards the empty
            // case.
            if (GetLength(result) > 0)
            {
                result = (string)RemoveFromIndex(result, GetLength(result) - 1);
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            // Static so that both constructors can call it before the instance is used.
            StartupHelpers.AppStarter.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            // Returns object, and callers cast it to string.
            return ResourceHost.StringTable.GetString(id);
        }

        /// <summary>
        /// Each static helper below casts its object arguments to a concrete type, so a wrong type
        /// throws InvalidCastException and a null string reaching a member call throws
        /// NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseDirectory()
        {
            // Base directory that ResolvePath puts in front of short relative paths.
            return PathSettings.SettingsStore.GetAssemblyDirectory();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            // File.Exists returns false instead of throwing for null, invalid or inaccessible
            // paths.
            return File.Exists((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenFile(object path, FileMode mode, FileAccess access, FileShare share)
        {
            return File.Open((string)path, mode, access, share);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadNextLine(object reader)
        {
            return ((TextReader)reader).ReadLine();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveFromIndex(object text, int index)
        {
            // Remove(index) keeps only the characters before index.
            return ((string)text).Remove(index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int index)
        {
            return ((string)text).Substring(index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            // String == compares ordinally and case-sensitively; two nulls compare equal.
            return (string)first == (string)second;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseReader(object reader)
        {
            ((TextReader)reader).Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeReader(object reader)
        {
            ((TextReader)reader).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((Stream)stream).Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeStream(object stream)
        {
            ((Stream)stream).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasKey(object table, object key)
        {
            // Used to avoid the exception that Hashtable.Add raises on a repeated key.
            return ((Hashtable)table).ContainsKey(key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEntry(object table, object key, object value)
        {
            ((Hashtable)table).Add(key, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDirectoryPath(object path)
        {
            // Returns an empty string or null when the path has no directory part.
            return Path.GetDirectoryName((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDirectory(object path)
        {
            // Creates any missing parent folders too and does nothing if the folder exists.
            return Directory.CreateDirectory((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            // Used both to rejoin lines and to end an appended entry.
            return Environment.NewLine;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatAll(object parts)
        {
            return string.Concat((string[])parts);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteText(object writer, object text)
        {
            ((TextWriter)writer).Write((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseWriter(object writer)
        {
            ((TextWriter)writer).Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeWriter(object writer)
        {
            ((TextWriter)writer).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimStartChars(object text, object chars)
        {
            // An empty char array makes TrimStart remove leading whitespace.
            return ((string)text).TrimStart((char[])chars);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatPair(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetKeys(object table)
        {
            // The returned collection enumerates keys in no guaranteed order.
            return ((Hashtable)table).Keys;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object collection)
        {
            return ((IEnumerable)collection).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItem(object table, object key)
        {
            return ((Hashtable)table)[key];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AdvanceEnumerator(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitString(object text, object separators)
        {
            // Split keeps empty entries, so "a,,b" gives "a", "" and "b".
            return ((string)text).Split((char[])separators);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ListContains(object list, object item)
        {
            // Contains compares with Equals, giving ordinal string matching here.
            return ((ArrayList)list).Contains(item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ListAdd(object list, object item)
        {
            return ((ArrayList)list).Add(item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetListEnumerator(object list)
        {
            return ((ArrayList)list).GetEnumerator();
        }
    }
}
