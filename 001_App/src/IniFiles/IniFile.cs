/*
 * Reads and writes flat key=value text files in UTF-8 and keeps comma-separated lists inside
 * single values. ResolvePath turns each path argument into a file location, falling back to
 * FilePath when the argument is empty. The read methods scan lines and split each one at its first
 * '='. The write methods read the whole file into a string, change or add lines, then reopen the
 * file with FileMode.Create to truncate it and write everything back. AddListItem and
 * AddListItemToFile chain ReadValueFromFile, MergeLists and WriteValueToFile.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.IO;

namespace IniFiles
{
    internal class IniFile
    {
        /// <summary>
        /// Default path taken from a resource string. It is typed as object, so every use casts it
        /// to string, and the one-argument constructor replaces it.
        /// </summary>
        internal object FilePath = Resources.ResourceLookup.GetString(456318);

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal IniFile()
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal IniFile(string path)
        {
            FilePath = path;
        }


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ResolvePath(string path)
        {
            // An empty argument means the instance's own FilePath, so callers can pass "" to the
            // path-taking methods.
            if (path.Length == 0)
            {
                path = (string)FilePath;
            }

            // A short name without a backslash, such as "app.ini" (7 characters), gets the
            // executable folder and a resource separator in front. A 25-character bare name, or
            // any path containing '\', is returned unchanged and used as given.
            if (path.IndexOf('\\') == -1 && path.Length < 20)
            {
                path = Factories.SettingsStore2.GetExecutableFolder() + Resources.ResourceLookup.GetString(2712) + path;
            }

            return path;
        }


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool IsKeyEnabled(string key)
        {
            // Reads from FilePath. A missing file or key yields "", which matches neither accepted
            // value, so the result is false.
            string value = ReadValueFromFile(key, (string)FilePath);
            // The comparison ignores case because the value is lowercased first and then tested
            // against two resource strings.
            value = value.ToLower();
            if (value == Resources.ResourceLookup.GetString(121796))
                return true;
            if (value == Resources.ResourceLookup.GetString(2684))
                return true;
            return false;
        }



        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string ReadValue(string key)
        {
            return ReadValueFromFile(key, (string)FilePath);
        }


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string ReadValueFromFile(string key, string path)
        {
            path = ResolvePath(path);
            // A missing file returns "" instead of throwing, so an absent file and an absent key
            // look the same to callers.
            if (!File.Exists(path))
            {
                return "";
            }
            string result = "";
            // FileShare.ReadWrite lets other handles keep reading and writing the file while this
            // scan runs.
            FileStream fileStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            TextReader reader = new StreamReader(fileStream, Encoding.UTF8);
            string text = reader.ReadLine();
            while (text != null)
            {
                int index = text.IndexOf('=');
                // Lines with no '=' are skipped, and so are lines that begin with the resource
                // prefix.
                if (index >= 0 && !text.StartsWith(Resources.ResourceLookup.GetString(8978)))
                {
                    string name = text.Remove(index);
                    // The value is everything after the first '=', so "k=a=b" gives name "k" and
                    // value "a=b". Names are compared exactly, case-sensitive and untrimmed.
                    string value = text.Substring(index + 1);
                    if (key == name)
                    {
                        result = value;
                        // The first matching line wins, and later duplicates of the key are never
                        // read.
                        break;
                    }
                }
                text = reader.ReadLine();
            }
            reader.Close();
            reader.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            return result;
        }


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Collections.Generic.Dictionary<string, string> LoadDictionary(string
            path)
        {
            // Builds a dictionary of all entries using the same line rules as ReadValueFromFile. A
            // missing file gives an empty dictionary.
            path = ResolvePath(path);
            System.Collections.Generic.Dictionary<string, string>
            settings = new System.Collections.Generic.Dictionary<string, string>();
            if (!File.Exists(path))
            {
                return settings;
            }
            List<string> lines = ValueComparison.TextFileHelper.ReadLines(path,
                                                      Encoding.UTF8, false);
            foreach (string line in lines)
            {
                int index = line.IndexOf('=');
                if (index != -1 && !line.StartsWith(Resources.ResourceLookup.GetString(8978)))
                {
                    string name = line.Remove(index);
                    string value = line.Substring(index + 1);
                    // A repeated key keeps its first value, which matches the first-match rule of
                    // ReadValueFromFile.
                    if (!settings.ContainsKey(name))
                    {
                        settings.Add(name, value);
                    }
                }
            }
            return settings;
        }


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ReadBoolSetting(string key, System.Collections.Generic.Dictionary<string,
                                      string> settings, ref bool result)
        {
            // The ref parameter carries the caller's default. It is left untouched when the key is
            // absent or the lowercased value matches neither the two "true" strings nor the two
            // "false" strings.
            if (settings.ContainsKey(key))
            {
                string value = settings[key].ToLower();
                if (value == Resources.ResourceLookup.GetString(121796) || value == Resources.ResourceLookup.GetString(2684))
                {
                    result = true;
                }
                if (value == Resources.ResourceLookup.GetString(132002) || value == Resources.ResourceLookup.GetString(8932))
                {
                    result = false;
                }
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ReadLowerSetting(string key, System.Collections.Generic.Dictionary<string,
                                      string> settings, ref string result)
        {
            if (settings.ContainsKey(key))
            {
                // Like ReadBoolSetting, a missing key leaves the caller's default in place. A
                // present value is stored lowercased.
                result = settings[key].ToLower();
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool SetValue(string key, string value)
        {
            return WriteValueToFile(key, value, (string)FilePath);
        }


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool WriteValueToFile(string key, string value, string path)
        {
            path = ResolvePath(path);
            bool exists = File.Exists(path);
            // Missing parent directories are created first so that File.Open can create the file.
            if (!exists)
            {
                string directory = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
            }
            // When the file is new, FileMode.Create gives an empty stream, so the loop reads
            // nothing and the key is appended.
            FileStream fileStream = File.Open(path, exists ? FileMode.Open : FileMode.Create,
                FileAccess.ReadWrite, FileShare.ReadWrite);
            TextReader reader = new StreamReader(fileStream, Encoding.UTF8);
            string text = "";
            bool found = false;
            string line = reader.ReadLine();
            while (line != null)
            {
                int index = line.IndexOf('=');
                // Every line whose name matches is rewritten, not just the first. Other lines are
                // copied unchanged, but their endings become Environment.NewLine.
                if (index != -1 && key == line.Remove(index))
                {
                    // The new line is built as key, a resource separator string, and then the
                    // value.
                    line = key + Resources.ResourceLookup.GetString(4318) + value;
                    found = true;
                }
                text = text + line + Environment.NewLine;
                line = reader.ReadLine();
            }
            if (!found)
            {
                text = text + key + Resources.ResourceLookup.GetString(4318) + value + Environment.NewLine;
            }
            // The read handle is closed before reopening, because the second open with
            // FileMode.Create truncates the file to zero length before the buffered text is
            // written.
            reader.Close();
            reader.Dispose();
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






        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool RewriteFile(string key, string path)
        {
            path = ResolvePath(path);
            // A missing file returns false, which is the only false result this method gives.
            if (!File.Exists(path))
            {
                return false;
            }
            FileStream fileStream = File.Open(path, FileMode.Open, FileAccess.ReadWrite,
                FileShare.ReadWrite);
            TextReader reader = new StreamReader(fileStream, Encoding.UTF8);
            string text = "";
            string line = reader.ReadLine();
            while (line != null)
            {
                // Drops every line that starts with key plus the separator. Leading whitespace is
                // ignored here, unlike the readers, and the match is a prefix match on the text.
                if (!line.TrimStart().StartsWith(key + Resources.ResourceLookup.GetString(4318)))
                {
                    text = text + line + Environment.NewLine;
                }
                line = reader.ReadLine();
            }
            reader.Close();
            reader.Dispose();
            fileStream.Close();
            fileStream.Dispose();

            // The kept lines are written back over the truncated file, with the same
            // close-then-reopen order as WriteValueToFile.
            fileStream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextWriter writer = new StreamWriter(fileStream, Encoding.UTF8);
            writer.Write(text);
            writer.Close();
            writer.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            return true;
        }


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool WriteTable(System.Collections.Hashtable values, string path)
        {
            path = ResolvePath(path);
            bool exists = File.Exists(path);
            if (!exists)
            {
                string directory = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
            }
            FileStream fileStream = File.Open(path, exists ? FileMode.Open : FileMode.Create,
                FileAccess.ReadWrite, FileShare.ReadWrite);
            TextReader reader = new StreamReader(fileStream, Encoding.UTF8);
            string text = "";
            string line = reader.ReadLine();
            while (line != null)
            {
                int index = line.IndexOf('=');
                if (index != -1)
                {
                    string name = line.Remove(index);
                    // Matched keys are removed from the caller's Hashtable, so after the call it
                    // holds only the keys that were appended. A key repeated in the file is
                    // updated only at its first line.
                    if (values.ContainsKey(name))
                    {
                        line = name + Resources.ResourceLookup.GetString(4318) + values[name].ToString();
                        values.Remove(name);
                    }
                }
                text = text + line + Environment.NewLine;
                line = reader.ReadLine();
            }
            // Keys not found in the file are appended in the Hashtable's enumeration order, with
            // values converted through ToString.
            if (values.Count > 0)
            {
                foreach (object key in values.Keys)
                {
                    text = text + key.ToString() + Resources.ResourceLookup.GetString(4318) +
                           values[key].ToString() + Environment.NewLine;
                }
            }
            reader.Close();
            reader.Dispose();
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


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool AddListItem(string key, string item)
        {
            // Read-merge-write on FilePath. Another writer can change the file between the read
            // and the write.
            string current=ReadValue(key);
            string merged=MergeLists(current,item);
            return WriteValueToFile(key, merged, (string)FilePath);
        }


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool AddListItemToFile(string key, string item, string path)
        {
            // Same sequence as AddListItem, but both the read and the write go to the given path,
            // which ResolvePath treats as usual.
            string current = ReadValueFromFile(key, path);
            string merged = MergeLists(current, item);
            return WriteValueToFile(key, merged, path);
        }


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string MergeLists(string first, string second)
        {
            // Splits on both the ASCII comma and the full-width comma. An empty first list gives
            // no items, whereas an empty second argument still yields one empty item.
            string[] firstItems = first.Length == 0 ? new string[0] : first.Split(',', '，');
            string[] secondItems = second.Split(',', '，');
            ArrayList items = new ArrayList();
            for (int i = 0; i < firstItems.Length; i++)
            {
                string item = firstItems[i];
                // Duplicates are dropped by exact string match while order is kept. For example,
                // "a,b" merged with "b,c" gives items a, b, c.
                if (!items.Contains(item))
                {
                    items.Add(item);
                }
            }
            for (int i = 0; i < secondItems.Length; i++)
            {
                string item = secondItems[i];
                if (!items.Contains(item))
                {
                    items.Add(item);
                }
            }
            string result = "";
            foreach (object item in items)
            {
                // Each item is followed by a resource separator string, and the last character of
                // the joined text is then cut off, so "a", "b", "c" become the items joined by
                // that separator.
                result = result + item.ToString() + Resources.ResourceLookup.GetString(4176);
            }
            if (result.Length > 0)
            {
                result = result.Remove(result.Length - 1);
            }
            return result;
        }
    }
}
