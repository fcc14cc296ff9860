/*
 * Reads and rewrites plain-text settings files made of name=value lines, decoded and written as
 * UTF-8. Every file operation first passes its path through ResolvePath, which falls back to
 * SettingsPath and may prefix a directory. Lookups scan lines and split each at its first '='.
 * Writes read the whole file into one string, change it, then truncate the file and write it back.
 * The append methods read a value, merge comma lists without duplicates, and store the result
 * through SetValueInFile.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;
using ZalneVel.Support;

namespace KeyValueConfig
{
    internal class ConfigReader
    {
        /// <summary>
        /// Default file used by GetValue, SetValue and AppendToValue, and by ResolvePath whenever
        /// it is given an empty path; callers cast it to string.
        /// </summary>
        internal object SettingsPath;

        /// <summary>
        /// Takes the default path from resource string 894.
        /// </summary>
        internal ConfigReader()
        {
            this.SettingsPath = GetResourceString(894);
        }

        internal ConfigReader(string path)
        {
            this.SettingsPath = path;
        }

        /// <summary>
        /// Example: "app.cfg" has no backslash and is under 20 characters, so it becomes
        /// ExecutableDirectory() plus resource string 912 plus "app.cfg". A path containing a
        /// backslash, or a bare name of 20 or more characters, is returned unchanged.
        /// </summary>
        private string ResolvePath(string path)
        {
            if (path.Length == 0)
            {
                path = (string)this.SettingsPath;
            }
            if (path.IndexOf('\\') == -1 && path.Length < 20)
            {
                path = SettingsStore.ExecutableDirectory() + GetResourceString(912) + path;
            }
            return path;
        }

        internal string GetValue(string key)
        {
            return this.FindValue(key, (string)this.SettingsPath);
        }

        /// <summary>
        /// Returns the value of the first line whose name equals key exactly, or "" when the file
        /// is missing or no line matches.
        /// </summary>
        internal string FindValue(string key, string path)
        {
            path = this.ResolvePath(path);
            if (!File.Exists(path))
            {
                return "";
            }
            string result = "";
            // FileShare.ReadWrite lets other handles read and write the file while it is being
            // scanned.
            FileStream fileStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            TextReader textReader = new StreamReader(fileStream, Encoding.UTF8);
            string line = textReader.ReadLine();
            while (line != null)
            {
                int index = line.IndexOf('=');
                if (index != -1)
                {
                    // The name is everything before the first '=' and the value everything after
                    // it, so "a=b=c" gives name "a" and value "b=c". Nothing is trimmed, so " a=1"
                    // does not match key "a".
                    string name = line.Remove(index);
                    string value = line.Substring(index + 1);
                    if (key == name)
                    {
                        result = value;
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

        /// <summary>
        /// Builds a name-to-value table of the whole file; a missing file gives an empty table.
        /// </summary>
        internal Hashtable LoadTable(string path)
        {
            path = this.ResolvePath(path);
            Hashtable hashtable = new Hashtable();
            if (!File.Exists(path))
            {
                return hashtable;
            }
            FileStream fileStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            TextReader textReader = new StreamReader(fileStream, Encoding.UTF8);
            string line = textReader.ReadLine();
            while (line != null)
            {
                int index = line.IndexOf('=');
                // Lines that start with resource string 918 are skipped even when they contain
                // '='.
                if (index != -1 && !line.StartsWith(GetResourceString(918)))
                {
                    string name = line.Remove(index);
                    string value = line.Substring(index + 1);
                    // On duplicate names the first line wins, as in FindValue.
                    if (!hashtable.ContainsKey(name))
                    {
                        hashtable.Add(name, value);
                    }
                }
                line = textReader.ReadLine();
            }
            textReader.Close();
            textReader.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            return hashtable;
        }

        internal bool SetValue(string key, string value)
        {
            return this.SetValueInFile(key, value, (string)this.SettingsPath);
        }

        /// <summary>
        /// Rewrites every line whose name equals key, or appends a new line if none does, then
        /// replaces the file contents. A missing file and its missing directories are created
        /// first.
        /// </summary>
        internal bool SetValueInFile(string key, string value, string path)
        {
            path = this.ResolvePath(path);
            bool exists = File.Exists(path);
            if (!exists)
            {
                string directory = Path.GetDirectoryName(path);
                // GetDirectoryName can return an empty string for a bare file name, so directory
                // creation is guarded.
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
            }
            FileStream fileStream = File.Open(path, exists ? FileMode.Open : FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextReader textReader = new StreamReader(fileStream, Encoding.UTF8);
            string text = "";
            bool found = false;
            string line = textReader.ReadLine();
            while (line != null)
            {
                int index = line.IndexOf('=');
                // All matching lines are replaced, not just the first; unmatched lines are kept in
                // order.
                if (index != -1 && key == line.Remove(index))
                {
                    line = key + GetResourceString(800) + value;
                    found = true;
                }
                text = text + line + Environment.NewLine;
                line = textReader.ReadLine();
            }
            if (!found)
            {
                text = string.Concat(new string[]
                {
                    text,
                    key,
                    GetResourceString(800),
                    value,
                    Environment.NewLine
                });
            }
            textReader.Close();
            textReader.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            // The read handle is closed before this reopen, and FileMode.Create truncates the
            // file, so the rebuilt text fully replaces the old contents.
            fileStream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextWriter textWriter = new StreamWriter(fileStream, Encoding.UTF8);
            textWriter.Write(text);
            textWriter.Close();
            textWriter.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            return true;
        }

        /// <summary>
        /// Drops every line that, after leading whitespace is trimmed, starts with key followed by
        /// resource string 800, then rewrites the file. Returns false only when the file does not
        /// exist.
        /// </summary>
        internal bool ReplaceValueInFile(string key, string path)
        {
            path = this.ResolvePath(path);
            if (!File.Exists(path))
            {
                return false;
            }
            FileStream fileStream = File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextReader textReader = new StreamReader(fileStream, Encoding.UTF8);
            string text = "";
            string line = textReader.ReadLine();
            while (line != null)
            {
                if (!line.TrimStart().StartsWith(key + GetResourceString(800)))
                {
                    text = text + line + Environment.NewLine;
                }
                line = textReader.ReadLine();
            }
            textReader.Close();
            textReader.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            fileStream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextWriter textWriter = new StreamWriter(fileStream, Encoding.UTF8);
            textWriter.Write(text);
            textWriter.Close();
            textWriter.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            return true;
        }

        /// <summary>
        /// Each key costs one full read and rewrite of the file, done in the Hashtable's
        /// enumeration order; keys not yet in the file are appended in that order.
        /// </summary>
        internal bool SaveAllValues(Hashtable values, string path)
        {
            bool result = true;
            IEnumerator enumerator = values.Keys.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    object key = enumerator.Current;
                    if (!this.SetValueInFile(key.ToString(), values[key].ToString(), path))
                    {
                        result = false;
                    }
                }
            }
            finally
            {
                // Disposes the enumerator only if it implements IDisposable.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Merges items into the value stored under key in SettingsPath and writes the result back
        /// to that file.
        /// </summary>
        internal bool AppendToValue(string key, string items)
        {
            string text = this.GetValue(key);
            text = this.MergeUniqueItems(text, items);
            return this.SetValueInFile(key, text, (string)this.SettingsPath);
        }

        internal bool AppendValueInFile(string key, string items, string path)
        {
            string text = this.FindValue(key, path);
            text = this.MergeUniqueItems(text, items);
            return this.SetValueInFile(key, text, path);
        }

        /// <summary>
        /// Example: existing "a,b" and added "b，c" split on both commas into [a,b] and [b,c],
        /// giving the list a, b, c. Each item is followed by resource string 924, and the last
        /// character of the result is then removed.
        /// </summary>
        internal string MergeUniqueItems(string existing, string added)
        {
            // An empty existing string gives no items, not one empty item.
            string[] array = existing.Length == 0 ? new string[0] : existing.Split(new char[]
            {
                ',',
                '，'
            });
            string[] array2 = added.Split(new char[]
            {
                ',',
                '，'
            });
            ArrayList arrayList = new ArrayList();
            // Items keep first-seen order, with the existing items coming before the added ones.
            for (int i = 0; i < array.Length; i++)
            {
                if (!arrayList.Contains(array[i]))
                {
                    arrayList.Add(array[i]);
                }
            }
            for (int j = 0; j < array2.Length; j++)
            {
                if (!arrayList.Contains(array2[j]))
                {
                    arrayList.Add(array2[j]);
                }
            }
            string text = "";
            foreach (object item in arrayList)
            {
                text = text + item.ToString() + GetResourceString(924);
            }
            if (text.Length > 0)
            {
                text = text.Remove(text.Length - 1);
            }
            return text;
        }

        /// <summary>
        /// Looks up a literal string by numeric id through ResourceHost.ResourceLookup.
        /// </summary>
        internal static string GetResourceString(int id)
        {
            return ResourceHost.ResourceLookup.GetString(id);
        }
    }
}
