/*
 * Reads and writes UTF-8 key=value text files, treating the part before the first '=' as the key
 * and the rest as the value. Every reader and writer first passes its path through ResolvePath,
 * which falls back to the FilePath field and puts short bare names under the executable folder.
 * Writers read the whole file into a string, close it, then reopen it with FileMode.Create and
 * write the rebuilt text, so each update truncates and rewrites the file. Keys match exactly and
 * case-sensitively. The key/value separator, the skip prefix and the flag words are all read by id
 * through LookupString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace ConfigFileTools
{
    internal partial class SettingsFile
    {
        /// <summary>
        /// Default settings path, held as object and cast to string at each use; ResolvePath
        /// substitutes it when given an empty path.
        /// </summary>
        internal object FilePath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SettingsFile()
        {
            // Runs the embedded resource setup once, before any member of the type is used.
            SettingsFile.RunStaticInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SettingsFile()
        {
            SettingsFile.Initialize();
            // Starts from a default path taken from the string table, after Initialize has run.
            this.FilePath = SettingsFile.LookupString(419964);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SettingsFile(string path)
        {
            SettingsFile.Initialize();
            this.FilePath = SettingsFile.LookupString(419964);
            // Overwrites the default just assigned, so the caller's path wins.
            this.FilePath = path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ResolvePath(string path)
        {
            // An empty argument means the default FilePath; a null argument throws here because
            // Length is read first.
            if (path.Length == 0)
            {
                path = (string)this.FilePath;
            }
            // A path containing a backslash or at least 20 characters long is taken as complete
            // and returned unchanged; 'app.ini' (7 characters) goes under the base folder, but a
            // 20-character bare name does not.
            if (path.IndexOf('\\') != -1 || path.Length >= 20)
            {
                return path;
            }
            // Joins the base folder, a separator string from the table and the bare name.
            return string.Concat(SettingsFile.GetBasePath(), SettingsFile.LookupString(20140), path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsEnabled(string key)
        {
            string value = this.ReadValue(key, (string)this.FilePath);
            value = value.ToLower();
            // The value is lowercased, so the match against the two table strings ignores case; a
            // missing file or key reaches this comparison as an empty value.
            if (value == SettingsFile.LookupString(988))
            {
                return true;
            }
            return value == SettingsFile.LookupString(488);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetValue(string key)
        {
            return this.ReadValue(key, (string)this.FilePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ReadValue(string key, string path)
        {
            path = this.ResolvePath(path);
            if (!File.Exists(path))
            {
                return "";
            }
            string result = "";
            // FileShare.ReadWrite lets other handles keep reading or writing the file while it is
            // scanned.
            FileStream fileStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            TextReader textReader = new StreamReader(fileStream, Encoding.UTF8);
            string line = textReader.ReadLine();
            while (line != null)
            {
                int index = line.IndexOf('=');
                // Lines without '=' and lines starting with the table prefix are skipped.
                if (index >= 0 && !line.StartsWith(SettingsFile.LookupString(154814)))
                {
                    // Only the first '=' splits, so 'a=b=c' gives name 'a' and value 'b=c';
                    // nothing is trimmed, so 'a =1' has name 'a '.
                    string name = line.Remove(index);
                    string value = line.Substring(index + 1);
                    if (key == name)
                    {
                        result = value;
                        // The first matching line wins and later duplicates are ignored; with no
                        // match the result stays empty.
                        break;
                    }
                }
                line = textReader.ReadLine();
            }
            textReader.Close();
            textReader.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Dictionary<string, string> LoadDictionary(string path)
        {
            path = this.ResolvePath(path);
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            if (!File.Exists(path))
            {
                return dictionary;
            }
            List<string> list = TextFileTools.TextHelpers2.ReadAllLines(path, Encoding.UTF8, false);
            foreach (string text in list)
            {
                int num = text.IndexOf('=');
                if (num != -1 && !text.StartsWith(SettingsFile.LookupString(154814)))
                {
                    string text2 = text.Remove(num);
                    string value = text.Substring(num + 1);
                    // For duplicate keys the first value is kept, which matches what ReadValue
                    // returns.
                    if (!dictionary.ContainsKey(text2))
                    {
                        dictionary.Add(text2, value);
                    }
                }
            }
            return dictionary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadBoolFlag(string key, Dictionary<string, string> values, ref bool flag)
        {
            if (values.ContainsKey(key))
            {
                string text = values[key].ToLower();
                // A present key whose lowercased value equals one of the two true words sets the
                // flag, and one of the two false words clears it; any other value, or a missing
                // key, leaves the caller's flag as it was.
                if (text == SettingsFile.LookupString(988) || text == SettingsFile.LookupString(488))
                {
                    flag = true;
                }
                if (text == SettingsFile.LookupString(1018) || text == SettingsFile.LookupString(18348))
                {
                    flag = false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void TryReadLowered(string key, Dictionary<string, string> values, ref string value)
        {
            if (values.ContainsKey(key))
            {
                // The caller's value is replaced only when the key exists; otherwise it keeps its
                // prior value.
                value = values[key].ToLower();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SetValue(string key, string value)
        {
            return this.WriteValue(key, value, (string)this.FilePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool WriteValue(string key, string value, string path)
        {
            path = this.ResolvePath(path);
            bool exists = File.Exists(path);
            if (!exists)
            {
                string directory = Path.GetDirectoryName(path);
                // Creates a missing parent directory; a bare file name has an empty directory part
                // and skips this step.
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
            }
            // A missing file is created empty, so the read loop sees no lines and the pair is
            // appended.
            FileStream fileStream = File.Open(path, exists ? FileMode.Open : FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextReader textReader = new StreamReader(fileStream, Encoding.UTF8);
            string text = "";
            bool found = false;
            string line = textReader.ReadLine();
            while (line != null)
            {
                int index = line.IndexOf('=');
                // Unlike the readers, this loop does not skip lines that start with the prefix,
                // and it replaces every line whose key matches, not only the first.
                if (index != -1 && key == line.Remove(index))
                {
                    line = string.Concat(key, SettingsFile.LookupString(20218), value);
                    found = true;
                }
                // Each line is rejoined with Environment.NewLine, so the original line endings are
                // replaced on write.
                text = text + line + Environment.NewLine;
                line = textReader.ReadLine();
            }
            if (!found)
            {
                text = string.Concat(new string[]
                {
                    text,
                    key,
                    SettingsFile.LookupString(20218),
                    value,
                    Environment.NewLine
                });
            }
            textReader.Close();
            textReader.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            // Reopening with FileMode.Create truncates the file before the rebuilt text is
            // written; the method returns true or throws.
            fileStream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextWriter streamWriter = new StreamWriter(fileStream, Encoding.UTF8);
            streamWriter.Write(text);
            streamWriter.Close();
            streamWriter.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool RewriteValueFile(string key, string path)
        {
            path = this.ResolvePath(path);
            if (!File.Exists(path))
            {
                // Returns false only when the file is missing; otherwise it always rewrites.
                return false;
            }
            FileStream fileStream = File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextReader streamReader = new StreamReader(fileStream, Encoding.UTF8);
            string text = "";
            string line = streamReader.ReadLine();
            while (line != null)
            {
                // Drops every line that, after leading whitespace is trimmed, starts with the key
                // directly followed by the table separator.
                if (!line.TrimStart(new char[0]).StartsWith(key + SettingsFile.LookupString(20218)))
                {
                    text = text + line + Environment.NewLine;
                }
                line = streamReader.ReadLine();
            }
            streamReader.Close();
            streamReader.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            fileStream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextWriter writer = new StreamWriter(fileStream, Encoding.UTF8);
            writer.Write(text);
            writer.Close();
            writer.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SaveHashtable(Hashtable values, string path)
        {
            path = this.ResolvePath(path);
            bool exists = File.Exists(path);
            if (!exists)
            {
                string directory = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
            }
            FileStream fileStream = File.Open(path, exists ? FileMode.Open : FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextReader textReader = new StreamReader(fileStream, Encoding.UTF8);
            string text = "";
            string line = textReader.ReadLine();
            while (line != null)
            {
                int index = line.IndexOf('=');
                if (index != -1)
                {
                    string key = line.Remove(index);
                    if (values.ContainsKey(key))
                    {
                        line = string.Concat(key, SettingsFile.LookupString(20218), values[key].ToString());
                        // Removing the key from the caller's Hashtable limits replacement to its
                        // first line and leaves only unmatched keys for the append loop, so the
                        // caller's table is changed by this call.
                        values.Remove(key);
                    }
                }
                text = text + line + Environment.NewLine;
                line = textReader.ReadLine();
            }
            if (values.Count > 0)
            {
                // Remaining keys are appended in Hashtable enumeration order, which need not be
                // the order they were added.
                foreach (object key in values.Keys)
                {
                    text = string.Concat(new string[]
                    {
                        text,
                        key.ToString(),
                        SettingsFile.LookupString(20218),
                        values[key].ToString(),
                        Environment.NewLine
                    });
                }
            }
            textReader.Close();
            textReader.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            fileStream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextWriter streamWriter = new StreamWriter(fileStream, Encoding.UTF8);
            streamWriter.Write(text);
            streamWriter.Close();
            streamWriter.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool RemoveListValue(string key, string value)
        {
            // Reads the stored list from FilePath, unions it with the given items through
            // MergeLists, and writes the result back.
            string current = this.GetValue(key);
            string merged = this.MergeLists(current, value);
            return this.WriteValue(key, merged, (string)this.FilePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool RemoveListValueFrom(string key, string value, string path)
        {
            // The same read, merge and write steps as RemoveListValue, but against an explicit
            // path that both ReadValue and WriteValue resolve.
            string text = this.ReadValue(key, path);
            text = this.MergeLists(text, value);
            return this.WriteValue(key, text, path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string MergeLists(string current, string added)
        {
            // Splits on the ASCII comma and the fullwidth comma; an empty current list gives no
            // items, while an empty added string gives one empty item.
            string[] currentItems = current.Length == 0 ? new string[0] : current.Split(new char[]
            {
                ',',
                '，'
            });
            string[] addedItems = added.Split(new char[]
            {
                ',',
                '，'
            });
            ArrayList arrayList = new ArrayList();
            // ArrayList.Contains compares strings exactly, so items keep first-seen order without
            // duplicates, and ' b' and 'b' stay distinct.
            foreach (string item in currentItems)
            {
                if (!arrayList.Contains(item))
                {
                    arrayList.Add(item);
                }
            }
            foreach (string item in addedItems)
            {
                if (!arrayList.Contains(item))
                {
                    arrayList.Add(item);
                }
            }
            string text = "";
            foreach (object obj in arrayList)
            {
                // Each item is followed by the table separator; for current 'a,b' and added 'b，c'
                // the items are a, b and c, each with a separator after it.
                text = text + obj.ToString() + SettingsFile.LookupString(9686);
            }
            if (text.Length > 0)
            {
                // Drops the final character, which follows the last item.
                text = text.Remove(text.Length - 1);
            }
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            // Called at the start of each constructor, before FilePath is set.
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LookupString(int id)
        {
            // Every text constant in the class is read by id from this table.
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBasePath()
        {
            // Base folder that ResolvePath places bare file names under; it is returned as object
            // and turned into text by string.Concat.
            return AppStorage.UserDataStore.GetExecutableFolder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticInit()
        {
            // Reached only from the static constructor, so it runs once per type load.
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
