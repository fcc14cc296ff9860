/*
 * Stores settings in a text file as one name and value pair per line, split at the first '='
 * character. Every reader and writer first passes its path through ResolvePath, which falls back
 * to the instance's filePath and may prefix a directory. Each then reads the whole file line by
 * line as UTF-8. Writers build the new file text in memory from the lines they read, close the
 * file, then reopen it with FileMode.Create to rewrite it in full. MergeList and the AddToSetting
 * methods treat a value as a comma-separated list and merge new items into it. The static one-line
 * helpers at the end wrap framework calls over object-typed arguments, and the instance methods
 * route their string, stream and collection operations through them.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace KeyValueFileStore
{
    partial class SettingsFile
    {
        /// <summary>
        /// Path used when a caller passes an empty path. It is stored as Object and cast to string
        /// wherever it is read, so it must hold a string or null.
        /// </summary>
        internal Object filePath;

        /// <summary>
        /// Runs Prepare before anything else, then defaults filePath to the localized string at
        /// index 0.
        /// </summary>
        internal SettingsFile()
        {
            Prepare();
            filePath = LookupString(0);
        }

        /// <summary>
        /// Prepare and the lookup at index 0 still run, but the lookup result is replaced at once
        /// by path.
        /// </summary>
        internal SettingsFile(string path)
        {
            Prepare();
            filePath = LookupString(0);
            filePath = path;
        }

        /// <summary>
        /// An empty path is replaced by filePath, and a null path throws in GetLength. A path
        /// containing a backslash is returned unchanged. Otherwise, a path shorter than 20
        /// characters is prefixed with the executable directory and the string at index 18, so
        /// "app.cfg" (7 characters) gets the prefix while a 25-character name without a backslash
        /// is returned as is.
        /// </summary>
        private string ResolvePath(string path)
        {
            if (GetLength(path) == 0)
            {
                path = (string)filePath;
            }

            if (IndexOfChar(path, '\\') != -1)
            {
                return path;
            }

            if (GetLength(path) < 20)
            {
                path = (string)ConcatThree(GetCurrentContext(), LookupString(18), path);
            }

            return path;
        }

        internal string GetSetting(string key)
        {
            // Reads from filePath, which ResolvePath then treats like any other path.
            return ReadSettingFrom(key, (string) filePath);
        }

        /// <summary>
        /// Returns the value of the first line whose text before the first '=' equals key, or an
        /// empty string when the file is missing or no line matches. For the line "a=b=c" the name
        /// is "a" and the value is "b=c".
        /// </summary>
        internal string ReadSettingFrom(string key, string path)
        {
            String result = "";
            FileStream stream;
            TextReader reader;
            String line, value, name;
            path = ResolvePath(path);
            if (!FileExists(path))
            {
                return "";
            }

            // FileShare.ReadWrite lets other handles keep the file open for reading or writing
            // while this one reads.
            stream = (FileStream)OpenFile(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            reader = new StreamReader(stream, (Encoding)GetUtf8Encoding());
            line = (string)ReadLineFrom(reader);
            while (line != null)
            {
                // Lines without '=' are skipped, so blank lines and free text never match a key.
                if (IndexOfChar(line, '=') != -1)
                {
                    name = (string)TruncateAt(line, IndexOfChar(line, '='));
                    value = (string)SubstringFrom(line, IndexOfChar(line, '=') + 1);
                    if (StringEquals(key, name))
                    {
                        result = value;
                        // Stopping at the first match means a later line with the same name is
                        // never read here.
                        break;
                    }
                }

                line = (string)ReadLineFrom(reader);
            }

            CloseReader(reader);
            DisposeReader(reader);
            CloseStream(stream);
            DisposeStream(stream);
            return result;
        }

        /// <summary>
        /// Builds a table of every name and value in the file, and the table is empty rather than
        /// null when the file does not exist. Lines starting with the string at index 24 are left
        /// out. When a name repeats, the first value is kept, because later ones are skipped
        /// instead of being passed to Hashtable.Add, which throws on a duplicate key.
        /// </summary>
        internal Hashtable LoadSettingsTable(string path)
        {
            Hashtable table;
            FileStream stream;
            TextReader reader;
            String line;
            String name, value;
            path = ResolvePath(path);
            table = new Hashtable();
            if (!FileExists(path))
            {
                return table;
            }

            stream = (FileStream)OpenFile(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            reader = new StreamReader(stream, (Encoding)GetUtf8Encoding());
            line = (string)ReadLineFrom(reader);
            while (line != null)
            {
                if (IndexOfChar(line, '=') != -1 && !StartsWithText(line, LookupString(24)))
                {
                    name = (string)TruncateAt(line, IndexOfChar(line, '='));
                    value = (string)SubstringFrom(line, IndexOfChar(line, '=') + 1);
                    if (!HasKey(table, name))
                    {
                        AddEntry(table, name, value);
                    }
                }

                line = (string)ReadLineFrom(reader);
            }

            CloseReader(reader);
            DisposeReader(reader);
            CloseStream(stream);
            DisposeStream(stream);
            return table;
        }

        internal bool SetSetting(string key, string value)
        {
            return SetSettingIn(key, value, (string) filePath);
        }

        /// <summary>
        /// Every line whose name equals key is rewritten as key, the string at index 30 and value.
        /// If no line matched, that same text is appended as a new last line, and every other line
        /// is copied unchanged.
        /// </summary>
        internal bool SetSettingIn(string key, string value, string path)
        {
            bool exists;
            string directory;
            FileStream stream;
            TextReader reader;
            String content, line, name;
            bool found;
            TextWriter writer;
            String[] parts;
            path = ResolvePath(path);
            exists = FileExists(path);
            // A missing file gets its parent directory created first. GetDirectoryName gives null
            // or empty for a bare file name or a root, and the check skips those.
            if (!exists)
            {
                directory = (string)GetParentDirectory(path);
                if (!string.IsNullOrEmpty(directory) && !DirectoryExists(directory))
                {
                    CreateDirectory(directory);
                }
            }

            // When the file did not exist, FileMode.Create makes an empty one, so the read loop
            // below finds no lines and the setting is only appended.
            stream = (FileStream)OpenFile(path, exists ? FileMode.Open : FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            reader = new StreamReader(stream, (Encoding)GetUtf8Encoding());
            content = "";
            found = false;
            line = (string)ReadLineFrom(reader);
            while (line != null)
            {
                if (IndexOfChar(line, '=') != -1)
                {
                    name = (string)TruncateAt(line, IndexOfChar(line, '='));
                    // There is no break here, so unlike ReadSettingFrom every line carrying key is
                    // replaced and all of them receive the same value.
                    if (StringEquals(key, name))
                    {
                        line = (string)ConcatThree(key, LookupString(30), value);
                        found = true;
                    }
                }

                // Every line, matched or not, is re-terminated with Environment.NewLine, so a last
                // line without a line break gains one.
                content = (string)ConcatThree(content, line, GetNewLine());
                line = (string)ReadLineFrom(reader);
            }

            if (!found)
            {
                parts = new String[5];
                parts[0] = content;
                parts[1] = key;
                parts[2] = (string)LookupString(30);
                parts[3] = value;
                parts[4] = (string) GetNewLine();
                content = (string) ConcatParts(parts);
            }

            // The read handle is closed before the second open. The whole new text is already held
            // in content, and FileMode.Create truncates the file before it is written.
            CloseReader(reader);
            DisposeReader(reader);
            CloseStream(stream);
            DisposeStream(stream);
            stream = (FileStream)OpenFile(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            // Encoding.UTF8 makes the StreamWriter emit a byte-order mark at the start of the new
            // file, and the StreamReader used on later reads skips it.
            writer = new StreamWriter(stream, (Encoding)GetUtf8Encoding());
            WriteText(writer, content);
            CloseWriter(writer);
            DisposeWriter(writer);
            CloseStream(stream);
            DisposeStream(stream);
            // Returns true on every path that does not throw, so IO errors surface as exceptions
            // rather than as false.
            return true;
        }

        /// <summary>
        /// Removes every line whose text, after leading white space is trimmed, starts with key
        /// followed by the string at index 30, and rewrites all remaining lines. Returns false
        /// without creating anything when the file does not exist.
        /// </summary>
        internal bool SaveSetting(string key, string path)
        {
            FileStream stream;
            TextReader reader;
            String content, line;
            TextWriter writer;
            path = ResolvePath(path);
            if (!FileExists(path))
            {
                return false;
            }

            stream = (FileStream)OpenFile(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
            reader = new StreamReader(stream, (Encoding)GetUtf8Encoding());
            content = "";
            line = (string)ReadLineFrom(reader);
            while (line != null)
            {
                // The single-argument StartsWith compares using the current culture. The prefix
                // test means any line that begins with key and the separator is dropped, including
                // repeated ones.
                if (!StartsWithText(TrimStartChars(line, new char[0]), ConcatPair(key, LookupString(30))))
                {
                    content = (string)ConcatThree(content, line, GetNewLine());
                }

                line = (string)ReadLineFrom(reader);
            }

            CloseReader(reader);
            DisposeReader(reader);
            CloseStream(stream);
            DisposeStream(stream);
            stream = (FileStream)OpenFile(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            writer = new StreamWriter(stream, (Encoding)GetUtf8Encoding());
            WriteText(writer, content);
            CloseWriter(writer);
            DisposeWriter(writer);
            CloseStream(stream);
            DisposeStream(stream);
            return true;
        }

        /// <summary>
        /// Calls SetSettingIn once per table entry, so the file is read and rewritten once per key.
        /// Hashtable gives no ordering, so keys missing from the file are appended in whatever
        /// order the enumerator yields. Keys and values are converted with ToString, and a null
        /// value throws.
        /// </summary>
        internal bool SaveAllSettings(Hashtable settings, String path)
        {
            bool result = true;
            bool saved;
            IEnumerator keys = (IEnumerator)CreateEnumerator(GetKeys(settings));
            try
            {
                while (MoveNextItem(keys))
                {
                    Object key = GetCurrent(keys);
                    saved = SetSettingIn(key.ToString(), GetValue(settings, key).ToString(), path);
                    if (!saved)
                    {
                        result = false;
                    }
                }
            }
            finally
            {
                // The enumerator may or may not implement IDisposable, and the as test disposes it
                // only when it does.
                IDisposable disposable = keys as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }

            return result;
        }

        /// <summary>
        /// Merges items into the current list under key in the file at filePath and writes the
        /// result back to that same file.
        /// </summary>
        internal bool AddToSetting(string key, string items)
        {
            string current = GetSetting(key);
            string merged = MergeList(current, items);
            return SetSettingIn(key, merged, (string) filePath);
        }

        /// <summary>
        /// Same merge as AddToSetting, but it reads and writes the given path, which ResolvePath
        /// resolves in both calls.
        /// </summary>
        internal bool AddToSettingIn(string key, string items, String path)
        {
            string current = ReadSettingFrom(key, path);
            string merged = MergeList(current, items);
            return SetSettingIn(key, merged, path);
        }

        /// <summary>
        /// Splits both inputs at ASCII and full-width commas and keeps the first occurrence of each
        /// item, with existing items ahead of added ones. The items are then joined with the string
        /// at index 36. With existing "a,b" and added "b，c" the items are a, b and c, each followed
        /// by that string, and the final character is then cut.
        /// </summary>
        internal string MergeList(string existing, string added)
        {
            // An empty existing list must give no items, because splitting "" yields one empty
            // string that would otherwise become an entry.
            string[] existingItems = GetLength(existing) == 0 ? new string[0] : (string[])SplitByChars(existing, new char[] { ',', '，' });
            string[] addedItems = (string[])SplitByChars(added, new char[] { ',', '，' });
            ArrayList items = new ArrayList();
            string item, result;

            for (int i = 0; i < existingItems.Length; i++)
            {
                item = existingItems[i];
                // ArrayList.Contains compares with Equals, so duplicates are matched by exact
                // string content, spaces included: "a" and " a" are both kept.
                if (!ListContains(items, item))
                {
                    ListAdd(items, item);
                }
            }

            for (int j = 0; j < addedItems.Length; j++)
            {
                item = addedItems[j];
                if (!ListContains(items, item))
                {
                    ListAdd(items, item);
                }
            }

            result = "";
            IEnumerator enumerator = (IEnumerator)CreateListEnumerator(items);
            try
            {
                while (MoveNextItem(enumerator))
                {
                    Object current = GetCurrent(enumerator);
                    result = (string)ConcatThree(result, current.ToString(), LookupString(36));
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }

            // Each item was followed by the separator string, so one trailing character is cut. An
            // empty item list leaves result empty and skips this step.
            if (GetLength(result) > 0)
            {
                result = (string)TruncateAt(result, GetLength(result) - 1);
            }

            return result;
        }

        /// <summary>
        /// Static and called first by both constructors.
        /// </summary>
        internal static void Prepare()
        {
            StartupHelper.StartupHelper.Initialize();
        }

        internal static object LookupString(int index)
        {
            return Localization.ResourceLookup.GetString(index);
        }

        /// <summary>
        /// A null text throws NullReferenceException, which ResolvePath and MergeList pass on to
        /// their callers.
        /// </summary>
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        internal static object GetCurrentContext()
        {
            return WindowLayoutTools.SettingsStore.GetExecutableDirectory();
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        internal static object OpenFile(object path, FileMode mode, FileAccess access, FileShare share)
        {
            return File.Open((string)path, mode, access, share);
        }

        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        internal static object ReadLineFrom(object reader)
        {
            return ((TextReader)reader).ReadLine();
        }

        internal static object TruncateAt(object text, int index)
        {
            return ((string)text).Remove(index);
        }

        internal static object SubstringFrom(object text, int index)
        {
            return ((string)text).Substring(index);
        }

        /// <summary>
        /// The string == operator compares content ordinally and case-sensitively, and two nulls
        /// compare equal.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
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

        internal static void DisposeStream(object stream)
        {
            ((Stream)stream).Dispose();
        }

        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        internal static bool HasKey(object table, object key)
        {
            return ((Hashtable)table).ContainsKey(key);
        }

        internal static void AddEntry(object table, object key, object value)
        {
            ((Hashtable)table).Add(key, value);
        }

        internal static object GetParentDirectory(object path)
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

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static object ConcatParts(object parts)
        {
            return string.Concat((string[])parts);
        }

        internal static void WriteText(object writer, object text)
        {
            ((TextWriter)writer).Write((string)text);
        }

        internal static void CloseWriter(object writer)
        {
            ((TextWriter)writer).Close();
        }

        internal static void DisposeWriter(object writer)
        {
            ((TextWriter)writer).Dispose();
        }

        /// <summary>
        /// An empty chars array makes TrimStart remove leading white space.
        /// </summary>
        internal static object TrimStartChars(object text, object chars)
        {
            return ((string)text).TrimStart((char[])chars);
        }

        internal static object ConcatPair(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object GetKeys(object table)
        {
            return ((Hashtable)table).Keys;
        }

        internal static object CreateEnumerator(object collection)
        {
            return ((IEnumerable)collection).GetEnumerator();
        }

        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static object GetValue(object table, object key)
        {
            return ((Hashtable)table)[key];
        }

        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Adjacent separators yield empty strings, and no entries are removed from the result.
        /// </summary>
        internal static object SplitByChars(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        internal static bool ListContains(object list, object item)
        {
            return ((ArrayList)list).Contains(item);
        }

        internal static int ListAdd(object list, object item)
        {
            return ((ArrayList)list).Add(item);
        }

        internal static object CreateListEnumerator(object list)
        {
            return ((ArrayList)list).GetEnumerator();
        }
    }
}
