/*
 * Reads and writes key/value lines in a UTF-8 text file, splitting each line into key and value at
 * its first '=' character. Every file operation first passes its path through ResolvePath, which
 * falls back to the instance's filePath and places short bare names in the executable folder.
 * Reads scan line by line and stop at the first matching key. Writes read the whole file into one
 * string, close it, then reopen it with FileMode.Create to truncate it and write the full text
 * back. Fixed text fragments come from StringResources.StringTable through LookupString.
 */
namespace ConfigStore
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    
    internal class ConfigFile
    {
        /// <summary>
        /// Default path taken from the string table. It is held as object and cast to string at
        /// each use, and the path constructor replaces it.
        /// </summary>
        internal object filePath = LookupString(218524);
        
        internal ConfigFile()
        {
        }
        
        internal ConfigFile(string path)
        {
            filePath = path;
        }
        
        /// <summary>
        /// An empty path falls back to filePath. A null path throws on its Length.
        /// </summary>
        private string ResolvePath(string path)
        {
            if (path.Length == 0)
            {
                path = (string)filePath;
            }
            
            // A name with no backslash and under 20 characters is treated as relative to the
            // executable folder. For example, "app.cfg" (7 characters) gets the folder and
            // LookupString(6630) prefixed, while "C:\\data\\app.cfg" is returned unchanged.
            if (path.IndexOf('\\') == -1 && path.Length < 20)
            {
                path = AppStorage.UserDataStore.GetExecutableFolder() + (string)LookupString(6630) + path;
            }
            
            return path;
        }
        
        internal string GetValue(string key)
        {
            return ReadValueFromFile(key, (string)filePath);
        }
        
        /// <summary>
        /// Returns "" both when the file is missing and when no line matches, so callers cannot
        /// tell these cases apart. FileShare.ReadWrite lets other handles keep writing while this
        /// one reads.
        /// </summary>
        internal string ReadValueFromFile(string key, string path)
        {
            path = ResolvePath(path);
            if (!File.Exists(path))
            {
                return "";
            }
            
            string result = "";
            FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            TextReader reader = new StreamReader(stream, Encoding.UTF8);
            string line = reader.ReadLine();
            while (line != null)
            {
                // Lines without '=' and lines starting with LookupString(6572) are skipped. The
                // key is compared exactly, so spaces around the name must match.
                if (line.IndexOf('=') >= 0 && !line.StartsWith((string)LookupString(6572)))
                {
                    string name = line.Remove(line.IndexOf('='));
                    // Only the first '=' splits the line, so "a=b=c" yields key "a" and value
                    // "b=c".
                    string text = line.Substring(line.IndexOf('=') + 1);
                    if (key == name)
                    {
                        result = text;
                        break;
                    }
                }
                
                line = reader.ReadLine();
            }
            
            reader.Close();
            reader.Dispose();
            stream.Close();
            stream.Dispose();
            return result;
        }
        
        /// <summary>
        /// Builds a map of every key in the file. It uses the same split and skip rules as
        /// ReadValueFromFile, and returns an empty map for a missing file.
        /// </summary>
        internal Dictionary<string, string> LoadValues(string path)
        {
            path = ResolvePath(path);
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (!File.Exists(path))
            {
                return values;
            }
            
            List<string> lines = TextFileTools.TextHelpers2.ReadAllLines(path, Encoding.UTF8, false);
            int index;
            string name, text;
            foreach (string line in lines)
            {
                index = line.IndexOf('=');
                if (index != -1 && !line.StartsWith(StringResources.StringTable.GetString(6572)))
                {
                    name = line.Remove(index);
                    text = line.Substring(index + 1);
                    // For duplicate keys the earliest line wins, matching the first-match result
                    // of ReadValueFromFile.
                    if (!values.ContainsKey(name))
                    {
                        values.Add(name, text);
                    }
                    
                }
                
            }
            
            return values;
        }
        
        internal bool SetValue(string key, string value)
        {
            return WriteValueToFile(key, value, (string)filePath);
        }
        
        /// <summary>
        /// Creates any missing parent directory before opening, so the first write to a new
        /// location succeeds.
        /// </summary>
        internal bool WriteValueToFile(string key, string value, string path)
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
            
            // For a new file the reader sees no lines, so the key is simply appended below.
            FileMode mode = exists ? FileMode.Open : FileMode.Create;
            FileStream stream = File.Open(path, mode, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextReader reader = new StreamReader(stream, Encoding.UTF8);
            string content = "";
            bool found = false;
            string line = reader.ReadLine();
            while (line != null)
            {
                // Every line whose key matches is rewritten, not only the first. All other lines
                // are copied unchanged, but each is re-terminated with Environment.NewLine.
                if (line.IndexOf('=') != -1)
                {
                    string name = line.Remove(line.IndexOf('='));
                    if (key == name)
                    {
                        line = key + (string)LookupString(39124) + value;
                        found = true;
                    }
                }
                
                content = content + line + Environment.NewLine;
                line = reader.ReadLine();
            }
            
            // With no existing line for the key, the pair is added at the end of the file.
            if (!found)
            {
                content = content + key + (string)LookupString(39124) + value + Environment.NewLine;
            }
            
            reader.Close();
            reader.Dispose();
            stream.Close();
            stream.Dispose();
            // Reopening with FileMode.Create truncates the file, so the rebuilt content replaces
            // the old text rather than being appended to it. The method returns true whenever no
            // exception is thrown.
            stream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextWriter writer = new StreamWriter(stream, Encoding.UTF8);
            writer.Write(content);
            writer.Close();
            writer.Dispose();
            stream.Close();
            stream.Dispose();
            return true;
        }
        
        /// <summary>
        /// Deletes every line whose text, after leading whitespace, starts with the key followed by
        /// LookupString(39124), then rewrites the file. Returns false only when the file does not
        /// exist.
        /// </summary>
        internal bool UpdateFileValue(string key, string path)
        {
            path = ResolvePath(path);
            if (!File.Exists(path))
            {
                return false;
            }
            
            FileStream stream = File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextReader reader = new StreamReader(stream, Encoding.UTF8);
            string content = "";
            string line = reader.ReadLine();
            while (line != null)
            {
                // An empty char array makes TrimStart remove whitespace.
                if (!line.TrimStart(new char[0]).StartsWith(key + (string)LookupString(39124)))
                {
                    content = content + line + Environment.NewLine;
                }
                
                line = reader.ReadLine();
            }
            
            reader.Close();
            reader.Dispose();
            stream.Close();
            stream.Dispose();
            stream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            TextWriter writer = new StreamWriter(stream, Encoding.UTF8);
            writer.Write(content);
            writer.Close();
            writer.Dispose();
            stream.Close();
            stream.Dispose();
            return true;
        }
        
        /// <summary>
        /// Each entry triggers a full read and rewrite of the file through WriteValueToFile. A null
        /// value throws on ToString.
        /// </summary>
        internal bool WriteHashtable(Hashtable values, string path)
        {
            bool result = true;
            foreach (object key in values.Keys)
            {
                bool written = WriteValueToFile(key.ToString(), values[key].ToString(), path);
                if (!written)
                {
                    result = false;
                }
            }
            
            return result;
        }
        
        /// <summary>
        /// Reads the key's current list from filePath, combines it with items through
        /// RemoveListItem, and stores the result back under the same key.
        /// </summary>
        internal bool RemoveItem(string key, string items)
        {
            string current = GetValue(key);
            string merged = RemoveListItem(current, items);
            return WriteValueToFile(key, merged, (string)filePath);
        }
        
        internal bool RemoveItemFromFile(string key, string items, string path)
        {
            string current = ReadValueFromFile(key, path);
            string merged = RemoveListItem(current, items);
            return WriteValueToFile(key, merged, path);
        }
        
        /// <summary>
        /// Both strings are split on ASCII or full-width commas. Parts from list, then parts from
        /// items, are kept in first-seen order with duplicates dropped. For example, list "a,b" and
        /// items "b,c" give entries a, b, c. An empty list contributes no parts, but an empty items
        /// string still adds one empty entry.
        /// </summary>
        internal string RemoveListItem(string list, string items)
        {
            string[] listParts = list.Length == 0 ? new string[0] : list.Split(new char[] { ',', '，' });
            string[] itemParts = items.Split(new char[] { ',', '，' });
            ArrayList entries = new ArrayList();
            foreach (string part in listParts)
            {
                if (!entries.Contains(part))
                {
                    entries.Add(part);
                }
            }
            
            foreach (string part in itemParts)
            {
                if (!entries.Contains(part))
                {
                    entries.Add(part);
                }
            }
            
            string result = "";
            foreach (object entry in entries)
            {
                result = result + entry.ToString() + (string)LookupString(28194);
            }
            
            // Removes the last character of the joined text.
            if (result.Length > 0)
            {
                result = result.Remove(result.Length - 1);
            }
            
            return result;
        }
        
        /// <summary>
        /// Returns the string-table entry for the id as object, and callers cast it to string.
        /// </summary>
        internal static object LookupString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
    }
}
