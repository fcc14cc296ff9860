using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PageStorage
{
    /// <summary>
    /// A page of stored values kept in one file as key=value lines (App.GridHelpers.GridHelper keeps a grid's
    /// column widths in one per grid). Written from its callers: values are read at construction, set in
    /// memory, and written back with the closing pair.
    /// </summary>
    internal partial class PageCache
    {
        private readonly string path;
        private readonly List<KeyValuePair<string, string>> lines = new List<KeyValuePair<string, string>>();

        internal PageCache(string path)
        {
            this.path = path;
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int index = line.IndexOf('=');
                if (index > 0)
                {
                    Set(line.Remove(index), line.Substring(index + 1));
                }
            }
        }

        /// <summary>The number stored under key; 0 when it is missing or no whole number.</summary>
        internal int ReadPageNumber(string key)
        {
            foreach (KeyValuePair<string, string> line in lines)
            {
                if (line.Key == key)
                {
                    int number;
                    return int.TryParse(line.Value, out number) ? number : 0;
                }
            }
            return 0;
        }

        /// <summary>Sets key to value (in memory).</summary>
        internal bool AddLine(string key, string value)
        {
            Set(key, value);
            return true;
        }

        /// <summary>Sets the closing pair and writes the page to its file.</summary>
        internal bool GAsLFfnteXn(string key, string value)
        {
            Set(key, value);
            string directory = Path.GetDirectoryName(path);
            if (directory.Length > 0 && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, string> line in lines)
            {
                text.Append(line.Key).Append('=').Append(line.Value).AppendLine();
            }
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
            return true;
        }

        private void Set(string key, string value)
        {
            int index = lines.FindIndex(line => line.Key == key);
            if (index >= 0)
            {
                lines[index] = new KeyValuePair<string, string>(key, value);
            }
            else
            {
                lines.Add(new KeyValuePair<string, string>(key, value));
            }
        }
    }
}
